/*
 * Exercises the fading application through a Fixture in which the host has loaded the plug-in and
 * added one channel. Each test edits through one side and reads the result on the others: the
 * channel's proxy, its unproxied settings, the engine's parameters, or the host and its signal
 * generator stub. Proxy edits must reach both the settings and the engine, and engine edits must
 * be read back into the settings. The remaining tests cover plug-in discovery and services,
 * licensing, declared defaults, AWGN bounds and read-only states, filters, save and recall, and
 * channel reset.
 */
namespace FadingApplication.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition.Hosting;
    using System.Linq;
    using System.Xml.Linq;
    using Agilent.SignalSolution.Apps.Fading.Common;
    using Agilent.SS.Application;
    using Agilent.SS.Application.FadingApp;
    using Agilent.SS.Framework;
    using Agilent.SS.Framework.DynamicProxy;
    using FadingApplication.Generated;
    using Xunit;
    using FadingApp = Agilent.SS.Application.FadingApp.FadingApplication;

    public class ApplicationTests
    {
        [Fact]
        public void J1_HostFindsTheExportAndLoadsTheApplicationWithItsServices()
        {
            // MEF discovery over the application's assembly must find exactly one ApplicationBase
            // export, and its metadata carries the mnemonic the Fixture passes to Host.Load.
            var exports = new CompositionContainer(new AssemblyCatalog(typeof(FadingApp).Assembly))
                .GetExports<ApplicationBase, IDictionary<string, object>>().ToList();
            Assert.Single(exports);
            Assert.Equal("FADing", exports[0].Metadata["ScpiMnemonic"]);

            FadingApp app = new Fixture().App;

            Assert.Equal("FADing", app.ApplicationInfo.ScpiMnemonic);
            Assert.Equal("Fading", app.ApplicationInfo.DisplayName);
            Assert.Equal("N7605B", app.ApplicationInfo.ModelNumber);
            Assert.IsType<FadingAppArmProcedure>(app.ArmProcedure);
            Assert.Equal(4, app.FixedStatusLayout.Zones[0].Items.Length);
            // Each base service type must resolve, through SettingProvider, to the fading
            // application's own subclass.
            Assert.IsType<FadingUpdateStep>(app.SettingProvider.GetService(typeof(UpdateStep)));
            Assert.IsType<FadingInstrumentUpdateStep>(app.SettingProvider.GetService(typeof(InstrumentUpdateStep)));
            Assert.IsType<PropertyGridFilter>(app.SettingProvider.GetService(typeof(PropertyGridFilter)));
            Assert.IsType<FadingRelocatableProperties>(app.SettingProvider.GetService(typeof(RelocatableProperties)));
        }

        [Fact]
        public void J2_UnlicensedApplicationIsRefusedHardwarePlay()
        {
            var fixture = new Fixture();
            string message;

            // A freshly loaded application has no license, so Play fails before any hardware is
            // allocated; AllocatedDevices stays null rather than empty.
            Assert.False(fixture.App.ApplicationLicenseInfo.IsLicensed);
            Assert.False(fixture.Host.Play(fixture.App, out message));
            Assert.Contains("not licensed", message);
            Assert.False(fixture.App.IsPlaying);
            Assert.Null(fixture.App.AllocatedDevices);
        }

        [Fact]
        public void J3_NewChannelHasTwentyPathsWithTheFirstOnAndItsCarrierInTheEngine()
        {
            // SGFrenquency is set before AddChannel runs, so the new channel's carrier must come
            // from it (2 GHz here) rather than the 1 GHz seen after a reset.
            var fixture = new Fixture(beforeChannel: app => app.SGFrenquency = 2E9);
            FadingAppSettings settings = fixture.Settings;

            // Path indices are one-based (1 to 20), while the collection itself is indexed from 0.
            Assert.Equal(Enumerable.Range(1, 20), settings.FadingPathsCollection.Select(path => path.Index));
            Assert.Equal(new[] { true }.Concat(Enumerable.Repeat(false, 19)), settings.FadingPathsCollection.Select(path => path.Enabled));
            Assert.Equal(2E9, settings.CarrierFrequency);
            Assert.Equal(2E9, fixture.Engine.Fader.CarrierFrequency.GetValue(0, 0));
            // The engine's seed must equal the settings' seed text parsed by the Fading89BitSeed
            // converter.
            Assert.Equal(fixture.Engine.Emulator.Seed.GetValue(0), new Fading89BitSeed().ConvertFrom(settings.RandomSeed.ToString()));
        }

        [Fact]
        public void J4_FaderEditThroughTheProxyReachesTheEngineAndTheCarrierTheSignalGenerator()
        {
            var fixture = new Fixture();

            // The carrier must also reach the signal generator stub, whose Frequency getter reads
            // back the last :SOUR:FREQ value sent.
            fixture.Proxy.MinDelay = -3;
            fixture.Proxy.CarrierFrequency = 2.14E9;

            Assert.Equal(-3, fixture.Engine.Fader.MinimumDelay.GetValue(0, 0));
            Assert.Equal(2.14E9, fixture.Engine.Fader.CarrierFrequency.GetValue(0, 0));
            Assert.Equal(2.14E9, fixture.Host.SignalGenerator.Frequency);
        }

        [Fact]
        public void EngineChangeIsReadBackIntoTheSettings()
        {
            var fixture = new Fixture();

            // Loss's last index, 4, addresses the fifth path, FadingPathsCollection[4].
            fixture.Engine.Fader.TrainSpeed.SetValue(300, 0, 0);
            fixture.Engine.Path.Loss.SetValue(3, 0, 0, 4);

            Assert.Equal(300, fixture.Settings.TrainSpeed);
            Assert.Equal(3, fixture.Settings.FadingPathsCollection[4].Loss);
        }

        [Fact]
        public void J5_PathDelayReachesTheEngineInSeconds()
        {
            var fixture = new Fixture();

            // The settings hold delay in microseconds and the engine holds it in seconds, so 1.5
            // becomes 1.5E-6, compared to 15 decimal places.
            fixture.Proxy.FadingPathsCollection[1].Delay = 1.5;

            Assert.Equal(1.5E-6, fixture.Engine.Path.Delay.GetValue(0, 0, 1), 15);
            Assert.Equal(1.5, fixture.Settings.FadingPathsCollection[1].Delay, 9);
        }

        [Fact]
        public void ProxyWithoutAnInterceptorStoresTheValueInItsTarget()
        {
            var path = new FadingAppPathSettings();
            var awgn = new RealTimeAWGN();

            // A generated proxy built with a null interceptor must still pass each set straight
            // through to its target.
            new ProxyFadingAppPathSettings3(path, null).Delay = 1.5;
            new ProxyRealTimeAWGN5(awgn, null).EbNo = 7;

            Assert.Equal(1.5, path.Delay);
            Assert.Equal(7, awgn.EbNo);
        }

        [Fact]
        public void StaticPathHasNoSpeedAndNoDopplerInTheSettingsAndTheEngine()
        {
            var fixture = new Fixture();
            FadingAppPathSettings path = fixture.Proxy.FadingPathsCollection[0];
            // Speed and Doppler get non-zero values first, so the zeros asserted below can only
            // come from switching the path to Static.
            path.VehicleSpeed = 30;
            path.DopplerFrequency = 50;

            path.FadingType = FadingType.Static;

            Assert.Equal(0, fixture.Settings.FadingPathsCollection[0].VehicleSpeed);
            Assert.Equal(0, fixture.Settings.FadingPathsCollection[0].DopplerFrequency);
            Assert.Equal(0, fixture.Engine.Path.UeSpeed.GetValue(0, 0, 0));
            Assert.Equal(0, fixture.Engine.Path.DopplerFrequency.GetValue(0, 0, 0));
        }

        [Fact]
        public void J6_SeedPartReachesTheEngineAndTheSeedReadsAsTwentyThreeHexDigits()
        {
            var fixture = new Fixture();

            // Only the seed's Low part is edited. 0x1f is 31, and the full seed prints as 0x plus
            // 23 lower-case hex digits (92 bits) with Low zero-padded at its end.
            fixture.Proxy.RandomSeed.Low = "0x1f";

            Assert.Equal(0x1f, Convert.ToInt32(fixture.Engine.Emulator.Seed.GetValue(0).Low, 16));
            Assert.Matches("^0x[0-9a-f]{23}$", fixture.Settings.RandomSeed.ToString());
            Assert.EndsWith("0000001f", fixture.Settings.RandomSeed.ToString());
        }

        [Fact]
        public void J7_EbNoGivesTheCarrierToNoiseRatio()
        {
            var fixture = new Fixture();
            RealTimeAWGN awgn = fixture.Proxy.RealTimeAwgn;

            awgn.CarrierToNoiseRatioFormat = CNRFormat.EBNO;
            awgn.CarrierBitRate = 2E6;
            awgn.CarrierBandwidth = 1E6;
            awgn.EbNo = 7;

            // C/N = Eb/No + 10·log10(bit rate / bandwidth) = 7 + 10·log10(2E6 / 1E6) ≈ 7 + 3.0103
            // = 10.0103, which rounds to 10.01.
            Assert.Equal(10.01, Math.Round(fixture.Settings.RealTimeAwgn.CarrierToNoiseRatio, 2));
        }

        [Fact]
        public void NewSettingsHoldTheirDeclaredDefaults()
        {
            foreach (object settings in new object[] { new RealTimeAWGN(), new FadingAppSettings() })
            {
                // Without a ShouldSerialize method, ShouldSerializeValue is false only when the
                // value equals the DefaultValue, so each attributed property must start at its
                // declared default; the property name is the failure message.
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(settings).Cast<PropertyDescriptor>().Where(p => p.Attributes[typeof(DefaultValueAttribute)] != null))
                {
                    Assert.False(property.ShouldSerializeValue(settings), property.Name);
                }
            }
        }

        [Fact]
        public void AwgnClipsItsBoundsAndSetsReadOnlyStatesByFormatAndPowerControl()
        {
            var fixture = new Fixture();
            RealTimeAWGN awgn = fixture.Proxy.RealTimeAwgn;
            // The interceptor behind the proxy decides which AWGN properties are read-only.
            var interceptor = (AppInterceptor)((IProxyTargetProvider)awgn).GetInterceptor();

            // Out-of-range values are clipped rather than rejected: 5E8 Hz becomes 2E8 and 150
            // becomes 100. With CARRIER power control and the C/N format, EbNo and both noise
            // powers are read-only.
            awgn.CarrierBandwidth = 5E8;
            awgn.CarrierToNoiseRatio = 150;
            awgn.PowerControl = PowerControlType.CARRIER;

            Assert.Equal(2E8, awgn.CarrierBandwidth);
            Assert.Equal(100, awgn.CarrierToNoiseRatio);
            Assert.True(interceptor.IsReadOnly(awgn, "EbNo"));
            Assert.False(interceptor.IsReadOnly(awgn, "CarrierToNoiseRatio"));
            Assert.False(interceptor.IsReadOnly(awgn, "CarrierPower"));
            Assert.True(interceptor.IsReadOnly(awgn, "TotalNoisePower"));
            Assert.True(interceptor.IsReadOnly(awgn, "ChannelNoisePower"));

            // The Eb/No format swaps which of EbNo and C/N is editable, and the C/N derived from
            // an Eb/No of 200 stays at its bound of 100.
            awgn.CarrierToNoiseRatioFormat = CNRFormat.EBNO;
            awgn.EbNo = 200;

            Assert.False(interceptor.IsReadOnly(awgn, "EbNo"));
            Assert.True(interceptor.IsReadOnly(awgn, "CarrierToNoiseRatio"));
            Assert.Equal(100, awgn.CarrierToNoiseRatio, 9);
        }

        [Fact]
        public void J8_AwgnFilterTargetsTheChannelsAwgnAndTheGridFilterMatchesByCategory()
        {
            var fixture = new Fixture();
            var relocatable = (RelocatableProperties)fixture.App.SettingProvider.GetService(typeof(RelocatableProperties));
            var grid = (PropertyGridFilter)fixture.App.SettingProvider.GetService(typeof(PropertyGridFilter));

            // Channel 0 yields one filter, aimed at the unproxied RealTimeAwgn object; the fixture
            // has no channel 3, so that channel yields none.
            var filters = relocatable.GetFilters(fixture.App, 0);

            Assert.Same(fixture.Settings.RealTimeAwgn, Assert.Single(filters).Target.Target());
            Assert.Empty(relocatable.GetFilters(fixture.App, 3));
            Assert.True(grid.Matches(TypeDescriptor.GetProperties(typeof(Configured))["Mode"]));
            Assert.False(grid.Matches(TypeDescriptor.GetProperties(typeof(FadingAppSettings))["FaderChannelModel"]));
        }

        [Fact]
        public void J21_SignalGeneratorFrequencyBecomesTheFadingCarrier()
        {
            var fixture = new Fixture();

            // A Frequency change in the signal-generator application must become the fading
            // carrier in both the settings and the engine.
            fixture.Host.SignalGeneratorApplication.ChangeSetting("Frequency", 1.8E9);

            Assert.Equal(1.8E9, fixture.Settings.CarrierFrequency);
            Assert.Equal(1.8E9, fixture.Engine.Fader.CarrierFrequency.GetValue(0, 0));
        }

        [Fact]
        public void J22_RecallBringsTheSavedSettingsBackIntoTheSettingsAndTheEngine()
        {
            var fixture = new Fixture();
            fixture.Proxy.FadingPathsCollection[1].Delay = 2;
            var saved = new XElement("Fading");

            fixture.App.SaveToParent(new XElementContext(saved));
            // Both values change after the save so that recall has something to undo. Recall then
            // restores the saved MinDelay of -5 and the 2 µs delay (2E-6 s in the engine).
            fixture.Proxy.FadingPathsCollection[1].Delay = 4;
            fixture.Proxy.MinDelay = -1;
            fixture.App.RecallFromParent(new XElementContext(saved));

            Assert.Equal("-5", saved.Element("Channel").Element("MinDelay").Value);
            Assert.Equal(-5, fixture.Settings.MinDelay);
            Assert.Equal(-5, fixture.Engine.Fader.MinimumDelay.GetValue(0, 0));
            Assert.Equal(2, fixture.Settings.FadingPathsCollection[1].Delay, 9);
            Assert.Equal(2E-6, fixture.Engine.Path.Delay.GetValue(0, 0, 1), 15);
        }

        [Fact]
        public void ResetChannelPutsTheDefaultsBackIntoTheSettingsAndTheEngine()
        {
            var fixture = new Fixture();
            fixture.Proxy.FadingPathsCollection[1].Delay = 2;
            fixture.Proxy.CarrierFrequency = 3E9;

            // Reset restores the defaults on both sides, putting the edited 3 GHz carrier back to
            // 1 GHz and the delay back to 0.
            fixture.App.ResetChannel(0);

            Assert.Equal(0, fixture.Settings.FadingPathsCollection[1].Delay);
            Assert.Equal(0, fixture.Engine.Path.Delay.GetValue(0, 0, 1));
            Assert.Equal(1E9, fixture.Settings.CarrierFrequency);
            Assert.Equal(1E9, fixture.Engine.Fader.CarrierFrequency.GetValue(0, 0));
        }

        /// <summary>
        /// Gives J8 a property in the Configuration category to match the grid filter against.
        /// </summary>
        private class Configured
        {
            [Category("Configuration")]
            public int Mode { get; set; }
        }
    }
}
