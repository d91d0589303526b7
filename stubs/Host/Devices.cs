// Stand-in for the Signal Studio host framework (Agilent.SS.Application): the device base classes
// that drive one PXB baseband channel (board, Feldspar, data generator, baseband generator).
namespace Agilent.SS.Application
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SignalSolution.Platform.Hardware;
    using Agilent.SS.Api;
    using Agilent.SS.Api.Parameters;
    using Feldspar.Control;
    using RAPID_Framework;

    public class DeviceInfo
    {
        public DeviceInfo(int physicalIndex)
        {
            PhysicalIndex = physicalIndex;
        }

        public int PhysicalIndex { get; private set; }
    }

    public class ApplicationDeviceInfo
    {
        public ApplicationDeviceInfo(string abbreviatedName, string[] fpgaImageFilenames, string[] dataGeneratorImageFilenames)
        {
            FpgaImageFilenames = fpgaImageFilenames;
        }

        public string[] FpgaImageFilenames { get; private set; }
    }

    public class StatusItem
    {
        public StatusItem(int id, string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public abstract class AppDevice
    {
        public Settings CurrentChannelSettings { get; set; }

        public DeviceInfo DeviceInfo { get; set; }

        public bool IsPlaying { get; set; }

        /// <summary>The waveform bytes last downloaded to the device's memory.</summary>
        public byte[] DownloadedWaveform { get; private set; }

        public void Download(DataSource source)
        {
            using (Stream stream = source.OpenStream())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                DownloadedWaveform = memory.ToArray();
            }
        }
    }

    public abstract class WaveformAppDevice : AppDevice
    {
        protected IRapidConnection m_fxLinkPortConnection;

        public RegisterMapper Mapper { get; protected set; }

        public ApplicationDeviceInfo ApplicationDeviceInfo { get; protected set; }

        public Board TheBoard { get; set; }

        public int BoardChannel { get; set; }

        public FeldsparDevice Feldspar { get; set; }

        /// <summary>The device's baseband generator.</summary>
        public Baseband BasebandSettings { get; } = new Baseband();

        public WaveformSettings WaveformSettings
        {
            get { return CurrentChannelSettings as WaveformSettings; }
        }

        public double OutputSampleRate { get; protected set; }

        /// <summary>The data-transformer test setting applied to the baseband (0: the normal setting).</summary>
        public int DataTransformerTestSetting { get; private set; }

        /// <summary>Connects the device to its data generator over the link port.</summary>
        public Client ConnectDataGenerator(IRapidConnection connection)
        {
            m_fxLinkPortConnection = connection;
            return GetClient(connection);
        }

        protected virtual Client GetClient(IRapidConnection linkPortConnection)
        {
            return new Client(linkPortConnection);
        }

        public virtual void SetDataTransformerState(int state)
        {
        }

        public virtual void SetDataTransformerDataFlowEnable(bool playState)
        {
        }

        public virtual IEnumerable<StatusItem> GetLatestStatus()
        {
            return Enumerable.Empty<StatusItem>();
        }

        public virtual void EnableDataPath()
        {
        }

        public virtual void DisableDataPath()
        {
        }

        /// <summary>Loads the channel's FPGA image into the board, which then holds the device's register map.</summary>
        public virtual void LoadFpga()
        {
            string[] images = ApplicationDeviceInfo.FpgaImageFilenames;
            TheBoard.LoadImage(images[BoardChannel % images.Length], Mapper);
        }

        public virtual void UpdateRegisterMap()
        {
        }

        public virtual void WriteTrainingPattern()
        {
            TheBoard.WriteTrainingPattern();
        }

        public virtual bool CheckBitAlignment()
        {
            return TheBoard.IsTrained;
        }

        public virtual void EndAlignment()
        {
        }

        public void SerializeFeldsparConfig(DataTransformerFeldsparConfigParameters parameters)
        {
            parameters.FifoThreshold = Feldspar.Config.FifoThreshold;
        }

        public void ApplyBasebandDataTransformerTestSetting(int index)
        {
            DataTransformerTestSetting = index;
        }

        protected internal virtual void PreApplySettings()
        {
        }

        protected internal virtual void ApplyBasebandSetting()
        {
            DataTransformerTestSetting = 0;
        }

        protected internal virtual void RuntimeParametersChanged(object settings, string pendingParameter)
        {
        }
    }
}
