// Stand-in for the Signal Studio host program: it loads a plug-in through MEF, holds the
// signal-generator application, adds channels, allocates the PXB devices, connects an instrument,
// passes directed events between applications, and refuses hardware play to an unlicensed plug-in.
namespace Agilent.SS.Application
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition.Hosting;
    using System.Linq;
    using System.Reflection;
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SignalSolution.Platform.Hardware;
    using Agilent.SS.Api;
    using Agilent.SS.Api.Capability;
    using Agilent.SS.Application.Procedure;
    using Agilent.SS.Framework;
    using Feldspar.Control;

    public class SignalStudioHost
    {
        private readonly List<ApplicationBase> m_apps = new List<ApplicationBase>();

        public SignalStudioHost()
            : this(AppContext.BaseDirectory)
        {
        }

        /// <param name="applicationPath">The folder the host's file system is rooted at.</param>
        public SignalStudioHost(string applicationPath)
        {
            ServiceProvider.Clear();
            ServiceProvider.AddService(new FileSystemBase(applicationPath));
            ServiceProvider.AddService(new CapabilityRegistry());
            ServiceProvider.AddService(new MessagePublisher());
            SignalGeneratorApplication = new HardwareApplication();
            Add(SignalGeneratorApplication, "SG");
            AddChannel(SignalGeneratorApplication);
            ServiceProvider.AddService(new ParameterHelper(() => SignalGenerator.Frequency));
        }

        public HardwareApplication SignalGeneratorApplication { get; private set; }

        /// <summary>The signal-generator application's settings: the RF state the host holds.</summary>
        public SignalGeneratorSettings SignalGenerator
        {
            get { return (SignalGeneratorSettings)SignalGeneratorApplication.ApplicationSettings.Items[0]; }
        }

        /// <summary>Finds the application exported with this SCPI mnemonic, creates and loads it.</summary>
        public ApplicationBase Load(Assembly assembly, string scpiMnemonic)
        {
            var container = new CompositionContainer(new AssemblyCatalog(assembly));
            ApplicationBase app = container.GetExports<ApplicationBase, IDictionary<string, object>>()
                .First(export => export.Metadata.ContainsKey("ScpiMnemonic") && Equals(export.Metadata["ScpiMnemonic"], scpiMnemonic)).Value;
            app.Initialize();
            app.RegisterRequiredCapabilities();
            Add(app, scpiMnemonic);
            return app;
        }

        public Settings AddChannel(ApplicationBase app)
        {
            Settings settings = app.AddChannel();
            app.ConfigurationCompleted();
            return settings;
        }

        public void Connect(SignalGenerator instrument)
        {
            ServiceProvider.AddService(new RemoteController(instrument));
        }

        /// <summary>Gives each channel a device on its own board: FPGA loaded, aligned, settings applied.</summary>
        public void AllocateHardware(WaveformAppBase app)
        {
            var capabilities = ServiceProvider.GetService<CapabilityRegistry>();
            Settings[] channels = app.AllocatedSettings;
            var devices = new AppDevice[channels.Length];
            for (int i = 0; i < channels.Length; i++)
            {
                devices[i] = app.CreateDevice();
                devices[i].CurrentChannelSettings = channels[i];
                devices[i].DeviceInfo = new DeviceInfo(i);
                capabilities.Register(i, new MemoryCapability(1L << 30));
                var device = devices[i] as WaveformAppDevice;
                if (device != null)
                {
                    device.TheBoard = new Board();
                    device.BoardChannel = i;
                    device.Feldspar = new FeldsparDevice();
                    device.LoadFpga();
                    device.WriteTrainingPattern();
                    device.CheckBitAlignment();
                    device.EndAlignment();
                    device.PreApplySettings();
                    device.ApplyBasebandSetting();
                }
            }
            app.AllocatedDevices = devices;
        }

        /// <summary>Plays the application on its devices, unless it is not licensed.</summary>
        public bool Play(WaveformAppBase app, out string message)
        {
            if (app.ApplicationLicenseInfo == null || !app.ApplicationLicenseInfo.IsLicensed)
            {
                message = app.ApplicationInfo.DisplayName + " is not licensed: no " + app.ApplicationInfo.ModelNumber + " licence is installed, hardware play is refused.";
                return false;
            }

            if (app.AllocatedDevices == null)
            {
                AllocateHardware(app);
            }
            message = null;
            var procedures = new[] { app.StartupProcedure, app.ArmProcedure, app.PowerCalProcedure, app.PlayProcedure }.Where(p => p != null).ToArray();
            var result = ProcedureResultEnum.Succeeded;
            try
            {
                foreach (ProcedureBase procedure in procedures)
                {
                    procedure.Run();
                }
                foreach (WaveformAppDevice device in app.AllocatedDevices.OfType<WaveformAppDevice>())
                {
                    device.SetDataTransformerState(1);
                    device.SetDataTransformerDataFlowEnable(true);
                    device.IsPlaying = true;
                }
                app.IsPlaying = true;
            }
            catch (Exception e)
            {
                result = ProcedureResultEnum.Failed;
                message = e.Message;
            }

            foreach (ProcedureBase procedure in procedures)
            {
                procedure.End(result);
            }
            return result == ProcedureResultEnum.Succeeded;
        }

        internal void Dispatch(ApplicationBase sender, DirectedEventArgs args)
        {
            foreach (ApplicationBase app in m_apps.ToArray())
            {
                if (app != sender)
                {
                    app.DirectedEventReceived(sender, args);
                }
            }
        }

        private void Add(ApplicationBase app, string id)
        {
            app.Id = id;
            app.Host = this;
            app.IsActive = true;
            m_apps.Add(app);
        }
    }
}
