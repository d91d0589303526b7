// Stand-in for the Signal Studio host framework (Agilent.SS.Application): the application base
// classes that a plug-in derives from, with the host's lifecycle hooks, channels and their proxies,
// directed events between applications, save/recall and channel reset.
namespace Agilent.SS.Application
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using Agilent.SS.Api;
    using Agilent.SS.Application.Procedure;
    using Agilent.SS.Framework;
    using Agilent.SS.Framework.DynamicProxy;

    public class ApplicationInfo
    {
        public ApplicationInfo(string scpiMnemonic, string displayName, string pxbScpiName, string modelNumber, bool isDataTransformerApp)
        {
            ScpiMnemonic = scpiMnemonic;
            DisplayName = displayName;
            ModelNumber = modelNumber;
        }

        public string ScpiMnemonic { get; private set; }

        public string DisplayName { get; private set; }

        public string ModelNumber { get; private set; }
    }

    /// <summary>An application's licence: counted in the host's licence store.</summary>
    public abstract class ApplicationLicenseInfo
    {
        // The stand-in licence store holds no licence: every count is 0, so every check refuses.
        private static readonly string[] s_licences = new string[0];

        public bool IsLicensed
        {
            get { return GetLicenseCount() > 0; }
        }

        protected abstract int GetLicenseCount();

        protected int GetLicenseCount(string pattern)
        {
            return s_licences.Count(licence => Regex.IsMatch(licence, pattern));
        }
    }

    public abstract class ApplicationBase
    {
        protected ApplicationBase()
        {
            Interceptor = new AppInterceptor(this);
            Proxy = new AppSettingsProxy(ApplicationSettings, Interceptor);
            DefaultContext = new MethodContext(ApplicationSettings, null, Proxy);
        }

        public string Id { get; internal set; }

        public ApplicationInfo ApplicationInfo { get; protected set; }

        public ApplicationLicenseInfo ApplicationLicenseInfo { get; protected set; }

        public SettingProvider SettingProvider { get; } = new SettingProvider();

        /// <summary>The channels' settings (the targets).</summary>
        public AppSettings ApplicationSettings { get; } = new AppSettings();

        /// <summary>The channels' settings as the host edits them (their proxies).</summary>
        public AppSettings Proxy { get; private set; }

        public MethodContext DefaultContext { get; private set; }

        public Settings[] AllocatedSettings
        {
            get { return ApplicationSettings.Items.ToArray(); }
        }

        public bool IsActive { get; internal set; }

        public bool IsPlaying { get; set; }

        public StatusLayout FixedStatusLayout { get; protected set; }

        public ProcedureBase StartupProcedure { get; protected set; }

        public ProcedureBase ArmProcedure { get; protected set; }

        public ProcedureBase PowerCalProcedure { get; protected set; }

        public ProcedureBase PlayProcedure { get; protected set; }

        public ProcedureBase StopProcedure { get; protected set; }

        public virtual bool IsPowerMeasureRequired
        {
            get { return true; }
        }

        internal AppInterceptor Interceptor { get; private set; }

        internal SignalStudioHost Host { get; set; }

        protected internal virtual void Initialize()
        {
        }

        protected internal virtual void RegisterRequiredCapabilities()
        {
        }

        protected internal abstract Settings CreateSettingInstance();

        protected internal virtual void ConfigurationCompleted()
        {
        }

        protected internal virtual void RecallCompleted()
        {
        }

        protected internal virtual void ResetChannelCompleted(int channelIndex)
        {
        }

        public virtual void ProcessSettingChange(MethodContext context)
        {
        }

        public virtual void DoCouplings(MethodContext context)
        {
        }

        public virtual void OnValueChanged(MethodContext context)
        {
        }

        /// <summary>The host redraws the active control here; the stand-in has no controls to draw.</summary>
        public virtual void OnUpdatingActiveControl(MethodContext context)
        {
        }

        public virtual void DirectedEventReceived(ApplicationBase sender, DirectedEventArgs args)
        {
            args.Apply(this);
        }

        public void RaiseDirectedEvent(DirectedEventArgs args)
        {
            if (Host != null)
            {
                Host.Dispatch(this, args);
            }
        }

        /// <summary>Writes each channel's settings into the parent element.</summary>
        public virtual void SaveToParent(XElementContext parentContext)
        {
            foreach (Settings settings in ApplicationSettings.Items)
            {
                parentContext.Element.Add(Write("Channel", settings));
            }
        }

        /// <summary>Reads saved channel settings back into the channels, then completes the recall.</summary>
        public void RecallFromParent(XElementContext parentContext)
        {
            int index = 0;
            foreach (XElement channel in parentContext.Element.Elements("Channel"))
            {
                if (index < ApplicationSettings.Items.Count)
                {
                    Read(channel, ApplicationSettings.Items[index++]);
                }
            }
            RecallCompleted();
        }

        /// <summary>Puts fresh default settings into a channel, then completes the reset.</summary>
        public void ResetChannel(int channelIndex)
        {
            Settings settings = CreateSettingInstance();
            ApplicationSettings.Items[channelIndex] = settings;
            Proxy.Items[channelIndex] = (Settings)Interceptor.Wrap(settings, ApplicationSettings);
            ResetChannelCompleted(channelIndex);
        }

        internal Settings AddChannel()
        {
            Settings settings = CreateSettingInstance();
            ApplicationSettings.Items.Add(settings);
            Proxy.Items.Add((Settings)Interceptor.Wrap(settings, ApplicationSettings));
            return settings;
        }

        private static bool IsValue(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string);
        }

        private static XElement Write(string name, object settings)
        {
            var element = new XElement(name);
            foreach (PropertyInfo property in settings.GetType().GetProperties())
            {
                object value = property.GetIndexParameters().Length == 0 ? property.GetValue(settings) : null;
                if (value == null || (IsValue(property.PropertyType) && !property.CanWrite))
                {
                    continue;
                }
                var list = value as IList;
                element.Add(IsValue(property.PropertyType)
                    ? new XElement(property.Name, Convert.ToString(value, CultureInfo.InvariantCulture))
                    : list != null ? new XElement(property.Name, list.Cast<object>().Select(item => Write("Item", item))) : Write(property.Name, value));
            }
            return element;
        }

        private static void Read(XElement element, object settings)
        {
            foreach (PropertyInfo property in settings.GetType().GetProperties())
            {
                XElement child = element.Element(property.Name);
                if (child == null)
                {
                    continue;
                }
                if (IsValue(property.PropertyType))
                {
                    property.SetValue(settings, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, child.Value)
                        : Convert.ChangeType(child.Value, property.PropertyType, CultureInfo.InvariantCulture));
                    continue;
                }
                object value = property.GetValue(settings);
                var list = value as IList;
                if (list == null)
                {
                    if (value != null)
                    {
                        Read(child, value);
                    }
                    continue;
                }
                int index = 0;
                foreach (XElement item in child.Elements("Item").Take(list.Count))
                {
                    Read(item, list[index++]);
                }
            }
        }
    }

    /// <summary>An application that plays its channels on PXB devices.</summary>
    public abstract class WaveformAppBase : ApplicationBase
    {
        public AppDevice[] AllocatedDevices { get; internal set; }

        protected internal virtual AppDevice CreateDevice()
        {
            return null;
        }
    }

    /// <summary>
    /// The signal-generator application: its one channel's settings are the instrument's driver.
    /// </summary>
    public class HardwareApplication : ApplicationBase
    {
        protected internal override Settings CreateSettingInstance()
        {
            return new SignalGeneratorSettings();
        }

        /// <summary>A user's edit of the signal generator's settings; the other applications get it as a directed event.</summary>
        public void ChangeSetting(string propertyName, object value)
        {
            Settings settings = ApplicationSettings.Items[0];
            PropertyInfo property = settings.GetType().GetProperty(propertyName);
            property.SetValue(settings, value);
            RaiseDirectedEvent(new DirectedEventArgs { SourceContext = new MethodContext(settings, property.GetSetMethod(), Proxy) });
        }
    }
}
