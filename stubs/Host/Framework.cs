// Stand-in for the Signal Studio host framework (Agilent.SS.Framework): helpers, channel lists,
// grid filters, status layout, directed events, save/recall context, services and messages.
namespace Agilent.SS.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Xml.Linq;
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SS.Api;
    using Agilent.SS.Application;
    using Agilent.SS.Framework.DynamicProxy;

    public enum AppStateEnum
    {
        Inactive,
        Active
    }

    public enum AutoManual
    {
        Auto,
        Manual
    }

    public static class Function
    {
        /// <summary>Keeps a value within [min, max]; values within tolerance of a bound are left as they are.</summary>
        public static double Clip(double value, double min, double max, double tolerance)
        {
            if (value < min - tolerance)
            {
                return min;
            }
            return value > max + tolerance ? max : value;
        }

        public static int ToInt32(string text, int defaultValue)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }
    }

    public static class ObjectExtensions
    {
        /// <summary>The object behind a proxy, or the object itself when it is none.</summary>
        public static T Target<T>(this T obj) where T : class
        {
            var provider = obj as IProxyTargetProvider;
            return provider == null ? obj : (T)provider.GetProxyTarget();
        }
    }

    /// <summary>The channel settings of one application.</summary>
    public class AppSettings
    {
        public Collection<Settings> Items { get; } = new Collection<Settings>();
    }

    public class PropertyGridFilter
    {
        private readonly Func<PropertyDescriptor, bool> m_match;

        public PropertyGridFilter(Func<PropertyDescriptor, bool> match)
        {
            m_match = match;
        }

        public PropertyGridFilter(string name)
        {
        }

        /// <summary>The object whose properties the filter shows.</summary>
        public object Target { get; set; }

        public bool Matches(PropertyDescriptor property)
        {
            return m_match == null || m_match(property);
        }
    }

    public interface IRelocatableProperties
    {
        Collection<PropertyGridFilter> GetFilters(WaveformAppBase waveformApp, int channelIndex);
    }

    public class RelocatableProperties : IRelocatableProperties
    {
        public virtual Collection<PropertyGridFilter> GetFilters(WaveformAppBase waveformApp, int channelIndex)
        {
            return new Collection<PropertyGridFilter>();
        }
    }

    public class StatusLayoutItem
    {
        public StatusLayoutItem(int id, int row, int column)
        {
        }
    }

    public class LayoutZone
    {
        public LayoutZone(int id, StatusLayoutItem[] items)
        {
            Items = items;
        }

        public StatusLayoutItem[] Items { get; private set; }
    }

    public class StatusLayout
    {
        public StatusLayout(List<LayoutZone> zones)
        {
            Zones = zones;
        }

        public List<LayoutZone> Zones { get; private set; }
    }

    /// <summary>An event from one application to the others; SourceContext names the change that raised it.</summary>
    public class DirectedEventArgs : EventArgs
    {
        public MethodContext SourceContext { get; set; }

        internal virtual void Apply(ApplicationBase receiver)
        {
        }
    }

    /// <summary>An action to run on each receiving application of type T.</summary>
    public class DirectedEventArgs<T> : DirectedEventArgs where T : ApplicationBase
    {
        private readonly Action<T> m_action;

        public DirectedEventArgs(Action<T> action)
        {
            m_action = action;
        }

        internal override void Apply(ApplicationBase receiver)
        {
            var target = receiver as T;
            if (target != null)
            {
                m_action(target);
            }
        }
    }

    public class XElementContext
    {
        public XElementContext(XElement element)
        {
            Element = element;
        }

        public XElement Element { get; private set; }
    }

    /// <summary>The services of one application.</summary>
    public class SettingProvider
    {
        private readonly Dictionary<Type, object> m_services = new Dictionary<Type, object>();

        public void AddService(Type serviceType, object service)
        {
            m_services[serviceType] = service;
        }

        public object GetService(Type serviceType)
        {
            object service;
            return m_services.TryGetValue(serviceType, out service) ? service : null;
        }

        /// <summary>The application's own service of type T, else the host's.</summary>
        public T Request<T>() where T : class
        {
            return GetService(typeof(T)) as T ?? ServiceProvider.GetService<T>();
        }
    }

    public enum MessageType
    {
        Information,
        Warning,
        Error
    }

    public class PublishedMessage
    {
        public string Text { get; set; }

        public MessageType Type { get; set; }

        public string Title { get; set; }
    }

    /// <summary>The host's message box: it keeps what is published.</summary>
    public class MessagePublisher
    {
        public List<PublishedMessage> Messages { get; } = new List<PublishedMessage>();

        public void PublishMessage(string message, MessageType type, string title, int code)
        {
            Messages.Add(new PublishedMessage { Text = message, Type = type, Title = title });
        }
    }
}
