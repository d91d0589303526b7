/*
 * Wraps a fading data source so that assignments to its waveform location, waveform name, demo
 * waveform, input sample rate and input RMS can be handed to an interceptor, while reads bypass it
 * and come from the wrapped target. The constructor finds each of the five setters by reflection,
 * matching its name and its parameter type, and binds a reusable call context per setter to the
 * target and this proxy. Every setter follows the same order under a lock. It first resets the
 * context's modified flag, then loads the new value, then captures the target's current value as
 * OldValue. Finally it either passes the context to the interceptor or writes the target, or the
 * inherited property when there is no target. Text form is also taken from the target when there
 * is one.
 */
using System;
using System.Reflection;
using Agilent.SS.Framework;
using Agilent.SS.Framework.DynamicProxy;
using Proxy = Agilent.SS.Framework.DynamicProxy;

namespace FadingApplication.Generated
{
    public class ProxyFadingDataSource0 : Agilent.SS.Application.FadingApp.FadingDataSource, IProxyTargetProvider
    {
        /// <summary>
        /// Every read and uninterrupted write goes here. When it is null, the proxy uses its own
        /// inherited members instead.
        /// </summary>
        Agilent.SS.Application.FadingApp.FadingDataSource m_target;

        /// <summary>
        /// When present, every setter calls ReplaceSet with its context instead of writing the
        /// value, and locks on this object rather than on the proxy.
        /// </summary>
        AppInterceptor m_interceptor;
        
        /// <summary>
        /// Both this flag and the context object below are only stored and returned for the
        /// interface; no code in this class reads them to decide anything.
        /// </summary>
        bool m_proxyClosed;
        
        object m_proxyContext;

        bool IProxyTargetProvider.ProxyClosed 
        {
            get { return m_proxyClosed; }
            set { m_proxyClosed = value; }
        }
        
        object IProxyTargetProvider.ProxyContext
        {
            get { return m_proxyContext; }
            set { m_proxyContext = value; }
        }
        
        /// <summary>
        /// One reusable context per settable property; they are numbered 1, 3, 5, 7 and 9. The same
        /// instance is refilled on every call, so it must only be touched under the setter's lock.
        /// </summary>
        Agilent.SS.Framework.MethodContext m_context1_set_fadingWaveformLocation;

        /// <summary>
        /// Either argument may be null. No check happens here; every member tests the target and
        /// interceptor on each call instead.
        /// </summary>
        public ProxyFadingDataSource0(Agilent.SS.Application.FadingApp.FadingDataSource target, AppInterceptor interceptor)
        {
            m_target = target;
            m_interceptor = interceptor;
            // The parameter type passed to GetMethod must be the property's exact type, here the
            // waveform location type, or reflection finds no match.
            System.Reflection.MethodInfo methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingDataSource).GetMethod("set_fadingWaveformLocation", new System.Type[] { typeof(Agilent.SS.Application.FadingApp.FadingWaveformLocation) });

            m_context1_set_fadingWaveformLocation = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

            methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingDataSource).GetMethod("set_fadingWaveformName", new System.Type[] { typeof(string) });

            m_context3_set_fadingWaveformName = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

            methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingDataSource).GetMethod("set_fadingDemoWaveform", new System.Type[] { typeof(Agilent.SS.Application.FadingApp.FadingDemoWaveform) });

            m_context5_set_fadingDemoWaveform = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

            // The numeric setters are matched with a double parameter, in the same way as the
            // others.
            methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingDataSource).GetMethod("set_FadingInputSampleRate", new System.Type[] { typeof(double) });

            m_context7_set_FadingInputSampleRate = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

            methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingDataSource).GetMethod("set_FadingInputRMS", new System.Type[] { typeof(double) });

            m_context9_set_FadingInputRMS = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

        }

        Agilent.SS.Framework.MethodContext m_context3_set_fadingWaveformName;

        Agilent.SS.Framework.MethodContext m_context5_set_fadingDemoWaveform;

        Agilent.SS.Framework.MethodContext m_context7_set_FadingInputSampleRate;

        Agilent.SS.Framework.MethodContext m_context9_set_FadingInputRMS;

        /// <summary>
        /// Read path: target first, then base. Write path: lock, fill the context, then dispatch in
        /// the order interceptor, target, base.
        /// </summary>
        public override Agilent.SS.Application.FadingApp.FadingWaveformLocation fadingWaveformLocation
        {
            get
            {
                // This starting default is always replaced on one of the two branches below.
                Agilent.SS.Application.FadingApp.FadingWaveformLocation result = default(Agilent.SS.Application.FadingApp.FadingWaveformLocation);
                if (m_target != null)
                {
                    result = (Agilent.SS.Application.FadingApp.FadingWaveformLocation)m_target.fadingWaveformLocation;
                }
                else
                {
                    result = base.fadingWaveformLocation;
                }
                return (result);
            }
            set
            {
                object lockObject = this;
                // Using the interceptor as the lock serializes writes from every proxy that shares
                // it. Without an interceptor, the lock covers only this proxy's setters.
                if (m_interceptor != null)
                {
                    lockObject = m_interceptor;
                }
                lock (lockObject)
                {
                    // The flag is cleared first because the reused context would otherwise still
                    // carry a setting from an earlier call into this one.
                    if (m_context1_set_fadingWaveformLocation != null)
                    {
                        m_context1_set_fadingWaveformLocation.IsReturnValueModified = false;
                        // The value is boxed into a one-element array, which the interceptor
                        // receives as the call's arguments.
                        m_context1_set_fadingWaveformLocation.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context1_set_fadingWaveformLocation != null)
                    {
                        // Taken from the target before any change, so the interceptor can compare
                        // the old and new values. Without a target, OldValue keeps whatever an
                        // earlier call stored.
                        m_context1_set_fadingWaveformLocation.OldValue = m_target.fadingWaveformLocation;
                    }
                    // Once the interceptor is chosen, the proxy makes no write of its own; whether
                    // the target changes depends on ReplaceSet.
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context1_set_fadingWaveformLocation);
                    else if (m_target != null)
                    {
                        m_target.fadingWaveformLocation = value;
                    }
                    else
                    {
                        // With neither an interceptor nor a target, the inherited property holds
                        // the value, so later reads through the base getter return it.
                        base.fadingWaveformLocation = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as fadingWaveformLocation, with a string value and the name context.
        /// </summary>
        public override string fadingWaveformName
        {
            get
            {
                string result = null;
                if (m_target != null)
                {
                    result = (string)m_target.fadingWaveformName;
                }
                else
                {
                    result = base.fadingWaveformName;
                }
                return (result);
            }
            set
            {
                object lockObject = this;
                if (m_interceptor != null)
                {
                    lockObject = m_interceptor;
                }
                lock (lockObject)
                {
                    if (m_context3_set_fadingWaveformName != null)
                    {
                        m_context3_set_fadingWaveformName.IsReturnValueModified = false;
                        // A null name still yields an array holding one null element, not a null
                        // array.
                        m_context3_set_fadingWaveformName.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context3_set_fadingWaveformName != null)
                    {
                        m_context3_set_fadingWaveformName.OldValue = m_target.fadingWaveformName;
                    }
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context3_set_fadingWaveformName);
                    else if (m_target != null)
                    {
                        m_target.fadingWaveformName = value;
                    }
                    else
                    {
                        base.fadingWaveformName = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence again, with the demo waveform context; the getter starts from that type's
        /// default value.
        /// </summary>
        public override Agilent.SS.Application.FadingApp.FadingDemoWaveform fadingDemoWaveform
        {
            get
            {
                Agilent.SS.Application.FadingApp.FadingDemoWaveform result = default(Agilent.SS.Application.FadingApp.FadingDemoWaveform);
                if (m_target != null)
                {
                    result = (Agilent.SS.Application.FadingApp.FadingDemoWaveform)m_target.fadingDemoWaveform;
                }
                else
                {
                    result = base.fadingDemoWaveform;
                }
                return (result);
            }
            set
            {
                object lockObject = this;
                if (m_interceptor != null)
                {
                    lockObject = m_interceptor;
                }
                lock (lockObject)
                {
                    if (m_context5_set_fadingDemoWaveform != null)
                    {
                        m_context5_set_fadingDemoWaveform.IsReturnValueModified = false;
                        m_context5_set_fadingDemoWaveform.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context5_set_fadingDemoWaveform != null)
                    {
                        m_context5_set_fadingDemoWaveform.OldValue = m_target.fadingDemoWaveform;
                    }
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context5_set_fadingDemoWaveform);
                    else if (m_target != null)
                    {
                        m_target.fadingDemoWaveform = value;
                    }
                    else
                    {
                        base.fadingDemoWaveform = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence for the input sample rate, using context 7.
        /// </summary>
        public override double FadingInputSampleRate
        {
            get
            {
                double result = 0;
                if (m_target != null)
                {
                    result = (double)m_target.FadingInputSampleRate;
                }
                else
                {
                    result = base.FadingInputSampleRate;
                }
                return (result);
            }
            set
            {
                object lockObject = this;
                if (m_interceptor != null)
                {
                    lockObject = m_interceptor;
                }
                lock (lockObject)
                {
                    if (m_context7_set_FadingInputSampleRate != null)
                    {
                        m_context7_set_FadingInputSampleRate.IsReturnValueModified = false;
                        // Example: assigning 1000000.0 gives Parameter {1000000.0}, boxed as a
                        // double.
                        m_context7_set_FadingInputSampleRate.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context7_set_FadingInputSampleRate != null)
                    {
                        m_context7_set_FadingInputSampleRate.OldValue = m_target.FadingInputSampleRate;
                    }
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context7_set_FadingInputSampleRate);
                    else if (m_target != null)
                    {
                        m_target.FadingInputSampleRate = value;
                    }
                    else
                    {
                        base.FadingInputSampleRate = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence for the input RMS, using context 9.
        /// </summary>
        public override double FadingInputRMS
        {
            get
            {
                double result = 0;
                if (m_target != null)
                {
                    result = (double)m_target.FadingInputRMS;
                }
                else
                {
                    result = base.FadingInputRMS;
                }
                return (result);
            }
            set
            {
                object lockObject = this;
                if (m_interceptor != null)
                {
                    lockObject = m_interceptor;
                }
                lock (lockObject)
                {
                    if (m_context9_set_FadingInputRMS != null)
                    {
                        m_context9_set_FadingInputRMS.IsReturnValueModified = false;
                        m_context9_set_FadingInputRMS.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context9_set_FadingInputRMS != null)
                    {
                        // Example: if the target holds 0.5 and 0.7 is assigned, the interceptor
                        // sees OldValue 0.5 and Parameter {0.7}.
                        m_context9_set_FadingInputRMS.OldValue = m_target.FadingInputRMS;
                    }
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context9_set_FadingInputRMS);
                    else if (m_target != null)
                    {
                        // Without an interceptor, the new value goes straight to the target, and
                        // the context filled above is not passed anywhere.
                        m_target.FadingInputRMS = value;
                    }
                    else
                    {
                        base.FadingInputRMS = value;
                    }
                }
            }
        }

        #region IProxyTargetProvider Members

        /// <summary>
        /// Returns the raw interceptor reference, which may be null.
        /// </summary>
        object IProxyTargetProvider.GetInterceptor()
        {
            return m_interceptor;
        }

        /// <summary>
        /// Returns the target given to the constructor, which may be null.
        /// </summary>
        object IProxyTargetProvider.GetProxyTarget()
        {
            return m_target;
        }

        #endregion

        /// <summary>
        /// Reports the target's text when there is one, so a proxy and its target print alike;
        /// otherwise the inherited text is returned.
        /// </summary>
        public override string ToString()
        {
            string result = null;
            if (m_target != null)
            {
                result = m_target.ToString();
            }
            else
            {
                result = base.ToString();
            }
            return (result);
        }
    }
}
