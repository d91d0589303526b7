/*
 * Wraps a FadingAppSettings object so that every property write, and every read of the
 * object-typed settings from RandomSeed to AuxPortSetup, can pass through an AppInterceptor. All
 * other members forward to a wrapped target object, or to the proxy's own inherited state when the
 * target is null. The constructor looks up each intercepted accessor by reflection and keeps it in
 * a MethodContext, and each of these is reused on every later call. Each setter takes a lock,
 * fills its context with the new value and the target's current value, and then either hands the
 * context to ReplaceSet or writes the target or base directly. Getters take no lock: scalar
 * getters read the target or base, and object-typed getters call ReplaceGet when an interceptor
 * exists.
 */
using System;
using System.Collections.ObjectModel;
using Agilent.SS.Framework;
using Agilent.SS.Framework.DynamicProxy;
using Agilent.SS.Application;
using Agilent.SS.Application.FadingApp;
using Agilent.SS.Api.Parameters;
using Agilent.SignalSolution.Apps.Fading.Common;

namespace FadingApplication.Generated
{
    /// <summary>
    /// Derives from FadingAppSettings so it can be used wherever one is expected. Every override
    /// picks one of three routes, and for setters the order is interceptor, then m_target, then
    /// base. The inherited base state of the proxy is a separate set of values from m_target's. A
    /// value written to base is not seen through m_target, and a value written to the target is not
    /// seen through base.
    /// </summary>
    public class ProxyFadingAppSettings4 : FadingAppSettings, IProxyTargetProvider
    {

        /// <summary>
        /// The wrapped instance that receives forwarded reads, writes and method calls. It is
        /// assigned only in the constructor and may be null. When it is null, every member falls
        /// back to the base-class state that this proxy holds itself.
        /// </summary>
        FadingAppSettings m_target;

        /// <summary>
        /// When non-null, it takes over every setter through ReplaceSet and every object-typed
        /// getter through ReplaceGet. It is also the lock object for setters, so proxies built with
        /// the same interceptor serialize their writes against one another.
        /// </summary>
        AppInterceptor m_interceptor;

        /// <summary>
        /// Only stored here and returned through IProxyTargetProvider.ProxyClosed. No other member
        /// of this class reads it, so changing it does not by itself change how calls are routed.
        /// </summary>
        bool m_proxyClosed;

        /// <summary>
        /// An opaque value kept for IProxyTargetProvider.ProxyContext. This class never reads or
        /// interprets it.
        /// </summary>
        object m_proxyContext;

        /// <summary>
        /// Each property's MethodContext is built once in the constructor and then reused on every
        /// call. Each call overwrites the same object, so its Parameter and OldValue describe the
        /// current write only while the setter's lock is held.
        /// </summary>
        MethodContext m_context1_set_FaderChannelModel;

        /// <summary>
        /// The numbers in these field names are not continuous and are used only to tell the fields
        /// apart. Nothing in the code indexes or orders anything by them.
        /// </summary>
        MethodContext m_context3_set_MinDelay;

        MethodContext m_context5_set_MaxDelay;

        MethodContext m_context7_set_DelayBinSpacing;

        MethodContext m_context9_set_DwellTime;

        MethodContext m_context11_set_BaseStationInitialDistance;

        MethodContext m_context13_set_BaseStationMinimumDistance;

        MethodContext m_context15_set_TrainSpeed;

        MethodContext m_context17_set_MaximumDopplerFrequency;

        MethodContext m_context19_set_EchoDelay;

        MethodContext m_context21_set_EchoLoss;

        MethodContext m_context23_set_CarrierFrequency;

        /// <summary>
        /// Get contexts exist only for object-typed properties. Scalar getters read m_target or
        /// base without a context, so an interceptor never sees those reads.
        /// </summary>
        MethodContext m_context24_get_RandomSeed;

        /// <summary>
        /// The get and set contexts of one property are distinct objects. Clearing
        /// IsReturnValueModified in a getter does not touch the context a concurrent setter is
        /// filling.
        /// </summary>
        MethodContext m_context25_set_RandomSeed;

        MethodContext m_context27_set_FadingTestFeldsparIndex;

        MethodContext m_context29_set_FadingTestInternalArbState;

        MethodContext m_context31_set_FadingTestInternalPcalState;

        MethodContext m_context33_set_FadingTestInternalArbWaveform;

        MethodContext m_context35_set_FadingTestInternalArbSampleRate;

        MethodContext m_context37_set_FadingTestInternalArbRmsSource;

        MethodContext m_context39_set_FadingTestInternalFctrlBurstSel;

        MethodContext m_context41_set_FadingTestInternalFeldMuxCtrlXMrk0;

        MethodContext m_context43_set_FadingTestInternalFeldMuxCtrlXMarker0;

        MethodContext m_context45_set_FadingTestInternalFeldMuxCtrlXMarker1;

        MethodContext m_context47_set_FadingTestInternalFeldMuxCtrlXMarker2;

        MethodContext m_context49_set_FadingTestInternalFeldMuxCtrlXMarker3;

        MethodContext m_context50_get_RealTimeAwgn;

        MethodContext m_context51_set_RealTimeAwgn;

        /// <summary>
        /// Paired with the set context below: reads of FadingPathsCollection go through ReplaceGet
        /// with this object, and replacing the whole collection goes through ReplaceSet with the
        /// other.
        /// </summary>
        MethodContext m_context52_get_FadingPathsCollection;

        MethodContext m_context53_set_FadingPathsCollection;

        /// <summary>
        /// From Baseband onward, both contexts of each property point to accessors looked up on
        /// WaveformSettings rather than FadingAppSettings.
        /// </summary>
        MethodContext m_context55_get_Baseband;

        MethodContext m_context56_set_Baseband;

        MethodContext m_context57_get_Sync;

        MethodContext m_context58_set_Sync;

        MethodContext m_context59_get_Awgn;

        MethodContext m_context60_set_Awgn;

        MethodContext m_context61_get_MarkerRouting;

        MethodContext m_context62_set_MarkerRouting;

        MethodContext m_context63_get_AlcSetup;

        MethodContext m_context64_set_AlcSetup;

        MethodContext m_context67_get_AuxPortSetup;

        MethodContext m_context68_set_AuxPortSetup;

        /// <summary>
        /// Neither argument is checked. A null target makes every member use the proxy's own base
        /// state. A null interceptor makes setters write directly and makes object-typed getters
        /// return base values. The implicit base constructor runs before this body, so the base
        /// state starts as that constructor leaves it.
        /// </summary>
        public ProxyFadingAppSettings4 (FadingAppSettings target, AppInterceptor interceptor)

        {
            m_target = target;
            m_interceptor = interceptor;
            // Reused for every lookup. Each GetMethod call overwrites it just before the matching
            // MethodContext is built from it.
            System.Reflection.MethodInfo info;
            // GetMethod matches the public method by name and exact parameter types, here a single
            // FadingSISOModel. If the setter's type ever changes, the Type array must change with
            // it, or the lookup finds no match and returns null.
            info = typeof(FadingAppSettings).GetMethod("set_FaderChannelModel",  new Type[] {typeof(FadingSISOModel)} );
            // Each context is built from the target, the accessor's MethodInfo and this proxy. An
            // interceptor given the context therefore receives the object being proxied as well as
            // the proxy.
            m_context1_set_FaderChannelModel = new MethodContext(m_target, info, this);
            // Double-valued setters are looked up with typeof(double), which is the same type as
            // the System.Double used in the overrides below.
            info = typeof(FadingAppSettings).GetMethod("set_MinDelay",  new Type[] {typeof(double)} );
            m_context3_set_MinDelay = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_MaxDelay",  new Type[] {typeof(double)} );
            m_context5_set_MaxDelay = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_DelayBinSpacing",  new Type[] {typeof(double)} );
            m_context7_set_DelayBinSpacing = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_DwellTime",  new Type[] {typeof(double)} );
            m_context9_set_DwellTime = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_BaseStationInitialDistance",  new Type[] {typeof(double)} );
            m_context11_set_BaseStationInitialDistance = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_BaseStationMinimumDistance",  new Type[] {typeof(double)} );
            m_context13_set_BaseStationMinimumDistance = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_TrainSpeed",  new Type[] {typeof(double)} );
            m_context15_set_TrainSpeed = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_MaximumDopplerFrequency",  new Type[] {typeof(double)} );
            m_context17_set_MaximumDopplerFrequency = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_EchoDelay",  new Type[] {typeof(double)} );
            m_context19_set_EchoDelay = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_EchoLoss",  new Type[] {typeof(double)} );
            m_context21_set_EchoLoss = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_CarrierFrequency",  new Type[] {typeof(double)} );
            m_context23_set_CarrierFrequency = new MethodContext(m_target, info, this);
            // Getters take no arguments, so the lookup passes an empty Type array to match the
            // parameterless get_RandomSeed accessor.
            info = typeof(FadingAppSettings).GetMethod("get_RandomSeed",  new Type[] {} );
            m_context24_get_RandomSeed = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_RandomSeed",  new Type[] {typeof(FadingBitSeedSettings)} );
            m_context25_set_RandomSeed = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestFeldsparIndex",  new Type[] {typeof(int)} );
            m_context27_set_FadingTestFeldsparIndex = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalArbState",  new Type[] {typeof(bool)} );
            m_context29_set_FadingTestInternalArbState = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalPcalState",  new Type[] {typeof(bool)} );
            m_context31_set_FadingTestInternalPcalState = new MethodContext(m_target, info, this);
            // The string overload is matched here; a setter declared with any other parameter type
            // would not be found by this lookup.
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalArbWaveform",  new Type[] {typeof(string)} );
            m_context33_set_FadingTestInternalArbWaveform = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalArbSampleRate",  new Type[] {typeof(double)} );
            m_context35_set_FadingTestInternalArbSampleRate = new MethodContext(m_target, info, this);
            // The setter for FadingTestInternalArbRmsSource is matched on the enum type
            // InputRmsSourceEnum, not on its underlying integer type.
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalArbRmsSource",  new Type[] {typeof(InputRmsSourceEnum)} );
            m_context37_set_FadingTestInternalArbRmsSource = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalFctrlBurstSel",  new Type[] {typeof(int)} );
            m_context39_set_FadingTestInternalFctrlBurstSel = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalFeldMuxCtrlXMrk0",  new Type[] {typeof(int)} );
            m_context41_set_FadingTestInternalFeldMuxCtrlXMrk0 = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalFeldMuxCtrlXMarker0",  new Type[] {typeof(int)} );
            m_context43_set_FadingTestInternalFeldMuxCtrlXMarker0 = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalFeldMuxCtrlXMarker1",  new Type[] {typeof(int)} );
            m_context45_set_FadingTestInternalFeldMuxCtrlXMarker1 = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalFeldMuxCtrlXMarker2",  new Type[] {typeof(int)} );
            m_context47_set_FadingTestInternalFeldMuxCtrlXMarker2 = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_FadingTestInternalFeldMuxCtrlXMarker3",  new Type[] {typeof(int)} );
            m_context49_set_FadingTestInternalFeldMuxCtrlXMarker3 = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("get_RealTimeAwgn",  new Type[] {} );
            m_context50_get_RealTimeAwgn = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("set_RealTimeAwgn",  new Type[] {typeof(RealTimeAWGN)} );
            m_context51_set_RealTimeAwgn = new MethodContext(m_target, info, this);
            info = typeof(FadingAppSettings).GetMethod("get_FadingPathsCollection",  new Type[] {} );
            m_context52_get_FadingPathsCollection = new MethodContext(m_target, info, this);
            // The closed generic Collection<FadingAppPathSettings> must match exactly. A setter
            // declared with an interface or another collection type would not be found.
            info = typeof(FadingAppSettings).GetMethod("set_FadingPathsCollection",  new Type[] {typeof(Collection<FadingAppPathSettings>)} );
            m_context53_set_FadingPathsCollection = new MethodContext(m_target, info, this);
            // This lookup and the ones after it reflect over WaveformSettings, not
            // FadingAppSettings. The resulting MethodInfo is still paired with m_target and this
            // proxy like all the others.
            info = typeof(WaveformSettings).GetMethod("get_Baseband",  new Type[] {} );
            m_context55_get_Baseband = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("set_Baseband",  new Type[] {typeof(Baseband)} );
            m_context56_set_Baseband = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("get_Sync",  new Type[] {} );
            m_context57_get_Sync = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("set_Sync",  new Type[] {typeof(IQOutputSyncParameters)} );
            m_context58_set_Sync = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("get_Awgn",  new Type[] {} );
            m_context59_get_Awgn = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("set_Awgn",  new Type[] {typeof(AwgnParameters)} );
            m_context60_set_Awgn = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("get_MarkerRouting",  new Type[] {} );
            m_context61_get_MarkerRouting = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("set_MarkerRouting",  new Type[] {typeof(MarkerRoutingParameters)} );
            m_context62_set_MarkerRouting = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("get_AlcSetup",  new Type[] {} );
            m_context63_get_AlcSetup = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("set_AlcSetup",  new Type[] {typeof(AlcParameters)} );
            m_context64_set_AlcSetup = new MethodContext(m_target, info, this);
            info = typeof(WaveformSettings).GetMethod("get_AuxPortSetup",  new Type[] {} );
            m_context67_get_AuxPortSetup = new MethodContext(m_target, info, this);
            // Last lookup. After this, every context field has been assigned, and no other member
            // of the class writes any of them.
            info = typeof(WaveformSettings).GetMethod("set_AuxPortSetup",  new Type[] {typeof(AuxPortChannelSettings)} );
            m_context68_set_AuxPortSetup = new MethodContext(m_target, info, this);
        }

        /// <summary>
        /// Explicit implementation, so the flag can be reached only through an IProxyTargetProvider
        /// reference. It is a plain read and write of the field, with no lock.
        /// </summary>
        bool IProxyTargetProvider.ProxyClosed
        {
            get
            {
                return this.m_proxyClosed;
            }
            set
            {
                this.m_proxyClosed = value;
            }
        }

        /// <summary>
        /// Also explicit and unlocked. Whatever object is stored is returned unchanged.
        /// </summary>
        object IProxyTargetProvider.ProxyContext
        {
            get
            {
                return this.m_proxyContext;
            }
            set
            {
                this.m_proxyContext = value;
            }
        }

        /// <summary>
        /// Reads go around the interceptor while writes go through it. A value that ReplaceSet
        /// stores elsewhere is therefore visible here only if it reaches m_target or base.
        /// </summary>
        public override 
        Agilent.SignalSolution.Apps.Fading.Common.FadingSISOModel FaderChannelModel
            
        {
            get
            {
                // The default is always overwritten by one of the two branches below; it only
                // satisfies definite assignment.
                Agilent.SignalSolution.Apps.Fading.Common.FadingSISOModel retValue = default(Agilent.SignalSolution.Apps.Fading.Common.FadingSISOModel);
                // A target, when present, always wins on reads, and base.FaderChannelModel is then
                // never consulted.
                if (m_target != null)
                {
                    retValue = m_target.FaderChannelModel;
                }
                else
                    retValue = base.FaderChannelModel;
                return retValue;
            }
            set
            {
                // The lock is the shared interceptor when one exists, otherwise this proxy. With
                // two proxies on one interceptor, a write to one blocks writes to the other.
                // Without an interceptor, each proxy locks only itself, and outside code that
                // locks the proxy contends with it too.
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    // The context is filled first so that ReplaceSet sees this call's data.
                    // IsReturnValueModified is cleared because the reused object would otherwise
                    // still carry the previous call's flag.
                    if (this.m_context1_set_FaderChannelModel != null)
                    {
                        this.m_context1_set_FaderChannelModel.IsReturnValueModified = false;
                        // A new one-element array holds the incoming value on each call. The
                        // previous call's array is replaced, not changed in place.
                        this.m_context1_set_FaderChannelModel.Parameter = new object[] {value};
                    }
                    // OldValue is read from m_target's own getter, not this proxy's, so recording
                    // it is not intercepted. It must come before any write below, or it would
                    // capture the new value instead of the old one.
                    if ((this.m_target != null) && (this.m_context1_set_FaderChannelModel != null))
                    {
                        this.m_context1_set_FaderChannelModel.OldValue = this.m_target.FaderChannelModel;
                    }
                    // The interceptor takes precedence over the target. When present, this setter
                    // makes no direct write and returns after ReplaceSet, so whether m_target
                    // changes is up to ReplaceSet.
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context1_set_FaderChannelModel);
                        return;
                    }
                    // Reached only without an interceptor. It writes the target and returns, which
                    // leaves the proxy's base state untouched.
                    if (this.m_target != null)
                    {
                        this.m_target.FaderChannelModel = value;
                        return;
                    }
                    // The last resort when both interceptor and target are null. Later reads
                    // return this base value, because the getter falls back to base in the same
                    // case.
                    base.FaderChannelModel = value;
                }
            }
        }

        /// <summary>
        /// Example: m_target.MinDelay is 1.0 and an interceptor is present. Setting 2.5 leaves the
        /// context with Parameter {2.5}, OldValue 1.0 and IsReturnValueModified false, then calls
        /// ReplaceSet. Without an interceptor, 2.5 is written straight to m_target.MinDelay.
        /// </summary>
        public override System.Double MinDelay
        {
            get
            {
                System.Double retValue = default(System.Double);
                // Returns the target's value unchanged. Nothing in this proxy compares MinDelay
                // with MaxDelay or clamps it to a range.
                if (m_target != null)
                {
                    retValue = m_target.MinDelay;
                }
                else
                    retValue = base.MinDelay;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context3_set_MinDelay != null)
                    {
                        this.m_context3_set_MinDelay.IsReturnValueModified = false;
                        // The double is boxed into the object array, so code reading Parameter[0]
                        // must unbox it as double.
                        this.m_context3_set_MinDelay.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context3_set_MinDelay != null))
                    {
                        this.m_context3_set_MinDelay.OldValue = this.m_target.MinDelay;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context3_set_MinDelay);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.MinDelay = value;
                        return;
                    }
                    base.MinDelay = value;
                }
            }
        }

        /// <summary>
        /// Routed the same way as MinDelay but through its own context. The two delays are written
        /// independently, and no order between them is enforced here.
        /// </summary>
        public override System.Double MaxDelay
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.MaxDelay;
                }
                else
                    retValue = base.MaxDelay;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context5_set_MaxDelay != null)
                    {
                        this.m_context5_set_MaxDelay.IsReturnValueModified = false;
                        this.m_context5_set_MaxDelay.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context5_set_MaxDelay != null))
                    {
                        this.m_context5_set_MaxDelay.OldValue = this.m_target.MaxDelay;
                    }
                    // Returning right after ReplaceSet means neither m_target nor base is written
                    // by this method in the intercepted case.
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context5_set_MaxDelay);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.MaxDelay = value;
                        return;
                    }
                    base.MaxDelay = value;
                }
            }
        }

        /// <summary>
        /// When a target exists, this proxy never reads or writes base.DelayBinSpacing. Any value
        /// held in the base state then stays at whatever the base constructor set.
        /// </summary>
        public override System.Double DelayBinSpacing
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.DelayBinSpacing;
                }
                else
                    retValue = base.DelayBinSpacing;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context7_set_DelayBinSpacing != null)
                    {
                        this.m_context7_set_DelayBinSpacing.IsReturnValueModified = false;
                        this.m_context7_set_DelayBinSpacing.Parameter = new object[] {value};
                    }
                    // Both conditions are needed. With no target there is no old value to read,
                    // and with no context there is nowhere to store it.
                    if ((this.m_target != null) && (this.m_context7_set_DelayBinSpacing != null))
                    {
                        this.m_context7_set_DelayBinSpacing.OldValue = this.m_target.DelayBinSpacing;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context7_set_DelayBinSpacing);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.DelayBinSpacing = value;
                        return;
                    }
                    base.DelayBinSpacing = value;
                }
            }
        }

        /// <summary>
        /// Example with a target and no interceptor: setting 0.5 stores Parameter {0.5} and the
        /// target's previous DwellTime in the context, then assigns 0.5 to m_target.DwellTime. The
        /// context is filled even though nothing reads it on this branch.
        /// </summary>
        public override System.Double DwellTime
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.DwellTime;
                }
                else
                    retValue = base.DwellTime;
                return retValue;
            }
            set
            {
                // The lock covers the context update, the OldValue read and the write. Two
                // concurrent setters of the same property therefore cannot mix one call's
                // Parameter with another call's OldValue.
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context9_set_DwellTime != null)
                    {
                        this.m_context9_set_DwellTime.IsReturnValueModified = false;
                        this.m_context9_set_DwellTime.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context9_set_DwellTime != null))
                    {
                        this.m_context9_set_DwellTime.OldValue = this.m_target.DwellTime;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context9_set_DwellTime);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.DwellTime = value;
                        return;
                    }
                    base.DwellTime = value;
                }
            }
        }

        /// <summary>
        /// The getter takes no lock. A read racing a setter on another thread sees the value either
        /// before or after the write, depending on timing.
        /// </summary>
        public override System.Double BaseStationInitialDistance
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.BaseStationInitialDistance;
                }
                else
                    retValue = base.BaseStationInitialDistance;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    // The constructor always assigns this context and nothing else in the class
                    // writes it, so for a constructed proxy this null check always passes.
                    if (this.m_context11_set_BaseStationInitialDistance != null)
                    {
                        this.m_context11_set_BaseStationInitialDistance.IsReturnValueModified = false;
                        this.m_context11_set_BaseStationInitialDistance.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context11_set_BaseStationInitialDistance != null))
                    {
                        this.m_context11_set_BaseStationInitialDistance.OldValue = this.m_target.BaseStationInitialDistance;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context11_set_BaseStationInitialDistance);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.BaseStationInitialDistance = value;
                        return;
                    }
                    base.BaseStationInitialDistance = value;
                }
            }
        }

        /// <summary>
        /// Initial and minimum distance are set independently. This proxy checks no relation
        /// between them, and any coupling between them is left to the target, the base class or the
        /// interceptor.
        /// </summary>
        public override System.Double BaseStationMinimumDistance
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.BaseStationMinimumDistance;
                }
                else
                    retValue = base.BaseStationMinimumDistance;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context13_set_BaseStationMinimumDistance != null)
                    {
                        this.m_context13_set_BaseStationMinimumDistance.IsReturnValueModified = false;
                        this.m_context13_set_BaseStationMinimumDistance.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context13_set_BaseStationMinimumDistance != null))
                    {
                        this.m_context13_set_BaseStationMinimumDistance.OldValue = this.m_target.BaseStationMinimumDistance;
                    }
                    // Only the context travels to ReplaceSet. The new distance reaches the
                    // interceptor solely as Parameter[0], and the previous one solely as OldValue.
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context13_set_BaseStationMinimumDistance);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.BaseStationMinimumDistance = value;
                        return;
                    }
                    base.BaseStationMinimumDistance = value;
                }
            }
        }

        /// <summary>
        /// Example with both m_interceptor and m_target null: setting 30.0 locks on the proxy,
        /// fills Parameter {30.0}, skips OldValue, and writes base.TrainSpeed. The getter then
        /// returns that value.
        /// </summary>
        public override System.Double TrainSpeed
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.TrainSpeed;
                }
                else
                    retValue = base.TrainSpeed;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context15_set_TrainSpeed != null)
                    {
                        this.m_context15_set_TrainSpeed.IsReturnValueModified = false;
                        this.m_context15_set_TrainSpeed.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context15_set_TrainSpeed != null))
                    {
                        // The OldValue read runs inside the lock. A concurrent TrainSpeed write
                        // cannot slip in between reading the old speed and handing the new one on.
                        this.m_context15_set_TrainSpeed.OldValue = this.m_target.TrainSpeed;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context15_set_TrainSpeed);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.TrainSpeed = value;
                        return;
                    }
                    base.TrainSpeed = value;
                }
            }
        }

        /// <summary>
        /// Written on its own. Setting TrainSpeed or CarrierFrequency through this proxy does not
        /// change this value, and setting this one does not change them.
        /// </summary>
        public override System.Double MaximumDopplerFrequency
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.MaximumDopplerFrequency;
                }
                else
                    retValue = base.MaximumDopplerFrequency;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context17_set_MaximumDopplerFrequency != null)
                    {
                        this.m_context17_set_MaximumDopplerFrequency.IsReturnValueModified = false;
                        this.m_context17_set_MaximumDopplerFrequency.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context17_set_MaximumDopplerFrequency != null))
                    {
                        this.m_context17_set_MaximumDopplerFrequency.OldValue = this.m_target.MaximumDopplerFrequency;
                    }
                    // Once an interceptor exists, no Doppler value set through this proxy reaches
                    // m_target or base except by way of ReplaceSet.
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context17_set_MaximumDopplerFrequency);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.MaximumDopplerFrequency = value;
                        return;
                    }
                    base.MaximumDopplerFrequency = value;
                }
            }
        }

        /// <summary>
        /// EchoDelay and EchoLoss each have their own context. A caller setting both makes two
        /// separate calls, each taking and releasing the lock.
        /// </summary>
        public override System.Double EchoDelay
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.EchoDelay;
                }
                else
                    retValue = base.EchoDelay;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context19_set_EchoDelay != null)
                    {
                        this.m_context19_set_EchoDelay.IsReturnValueModified = false;
                        this.m_context19_set_EchoDelay.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context19_set_EchoDelay != null))
                    {
                        this.m_context19_set_EchoDelay.OldValue = this.m_target.EchoDelay;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context19_set_EchoDelay);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.EchoDelay = value;
                        return;
                    }
                    base.EchoDelay = value;
                }
            }
        }

        /// <summary>
        /// The getter returns m_target.EchoLoss when a target exists, even if the last ReplaceSet
        /// for this property did not write the target.
        /// </summary>
        public override System.Double EchoLoss
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.EchoLoss;
                }
                else
                    retValue = base.EchoLoss;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context21_set_EchoLoss != null)
                    {
                        this.m_context21_set_EchoLoss.IsReturnValueModified = false;
                        this.m_context21_set_EchoLoss.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context21_set_EchoLoss != null))
                    {
                        this.m_context21_set_EchoLoss.OldValue = this.m_target.EchoLoss;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context21_set_EchoLoss);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.EchoLoss = value;
                        return;
                    }
                    base.EchoLoss = value;
                }
            }
        }

        /// <summary>
        /// The scalar getters end here. From RandomSeed on, reads of object-typed settings also
        /// pass through the interceptor.
        /// </summary>
        public override System.Double CarrierFrequency
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.CarrierFrequency;
                }
                else
                    retValue = base.CarrierFrequency;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context23_set_CarrierFrequency != null)
                    {
                        this.m_context23_set_CarrierFrequency.IsReturnValueModified = false;
                        this.m_context23_set_CarrierFrequency.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context23_set_CarrierFrequency != null))
                    {
                        this.m_context23_set_CarrierFrequency.OldValue = this.m_target.CarrierFrequency;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context23_set_CarrierFrequency);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.CarrierFrequency = value;
                        return;
                    }
                    base.CarrierFrequency = value;
                }
            }
        }

        /// <summary>
        /// The getter is also intercepted. With an interceptor, the value comes from ReplaceGet;
        /// without one, it comes from base.RandomSeed. Unlike the scalar getters, it never reads
        /// m_target, so a proxy with a target but no interceptor returns its own base value here.
        /// </summary>
        public override 
        Agilent.SS.Application.FadingApp.FadingBitSeedSettings RandomSeed
            
        {
            get
            {
                Agilent.SS.Application.FadingApp.FadingBitSeedSettings retValue = default(Agilent.SS.Application.FadingApp.FadingBitSeedSettings);
                // The get context is reused, so its flag is cleared before each read, just as the
                // setters clear theirs.
                if (this.m_context24_get_RandomSeed != null)
                {
                    this.m_context24_get_RandomSeed.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    // ReplaceGet returns object. The explicit cast throws InvalidCastException if
                    // it hands back an object of another type.
                    retValue = (Agilent.SS.Application.FadingApp.FadingBitSeedSettings)m_interceptor.ReplaceGet(this.m_context24_get_RandomSeed);
                }
                else
                {
                    // Reached only without an interceptor, and m_target is not consulted here even
                    // when one is set.
                    retValue = base.RandomSeed;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context25_set_RandomSeed != null)
                    {
                        this.m_context25_set_RandomSeed.IsReturnValueModified = false;
                        this.m_context25_set_RandomSeed.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context25_set_RandomSeed != null))
                    {
                        // OldValue comes straight from m_target's getter. Recording it therefore
                        // does not go through this proxy's intercepted getter or ReplaceGet.
                        this.m_context25_set_RandomSeed.OldValue = this.m_target.RandomSeed;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context25_set_RandomSeed);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.RandomSeed = value;
                        return;
                    }
                    base.RandomSeed = value;
                }
            }
        }

        /// <summary>
        /// An int property routed like the doubles. The boxed Int32 in Parameter must be unboxed as
        /// int, not as long or any other integer type.
        /// </summary>
        public override System.Int32 FadingTestFeldsparIndex
        {
            get
            {
                System.Int32 retValue = default(System.Int32);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestFeldsparIndex;
                }
                else
                    retValue = base.FadingTestFeldsparIndex;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context27_set_FadingTestFeldsparIndex != null)
                    {
                        this.m_context27_set_FadingTestFeldsparIndex.IsReturnValueModified = false;
                        this.m_context27_set_FadingTestFeldsparIndex.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context27_set_FadingTestFeldsparIndex != null))
                    {
                        this.m_context27_set_FadingTestFeldsparIndex.OldValue = this.m_target.FadingTestFeldsparIndex;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context27_set_FadingTestFeldsparIndex);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestFeldsparIndex = value;
                        return;
                    }
                    base.FadingTestFeldsparIndex = value;
                }
            }
        }

        /// <summary>
        /// The new state is boxed as a bool. Comparing Parameter[0] with OldValue shows whether
        /// this write actually changes the target's state, for example true over true.
        /// </summary>
        public override System.Boolean FadingTestInternalArbState
        {
            get
            {
                System.Boolean retValue = default(System.Boolean);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalArbState;
                }
                else
                    retValue = base.FadingTestInternalArbState;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context29_set_FadingTestInternalArbState != null)
                    {
                        this.m_context29_set_FadingTestInternalArbState.IsReturnValueModified = false;
                        this.m_context29_set_FadingTestInternalArbState.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context29_set_FadingTestInternalArbState != null))
                    {
                        this.m_context29_set_FadingTestInternalArbState.OldValue = this.m_target.FadingTestInternalArbState;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context29_set_FadingTestInternalArbState);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalArbState = value;
                        return;
                    }
                    base.FadingTestInternalArbState = value;
                }
            }
        }

        /// <summary>
        /// Same routing as FadingTestInternalArbState. The two flags use separate contexts, so
        /// setting one records nothing about the other.
        /// </summary>
        public override System.Boolean FadingTestInternalPcalState
        {
            get
            {
                System.Boolean retValue = default(System.Boolean);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalPcalState;
                }
                else
                    retValue = base.FadingTestInternalPcalState;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context31_set_FadingTestInternalPcalState != null)
                    {
                        this.m_context31_set_FadingTestInternalPcalState.IsReturnValueModified = false;
                        this.m_context31_set_FadingTestInternalPcalState.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context31_set_FadingTestInternalPcalState != null))
                    {
                        this.m_context31_set_FadingTestInternalPcalState.OldValue = this.m_target.FadingTestInternalPcalState;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context31_set_FadingTestInternalPcalState);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalPcalState = value;
                        return;
                    }
                    base.FadingTestInternalPcalState = value;
                }
            }
        }

        /// <summary>
        /// The string may be null. A null value becomes a null element in Parameter and is passed
        /// unchanged to ReplaceSet, the target or base, because this proxy does not validate it.
        /// </summary>
        public override System.String FadingTestInternalArbWaveform
        {
            get
            {
                // default(System.String) is null, but it is always replaced by the target's or
                // base's value before returning.
                System.String retValue = default(System.String);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalArbWaveform;
                }
                else
                    retValue = base.FadingTestInternalArbWaveform;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context33_set_FadingTestInternalArbWaveform != null)
                    {
                        this.m_context33_set_FadingTestInternalArbWaveform.IsReturnValueModified = false;
                        this.m_context33_set_FadingTestInternalArbWaveform.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context33_set_FadingTestInternalArbWaveform != null))
                    {
                        this.m_context33_set_FadingTestInternalArbWaveform.OldValue = this.m_target.FadingTestInternalArbWaveform;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context33_set_FadingTestInternalArbWaveform);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalArbWaveform = value;
                        return;
                    }
                    base.FadingTestInternalArbWaveform = value;
                }
            }
        }

        /// <summary>
        /// Example: with a target at 1.0e6 and an interceptor, setting 2.0e6 records Parameter
        /// {2.0e6} and OldValue 1.0e6. The target's sample rate stays whatever ReplaceSet leaves.
        /// </summary>
        public override System.Double FadingTestInternalArbSampleRate
        {
            get
            {
                System.Double retValue = default(System.Double);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalArbSampleRate;
                }
                else
                    retValue = base.FadingTestInternalArbSampleRate;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context35_set_FadingTestInternalArbSampleRate != null)
                    {
                        this.m_context35_set_FadingTestInternalArbSampleRate.IsReturnValueModified = false;
                        this.m_context35_set_FadingTestInternalArbSampleRate.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context35_set_FadingTestInternalArbSampleRate != null))
                    {
                        this.m_context35_set_FadingTestInternalArbSampleRate.OldValue = this.m_target.FadingTestInternalArbSampleRate;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context35_set_FadingTestInternalArbSampleRate);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalArbSampleRate = value;
                        return;
                    }
                    base.FadingTestInternalArbSampleRate = value;
                }
            }
        }

        /// <summary>
        /// An enum property. The value is boxed as InputRmsSourceEnum, so Parameter[0] unboxes as
        /// that enum or as its underlying integer type.
        /// </summary>
        public override 
        Agilent.SS.Application.InputRmsSourceEnum FadingTestInternalArbRmsSource
            
        {
            get
            {
                // default gives the enum's zero value, which is always overwritten by the target's
                // or base's value.
                Agilent.SS.Application.InputRmsSourceEnum retValue = default(Agilent.SS.Application.InputRmsSourceEnum);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalArbRmsSource;
                }
                else
                    retValue = base.FadingTestInternalArbRmsSource;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context37_set_FadingTestInternalArbRmsSource != null)
                    {
                        this.m_context37_set_FadingTestInternalArbRmsSource.IsReturnValueModified = false;
                        this.m_context37_set_FadingTestInternalArbRmsSource.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context37_set_FadingTestInternalArbRmsSource != null))
                    {
                        this.m_context37_set_FadingTestInternalArbRmsSource.OldValue = this.m_target.FadingTestInternalArbRmsSource;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context37_set_FadingTestInternalArbRmsSource);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalArbRmsSource = value;
                        return;
                    }
                    base.FadingTestInternalArbRmsSource = value;
                }
            }
        }

        /// <summary>
        /// Each Fctrl, FeldMux and Marker property that follows is an independent int. This proxy
        /// neither cross-checks them nor limits them to a range.
        /// </summary>
        public override System.Int32 FadingTestInternalFctrlBurstSel
        {
            get
            {
                System.Int32 retValue = default(System.Int32);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalFctrlBurstSel;
                }
                else
                    retValue = base.FadingTestInternalFctrlBurstSel;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context39_set_FadingTestInternalFctrlBurstSel != null)
                    {
                        this.m_context39_set_FadingTestInternalFctrlBurstSel.IsReturnValueModified = false;
                        this.m_context39_set_FadingTestInternalFctrlBurstSel.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context39_set_FadingTestInternalFctrlBurstSel != null))
                    {
                        this.m_context39_set_FadingTestInternalFctrlBurstSel.OldValue = this.m_target.FadingTestInternalFctrlBurstSel;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context39_set_FadingTestInternalFctrlBurstSel);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalFctrlBurstSel = value;
                        return;
                    }
                    base.FadingTestInternalFctrlBurstSel = value;
                }
            }
        }

        /// <summary>
        /// FadingTestInternalFeldMuxCtrlXMrk0 and FadingTestInternalFeldMuxCtrlXMarker0 are
        /// separate properties with separate contexts. Setting one here does not touch the other.
        /// </summary>
        public override System.Int32 FadingTestInternalFeldMuxCtrlXMrk0
        {
            get
            {
                System.Int32 retValue = default(System.Int32);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalFeldMuxCtrlXMrk0;
                }
                else
                    retValue = base.FadingTestInternalFeldMuxCtrlXMrk0;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context41_set_FadingTestInternalFeldMuxCtrlXMrk0 != null)
                    {
                        this.m_context41_set_FadingTestInternalFeldMuxCtrlXMrk0.IsReturnValueModified = false;
                        this.m_context41_set_FadingTestInternalFeldMuxCtrlXMrk0.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context41_set_FadingTestInternalFeldMuxCtrlXMrk0 != null))
                    {
                        this.m_context41_set_FadingTestInternalFeldMuxCtrlXMrk0.OldValue = this.m_target.FadingTestInternalFeldMuxCtrlXMrk0;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context41_set_FadingTestInternalFeldMuxCtrlXMrk0);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalFeldMuxCtrlXMrk0 = value;
                        return;
                    }
                    base.FadingTestInternalFeldMuxCtrlXMrk0 = value;
                }
            }
        }

        /// <summary>
        /// The four Marker properties differ only in which member and context they use. Each write
        /// is serialized by the same lock object.
        /// </summary>
        public override System.Int32 FadingTestInternalFeldMuxCtrlXMarker0
        {
            get
            {
                System.Int32 retValue = default(System.Int32);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalFeldMuxCtrlXMarker0;
                }
                else
                    retValue = base.FadingTestInternalFeldMuxCtrlXMarker0;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context43_set_FadingTestInternalFeldMuxCtrlXMarker0 != null)
                    {
                        this.m_context43_set_FadingTestInternalFeldMuxCtrlXMarker0.IsReturnValueModified = false;
                        this.m_context43_set_FadingTestInternalFeldMuxCtrlXMarker0.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context43_set_FadingTestInternalFeldMuxCtrlXMarker0 != null))
                    {
                        this.m_context43_set_FadingTestInternalFeldMuxCtrlXMarker0.OldValue = this.m_target.FadingTestInternalFeldMuxCtrlXMarker0;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context43_set_FadingTestInternalFeldMuxCtrlXMarker0);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalFeldMuxCtrlXMarker0 = value;
                        return;
                    }
                    base.FadingTestInternalFeldMuxCtrlXMarker0 = value;
                }
            }
        }

        /// <summary>
        /// An interceptor sees this write as the context for
        /// set_FadingTestInternalFeldMuxCtrlXMarker1, so it can tell the four marker setters apart
        /// by the MethodInfo stored in the context.
        /// </summary>
        public override System.Int32 FadingTestInternalFeldMuxCtrlXMarker1
        {
            get
            {
                System.Int32 retValue = default(System.Int32);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalFeldMuxCtrlXMarker1;
                }
                else
                    retValue = base.FadingTestInternalFeldMuxCtrlXMarker1;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context45_set_FadingTestInternalFeldMuxCtrlXMarker1 != null)
                    {
                        this.m_context45_set_FadingTestInternalFeldMuxCtrlXMarker1.IsReturnValueModified = false;
                        this.m_context45_set_FadingTestInternalFeldMuxCtrlXMarker1.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context45_set_FadingTestInternalFeldMuxCtrlXMarker1 != null))
                    {
                        this.m_context45_set_FadingTestInternalFeldMuxCtrlXMarker1.OldValue = this.m_target.FadingTestInternalFeldMuxCtrlXMarker1;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context45_set_FadingTestInternalFeldMuxCtrlXMarker1);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalFeldMuxCtrlXMarker1 = value;
                        return;
                    }
                    base.FadingTestInternalFeldMuxCtrlXMarker1 = value;
                }
            }
        }

        /// <summary>
        /// With no target, the value lives only in the proxy's base state and the getter returns it
        /// from there.
        /// </summary>
        public override System.Int32 FadingTestInternalFeldMuxCtrlXMarker2
        {
            get
            {
                System.Int32 retValue = default(System.Int32);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalFeldMuxCtrlXMarker2;
                }
                else
                    retValue = base.FadingTestInternalFeldMuxCtrlXMarker2;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context47_set_FadingTestInternalFeldMuxCtrlXMarker2 != null)
                    {
                        this.m_context47_set_FadingTestInternalFeldMuxCtrlXMarker2.IsReturnValueModified = false;
                        this.m_context47_set_FadingTestInternalFeldMuxCtrlXMarker2.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context47_set_FadingTestInternalFeldMuxCtrlXMarker2 != null))
                    {
                        this.m_context47_set_FadingTestInternalFeldMuxCtrlXMarker2.OldValue = this.m_target.FadingTestInternalFeldMuxCtrlXMarker2;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context47_set_FadingTestInternalFeldMuxCtrlXMarker2);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalFeldMuxCtrlXMarker2 = value;
                        return;
                    }
                    base.FadingTestInternalFeldMuxCtrlXMarker2 = value;
                }
            }
        }

        /// <summary>
        /// The last int marker property. As with the others, OldValue is recorded only when a
        /// target exists.
        /// </summary>
        public override System.Int32 FadingTestInternalFeldMuxCtrlXMarker3
        {
            get
            {
                System.Int32 retValue = default(System.Int32);
                if (m_target != null)
                {
                    retValue = m_target.FadingTestInternalFeldMuxCtrlXMarker3;
                }
                else
                    retValue = base.FadingTestInternalFeldMuxCtrlXMarker3;
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context49_set_FadingTestInternalFeldMuxCtrlXMarker3 != null)
                    {
                        this.m_context49_set_FadingTestInternalFeldMuxCtrlXMarker3.IsReturnValueModified = false;
                        this.m_context49_set_FadingTestInternalFeldMuxCtrlXMarker3.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context49_set_FadingTestInternalFeldMuxCtrlXMarker3 != null))
                    {
                        this.m_context49_set_FadingTestInternalFeldMuxCtrlXMarker3.OldValue = this.m_target.FadingTestInternalFeldMuxCtrlXMarker3;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context49_set_FadingTestInternalFeldMuxCtrlXMarker3);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingTestInternalFeldMuxCtrlXMarker3 = value;
                        return;
                    }
                    base.FadingTestInternalFeldMuxCtrlXMarker3 = value;
                }
            }
        }

        /// <summary>
        /// Example with an interceptor: a get clears the get context's flag and returns whatever
        /// ReplaceGet yields, cast to RealTimeAWGN. A set records whatever m_target's getter
        /// returns as OldValue before calling ReplaceSet.
        /// </summary>
        public override 
        Agilent.SS.Application.FadingApp.RealTimeAWGN RealTimeAwgn
            
        {
            get
            {
                Agilent.SS.Application.FadingApp.RealTimeAWGN retValue = default(Agilent.SS.Application.FadingApp.RealTimeAWGN);
                if (this.m_context50_get_RealTimeAwgn != null)
                {
                    this.m_context50_get_RealTimeAwgn.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    retValue = (Agilent.SS.Application.FadingApp.RealTimeAWGN)m_interceptor.ReplaceGet(this.m_context50_get_RealTimeAwgn);
                }
                else
                {
                    // Without an interceptor, this is the proxy's own base value, even when
                    // m_target holds a different RealTimeAWGN.
                    retValue = base.RealTimeAwgn;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context51_set_RealTimeAwgn != null)
                    {
                        this.m_context51_set_RealTimeAwgn.IsReturnValueModified = false;
                        this.m_context51_set_RealTimeAwgn.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context51_set_RealTimeAwgn != null))
                    {
                        // OldValue is whatever m_target's getter returns for RealTimeAwgn. This
                        // proxy neither copies nor compares it.
                        this.m_context51_set_RealTimeAwgn.OldValue = this.m_target.RealTimeAwgn;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context51_set_RealTimeAwgn);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.RealTimeAwgn = value;
                        return;
                    }
                    base.RealTimeAwgn = value;
                }
            }
        }

        /// <summary>
        /// The getter returns a Collection object. Adding or removing paths on that object changes
        /// it without passing through this proxy's setter, so no ReplaceSet call is made for such
        /// edits.
        /// </summary>
        public override 
        System.Collections.ObjectModel.Collection<Agilent.SS.Application.FadingApp.FadingAppPathSettings> FadingPathsCollection
            
        {
            get
            {
                System.Collections.ObjectModel.Collection<Agilent.SS.Application.FadingApp.FadingAppPathSettings> retValue = default(System.Collections.ObjectModel.Collection<Agilent.SS.Application.FadingApp.FadingAppPathSettings>);
                if (this.m_context52_get_FadingPathsCollection != null)
                {
                    this.m_context52_get_FadingPathsCollection.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    // The cast must produce exactly Collection<FadingAppPathSettings> or a
                    // subclass of it. Any other object from ReplaceGet throws
                    // InvalidCastException.
                    retValue = (System.Collections.ObjectModel.Collection<Agilent.SS.Application.FadingApp.FadingAppPathSettings>)m_interceptor.ReplaceGet(this.m_context52_get_FadingPathsCollection);
                }
                else
                {
                    retValue = base.FadingPathsCollection;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context53_set_FadingPathsCollection != null)
                    {
                        this.m_context53_set_FadingPathsCollection.IsReturnValueModified = false;
                        // The whole collection is the single parameter. The individual path
                        // entries are not inspected or copied here.
                        this.m_context53_set_FadingPathsCollection.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context53_set_FadingPathsCollection != null))
                    {
                        this.m_context53_set_FadingPathsCollection.OldValue = this.m_target.FadingPathsCollection;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context53_set_FadingPathsCollection);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.FadingPathsCollection = value;
                        return;
                    }
                    base.FadingPathsCollection = value;
                }
            }
        }

        /// <summary>
        /// Reads go through ReplaceGet with the WaveformSettings-based context when an interceptor
        /// exists. Otherwise they return base.Baseband and never read m_target.
        /// </summary>
        public override 
        Agilent.SS.Application.Baseband Baseband
            
        {
            get
            {
                Agilent.SS.Application.Baseband retValue = default(Agilent.SS.Application.Baseband);
                if (this.m_context55_get_Baseband != null)
                {
                    this.m_context55_get_Baseband.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    retValue = (Agilent.SS.Application.Baseband)m_interceptor.ReplaceGet(this.m_context55_get_Baseband);
                }
                else
                {
                    retValue = base.Baseband;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context56_set_Baseband != null)
                    {
                        this.m_context56_set_Baseband.IsReturnValueModified = false;
                        this.m_context56_set_Baseband.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context56_set_Baseband != null))
                    {
                        // The target's current Baseband is captured before the write so that
                        // ReplaceSet receives both the old and the new value together.
                        this.m_context56_set_Baseband.OldValue = this.m_target.Baseband;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context56_set_Baseband);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.Baseband = value;
                        return;
                    }
                    base.Baseband = value;
                }
            }
        }

        /// <summary>
        /// The same pattern as Baseband. A get clears its own context's flag, and a set fills
        /// Parameter and OldValue under the lock before routing.
        /// </summary>
        public override 
        Agilent.SS.Api.Parameters.IQOutputSyncParameters Sync
            
        {
            get
            {
                Agilent.SS.Api.Parameters.IQOutputSyncParameters retValue = default(Agilent.SS.Api.Parameters.IQOutputSyncParameters);
                if (this.m_context57_get_Sync != null)
                {
                    this.m_context57_get_Sync.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    // If ReplaceGet returns null, the cast passes it through and the caller
                    // receives null.
                    retValue = (Agilent.SS.Api.Parameters.IQOutputSyncParameters)m_interceptor.ReplaceGet(this.m_context57_get_Sync);
                }
                else
                {
                    retValue = base.Sync;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context58_set_Sync != null)
                    {
                        this.m_context58_set_Sync.IsReturnValueModified = false;
                        this.m_context58_set_Sync.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context58_set_Sync != null))
                    {
                        this.m_context58_set_Sync.OldValue = this.m_target.Sync;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context58_set_Sync);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.Sync = value;
                        return;
                    }
                    base.Sync = value;
                }
            }
        }

        /// <summary>
        /// Separate from RealTimeAwgn and from GetLegacyAwgnSettings. Each reaches its data by its
        /// own path through this proxy, and only this property and RealTimeAwgn pass reads through
        /// ReplaceGet.
        /// </summary>
        public override 
        Agilent.SS.Api.Parameters.AwgnParameters Awgn
            
        {
            get
            {
                Agilent.SS.Api.Parameters.AwgnParameters retValue = default(Agilent.SS.Api.Parameters.AwgnParameters);
                if (this.m_context59_get_Awgn != null)
                {
                    this.m_context59_get_Awgn.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    retValue = (Agilent.SS.Api.Parameters.AwgnParameters)m_interceptor.ReplaceGet(this.m_context59_get_Awgn);
                }
                else
                {
                    retValue = base.Awgn;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context60_set_Awgn != null)
                    {
                        this.m_context60_set_Awgn.IsReturnValueModified = false;
                        this.m_context60_set_Awgn.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context60_set_Awgn != null))
                    {
                        this.m_context60_set_Awgn.OldValue = this.m_target.Awgn;
                    }
                    if (this.m_interceptor != null)
                    {
                        // As with every setter, ReplaceSet returns nothing that this method uses,
                        // and the setter ends at once.
                        this.m_interceptor.ReplaceSet(m_context60_set_Awgn);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.Awgn = value;
                        return;
                    }
                    base.Awgn = value;
                }
            }
        }

        /// <summary>
        /// Example without an interceptor but with a target: a get returns base.MarkerRouting,
        /// while a set writes m_target.MarkerRouting. A value just set is therefore not what the
        /// next get returns.
        /// </summary>
        public override 
        Agilent.SS.Api.Parameters.MarkerRoutingParameters MarkerRouting
            
        {
            get
            {
                Agilent.SS.Api.Parameters.MarkerRoutingParameters retValue = default(Agilent.SS.Api.Parameters.MarkerRoutingParameters);
                if (this.m_context61_get_MarkerRouting != null)
                {
                    this.m_context61_get_MarkerRouting.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    retValue = (Agilent.SS.Api.Parameters.MarkerRoutingParameters)m_interceptor.ReplaceGet(this.m_context61_get_MarkerRouting);
                }
                else
                {
                    retValue = base.MarkerRouting;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context62_set_MarkerRouting != null)
                    {
                        this.m_context62_set_MarkerRouting.IsReturnValueModified = false;
                        this.m_context62_set_MarkerRouting.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context62_set_MarkerRouting != null))
                    {
                        this.m_context62_set_MarkerRouting.OldValue = this.m_target.MarkerRouting;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context62_set_MarkerRouting);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.MarkerRouting = value;
                        return;
                    }
                    base.MarkerRouting = value;
                }
            }
        }

        /// <summary>
        /// The AlcSetup reads and writes use separate contexts. Both accessors were looked up on
        /// WaveformSettings in the constructor.
        /// </summary>
        public override 
        Agilent.SS.Api.Parameters.AlcParameters AlcSetup
            
        {
            get
            {
                Agilent.SS.Api.Parameters.AlcParameters retValue = default(Agilent.SS.Api.Parameters.AlcParameters);
                if (this.m_context63_get_AlcSetup != null)
                {
                    this.m_context63_get_AlcSetup.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    retValue = (Agilent.SS.Api.Parameters.AlcParameters)m_interceptor.ReplaceGet(this.m_context63_get_AlcSetup);
                }
                else
                {
                    retValue = base.AlcSetup;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context64_set_AlcSetup != null)
                    {
                        this.m_context64_set_AlcSetup.IsReturnValueModified = false;
                        this.m_context64_set_AlcSetup.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context64_set_AlcSetup != null))
                    {
                        this.m_context64_set_AlcSetup.OldValue = this.m_target.AlcSetup;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context64_set_AlcSetup);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.AlcSetup = value;
                        return;
                    }
                    // Written only when the proxy has neither an interceptor nor a target. This is
                    // the same case in which the getter's base value reflects the proxy's own
                    // writes.
                    base.AlcSetup = value;
                }
            }
        }

        /// <summary>
        /// The last intercepted property. Like the other object-typed ones, its getter uses
        /// ReplaceGet or base and never reads m_target.
        /// </summary>
        public override 
        Agilent.SS.Application.AuxPortChannelSettings AuxPortSetup
            
        {
            get
            {
                Agilent.SS.Application.AuxPortChannelSettings retValue = default(Agilent.SS.Application.AuxPortChannelSettings);
                if (this.m_context67_get_AuxPortSetup != null)
                {
                    this.m_context67_get_AuxPortSetup.IsReturnValueModified = false;
                }
                if (this.m_interceptor != null)
                {
                    retValue = (Agilent.SS.Application.AuxPortChannelSettings)m_interceptor.ReplaceGet(this.m_context67_get_AuxPortSetup);
                }
                else
                {
                    retValue = base.AuxPortSetup;
                }
                return retValue;
            }
            set
            {
                var interceptor = this.m_interceptor != null ? this.m_interceptor : (object)this;
                lock (interceptor)
                {
                    if (this.m_context68_set_AuxPortSetup != null)
                    {
                        this.m_context68_set_AuxPortSetup.IsReturnValueModified = false;
                        this.m_context68_set_AuxPortSetup.Parameter = new object[] {value};
                    }
                    if ((this.m_target != null) && (this.m_context68_set_AuxPortSetup != null))
                    {
                        this.m_context68_set_AuxPortSetup.OldValue = this.m_target.AuxPortSetup;
                    }
                    if (this.m_interceptor != null)
                    {
                        this.m_interceptor.ReplaceSet(m_context68_set_AuxPortSetup);
                        return;
                    }
                    if (this.m_target != null)
                    {
                        this.m_target.AuxPortSetup = value;
                        return;
                    }
                    base.AuxPortSetup = value;
                }
            }
        }

        /// <summary>
        /// Returns the interceptor as object, or null when the proxy was built without one. Callers
        /// need to cast it to reach any AppInterceptor members.
        /// </summary>
        object IProxyTargetProvider.GetInterceptor()
        {
            return this.m_interceptor;
        }

        /// <summary>
        /// Returns the wrapped target, or null. When it is null, the proxy's own base state is what
        /// every forwarded member uses.
        /// </summary>
        object IProxyTargetProvider.GetProxyTarget()
        {
            return m_target;
        }

        /// <summary>
        /// Not intercepted and not locked. The context goes straight to the target's DoCouplings,
        /// or to the base implementation when there is no target.
        /// </summary>
        public override void DoCouplings(Agilent.SS.Framework.MethodContext context)
        {
            if (m_target != null)
            {
                m_target.DoCouplings(context);
            }
            else
                base.DoCouplings(context);
        }

        /// <summary>
        /// Built by the target or base without ReplaceGet. It reflects what m_target holds, which
        /// can differ from what the intercepted Awgn getter returns.
        /// </summary>
        public override LegacyAwgnSettings GetLegacyAwgnSettings()
        {
            Agilent.SS.Api.Parameters.LegacyAwgnSettings retValue = default(Agilent.SS.Api.Parameters.LegacyAwgnSettings);
            if (m_target != null)
            {
                retValue = m_target.GetLegacyAwgnSettings();
            }
            else
                retValue = base.GetLegacyAwgnSettings();
            return retValue;
        }

        /// <summary>
        /// Routed like GetLegacyAwgnSettings, directly to the target or base, with no context, lock
        /// or interceptor involved.
        /// </summary>
        public override LegacyTriggerSettings GetLegacyTriggerSettings()
        {
            Agilent.SS.Api.Parameters.LegacyTriggerSettings retValue = default(Agilent.SS.Api.Parameters.LegacyTriggerSettings);
            if (m_target != null)
            {
                retValue = m_target.GetLegacyTriggerSettings();
            }
            else
                retValue = base.GetLegacyTriggerSettings();
            return retValue;
        }

        /// <summary>
        /// Like DoCouplings, this forwards the context unchanged and takes no lock. Work done by
        /// the target's Initialize does not pass through this proxy's setters.
        /// </summary>
        public override void Initialize(Agilent.SS.Framework.MethodContext context)
        {
            if (m_target != null)
            {
                m_target.Initialize(context);
            }
            else
                base.Initialize(context);
        }

        /// <summary>
        /// The text comes from the target when there is one, so the proxy prints the same as the
        /// object it wraps. Otherwise it uses the base class's text.
        /// </summary>
        public override string ToString()
        {
            string retValue;
            if (m_target != null)
            {
                retValue = m_target.ToString();
            }
            else
                retValue = base.ToString();
            return retValue;
        }
    }

}
