/*
 * Declares the enumerations the fading application uses to choose options: carrier-to-noise
 * format, capability, multiplexer and power-control modes, adjustment step size, arithmetic
 * direction, demo file and waveform, data source type and waveform location.
 */
using System.Reflection;

namespace Agilent.SS.Application.FadingApp
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum CNRFormat
    {
        CN,
        EBNO
    }

    public enum Capability
    {
        Playback,
        Realtime
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum MuxType
    {
        SUM,
        CARRIER,
        NOISE
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum PowerControlType
    {
        TOTAL,
        CARRIER,
        TNOISE,
        CNOISE
    }

    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly, as is
    /// ArithmeticOperator below.
    /// </summary>
    enum AdjustStep
    {
        resolution,
        Larger,
        Highest
    }

    enum ArithmeticOperator
    {
        Add,
        Subtract
    }

    public enum DemoFadingFile
    {
        DefaultFile,
        FddLteFile
    }

    public enum FadingDataSourceType
    {
        Waveform,
        Arb_Custom_Mod,
        RT_Custom_Mod
    }

    public enum FadingDemoWaveform
    {
        Default,
        LTE_FDD
    }
    public enum FadingWaveformLocation
    {
        Local,
        Instrument
    }

}
