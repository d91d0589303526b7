/*
 * Wraps a real-time fading engine as a waveform application device. The constructor names the FPGA
 * and data-generator images, and LoadFpga then creates and initializes the Hg2FadingDevice engine.
 * ApplyBasebandSetting and RuntimeParametersChanged copy the fading application's runtime settings
 * into that engine. SetDataTransformerState picks the channel mode and attaches or detaches the
 * setting and mode change handlers. Rate, gain and delay read from the engine and fall back to
 * fixed values until it exists. Methods that use hg2FadingDevice directly need LoadFpga to have
 * run first.
 */
namespace Agilent.SS.Application.FadingApp {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Agilent.SignalSolution.Apps.Fading.Common;
    using Agilent.SignalSolution.Apps.Fading.Feature;
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SignalSolution.Platform.Hardware;
    using Agilent.SignalSolution.Apps.Fading.Hardware;
    using Agilent.SS.Api;
    using Feldspar.Control;
    using RAPID_Framework;
    
    [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP2101:MethodMustNotUseHungarianNotation",
      Justification = "Conventions in place that use Hungarian Notation")]
    [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP2108:VariablesMustDeclareNameHungarianNotation",
      Justification = "Conventions in place that use Hungarian Notation")]
    public class FadingDevice : WaveformAppDevice {

        /// <summary>
        /// Holds a single status entry at index 0. GetLatestStatus rewrites its text on every call,
        /// and the same list is returned each time.
        /// </summary>
        private readonly List<StatusItem> _statusItems = new List<StatusItem>(new[] { new StatusItem(0, "Bandwidth") });

        /// <summary>
        /// Stays null until InitializeHg2FadingDevice runs from LoadFpga. The property getters
        /// guard against null, but several methods do not.
        /// </summary>
        private Hg2FadingDevice hg2FadingDevice;
        /// <summary>
        /// A private copy of the runtime fading settings, refreshed each time settings are applied.
        /// UpdateFaderMode does nothing while it is still null.
        /// </summary>
        private FadingSettings hg2FadingSettings;
        /// <summary>
        /// While this is null, no handlers are attached, and both ApplyHg2FadingSettings and
        /// RuntimeParametersChanged return early.
        /// </summary>
        public Agilent.SignalSolution.Apps.Fading.Feature.FadingApplication Hg2FadingApplication;
        private FadingAppClient m_rtClient;

        /// <summary>
        /// Constructor for the FadingDevice
        /// </summary>
        public FadingDevice() {
            // Uses the shared register mapper instance rather than creating one per device.
            Mapper = FadingAppRegisterMapper.GetInstance();
            string abbreviatedName = "FAPP";
            string[] fpgaImageFilenames = new string[] { @"Fading\Images\fading_sx1.bit", @"Fading\Images\fading_sx2.bit" };
            string[] dataGeneratorImages = new string[] { @"Fading\Images\FadingDataGeneratorTS1.ldr", @"Fading\Images\FadingDataGeneratorTS2.ldr" };
            // Pairs the abbreviated name with two FPGA bitstream paths and two data-generator
            // image paths.
            ApplicationDeviceInfo = new ApplicationDeviceInfo(abbreviatedName, fpgaImageFilenames, dataGeneratorImages);
            Hg2FadingApplication = null;
            hg2FadingDevice = null;
        }

        /// <summary>
        /// Fader gain value is derived from the firmware
        /// </summary>
        public double FaderChannelGain {
            get {
                // Uses the first reference channel gain, and 1 (unity) before the engine exists.
                return hg2FadingDevice != null ? hg2FadingDevice.GetReferenceChannelGains()[0] : 1;
            }
        }

        /// <summary>
        /// Fader output sample rate
        /// </summary>
        public double FaderSampleRate {
            get {
                // Reports 200E6 samples per second until the engine exists. FaderDelaySecs and the
                // status text both derive from this value.
                return hg2FadingDevice != null ? hg2FadingDevice.GetOutputSampleRate() : 200E6;
            }
        }

        protected override RAPID_Framework.Client GetClient(IRapidConnection linkPortConnection) {
            // Keeps the created client in m_rtClient and returns the same object.
            m_rtClient = new FadingAppClient(m_fxLinkPortConnection);
            return m_rtClient;
        }

        public override void SetDataTransformerState(int fadingState) {
            var mode = FadingSISOChannelMode.Pass;
            // Maps 0 to Bypass, 1 to Pass and 2 to Pcal; any other value falls back to Pass.
            switch (fadingState) {
                case 0:
                    mode = FadingSISOChannelMode.Bypass;
                    break;
                case 1:
                    mode = FadingSISOChannelMode.Pass;
                    break;
                case 2:
                    mode = FadingSISOChannelMode.Pcal;
                    break;
                default:
                    mode = FadingSISOChannelMode.Pass;
                    break;
            }

            if (Hg2FadingApplication != null) {
                // de register The handler, and register it again once the fader leaves bypass
                Hg2FadingApplication.Settings.FadingSettingChanged -= this.MHg2FadingSettingsOnFadingSettingChanged;
                Hg2FadingApplication.FaderModeChanged -= this.MHg2FaderModeChanged;
                if ((mode != FadingSISOChannelMode.Bypass) && (hg2FadingDevice != null)) {
                    Hg2FadingApplication.Settings.FadingSettingChanged += this.MHg2FadingSettingsOnFadingSettingChanged;
                    Hg2FadingApplication.FaderModeChanged += this.MHg2FaderModeChanged;
                }
            }

            // Runs even without an application, but UpdateFaderMode itself returns if the engine
            // or the settings copy is missing.
            this.UpdateFaderMode(mode);
        }

        public override IEnumerable<StatusItem> GetLatestStatus() {
            // Example: the default 200E6 rate gives 200E6 × 0.8 / 1E6 = 160, shown as "160 MHz".
            _statusItems[0].Text = ((this.FaderSampleRate * 0.8) / 1E6).ToString() + " MHz";
            return _statusItems;
        }

        /// <summary>
        /// Fader delay is derived from the firmware
        /// </summary>
        public double FaderDelaySecs {
            get {
                const double faderFwNumSamples = 300;
                // Example: at 200E6 samples per second, 300 / 200E6 = 1.5E-6 seconds.
                return faderFwNumSamples / this.FaderSampleRate;
            }
        }

        /// <summary>
        /// Builds a device-table entry that marks a realtime fader on this board and channel in
        /// slot 0, and adds the new engine to it. The engine is then initialized from the entry,
        /// loads its register map, and sets up its engine and data generator against this device
        /// and Feldspar. Last comes a fading node with no interpolation, on this board channel
        /// only.
        /// </summary>
        private void InitializeHg2FadingDevice() {
            HwDeviceTableEntry tmpEntry = new HwDeviceTableEntry();
            tmpEntry.baseDeviceType = HwDeviceType.SoarDevice;
            tmpEntry.deviceType = HwDeviceType.RealtimeFader;
            tmpEntry.board = this.TheBoard;
            tmpEntry.boardChannel = this.BoardChannel;
            tmpEntry.hardwareSlot = 0;
            tmpEntry.deviceIndex = this.BoardChannel;
            tmpEntry.allocated = true;

            hg2FadingDevice = new Hg2FadingDevice();
            tmpEntry.devices.Add(hg2FadingDevice);
            hg2FadingDevice.Initialize(tmpEntry, -1);
            hg2FadingDevice.UpdateRegisterMap();
            hg2FadingDevice.IntializeHg2FadingEngineAndDataGenerator(this, this.Feldspar);
            // The second argument, new int[1], passes a single entry of zero.
            hg2FadingDevice.InitializeFadingNode(FadingNodeConfig.NoneFadingInterpolation, new int[1], new int[] { this.BoardChannel });


            // Handlers are attached here only when the application is already set;
            // SetDataTransformerState later detaches and re-attaches them.
            if (Hg2FadingApplication != null) {
                Hg2FadingApplication.Settings.FadingSettingChanged += this.MHg2FadingSettingsOnFadingSettingChanged;
                Hg2FadingApplication.FaderModeChanged += this.MHg2FaderModeChanged;
            }
        }

        private void MHg2FaderModeChanged(FadingSISOChannelMode mode, int emulatorIndex, int faderIndex) {
            // The emulator and fader indices are ignored; the mode always goes to channel 0.
            this.hg2FadingDevice.ChangeChannelMode(mode, 0);
        }

        private void MHg2FadingSettingsOnFadingSettingChanged() {
            // A setting change is pushed to hardware only while the system is running; otherwise
            // it waits for the next apply.
            if (Hg2FadingApplication.IsSystemRunning) {
                this.ApplyHg2FadingSettings();
            }
        }

        protected override void PreApplySettings() {
            base.PreApplySettings();
        }

        /// <summary>
        /// Reads WaveformSettings rather than CurrentChannelSettings. It writes six register fields
        /// from the test settings, copies and applies the runtime fading settings, and optionally
        /// forces Pcal. It returns without change if the settings are not FadingAppSettings, the
        /// application is null, or no runtime settings exist.
        /// </summary>
        public void ApplyHg2FadingSettings() {
            var setting = this.WaveformSettings as FadingAppSettings;
            if ((setting == null) || (Hg2FadingApplication == null)) {
                return;
            }

            if (Hg2FadingApplication.Settings.RtAppSettings == null) {
                return;
            }
            
            var regmap = this.hg2FadingDevice.RegisterMap;

            // Each setting is cast to ulong before being written to its register field.
            regmap["FADER_CTRL1.BURST_SELECT"].Value = (ulong)setting.FadingTestInternalFctrlBurstSel;
            regmap["FeldMuxCtrl.XMRK0"].Value = (ulong)setting.FadingTestInternalFeldMuxCtrlXMrk0;
            regmap["FeldMuxCtrl.YMarker0"].Value = (ulong)setting.FadingTestInternalFeldMuxCtrlXMarker0;
            regmap["FeldMuxCtrl.YMarker1"].Value = (ulong)setting.FadingTestInternalFeldMuxCtrlXMarker1;
            regmap["FeldMuxCtrl.YMarker2"].Value = (ulong)setting.FadingTestInternalFeldMuxCtrlXMarker2;
            regmap["FeldMuxCtrl.YMarker3"].Value = (ulong)setting.FadingTestInternalFeldMuxCtrlXMarker3;

            // make a copy
            hg2FadingSettings = new FadingSettings(Hg2FadingApplication.Settings.RtAppSettings);


            //// configure and apply the Hg2 Fading Channel
            hg2FadingDevice.ApplyFadingSettings(hg2FadingSettings);

            // Pcal is applied after the settings copy. UpdateFaderMode writes it into both the
            // copy and the application's runtime settings, so later copies keep it.
            if (setting.FadingTestInternalPcalState) {
                this.UpdateFaderMode(FadingSISOChannelMode.Pcal);
            }
        }

        /// <summary>
        /// Applies the test settings to the baseband, then the fading engine settings, then
        /// publishes the fader rate as the output sample rate. It finally chooses between the
        /// Feldspar test setup and the base baseband setup.
        /// </summary>
        protected override void ApplyBasebandSetting() {
            // your application specific arb setup code
            var channelSettings = this.CurrentChannelSettings as FadingAppSettings;
            if (channelSettings == null) {
                return;
            }

            this.BasebandSettings.PowerMeter.InputRmsSource = channelSettings.FadingTestInternalArbRmsSource;
            // A sample rate of zero or less selects 100e6 instead.
            if (channelSettings.FadingTestInternalArbSampleRate > 0) {
                this.BasebandSettings.SampleRate = channelSettings.FadingTestInternalArbSampleRate;
            }
            else {
                this.BasebandSettings.SampleRate = 100e6;
            }

            this.ApplyHg2FadingSettings();

            // after applying all the settings to the hardware that may have changed, update the system sample rateparameter
            this.OutputSampleRate = this.FaderSampleRate;

            if (channelSettings.FadingTestFeldsparIndex > 0) {
                // only call this after ApplyHg2FadingSettings().
                this.ApplyBasebandDataTransformerTestSetting(channelSettings.FadingTestFeldsparIndex);
            } else {
                base.ApplyBasebandSetting();
            }
        }

        /// <summary>
        /// apply setting changes to device at runtime
        /// </summary>
        protected override void RuntimeParametersChanged(object settings, string pendingParameter) {

            // Settings of another type, or a missing application, leave the device untouched.
            var channelSettings = settings as FadingAppSettings;
            if ((channelSettings == null) || (Hg2FadingApplication == null)) {
                return;
            }


            // make a copy
            hg2FadingSettings = new FadingSettings(Hg2FadingApplication.Settings.RtAppSettings);

            //// configure and apply the Hg2 Fading Channel
            hg2FadingDevice.ApplyFadingSettings(hg2FadingSettings);


            // Uses the current channel settings, which may differ from the settings argument, only
            // to decide whether to continue.
            FadingAppSettings settingBase = this.CurrentChannelSettings as FadingAppSettings;
            if (settingBase == null) {
                return;
            }

            // if the update is due to change in feldspar setting index
            if (pendingParameter.Contains("FadingTestFeldsparIndex") ||
                pendingParameter.Contains("FadingTestInternalArbSampleRate")) {
                // need test sequence to call the correct write function.
                ApplyBasebandSetting();
            } else {
                // update downloaded BBG3 register normally.
                base.RuntimeParametersChanged(settings, pendingParameter);
            }
        }

        /// <summary>
        /// True enables the engine data path and false disables it.
        /// </summary>
        public override void SetDataTransformerDataFlowEnable(bool playState) {
            if (playState) {
                this.EnableDataPath();
            }
            else {
                this.DisableDataPath();
            }
        }

        public override void EnableDataPath() {
            hg2FadingDevice.EnableDataPath();
        }

        public override void DisableDataPath() {
            hg2FadingDevice.DisableDataPath();
            // Only the disable path clears IsPlaying; enabling leaves it unchanged.
            IsPlaying = false;
        }


        public override void EndAlignment() {
            base.EndAlignment();

            // Sets the Feldspar FIFO threshold to 32 only after the base alignment has finished.
            this.Feldspar.Config.FifoThreshold = 32;
        }

        public override void LoadFpga() {
            base.LoadFpga();
            // The engine is created only after base.LoadFpga, and every call creates and
            // initializes a new one.
            this.InitializeHg2FadingDevice();
        }

        public override void UpdateRegisterMap() {
            base.UpdateRegisterMap();
        }

        public override void WriteTrainingPattern() {
            base.WriteTrainingPattern();
        }

        public override bool CheckBitAlignment() {
            // Alignment counts as good only when the status field equals 0x5 exactly. Only then is
            // the ignore bit set.
            var alignmentStatus = hg2FadingDevice.RegisterMap["STATUS.SERDES_RX_STATUS"].Value == 0x5;
            if (alignmentStatus) {
                hg2FadingDevice.RegisterMap["GASKET_CTRL.FELD_CTRL_IGNORE_CRFD"].Value = 1;
            }
            return alignmentStatus;
        }

        /// <summary>
        /// Sets the mode on channel 0 of emulator 0 in both the private copy and the application's
        /// runtime settings, so a later copy in ApplyHg2FadingSettings keeps it. The engine is then
        /// switched to that mode. Nothing happens before the engine and the copy exist.
        /// </summary>
        public void UpdateFaderMode(FadingSISOChannelMode mode) {
            if ((hg2FadingDevice == null) || (hg2FadingSettings == null)) {
                return;
            }

            FadingChannelEmulatorSettings emulatorSetting = this.hg2FadingSettings.ChannelEmulators[0];
            emulatorSetting.Channels[0].Mode = mode;
            this.Hg2FadingApplication.Settings.RtAppSettings.ChannelEmulators[0].Channels[0].Mode = mode;

            this.hg2FadingDevice.ChangeChannelMode(mode, 0);
        }
    } // end class
}
