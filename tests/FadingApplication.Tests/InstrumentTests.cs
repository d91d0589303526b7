/*
 * Checks how the fading application's update steps treat a SignalGenerator: whether it is accepted
 * on connect, which AWGN, carrier and amplitude values go to it or come back from it, and how Play
 * and Stop switch the fader. Each test builds an instrument from a hardware family, firmware
 * string and option list, usually passes it through CheckVersion first, then drives the step or
 * host through the shared Fixture and reads results back with SCPI queries. Later calls depend on
 * that check having run, since an unchecked instrument makes UpdateFromInstrument return false.
 */
namespace FadingApplication.Tests
{
    using System.Linq;
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SS.Application.FadingApp;
    using Agilent.SS.Framework;
    using Xunit;

    public class InstrumentTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own Fixture and
        /// no settings carry over between tests.
        /// </summary>
        private readonly Fixture m_fixture = new Fixture();

        private FadingUpdateStep Step
        {
            // Resolved from the setting provider on every access and cast to FadingUpdateStep; the
            // cast throws if another UpdateStep type is registered.
            get { return (FadingUpdateStep)m_fixture.App.SettingProvider.GetService(typeof(UpdateStep)); }
        }

        private static SignalGenerator Instrument(HardwareFamily family, string firmware, string options)
        {
            return new SignalGenerator { HardwareResource = new HardwareResource(family, firmware, options, 0) };
        }

        /// <summary>An M8190A with the real-time AWGN licence that the update step has checked.</summary>
        private SignalGenerator Checked(string options = "403")
        {
            SignalGenerator sg = Instrument(HardwareFamily.M8190A, "B.01.60", options);
            // The boolean result is ignored here, because the call is only needed to mark the
            // instrument as checked before the update methods run.
            Step.CheckVersion(OperationState.Connect, sg);
            return sg;
        }

        [Fact]
        public void J16_CurrentFirmwareWithTheAwgnLicencePasses()
        {
            Assert.True(Step.CheckVersion(OperationState.Connect, Instrument(HardwareFamily.M8190A, "B.01.60", "403,431")));
        }

        [Theory]
        [InlineData("B.01.50", "403", "Firmware revision B.01.55 or later is required.")]
        [InlineData("B.99.99.300", "403", "Debug firmware is installed on this instrument, revision B.99.99.368 or later is required.")]
        [InlineData("B.01.60", "", "Real-time AWGN license (option 403) is required.")]
        public void InstrumentIsRefusedForOldFirmwareOrNoAwgnLicence(string firmware, string options, string refusal)
        {
            SignalGenerator sg = Instrument(HardwareFamily.M8190A, firmware, options);

            // The refusal is expected as an InvalidInstrumentException whose message is exactly
            // the given text, not as a false return.
            Assert.Equal(refusal, Assert.Throws<InvalidInstrumentException>(() => Step.CheckVersion(OperationState.Connect, sg)).Message);
        }

        [Fact]
        public void J17_UpdateToInstrumentSendsTheAwgnSettingsAndTakesTheAmplitude()
        {
            SignalGenerator sg = Checked();
            sg.Send(":SOUR:POW -10");
            m_fixture.Proxy.RealTimeAwgn.RealtimeAwgnEnabled = true;
            m_fixture.Proxy.RealTimeAwgn.CarrierToNoiseRatio = 12;
            m_fixture.Proxy.RealTimeAwgn.MUX = MuxType.CARRIER;

            // Download must succeed before UpdateToInstrument is called, or the AWGN values are
            // not expected on the instrument.
            Assert.True(Step.Download(m_fixture.App, sg, new FileDownloader()));
            Step.UpdateToInstrument(m_fixture.App, sg);

            Assert.Equal("1", sg.Query("RAD:ARB:NOIS?"));
            Assert.Equal("12", sg.Query("RAD:ARB:NOIS:CN?"));
            Assert.Equal("CARRier", sg.Query("RAD:ARB:NOIS:MUX?"));
            Assert.Equal(12, m_fixture.Settings.RealTimeAwgn.CarrierToNoiseRatio);
            Assert.Equal(MuxType.CARRIER, m_fixture.Settings.RealTimeAwgn.MUX);
            // The -10 dBm sent to the instrument before the update is expected both in the
            // application and in the host's generator settings.
            Assert.Equal(-10, m_fixture.App.Amplitude);
            Assert.Equal(-10, m_fixture.Host.SignalGenerator.Amplitude);
        }

        [Fact]
        public void AwgnGoesUnderTheModulationThatIsOn()
        {
            SignalGenerator sg = Checked("403,431");
            sg.Send(":RAD:DMOD:ARB 1");
            m_fixture.Proxy.RealTimeAwgn.RealtimeAwgnEnabled = true;

            Step.UpdateToInstrument(m_fixture.App, sg);

            // With ARB digital modulation switched on, noise is expected under the DMOD:ARB
            // subsystem and left off under RAD:ARB.
            Assert.Equal("1", sg.Query("RAD:DMOD:ARB:NOIS?"));
            Assert.Equal("0", sg.Query("RAD:ARB:NOIS?"));
        }

        [Fact]
        public void J18_UpdateFromInstrumentTakesTheCarrierAndTheAwgnSettings()
        {
            SignalGenerator sg = Checked();
            sg.Frequency = 2E9;
            sg.Send("RAD:ARB:NOIS:POW:CONT NCHannel");
            sg.Send("RAD:ARB:NOIS:MUX NOISe");

            Assert.True(Step.UpdateFromInstrument(m_fixture.App, sg));

            Assert.Equal(2E9, m_fixture.Settings.CarrierFrequency);
            // The fader engine is expected to hold the carrier frequency read from the instrument,
            // not just the settings object.
            Assert.Equal(2E9, m_fixture.Engine.Fader.CarrierFrequency.GetValue(0, 0));
            Assert.Equal(PowerControlType.CNOISE, m_fixture.Settings.RealTimeAwgn.PowerControl);
            Assert.Equal(MuxType.NOISE, m_fixture.Settings.RealTimeAwgn.MUX);
        }

        [Fact]
        public void UpdateFromInstrumentFailsBeforeAVersionCheckAndOnAnswersTooShortToRead()
        {
            SignalGenerator notChecked = Instrument(HardwareFamily.M8190A, "B.01.60", "403");
            notChecked.Frequency = 3E9;

            Assert.False(Step.UpdateFromInstrument(m_fixture.App, notChecked));
            Assert.Equal(3E9, m_fixture.Settings.CarrierFrequency);

            SignalGenerator sg = Checked();
            // The answer "NO" is too short to tell NOISe from NCHannel, so reading the power
            // control is expected to fail.
            sg.Send("RAD:ARB:NOIS:POW:CONT NO");

            Assert.False(Step.UpdateFromInstrument(m_fixture.App, sg));
            // The instrument's error queue is expected to stay empty after this failed read.
            Assert.Equal("+0,\"No error\"", sg.Query("SYST:ERR?"));
        }

        [Fact]
        public void J19_ChangeWhileConnectedIsSentToTheInstrument()
        {
            SignalGenerator sg = Checked();
            m_fixture.Proxy.RealTimeAwgn.CarrierBandwidth = 2;
            m_fixture.Host.Connect(sg);

            m_fixture.Proxy.RealTimeAwgn.CarrierToNoiseRatio = 5;
            m_fixture.Proxy.CarrierFrequency = 2.5E9;

            Assert.Equal("5", sg.Query("RAD:ARB:NOIS:CN?"));
            // Eb/N0 is C/N plus 10·log10 of the carrier bandwidth: 5 + 10·log10(2) ≈ 8.0103,
            // compared to nine decimal places.
            Assert.Equal(5 + 10 * System.Math.Log10(2), sg.QueryNumber("RAD:ARB:NOIS:EBNO?"), 9);
            Assert.Equal(2.5E9, sg.Frequency);
        }

        [Fact]
        public void InstrumentErrorAfterARuntimeChangeIsPublishedAndTheSettingsReadBack()
        {
            SignalGenerator sg = Checked();
            m_fixture.Host.Connect(sg);
            // The undefined header leaves an error in the instrument's queue, which the next
            // runtime change is expected to pick up.
            sg.Query(":SOUR:BOGus?");

            m_fixture.Proxy.CarrierFrequency = 2.6E9;

            // Single throws unless exactly one message was published.
            PublishedMessage message = ServiceProvider.GetService<MessagePublisher>().Messages.Single();
            Assert.Equal("Fading Error", message.Title);
            Assert.Equal(MessageType.Error, message.Type);
            Assert.Equal("-113,\"Undefined header\"", message.Text);
            // The frequency is still expected in the settings after the instrument error.
            Assert.Equal(2.6E9, m_fixture.Settings.CarrierFrequency);
        }

        [Fact]
        public void J20_InstrumentPlayTurnsTheFaderOnAndStopTurnsItOff()
        {
            var step = (FadingInstrumentUpdateStep)m_fixture.App.SettingProvider.GetService(typeof(InstrumentUpdateStep));
            SignalGenerator sg = Instrument(HardwareFamily.M8190A, "B.01.60", "403");
            // FADing has to be in the instrument's application list and be the current
            // application, or Play returns false.
            sg.Send(":SOUR:RAD:LIST:ALL \"SG,FADing\"");
            sg.Send(":SOUR:RAD:LIST:CURR \"FADing\"");
            // Modulation output starts off so the test can show that Play turns it on.
            sg.Send(":OUTP:MOD:STAT 0");
            sg.IQIntegrationBandwidth = 40E6;

            Assert.True(step.Play(m_fixture.Host.SignalGeneratorApplication, m_fixture.App, sg));

            Assert.Equal("ON", sg.Query(":SOURce:FSIMulator:FADer:MODE?"));
            Assert.Equal("1", sg.Query(":OUTP:MOD:STAT?"));
            Assert.False(sg.AlcEnabled);
            Assert.Equal(40E6, m_fixture.Host.SignalGenerator.IQIntegrationBandwidth);

            Assert.True(step.Stop(m_fixture.Host.SignalGeneratorApplication, m_fixture.App, sg));
            Assert.Equal("OFF", sg.Query(":SOUR:FSIM:FAD:MODE?"));
        }

        [Fact]
        public void InstrumentPlayIsRefusedByAnotherModelOrWhenTheApplicationIsNotListed()
        {
            var step = (FadingInstrumentUpdateStep)m_fixture.App.SettingProvider.GetService(typeof(InstrumentUpdateStep));
            SignalGenerator mxg = Instrument(HardwareFamily.MxgN5182B, "B.01.60", "403");
            SignalGenerator unlisted = Instrument(HardwareFamily.M8190A, "B.01.60", "403");
            // The list here lacks FADing, so Play is expected to refuse this M8190A even though
            // its model is right.
            unlisted.Send(":SOUR:RAD:LIST:ALL \"SG\"");

            Assert.False(step.Play(m_fixture.Host.SignalGeneratorApplication, m_fixture.App, mxg));
            Assert.False(step.Play(m_fixture.Host.SignalGeneratorApplication, m_fixture.App, unlisted));
        }

        [Fact]
        public void SignalGeneratorAmplitudeRereadsTheAwgnSettingsOnlyWhilePlaying()
        {
            SignalGeneratorSettings sg = m_fixture.Host.SignalGenerator;
            sg.HardwareResource = new HardwareResource(HardwareFamily.M8190A, "B.01.60", "403", 0);
            Step.CheckVersion(OperationState.Connect, sg);
            sg.Send("RAD:ARB:NOIS:CN 9");

            m_fixture.Host.SignalGeneratorApplication.ChangeSetting("Amplitude", -20.0);
            // While the application is not playing, an amplitude change leaves the C/N at 0
            // instead of reading the instrument's 9.
            Assert.Equal(0, m_fixture.Settings.RealTimeAwgn.CarrierToNoiseRatio);

            m_fixture.App.IsPlaying = true;
            m_fixture.Host.SignalGeneratorApplication.ChangeSetting("Amplitude", -21.0);
            Assert.Equal(9, m_fixture.Settings.RealTimeAwgn.CarrierToNoiseRatio);
        }
    }
}
