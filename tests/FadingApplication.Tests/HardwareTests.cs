/*
 * Runs the fading application's hardware procedures (startup, arm, play, stop and power
 * calibration) against the host stub. It then checks the register map, the parameters published
 * for the channel, the engine state and the allocated FadingDevice. Most tests first build a
 * Fixture and allocate hardware through Allocated. The register map is one object that every test
 * reads and writes. A test that asserts a bit field it could inherit from an earlier test
 * therefore first writes that register to 0.
 */
namespace FadingApplication.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Agilent.SignalSolution.Apps.Fading.Common;
    using Agilent.SignalSolution.Apps.Fading.Feature;
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SS.Api.Capability;
    using Agilent.SS.Api.Parameters;
    using Agilent.SS.Application.FadingApp;
    using Agilent.SS.Application.Procedure;
    using RAPID_Framework;
    using Xunit;

    public class HardwareTests
    {
        /// <summary>
        /// Registers are read by name, and fields by REGISTER.FIELD.
        /// </summary>
        private static readonly FadingAppRegisterMapper s_map = FadingAppRegisterMapper.GetInstance();

        /// <summary>
        /// Builds a Fixture, optionally rooted at another application path, and allocates the
        /// hardware that arm, play and device tests need.
        /// </summary>
        private static Fixture Allocated(string applicationPath = null)
        {
            var fixture = new Fixture(applicationPath);
            fixture.Host.AllocateHardware(fixture.App);
            return fixture;
        }

        [Fact]
        public void J9_StartupTakesTheCarrierTheHostReports()
        {
            var fixture = new Fixture();
            // The stub stores this as :SOUR:FREQ, and startup must read it back into SGFrenquency.
            fixture.Host.SignalGenerator.Frequency = 3.5E9;

            fixture.App.StartupProcedure.Run();

            Assert.Equal(3.5E9, fixture.App.SGFrenquency);
        }

        [Fact]
        public void J10_ArmWritesTheFaderRegistersPublishesTheSetupAndArmsTheEngine()
        {
            Fixture fixture = Allocated();
            // Both registers are zeroed so that the BURST_SELECT and XMRK0 values asserted below
            // can only come from the arm.
            s_map["FADER_CTRL1"].Value = 0;
            s_map["FeldMuxCtrl"].Value = 0;

            fixture.App.ArmProcedure.Run();

            var published = ServiceProvider.GetService<ParameterHelper>().Published(fixture.App.Id, 0);
            var dataTransformer = published.OfType<DataTransformerSetupParameters>().Single();
            Assert.Equal(3UL, s_map["FADER_CTRL1.BURST_SELECT"].Value);
            Assert.Equal(1UL, s_map["FeldMuxCtrl.XMRK0"].Value);
            Assert.False(published.OfType<AlcParameters>().Single().State);
            Assert.False(published.OfType<MarkerRoutingParameters>().Single().MarkerRoutingEnabled);
            Assert.Equal(32, published.OfType<DataTransformerFeldsparConfigParameters>().Single().FifoThreshold);
            Assert.Equal(1, dataTransformer.DataTransformerTransferFunction);
            Assert.Equal(200E6, dataTransformer.DataTransformerInputRateHz);
            Assert.Equal(200E6, dataTransformer.DataTransformerOutputRateHz);
            // A 300-sample delay at 200 MHz: 300 / 200E6 = 1.5E-6 s.
            Assert.Equal(300 / 200E6, dataTransformer.DataTransformerDelaySecs);
            Assert.Equal(FadingSystemState.Armed, fixture.Feature.SystemState);
            // With the test ARB state left unset, no waveform is downloaded.
            Assert.Null(fixture.App.AllocatedDevices[0].DownloadedWaveform);
        }

        [Fact]
        public void ArmWithTheTestArbDownloadsTheDefaultWaveformWhenTheNamedOneIsMissing()
        {
            Fixture fixture = Allocated();
            fixture.Proxy.FadingTestInternalArbState = true;

            fixture.App.ArmProcedure.Run();

            byte[] demo = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Fading", "Waveform", "default.bin"));
            Assert.Equal(demo, fixture.App.AllocatedDevices[0].DownloadedWaveform);
        }

        [Fact]
        public void ArmWithTheTestArbFailsWhenNoWaveformIsThere()
        {
            // A fresh temp path named by a new GUID does not exist, so not even default.bin can be
            // found there.
            Fixture fixture = Allocated(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            fixture.Proxy.FadingTestInternalArbState = true;

            var error = Assert.Throws<ApplicationException>(() => fixture.App.ArmProcedure.Run());

            Assert.StartsWith("Waveform file not found: ", error.Message);
            Assert.EndsWith("default.bin.", error.Message);
        }

        [Fact]
        public void ArmWithTheTestArbFailsWhenTheWaveformExceedsTheDeviceMemory()
        {
            var fixture = new Fixture();
            long demoLength = new FileInfo(Path.Combine(AppContext.BaseDirectory, "Fading", "Waveform", "default.bin")).Length;
            // Device 0's memory is registered one byte smaller than default.bin before allocation,
            // so the download must be refused and nothing stored.
            ServiceProvider.GetService<CapabilityRegistry>().Register(0, new MemoryCapability(demoLength - 1));
            fixture.Host.AllocateHardware(fixture.App);
            fixture.Proxy.FadingTestInternalArbState = true;

            var error = Assert.Throws<ApplicationException>(() => fixture.App.ArmProcedure.Run());

            Assert.StartsWith("Waveform file exceeds the device memory", error.Message);
            Assert.Null(fixture.App.AllocatedDevices[0].DownloadedWaveform);
        }

        [Fact]
        public void J11_PowerCalRunsOverTheAllocatedChannels()
        {
            Fixture fixture = Allocated();

            fixture.App.PowerCalProcedure.Run();
            // Passes when neither running the procedure nor ending it as Succeeded throws.
            fixture.App.PowerCalProcedure.End(ProcedureResultEnum.Succeeded);
        }

        [Fact]
        public void J12_PlayRunsTheEngineAndStopLeavesItNotPlaying()
        {
            Fixture fixture = Allocated();
            fixture.App.ArmProcedure.Run();

            fixture.App.PlayProcedure.Run();
            Assert.True(fixture.Feature.IsSystemRunning);

            fixture.App.StopProcedure.Run();
            // Stop returns the engine to Configured, not to Armed.
            Assert.Equal(FadingSystemState.Configured, fixture.Feature.SystemState);
        }

        [Fact]
        public void EngineKeepsRunningOnlyWhileTheApplicationIsActiveAndPlaying()
        {
            Fixture fixture = Allocated();
            fixture.App.ArmProcedure.Run();
            fixture.App.PlayProcedure.Run();

            // Each EchoLoss edit follows an IsPlaying change. The engine stays running while the
            // application plays and falls back to Armed once it stops.
            fixture.App.IsPlaying = true;
            fixture.Proxy.EchoLoss = 1;
            Assert.True(fixture.Feature.IsSystemRunning);

            fixture.App.IsPlaying = false;
            fixture.Proxy.EchoLoss = 2;
            Assert.Equal(FadingSystemState.Armed, fixture.Feature.SystemState);
        }

        [Fact]
        public void J13_LoadedAlignedDeviceRunsItsBasebandAtTheArbRate()
        {
            // Zeroed before allocation so that the IGNORE_CRFD bit asserted below can only come
            // from loading the device.
            s_map["GASKET_CTRL"].Value = 0;

            Fixture fixture = Allocated();

            var device = (FadingDevice)fixture.App.AllocatedDevices[0];
            Assert.Equal(1UL, s_map["GASKET_CTRL.FELD_CTRL_IGNORE_CRFD"].Value);
            Assert.Equal(32, device.Feldspar.Config.FifoThreshold);
            Assert.Equal(30.72E6, device.BasebandSettings.SampleRate);
            Assert.Equal(200E6, device.OutputSampleRate);
            // The status text matches the 160E6 the signal generator stub presets as its DM
            // bandwidth.
            Assert.Equal("160 MHz", device.GetLatestStatus().Single().Text);
        }

        [Fact]
        public void ChangesWhilePlayingReachTheDevice()
        {
            Fixture fixture = Allocated();
            var device = (FadingDevice)fixture.App.AllocatedDevices[0];
            fixture.App.IsPlaying = true;

            // While playing, edits reach the device at once: a test ARB sample rate of 0 gives a
            // 100 MHz baseband rate and test setting 0.
            fixture.Proxy.FadingTestInternalArbSampleRate = 0;
            Assert.Equal(100E6, device.BasebandSettings.SampleRate);
            Assert.Equal(0, device.DataTransformerTestSetting);

            fixture.Proxy.FadingTestFeldsparIndex = 2;
            Assert.Equal(2, device.DataTransformerTestSetting);
        }

        [Fact]
        public void DataTransformerStateSetsTheFaderModeAndDataFlowOffStopsTheDevice()
        {
            Fixture fixture = Allocated();
            var device = (FadingDevice)fixture.App.AllocatedDevices[0];

            // State 2 gives Pcal, 1 gives Pass with BYPASS_FADER clear, and 0 gives Bypass with it
            // set; the last pair shows that the bit also follows a direct engine Mode edit.
            device.SetDataTransformerState(2);
            Assert.Equal(FadingSISOChannelMode.Pcal, fixture.Engine.Fader.Mode.GetValue(0, 0));
            device.SetDataTransformerState(1);
            Assert.Equal(FadingSISOChannelMode.Pass, fixture.Engine.Fader.Mode.GetValue(0, 0));
            Assert.Equal(0UL, s_map["FADER_CTRL1.BYPASS_FADER"].Value);
            device.SetDataTransformerState(0);
            Assert.Equal(FadingSISOChannelMode.Bypass, fixture.Engine.Fader.Mode.GetValue(0, 0));
            Assert.Equal(1UL, s_map["FADER_CTRL1.BYPASS_FADER"].Value);
            device.SetDataTransformerState(1);
            fixture.Engine.Fader.Mode.SetValue(FadingSISOChannelMode.Bypass, 0, 0);
            Assert.Equal(1UL, s_map["FADER_CTRL1.BYPASS_FADER"].Value);

            // Turning data flow off while the device plays must stop it and clear ENABLE_BBOUT.
            device.IsPlaying = true;
            device.SetDataTransformerDataFlowEnable(false);
            Assert.False(device.IsPlaying);
            Assert.Equal(0UL, s_map["RTAPP_CTRL.ENABLE_BBOUT"].Value);
        }

        [Fact]
        public void J15_ClientMatchesTheDataGeneratorsNameAndVersion()
        {
            var device = (FadingDevice)Allocated().App.AllocatedDevices[0];

            // Version 2.0.0 matches both the name and the version; 1.9.0 matches the name only.
            var current = (FadingAppClient)device.ConnectDataGenerator(new DataGenerator("FadingDataGenerator", "2.0.0"));
            var older = (FadingAppClient)device.ConnectDataGenerator(new DataGenerator("FadingDataGenerator", "1.9.0"));

            Assert.True(current.appNameMatched() && current.appVersionMatched());
            Assert.True(older.appNameMatched());
            Assert.False(older.appVersionMatched());
        }
    }
}
