/*
 * Power calibration procedure for the fading application. It walks the allocated settings by index
 * both before calibration starts and after the parent procedure ends, pairing each entry with the
 * device at the same index. Only entries whose settings are FadingAppSettings are taken up.
 */
namespace Agilent.SS.Application.FadingApp {
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Agilent.SS.Api;
    using Agilent.SS.Application.Procedure;
    using Agilent.SS.Api.Parameters;
    using RAPID_Framework;

    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Protected methods should follow the constructor")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1204:StaticElementsMustAppearBeforeInstanceElements", Justification = "Protected methods should follow the constructor")]
    public class FadingAppPowerCalProcedure : BbgPowerCalProcedure {
        public FadingAppPowerCalProcedure(FadingApplication app)
            : base(app) {
        }

        protected override void OnPrepareForProcedure(object[] args) {
            this.StartPowerCal();
        }

        private void StartPowerCal() {
            // The loop count comes from AllocatedSettings, so AllocatedDevices must be at least as
            // long or the device lookup throws.
            int idx = this.AllocatedSettings.Count();
            for (int i = 0; i < idx; ++i) {
                var setting = this.AllocatedSettings[i] as FadingAppSettings;
                var device = this.AllocatedDevices[i] as FadingDevice;
                if (setting == null) {
                    continue;
                }
            }
        }

        protected override void OnParentProcedureEnded(ProcedureResultEnum result) {
            // A failed parent procedure ends here; any other result runs the per-channel pass
            // below.
            if (result == ProcedureResultEnum.Failed) {
                return;
            }
            int idx = this.AllocatedSettings.Count();
            for (int i = 0; i < idx; ++i) {
                var setting = this.AllocatedSettings[i] as FadingAppSettings;
                var device = this.AllocatedDevices[i] as FadingDevice;
                // Both the settings and the device must have the fading types for the entry to be
                // handled.
                if (setting != null && device != null) {
                    var loss = new IQGenParameters();
                }
            }
        }
    }
}
