/*
 * Wraps one fading path settings object so that property reads come straight from a wrapped target
 * while property writes are routed through an interceptor. The constructor stores the target and
 * interceptor, then prepares one reusable MethodContext per writable property by looking up that
 * property's setter with reflection. Each overridden getter returns the target's value, or the
 * inherited base value when there is no target. Each setter goes through InterceptSet, which fills
 * the matching context with the new value and the target's old value under a lock. It then hands
 * the context to the interceptor's ReplaceSet, or invokes the setter on the target, or as a last
 * resort stores the value in the base object. The IProxyTargetProvider members expose the target
 * and interceptor and hold two values that are set from outside.
 */
using System;
using System.Reflection;
using Agilent.SS.Framework;
using Agilent.SS.Framework.DynamicProxy;
using Agilent.SignalSolution.Apps.Fading.Common;

namespace FadingApplication.Generated
{
    /// <summary>
    /// Proxy for the fading path settings.  Reads are taken from the
    /// target settings, writes are passed through the application interceptor.
    /// </summary>
    public class ProxyFadingAppPathSettings3 : Agilent.SS.Application.FadingApp.FadingAppPathSettings, IProxyTargetProvider
    {
        #region Member Data
        /// <summary>
        /// Supplies every property read and, when there is no interceptor, receives writes through
        /// reflection. It may be null, in which case reads fall back to the inherited base storage,
        /// and so do writes when there is also no interceptor.
        /// </summary>
        private Agilent.SS.Application.FadingApp.FadingAppPathSettings m_target;
        /// <summary>
        /// Receives every property write through ReplaceSet when non-null, and is then also the
        /// lock object, so writes on all proxies sharing this interceptor are serialized. It must
        /// derive from InterceptorBase, because InterceptSet casts it to that type.
        /// </summary>
        private AppInterceptor m_interceptor;
        /// <summary>
        /// Stored for IProxyTargetProvider callers. Nothing in this class reads it, so setting it
        /// does not change how reads or writes behave here.
        /// </summary>
        private bool m_proxyClosed;
        /// <summary>
        /// Opaque value held for IProxyTargetProvider callers and not interpreted by this class.
        /// </summary>
        private object m_proxyContext;

        /// <summary>
        /// One context per writable property, created once in the constructor and reused for every
        /// write to that property. InterceptSet overwrites its Parameter, OldValue and
        /// IsReturnValueModified on each write, which is why that work happens under a lock.
        /// </summary>
        private MethodContext m_indexSetContext;
        private MethodContext m_enabledSetContext;
        private MethodContext m_fadingTypeSetContext;
        private MethodContext m_spectralShapeSetContext;
        private MethodContext m_delaySetContext;
        private MethodContext m_lossSetContext;
        private MethodContext m_vehicleSpeedSetContext;
        private MethodContext m_dopplerFrequencySetContext;
        private MethodContext m_powerLineFrequencySetContext;
        private MethodContext m_ricianKFactorSetContext;
        private MethodContext m_angleOfArrivalSetContext;
        private MethodContext m_directionOfTravelSetContext;
        private MethodContext m_angleOfDepartureSetContext;
        private MethodContext m_losAoaSetContext;
        private MethodContext m_asAoaSetContext;
        private MethodContext m_asAodSetContext;
        private MethodContext m_phaseShiftSetContext;
        private MethodContext m_standardDeviationOfGaussianSetContext;
        private MethodContext m_frequencyOffsetSetContext;
        private MethodContext m_xprSetContext;
        private MethodContext m_losComponentAoASetContext;
        private MethodContext m_losComponentAoDSetContext;
        private MethodContext m_useLogNormalSetContext;
        private MethodContext m_standardDeviationSetContext;
        private MethodContext m_decorrelationLengthSetContext;
        private MethodContext m_useLogNormalBackupSetContext;
        private MethodContext m_powerImbalanceLOSCoefficientSetContext;
        private MethodContext m_powerImbalanceNLOSCoefficientSetContext;
        private MethodContext m_carrierFrequencyCouplingSetContext;
        private MethodContext m_delayVariationSetContext;
        private MethodContext m_delayVariationPeriodSetContext;
        private MethodContext m_minimumDelaySetContext;
        private MethodContext m_maximumDelaySetContext;
        private MethodContext m_rateOfOscillationSetContext;
        private MethodContext m_delayTypeSetContext;
        private MethodContext m_delayBackupSetContext;
        private MethodContext m_delayMinForCouplingSetContext;
        private MethodContext m_spectralShapeIsJakesSetContext;
        #endregion

        /// <summary>
        /// Creates the proxy for the given target and interceptor.
        /// </summary>
        public ProxyFadingAppPathSettings3(Agilent.SS.Application.FadingApp.FadingAppPathSettings target, AppInterceptor interceptor)
        {
            // m_target must be assigned before any CreateSetContext call below, because each
            // context captures the current value of m_target when it is built. Moving this line
            // after those calls would leave every context bound to null.
            m_target = target;
            m_interceptor = interceptor;

            // Each type argument must be the exact declared type of the property, since the setter
            // is found by name plus parameter types. For example, Index needs typeof(int); passing
            // typeof(double) would find no matching set_Index.
            m_indexSetContext = CreateSetContext("set_Index", typeof(int));
            m_enabledSetContext = CreateSetContext("set_Enabled", typeof(bool));
            m_fadingTypeSetContext = CreateSetContext("set_FadingType", typeof(FadingType));
            m_spectralShapeSetContext = CreateSetContext("set_SpectralShape", typeof(RayleighGenerationMethod));
            m_delaySetContext = CreateSetContext("set_Delay", typeof(double));
            m_lossSetContext = CreateSetContext("set_Loss", typeof(double));
            m_vehicleSpeedSetContext = CreateSetContext("set_VehicleSpeed", typeof(double));
            m_dopplerFrequencySetContext = CreateSetContext("set_DopplerFrequency", typeof(double));
            m_powerLineFrequencySetContext = CreateSetContext("set_PowerLineFrequency", typeof(double));
            m_ricianKFactorSetContext = CreateSetContext("set_RicianKFactor", typeof(double));
            m_angleOfArrivalSetContext = CreateSetContext("set_AngleOfArrival", typeof(double));
            m_directionOfTravelSetContext = CreateSetContext("set_DirectionOfTravel", typeof(double));
            m_angleOfDepartureSetContext = CreateSetContext("set_AngleOfDeparture", typeof(double));
            m_losAoaSetContext = CreateSetContext("set_LOSAOA", typeof(double));
            m_asAoaSetContext = CreateSetContext("set_ASAOA", typeof(double));
            m_asAodSetContext = CreateSetContext("set_ASAOD", typeof(double));
            m_phaseShiftSetContext = CreateSetContext("set_PhaseShift", typeof(double));
            m_standardDeviationOfGaussianSetContext = CreateSetContext("set_StandardDeviationOfGaussian", typeof(double));
            m_frequencyOffsetSetContext = CreateSetContext("set_FrequencyOffset", typeof(double));
            m_xprSetContext = CreateSetContext("set_XPR", typeof(double));
            m_losComponentAoASetContext = CreateSetContext("set_LOSComponentAoA", typeof(double));
            m_losComponentAoDSetContext = CreateSetContext("set_LOSComponentAoD", typeof(double));
            m_useLogNormalSetContext = CreateSetContext("set_UseLogNormal", typeof(bool));
            m_standardDeviationSetContext = CreateSetContext("set_StandardDeviation", typeof(double));
            m_decorrelationLengthSetContext = CreateSetContext("set_DecorrelationLength", typeof(double));
            m_useLogNormalBackupSetContext = CreateSetContext("set_UseLogNormalBackup", typeof(bool));
            m_powerImbalanceLOSCoefficientSetContext = CreateSetContext("set_PowerImbalanceLOSCoefficient", typeof(double));
            m_powerImbalanceNLOSCoefficientSetContext = CreateSetContext("set_PowerImbalanceNLOSCoefficient", typeof(double));
            m_carrierFrequencyCouplingSetContext = CreateSetContext("set_CarrierFrequencyCoupling", typeof(CarrierFrequencyCoupling));
            m_delayVariationSetContext = CreateSetContext("set_DelayVariation", typeof(double));
            m_delayVariationPeriodSetContext = CreateSetContext("set_DelayVariationPeriod", typeof(double));
            m_minimumDelaySetContext = CreateSetContext("set_MinimumDelay", typeof(double));
            m_maximumDelaySetContext = CreateSetContext("set_MaximumDelay", typeof(double));
            m_rateOfOscillationSetContext = CreateSetContext("set_RateOfOscillation", typeof(double));
            m_delayTypeSetContext = CreateSetContext("set_DelayType", typeof(FadingPathDelayType));
            m_delayBackupSetContext = CreateSetContext("set_DelayBackup", typeof(double));
            m_delayMinForCouplingSetContext = CreateSetContext("set_DelayMinForCoupling", typeof(double));
            m_spectralShapeIsJakesSetContext = CreateSetContext("set_SpectralShapeIsJakes", typeof(bool));
        }

        #region IProxyTargetProvider Members
        /// <summary>
        /// Plain stored flag. Because the implementation is explicit, callers reach it only through
        /// an IProxyTargetProvider reference.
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

        /// <summary>
        /// Read and written only through the interface. The proxy keeps whatever value is assigned
        /// and never interprets it.
        /// </summary>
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
        /// Returns the interceptor exactly as it was given to the constructor, which may be null.
        /// </summary>
        object IProxyTargetProvider.GetInterceptor()
        {
            return m_interceptor;
        }

        /// <summary>
        /// Returns the wrapped target, or null when the proxy was built without one. In that case
        /// the proxy's getters answer from base storage instead.
        /// </summary>
        object IProxyTargetProvider.GetProxyTarget()
        {
            return m_target;
        }
        #endregion

        #region Proxied Properties
        /// <summary>
        /// Every property below follows this pattern. When there is no target, the getter reads
        /// base.Index rather than this.Index, because reading the property on this would re-enter
        /// the override and recurse. The setter passes two lambdas: one reads the target's current
        /// value for OldValue, and one writes base.Index for the case with neither interceptor nor
        /// target.
        /// </summary>
        public override int Index
        {
            get { return m_target != null ? m_target.Index : base.Index; }
            set { InterceptSet(m_indexSetContext, value, () => m_target.Index, v => base.Index = v); }
        }

        public override bool Enabled
        {
            get { return m_target != null ? m_target.Enabled : base.Enabled; }
            set { InterceptSet(m_enabledSetContext, value, () => m_target.Enabled, v => base.Enabled = v); }
        }

        /// <summary>
        /// For enum-typed properties like this one, the value is boxed into the context's parameter
        /// array just as for the numeric ones. Otherwise getter and setter behave the same as
        /// Index.
        /// </summary>
        public override FadingType FadingType
        {
            get { return m_target != null ? m_target.FadingType : base.FadingType; }
            set { InterceptSet(m_fadingTypeSetContext, value, () => m_target.FadingType, v => base.FadingType = v); }
        }

        public override RayleighGenerationMethod SpectralShape
        {
            get { return m_target != null ? m_target.SpectralShape : base.SpectralShape; }
            set { InterceptSet(m_spectralShapeSetContext, value, () => m_target.SpectralShape, v => base.SpectralShape = v); }
        }

        public override double Delay
        {
            get { return m_target != null ? m_target.Delay : base.Delay; }
            // Example: if the target's Delay is 5.0 and Delay is set to 7.5, the context holds
            // Parameter {7.5} and OldValue 5.0. That context then goes to ReplaceSet, or, with no
            // interceptor, set_Delay(7.5) is invoked on the target.
            set { InterceptSet(m_delaySetContext, value, () => m_target.Delay, v => base.Delay = v); }
        }

        public override double Loss
        {
            get { return m_target != null ? m_target.Loss : base.Loss; }
            set { InterceptSet(m_lossSetContext, value, () => m_target.Loss, v => base.Loss = v); }
        }

        public override double VehicleSpeed
        {
            get { return m_target != null ? m_target.VehicleSpeed : base.VehicleSpeed; }
            set { InterceptSet(m_vehicleSpeedSetContext, value, () => m_target.VehicleSpeed, v => base.VehicleSpeed = v); }
        }

        public override double DopplerFrequency
        {
            get { return m_target != null ? m_target.DopplerFrequency : base.DopplerFrequency; }
            set { InterceptSet(m_dopplerFrequencySetContext, value, () => m_target.DopplerFrequency, v => base.DopplerFrequency = v); }
        }

        public override double PowerLineFrequency
        {
            get { return m_target != null ? m_target.PowerLineFrequency : base.PowerLineFrequency; }
            set { InterceptSet(m_powerLineFrequencySetContext, value, () => m_target.PowerLineFrequency, v => base.PowerLineFrequency = v); }
        }

        public override double RicianKFactor
        {
            get { return m_target != null ? m_target.RicianKFactor : base.RicianKFactor; }
            set { InterceptSet(m_ricianKFactorSetContext, value, () => m_target.RicianKFactor, v => base.RicianKFactor = v); }
        }

        public override double AngleOfArrival
        {
            get { return m_target != null ? m_target.AngleOfArrival : base.AngleOfArrival; }
            set { InterceptSet(m_angleOfArrivalSetContext, value, () => m_target.AngleOfArrival, v => base.AngleOfArrival = v); }
        }

        public override double DirectionOfTravel
        {
            get { return m_target != null ? m_target.DirectionOfTravel : base.DirectionOfTravel; }
            set { InterceptSet(m_directionOfTravelSetContext, value, () => m_target.DirectionOfTravel, v => base.DirectionOfTravel = v); }
        }

        public override double AngleOfDeparture
        {
            get { return m_target != null ? m_target.AngleOfDeparture : base.AngleOfDeparture; }
            set { InterceptSet(m_angleOfDepartureSetContext, value, () => m_target.AngleOfDeparture, v => base.AngleOfDeparture = v); }
        }

        public override double LOSAOA
        {
            get { return m_target != null ? m_target.LOSAOA : base.LOSAOA; }
            set { InterceptSet(m_losAoaSetContext, value, () => m_target.LOSAOA, v => base.LOSAOA = v); }
        }

        public override double ASAOA
        {
            get { return m_target != null ? m_target.ASAOA : base.ASAOA; }
            set { InterceptSet(m_asAoaSetContext, value, () => m_target.ASAOA, v => base.ASAOA = v); }
        }

        public override double ASAOD
        {
            get { return m_target != null ? m_target.ASAOD : base.ASAOD; }
            set { InterceptSet(m_asAodSetContext, value, () => m_target.ASAOD, v => base.ASAOD = v); }
        }

        public override double PhaseShift
        {
            get { return m_target != null ? m_target.PhaseShift : base.PhaseShift; }
            set { InterceptSet(m_phaseShiftSetContext, value, () => m_target.PhaseShift, v => base.PhaseShift = v); }
        }

        public override double StandardDeviationOfGaussian
        {
            get { return m_target != null ? m_target.StandardDeviationOfGaussian : base.StandardDeviationOfGaussian; }
            set { InterceptSet(m_standardDeviationOfGaussianSetContext, value, () => m_target.StandardDeviationOfGaussian, v => base.StandardDeviationOfGaussian = v); }
        }

        public override double FrequencyOffset
        {
            get { return m_target != null ? m_target.FrequencyOffset : base.FrequencyOffset; }
            set { InterceptSet(m_frequencyOffsetSetContext, value, () => m_target.FrequencyOffset, v => base.FrequencyOffset = v); }
        }

        public override double XPR
        {
            get { return m_target != null ? m_target.XPR : base.XPR; }
            set { InterceptSet(m_xprSetContext, value, () => m_target.XPR, v => base.XPR = v); }
        }

        public override double LOSComponentAoA
        {
            get { return m_target != null ? m_target.LOSComponentAoA : base.LOSComponentAoA; }
            set { InterceptSet(m_losComponentAoASetContext, value, () => m_target.LOSComponentAoA, v => base.LOSComponentAoA = v); }
        }

        public override double LOSComponentAoD
        {
            get { return m_target != null ? m_target.LOSComponentAoD : base.LOSComponentAoD; }
            set { InterceptSet(m_losComponentAoDSetContext, value, () => m_target.LOSComponentAoD, v => base.LOSComponentAoD = v); }
        }

        public override bool UseLogNormal
        {
            get { return m_target != null ? m_target.UseLogNormal : base.UseLogNormal; }
            set { InterceptSet(m_useLogNormalSetContext, value, () => m_target.UseLogNormal, v => base.UseLogNormal = v); }
        }

        public override double StandardDeviation
        {
            get { return m_target != null ? m_target.StandardDeviation : base.StandardDeviation; }
            set { InterceptSet(m_standardDeviationSetContext, value, () => m_target.StandardDeviation, v => base.StandardDeviation = v); }
        }

        public override double DecorrelationLength
        {
            get { return m_target != null ? m_target.DecorrelationLength : base.DecorrelationLength; }
            set { InterceptSet(m_decorrelationLengthSetContext, value, () => m_target.DecorrelationLength, v => base.DecorrelationLength = v); }
        }

        public override bool UseLogNormalBackup
        {
            get { return m_target != null ? m_target.UseLogNormalBackup : base.UseLogNormalBackup; }
            set { InterceptSet(m_useLogNormalBackupSetContext, value, () => m_target.UseLogNormalBackup, v => base.UseLogNormalBackup = v); }
        }

        public override double PowerImbalanceLOSCoefficient
        {
            get { return m_target != null ? m_target.PowerImbalanceLOSCoefficient : base.PowerImbalanceLOSCoefficient; }
            set { InterceptSet(m_powerImbalanceLOSCoefficientSetContext, value, () => m_target.PowerImbalanceLOSCoefficient, v => base.PowerImbalanceLOSCoefficient = v); }
        }

        public override double PowerImbalanceNLOSCoefficient
        {
            get { return m_target != null ? m_target.PowerImbalanceNLOSCoefficient : base.PowerImbalanceNLOSCoefficient; }
            set { InterceptSet(m_powerImbalanceNLOSCoefficientSetContext, value, () => m_target.PowerImbalanceNLOSCoefficient, v => base.PowerImbalanceNLOSCoefficient = v); }
        }

        public override CarrierFrequencyCoupling CarrierFrequencyCoupling
        {
            get { return m_target != null ? m_target.CarrierFrequencyCoupling : base.CarrierFrequencyCoupling; }
            set { InterceptSet(m_carrierFrequencyCouplingSetContext, value, () => m_target.CarrierFrequencyCoupling, v => base.CarrierFrequencyCoupling = v); }
        }

        public override double DelayVariation
        {
            get { return m_target != null ? m_target.DelayVariation : base.DelayVariation; }
            set { InterceptSet(m_delayVariationSetContext, value, () => m_target.DelayVariation, v => base.DelayVariation = v); }
        }

        public override double DelayVariationPeriod
        {
            get { return m_target != null ? m_target.DelayVariationPeriod : base.DelayVariationPeriod; }
            set { InterceptSet(m_delayVariationPeriodSetContext, value, () => m_target.DelayVariationPeriod, v => base.DelayVariationPeriod = v); }
        }

        public override double MinimumDelay
        {
            get { return m_target != null ? m_target.MinimumDelay : base.MinimumDelay; }
            set { InterceptSet(m_minimumDelaySetContext, value, () => m_target.MinimumDelay, v => base.MinimumDelay = v); }
        }

        public override double MaximumDelay
        {
            get { return m_target != null ? m_target.MaximumDelay : base.MaximumDelay; }
            set { InterceptSet(m_maximumDelaySetContext, value, () => m_target.MaximumDelay, v => base.MaximumDelay = v); }
        }

        public override double RateOfOscillation
        {
            get { return m_target != null ? m_target.RateOfOscillation : base.RateOfOscillation; }
            set { InterceptSet(m_rateOfOscillationSetContext, value, () => m_target.RateOfOscillation, v => base.RateOfOscillation = v); }
        }

        public override FadingPathDelayType DelayType
        {
            get { return m_target != null ? m_target.DelayType : base.DelayType; }
            set { InterceptSet(m_delayTypeSetContext, value, () => m_target.DelayType, v => base.DelayType = v); }
        }

        public override double DelayBackup
        {
            get { return m_target != null ? m_target.DelayBackup : base.DelayBackup; }
            set { InterceptSet(m_delayBackupSetContext, value, () => m_target.DelayBackup, v => base.DelayBackup = v); }
        }

        public override double DelayMinForCoupling
        {
            get { return m_target != null ? m_target.DelayMinForCoupling : base.DelayMinForCoupling; }
            set { InterceptSet(m_delayMinForCouplingSetContext, value, () => m_target.DelayMinForCoupling, v => base.DelayMinForCoupling = v); }
        }

        public override bool SpectralShapeIsJakes
        {
            // Last of the proxied properties. Adding a property needs a matching MethodContext
            // field, a CreateSetContext call in the constructor with the exact value type, and a
            // getter and setter in this same form.
            get { return m_target != null ? m_target.SpectralShapeIsJakes : base.SpectralShapeIsJakes; }
            set { InterceptSet(m_spectralShapeIsJakesSetContext, value, () => m_target.SpectralShapeIsJakes, v => base.SpectralShapeIsJakes = v); }
        }
        #endregion

        /// <summary>
        /// Delegates to the target so the proxy prints like the object it wraps. Without a target,
        /// the inherited ToString is used.
        /// </summary>
        public override string ToString()
        {
            return m_target != null ? m_target.ToString() : base.ToString();
        }

        #region Helpers
        /// <summary>
        /// Builds the interception context for the named setter of the target.
        /// </summary>
        private MethodContext CreateSetContext(string setterName, Type valueType)
        {
            // The lookup runs on the base settings type rather than the proxy, so the MethodInfo
            // is the declared virtual setter. Invoking it on m_target later dispatches to the
            // target's own implementation. A setterName or valueType that matches no public method
            // yields a null MethodInfo.
            MethodInfo setter = typeof(Agilent.SS.Application.FadingApp.FadingAppPathSettings).GetMethod(setterName, new Type[] { valueType });
            // Binds the target captured now, the setter and this proxy into one context, which
            // InterceptSet fills in on each write.
            return new MethodContext(m_target, setter, this);
        }

        /// <summary>
        /// Hands a property change to the interceptor, or stores it in the target
        /// (else directly) when there is no interceptor.
        /// </summary>
        private void InterceptSet<T>(MethodContext context, T value, Func<T> readTargetValue, Action<T> setBaseValue)
        {
            // Uses the interceptor as the lock object when there is one, so every proxy sharing
            // that interceptor serializes its writes against the others. Without an interceptor
            // the proxy locks on itself, which serializes writes only within this instance.
            object lockObject = this;
            if (m_interceptor != null)
            {
                lockObject = m_interceptor;
            }
            // Filling the shared context, reading the old value and dispatching all happen under
            // one lock. This stops two concurrent writes to the same property from mixing each
            // other's Parameter and OldValue.
            lock (lockObject)
            {
                if (context != null)
                {
                    // Cleared before each dispatch so a flag set during an earlier write on this
                    // reused context does not carry over into this one.
                    context.IsReturnValueModified = false;
                    // The new value is boxed into a fresh one-element array, the shape
                    // MethodInfo.Invoke expects for a single-parameter setter.
                    context.Parameter = new object[] { value };
                }
                if (m_target != null && context != null)
                {
                    // The old value is read from the target before anything is written, so the
                    // context holds the value this write replaces. The lambda runs only after the
                    // null check, so it never dereferences a missing target.
                    context.OldValue = readTargetValue();
                }
                // With an interceptor present, the interceptor alone decides what happens to the
                // write. This method then neither invokes the target setter nor touches base
                // storage.
                if (m_interceptor != null)
                {
                    ((InterceptorBase)m_interceptor).ReplaceSet(context);
                }
                else if (m_target != null && context != null)
                {
                    // Calls the reflected setter on the target with the boxed value. Any exception
                    // thrown by the target's setter reaches the caller wrapped in a
                    // TargetInvocationException.
                    context.Method.Invoke(m_target, context.Parameter);
                }
                else
                {
                    // Reached only when there is no interceptor and either no target or no
                    // context. The value lands in the inherited property, which is exactly what
                    // the getters return when m_target is null.
                    setBaseValue(value);
                }
            }
        }
        #endregion
    }
}
