// Stand-in for the fading engine library (Agilent.SignalSolution.Apps.Fading.Hardware): the HG2
// real-time fading device, working on its board's register map with the settings applied to it.
namespace Agilent.SignalSolution.Apps.Fading.Hardware
{
    using System;
    using System.Linq;
    using Agilent.SignalSolution.Apps.Fading.Common;
    using Agilent.SignalSolution.Apps.Fading.Feature;
    using Agilent.SignalSolution.Platform.Hardware;
    using Agilent.SS.Application;
    using Feldspar.Control;

    public class Hg2FadingDevice
    {
        private HwDeviceTableEntry m_entry;
        private FadingSettings m_applied;
        private int[] m_channels = { 0 };

        public RegisterMapper RegisterMap { get; private set; }

        public void Initialize(HwDeviceTableEntry entry, int slot)
        {
            m_entry = entry;
        }

        public void UpdateRegisterMap()
        {
            RegisterMap = m_entry.board.RegisterMap;
        }

        /// <summary>Takes the fader out of reset, ready for its data generator and Feldspar.</summary>
        public void IntializeHg2FadingEngineAndDataGenerator(WaveformAppDevice device, FeldsparDevice feldspar)
        {
            RegisterMap["FADER_CTRL1.RESET_FADER"].Value = 0;
        }

        public void InitializeFadingNode(FadingNodeConfig config, int[] emulators, int[] channels)
        {
            m_channels = channels;
        }

        public void ApplyFadingSettings(FadingSettings settings)
        {
            m_applied = settings;
        }

        /// <summary>The fader's output rate: its path bandwidth over 0.8.</summary>
        public double GetOutputSampleRate()
        {
            return (m_applied == null ? new FadingSystemSettings().PathBandwidth : m_applied.Settings.PathBandwidth) / 0.8;
        }

        /// <summary>Per channel, the amplitude gain of its enabled paths' losses together.</summary>
        public double[] GetReferenceChannelGains()
        {
            if (m_applied == null)
            {
                return m_channels.Select(channel => 1.0).ToArray();
            }
            return m_channels.Select(channel => Math.Sqrt(Enumerable.Range(0, FadingSettings.MaxPaths)
                .Where(path => m_applied.Path.Enabled.GetValue(0, channel, path))
                .Sum(path => Math.Pow(10, -m_applied.Path.Loss.GetValue(0, channel, path) / 10)))).ToArray();
        }

        public void ChangeChannelMode(FadingSISOChannelMode mode, int channel)
        {
            RegisterMap["FADER_CTRL1.BYPASS_FADER"].Value = mode == FadingSISOChannelMode.Bypass ? 1UL : 0UL;
        }

        public void EnableDataPath()
        {
            RegisterMap["RTAPP_CTRL.ENABLE_BBOUT"].Value = 1;
        }

        public void DisableDataPath()
        {
            RegisterMap["RTAPP_CTRL.ENABLE_BBOUT"].Value = 0;
        }
    }
}
