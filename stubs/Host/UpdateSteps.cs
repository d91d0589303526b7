// Stand-in for the Signal Studio host framework (Agilent.SS.Framework): the steps through which the
// host brings an application's settings to a connected signal generator and back.
namespace Agilent.SS.Framework
{
    using System;
    using Agilent.SS.Application;

    public enum OperationState
    {
        Connect,
        Download,
        Play
    }

    /// <summary>Sends files to the instrument; the update steps receive it for their downloads.</summary>
    public class FileDownloader
    {
    }

    public class InvalidInstrumentException : Exception
    {
        public InvalidInstrumentException(string message)
            : base(message)
        {
        }
    }

    public abstract class UpdateStep
    {
        public virtual bool CheckVersion(OperationState state, SignalGenerator sg)
        {
            return true;
        }

        public virtual bool Download(ApplicationBase app, SignalGenerator sg, FileDownloader downloader)
        {
            return true;
        }

        public virtual bool UpdateToInstrument(ApplicationBase app, SignalGenerator sg)
        {
            return true;
        }

        public virtual bool UpdateFromInstrument(ApplicationBase app, SignalGenerator sg)
        {
            return true;
        }

        public virtual bool SendRuntimeSetting(ApplicationBase app, SignalGenerator sg, MethodContext context)
        {
            return true;
        }
    }

    public class ApplicationUpdateStep : UpdateStep
    {
    }

    /// <summary>Plays and stops an application on the instrument itself.</summary>
    public abstract class InstrumentUpdateStep
    {
        public int PlayTimeoutInMS { get; set; } = 10000;

        public abstract bool Play(ApplicationBase instrumentApplication, ApplicationBase app, SignalGenerator sg);

        public abstract bool Stop(ApplicationBase instrumentApplication, ApplicationBase app, SignalGenerator sg);

        /// <summary>Makes sure the instrument answers before it is driven.</summary>
        public bool LoadHarness(SignalGenerator sg)
        {
            return sg.Query("*OPC?") == "1";
        }
    }
}
