// Stand-in for the fading engine library (Agilent.SignalSolution.Apps.Fading.Feature): the settings
// store of the fading emulator (per fader, per path and per emulator, from the engine's defaults,
// raising a change event), and the feature application with its system states.
namespace Agilent.SignalSolution.Apps.Fading.Feature
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Agilent.SignalSolution.Apps.Fading.Common;

    public abstract class FadingSetting
    {
        internal abstract void CopyFrom(FadingSetting other);
    }

    /// <summary>One engine setting, held per (emulator, fader, path); indexes left out are 0.</summary>
    public class FadingSetting<T> : FadingSetting
    {
        private readonly Dictionary<Tuple<int, int, int>, T> m_values = new Dictionary<Tuple<int, int, int>, T>();
        private readonly Func<Tuple<int, int, int>, T> m_default;
        private readonly Action<T, Tuple<int, int, int>> m_changed;

        internal FadingSetting(Func<Tuple<int, int, int>, T> defaultValue, Action<T, Tuple<int, int, int>> changed)
        {
            m_default = defaultValue;
            m_changed = changed;
        }

        /// <summary>The decimal digits the engine resolves.</summary>
        public int Digits
        {
            get { return 9; }
        }

        public T GetValue(params int[] indexes)
        {
            T value;
            Tuple<int, int, int> key = Key(indexes);
            return m_values.TryGetValue(key, out value) ? value : m_default(key);
        }

        public void SetValue(T value, params int[] indexes)
        {
            if (EqualityComparer<T>.Default.Equals(GetValue(indexes), value))
            {
                return;
            }
            Tuple<int, int, int> key = Key(indexes);
            m_values[key] = value;
            m_changed(value, key);
        }

        internal override void CopyFrom(FadingSetting other)
        {
            foreach (var entry in ((FadingSetting<T>)other).m_values)
            {
                m_values[entry.Key] = entry.Value;
            }
        }

        private static Tuple<int, int, int> Key(int[] indexes)
        {
            return Tuple.Create(indexes.Length > 0 ? indexes[0] : 0, indexes.Length > 1 ? indexes[1] : 0, indexes.Length > 2 ? indexes[2] : 0);
        }
    }

    public class FadingFaderSettings
    {
        internal FadingFaderSettings(FadingSettings owner)
        {
            Model = owner.Add(FadingSettingHelpers.SISOModel.Default);
            MinimumDelay = owner.Add(FadingSettingHelpers.MinDelayDefault_us);
            MaximumDelay = owner.Add(FadingSettingHelpers.MaxDelayDefault_us);
            DelayResolution = owner.Add(FadingSettingHelpers.DelayBinSpacingDefault);
            DwellTime = owner.Add(FadingSettingHelpers.DwellTimeDefault);
            BaseStationInitialDistance = owner.Add(FadingSettingHelpers.BaseStationInitialDistanceDefault_m);
            BaseStationMinimumDistance = owner.Add(FadingSettingHelpers.BaseStationMinimumDistanceDefault_m);
            TrainSpeed = owner.Add(FadingSettingHelpers.TrainSpeedDefault_m);
            MaximumDopplerFrequency = owner.Add(FadingSettingHelpers.MaximumDopplerFrequencyDefault_radPerS);
            EchoDelay = owner.Add(FadingSettingHelpers.EchoDelayDefault_us);
            EchoLoss = owner.Add(FadingSettingHelpers.EchoLossDefault_dB);
            CarrierFrequency = owner.Add(FadingSettingHelpers.FaderCarrierFrequency.Default);
            Mode = owner.Add(FadingSISOChannelMode.On);
        }

        public FadingSetting<FadingSISOModel> Model { get; private set; }

        public FadingSetting<double> MinimumDelay { get; private set; }

        public FadingSetting<double> MaximumDelay { get; private set; }

        public FadingSetting<double> DelayResolution { get; private set; }

        public FadingSetting<double> DwellTime { get; private set; }

        public FadingSetting<double> BaseStationInitialDistance { get; private set; }

        public FadingSetting<double> BaseStationMinimumDistance { get; private set; }

        public FadingSetting<double> TrainSpeed { get; private set; }

        public FadingSetting<double> MaximumDopplerFrequency { get; private set; }

        public FadingSetting<double> EchoDelay { get; private set; }

        public FadingSetting<double> EchoLoss { get; private set; }

        public FadingSetting<double> CarrierFrequency { get; private set; }

        public FadingSetting<FadingSISOChannelMode> Mode { get; private set; }
    }

    /// <summary>The path settings; delays are in seconds.</summary>
    public class FadingPathSettings
    {
        internal FadingPathSettings(FadingSettings owner)
        {
            // the engine starts with its first path on
            Enabled = owner.Add(key => key.Item3 == 0 || FadingSettingHelpers.PathEnabled.Default);
            FadingType = owner.Add(FadingSettingHelpers.PathFadingType.Default);
            AoA = owner.Add(FadingSettingHelpers.PathAngleOfArrival.Default);
            AoD = owner.Add(FadingSettingHelpers.PathAngleOfDeparture.Default);
            AsAoA = owner.Add(FadingSettingHelpers.PathASAoA.Default);
            AsAoD = owner.Add(FadingSettingHelpers.PathASAoD.Default);
            CarrierFrequencyCoupling = owner.Add(FadingSettingHelpers.PathCarrierFrequencyCoupling.Default);
            DecorrelationLength = owner.Add(FadingSettingHelpers.PathDecorrelationLength.Default);
            Delay = owner.Add(FadingSettingHelpers.PathDelay.Default);
            DelayType = owner.Add(FadingSettingHelpers.PathDelayType.Default);
            DelayVariation = owner.Add(FadingSettingHelpers.PathDelayVariation.Default);
            DelayVariationPeriod = owner.Add(FadingSettingHelpers.PathDelayVariationPeriod.Default);
            DirectionOfTravel = owner.Add(FadingSettingHelpers.PathDirectionOfTravel.Default);
            DopplerFrequency = owner.Add(FadingSettingHelpers.PathDopplerFrequency.Default);
            FrequencyOffset = owner.Add(FadingSettingHelpers.PathFrequencyOffset.Default);
            GaussianStandardDeviation = owner.Add(FadingSettingHelpers.PathStandardDeviationOfGaussian.Default);
            K = owner.Add(FadingSettingHelpers.PathRicianKFactor.Default);
            LogNormalStandardDeviation = owner.Add(FadingSettingHelpers.PathStandardDeviationOfLogNormal.Default);
            LosAoA = owner.Add(FadingSettingHelpers.PathLOSAoA.Default);
            LosComponentAoA = owner.Add(0.0);
            LosComponentAoD = owner.Add(0.0);
            Loss = owner.Add(FadingSettingHelpers.PathLoss.Default);
            MaximumDelay = owner.Add(FadingSettingHelpers.PathMaximumDelay.Default);
            MinimumDelay = owner.Add(FadingSettingHelpers.PathMinimumDelay.Default);
            PhaseShift = owner.Add(FadingSettingHelpers.PathPhaseShift.Default);
            PowerLineFrequency = owner.Add(FadingSettingHelpers.PathPowerLineFrequency.Default);
            RateOfOscillation = owner.Add(FadingSettingHelpers.PathRateOfOscillation.Default);
            SpectralShape = owner.Add(FadingSettingHelpers.PathSpectralShape.Default);
            UeSpeed = owner.Add(FadingSettingHelpers.PathUESpeed.Default);
            UseLogNormal = owner.Add(FadingSettingHelpers.PathUseLogNormal.Default);
            Xpr = owner.Add(FadingSettingHelpers.PathXPR.Default);
        }

        public FadingSetting<bool> Enabled { get; private set; }

        public FadingSetting<FadingType> FadingType { get; private set; }

        public FadingSetting<double> AoA { get; private set; }

        public FadingSetting<double> AoD { get; private set; }

        public FadingSetting<double> AsAoA { get; private set; }

        public FadingSetting<double> AsAoD { get; private set; }

        public FadingSetting<CarrierFrequencyCoupling> CarrierFrequencyCoupling { get; private set; }

        public FadingSetting<double> DecorrelationLength { get; private set; }

        public FadingSetting<double> Delay { get; private set; }

        public FadingSetting<FadingPathDelayType> DelayType { get; private set; }

        public FadingSetting<double> DelayVariation { get; private set; }

        public FadingSetting<double> DelayVariationPeriod { get; private set; }

        public FadingSetting<double> DirectionOfTravel { get; private set; }

        public FadingSetting<double> DopplerFrequency { get; private set; }

        public FadingSetting<double> FrequencyOffset { get; private set; }

        public FadingSetting<double> GaussianStandardDeviation { get; private set; }

        public FadingSetting<double> K { get; private set; }

        public FadingSetting<double> LogNormalStandardDeviation { get; private set; }

        public FadingSetting<double> LosAoA { get; private set; }

        public FadingSetting<double> LosComponentAoA { get; private set; }

        public FadingSetting<double> LosComponentAoD { get; private set; }

        public FadingSetting<double> Loss { get; private set; }

        public FadingSetting<double> MaximumDelay { get; private set; }

        public FadingSetting<double> MinimumDelay { get; private set; }

        public FadingSetting<double> PhaseShift { get; private set; }

        public FadingSetting<double> PowerLineFrequency { get; private set; }

        public FadingSetting<double> RateOfOscillation { get; private set; }

        public FadingSetting<RayleighGenerationMethod> SpectralShape { get; private set; }

        public FadingSetting<double> UeSpeed { get; private set; }

        public FadingSetting<bool> UseLogNormal { get; private set; }

        public FadingSetting<double> Xpr { get; private set; }
    }

    public class FadingEmulatorSettings
    {
        internal FadingEmulatorSettings(FadingSettings owner)
        {
            Seed = owner.Add(new Fading89BitSeed(new Fading89BitSeedSettings(
                FadingSettingHelpers.SeedHigh.Default, FadingSettingHelpers.SeedMiddle.Default, FadingSettingHelpers.SeedLow.Default)));
        }

        public FadingSetting<Fading89BitSeed> Seed { get; private set; }
    }

    /// <summary>One path's settings as the engine holds them.</summary>
    public class FadingPath
    {
        private readonly FadingPathSettings m_path;
        private readonly int[] m_index;

        internal FadingPath(FadingPathSettings path, int emulator, int fader, int pathIndex)
        {
            m_path = path;
            m_index = new[] { emulator, fader, pathIndex };
        }

        public bool Enabled { get { return m_path.Enabled.GetValue(m_index); } }

        public FadingType FadingType { get { return m_path.FadingType.GetValue(m_index); } }

        public double AngleOfArrival { get { return m_path.AoA.GetValue(m_index); } }

        public double AngleOfDeparture { get { return m_path.AoD.GetValue(m_index); } }

        public double ASAOA { get { return m_path.AsAoA.GetValue(m_index); } }

        public double ASAOD { get { return m_path.AsAoD.GetValue(m_index); } }

        public CarrierFrequencyCoupling CarrierFrequencyCoupling { get { return m_path.CarrierFrequencyCoupling.GetValue(m_index); } }

        public double DecorrelationLength { get { return m_path.DecorrelationLength.GetValue(m_index); } }

        public double Delay { get { return m_path.Delay.GetValue(m_index); } }

        public FadingPathDelayType DelayType { get { return m_path.DelayType.GetValue(m_index); } }

        public double DelayVariation { get { return m_path.DelayVariation.GetValue(m_index); } }

        public double DelayVariationPeriod { get { return m_path.DelayVariationPeriod.GetValue(m_index); } }

        public double DirectionOfTravel { get { return m_path.DirectionOfTravel.GetValue(m_index); } }

        public double DopplerFrequency { get { return m_path.DopplerFrequency.GetValue(m_index); } }

        public double FrequencyOffset { get { return m_path.FrequencyOffset.GetValue(m_index); } }

        public double StandardDeviationOfGaussian { get { return m_path.GaussianStandardDeviation.GetValue(m_index); } }

        public double RicianKFactor { get { return m_path.K.GetValue(m_index); } }

        public double StandardDeviation { get { return m_path.LogNormalStandardDeviation.GetValue(m_index); } }

        public double LOSAOA { get { return m_path.LosAoA.GetValue(m_index); } }

        public double LOSComponentAoA { get { return m_path.LosComponentAoA.GetValue(m_index); } }

        public double LOSComponentAoD { get { return m_path.LosComponentAoD.GetValue(m_index); } }

        public double Loss { get { return m_path.Loss.GetValue(m_index); } }

        public double MaximumDelay { get { return m_path.MaximumDelay.GetValue(m_index); } }

        public double MinimumDelay { get { return m_path.MinimumDelay.GetValue(m_index); } }

        public double PhaseShift { get { return m_path.PhaseShift.GetValue(m_index); } }

        public double PowerLineFrequency { get { return m_path.PowerLineFrequency.GetValue(m_index); } }

        public double RateOfOscillation { get { return m_path.RateOfOscillation.GetValue(m_index); } }

        public RayleighGenerationMethod SpectralShape { get { return m_path.SpectralShape.GetValue(m_index); } }

        public double VehicleSpeed { get { return m_path.UeSpeed.GetValue(m_index); } }

        public bool UseLogNormal { get { return m_path.UseLogNormal.GetValue(m_index); } }

        public double XPR { get { return m_path.Xpr.GetValue(m_index); } }
    }

    /// <summary>One fading channel of an emulator; its mode is the fader mode of (emulator, fader).</summary>
    public class FadingChannelSettings
    {
        private readonly FadingSettings m_settings;
        private readonly int m_emulator;
        private readonly int m_fader;

        internal FadingChannelSettings(FadingSettings settings, int emulator, int fader)
        {
            m_settings = settings;
            m_emulator = emulator;
            m_fader = fader;
        }

        public FadingSISOChannelMode Mode
        {
            get { return m_settings.Fader.Mode.GetValue(m_emulator, m_fader); }
            set { m_settings.Fader.Mode.SetValue(value, m_emulator, m_fader); }
        }
    }

    public class FadingChannelEmulatorSettings
    {
        internal FadingChannelEmulatorSettings(FadingSettings settings, int emulator, int channelCount)
        {
            Channels = Enumerable.Range(0, channelCount).Select(fader => new FadingChannelSettings(settings, emulator, fader)).ToArray();
        }

        public FadingChannelSettings[] Channels { get; private set; }
    }

    public class FadingSystemSettings
    {
        public double PathBandwidth { get; set; } = 160E6;
    }

    /// <summary>The fading emulator's settings.</summary>
    public class FadingSettings
    {
        public const int MaxPaths = 20;
        private readonly List<FadingSetting> m_settings = new List<FadingSetting>();
        private readonly int m_channelCount;

        internal FadingSettings(int channelCount)
        {
            m_channelCount = channelCount;
            Fader = new FadingFaderSettings(this);
            Path = new FadingPathSettings(this);
            Emulator = new FadingEmulatorSettings(this);
            ChannelEmulators = new[] { new FadingChannelEmulatorSettings(this, 0, channelCount) };
        }

        /// <summary>A copy, as a device applies it.</summary>
        public FadingSettings(FadingSettings other)
            : this(other.m_channelCount)
        {
            for (int i = 0; i < m_settings.Count; i++)
            {
                m_settings[i].CopyFrom(other.m_settings[i]);
            }
            Settings.PathBandwidth = other.Settings.PathBandwidth;
        }

        public event Action FadingSettingChanged;

        internal event Action<FadingSISOChannelMode, int, int> FaderModeChanged;

        public FadingFaderSettings Fader { get; private set; }

        public FadingPathSettings Path { get; private set; }

        public FadingEmulatorSettings Emulator { get; private set; }

        public FadingSystemSettings Settings { get; } = new FadingSystemSettings();

        public FadingChannelEmulatorSettings[] ChannelEmulators { get; private set; }

        /// <summary>The settings the real-time fading hardware runs from: these ones.</summary>
        public FadingSettings RtAppSettings
        {
            get { return this; }
        }

        public FadingPath GetPath(int emulatorIndex, int faderIndex, int pathIndex)
        {
            return new FadingPath(Path, emulatorIndex, faderIndex, pathIndex);
        }

        internal FadingSetting<T> Add<T>(T defaultValue)
        {
            return Add(key => defaultValue);
        }

        internal FadingSetting<T> Add<T>(Func<Tuple<int, int, int>, T> defaultValue)
        {
            FadingSetting<T> setting = null;
            setting = new FadingSetting<T>(defaultValue, (value, key) => OnChanged(setting, value, key));
            m_settings.Add(setting);
            return setting;
        }

        private void OnChanged(FadingSetting setting, object value, Tuple<int, int, int> key)
        {
            if (setting == Fader.Mode && FaderModeChanged != null)
            {
                FaderModeChanged((FadingSISOChannelMode)value, key.Item1, key.Item2);
            }
            if (FadingSettingChanged != null)
            {
                FadingSettingChanged();
            }
        }
    }

    public enum FadingSystemState
    {
        NotConfigured,
        Configured,
        PreArmed,
        Armed,
        Running
    }

    /// <summary>The fading feature: its settings and the system's state.</summary>
    public class FadingApplication
    {
        internal FadingApplication(FadingSettings settings)
        {
            Settings = settings;
            settings.FaderModeChanged += (mode, emulator, fader) =>
            {
                if (FaderModeChanged != null)
                {
                    FaderModeChanged(mode, emulator, fader);
                }
            };
        }

        public event Action<FadingSISOChannelMode, int, int> FaderModeChanged;

        public FadingSettings Settings { get; private set; }

        public FadingSystemState SystemState { get; private set; }

        public bool IsSystemRunning
        {
            get { return SystemState == FadingSystemState.Running; }
        }

        public void SetSystemConfigured()
        {
            SystemState = FadingSystemState.Configured;
        }

        public void PreArm()
        {
            SystemState = FadingSystemState.PreArmed;
        }

        public void Arm()
        {
            SystemState = FadingSystemState.Armed;
        }

        public void SetSystemRunning(bool running)
        {
            if (running)
            {
                SystemState = FadingSystemState.Running;
            }
            else if (SystemState == FadingSystemState.Running)
            {
                SystemState = FadingSystemState.Armed;
            }
        }

        public void SetSystemNotPlaying()
        {
            if (SystemState != FadingSystemState.NotConfigured)
            {
                SystemState = FadingSystemState.Configured;
            }
        }
    }

    public interface IChannelInfo
    {
        int ChannelIndex { get; }

        FadingSISOChannelMode State { get; }
    }

    public class FadingChannelInfo : IChannelInfo
    {
        public FadingNodeConfig Config { get; set; }

        public string GroupID { get; set; }

        public string Rx { get; set; }

        public string Tx { get; set; }

        public FadingSISOChannelMode State { get; set; }

        public int DeviceIndex { get; set; }

        public int ChannelIndex { get; set; }

        public int Subchannel { get; set; }
    }

    /// <summary>Starts the fading feature and sets its channels up.</summary>
    public class FadingFeatureControl
    {
        public FadingApplication Application { get; private set; }

        public void Startup(int channelCount)
        {
            Application = new FadingApplication(new FadingSettings(channelCount));
        }

        public void Initialize(IChannelInfo[] channels, object options)
        {
            foreach (IChannelInfo channel in channels)
            {
                Application.Settings.Fader.Mode.SetValue(channel.State, 0, channel.ChannelIndex);
            }
        }
    }
}
