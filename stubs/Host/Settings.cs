// Stand-in for the Signal Studio host framework (Agilent.SS.Api, Agilent.SS.Application,
// Agilent.SS.Api.Parameters): channel settings and the parameter sets that applications publish.
namespace Agilent.SS.Api
{
    using System;
    using System.ComponentModel;
    using Agilent.SS.Framework;

    public class Settings : MarshalByRefObject, IEmit
    {
        /// <summary>Starts every property from its [DefaultValue]; the derived constructor then sets its own.</summary>
        public Settings()
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
            {
                var defaultValue = (DefaultValueAttribute)property.Attributes[typeof(DefaultValueAttribute)];
                if (defaultValue != null && !property.IsReadOnly)
                {
                    property.SetValue(this, defaultValue.Value);
                }
            }
        }

        public virtual void DoCouplings(MethodContext context)
        {
        }

        public virtual void Initialize(MethodContext context)
        {
        }
    }
}

namespace Agilent.SS.Application
{
    using Agilent.SS.Api;
    using Agilent.SS.Api.Parameters;
    using Agilent.SS.Framework;

    public enum InputRmsSourceEnum
    {
        Calculated,
        UserDefined
    }

    public class PowerMeterSettings
    {
        public InputRmsSourceEnum InputRmsSource { get; set; }
    }

    public class Baseband
    {
        public PowerMeterSettings PowerMeter { get; } = new PowerMeterSettings();

        public double SampleRate { get; set; }

        public virtual void DoCouplings(MethodContext context)
        {
        }
    }

    public class AuxPortChannelSettings
    {
    }

    /// <summary>The settings of a channel that plays a waveform.</summary>
    public class WaveformSettings : Settings
    {
        public virtual Baseband Baseband { get; set; } = new Baseband();

        public virtual IQOutputSyncParameters Sync { get; set; } = new IQOutputSyncParameters();

        public virtual AwgnParameters Awgn { get; set; } = new AwgnParameters();

        public virtual MarkerRoutingParameters MarkerRouting { get; set; } = new MarkerRoutingParameters();

        public virtual AlcParameters AlcSetup { get; set; } = new AlcParameters();

        public virtual AuxPortChannelSettings AuxPortSetup { get; set; } = new AuxPortChannelSettings();

        public virtual LegacyAwgnSettings GetLegacyAwgnSettings()
        {
            return null;
        }

        public virtual LegacyTriggerSettings GetLegacyTriggerSettings()
        {
            return null;
        }
    }
}

namespace Agilent.SS.Api.Parameters
{
    public class RfParameters
    {
        public static readonly string[] AllNames = { "CarrierFrequency" };

        public double CarrierFrequency { get; set; }
    }

    public class IQGenParameters
    {
    }

    public class AlcParameters
    {
        public bool State { get; set; } = true;
    }

    public class MarkerRoutingParameters
    {
        public bool MarkerRoutingEnabled { get; set; } = true;

        public int AlcHoldIndex { get; set; }

        public string Marker1Name { get; set; }
    }

    public class AwgnParameters
    {
    }

    public class IQOutputSyncParameters
    {
    }

    public class LegacyAwgnSettings
    {
    }

    public class LegacyTriggerSettings
    {
    }

    public class DataTransformerFeldsparConfigParameters
    {
        public int FifoThreshold { get; set; }
    }

    public class DataTransformerSetupParameters
    {
        public double DataTransformerTransferFunction { get; set; }

        public double DataTransformerInputRateHz { get; set; }

        public double DataTransformerOutputRateHz { get; set; }

        public double DataTransformerDelaySecs { get; set; }
    }
}
