/*
 * Wraps a bit seed settings object so that assignments to its High, Middle and Low strings pass
 * through an interceptor, while reads come directly from the wrapped target. The constructor
 * resolves the three setters by reflection and binds one call context to each, holding both the
 * target and this proxy. On every assignment, the setter takes a lock, records the new and
 * previous strings in the matching context, and then either gives that context to the interceptor
 * or writes the value itself. Property order and text form are also delegated to the target when
 * there is one.
 */
using System;
using System.Reflection;
using Agilent.SS.Framework;
using Agilent.SS.Framework.DynamicProxy;
using Proxy = Agilent.SS.Framework.DynamicProxy;

namespace FadingApplication.Generated
{
    public class ProxyFadingBitSeedSettings1 : Agilent.SS.Application.FadingApp.FadingBitSeedSettings, IProxyTargetProvider
    {
        /// <summary>
        /// When null, every getter, setter and delegating method falls back to the inherited member
        /// on this proxy.
        /// </summary>
        Agilent.SS.Application.FadingApp.FadingBitSeedSettings m_target;

        /// <summary>
        /// Null means no interception: setters then write the value directly, and they lock on the
        /// proxy itself.
        /// </summary>
        AppInterceptor m_interceptor;
        
        /// <summary>
        /// Held only for the interface's callers; this class never acts on either value.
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
        /// Reused across calls for High; the same holds for the Middle and Low contexts declared
        /// below the constructor.
        /// </summary>
        Agilent.SS.Framework.MethodContext m_context1_set_High;

        public ProxyFadingBitSeedSettings1(Agilent.SS.Application.FadingApp.FadingBitSeedSettings target, AppInterceptor interceptor)
        {
            m_target = target;
            m_interceptor = interceptor;
            // The lookup matches by the set_ name and by an exact single string parameter.
            System.Reflection.MethodInfo methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingBitSeedSettings).GetMethod("set_High", new System.Type[] { typeof(string) });

            m_context1_set_High = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

            methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingBitSeedSettings).GetMethod("set_Middle", new System.Type[] { typeof(string) });

            m_context3_set_Middle = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

            methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingBitSeedSettings).GetMethod("set_Low", new System.Type[] { typeof(string) });

            m_context5_set_Low = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

        }

        Agilent.SS.Framework.MethodContext m_context3_set_Middle;

        Agilent.SS.Framework.MethodContext m_context5_set_Low;

        public override string High
        {
            get
            {
                string result = null;
                // A null target is checked on every read, not once, because the proxy supports
                // running with no target at all.
                if (m_target != null)
                {
                    result = (string)m_target.High;
                }
                else
                {
                    result = base.High;
                }
                return (result);
            }
            set
            {
                // Locking on a shared interceptor serializes writes across every proxy that uses
                // it, not just across this one.
                object lockObject = this;
                if (m_interceptor != null)
                {
                    lockObject = m_interceptor;
                }
                lock (lockObject)
                {
                    if (m_context1_set_High != null)
                    {
                        m_context1_set_High.IsReturnValueModified = false;
                        // Assigning null still produces a one-element array whose only element is
                        // null, so Parameter itself is never null after this line.
                        m_context1_set_High.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context1_set_High != null)
                    {
                        // Example: with the target's High at "A" and "B" assigned, the interceptor
                        // sees Parameter {"B"} and OldValue "A".
                        m_context1_set_High.OldValue = m_target.High;
                    }
                    // The proxy does not assign the value itself here; that is left to ReplaceSet,
                    // which receives the filled context.
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context1_set_High);
                    else if (m_target != null)
                    {
                        m_target.High = value;
                    }
                    else
                    {
                        // Reached only when there is neither an interceptor nor a target.
                        base.High = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as High, using the Middle context.
        /// </summary>
        public override string Middle
        {
            get
            {
                string result = null;
                if (m_target != null)
                {
                    result = (string)m_target.Middle;
                }
                else
                {
                    result = base.Middle;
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
                    if (m_context3_set_Middle != null)
                    {
                        m_context3_set_Middle.IsReturnValueModified = false;
                        m_context3_set_Middle.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context3_set_Middle != null)
                    {
                        m_context3_set_Middle.OldValue = m_target.Middle;
                    }
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context3_set_Middle);
                    else if (m_target != null)
                    {
                        m_target.Middle = value;
                    }
                    else
                    {
                        base.Middle = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as High, using the Low context.
        /// </summary>
        public override string Low
        {
            get
            {
                string result = null;
                if (m_target != null)
                {
                    result = (string)m_target.Low;
                }
                else
                {
                    result = base.Low;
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
                    if (m_context5_set_Low != null)
                    {
                        m_context5_set_Low.IsReturnValueModified = false;
                        m_context5_set_Low.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context5_set_Low != null)
                    {
                        m_context5_set_Low.OldValue = m_target.Low;
                    }
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context5_set_Low);
                    else if (m_target != null)
                    {
                        m_target.Low = value;
                    }
                    else
                    {
                        base.Low = value;
                    }
                }
            }
        }

        #region IProxyTargetProvider Members

        /// <summary>
        /// May return null if the proxy was built without an interceptor.
        /// </summary>
        object IProxyTargetProvider.GetInterceptor()
        {
            return m_interceptor;
        }

        /// <summary>
        /// Returns the target as passed to the constructor, possibly null.
        /// </summary>
        object IProxyTargetProvider.GetProxyTarget()
        {
            return m_target;
        }

        #endregion

        /// <summary>
        /// Follows the target's ordering when there is one, otherwise the inherited ordering.
        /// </summary>
        public override string[] GetPropertyOrder()
        {
            string[] result = null;
            if (m_target != null)
            {
                result = m_target.GetPropertyOrder();
            }
            else
            {
                result = base.GetPropertyOrder();
            }
            return (result);
        }

        /// <summary>
        /// Without a target, the inherited text is returned.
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
