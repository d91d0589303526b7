// Stand-in for the PXB platform (Agilent.SignalSolution.Platform.Common): the service locator, the
// file system rooted at the application path, waveform data sources and instrument file names.
namespace Agilent.SignalSolution.Platform.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Agilent.SS.Framework;

    public static class ServiceProvider
    {
        private static readonly Dictionary<Type, object> s_services = new Dictionary<Type, object>();

        public static T GetService<T>() where T : class
        {
            object service;
            return s_services.TryGetValue(typeof(T), out service) ? (T)service : null;
        }

        public static void AddService<T>(T service) where T : class
        {
            s_services[typeof(T)] = service;
        }

        internal static void Clear()
        {
            s_services.Clear();
        }
    }

    /// <summary>The host's file system; paths are written with '\' and mapped to this machine's separator.</summary>
    public class FileSystemBase
    {
        public FileSystemBase(string applicationPath)
        {
            ApplicationPath = applicationPath.TrimEnd('/', '\\');
        }

        public string ApplicationPath { get; private set; }

        public bool Exists(string path)
        {
            return File.Exists(LocalPath(path));
        }

        internal static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }

    public abstract class DataSource
    {
        public abstract Stream OpenStream();
    }

    public class StreamDataSource : DataSource
    {
        public StreamDataSource(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public override Stream OpenStream()
        {
            return File.OpenRead(FileSystemBase.LocalPath(FileName));
        }
    }

    public static class InstrumentFileHelper
    {
        /// <summary>The instrument's name for a file in one of its memories; null when no instrument is connected.</summary>
        public static string MakeMsusName(string memory, string fileName)
        {
            if (ServiceProvider.GetService<RemoteController>() == null)
            {
                return null;
            }
            return memory + ":" + Path.GetFileName(FileSystemBase.LocalPath(fileName));
        }
    }
}
