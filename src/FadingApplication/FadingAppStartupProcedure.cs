namespace Agilent.SS.Application.FadingApp {
    using System.Diagnostics.CodeAnalysis;
    using Agilent.SS.Api;
    using Agilent.SS.Application.Procedure;
    using Agilent.SS.Api.Parameters;
    
    /// <summary>
    /// Provides a mechanism to prepare hardware for alignment / device presets
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Protected methods should follow the constructor")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1204:StaticElementsMustAppearBeforeInstanceElements", Justification = "Protected methods should follow the constructor")]
    public class FadingAppStartupProcedure : StartupProcedure {
        /// <summary>
        /// Initializes a new instance of the FadingAppStartupProcedure class.
        /// </summary>
        /// <param name="app">ApplicationBase instance</param>
        public FadingAppStartupProcedure(FadingApplication app)
            : base(app) {
        }

        /// <summary>
        /// Start up procedure to configure the receiver
        /// </summary>
        /// <param name="taskArgs">Task arguments</param>
        protected override void DoTask(params object[] taskArgs) {
            // Reads all RF parameters for channel 0 under the "FAPP" abbreviation, the same one
            // FadingDevice registers.
            var rfParams = new RfParameters();
            // The carrier frequency is cached on the application before base startup runs. A
            // ProcedureOwner that is not a FadingApplication throws NullReferenceException below.
            this.ParameterHelper.QueryParameters("FAPP", 0, ref rfParams, RfParameters.AllNames);
            (this.ProcedureOwner as FadingApplication).SGFrenquency = rfParams.CarrierFrequency;
            base.DoTask(taskArgs);
        }
    }
}
