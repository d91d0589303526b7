/*
 * Holds real-time AWGN settings and keeps them coupled. DoCouplings bounds the bandwidths and bit
 * rate and derives carrier-to-noise ratio and Eb/No from each other through the
 * bit-rate-to-bandwidth ratio in dB. It also marks which fields are editable for the current ratio
 * format and power-control mode. SetAwgnToReadOnly locks or unlocks properties by category
 * according to application state. Deriving from MarshalByRefObject means callers across an
 * application domain boundary get a proxy to this object.
 */
namespace Agilent.SS.Application.FadingApp {
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Reflection;
    using Agilent.SS.Framework;
    using System.Reflection.Emit;

    /// <summary>
    /// The settings associated with the realtime AWGN function.
    /// </summary>
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class RealTimeAWGN : MarshalByRefObject {
        /// <summary>
        /// The prefix is matched ordinally against each property's Category text in
        /// IsCategoryStartsWith.
        /// </summary>
        private const string categoryNoise = "3. Real-time AWGN Setup";

        /// <summary>
        /// Bandwidths and bit rate start at 1, their declared defaults and the lower bound used in
        /// DoCouplings, so the link term starts at 10 × log10(1/1) = 0 dB.
        /// </summary>
        public RealTimeAWGN() {
            this.RealtimeAwgnEnabled = default(bool);
            this.CarrierBandwidth = 1;
            this.NoiseBandwidth = 1;
            this.CarrierBitRate = 1;
        }

        [DefaultValue(false)]
        public virtual bool RealtimeAwgnEnabled { get; set; }

        [DefaultValue(PowerControlType.TOTAL)]
        public virtual PowerControlType PowerControl { get; set; }

        [DefaultValue(CNRFormat.CN)]
        public virtual CNRFormat CarrierToNoiseRatioFormat { get; set; }

        [DefaultValue(0.0D)]
        public virtual double CarrierToNoiseRatio { get; set; }

        [DefaultValue(0.0D)]
        public virtual double EbNo { get; set; }

        [DefaultValue(0.0D)]
        public virtual double CarrierPower { get; set; }

        [DefaultValue(0.0D)]
        public virtual double TotalNoisePower { get; set; }

        [DefaultValue(0.0D)]
        public virtual double ChannelNoisePower { get; set; }

        [DefaultValue(1.0D)]
        public virtual double CarrierBandwidth { get; set; }

        [DefaultValue(1.0D)]
        public virtual double NoiseBandwidth { get; set; }

        [DefaultValue(1.0D)]
        public virtual double CarrierBitRate { get; set; }

        [DefaultValue(MuxType.SUM)]
        public virtual MuxType MUX { get; set; }

        // separated from OnChanged to improve maintainability and flexibility - do all the couplings.
        internal void DoCouplings(MethodContext context) {
            // ignore value changed above the specified boundary
            this.CarrierBandwidth = Function.Clip(this.CarrierBandwidth, 1, 2E8, 0.001);
            // The noise bandwidth uses bounds 1 and 1.6E8, and the bit rate bounds 1 and 9.99E8.
            // Lower bounds of 1 keep the ratio below positive and finite.
            this.NoiseBandwidth = Function.Clip(this.NoiseBandwidth, 1, 1.6E8, 0.001);
            this.CarrierBitRate = Function.Clip(this.CarrierBitRate, 1, 9.99E8, 0.001);
            // Bit rate to bandwidth in dB. Example: 2E6 over 1E6 gives 10 × log10(2) ≈ 3.01.
            double totalLinkEnergy = 10 * Math.Log10(this.CarrierBitRate / this.CarrierBandwidth);
            // A direct edit of the ratio is held to the range from -100 (inclusive) up to 100
            // (inclusive).
            if (context.PropertyName == "CarrierToNoiseRatio") {
                if (this.CarrierToNoiseRatio > 100) {
                    this.CarrierToNoiseRatio = 100;
                } else if (this.CarrierToNoiseRatio <= -100) {
                    this.CarrierToNoiseRatio = -100;
                }
            } else if (context.PropertyName == "EbNo" || context.PropertyName == "CarrierBandwidth" || context.PropertyName == "CarrierBitRate") {
                // In EBNO format, if the derived ratio reaches ±100, Eb/No is pulled back, and
                // systemCouplings then recomputes the ratio. Example: Eb/No 98 with 3.01 dB gives
                // 101.01; Eb/No becomes 96.99, and the ratio becomes 100.
                if (this.CarrierToNoiseRatioFormat == CNRFormat.EBNO) {
                    this.CarrierToNoiseRatio = this.EbNo + totalLinkEnergy;
                    if (this.CarrierToNoiseRatio >= 100) {
                        this.EbNo = 100 - totalLinkEnergy;
                    } else if (this.CarrierToNoiseRatio <= -100) {
                        this.EbNo = -100 - totalLinkEnergy;
                    }
                }
            }

            // Runs after the edit-specific step, so the dependent value is always recomputed from
            // the editable one for the active format.
            systemCouplings(context, totalLinkEnergy);
            powerControlCouplings(context);
        }

        public void SetAwgnToReadOnly(MethodContext context, AppStateEnum appState) {
            if (appState == AppStateEnum.Active) {
                // Locks the noise-category properties while the application is active and unlocks
                // them in any other state.
                context.SetGroupReadOnly(this, pi => IsCategoryStartsWith(pi, categoryNoise), true);
            } else {
                context.SetGroupReadOnly(this, pi => IsCategoryStartsWith(pi, categoryNoise), false);
            }
        }

        // begin supporting functions

        private void systemCouplings(MethodContext context, double totalLinkEnergy) {
            // CN format derives Eb/No from the ratio and locks Eb/No and bit rate; EBNO does the
            // reverse. Any other format leaves values and flags as they were.
            switch (this.CarrierToNoiseRatioFormat) {
            case CNRFormat.CN:
                this.EbNo = this.CarrierToNoiseRatio - totalLinkEnergy;
                context.SetReadOnly(this, "CarrierToNoiseRatio", false);
                context.SetReadOnly(this, "EbNo", true);
                context.SetReadOnly(this, "CarrierBitRate", true);
                break;
            case CNRFormat.EBNO:
                this.CarrierToNoiseRatio = this.EbNo + totalLinkEnergy;
                context.SetReadOnly(this, "CarrierToNoiseRatio", true);
                context.SetReadOnly(this, "EbNo", false);
                context.SetReadOnly(this, "CarrierBitRate", false);
                break;
            }
        }

        private void powerControlCouplings(MethodContext context) {
            // TOTAL locks all three power fields, and each other mode unlocks exactly the one it
            // names.
            switch (this.PowerControl) {
            case PowerControlType.TOTAL:
                context.SetReadOnly(this, "CarrierPower", true);
                context.SetReadOnly(this, "TotalNoisePower", true);
                context.SetReadOnly(this, "ChannelNoisePower", true);
                break;
            case PowerControlType.CARRIER:
                context.SetReadOnly(this, "CarrierPower", false);
                context.SetReadOnly(this, "TotalNoisePower", true);
                context.SetReadOnly(this, "ChannelNoisePower", true);
                break;
            case PowerControlType.TNOISE:
                context.SetReadOnly(this, "CarrierPower", true);
                context.SetReadOnly(this, "TotalNoisePower", false);
                context.SetReadOnly(this, "ChannelNoisePower", true);
                break;
            case PowerControlType.CNOISE:
                context.SetReadOnly(this, "CarrierPower", true);
                context.SetReadOnly(this, "TotalNoisePower", true);
                context.SetReadOnly(this, "ChannelNoisePower", false);
                break;
            }
        }

        /// <summary>
        /// Properties with no Category attribute, or a null category, never match.
        /// </summary>
        private bool IsCategoryStartsWith(PropertyInfo pi, string name) {
            var attribute = pi.GetCustomAttribute<CategoryAttribute>();
            if (attribute == null) {
                return false;
            }
            return attribute.Category != null && attribute.Category.StartsWith(name, StringComparison.Ordinal);
        }
    }
}
