/*
 * Shared license-info object that counts licenses matching its key pattern. Instance creates it on
 * first access and reuses it afterwards, and the private constructor prevents other instances.
 */
namespace Agilent.SS.Application.FadingApp {
    using System.Reflection;
    
    internal sealed class LicenseInfo : ApplicationLicenseInfo {
        [Obfuscation(Feature = "stringencryption", Exclude = false, StripAfterObfuscation = true)]
        private const string c_RTFadingLicKey = @"^(N7605B-)E..$";

        private static LicenseInfo s_info;

        private LicenseInfo() {
        }

        internal static LicenseInfo Instance {
            get {
                if (s_info == null) {
                    s_info = new LicenseInfo();
                }

                return s_info;
            }
        }

        protected override int GetLicenseCount() {
            return this.GetLicenseCount(c_RTFadingLicKey );
        }
    }
}
