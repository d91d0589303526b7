// Stand-in for the signal generator (a device) and its framework driver (Agilent.SS.Framework):
// an in-memory SCPI instrument. It keeps what is sent under its header, answers queries from that
// state (long and short header forms alike), queues errors, and starts from a preset state.
namespace Agilent.SS.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Agilent.SS.Api;

    public enum HardwareFamily
    {
        M8190A,
        MxgN5182B
    }

    public enum InstrumentModelNumber
    {
        Unknown,
        M8190A,
        N5182B
    }

    public class HardwareResource
    {
        public HardwareResource(HardwareFamily family, string firmwareRevision, string options, int index)
        {
            Family = family;
            FirmwareRevision = firmwareRevision;
            Options = options;
            Index = index;
        }

        public HardwareFamily Family { get; private set; }

        public string FirmwareRevision { get; private set; }

        /// <summary>The installed options, comma separated.</summary>
        public string Options { get; private set; }

        public int Index { get; private set; }
    }

    /// <summary>The host's connection to an instrument.</summary>
    public class RemoteController
    {
        public RemoteController(SignalGenerator instrument)
        {
            Instrument = instrument;
        }

        public SignalGenerator Instrument { get; private set; }

        public IEnumerable<HardwareResource> GetConnectedResources()
        {
            return Instrument.HardwareResource == null ? new HardwareResource[0] : new[] { Instrument.HardwareResource };
        }
    }

    public class SignalGenerator : Settings
    {
        private const string c_undefinedHeader = "-113,\"Undefined header\"";
        private readonly Dictionary<string, string> m_state = new Dictionary<string, string>();
        private readonly Queue<string> m_errors = new Queue<string>();

        public SignalGenerator()
        {
            // the preset state, as after *RST
            Send(":SOURce:FREQuency 1E9");
            Send(":SOURce:POWer -144");
            Send(":SOURce:POWer:ALC 1");
            Send(":OUTPut:STATe 0");
            Send(":OUTPut:MODulation:STATe 1");
            Send(":SOURce:DM:BANDwidth 160E6");
            foreach (string root in new[] { "ARB", "DMOD:ARB", "CUST", "MTON:ARB", "TTON:ARB" })
            {
                string noise = ":RADio:" + root + ":NOISe";
                Send(":RADio:" + root + " 0");
                Send(noise + " 0");
                Send(noise + ":POWer:CONTrol TOTal");
                Send(noise + ":CNFormat CN");
                Send(noise + ":CN 0");
                Send(noise + ":EBNO 0");
                Send(noise + ":CBRate 1E6");
                Send(noise + ":POWer:CARRier -144");
                Send(noise + ":POWer:NOISe:TOTal -144");
                Send(noise + ":POWer:NOISe:CHANnel -144");
                Send(noise + ":CBWidth 1E6");
                Send(noise + ":BANDwidth 1E6");
                Send(noise + ":MUX SUM");
            }
        }

        public HardwareResource HardwareResource { get; set; }

        public InstrumentModelNumber InstrumentModelNumber
        {
            get
            {
                if (HardwareResource == null)
                {
                    return InstrumentModelNumber.Unknown;
                }
                return HardwareResource.Family == HardwareFamily.M8190A ? InstrumentModelNumber.M8190A : InstrumentModelNumber.N5182B;
            }
        }

        /// <summary>When set, a query of an undefined header throws besides queueing its error.</summary>
        public bool CanThrowException { get; set; }

        public double Frequency
        {
            get { return QueryNumber(":SOUR:FREQ?"); }
            set { Send(":SOUR:FREQ " + value.ToString("R", CultureInfo.InvariantCulture)); }
        }

        public double Amplitude
        {
            get { return QueryNumber(":SOUR:POW?"); }
            set { Send(":SOUR:POW " + value.ToString("R", CultureInfo.InvariantCulture)); }
        }

        public double IQIntegrationBandwidth
        {
            get { return QueryNumber(":SOUR:DM:BAND?"); }
            set { Send(":SOUR:DM:BAND " + value.ToString("R", CultureInfo.InvariantCulture)); }
        }

        public bool AlcEnabled
        {
            get { return IsOn(Query(":SOUR:POW:ALC?")); }
            set { Send(":SOUR:POW:ALC " + (value ? "1" : "0")); }
        }

        public bool RFOutputEnabled
        {
            get { return IsOn(Query(":OUTP:STAT?")); }
            set { Send(":OUTP:STAT " + (value ? "1" : "0")); }
        }

        public void Send(string command)
        {
            string text = command.Trim();
            int space = text.IndexOfAny(new[] { ' ', '\t' });
            m_state[Canonical(space < 0 ? text : text.Substring(0, space))] = space < 0 ? string.Empty : text.Substring(space + 1).Trim();
        }

        public string Query(string query)
        {
            return Query(query, 0);
        }

        /// <summary>
        /// The timeout argument is ignored and the answer comes at once, whereas a query to a real
        /// instrument waits up to its timeout for a reply.
        /// </summary>
        public string Query(string query, int timeoutInMs)
        {
            string header = Canonical(query.Trim().TrimEnd('?'));
            string value;
            if (header == "*IDN")
            {
                return HardwareResource == null ? "Agilent Technologies,,0," : "Agilent Technologies," + HardwareResource.Family + ",0," + HardwareResource.FirmwareRevision;
            }
            if (header == "*OPC")
            {
                return "1";
            }
            if (header == "SYST:ERR")
            {
                return m_errors.Count > 0 ? m_errors.Dequeue() : "+0,\"No error\"";
            }
            if (m_state.TryGetValue(header, out value))
            {
                return value;
            }

            // A SCPI instrument sends no response to an undefined query, so a read would time out;
            // this stub returns an empty string instead, or throws when CanThrowException is set.
            m_errors.Enqueue(c_undefinedHeader);
            if (CanThrowException)
            {
                throw new InvalidOperationException(c_undefinedHeader + ": " + query);
            }
            return string.Empty;
        }

        public double QueryNumber(string query)
        {
            return double.Parse(Query(query), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>Empties the error queue.</summary>
        public void CheckErrorQueue()
        {
            m_errors.Clear();
        }

        private static bool IsOn(string value)
        {
            return value == "1" || value.Equals("ON", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A header in short form: upper case, no leading colon, the default SOURce node left out.</summary>
        private static string Canonical(string header)
        {
            List<string> nodes = header.TrimStart(':').ToUpperInvariant().Split(':').Select(ShortForm).ToList();
            if (nodes.Count > 1 && nodes[0] == "SOUR")
            {
                nodes.RemoveAt(0);
            }
            return string.Join(":", nodes);
        }

        // SCPI's short form: the first four letters, or three when the fourth is a vowel.
        private static string ShortForm(string node)
        {
            if (node.Length <= 4)
            {
                return node;
            }
            // Any node longer than four letters is cut down, so a partial long form such as FREQU
            // reads as FREQ, while a SCPI instrument accepts only the exact short or long form.
            return "AEIOU".IndexOf(node[3]) >= 0 ? node.Substring(0, 3) : node.Substring(0, 4);
        }
    }

    /// <summary>The signal-generator application's channel settings: the instrument's driver itself.</summary>
    public class SignalGeneratorSettings : SignalGenerator
    {
        public AutoManual IQIntegrationBandwidthAutoManual { get; set; }
    }
}
