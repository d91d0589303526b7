/*
 * Wraps an antenna object so that writes to its polarization and its X and Y coordinates can be
 * routed through an interceptor, while reads go straight to the wrapped target. The constructor
 * looks up each setter by reflection and builds one reusable call context per setter, bound to the
 * target and to this wrapper. Each setter takes a lock, loads the new value and the target's
 * current value into that context, and then hands the context to the interceptor. Without an
 * interceptor, the setter writes the target, or the inherited property if there is no target.
 * Reads, property order and text form come from the target when there is one and from the base
 * class otherwise.
 */
using System;
using System.Reflection;
using Agilent.SS.Framework;
using Agilent.SS.Framework.DynamicProxy;
using Proxy = Agilent.SS.Framework.DynamicProxy;

namespace FadingApplication.Generated
{
    public class ProxyFadingAntenna2 : Agilent.SS.Application.FadingApp.FadingAntenna, IProxyTargetProvider
    {
        /// <summary>
        /// Wrapped object that serves every read. When it is null, every overridden member falls
        /// back to the inherited implementation on this proxy instead.
        /// </summary>
        Agilent.SS.Application.FadingApp.FadingAntenna m_target;

        /// <summary>
        /// Optional. When set, every setter passes its call context here and also locks on this
        /// object.
        /// </summary>
        AppInterceptor m_interceptor;
        
        /// <summary>
        /// Only stored and returned through the interface; nothing in this class reads it to change
        /// its behaviour.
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
        /// A single instance is reused for every polarization write, so its fields are overwritten
        /// on each call; this is why the setter fills it only while holding the lock.
        /// </summary>
        Agilent.SS.Framework.MethodContext m_context1_set_Polarization;

        /// <summary>
        /// Either argument may be null. Nothing is checked here, because every getter and setter
        /// tests the target and interceptor on each call. The target captured by each context is
        /// the one passed now, and the target field has no other writer.
        /// </summary>
        public ProxyFadingAntenna2(Agilent.SS.Application.FadingApp.FadingAntenna target, AppInterceptor interceptor)
        {
            m_target = target;
            m_interceptor = interceptor;
            // A property setter compiles to a method named set_ followed by the property name, so
            // this lookup matches the polarization setter by name and by its single double
            // parameter.
            System.Reflection.MethodInfo methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingAntenna).GetMethod("set_Polarization", new System.Type[] { typeof(double) });

            m_context1_set_Polarization = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

            methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingAntenna).GetMethod("set_XCoordinate", new System.Type[] { typeof(double) });

            m_context3_set_XCoordinate = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

            methodInfo = typeof(Agilent.SS.Application.FadingApp.FadingAntenna).GetMethod("set_YCoordinate", new System.Type[] { typeof(double) });

            m_context5_set_YCoordinate = new Agilent.SS.Framework.MethodContext(m_target, methodInfo, this);

        }

        Agilent.SS.Framework.MethodContext m_context3_set_XCoordinate;

        Agilent.SS.Framework.MethodContext m_context5_set_YCoordinate;

        public override double Polarization
        {
            get
            {
                double result = 0;
                // Reads take no lock and skip the interceptor.
                if (m_target != null)
                {
                    result = (double)m_target.Polarization;
                }
                else
                {
                    result = base.Polarization;
                }
                return (result);
            }
            set
            {
                // With an interceptor, the lock is shared by every proxy built with that same
                // interceptor, so their writes are serialized together. Without one, only this
                // proxy's own setters exclude each other.
                object lockObject = this;
                if (m_interceptor != null)
                {
                    lockObject = m_interceptor;
                }
                lock (lockObject)
                {
                    if (m_context1_set_Polarization != null)
                    {
                        // The flag is cleared because the context is reused; a value left from an
                        // earlier call would otherwise still be set when the interceptor sees this
                        // call.
                        m_context1_set_Polarization.IsReturnValueModified = false;
                        m_context1_set_Polarization.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context1_set_Polarization != null)
                    {
                        // Example: if the target holds 30.0 and 45.0 is assigned, the interceptor
                        // receives Parameter {45.0} and OldValue 30.0. Without a target, OldValue
                        // keeps whatever an earlier call left there.
                        m_context1_set_Polarization.OldValue = m_target.Polarization;
                    }
                    // In this branch the proxy writes nothing itself; whether the value reaches
                    // the target depends entirely on ReplaceSet.
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context1_set_Polarization);
                    else if (m_target != null)
                    {
                        m_target.Polarization = value;
                    }
                    else
                    {
                        // With neither a target nor an interceptor, the proxy stores the value in
                        // its own inherited property and behaves like a plain instance.
                        base.Polarization = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same read, lock and write sequence as Polarization, using the X coordinate's own
        /// context.
        /// </summary>
        public override double XCoordinate
        {
            get
            {
                double result = 0;
                if (m_target != null)
                {
                    result = (double)m_target.XCoordinate;
                }
                else
                {
                    result = base.XCoordinate;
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
                    if (m_context3_set_XCoordinate != null)
                    {
                        m_context3_set_XCoordinate.IsReturnValueModified = false;
                        m_context3_set_XCoordinate.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context3_set_XCoordinate != null)
                    {
                        m_context3_set_XCoordinate.OldValue = m_target.XCoordinate;
                    }
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context3_set_XCoordinate);
                    else if (m_target != null)
                    {
                        m_target.XCoordinate = value;
                    }
                    else
                    {
                        base.XCoordinate = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence again, using the Y coordinate's context; the three setters never share a
        /// context object.
        /// </summary>
        public override double YCoordinate
        {
            get
            {
                double result = 0;
                if (m_target != null)
                {
                    result = (double)m_target.YCoordinate;
                }
                else
                {
                    result = base.YCoordinate;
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
                    if (m_context5_set_YCoordinate != null)
                    {
                        m_context5_set_YCoordinate.IsReturnValueModified = false;
                        m_context5_set_YCoordinate.Parameter = new object[] { value };
                    }
                    if (m_target != null && m_context5_set_YCoordinate != null)
                    {
                        m_context5_set_YCoordinate.OldValue = m_target.YCoordinate;
                    }
                    if (m_interceptor != null)
                        m_interceptor.ReplaceSet(m_context5_set_YCoordinate);
                    else if (m_target != null)
                    {
                        m_target.YCoordinate = value;
                    }
                    else
                    {
                        base.YCoordinate = value;
                    }
                }
            }
        }

        #region IProxyTargetProvider Members

        /// <summary>
        /// Returns the raw reference, which is null when the proxy was built without an
        /// interceptor.
        /// </summary>
        object IProxyTargetProvider.GetInterceptor()
        {
            return m_interceptor;
        }

        object IProxyTargetProvider.GetProxyTarget()
        {
            return m_target;
        }

        #endregion

        /// <summary>
        /// Callers see the wrapped object's order when there is one, so the proxy lists properties
        /// the same way as its target.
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
        /// Delegates so the proxy prints as its target would; without a target the inherited text
        /// is used.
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
