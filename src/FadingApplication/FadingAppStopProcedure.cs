/*
 * Stop procedure for the fading application. For each allocated device, it makes that device's
 * allocated settings current and runs the application's stop step. It then hands over to the base
 * stop procedure.
 */
namespace Agilent.SS.Application.FadingApp {
    using Agilent.SS.Api;
    using Agilent.SS.Application.Procedure;

    public class FadingAppStopProcedure : StopProcedure {
        /// <summary>
        /// Initializes a new instance of the FadingAppStopProcedure class.
        /// </summary>
        /// <param name="app">WaveformAppBase instance</param>
        public FadingAppStopProcedure(FadingApplication app)
            : base(app) {
        }

        protected override void DoTask(params object[] taskArgs) {
            // An inactive owner or a null device array returns before base.DoTask, so the base
            // stop step does not run.
            if (!this.ProcedureOwner.IsActive) {
                return;
            }

            if (AllocatedDevices == null) {
                return; // no AppDevices allocated, exit gracefully
            }

            for (int idx = AllocatedDevices.Length, i = 0; i < idx; i++) {
                var device = AllocatedDevices[i];
                // When the allocated settings are not of type Settings, the cast gives null, and
                // the device's current settings become null.
                var setting = AllocatedSettings[i] as Settings;
                device.CurrentChannelSettings = setting;
                (this.ProcedureOwner as FadingApplication).Hg2FadingAppStop();
            }

            base.DoTask(taskArgs);
        }
    }
}
