// Stand-in for the PXB platform (Agilent.SignalSolution.Platform.Hardware and .DeviceDrivers): the
// register map of an FPGA image (registers with bitfields), the baseband board that loads the image
// and trains its links, and the hardware device table.
namespace Agilent.SignalSolution.Platform.Hardware
{
    using System.Collections.Generic;
    using System.Linq;
    using Agilent.SignalSolution.Platform.DeviceDrivers;

    public enum RegisterProtection
    {
        ReadWrite,
        ReadOnly,
        WriteOnly
    }

    public enum BoardComponentType
    {
        None,
        RegisterSet,
        FieldspCorePll,
        FieldspNCO,
        FieldspDualCore
    }

    public class Register
    {
        public Register(int address, int size = 32, RegisterProtection protection = RegisterProtection.ReadWrite, int bank = 0,
                        BoardComponentType component = BoardComponentType.RegisterSet, ulong defaultValue = 0)
        {
            Value = defaultValue;
        }

        /// <summary>The whole register's contents.</summary>
        public ulong Value { get; set; }
    }

    /// <summary>Bits msb..lsb of a register.</summary>
    public class RegisterField
    {
        private readonly Register m_register;
        private readonly int m_lsb;
        private readonly ulong m_mask;

        public RegisterField(Register register, int msb, int lsb)
        {
            m_register = register;
            m_lsb = lsb;
            int width = msb - lsb + 1;
            m_mask = (width >= 64 ? ulong.MaxValue : (1UL << width) - 1) << lsb;
        }

        public ulong Value
        {
            get { return (m_register.Value & m_mask) >> m_lsb; }
            set { m_register.Value = (m_register.Value & ~m_mask) | ((value << m_lsb) & m_mask); }
        }
    }

    public class RegisterMapper
    {
        private Dictionary<string, RegisterField> m_entries = new Dictionary<string, RegisterField>();

        /// <summary>The FPGA images whose registers this map names.</summary>
        public string[] Images { get; private set; } = new string[0];

        public RegisterField this[string name]
        {
            get { return m_entries[name]; }
        }

        protected void MakeNewRegisterMap(int capacity)
        {
            m_entries = new Dictionary<string, RegisterField>(capacity);
        }

        protected Register AddRegisterEntry(string name, BBSXRegister register, int msb, int lsb)
        {
            m_entries[name] = new RegisterField(register.Register, msb, lsb);
            return register.Register;
        }

        protected void AddBitfieldEntry(string name, Register register, int msb, int lsb)
        {
            m_entries[name] = new RegisterField(register, msb, lsb);
        }

        protected void SetImages(string[] images)
        {
            Images = images;
        }
    }

    /// <summary>A PXB baseband board: it holds the register map of the FPGA image it loaded.</summary>
    public class Board
    {
        public RegisterMapper RegisterMap { get; private set; }

        public bool IsTrained { get; private set; }

        public void LoadImage(string imagePath, RegisterMapper registerMap)
        {
            string image = imagePath.Substring(imagePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            if (!registerMap.Images.Contains(image))
            {
                throw new System.ArgumentException("The register map does not describe the FPGA image " + image + ".");
            }
            RegisterMap = registerMap;
            IsTrained = false;
        }

        /// <summary>Trains the serial links to the FPGA; the image reports them trained (5) in its status.</summary>
        public void WriteTrainingPattern()
        {
            RegisterMap["STATUS.SERDES_RX_STATUS"].Value = 5;
            IsTrained = true;
        }
    }

    public enum HwDeviceType
    {
        SoarDevice,
        RealtimeFader
    }

    public class HwDeviceTableEntry
    {
        public HwDeviceType baseDeviceType;
        public HwDeviceType deviceType;
        public Board board;
        public int boardChannel;
        public int hardwareSlot;
        public int deviceIndex;
        public bool allocated;
        public List<object> devices = new List<object>();
    }
}

namespace Agilent.SignalSolution.Platform.DeviceDrivers
{
    using Agilent.SignalSolution.Platform.Hardware;

    /// <summary>A register of the BBSX FPGA, reached over the board's bus.</summary>
    public class BBSXRegister
    {
        public BBSXRegister(Register register, object bus, int offset)
        {
            Register = register;
        }

        public Register Register { get; private set; }
    }

    /// <summary>A Feldspar streaming register, packed into the BBSX stream.</summary>
    public class BBSXStrmPackedRegister : BBSXRegister
    {
        public BBSXStrmPackedRegister(Register register, object bus, int offset)
            : base(register, bus, offset)
        {
        }
    }
}

namespace RAPID_Framework
{
    /// <summary>The link port to a DSP data generator: it reports the application image it runs.</summary>
    public interface IRapidConnection
    {
        string AppName { get; }

        string AppVersion { get; }
    }

    /// <summary>A data generator on the link port, running an application image.</summary>
    public class DataGenerator : IRapidConnection
    {
        public DataGenerator(string appName, string appVersion)
        {
            AppName = appName;
            AppVersion = appVersion;
        }

        public string AppName { get; private set; }

        public string AppVersion { get; private set; }
    }

    public class Client
    {
        private readonly IRapidConnection m_connection;

        public Client(IRapidConnection connection)
        {
            m_connection = connection;
        }

        public string GetAppName()
        {
            return m_connection.AppName;
        }

        public string GetAppVersion()
        {
            return m_connection.AppVersion;
        }
    }
}

namespace Feldspar.Control
{
    public class FeldsparConfig
    {
        public int FifoThreshold { get; set; } = 16;
    }

    /// <summary>The Feldspar data transformer part of a baseband channel.</summary>
    public class FeldsparDevice
    {
        public FeldsparConfig Config { get; } = new FeldsparConfig();
    }
}
