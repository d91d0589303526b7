/*
 * Client for the fading data generator connection that checks whether the remote application
 * reports the expected name and version. Both checks use exact, case-sensitive string equality, so
 * any difference in the reported text, including a null reply, gives false.
 */
using Agilent.SignalSolution.Platform.Common;
namespace Agilent.SS.Application.FadingApp
{
    using RAPID_Framework;
    
	public class FadingAppClient : Client
    {
        // My Application Client information
        public readonly string ClientName = "FadingDataGenerator";
        public readonly string ClientVersion = "2.0.0";
        public readonly string ClientDate = "4-Mar-2011";

        public FadingAppClient(IRapidConnection connection)
            : base(connection)
        {
        }

        public bool appNameMatched()
        {
            return this.ClientName.Equals(this.GetAppName());
        }

        public bool appVersionMatched()
        {
            return this.ClientVersion.Equals(this.GetAppVersion());
        }
    }
}
