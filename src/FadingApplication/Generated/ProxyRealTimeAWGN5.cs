/*
 * Wraps a RealTimeAWGN target in a subclass that overrides each of its virtual properties, so code
 * holding the base type has its writes routed through an AppInterceptor without knowing it. The
 * constructor looks up each property setter once by reflection and wraps it in a MethodContext. On
 * each write, a setter takes a lock, fills that context with the new value and the target's
 * current value, and passes it to the interceptor's ReplaceSet. Getters read straight from the
 * target with no lock and no interception. With no interceptor, setters write to the target
 * directly, and with no target, getters and setters use the proxy's own inherited base-class
 * state.
 */
using System;
using System.Reflection;

using Agilent.SS.Framework;
using Agilent.SS.Framework.DynamicProxy;

namespace FadingApplication.Generated 
{
	public class ProxyRealTimeAWGN5 : Agilent.SS.Application.FadingApp.RealTimeAWGN,IProxyTargetProvider
	{
		/// <summary>
		/// The instance that property reads and writes are forwarded to; when it is null, the
		/// inherited base-class members of this proxy are used instead.
		/// </summary>
		private Agilent.SS.Application.FadingApp.RealTimeAWGN m_target;
		/// <summary>
		/// When not null, it receives every property write through ReplaceSet and is also the lock
		/// object, so all proxies built with the same interceptor serialize their writes against
		/// one another.
		/// </summary>
		private AppInterceptor m_interceptor;

		/// <summary>
		/// These two values are only exposed through the IProxyTargetProvider accessors; this class
		/// never acts on them itself.
		/// </summary>
		private bool m_proxyClosed;
		private object m_proxyContext;

		/// <summary>
		/// One context for each intercepted setter, built once and reused by every write, which
		/// then only overwrites Parameter, OldValue and IsReturnValueModified; because it is
		/// shared, a setter must hold the lock while it fills and dispatches it.
		/// </summary>
		private MethodContext m_context1_set_RealtimeAwgnEnabled;
		private MethodContext m_context3_set_PowerControl;
		private MethodContext m_context5_set_CarrierToNoiseRatioFormat;
		private MethodContext m_context7_set_CarrierToNoiseRatio;
		private MethodContext m_context9_set_EbNo;
		private MethodContext m_context11_set_CarrierPower;
		private MethodContext m_context13_set_TotalNoisePower;
		private MethodContext m_context15_set_ChannelNoisePower;
		private MethodContext m_context17_set_CarrierBandwidth;
		private MethodContext m_context19_set_NoiseBandwidth;
		private MethodContext m_context21_set_CarrierBitRate;
		private MethodContext m_context23_set_MUX;

		/// <summary>
		/// Neither argument is checked for null. Every member branches on m_target and
		/// m_interceptor, so a proxy with either one missing still works through the fallbacks. The
		/// parameterless base() call leaves the inherited state at its defaults, and that state is
		/// used only when target is null.
		/// </summary>
		public ProxyRealTimeAWGN5(Agilent.SS.Application.FadingApp.RealTimeAWGN target,AppInterceptor interceptor) : base()
		{
			m_target = target;
			m_interceptor = interceptor;

			MethodInfo methodInfo = null;

			// GetMethod finds the public setter by its accessor name and exact parameter type; if
			// the type array does not match the property's type, the lookup returns null instead
			// of the setter.
			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_RealtimeAwgnEnabled", new System.Type[1] { typeof(bool) });
			// Each context binds the target, the setter's metadata and this proxy. Any further
			// intercepted property needs the same three parts: a context field, a lookup here and
			// an override below.
			m_context1_set_RealtimeAwgnEnabled = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_PowerControl", new System.Type[1] { typeof(Agilent.SS.Application.FadingApp.PowerControlType) });
			m_context3_set_PowerControl = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_CarrierToNoiseRatioFormat", new System.Type[1] { typeof(Agilent.SS.Application.FadingApp.CNRFormat) });
			m_context5_set_CarrierToNoiseRatioFormat = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_CarrierToNoiseRatio", new System.Type[1] { typeof(double) });
			m_context7_set_CarrierToNoiseRatio = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_EbNo", new System.Type[1] { typeof(double) });
			m_context9_set_EbNo = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_CarrierPower", new System.Type[1] { typeof(double) });
			m_context11_set_CarrierPower = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_TotalNoisePower", new System.Type[1] { typeof(double) });
			m_context13_set_TotalNoisePower = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_ChannelNoisePower", new System.Type[1] { typeof(double) });
			m_context15_set_ChannelNoisePower = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_CarrierBandwidth", new System.Type[1] { typeof(double) });
			m_context17_set_CarrierBandwidth = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_NoiseBandwidth", new System.Type[1] { typeof(double) });
			m_context19_set_NoiseBandwidth = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_CarrierBitRate", new System.Type[1] { typeof(double) });
			m_context21_set_CarrierBitRate = new MethodContext(m_target,methodInfo,this);

			methodInfo = typeof(Agilent.SS.Application.FadingApp.RealTimeAWGN).GetMethod("set_MUX", new System.Type[1] { typeof(Agilent.SS.Application.FadingApp.MuxType) });
			m_context23_set_MUX = new MethodContext(m_target,methodInfo,this);
		}

		/// <summary>
		/// Implemented explicitly, so the flag can only be reached through the interface and not
		/// through the RealTimeAWGN type that callers see.
		/// </summary>
		bool IProxyTargetProvider.ProxyClosed
		{
			get
			{
				return m_proxyClosed;
			}
			set
			{
				m_proxyClosed = value;
			}
		}

		object IProxyTargetProvider.ProxyContext
		{
			get
			{
				return m_proxyContext;
			}
			set
			{
				m_proxyContext = value;
			}
		}

		/// <summary>
		/// Every override below has the same shape. The getter forwards to the target or to base,
		/// and the setter locks, fills its context, records the old value and then dispatches.
		/// </summary>
		public override bool RealtimeAwgnEnabled
		{
			get
			{
				bool returnValue = false;
				// Reads are not synchronized with the setter, so a read that overlaps a write may
				// return either the old value or the new one.
				if (m_target != null)
				{
					returnValue = m_target.RealtimeAwgnEnabled;
				}
				else
				{
					returnValue = base.RealtimeAwgnEnabled;
				}
				return returnValue;
			}
			set
			{
				// Locking on the interceptor serializes writes across every proxy that shares it.
				// With no interceptor, the proxy locks on itself, so only writes to this one
				// instance are serialized.
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				// Enter is called before the try and Exit in the finally, so the lock is released
				// even if ReplaceSet or the target's setter throws.
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context1_set_RealtimeAwgnEnabled != null)
					{
						// Resetting the flag and storing the value as a one-element object array
						// clear out what the previous write left in the shared context before the
						// interceptor sees it.
						m_context1_set_RealtimeAwgnEnabled.IsReturnValueModified = false;
						m_context1_set_RealtimeAwgnEnabled.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context1_set_RealtimeAwgnEnabled != null)
					{
						// The current value is read before anything is written. For example,
						// enabling an instance that is currently off gives OldValue false and
						// Parameter { true }.
						m_context1_set_RealtimeAwgnEnabled.OldValue = m_target.RealtimeAwgnEnabled;
					}
					
					if (m_interceptor != null)
					{
						// Once an interceptor exists, this setter does not write to the target
						// itself; whether and when the value reaches the target is up to
						// ReplaceSet.
						m_interceptor.ReplaceSet(m_context1_set_RealtimeAwgnEnabled);
					}
					else if (m_target != null)
					{
						// With no interceptor, the write goes straight to the target while the
						// lock is still held.
						m_target.RealtimeAwgnEnabled = value;
					}
					else
					{
						// With neither a target nor an interceptor, the value is stored in the
						// proxy's inherited state, which the getter reads back in the same case.
						base.RealtimeAwgnEnabled = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// The enum value is boxed into Parameter, and OldValue holds the target's current
		/// PowerControlType, so a change from TOTAL to CARRIER reaches ReplaceSet with both values.
		/// </summary>
		public override Agilent.SS.Application.FadingApp.PowerControlType PowerControl
		{
			get
			{
				Agilent.SS.Application.FadingApp.PowerControlType returnValue = Agilent.SS.Application.FadingApp.PowerControlType.TOTAL;
				if (m_target != null)
				{
					returnValue = m_target.PowerControl;
				}
				else
				{
					returnValue = base.PowerControl;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context3_set_PowerControl != null)
					{
						m_context3_set_PowerControl.IsReturnValueModified = false;
						m_context3_set_PowerControl.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context3_set_PowerControl != null)
					{
						m_context3_set_PowerControl.OldValue = m_target.PowerControl;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context3_set_PowerControl);
					}
					else if (m_target != null)
					{
						m_target.PowerControl = value;
					}
					else
					{
						base.PowerControl = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// Switches between the CN and EBNO forms of the ratio. The proxy only forwards this value
		/// and does not touch CarrierToNoiseRatio or EbNo when it changes.
		/// </summary>
		public override Agilent.SS.Application.FadingApp.CNRFormat CarrierToNoiseRatioFormat
		{
			get
			{
				Agilent.SS.Application.FadingApp.CNRFormat returnValue = Agilent.SS.Application.FadingApp.CNRFormat.CN;
				if (m_target != null)
				{
					returnValue = m_target.CarrierToNoiseRatioFormat;
				}
				else
				{
					returnValue = base.CarrierToNoiseRatioFormat;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context5_set_CarrierToNoiseRatioFormat != null)
					{
						m_context5_set_CarrierToNoiseRatioFormat.IsReturnValueModified = false;
						m_context5_set_CarrierToNoiseRatioFormat.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context5_set_CarrierToNoiseRatioFormat != null)
					{
						m_context5_set_CarrierToNoiseRatioFormat.OldValue = m_target.CarrierToNoiseRatioFormat;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context5_set_CarrierToNoiseRatioFormat);
					}
					else if (m_target != null)
					{
						m_target.CarrierToNoiseRatioFormat = value;
					}
					else
					{
						base.CarrierToNoiseRatioFormat = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// The double is boxed into the one-element Parameter array. With no target, the getter
		/// falls back to base, whose value is set only by earlier writes made without an
		/// interceptor.
		/// </summary>
		public override double CarrierToNoiseRatio
		{
			get
			{
				double returnValue = 0;
				if (m_target != null)
				{
					returnValue = m_target.CarrierToNoiseRatio;
				}
				else
				{
					returnValue = base.CarrierToNoiseRatio;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context7_set_CarrierToNoiseRatio != null)
					{
						m_context7_set_CarrierToNoiseRatio.IsReturnValueModified = false;
						m_context7_set_CarrierToNoiseRatio.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context7_set_CarrierToNoiseRatio != null)
					{
						// Reading the target's getter here happens under the lock, so OldValue
						// matches the value the target held just before this write was dispatched.
						m_context7_set_CarrierToNoiseRatio.OldValue = m_target.CarrierToNoiseRatio;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context7_set_CarrierToNoiseRatio);
					}
					else if (m_target != null)
					{
						m_target.CarrierToNoiseRatio = value;
					}
					else
					{
						base.CarrierToNoiseRatio = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// Same pattern as CarrierToNoiseRatio, with its own context, so writes to the two
		/// properties never overwrite each other's Parameter or OldValue.
		/// </summary>
		public override double EbNo
		{
			get
			{
				double returnValue = 0;
				if (m_target != null)
				{
					returnValue = m_target.EbNo;
				}
				else
				{
					returnValue = base.EbNo;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context9_set_EbNo != null)
					{
						m_context9_set_EbNo.IsReturnValueModified = false;
						m_context9_set_EbNo.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context9_set_EbNo != null)
					{
						m_context9_set_EbNo.OldValue = m_target.EbNo;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context9_set_EbNo);
					}
					else if (m_target != null)
					{
						m_target.EbNo = value;
					}
					else
					{
						base.EbNo = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// Each numeric power or bandwidth property below is forwarded separately; the proxy never
		/// derives one from another, and any relation between them lives in the target or the
		/// interceptor.
		/// </summary>
		public override double CarrierPower
		{
			get
			{
				double returnValue = 0;
				if (m_target != null)
				{
					returnValue = m_target.CarrierPower;
				}
				else
				{
					returnValue = base.CarrierPower;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context11_set_CarrierPower != null)
					{
						m_context11_set_CarrierPower.IsReturnValueModified = false;
						m_context11_set_CarrierPower.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context11_set_CarrierPower != null)
					{
						m_context11_set_CarrierPower.OldValue = m_target.CarrierPower;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context11_set_CarrierPower);
					}
					else if (m_target != null)
					{
						m_target.CarrierPower = value;
					}
					else
					{
						base.CarrierPower = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// The old and new values pass unchanged as doubles, for example OldValue -10.0 and
		/// Parameter { -20.0 }.
		/// </summary>
		public override double TotalNoisePower
		{
			get
			{
				double returnValue = 0;
				if (m_target != null)
				{
					returnValue = m_target.TotalNoisePower;
				}
				else
				{
					returnValue = base.TotalNoisePower;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context13_set_TotalNoisePower != null)
					{
						m_context13_set_TotalNoisePower.IsReturnValueModified = false;
						m_context13_set_TotalNoisePower.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context13_set_TotalNoisePower != null)
					{
						m_context13_set_TotalNoisePower.OldValue = m_target.TotalNoisePower;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context13_set_TotalNoisePower);
					}
					else if (m_target != null)
					{
						m_target.TotalNoisePower = value;
					}
					else
					{
						base.TotalNoisePower = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// An exception thrown by ReplaceSet propagates to the caller after the finally block has
		/// released the lock.
		/// </summary>
		public override double ChannelNoisePower
		{
			get
			{
				double returnValue = 0;
				if (m_target != null)
				{
					returnValue = m_target.ChannelNoisePower;
				}
				else
				{
					returnValue = base.ChannelNoisePower;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context15_set_ChannelNoisePower != null)
					{
						m_context15_set_ChannelNoisePower.IsReturnValueModified = false;
						m_context15_set_ChannelNoisePower.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context15_set_ChannelNoisePower != null)
					{
						m_context15_set_ChannelNoisePower.OldValue = m_target.ChannelNoisePower;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context15_set_ChannelNoisePower);
					}
					else if (m_target != null)
					{
						m_target.ChannelNoisePower = value;
					}
					else
					{
						base.ChannelNoisePower = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// The lock is not reentrant-unsafe: Monitor allows the same thread to enter again, so an
		/// interceptor that writes back through this proxy during ReplaceSet does not deadlock on
		/// itself.
		/// </summary>
		public override double CarrierBandwidth
		{
			get
			{
				double returnValue = 0;
				if (m_target != null)
				{
					returnValue = m_target.CarrierBandwidth;
				}
				else
				{
					returnValue = base.CarrierBandwidth;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context17_set_CarrierBandwidth != null)
					{
						m_context17_set_CarrierBandwidth.IsReturnValueModified = false;
						m_context17_set_CarrierBandwidth.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context17_set_CarrierBandwidth != null)
					{
						m_context17_set_CarrierBandwidth.OldValue = m_target.CarrierBandwidth;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context17_set_CarrierBandwidth);
					}
					else if (m_target != null)
					{
						m_target.CarrierBandwidth = value;
					}
					else
					{
						base.CarrierBandwidth = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// As with the other setters, the context is reused, so interceptor code that keeps it must
		/// copy Parameter and OldValue before the next write to NoiseBandwidth overwrites them.
		/// </summary>
		public override double NoiseBandwidth
		{
			get
			{
				double returnValue = 0;
				if (m_target != null)
				{
					returnValue = m_target.NoiseBandwidth;
				}
				else
				{
					returnValue = base.NoiseBandwidth;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context19_set_NoiseBandwidth != null)
					{
						m_context19_set_NoiseBandwidth.IsReturnValueModified = false;
						m_context19_set_NoiseBandwidth.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context19_set_NoiseBandwidth != null)
					{
						m_context19_set_NoiseBandwidth.OldValue = m_target.NoiseBandwidth;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context19_set_NoiseBandwidth);
					}
					else if (m_target != null)
					{
						m_target.NoiseBandwidth = value;
					}
					else
					{
						base.NoiseBandwidth = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// Forwarded like the other doubles, with no range or sign check in the proxy; zero or
		/// negative rates pass straight on to the interceptor or the target.
		/// </summary>
		public override double CarrierBitRate
		{
			get
			{
				double returnValue = 0;
				if (m_target != null)
				{
					returnValue = m_target.CarrierBitRate;
				}
				else
				{
					returnValue = base.CarrierBitRate;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context21_set_CarrierBitRate != null)
					{
						m_context21_set_CarrierBitRate.IsReturnValueModified = false;
						m_context21_set_CarrierBitRate.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context21_set_CarrierBitRate != null)
					{
						m_context21_set_CarrierBitRate.OldValue = m_target.CarrierBitRate;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context21_set_CarrierBitRate);
					}
					else if (m_target != null)
					{
						m_target.CarrierBitRate = value;
					}
					else
					{
						base.CarrierBitRate = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// The MuxType setting (SUM, CARRIER or NOISE) is passed through the last of the prebuilt
		/// contexts in the same way as the other enum properties.
		/// </summary>
		public override Agilent.SS.Application.FadingApp.MuxType MUX
		{
			get
			{
				Agilent.SS.Application.FadingApp.MuxType returnValue = Agilent.SS.Application.FadingApp.MuxType.SUM;
				if (m_target != null)
				{
					returnValue = m_target.MUX;
				}
				else
				{
					returnValue = base.MUX;
				}
				return returnValue;
			}
			set
			{
				object LockObj = this;
				if (m_interceptor != null)
					LockObj = m_interceptor;
				System.Threading.Monitor.Enter(LockObj);				
				try
				{
					if (m_context23_set_MUX != null)
					{
						m_context23_set_MUX.IsReturnValueModified = false;
						m_context23_set_MUX.Parameter = new object[1] { value };
					}
					if (m_target != null && m_context23_set_MUX != null)
					{
						m_context23_set_MUX.OldValue = m_target.MUX;
					}
					
					if (m_interceptor != null)
					{
						m_interceptor.ReplaceSet(m_context23_set_MUX);
					}
					else if (m_target != null)
					{
						m_target.MUX = value;
					}
					else
					{
						base.MUX = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(LockObj);
				}
			}
		}

		/// <summary>
		/// Returns the interceptor as a plain object, or null if the proxy was built without one.
		/// </summary>
		object IProxyTargetProvider.GetInterceptor()
		{
			return m_interceptor;
		}

		/// <summary>
		/// Returns the wrapped instance, which may be null; in that case the proxy's own base-class
		/// state is what its properties read and write.
		/// </summary>
		object IProxyTargetProvider.GetProxyTarget()
		{
			return m_target;
		}

		/// <summary>
		/// Forwards to the target so the proxy prints as the object it wraps; only when there is no
		/// target does it fall back to the base-class text.
		/// </summary>
		public override string ToString() 
		{
			string returnValue = null;
			if (m_target != null)
			{
				returnValue = m_target.ToString();
			}
			else
			{
				returnValue = base.ToString();
			}
			return returnValue;
		}
	}
}
