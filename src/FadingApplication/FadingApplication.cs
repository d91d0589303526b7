/*
 * Connects a waveform application to a fading feature engine that it owns. The engine's settings
 * object is the reference copy. The constructor builds one fading channel, keeps its application
 * and settings, and subscribes to their change event. User edits reach OnValueChanged, which
 * writes each property into the engine by emulator, fader and path index and then reads the whole
 * fader or path back into the app settings, so they show any value the engine changed. Recall,
 * reset and arm push every app setting into the engine with SyncSettingsToHg2FadingSettings.
 * During that push a flag mutes the change event. Carrier frequency and amplitude reach
 * signal-generator settings in hardware applications through directed events, and come back the
 * same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using Agilent.SS.Api;
using Agilent.SS.Framework;
using Agilent.SignalSolution.Apps.Fading.Common;
using Agilent.SignalSolution.Apps.Fading.Feature;
using Agilent.SignalSolution.Platform.Common;
using Agilent.SignalSolution.Platform.Hardware;
using FeatureFadingApplication = Agilent.SignalSolution.Apps.Fading.Feature.FadingApplication;


namespace Agilent.SS.Application.FadingApp
{
    /// <summary>
    /// NonShared makes MEF build a new instance for each import. The export under ApplicationBase,
    /// with the SCPI mnemonic as metadata, lets the host find the application by that mnemonic.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(ApplicationBase))]
    [ExportMetadata("ScpiMnemonic", FadingApplication.c_scpiMnemonic)]
    [ScpiNodeName("FADing[:BBG]")]
    public class FadingApplication : WaveformAppBase
    {
        /// <summary>
        /// Public because the ExportMetadata attribute above reads it and so must get a
        /// compile-time constant. Initialize also passes it to ApplicationInfo.
        /// </summary>
        public const string c_scpiMnemonic = "FADing";
        private const string c_pxbScpiName = "FADing";
        private const string c_displayName = "Fading";
        /// <summary>
        /// Passed as the last argument of ApplicationInfo in Initialize. It is the only place the
        /// flag is used here.
        /// </summary>
        private const bool c_dataTransformerAppFlag = true;

        /// <summary>
        /// Built once in the constructor. It supplies the feature application and settings held in
        /// the two fields below.
        /// </summary>
        private FadingFeatureControl m_fadingControl;
        /// <summary>
        /// The same reference goes to every FadingDevice made by CreateDevice, so the device and
        /// this class drive one engine.
        /// </summary>
        protected FeatureFadingApplication m_hg2FadingApplication;
        /// <summary>
        /// The engine-side settings tree. Values are addressed by emulator, fader and (for paths)
        /// path index, and this class always uses emulator 0.
        /// </summary>
        protected FadingSettings m_hg2FadingSettings;
        /// <summary>
        /// Set to true while bulk syncs, recall and reset push values into the engine.
        /// MHg2FadingSettingsOnFadingSettingChanged then returns at once instead of reading every
        /// fader back during each write.
        /// </summary>
        private bool ignoreFadingSettingChanges;
        /// <summary>
        /// Starting carrier frequency for every FadingAppSettings made by CreateSettingInstance. It
        /// starts at the helper's default value.
        /// </summary>
        public double SGFrenquency; 
        /// <summary>
        /// Amplitude that UpdateAmplitudeToSignalGenerator writes into the generator settings. It
        /// starts at -30 in the constructor.
        /// </summary>
        public double Amplitude;


        /// <summary>
        /// The procedures, status layout and services are set before the engine exists. The fading
        /// control must be ready before the host can call CreateSettingInstance or CreateDevice,
        /// which both use the engine fields.
        /// </summary>
        public FadingApplication()
        {
            SGFrenquency = FadingSettingHelpers.FaderCarrierFrequency.Default;
            Amplitude = -30;
            // Each procedure object gets this instance so it can call back into public members
            // such as Hg2FadingAppArm, Hg2FadingAppPlay and Hg2FadingAppStop.
            StartupProcedure = new FadingAppStartupProcedure(this);
            ArmProcedure = new FadingAppArmProcedure(this);
            PowerCalProcedure = new FadingAppPowerCalProcedure(this);
            PlayProcedure = new FadingAppPlayProcedure(this);
            StopProcedure = new FadingAppStopProcedure(this);
            // One status zone with four items. The three numbers of each item are passed to
            // StatusLayoutItem exactly as written.
            base.FixedStatusLayout = new StatusLayout(new List<LayoutZone>()
                                                          {   
                                                              new LayoutZone(0, new[]
                                                                  {
                                                                  new StatusLayoutItem(0, 1,1),
                                                                  new StatusLayoutItem(1, 1,2),
                                                                  new StatusLayoutItem(2, 3, 1),
                                                                  new StatusLayoutItem(3, 3, 2)
                                                                  })
                                                          });


            SettingProvider.AddService(typeof(UpdateStep), new FadingUpdateStep());
            SettingProvider.AddService(typeof(InstrumentUpdateStep), new FadingInstrumentUpdateStep());
            // Only properties whose Category contains CONFIGURATION, BASIC or 3. REAL-TIME AWGN
            // are shown in the grid. The test ignores case, so a category of "Basic Settings"
            // passes, while "Advanced" is hidden.
            SettingProvider.AddService(typeof(PropertyGridFilter),
                                       new PropertyGridFilter(pi => pi.Category.ToUpper().Contains("CONFIGURATION") ||
                                                                    pi.Category.ToUpper().Contains("BASIC") ||
                                                                    pi.Category.ToUpper().Contains("3. REAL-TIME AWGN") ));
            SettingProvider.AddService(typeof(RelocatableProperties), new FadingRelocatableProperties());
            // In a new instance the field is still null here, so this block always runs once in
            // each constructor call.
            if (m_fadingControl == null)
            {
                int channel1 = 1;

                m_fadingControl = new FadingFeatureControl();
                m_fadingControl.Startup(channel1);
                // Sets up exactly one channel: receive and transmit "1", configuration Rx1Only,
                // switched on, at device, channel and subchannel 0. That is why the rest of the
                // class can use emulator 0 and count faders from 0.
                m_fadingControl.Initialize(new IChannelInfo[]
                                               {
                                                   new FadingChannelInfo()
                                                       {
                                                           Config = FadingNodeConfig.Rx1Only,
                                                           GroupID = string.Empty,
                                                           Rx = "1",
                                                           State = FadingSISOChannelMode.On,
                                                           Tx = "1",
                                                           DeviceIndex = 0,
                                                           ChannelIndex = 0,
                                                           Subchannel = 0
                                                       }
                                               }, null);
                m_hg2FadingApplication = m_fadingControl.Application;
                m_hg2FadingSettings = m_hg2FadingApplication.Settings;
                // From here on, any change made inside the engine calls back into this class. It
                // is how values the engine adjusts get back into the app settings.
                m_hg2FadingSettings.FadingSettingChanged += MHg2FadingSettingsOnFadingSettingChanged;
            }
        }

        /// <summary>
        /// Reads every FadingAppSettings back from the engine unless a bulk push is running. The
        /// fader index is the item's position in ApplicationSettings.Items, so non-fading items
        /// before it still shift the index. For example, a fading item at position 1 maps to fader
        /// 1.
        /// </summary>
        private void MHg2FadingSettingsOnFadingSettingChanged()
        {
            // The flag is true during arm, recall and reset. Without this return, each single
            // SetValue in SyncSettingsToHg2FadingSettings would read every value back while the
            // push was only partly done.
            if (ignoreFadingSettingChanges)
            {
                return;
            }

            int emulatorIndex = 0;
            int faderIndex = 0;
            foreach (var appSettings in ApplicationSettings.Items)
            {
                var fadingAppSettings = appSettings as FadingAppSettings;
                if (fadingAppSettings != null)
                {
                    faderIndex = ApplicationSettings.Items.IndexOf(appSettings);
                    RefreshFadingAppSettings(emulatorIndex, faderIndex, fadingAppSettings);
                }
            }
        }

        protected override void RegisterRequiredCapabilities()
        {
            base.RegisterRequiredCapabilities();
        }
        /// <summary>
        /// The order matters. The engine is stopped first, then the recalled app settings are
        /// pushed into it, and only then does the base class finish the recall. The flag is cleared
        /// last, so engine events raised during the push are ignored.
        /// </summary>
        protected override void RecallCompleted()
        {
            ignoreFadingSettingChanges = true;
            Hg2FadingAppStop();
            SyncSettingsToHg2FadingSettings();

            base.RecallCompleted();

            ignoreFadingSettingChanges = false;
        }

        /// <summary>
        /// Each new settings item starts at SGFrenquency. The same value is written into fader 0 of
        /// emulator 0, so the engine matches the new item right away.
        /// </summary>
        protected override Settings CreateSettingInstance()
        {
            var setting = new FadingAppSettings();
            setting.CarrierFrequency = SGFrenquency;
            Hg2FadingSettings.Fader.CarrierFrequency.SetValue(setting.CarrierFrequency, 0, 0);
            return setting;
        }

        /// <summary>
        /// The device shares this application's engine instance instead of building its own, so
        /// arm, play and stop on either side act on the same engine.
        /// </summary>
        protected override AppDevice CreateDevice()
        {
            return new FadingDevice()
                {
                    Hg2FadingApplication = m_hg2FadingApplication
                };
        }
        /// <summary>
        /// Publishes the SCPI mnemonic, display name and SCPI name, plus the data-transformer flag.
        /// The license information comes from a single shared instance.
        /// </summary>
        protected override void Initialize()
        {
            ApplicationInfo = new ApplicationInfo(c_scpiMnemonic, c_displayName, c_pxbScpiName, "N7605B", c_dataTransformerAppFlag);
            ApplicationLicenseInfo = LicenseInfo.Instance;
        }

        /// <summary>
        /// Reads every fading item back from the engine before the base class writes the settings
        /// out. The saved file then holds the values as the engine adjusted them, not what the user
        /// last typed.
        /// </summary>
        public override void SaveToParent(XElementContext parentContext)
        {
            int emulatorIndex = 0;
            int faderIndex = 0;
            foreach (var appSettings in ApplicationSettings.Items)
            {
                var fadingAppSettings = appSettings as FadingAppSettings;
                if (fadingAppSettings != null)
                {
                    faderIndex = ApplicationSettings.Items.IndexOf(appSettings);
                    RefreshFadingAppSettings(emulatorIndex, faderIndex, fadingAppSettings);
                }
            }
            base.SaveToParent(parentContext);
        }

        /// <summary>
        /// On each coupling pass the engine is told it is running only when the application is both
        /// active and playing. An inactive application that is still playing is therefore reported
        /// as not running.
        /// </summary>
        public override void DoCouplings(MethodContext context)
        {
            if (!CanInstrumentSupportRT())
            {
                foreach (var appSettings in ApplicationSettings.Items)
                {
                    var fadingAppSettings = appSettings as FadingAppSettings;
                }
            }

            m_hg2FadingApplication.SetSystemRunning(IsActive && IsPlaying);
            base.DoCouplings(context);
        }

        /// <summary>
        /// Returns true when no remote controller is available or no resource is connected. If a
        /// resource is connected, only the first one is checked, and the result is true just for
        /// the MxgN5182B family. For example, any other connected family gives false.
        /// </summary>
        private bool CanInstrumentSupportRT()
        {
            bool canSupportRT = true;
            var remoteController = SettingProvider.Request<RemoteController>();
            if (remoteController != null)
            {
                var hwResource = remoteController.GetConnectedResources().FirstOrDefault();
                if ((hwResource != null) && (hwResource.Family != HardwareFamily.MxgN5182B))
                {
                    canSupportRT = false;
                }
            }
            return canSupportRT;
        }
        private FeatureFadingApplication Hg2FadingApplication
        {
            get
            {
                return m_hg2FadingApplication;
            }
        }

        private FadingSettings Hg2FadingSettings
        {
            get
            {
                return m_hg2FadingSettings;
            }
        }

        /// <summary>
        /// Read straight from the engine each time, so it follows the current channel model and
        /// delay settings with no caching.
        /// </summary>
        public double FaderBandWidth
        {
            get
            {
                return Hg2FadingSettings.Settings.PathBandwidth;
            }
        }

        /// <summary>
        /// Only AppSettings targets and method names containing UpdateBlock enter the inner branch.
        /// Every call reaches the base handler afterwards anyway.
        /// </summary>
        public override void ProcessSettingChange(MethodContext context)
        {
            AppSettings appSettings = context.Target as AppSettings;
            if (appSettings != null)
            {
                if (context.Method.Name.Contains("UpdateBlock")) // Use UpdateBlock to represent the implicit change of FadingAppSettings or FadingAppPathSettings
                {
                    foreach (var obj in appSettings.Items)
                    {
                        appSettings.Items.IndexOf(obj);

                        var fadingAppSettings = obj as FadingAppSettings;
                    }
                }
            }
            base.ProcessSettingChange(context);
        }

        /// <summary>
        /// Sends one edited property into the engine, then reads back the whole fader or path it
        /// belongs to, and only after that runs the base handler. It returns early until both the
        /// engine settings and the allocated settings exist. This covers calls made before setup is
        /// done.
        /// </summary>
        public override void OnValueChanged(MethodContext context)
        {
            if (Hg2FadingSettings == null || AllocatedSettings == null)
            {
                return;
            }

            int emulatorIndex = 0;
            int faderIndex = 0;
            int pathIndex = 0;

            // For fader-level edits, the fader index is the edited item's position in
            // ApplicationSettings.Items. The emulator index stays 0.
            if (context.Target is FadingAppSettings)
            {
                faderIndex = ApplicationSettings.Items.IndexOf(context.Target as FadingAppSettings);
                var fadingAppSettings = context.Target as FadingAppSettings;

                if(context.PropertyName == "FaderChannelModel")
                {
                    Hg2FadingSettings.Fader.Model.SetValue(fadingAppSettings.FaderChannelModel, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "MinDelay")
                {
                    Hg2FadingSettings.Fader.MinimumDelay.SetValue(fadingAppSettings.MinDelay, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "MaxDelay")
                {
                    Hg2FadingSettings.Fader.MaximumDelay.SetValue(fadingAppSettings.MaxDelay, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "DelayBinSpacing")
                {
                    Hg2FadingSettings.Fader.DelayResolution.SetValue(fadingAppSettings.DelayBinSpacing, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "DwellTime")
                {
                    Hg2FadingSettings.Fader.DwellTime.SetValue(fadingAppSettings.DwellTime, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "BaseStationInitialDistance")
                {
                    Hg2FadingSettings.Fader.BaseStationInitialDistance.SetValue(fadingAppSettings.BaseStationInitialDistance, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "BaseStationMinimumDistance")
                {
                    Hg2FadingSettings.Fader.BaseStationMinimumDistance.SetValue(fadingAppSettings.BaseStationMinimumDistance, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "TrainSpeed")
                {
                    Hg2FadingSettings.Fader.TrainSpeed.SetValue(fadingAppSettings.TrainSpeed, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "MaximumDopplerFrequency")
                {
                    Hg2FadingSettings.Fader.MaximumDopplerFrequency.SetValue(fadingAppSettings.MaximumDopplerFrequency, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "EchoDelay")
                {
                    Hg2FadingSettings.Fader.EchoDelay.SetValue(fadingAppSettings.EchoDelay, emulatorIndex, faderIndex);
                }
                if (context.PropertyName == "EchoLoss")
                {
                    Hg2FadingSettings.Fader.EchoLoss.SetValue(fadingAppSettings.EchoLoss, emulatorIndex, faderIndex);
                }
                // RandomSeed starts an if/else-if chain with CarrierFrequency. The other property
                // checks above are separate ifs, and each property name matches at most one of
                // them.
                if (context.PropertyName == "RandomSeed")
                {
                    // The seed is passed to the engine as three parts (high, middle, low), wrapped
                    // in the engine's seed type for emulator 0.
                    Hg2FadingSettings.Emulator.Seed.SetValue(new Fading89BitSeed(
                        new Fading89BitSeedSettings(fadingAppSettings.RandomSeed.High, fadingAppSettings.RandomSeed.Middle, fadingAppSettings.RandomSeed.Low))
                        , emulatorIndex);
                 }
                else if (context.PropertyName == "CarrierFrequency")
                {
                    // A carrier frequency edit goes to the engine and then to the generator
                    // settings of every hardware application, so the RF frequency follows the
                    // fader.
                    Hg2FadingSettings.Fader.CarrierFrequency.SetValue(fadingAppSettings.CarrierFrequency, emulatorIndex, faderIndex);
                    UpdateToSignalGeneratorSettings();
                }
                // Reads every fader and path value back. Any value the engine clamped or derived,
                // such as delays tied to a channel model, replaces what the user typed.
                RefreshFadingAppSettings(emulatorIndex, faderIndex, fadingAppSettings);
                // This call is deliberately after the refresh. A channel model change can change
                // the carrier frequency the engine reports, and the generator should get the
                // refreshed value.
                if (context.PropertyName == "FaderChannelModel")
                {
                    UpdateToSignalGeneratorSettings();
                }
            }
            else if (context.Target is FadingBitSeedSettings)
            {
                // An edit made directly on the seed object. The seed is written to emulator 0, and
                // its three parts are read back into the first ApplicationSettings item, which is
                // assumed to be a FadingAppSettings.
                var appbitSeed = context.Target as FadingBitSeedSettings;
                Hg2FadingSettings.Emulator.Seed.SetValue(new Fading89BitSeed(
                    new Fading89BitSeedSettings(appbitSeed.High, appbitSeed.Middle, appbitSeed.Low)),
                    emulatorIndex);
                (ApplicationSettings.Items[emulatorIndex] as FadingAppSettings).RandomSeed.High = ((Fading89BitSeedSettings)Hg2FadingSettings.Emulator.Seed.GetValue(emulatorIndex)).High;
                (ApplicationSettings.Items[emulatorIndex] as FadingAppSettings).RandomSeed.Middle = ((Fading89BitSeedSettings)Hg2FadingSettings.Emulator.Seed.GetValue(emulatorIndex)).Middle;
                (ApplicationSettings.Items[emulatorIndex] as FadingAppSettings).RandomSeed.Low = ((Fading89BitSeedSettings)Hg2FadingSettings.Emulator.Seed.GetValue(emulatorIndex)).Low;
            }
            else if (context.Target is FadingAppPathSettings)
            {
                // Path settings have no index of their own. The parent FadingAppSettings gives the
                // fader index, and the path's position in that parent's FadingPathsCollection
                // gives the path index.
                faderIndex = ApplicationSettings.Items.IndexOf(context.FindParentTarget(context.Target) as FadingAppSettings);
                pathIndex = (ApplicationSettings.Items[faderIndex] as FadingAppSettings).FadingPathsCollection.IndexOf(context.Target as FadingAppPathSettings);

                var fadingPathSetting = context.Target as FadingAppPathSettings;

                // Each case maps one app property to one engine path setting. When a property name
                // is added to the path settings, it needs a case here and a line in
                // SyncSettingsToHg2FadingSettings, or it is only traced and never reaches the
                // engine.
                switch(context.PropertyName)
                {
                    case "Enabled":
                        SetValue(Hg2FadingSettings.Path.Enabled, fadingPathSetting.Enabled, emulatorIndex, faderIndex, pathIndex);
                        break;
                    // Choosing Static also zeros vehicle speed and Doppler frequency on both
                    // sides. The refresh below then shows zeros and not the old motion values.
                    case "FadingType":
                        SetValue(Hg2FadingSettings.Path.FadingType, fadingPathSetting.FadingType, emulatorIndex, faderIndex, pathIndex);
                        if (fadingPathSetting.FadingType == FadingType.Static)
                        {
                            fadingPathSetting.VehicleSpeed = 0;
                            fadingPathSetting.DopplerFrequency = 0;
                            SetValue(Hg2FadingSettings.Path.DopplerFrequency, fadingPathSetting.DopplerFrequency, emulatorIndex, faderIndex, pathIndex);
                            SetValue(Hg2FadingSettings.Path.UeSpeed, 0.0, emulatorIndex, faderIndex, pathIndex);
                        }
                        break;
                    case "AngleOfArrival":
                        SetValue(Hg2FadingSettings.Path.AoA, fadingPathSetting.AngleOfArrival, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "CarrierFrequencyCoupling":
                        SetValue(Hg2FadingSettings.Path.CarrierFrequencyCoupling, fadingPathSetting.CarrierFrequencyCoupling, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "ASAOD":
                        SetValue(Hg2FadingSettings.Path.AsAoD, fadingPathSetting.ASAOD, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "ASAOA":
                        SetValue(Hg2FadingSettings.Path.AsAoA, fadingPathSetting.ASAOA, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "AngleOfDeparture":
                        SetValue(Hg2FadingSettings.Path.AoD, fadingPathSetting.AngleOfDeparture, emulatorIndex, faderIndex, pathIndex);
                        break;
                    // Time values are scaled by 1e-6 on the way into the engine and by 1e6 on the
                    // way back. For example, an app DelayVariation of 2.5 is stored as 2.5e-6.
                    case "DelayVariation":
                        SetValue(Hg2FadingSettings.Path.DelayVariation, fadingPathSetting.DelayVariation * 1e-6, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "DelayType":
                        SetValue(Hg2FadingSettings.Path.DelayType, fadingPathSetting.DelayType, emulatorIndex, faderIndex, pathIndex);
                        break;
                    // Same scaling as DelayVariation. An app Delay of 10 becomes 1e-5 in the
                    // engine and reads back as 10.
                    case "Delay":
                        SetValue(Hg2FadingSettings.Path.Delay, fadingPathSetting.Delay * 1e-6, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "DecorrelationLength":
                        SetValue(Hg2FadingSettings.Path.DecorrelationLength, fadingPathSetting.DecorrelationLength, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "FrequencyOffset":
                        SetValue(Hg2FadingSettings.Path.FrequencyOffset, fadingPathSetting.FrequencyOffset, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "DopplerFrequency":
                        SetValue(Hg2FadingSettings.Path.DopplerFrequency, fadingPathSetting.DopplerFrequency, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "DirectionOfTravel":
                        SetValue(Hg2FadingSettings.Path.DirectionOfTravel, fadingPathSetting.DirectionOfTravel, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "DelayVariationPeriod":
                        SetValue(Hg2FadingSettings.Path.DelayVariationPeriod, fadingPathSetting.DelayVariationPeriod, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "LOSAOA":
                        SetValue(Hg2FadingSettings.Path.LosAoA, fadingPathSetting.LOSAOA, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "StandardDeviation":
                        SetValue(Hg2FadingSettings.Path.LogNormalStandardDeviation, fadingPathSetting.StandardDeviation, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "RicianKFactor":
                        SetValue(Hg2FadingSettings.Path.K, fadingPathSetting.RicianKFactor, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "StandardDeviationOfGaussian":
                        SetValue(Hg2FadingSettings.Path.GaussianStandardDeviation, fadingPathSetting.StandardDeviationOfGaussian, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "PhaseShift":
                        SetValue(Hg2FadingSettings.Path.PhaseShift, fadingPathSetting.PhaseShift, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "Loss":
                        SetValue(Hg2FadingSettings.Path.Loss, fadingPathSetting.Loss, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "LOSComponentAoD":
                        SetValue(Hg2FadingSettings.Path.LosComponentAoD, fadingPathSetting.LOSComponentAoD, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "LOSComponentAoA":
                        SetValue(Hg2FadingSettings.Path.LosComponentAoA, fadingPathSetting.LOSComponentAoA, emulatorIndex, faderIndex, pathIndex);
                        break;
                    // The app's VehicleSpeed is stored in the engine's UeSpeed setting.
                    case "VehicleSpeed":
                        SetValue(Hg2FadingSettings.Path.UeSpeed, fadingPathSetting.VehicleSpeed, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "SpectralShape":
                        SetValue(Hg2FadingSettings.Path.SpectralShape, fadingPathSetting.SpectralShape, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "RateOfOscillation":
                        SetValue(Hg2FadingSettings.Path.RateOfOscillation, fadingPathSetting.RateOfOscillation, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "PowerLineFrequency":
                        SetValue(Hg2FadingSettings.Path.PowerLineFrequency, fadingPathSetting.PowerLineFrequency, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "MinimumDelay":
                        SetValue(Hg2FadingSettings.Path.MinimumDelay, fadingPathSetting.MinimumDelay * 1e-6, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "MaximumDelay":
                        SetValue(Hg2FadingSettings.Path.MaximumDelay, fadingPathSetting.MaximumDelay * 1e-6, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "XPR":
                        SetValue(Hg2FadingSettings.Path.Xpr, fadingPathSetting.XPR, emulatorIndex, faderIndex, pathIndex);
                        break;
                    case "UseLogNormal":
                        SetValue(Hg2FadingSettings.Path.UseLogNormal, fadingPathSetting.UseLogNormal, emulatorIndex, faderIndex, pathIndex);
                        break;
                    default:
                        // Unknown property names are only traced. The refresh still runs and
                        // overwrites the app path settings with the engine's values.
                        Trace.Write("Setting not handled:" + context.PropertyName);
                        break;

                }
                // Only the edited path is read back here, not the whole fader.
                RefreshFadingAppPathSettings(emulatorIndex, faderIndex, pathIndex, fadingPathSetting);
            }

            // Call the base class method
            base.OnValueChanged(context);

            // Real-time AWGN edits do not touch the engine. While playing, the stored Amplitude
            // goes to the generator. Then every hardware application is asked to update its active
            // control, whether playing or not.
            if (context.Target is RealTimeAWGN)
            {
                if(IsPlaying)
                {
                    UpdateAmplitudeToSignalGenerator();
                }
                this.RaiseDirectedEvent(new DirectedEventArgs<HardwareApplication>(
                    (hardwareApp) => hardwareApp.OnUpdatingActiveControl(hardwareApp.DefaultContext)));
            }
        }

        /// <summary>
        /// Copies every property of one engine path into the app path object. The time fields
        /// (Delay, DelayVariation, MaximumDelay, MinimumDelay) are multiplied by 1e6 to undo the
        /// 1e-6 scaling used when writing.
        /// </summary>
        private void RefreshFadingAppPathSettings(int emulatorIndex, int faderIndex, int pathIndex, FadingAppPathSettings fadingPathSetting)
        {
            var path = Hg2FadingSettings.GetPath(emulatorIndex, faderIndex, pathIndex);
            fadingPathSetting.Enabled = path.Enabled;
            fadingPathSetting.FadingType = path.FadingType;
            fadingPathSetting.AngleOfArrival = path.AngleOfArrival;
            fadingPathSetting.AngleOfDeparture = path.AngleOfDeparture;
            fadingPathSetting.ASAOA = path.ASAOA;
            fadingPathSetting.ASAOD = path.ASAOD;
            fadingPathSetting.CarrierFrequencyCoupling = path.CarrierFrequencyCoupling;
            fadingPathSetting.DecorrelationLength = path.DecorrelationLength;
            fadingPathSetting.Delay = path.Delay * 1e6;
            fadingPathSetting.DelayType = path.DelayType;
            fadingPathSetting.DelayVariation = path.DelayVariation * 1e6;
            fadingPathSetting.DelayVariationPeriod = path.DelayVariationPeriod;
            fadingPathSetting.DirectionOfTravel = path.DirectionOfTravel;
            fadingPathSetting.DopplerFrequency = path.DopplerFrequency;
            fadingPathSetting.FrequencyOffset = path.FrequencyOffset;
            fadingPathSetting.StandardDeviationOfGaussian = path.StandardDeviationOfGaussian;
            fadingPathSetting.RicianKFactor = path.RicianKFactor;
            fadingPathSetting.StandardDeviation = path.StandardDeviation;
            fadingPathSetting.LOSAOA = path.LOSAOA;
            fadingPathSetting.LOSComponentAoA = path.LOSComponentAoA;
            fadingPathSetting.LOSComponentAoD = path.LOSComponentAoD;
            fadingPathSetting.Loss = path.Loss;
            fadingPathSetting.MaximumDelay = path.MaximumDelay * 1e6;
            fadingPathSetting.MinimumDelay = path.MinimumDelay * 1e6;
            fadingPathSetting.PhaseShift = path.PhaseShift;
            fadingPathSetting.PowerLineFrequency = path.PowerLineFrequency;
            fadingPathSetting.RateOfOscillation = path.RateOfOscillation;
            fadingPathSetting.SpectralShape = path.SpectralShape;
            fadingPathSetting.VehicleSpeed = path.VehicleSpeed;
            fadingPathSetting.UseLogNormal = path.UseLogNormal;
            fadingPathSetting.XPR = path.XPR;
            fadingPathSetting.MaximumDelay = path.MaximumDelay * 1e6;
            fadingPathSetting.MinimumDelay = path.MinimumDelay * 1e6;
        }

        /// <summary>
        /// Copies the fader-level values, the seed and then each path from the engine into one
        /// FadingAppSettings. It does nothing until both the engine settings and the allocated
        /// settings exist.
        /// </summary>
        private void RefreshFadingAppSettings(int emulatorIndex, int faderIndex,
                FadingAppSettings appSettings)
        {
            if (Hg2FadingSettings == null || AllocatedSettings == null)
            {
                return;
            }
            appSettings.FaderChannelModel = Hg2FadingSettings.Fader.Model.GetValue(emulatorIndex, faderIndex);
            appSettings.MinDelay = Hg2FadingSettings.Fader.MinimumDelay.GetValue(emulatorIndex, faderIndex);
            appSettings.MaxDelay = Hg2FadingSettings.Fader.MaximumDelay.GetValue(emulatorIndex, faderIndex);
            appSettings.DelayBinSpacing = Hg2FadingSettings.Fader.DelayResolution.GetValue(emulatorIndex, faderIndex);
            appSettings.DwellTime = Hg2FadingSettings.Fader.DwellTime.GetValue(emulatorIndex, faderIndex);
            appSettings.BaseStationInitialDistance = Hg2FadingSettings.Fader.BaseStationInitialDistance.GetValue(emulatorIndex, faderIndex);
            appSettings.BaseStationMinimumDistance = Hg2FadingSettings.Fader.BaseStationMinimumDistance.GetValue(emulatorIndex, faderIndex);
            appSettings.TrainSpeed = Hg2FadingSettings.Fader.TrainSpeed.GetValue(emulatorIndex, faderIndex);
            appSettings.MaximumDopplerFrequency = Hg2FadingSettings.Fader.MaximumDopplerFrequency.GetValue(emulatorIndex, faderIndex);
            appSettings.EchoDelay = Hg2FadingSettings.Fader.EchoDelay.GetValue(emulatorIndex, faderIndex);
            appSettings.EchoLoss = Hg2FadingSettings.Fader.EchoLoss.GetValue(emulatorIndex, faderIndex);
            appSettings.CarrierFrequency = Hg2FadingSettings.Fader.CarrierFrequency.GetValue(emulatorIndex, faderIndex);
            // The seed is read once for each part. Each read is cast to Fading89BitSeedSettings to
            // get at High, Middle and Low.
            appSettings.RandomSeed.High = ((Fading89BitSeedSettings)Hg2FadingSettings.Emulator.Seed.GetValue(emulatorIndex)).High;
            appSettings.RandomSeed.Middle = ((Fading89BitSeedSettings)Hg2FadingSettings.Emulator.Seed.GetValue(emulatorIndex)).Middle;
            appSettings.RandomSeed.Low = ((Fading89BitSeedSettings)Hg2FadingSettings.Emulator.Seed.GetValue(emulatorIndex)).Low;
            
            // Walks exactly FadingSettings.MaxPaths entries with ElementAt. FadingPathsCollection
            // must hold at least that many paths, or ElementAt throws ArgumentOutOfRangeException.
            for (var index = 0; index < FadingSettings.MaxPaths;index++)
            {
                var fadingPathSetting = appSettings.FadingPathsCollection.ElementAt(index);
                RefreshFadingAppPathSettings(emulatorIndex, faderIndex, index, fadingPathSetting);
            }

        }
        /// <summary>
        /// Once configuration is done, the generator gets the carrier frequency of the first fading
        /// item, so hardware starts from the fader's frequency.
        /// </summary>
        protected override void ConfigurationCompleted()
        {
            base.ConfigurationCompleted();
            UpdateToSignalGeneratorSettings();
        }

        /// <summary>
        /// Uses only the first ApplicationSettings item. It returns without raising anything when
        /// the list is empty or that item is not a FadingAppSettings.
        /// </summary>
        private void UpdateToSignalGeneratorSettings()
        {
            if (ApplicationSettings.Items.Count == 0)
            {
                return;
            }
            var fading = ApplicationSettings.Items[0] as FadingAppSettings;
            if (fading == null)
            {
                return;
            }

            // The lambda runs once for each receiving hardware application. It captures the
            // settings object and reads CarrierFrequency when it runs. Only a first AppSettings
            // item that is a SignalGeneratorSettings is changed, and the rest are skipped.
            RaiseDirectedEvent(new DirectedEventArgs<HardwareApplication>(
                                   (hardwareApp) =>
                                       {
                                           var sg =
                                               hardwareApp.Proxy.Target<AppSettings>().Items.FirstOrDefault() as
                                               SignalGeneratorSettings;
                                           if (sg != null)
                                           {
                                               sg.Frequency = fading.CarrierFrequency;
                                           }
                                       }));
        }

        /// <summary>
        /// Public so other objects, such as the update step, can send the amplitude after changing
        /// it. It has the same first-item guards as the frequency update, although only the
        /// Amplitude field is sent.
        /// </summary>
        public void UpdateAmplitudeToSignalGenerator()
        {
            if (ApplicationSettings.Items.Count == 0)
            {
                return;
            }
            var fading = ApplicationSettings.Items[0] as FadingAppSettings;
            if (fading == null)
            {
                return;
            }

            RaiseDirectedEvent(new DirectedEventArgs<HardwareApplication>(
                                   (hardwareApp) =>
                                   {
                                       var sg =
                                           hardwareApp.Proxy.Target<AppSettings>().Items.FirstOrDefault() as
                                           SignalGeneratorSettings;
                                       if (sg != null)
                                       {
                                           // Sends this class's Amplitude field, not a value taken
                                           // from the fading settings.
                                           sg.Amplitude = Amplitude;
                                       }
                                   }));
            
        }
        #region App-App communication

        /// <summary>
        /// Fixed at false, so the host is never asked for a power measurement on behalf of this
        /// application.
        /// </summary>
        public override bool IsPowerMeasureRequired
        {
            get
            {
                return false;
            }
        }

        // Set the Fading Setting follow the change of sg Frequency.
        public override void DirectedEventReceived(ApplicationBase sender, DirectedEventArgs args)
        {
            // The base handler always runs first. The fading-specific handling below only reacts
            // to SignalGeneratorSettings sources.
            base.DirectedEventReceived(sender, args);

            // Nothing is done when the event has no source context or when there are no settings
            // items yet.
            if (args.SourceContext == null || (ApplicationSettings.Items.Count == 0))
            {
                return;
            }

            var fadingSettings = (Proxy.Items[0] as FadingAppSettings);
            var sgSettings = args.SourceContext.Target as SignalGeneratorSettings;
            
            if (sgSettings == null || fadingSettings == null )
            {
                return;
            }
            // A generator frequency change is copied into the first fading item's
            // CarrierFrequency, so the fader follows the RF frequency.
            if (args.SourceContext.PropertyName == "Frequency")
            {
                fadingSettings.CarrierFrequency = sgSettings.Frequency;
            }
            // Amplitude changes are acted on only while playing. The update step registered in the
            // constructor reads the AWGN settings from the generator settings.
            if (args.SourceContext.PropertyName == "Amplitude")
            {
                if (IsPlaying)
                {
                   // The constructor registered a FadingUpdateStep under UpdateStep, which is why
                   // this cast is expected to succeed.
                   FadingUpdateStep fSteps = SettingProvider.GetService(typeof(UpdateStep)) as FadingUpdateStep;
                   fSteps.getAWGNSettingsFromInst(this, sgSettings);

                }
            }
            
        }

        #endregion

        /// <summary>
        /// Mutes the change event, pushes all app settings into the engine, and then calls
        /// SetSystemConfigured, PreArm and Arm in that order. After that it aligns the generator
        /// frequency and unmutes.
        /// </summary>
        public void Hg2FadingAppArm()
        {
            ignoreFadingSettingChanges = true;
            SyncSettingsToHg2FadingSettings();

            m_hg2FadingApplication.SetSystemConfigured();
            m_hg2FadingApplication.PreArm();
            m_hg2FadingApplication.Arm();

            UpdateToSignalGeneratorSettings();

            ignoreFadingSettingChanges = false;
        }
        /// <summary>
        /// Pushes every allocated fading item into the engine. The nth item goes to fader n of
        /// emulator 0, and the loop stops at the first item that is not a FadingAppSettings.
        /// </summary>
        public void SyncSettingsToHg2FadingSettings()
        {
            if (Hg2FadingSettings == null || AllocatedSettings == null)
            {
                return;
            }
            int emulatorIndex = 0;
            int faderIndex = 0;

            foreach (var item in AllocatedSettings)
            {
                var fadingAppsettings = item as FadingAppSettings;
                if(fadingAppsettings == null)
                {
                    // This is break, not continue, so items after the first non-fading item are
                    // not pushed.
                    break;
                }

                // The seed goes over as text: the app seed's ToString output is parsed by the
                // engine seed converter, and the resulting seed is set for emulator 0.
                Hg2FadingSettings.Emulator.Seed.SetValue((new Fading89BitSeed().ConvertFrom(fadingAppsettings.RandomSeed.ToString()) as Fading89BitSeed), emulatorIndex);

                // Fader-level values are written only when they differ from the engine's. This
                // avoids writes, and the engine reactions they would cause, for unchanged values.
                if (fadingAppsettings.FaderChannelModel != Hg2FadingSettings.Fader.Model.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.Model.SetValue(fadingAppsettings.FaderChannelModel, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.MinDelay != Hg2FadingSettings.Fader.MinimumDelay.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.MinimumDelay.SetValue(fadingAppsettings.MinDelay, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.MaxDelay != Hg2FadingSettings.Fader.MaximumDelay.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.MaximumDelay.SetValue(fadingAppsettings.MaxDelay, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.DelayBinSpacing != Hg2FadingSettings.Fader.DelayResolution.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.DelayResolution.SetValue(fadingAppsettings.DelayBinSpacing, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.DwellTime != Hg2FadingSettings.Fader.DwellTime.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.DwellTime.SetValue(fadingAppsettings.DwellTime, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.BaseStationInitialDistance != Hg2FadingSettings.Fader.BaseStationInitialDistance.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.BaseStationInitialDistance.SetValue(fadingAppsettings.BaseStationInitialDistance, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.BaseStationMinimumDistance != Hg2FadingSettings.Fader.BaseStationMinimumDistance.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.BaseStationMinimumDistance.SetValue(fadingAppsettings.BaseStationMinimumDistance, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.TrainSpeed != Hg2FadingSettings.Fader.TrainSpeed.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.TrainSpeed.SetValue(fadingAppsettings.TrainSpeed, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.MaximumDopplerFrequency != Hg2FadingSettings.Fader.MaximumDopplerFrequency.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.MaximumDopplerFrequency.SetValue(fadingAppsettings.MaximumDopplerFrequency, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.EchoDelay != Hg2FadingSettings.Fader.EchoDelay.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.EchoDelay.SetValue(fadingAppsettings.EchoDelay, emulatorIndex, faderIndex);
                }
                if (fadingAppsettings.EchoLoss != Hg2FadingSettings.Fader.EchoLoss.GetValue(emulatorIndex, faderIndex))
                {
                    Hg2FadingSettings.Fader.EchoLoss.SetValue(fadingAppsettings.EchoLoss, emulatorIndex, faderIndex);
                }

                // Carrier frequency has no comparison and is always written.
                Hg2FadingSettings.Fader.CarrierFrequency.SetValue(fadingAppsettings.CarrierFrequency, emulatorIndex, faderIndex);
                // Every path up to MaxPaths is written with no comparison. The same 1e-6 time
                // scaling is used as in OnValueChanged, so a path Delay of 3 is sent as 3e-6.
                for (var pathIdx = 0; pathIdx < FadingSettings.MaxPaths; pathIdx++)
                {
                    SetValue(Hg2FadingSettings.Path.Enabled, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).Enabled, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.FadingType, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).FadingType, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.AoA, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).AngleOfArrival, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.AoD, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).AngleOfDeparture, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.AsAoA, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).ASAOA, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.AsAoD, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).ASAOD, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.CarrierFrequencyCoupling, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).CarrierFrequencyCoupling, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.DecorrelationLength, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).DecorrelationLength, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.Delay, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).Delay * 1e-6, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.DelayType, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).DelayType, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.DelayVariation, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).DelayVariation * 1e-6, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.DelayVariationPeriod, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).DelayVariationPeriod, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.DirectionOfTravel, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).DirectionOfTravel, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.DopplerFrequency, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).DopplerFrequency, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.Enabled, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).Enabled, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.FadingType, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).FadingType, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.FrequencyOffset, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).FrequencyOffset, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.GaussianStandardDeviation, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).StandardDeviationOfGaussian, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.K, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).RicianKFactor, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.LogNormalStandardDeviation, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).StandardDeviation, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.LosAoA, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).LOSAOA, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.LosComponentAoA, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).LOSComponentAoA, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.LosComponentAoD, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).LOSComponentAoD, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.Loss, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).Loss, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.MaximumDelay, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).MaximumDelay * 1e-6, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.MinimumDelay, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).MinimumDelay * 1e-6, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.PhaseShift, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).PhaseShift, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.PowerLineFrequency, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).PowerLineFrequency, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.RateOfOscillation, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).RateOfOscillation, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.SpectralShape, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).SpectralShape, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.UeSpeed, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).VehicleSpeed, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.UseLogNormal, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).UseLogNormal, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.Xpr, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).XPR, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.MaximumDelay, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).MaximumDelay * 1e-6, emulatorIndex, faderIndex, pathIdx);
                    SetValue(Hg2FadingSettings.Path.MinimumDelay, fadingAppsettings.FadingPathsCollection.ElementAt(pathIdx).MinimumDelay * 1e-6, emulatorIndex, faderIndex, pathIdx);
                }
                // Moves to the next fader for the next allocated item. For example, the second
                // fading item in AllocatedSettings goes to fader 1.
                faderIndex++;
            }
        }



        /// <summary>
        /// Fills the index list out to three positions (emulator, fader, path) before reading, so
        /// callers can leave out trailing zeros.
        /// </summary>
        protected static T GetValue<T>(FadingSetting<T> setting, params int[] indexes)
        {
            return setting.GetValue(GetIndexes(indexes));
        }

        /// <summary>
        /// Rounds to the setting's own Digits. For example, 1.23456 with Digits 2 gives 1.23.
        /// Math.Round uses banker's rounding, so 0.125 with 2 digits gives 0.12.
        /// </summary>
        protected static double GetRoundedValue(FadingSetting<double> setting, params int[] indexes)
        {
            return Math.Round(setting.GetValue(GetIndexes(indexes)), setting.Digits);
        }

        /// <summary>
        /// Used for all path writes. Passing emulator, fader and path gives the three-part address
        /// that path settings use.
        /// </summary>
        protected static void SetValue<T>(FadingSetting<T> setting, T value, params int[] indexes)
        {
            setting.SetValue(value, GetIndexes(indexes));
        }

        /// <summary>
        /// Always returns exactly three indexes. Missing ones are 0 and extra ones are dropped: (2)
        /// gives [2,0,0], and (1,2,3,4) gives [1,2,3].
        /// </summary>
        private static int[] GetIndexes(params int[] indexes)
        {
            return Enumerable.Range(0, 3).Select(i => indexes.Length > i ? indexes[i] : 0).ToArray();
        }

        #region Hg2FadingApp PlayProcedure

        /// <summary>
        /// Marks the engine as running regardless of IsActive. DoCouplings sets this again from
        /// IsActive and IsPlaying on the next pass.
        /// </summary>
        public void Hg2FadingAppPlay()
        {
            m_hg2FadingApplication.SetSystemRunning(true);
        }

        /// <summary>
        /// Used before recall and reset, so the engine is not playing while its settings are
        /// rewritten.
        /// </summary>
        public void Hg2FadingAppStop()
        {
            m_hg2FadingApplication.SetSystemNotPlaying();
        }

     
        #endregion
        /// <summary>
        /// The base reset runs first to reset the app settings. Only then are those reset values
        /// pushed into the engine, with the change event muted.
        /// </summary>
        protected override void ResetChannelCompleted(int channelIndex)
        {
            ignoreFadingSettingChanges = true;
            Hg2FadingAppStop();
            base.ResetChannelCompleted(channelIndex);
            SyncSettingsToHg2FadingSettings();
            ignoreFadingSettingChanges = false;
        }
        /// <summary>
        /// Sets the mode of fader 0 of emulator 0 only. It does nothing until the engine settings
        /// and the allocated settings exist.
        /// </summary>
        public void UpdateFaderMode(FadingSISOChannelMode savedChannelMode)
        {
            if (Hg2FadingSettings == null || AllocatedSettings == null)
            {
                return;
            }
            int emulatorIndex = 0;
            int faderIndex = 0;
            Hg2FadingSettings.Fader.Mode.SetValue(savedChannelMode, emulatorIndex, faderIndex);
        }
        /// <summary>
        /// Returns null when there are no items or when the first item is not a FadingAppSettings.
        /// </summary>
        public FadingAppSettings GetFadingAppSettings()
        {
            return ApplicationSettings.Items.FirstOrDefault() as FadingAppSettings;
        }
    }
}
