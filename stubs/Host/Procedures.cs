// Stand-in for the Signal Studio host framework (Agilent.SS.Application.Procedure): the procedures
// the host runs on an application's allocated devices, and the helper through which applications
// query the host's parameters and publish their own.
namespace Agilent.SS.Application.Procedure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SS.Api;
    using Agilent.SS.Api.Parameters;

    public enum ProcedureResultEnum
    {
        Succeeded,
        Failed
    }

    public abstract class ProcedureBase
    {
        protected ProcedureBase(WaveformAppBase app)
        {
            ProcedureOwner = app;
        }

        public WaveformAppBase ProcedureOwner { get; private set; }

        public WaveformAppBase Application
        {
            get { return ProcedureOwner; }
        }

        public AppDevice[] AllocatedDevices
        {
            get { return ProcedureOwner.AllocatedDevices; }
        }

        public Settings[] AllocatedSettings
        {
            get { return ProcedureOwner.AllocatedSettings; }
        }

        public ParameterHelper ParameterHelper
        {
            get { return ServiceProvider.GetService<ParameterHelper>(); }
        }

        public FileSystemBase FileSystemHelper
        {
            get { return ServiceProvider.GetService<FileSystemBase>(); }
        }

        /// <summary>Runs the procedure: its preparation, then its task.</summary>
        public void Run(params object[] args)
        {
            OnPrepareForProcedure(args);
            DoTask(args);
        }

        /// <summary>Tells the procedure how the procedure that ran it (play) ended.</summary>
        public void End(ProcedureResultEnum result)
        {
            OnParentProcedureEnded(result);
        }

        protected virtual void OnPrepareForProcedure(object[] args)
        {
        }

        protected virtual void DoTask(params object[] taskArgs)
        {
        }

        protected virtual void OnParentProcedureEnded(ProcedureResultEnum result)
        {
        }
    }

    public class StartupProcedure : ProcedureBase
    {
        public StartupProcedure(WaveformAppBase app)
            : base(app)
        {
        }
    }

    public class BbgArmProcedure : ProcedureBase
    {
        public BbgArmProcedure(WaveformAppBase app)
            : base(app)
        {
        }
    }

    public class BbgPowerCalProcedure : ProcedureBase
    {
        public BbgPowerCalProcedure(WaveformAppBase app)
            : base(app)
        {
        }
    }

    public class PlayProcedure : ProcedureBase
    {
        public PlayProcedure(WaveformAppBase app)
            : base(app)
        {
        }
    }

    public class StopProcedure : ProcedureBase
    {
        public StopProcedure(WaveformAppBase app)
            : base(app)
        {
        }
    }

    public class ParameterHelper
    {
        private readonly Func<double> m_carrierFrequency;
        private readonly Dictionary<string, List<object>> m_published = new Dictionary<string, List<object>>();

        /// <param name="carrierFrequency">Reads the RF carrier frequency the host holds.</param>
        public ParameterHelper(Func<double> carrierFrequency)
        {
            m_carrierFrequency = carrierFrequency;
        }

        public void QueryParameters(string appName, int channel, ref RfParameters parameters, string[] names)
        {
            if (names.Contains("CarrierFrequency"))
            {
                parameters.CarrierFrequency = m_carrierFrequency();
            }
        }

        public void ParametersChanged(string appId, int channel, object parameters)
        {
            string key = appId + "/" + channel;
            if (!m_published.ContainsKey(key))
            {
                m_published[key] = new List<object>();
            }
            m_published[key].Add(parameters);
        }

        /// <summary>What an application published for a channel, oldest first.</summary>
        public IList<object> Published(string appId, int channel)
        {
            List<object> list;
            return m_published.TryGetValue(appId + "/" + channel, out list) ? list : new List<object>();
        }
    }
}

namespace Agilent.SS.Api.Capability
{
    using System.Collections.Generic;

    public class MemoryCapability
    {
        public MemoryCapability(long maxSize)
        {
            MaxSize = maxSize;
        }

        public long MaxSize { get; private set; }
    }

    /// <summary>The capabilities of the host's hardware, by physical index.</summary>
    public class CapabilityRegistry
    {
        private readonly List<KeyValuePair<int, object>> m_capabilities = new List<KeyValuePair<int, object>>();

        public void Register(int physicalIndex, object capability)
        {
            m_capabilities.Add(new KeyValuePair<int, object>(physicalIndex, capability));
        }

        public T GetHostCapability<T>(int physicalIndex) where T : class
        {
            foreach (var capability in m_capabilities)
            {
                if (capability.Key == physicalIndex && capability.Value is T)
                {
                    return (T)capability.Value;
                }
            }
            return null;
        }
    }
}
