// Stand-in for the Signal Studio host framework (Agilent.SS.Framework.DynamicProxy): the
// interceptor behind the generated proxies of FadingApplication.Generated. A setter runs on the
// target, then the host's change flow; a getter hands out the target's child wrapped in its
// generated proxy, remembering the child's parent.
namespace Agilent.SS.Framework.DynamicProxy
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SS.Api;
    using Agilent.SS.Application;

    public interface IProxyTargetProvider
    {
        bool ProxyClosed { get; set; }

        object ProxyContext { get; set; }

        object GetInterceptor();

        object GetProxyTarget();
    }

    public abstract class InterceptorBase
    {
        public abstract void ReplaceSet(MethodContext context);

        public abstract object ReplaceGet(MethodContext context);
    }

    public class AppInterceptor : InterceptorBase
    {
        private readonly ApplicationBase m_app;
        private readonly Dictionary<object, object> m_parents = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
        private readonly Dictionary<object, object> m_proxies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
        private readonly Dictionary<object, HashSet<string>> m_readOnly = new Dictionary<object, HashSet<string>>(ReferenceEqualityComparer.Instance);

        public AppInterceptor(ApplicationBase app)
        {
            m_app = app;
        }

        public override void ReplaceSet(MethodContext context)
        {
            context.Method.Invoke(context.Target, context.Parameter);
            m_app.ProcessSettingChange(context);

            object channel = context.Target;
            while (channel != null && !m_app.ApplicationSettings.Items.Contains(channel as Settings))
            {
                channel = FindParent(channel);
            }

            if (channel != null)
            {
                ((Settings)channel).DoCouplings(context);
            }
            m_app.DoCouplings(context);
            m_app.OnValueChanged(context);

            var waveformApp = m_app as WaveformAppBase;
            if (m_app.IsPlaying && waveformApp != null && waveformApp.AllocatedDevices != null)
            {
                foreach (var device in waveformApp.AllocatedDevices.OfType<WaveformAppDevice>())
                {
                    device.RuntimeParametersChanged(channel, context.PropertyName);
                }
            }

            var controller = ServiceProvider.GetService<RemoteController>();
            var updateStep = m_app.SettingProvider.GetService(typeof(UpdateStep)) as UpdateStep;
            if (controller != null && updateStep != null)
            {
                updateStep.SendRuntimeSetting(m_app, controller.Instrument, context);
            }
        }

        public override object ReplaceGet(MethodContext context)
        {
            return Wrap(context.Method.Invoke(context.Target, null), context.Target);
        }

        /// <summary>
        /// Wraps a settings object in the generated proxy whose base type is its type (a collection
        /// of them item by item); what has no generated proxy is handed out as it is.
        /// </summary>
        public object Wrap(object target, object parent)
        {
            if (target == null)
            {
                return null;
            }

            Type type = target.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Collection<>))
            {
                var wrapped = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)target)
                {
                    wrapped.Add(Wrap(item, parent));
                }
                return wrapped;
            }

            m_parents[target] = parent;
            object proxy;
            if (!m_proxies.TryGetValue(target, out proxy))
            {
                Type proxyType = m_app.GetType().Assembly.GetTypes().FirstOrDefault(
                    t => t.BaseType == type && typeof(IProxyTargetProvider).IsAssignableFrom(t));
                proxy = proxyType == null ? target : Activator.CreateInstance(proxyType, target, this);
                m_proxies[target] = proxy;
            }
            return proxy;
        }

        public object FindParent(object target)
        {
            object parent;
            return target != null && m_parents.TryGetValue(target.Target(), out parent) ? parent : null;
        }

        public void SetReadOnly(object target, string propertyName, bool readOnly)
        {
            HashSet<string> names;
            if (!m_readOnly.TryGetValue(target.Target(), out names))
            {
                names = m_readOnly[target.Target()] = new HashSet<string>();
            }
            if (readOnly)
            {
                names.Add(propertyName);
            }
            else
            {
                names.Remove(propertyName);
            }
        }

        public bool IsReadOnly(object target, string propertyName)
        {
            HashSet<string> names;
            return m_readOnly.TryGetValue(target.Target(), out names) && names.Contains(propertyName);
        }
    }

    /// <summary>The proxy of an application's channel list: its items are the channels' proxies.</summary>
    internal sealed class AppSettingsProxy : AppSettings, IProxyTargetProvider
    {
        private readonly AppSettings m_target;
        private readonly AppInterceptor m_interceptor;

        public AppSettingsProxy(AppSettings target, AppInterceptor interceptor)
        {
            m_target = target;
            m_interceptor = interceptor;
        }

        bool IProxyTargetProvider.ProxyClosed { get; set; }

        object IProxyTargetProvider.ProxyContext { get; set; }

        object IProxyTargetProvider.GetInterceptor()
        {
            return m_interceptor;
        }

        object IProxyTargetProvider.GetProxyTarget()
        {
            return m_target;
        }
    }
}
