/*
 * Starts and stops fading playback on one instrument model. Play checks the model and the loaded
 * harness, requires the application's id in the instrument's waveform list, switches the fader on
 * and waits for completion, then confirms the fader reports on before setting modulation, ALC and
 * RF output from the stored per-instrument settings. Stop turns the fader off only when a waveform
 * series is current. Both return false as soon as a precondition fails, and this class sends no
 * commands before that point.
 */
namespace Agilent.SS.Application.FadingApp
{
    using System;
    using System.Linq;
    using Agilent.SS.Framework;
    using Agilent.SS.Application;
    using System.ComponentModel.Composition;

    [CompactFramework]
    public class FadingInstrumentUpdateStep : InstrumentUpdateStep
    {
        public override bool Play(ApplicationBase instrumentApplication, ApplicationBase app, SignalGenerator sg)
        {
            InstrumentModelNumber modelNumber = sg.InstrumentModelNumber;
            if ((modelNumber != InstrumentModelNumber.M8190A)) //isn't M8190A
            {
                return false;
            }

            if( ! LoadHarness(sg))
            {
                return false;
            }

            // The reply is stripped of surrounding double quotes, split on commas and each entry
            // trimmed, so a reply of "A, B" becomes the entries A and B, which are compared
            // exactly against app.Id.
            string selectedwaveform = sg.Query(":SOUR:RAD:LIST:ALL?").Trim('\"');
            string[] selectedwaveformarray = selectedwaveform.Split(',');
            string[] selectedwaveformarray_no = selectedwaveformarray.Select(x => x.Trim()).ToArray();
           
            if (!selectedwaveformarray_no.Contains(app.Id)) // selected waveform
            {
                return false;
            }

            sg.Send(":SOURce:FSIMulator:FADer:MODE ON");

            // Waits for pending operations with PlayTimeoutInMS instead of the default timeout, so
            // the mode readback below sees the result of the switch.
            sg.Query("*OPC?", PlayTimeoutInMS);

            /*auto sequence */
            string faderMode = sg.Query(":SOURce:FSIMulator:FADer:MODE?");
            if (faderMode == "OFF") //error 
                return false;

            // Settings are looked up by the hardware resource's index, defaulting to 0 when there
            // is no resource; an index past the end of the proxy items skips the whole block and
            // still returns true.
            int index = 0;
            if (sg.HardwareResource != null)
                index = sg.HardwareResource.Index;
            if (index < instrumentApplication.Proxy.Items.Count)
            {
                SignalGeneratorSettings settings = instrumentApplication.Proxy.Items[index] as SignalGeneratorSettings;
                if (settings != null)
                {
                    string rfON = sg.Query(":OUTPut:MODulation:STATe?");
                    if (rfON == "0") //turn on RF output
                    {
                        sg.Send(":OUTPut:MODulation:STATe 1");  
                    }

                    if (settings.IQIntegrationBandwidthAutoManual == Framework.AutoManual.Auto)
                        settings.IQIntegrationBandwidth = sg.IQIntegrationBandwidth;
                    sg.AlcEnabled = false;  //ALC disable since we have fader on
                    sg.RFOutputEnabled = settings.RFOutputEnabled;
                }
            }                    
            /*auto sequence */
            return true;
        }

        public override bool Stop(ApplicationBase instrumentApplication, ApplicationBase app, SignalGenerator sg)
        {
            if (sg.HardwareResource.Family != Framework.HardwareFamily.M8190A)
            {
                return false;
            }

            if (!LoadHarness(sg))
            {
                return false;
            }

            string currentWaveformSeries = sg.Query(":SOUR:RAD:LIST:CURR?").Trim('\"');

            if (currentWaveformSeries.Length != 0)
            {
                sg.Send(":SOURce:FSIMulator:FADer:MODE OFF");
            }

            sg.Query("*OPC?");

            return true;
        }
    }
}
