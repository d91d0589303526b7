namespace Agilent.SS.Application.FadingApp {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Agilent.SS.Api;
    using Agilent.SS.Application.Procedure;
    using Agilent.SS.Api.Parameters;
    using Agilent.SS.Api.Capability;
    using Agilent.SignalSolution.Platform.Common;
    
    /// <summary>
    /// Defines the conditions, that must be met prior to device being armed
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Protected methods should follow the constructor")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1204:StaticElementsMustAppearBeforeInstanceElements", Justification = "Protected methods should follow the constructor")]
    public class FadingAppArmProcedure : BbgArmProcedure {
        /// <summary>
        /// Initializes a new instance of the FadingAppArmProcedure class.
        /// </summary>
        /// <param name="app">WaveformAppBase instance</param>
        public FadingAppArmProcedure(FadingApplication app)
            : base(app) {
        }

        /// <summary>
        /// Checks the pre conditions for Arm. If arb memory download is requested, arb file is found and download.
        /// </summary>
        /// <param name="args">Arm arguments</param>
        protected override void OnPrepareForProcedure(object[] args) {
            // When the application is not active, arm does no checks and no downloads.
            if (!Application.IsActive) {
                return;
            }

            if (AllocatedDevices == null) {
                return; // no AppDevices allocated, exit gracefully
            }

            // AllocatedSettings[i] belongs to AllocatedDevices[i], so both arrays must keep the
            // same length and order.
            for (int idx = AllocatedDevices.Length, i = 0; i < idx; i++) {
                var device = AllocatedDevices[i];
                var setting = AllocatedSettings[i] as FadingAppSettings;
                // Channels whose settings are not FadingAppSettings are skipped and get no
                // waveform download.
                if (setting == null) {
                    continue;
                }

                var cap = ServiceProvider.GetService<CapabilityRegistry>();
                // Fallback limit of 2147483648 bytes (2^31). It is used when there is no
                // capability registry, or no memory capability for this device's physical index.
                long maxMemSize = 2147483648;
                if (cap != null) {
                    var memCap = cap.GetHostCapability<MemoryCapability>(device.DeviceInfo.PhysicalIndex);
                    if (memCap != null) {
                        maxMemSize = memCap.MaxSize;
                    }
                }
                
                // The waveform is downloaded only when the internal arb state is on. Otherwise
                // device memory is left as it is.
                if (setting.FadingTestInternalArbState) {
                    var stream = this.GetWaveformData(setting, maxMemSize);
                    device.Download(stream);
                }
            }
        }

        /// <summary>
        /// Looks for the file locally. If not found, appends the file path to the instrument directory
        /// </summary>
        /// <returns>Returns a StreamDataSource represntation of input file name</returns>
        private DataSource GetWaveformData(FadingAppSettings setting, long maxMemSize) {
            // find instrument path
            DataSource dataSource = null;

            string fileName = string.Empty;

            // An empty waveform name selects the default demo file. GetAppWaveform also falls back
            // to that file when the named file is not under Fading\Waveform.
            if (setting.FadingTestInternalArbWaveform == string.Empty) {
                fileName = FadingUtilities.DemoDefaultFile;
            }
            else {
                fileName = this.GetAppWaveform(setting.FadingTestInternalArbWaveform);
            }

            // get file stream, or exception
            if (FileSystemHelper != null) {
                // Without a FileSystemHelper, dataSource stays null and the exception below is
                // thrown.
                dataSource = this.FindFileStream(fileName);
            }

            if (dataSource == null) {
                // A missing waveform aborts the arm with an ApplicationException that names the
                // file.
                throw new ApplicationException(string.Format("Waveform file not found: {0}.", fileName));
            }

            // The stream is opened only to read its length. It is disposed here, so the returned
            // source is not held open.
            using (var stream = dataSource.OpenStream()) {
                // Example: a 3,000,000,000-byte file against the default limit of 2147483648 bytes
                // is rejected.
                if (stream.Length > maxMemSize) {
                    throw new ApplicationException(string.Format("Waveform file exceeds the device memory of {0} bytes: {1}.", maxMemSize, fileName));
                }
            }

            return dataSource;
        }

        /// <summary>
        /// Builds ApplicationPath + "\Fading\Waveform\" + name. Returns an empty string when no
        /// FileSystemBase service is registered.
        /// </summary>
        private string GetAppWaveform(string fadingDemoWaveform) {
            FileSystemBase fileSystem = ServiceProvider.GetService<FileSystemBase>();
            if (fileSystem == null) {
                return string.Empty;
            }

            string fullPath = fileSystem.ApplicationPath + "\\Fading\\Waveform\\" + fadingDemoWaveform;
            if (!fileSystem.Exists(fullPath)) {
                fullPath = FadingUtilities.DemoDefaultFile;
            }

            return fullPath;
        }

        /// <summary>
        /// Finds waveform files on ‘Favorites’ or on the ‘instrument’
        /// </summary>
        private DataSource FindFileStream(string fileName) {
            // The local path is tried first. The instrument NVWFM location is tried only when the
            // local file does not exist.
            if (this.FileSystemHelper.Exists(fileName)) {
                return new StreamDataSource(fileName);
            }

            // look for file on the instrument in \NVWFM\waveform_name
            string instrumentWaveformFilePath = InstrumentFileHelper.MakeMsusName("NVWFM", fileName);
            // Any non-null MSUS name is returned as is; no existence check on the instrument is
            // made here.
            if (instrumentWaveformFilePath != null) {
                return new StreamDataSource(instrumentWaveformFilePath);
            }

            return null;
        }

        /// <summary>
        /// Call Hg2FadingDevice ApplyHg2FadingSettings
        /// </summary>
        /// <param name="taskArgs">Task arguments</param>
        protected override void DoTask(params object[] taskArgs) {
            // An inactive owner makes arm a no-op for every device.
            if (!this.ProcedureOwner.IsActive) {
                return;
            }

            if (AllocatedDevices == null) {
                return; // no AppDevices allocated, exit gracefully
            }

            for (int idx = AllocatedDevices.Length, i = 0; i < idx; i++) {
                var device = AllocatedDevices[i] as FadingDevice;
                // This return ends the whole loop, so devices after a non-FadingDevice are not
                // configured either.
                if (device == null) {
                    return; // maybe a message box? should have failed in OnPrepareForProcedure()
                }

                var setting = AllocatedSettings[i] as WaveformSettings;
                // The channel settings are assigned before the arm hook and ApplyHg2FadingSettings
                // run for this device.
                device.CurrentChannelSettings = setting;

                //Run the app arm method so that the display gets updated
                (this.ProcedureOwner as FadingApplication).Hg2FadingAppArm();

                // Returns without action when the device settings are not FadingAppSettings or no
                // Hg2FadingApplication is attached.
                device.ApplyHg2FadingSettings();

                // ALC is forced off on every arm, and the change is published for channel i.
                setting.AlcSetup.State = false;
                this.ParameterHelper.ParametersChanged(Application.Id, i, setting.AlcSetup);

                //Clean up Marker Routing effects on BB422 for test #32 48 17 ports
                setting.MarkerRouting.MarkerRoutingEnabled = false;
                this.ParameterHelper.ParametersChanged(Application.Id, i, setting.MarkerRouting);

                // Feldspar config is serialized after the fading settings are applied, so it
                // reflects the state just written.
                var feldsparParams = new DataTransformerFeldsparConfigParameters();
                device.SerializeFeldsparConfig(feldsparParams);
                this.ParameterHelper.ParametersChanged(Application.Id, i, feldsparParams);

                var dataTransformerParams = new DataTransformerSetupParameters();
                // Input and output rates are the same fader rate, so the transformer does no rate
                // change. With the default 200e6 Hz, the delay is 300 / 200e6 = 1.5 µs.
                dataTransformerParams.DataTransformerTransferFunction = device.FaderChannelGain;
                dataTransformerParams.DataTransformerInputRateHz = device.FaderSampleRate;
                dataTransformerParams.DataTransformerOutputRateHz = device.FaderSampleRate;
                dataTransformerParams.DataTransformerDelaySecs = device.FaderDelaySecs;
                this.ParameterHelper.ParametersChanged(Application.Id, i, dataTransformerParams);
            }
        }

        /// <summary>
        /// Method to compare two byte arrays, and test if they are equal 
        /// </summary>
        /// <param name="a1">first array</param>
        /// <param name="b1">second array</param>
        /// <returns>if arrays equal</returns>
        private bool ByteArrayEquality(byte[] a1, byte[] b1) {
            // The length is read before the reference check, so a null argument throws
            // NullReferenceException.
            if (a1.Length != b1.Length) {
                return false;
            }

            if (Object.ReferenceEquals(a1, b1)) {
                return true;
            }

            for (int i = 0; i < a1.Length; i++) {
                if (a1[i] != b1[i]) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs whatever the parent result was, and reassigns each device its own allocated
        /// settings.
        /// </summary>
        protected override void OnParentProcedureEnded(ProcedureResultEnum result) {
            if (!this.ProcedureOwner.IsActive) {
                return;
            }

            if (AllocatedDevices == null) {
                return; // no AppDevices allocated, exit gracefully
            }

            for (int idx = AllocatedDevices.Length, i = 0; i < idx; i++) {
                var device = AllocatedDevices[i];
                var Settings = AllocatedSettings[i];
                device.CurrentChannelSettings = Settings; //this is a technician workaround (if any of the other devices were used in the test).
            }
        }
    }
}
