// Stand-in for the Signal Studio host framework (Agilent.SS.Framework): the context of one
// intercepted property access, as the generated proxies build it.
namespace Agilent.SS.Framework
{
    using System;
    using System.Reflection;
    using Agilent.SS.Framework.DynamicProxy;

    public class MethodContext
    {
        private readonly object m_proxy;

        public MethodContext(object target, MethodInfo method, object proxy)
        {
            Target = target;
            Method = method;
            m_proxy = proxy;
        }

        public object Target { get; private set; }

        public MethodInfo Method { get; private set; }

        public object[] Parameter { get; set; }

        public object OldValue { get; set; }

        public bool IsReturnValueModified { get; set; }

        /// <summary>The property name behind the accessor ("set_Delay" gives "Delay").</summary>
        public string PropertyName
        {
            get
            {
                if (Method == null)
                {
                    return null;
                }
                string name = Method.Name;
                return name.StartsWith("set_", StringComparison.Ordinal) || name.StartsWith("get_", StringComparison.Ordinal) ? name.Substring(4) : name;
            }
        }

        private AppInterceptor Interceptor
        {
            get
            {
                var provider = m_proxy as IProxyTargetProvider;
                return provider == null ? null : provider.GetInterceptor() as AppInterceptor;
            }
        }

        public object FindParentTarget(object target)
        {
            return Interceptor == null ? null : Interceptor.FindParent(target);
        }

        public void SetReadOnly(object target, string propertyName, bool readOnly)
        {
            if (Interceptor != null)
            {
                Interceptor.SetReadOnly(target, propertyName, readOnly);
            }
        }

        public void SetGroupReadOnly(object target, Func<PropertyInfo, bool> match, bool readOnly)
        {
            foreach (PropertyInfo property in target.GetType().GetProperties())
            {
                if (match(property))
                {
                    SetReadOnly(target, property.Name, readOnly);
                }
            }
        }
    }
}
