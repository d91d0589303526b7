// Stand-in for the fading engine library (Agilent.SignalSolution.Apps.Fading.Common): its enums,
// its defaults and limits, the 89-bit random seed and the antenna settings.
namespace Agilent.SignalSolution.Apps.Fading.Common
{
    using System;
    using System.Globalization;
    using Agilent.SS.Application;

    public enum FadingSISOModel
    {
        UserDefined,
        BirthDeath,
        HighSpeedTrain
    }

    public enum FadingType
    {
        Rayleigh,
        Rician,
        Static
    }

    public enum RayleighGenerationMethod
    {
        UAV,
        NAV
    }

    public enum CarrierFrequencyCoupling
    {
        On,
        Off
    }

    public enum FadingPathDelayType
    {
        Fixed,
        Moving
    }

    public enum FadingSISOChannelMode
    {
        On,
        Bypass,
        Pass,
        Pcal
    }

    public enum FadingNodeConfig
    {
        Rx1Only,
        NoneFadingInterpolation
    }

    public class FadingSettingInfo<T>
    {
        public FadingSettingInfo(T defaultValue)
        {
            Default = defaultValue;
        }

        public T Default { get; private set; }
    }

    /// <summary>
    /// The engine's defaults and limits. Birth-death and high-speed-train values are those of the
    /// 3GPP TS 36.101/36.104 propagation conditions; the test-setup limits are the widths of their
    /// bitfields in the fading FPGA's register map; the rest are neutral.
    /// </summary>
    public static class FadingSettingHelpers
    {
        public const FadingSISOModel SISOModelDefault = FadingSISOModel.UserDefined;
        public const double MinDelayDefault_us = -5;
        public const double MaxDelayDefault_us = 5;
        public const double DelayBinSpacingDefault = 1;
        public const double DwellTimeDefault = 0.191;
        public const double BaseStationInitialDistanceDefault_m = 300;
        public const double BaseStationMinimumDistanceDefault_m = 2;
        public const double TrainSpeedDefault_m = 350;
        public const double MaximumDopplerFrequencyDefault_radPerS = 1340;
        public const double EchoDelayDefault_us = 0;
        public const double EchoLossDefault_dB = 0;
        public const double FaderCarrierFrequencyDefault_Hz = 1E9;
        public const int MaxPorts = 20;

        public const int FadingTestFeldsparIndexDefault = 0;
        public const int FadingTestFeldsparIndexLowerLimit = 0;
        public const int FadingTestFeldsparIndexUpperLimit = 255;
        public const bool FadingTestInternalArbStateDefault = false;
        public const bool FadingTestInternalPcalStateDefault = false;
        public const string FadingTestInternalArbWaveformDefault = "LTE-FDD-20M.bin";
        public const double FadingTestInternalXXXXSampleRateDefault_Hz = 30.72E6;
        public const InputRmsSourceEnum FadingTestInternalRmsSourceDefault = InputRmsSourceEnum.Calculated;
        public const int FadingTestInternalFloatBurstSelDefault = 3;
        public const int FadingTestInternalFloatBurstSelLowerLimit = 0;
        public const int FadingTestInternalFloatBurstSelHigherLimit = 7;
        public const int FadingTestInternalFeldmuxCtrlXMrk0Default = 1;
        public const int FadingTestInternalFeldmuxCtrlXMarker0Default = 0;
        public const int FadingTestInternalFeldmuxCtrlXMarker0LowerLimit = 0;
        public const int FadingTestInternalFeldmuxCtrlXMarker0HigherLimit = 1;
        public const int FadingTestInternalFeldmuxCtrlXMarker1Default = 0;
        public const int FadingTestInternalFeldmuxCtrlXMarker1LowerLimit = 0;
        public const int FadingTestInternalFeldmuxCtrlXMarker1HigherLimit = 1;
        public const int FadingTestInternalFeldmuxCtrlXMarker2Default = 1;
        public const int FadingTestInternalFeldmuxCtrlXMarker2LowerLimit = 0;
        public const int FadingTestInternalFeldmuxCtrlXMarker2HigherLimit = 1;
        public const int FadingTestInternalFeldmuxCtrlXMarker3Default = 0;
        public const int FadingTestInternalFeldmuxCtrlXMarker3LowerLimit = 0;
        public const int FadingTestInternalFeldmuxCtrlXMarker3HigherLimit = 1;

        public const double AntennaPolarizationDefault_DegATN = 0;
        public const double AntennaXCoordinateDefault_meter = 0;
        public const double AntennaYCoordinateDefault_meter = 0;

        public static readonly FadingSettingInfo<FadingSISOModel> SISOModel = new FadingSettingInfo<FadingSISOModel>(SISOModelDefault);
        public static readonly FadingSettingInfo<double> FaderCarrierFrequency = new FadingSettingInfo<double>(FaderCarrierFrequencyDefault_Hz);
        public static readonly FadingSettingInfo<string> SeedHigh = new FadingSettingInfo<string>("0x0");
        public static readonly FadingSettingInfo<string> SeedMiddle = new FadingSettingInfo<string>("0x0");
        public static readonly FadingSettingInfo<string> SeedLow = new FadingSettingInfo<string>("0x1");
        public static readonly FadingSettingInfo<double> AntennaPolarization = new FadingSettingInfo<double>(AntennaPolarizationDefault_DegATN);
        public static readonly FadingSettingInfo<double> AntennaXCoordinate = new FadingSettingInfo<double>(AntennaXCoordinateDefault_meter);
        public static readonly FadingSettingInfo<double> AntennaYCoordinate = new FadingSettingInfo<double>(AntennaYCoordinateDefault_meter);

        public static readonly FadingSettingInfo<bool> PathEnabled = new FadingSettingInfo<bool>(false);
        public static readonly FadingSettingInfo<FadingType> PathFadingType = new FadingSettingInfo<FadingType>(FadingType.Rayleigh);
        public static readonly FadingSettingInfo<RayleighGenerationMethod> PathSpectralShape = new FadingSettingInfo<RayleighGenerationMethod>(RayleighGenerationMethod.UAV);
        public static readonly FadingSettingInfo<bool> PathSpectralShapeIsJakes = new FadingSettingInfo<bool>(true);
        public static readonly FadingSettingInfo<double> PathDelay = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathDelayBackup = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<FadingPathDelayType> PathDelayType = new FadingSettingInfo<FadingPathDelayType>(FadingPathDelayType.Fixed);
        public static readonly FadingSettingInfo<double> PathDelayVariation = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathDelayVariationPeriod = new FadingSettingInfo<double>(157.08);
        public static readonly FadingSettingInfo<double> PathMinimumDelay = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathMaximumDelay = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathLoss = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathUESpeed = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathDopplerFrequency = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathPowerLineFrequency = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathRicianKFactor = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathAngleOfArrival = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathAngleOfDeparture = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathDirectionOfTravel = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathLOSAoA = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathASAoA = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathASAoD = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathPhaseShift = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathStandardDeviationOfGaussian = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathStandardDeviationOfLogNormal = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathFrequencyOffset = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PathXPR = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<bool> PathUseLogNormal = new FadingSettingInfo<bool>(false);
        public static readonly FadingSettingInfo<bool> PathUseLogNormalBackup = new FadingSettingInfo<bool>(false);
        public static readonly FadingSettingInfo<double> PathDecorrelationLength = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<CarrierFrequencyCoupling> PathCarrierFrequencyCoupling = new FadingSettingInfo<CarrierFrequencyCoupling>(CarrierFrequencyCoupling.On);
        public static readonly FadingSettingInfo<double> PathRateOfOscillation = new FadingSettingInfo<double>(0);
        public static readonly FadingSettingInfo<double> PowerImbalance = new FadingSettingInfo<double>(0);
    }

    /// <summary>An 89-bit seed in three hexadecimal parts: high (25 bits), middle and low (32 bits each).</summary>
    public class Fading89BitSeedSettings
    {
        public Fading89BitSeedSettings(string high, string middle, string low)
        {
            High = high;
            Middle = middle;
            Low = low;
        }

        public string High { get; private set; }

        public string Middle { get; private set; }

        public string Low { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as Fading89BitSeedSettings;
            return other != null && Parse(High) == Parse(other.High) && Parse(Middle) == Parse(other.Middle) && Parse(Low) == Parse(other.Low);
        }

        public override int GetHashCode()
        {
            return (Parse(High) ^ Parse(Middle) ^ Parse(Low)).GetHashCode();
        }

        private static ulong Parse(string part)
        {
            return ulong.Parse(part.Replace("0x", string.Empty), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
    }

    public class Fading89BitSeed : Fading89BitSeedSettings
    {
        public Fading89BitSeed()
            : base("0x0", "0x0", "0x0")
        {
        }

        public Fading89BitSeed(Fading89BitSeedSettings settings)
            : base(settings.High, settings.Middle, settings.Low)
        {
        }

        /// <summary>Reads "0x" and 23 hexadecimal digits: 7 high, 8 middle, 8 low.</summary>
        public object ConvertFrom(string text)
        {
            string digits = text.Replace("0x", string.Empty).PadLeft(23, '0');
            if (digits.Length != 23)
            {
                throw new FormatException("An 89-bit seed is \"0x\" and 23 hexadecimal digits: " + text);
            }
            return new Fading89BitSeed(new Fading89BitSeedSettings("0x" + digits.Substring(0, 7), "0x" + digits.Substring(7, 8), "0x" + digits.Substring(15, 8)));
        }
    }

    public class FadingAntennaSettings
    {
        public double Polarization { get; set; }

        public double XCoordinate { get; set; }

        public double YCoordinate { get; set; }
    }
}
