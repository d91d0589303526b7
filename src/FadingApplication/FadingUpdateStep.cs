/*
 * Moves fading and real-time AWGN settings between the application model and the instrument over
 * SCPI. CheckVersion validates firmware and reads the option list into three license flags, and
 * every AWGN write or read below is skipped or fails while the AWGN flag is false, so CheckVersion
 * has to run first. Each AWGN command is built as RAD:<mode>:NOISe..., where the mode segment
 * comes from GetCurrentModelScpiString and is re-queried on each call. UpdateToInstrument pushes
 * the full AWGN block and SendRuntimeSetting pushes one edited property; both then read the AWGN
 * values back through getAWGNSettingsFromInst and refresh amplitude from the source power.
 */
namespace Agilent.SS.Application.FadingApp
{
    using Agilent.SS.Api;
    using Agilent.SS.Framework;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Agilent.SignalSolution.Platform.Common;
    using System.Diagnostics;
    using System.ComponentModel.Composition;

    /// <summary>
    /// fading application update step
    /// </summary>
    [CompactFramework]
    public class FadingUpdateStep : ApplicationUpdateStep
    {
        /// <summary>
        /// Set only by CheckVersion from option 431; when true, GetCurrentModelScpiString also
        /// probes the DMOD:ARB and CUST modes.
        /// </summary>
        private bool isCustomerModLicensed = false;
        /// <summary>
        /// Set only by CheckVersion from option 430; when true, GetCurrentModelScpiString also
        /// probes the MTON:ARB and TTON:ARB modes.
        /// </summary>
        private bool isMultiToneandTwoToneLicensed = false;
        /// <summary>
        /// Set only by CheckVersion from option 403 and false until it runs; while false, no AWGN
        /// command is sent and getAWGNSettingsFromInst returns false.
        /// </summary>
        private bool isAWGNLicensed = false;

        /// <summary>
        /// the download is not implemented yet. It needs to configure instrument before download to instrument.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="sg"></param>
        /// <param name="downloader"></param>
        /// <returns></returns>
        public override bool Download(ApplicationBase app, SignalGenerator sg, FileDownloader downloader)
        {
            string hardwareName = sg.Query("*idn?");
            // Succeeds only when the first proxy item is FadingAppSettings; an empty list gives
            // null from FirstOrDefault and so false. No setting is written to the instrument here.
            FadingAppSettings fadingsettings = app.Proxy.Items.FirstOrDefault() as FadingAppSettings;

            if (fadingsettings == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// update the settings to instrument
        /// </summary>
        /// <param name="app"></param>
        /// <param name="sg"></param>
        /// <returns></returns>
        public override bool UpdateToInstrument(ApplicationBase app, SignalGenerator sg)
        {
            var settings = app.Proxy.Items;
            // An empty item list returns false before the base update runs; a non-fading first
            // item or a missing AWGN license skips the AWGN block but still runs the base update.
            if (settings.Count == 0)
                return false;
            // Only the first item is used, the same one getAWGNSettingsFromInst fills on readback.
            FadingAppSettings fadingsettings = settings[0] as FadingAppSettings;
            if (fadingsettings != null && isAWGNLicensed)
            {
                string realtimeAWGN;
                // The mode segment is fetched once and reused for every command; with mode ARB and
                // AWGN enabled the next send is "RAD:ARB:NOISe 1".
                string modelSetting = GetCurrentModelScpiString(sg);
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe");
                // Booleans go out as 1 or 0 and numbers use the invariant culture, so a decimal
                // separator is always sent as a point.
                sg.Send(realtimeAWGN + " " + (fadingsettings.RealTimeAwgn.RealtimeAwgnEnabled ? 1 : 0).ToString(System.Globalization.CultureInfo.InvariantCulture));

                // SCPI power control
                switch (fadingsettings.RealTimeAwgn.PowerControl)
                {
                    case PowerControlType.TOTAL:
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol TOTal");
                        sg.Send(realtimeAWGN);
                        break;
                    case PowerControlType.CARRIER:
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol CARRier");
                        sg.Send(realtimeAWGN);
                        break;
                    case PowerControlType.TNOISE:
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol NOISe");
                        sg.Send(realtimeAWGN);
                        break;
                    case PowerControlType.CNOISE:
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol NCHannel");
                        sg.Send(realtimeAWGN);
                        break;
                }

                // SCPI CNR format
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:CNFormat");
                // The format enum is written through its default ToString, so the member name,
                // such as CN or EBNO, becomes the SCPI argument.
                sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.CarrierToNoiseRatioFormat);

                // SCPI CNR = Carrier to Noise Radio, default value when power control = Carrier Power
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:CN");
                sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.CarrierToNoiseRatio.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // SCPI EbNo, Eb/no, default value when power control = Total Power, Carrier Power, Noise Power, Channel Power
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:EBNO");
                sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.EbNo.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // SCPI, carrier bit rate
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:CBRate");
                sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.CarrierBitRate.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // SCPI, power control of carrier, noise, or channel
                switch (fadingsettings.RealTimeAwgn.PowerControl)
                {
                    // Only the power value matching the active control mode is sent; TOTAL has no
                    // case here, so in total-power mode none of the three power values is written.
                    case PowerControlType.CARRIER: // Carrier Power
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CARRier");
                        sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.CarrierPower.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case PowerControlType.TNOISE:  // Noise Power
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:NOISe:TOTal");
                        sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.TotalNoisePower.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case PowerControlType.CNOISE: // Channel Power
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:NOISe:CHANnel");
                        sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.ChannelNoisePower.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                }

                // SCPI, carrier bandwidth
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:CBWidth");
                sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.CarrierBandwidth.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // SCPI, noise bandwidth
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:BANDwidth");
                sg.Send(realtimeAWGN + " " + fadingsettings.RealTimeAwgn.NoiseBandwidth.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // SCPI, MUX
                switch (fadingsettings.RealTimeAwgn.MUX)
                {
                    case MuxType.SUM:
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:MUX SUM");
                        sg.Send(realtimeAWGN);
                        break;
                    case MuxType.CARRIER:
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:MUX CARRier");
                        sg.Send(realtimeAWGN);
                        break;
                    case MuxType.NOISE:
                        realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:MUX NOISe");
                        sg.Send(realtimeAWGN);
                        break;
                }

                // Reading everything back after the writes puts the values the instrument reports
                // into the model and reruns couplings; amplitude is then refreshed from the source
                // power and pushed back through the application.
                getAWGNSettingsFromInst(app, sg);
                (app as FadingApplication).Amplitude = sg.QueryNumber(":SOUR:POW?");
                (app as FadingApplication).UpdateAmplitudeToSignalGenerator();
            }

            return base.UpdateToInstrument(app, sg);
        }

        /// <summary>
        /// get settings from instrument to update fading settings.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="sg"></param>
        /// <returns></returns>
        public override bool UpdateFromInstrument(ApplicationBase app, SignalGenerator sg)
        {
            FadingApplication currentApp = app as FadingApplication;

            // The base pull runs first and its result is ignored; carrier frequency, amplitude and
            // AWGN values are then taken from the instrument.
            base.UpdateFromInstrument(app, sg);

            FadingAppSettings fadingsettings = currentApp.GetFadingAppSettings();
            fadingsettings.CarrierFrequency = sg.Frequency;

            currentApp.SyncSettingsToHg2FadingSettings();

            // Amplitude comes from the source power query, not from the base update.
            currentApp.Amplitude = sg.QueryNumber(":SOUR:POW?");

            // The return value comes only from the AWGN readback, so without the AWGN license this
            // returns false even though base settings, frequency and amplitude were already
            // updated.
            if (!getAWGNSettingsFromInst(app, sg))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads every AWGN value from the instrument into the first proxy item's RealTimeAwgn
        /// settings, then reruns the application's couplings. Returns false for an empty list, a
        /// non-fading item, a missing AWGN license, or any exception during the queries.
        /// </summary>
        public bool getAWGNSettingsFromInst(ApplicationBase app, SignalGenerator sg)
        {
            FadingApplication currentApp = app as FadingApplication;
            Collection<Settings> settings = app.Proxy.Items;
            if (settings.Count == 0)
            {
                return false;
            }

            FadingAppSettings fadingsettings = settings[0].Target() as FadingAppSettings;

            if (fadingsettings == null)
            {
                return false;
            }

            if (!isAWGNLicensed)
            {
                return false;
            }

            string realtimeAWGN;
            string modelSetting = GetCurrentModelScpiString(sg);
            try
            {
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOIS?");
                // String queries use a 1000 ms timeout; the enabled flag becomes true only for an
                // exact reply of 1.
                fadingsettings.RealTimeAwgn.RealtimeAwgnEnabled = (sg.Query(realtimeAWGN, 1000) == "1");

                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol?");
                // Only the first three characters, upper-cased, decide the mode, so TOT, TOTAL and
                // Total all map to TOTAL and an unrecognised reply also falls back to TOTAL; a
                // reply shorter than three characters throws and ends in the catch.
                switch (sg.Query(realtimeAWGN, 1000).Substring(0, 3).ToUpper())
                {
                    case "TOT":
                        fadingsettings.RealTimeAwgn.PowerControl = PowerControlType.TOTAL;
                        break;
                    case "CAR":
                        fadingsettings.RealTimeAwgn.PowerControl = PowerControlType.CARRIER;
                        break;
                    case "NOI":
                        fadingsettings.RealTimeAwgn.PowerControl = PowerControlType.TNOISE;
                        break;
                    case "NCH":
                        fadingsettings.RealTimeAwgn.PowerControl = PowerControlType.CNOISE;
                        break;
                    default:
                        fadingsettings.RealTimeAwgn.PowerControl = PowerControlType.TOTAL;
                        break;
                }

                // SCPI CNR format
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:CNFormat?");
                // The format reply must match CN or EBNO exactly; anything else leaves the
                // previous format in place.
                switch (sg.Query(realtimeAWGN, 1000))
                {
                    case "CN":
                        fadingsettings.RealTimeAwgn.CarrierToNoiseRatioFormat = CNRFormat.CN;
                        break;
                    case "EBNO":
                        fadingsettings.RealTimeAwgn.CarrierToNoiseRatioFormat = CNRFormat.EBNO;
                        break;
                }

                // SCPI CNR = Carrier to Noise Radio, default value when power control = Carrier Power
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:CN?");
                fadingsettings.RealTimeAwgn.CarrierToNoiseRatio = sg.QueryNumber(realtimeAWGN);

                // SCPI EbNo, Eb/no, default value when power control = Total Power, Carrier Power, Noise Power, Channel Power
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:EBNO?");
                fadingsettings.RealTimeAwgn.EbNo = sg.QueryNumber(realtimeAWGN);

                // SCPI, carrier bit rate
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:CBRate?");
                fadingsettings.RealTimeAwgn.CarrierBitRate = sg.QueryNumber(realtimeAWGN);

                // SCPI, power control of carrier
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CARRier?");
                // All three power values are read whatever the control mode, while the writes send
                // only the active mode's value.
                fadingsettings.RealTimeAwgn.CarrierPower = sg.QueryNumber(realtimeAWGN);

                // SCPI, power control of noise
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:NOISe:TOTal?");
                fadingsettings.RealTimeAwgn.TotalNoisePower = sg.QueryNumber(realtimeAWGN);

                // SCPI, power control of channel
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:NOISe:CHANnel?");
                fadingsettings.RealTimeAwgn.ChannelNoisePower = sg.QueryNumber(realtimeAWGN);

                // SCPI, carrier bandwidth
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:CBWidth?");
                fadingsettings.RealTimeAwgn.CarrierBandwidth = sg.QueryNumber(realtimeAWGN);

                // SCPI, noise bandwidth
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:BANDwidth?");
                fadingsettings.RealTimeAwgn.NoiseBandwidth = sg.QueryNumber(realtimeAWGN);

                // SCPI, MUX
                realtimeAWGN = string.Format("RAD:" + modelSetting + ":NOISe:MUX?");
                // Same three-character match as the control mode but with no default, so an
                // unknown reply leaves MUX unchanged.
                switch (sg.Query(realtimeAWGN, 1000).Substring(0, 3).ToUpper())
                {
                    case "SUM":
                        fadingsettings.RealTimeAwgn.MUX = MuxType.SUM;
                        break;
                    case "CAR":
                        fadingsettings.RealTimeAwgn.MUX = MuxType.CARRIER;
                        break;
                    case "NOI":
                        fadingsettings.RealTimeAwgn.MUX = MuxType.NOISE;
                        break;
                }

                // Couplings run only after all fields are read, so they see the freshly read
                // values together.
                currentApp.DoCouplings(currentApp.DefaultContext);

                return true;
            }
            catch (Exception)
            {
                // Fields assigned before the failing query keep their new values; couplings are
                // not rerun, the error queue is checked and false is returned.
                sg.CheckErrorQueue();
                return false;
            }

        }
        /// <summary>
        /// function return modulation type
        /// </summary>
        /// <param name="sg"></param>
        /// <returns></returns>
        private string GetCurrentModelScpiString(SignalGenerator sg)
        {
            // ARB is the result when no licensed mode query answers 1, including when neither mode
            // license is present.
            string modelString = "ARB";
            // The flag is set before the mode queries and this method does not set it back.
            sg.CanThrowException = false;
            //check if other Fading Model enabled
            //firmware >= 1.56 add other fading mod support.
            if (isCustomerModLicensed)
            {
                if (sg.Query(":RAD:DMOD:ARB?", 1000) == "1")
                {
                    modelString = "DMOD:ARB";

                    return modelString;
                }
                if (sg.Query(":RAD:CUST?", 1000) == "1")
                {
                    modelString = "CUST";
                    return modelString;
                }
            }
            if (isMultiToneandTwoToneLicensed)
            {
                if (sg.Query(":RAD:MTON:ARB?", 1000) == "1")
                {
                    modelString = "MTON:ARB";

                    return modelString;
                }
                if (sg.Query(":RAD:TTON:ARB?", 1000) == "1")
                {
                    modelString = "TTON:ARB";

                    return modelString;
                }
            }

            // The error queue is checked only when no licensed mode matched; the early returns
            // skip it.
            sg.CheckErrorQueue();
            return modelString;
        }

        /// <summary>
        /// check result if pass, update outsideImpairments, FIxed
        /// </summary>
        /// <param name="state"></param>
        /// <param name="sg"></param>
        /// <returns></returns>
        public override bool CheckVersion(OperationState state, SignalGenerator sg)
        {
            // A revision such as B.01.55.12 splits into B, 01, 55 and 12; only the family checked
            // here with a B prefix and at least three parts gets the firmware checks, and any
            // other revision goes straight to the option checks.
            string[] firmwareVer = sg.HardwareResource.FirmwareRevision.Split('.');
            if (sg.HardwareResource.Family == HardwareFamily.M8190A && firmwareVer.Length >= 3 && firmwareVer[0] == "B")
            {
                int major = 0, minor = 0, build = 0;
                // Parts are converted with -1 as the fallback argument; build stays 0 when there
                // is no fourth part.
                major = Function.ToInt32(firmwareVer[1], -1);
                minor = Function.ToInt32(firmwareVer[2], -1);
                if (firmwareVer.Length >= 4)
                    build = Function.ToInt32(firmwareVer[3], -1);
                // A 99.99 revision is checked against the build first: B.99.99 with no build part
                // gives build 0 and throws, while B.99.99.368 passes both checks because major 99
                // is above 1.
                if (major == 99 && minor == 99 && build < 368)
                {
                    throw new InvalidInstrumentException("Debug firmware is installed on this instrument, revision B.99.99.368 or later is required.");
                }
                // B.01.54 gives major 1 and minor 54 and throws; B.02.00 passes because any major
                // above 1 is accepted whatever the minor.
                if (major < 1 || (major == 1 && minor < 55))
                {
                    throw new InvalidInstrumentException("Firmware revision B.01.55 or later is required.");
                }
            }  
              

            string modelOptions = sg.HardwareResource.Options;
            // Options are split on commas and compared exactly with no trimming, so an entry with
            // surrounding spaces does not match.
            var modelOptionList = modelOptions.Split(',');
            if (!modelOptionList.Contains("403"))
	        {
                // A missing 403 clears the AWGN flag and throws before the 430 and 431 checks, so
                // those two flags keep whatever values they held.
                isAWGNLicensed = false;
                throw new InvalidInstrumentException("Real-time AWGN license (option 403) is required.");
	        }
            else
                isAWGNLicensed = true;
            
            if (modelOptionList.Contains("430"))
            {
                isMultiToneandTwoToneLicensed = true;
            }
            else
            {
                isMultiToneandTwoToneLicensed = false;
            }

            if (modelOptionList.Contains("431"))
            {
                isCustomerModLicensed= true;
            }
            else
            {
                isCustomerModLicensed= false;
            }

            return true;
        }

        /// <summary>
        /// update the runtime setting to instrument
        /// </summary>
        /// <param name="app"></param>
        /// <param name="sg"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool SendRuntimeSetting(ApplicationBase app, SignalGenerator sg, MethodContext context)
        {
            // A non-fading or missing first item returns false before the base handler runs.
            FadingAppSettings fadingsettings = app.Proxy.Items.FirstOrDefault() as FadingAppSettings;
            if (fadingsettings == null)
            {
                return false;
            }
            // The base handler runs for every property, before any AWGN command.
            base.SendRuntimeSetting(app, sg, context);
            RealTimeAWGN awgnSettings = context.Target as RealTimeAWGN;
            // AWGN commands go out only when the edited object is the RealTimeAWGN settings and
            // the license is present; the property name picks the commands, and a name with no
            // case sends nothing.
            if (awgnSettings != null && isAWGNLicensed)
            {         
                string modelSetting, realtime_AWGN;

                modelSetting = GetCurrentModelScpiString(sg);
                switch (context.PropertyName)
                {
                    case "RealtimeAwgnEnabled":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOIS");
                        sg.Send(realtime_AWGN + " " + (awgnSettings.RealtimeAwgnEnabled ? 1 : 0).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "PowerControl":
                        switch (awgnSettings.PowerControl)
                        {
                            case PowerControlType.TOTAL: // Total Power
                                realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol TOTal");
                                sg.Send(realtime_AWGN);
                                break;
                            case PowerControlType.CARRIER:  // Carrier Power
                                realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol CARRier");
                                sg.Send(realtime_AWGN);
                                break;
                            case PowerControlType.TNOISE: // Noise Power
                                realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol NOISe");
                                sg.Send(realtime_AWGN);
                                break;
                            case PowerControlType.CNOISE:  // Channel Power
                                realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CONTrol NCHannel");
                                sg.Send(realtime_AWGN);
                                break;
                        }
                        break;
                    // Edits to the format, CN, EbNo, bit rate or carrier bandwidth send the edited
                    // value first and then the model's current EbNo and CN, so the instrument gets
                    // both coupled quantities after each such change; the order of EbNo and CN
                    // differs per case.
                    case "CarrierToNoiseRatioFormat":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:CNFormat");  //selected format
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierToNoiseRatioFormat);
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:EBNO");  //updated EbN0
                        sg.Send(realtime_AWGN + " " + awgnSettings.EbNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:CN");   //updated Cnr
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierToNoiseRatio.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "CarrierToNoiseRatio":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:CN");
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierToNoiseRatio.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:EBNO");
                        sg.Send(realtime_AWGN + " " + awgnSettings.EbNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "EbNo":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:EBNO");
                        sg.Send(realtime_AWGN + " " + awgnSettings.EbNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:CN");
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierToNoiseRatio.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "CarrierBitRate":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:CBRate");
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierBitRate.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:EBNO");
                        sg.Send(realtime_AWGN + " " + awgnSettings.EbNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:CN");
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierToNoiseRatio.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "CarrierPower":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:CARRier");
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierPower.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "TotalNoisePower":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:NOISe:TOTal");
                        sg.Send(realtime_AWGN + " " + awgnSettings.TotalNoisePower.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "ChannelNoisePower":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:POWer:NOISe:CHANnel");
                        sg.Send(realtime_AWGN + " " + awgnSettings.ChannelNoisePower.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "CarrierBandwidth":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:CBWidth");
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierBandwidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:EBNO");
                        sg.Send(realtime_AWGN + " " + awgnSettings.EbNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:CN");
                        sg.Send(realtime_AWGN + " " + awgnSettings.CarrierToNoiseRatio.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "NoiseBandwidth":
                        realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:BANDwidth");
                        sg.Send(realtime_AWGN + " " + awgnSettings.NoiseBandwidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "MUX":
                        switch (awgnSettings.MUX)
                        {
                            case MuxType.SUM:
                                realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:MUX SUM");
                                sg.Send(realtime_AWGN);
                                break;
                            case MuxType.CARRIER:
                                realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:MUX CARRier");
                                sg.Send(realtime_AWGN);
                                break;
                            case MuxType.NOISE:
                                realtime_AWGN = string.Format("RAD:" + modelSetting + ":NOISe:MUX NOISe");
                                sg.Send(realtime_AWGN);
                                break;
                        }
                        break;
                    default:
                        break;
                }
                // The readback runs after every AWGN edit, including names with no case, so the
                // model shows what the instrument reports.
                getAWGNSettingsFromInst(app, sg);
            }

            // Either of these two properties writes the fading settings' CarrierFrequency to the
            // instrument.
            if (context.PropertyName == "CarrierFrequency" || context.PropertyName == "FaderChannelModel")
            {
                sg.Frequency = fadingsettings.CarrierFrequency;
            }

            (app as FadingApplication).Amplitude = sg.QueryNumber(":SOUR:POW?");

            // One error-queue entry is read; an empty reply or one starting with +0, counts as no
            // error and returns true.
            string errMessage = sg.Query("syst:err?");

            if (string.IsNullOrEmpty(errMessage) || errMessage.StartsWith("+0,", StringComparison.InvariantCulture))
                return true;

            // Any other reply, such as one with a negative error code, is published as an error
            // message when a publisher service exists.
            MessagePublisher publisher = ServiceProvider.GetService<MessagePublisher>();
            if (publisher != null)
                publisher.PublishMessage(errMessage, MessageType.Error, "Fading Error", 0);
            // The full state is re-read from the instrument so the model matches it after the
            // reported error; the method still returns true.
            UpdateFromInstrument(app, sg);


            return true;
        }

    }
}
