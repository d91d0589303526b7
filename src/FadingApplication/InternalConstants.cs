/*
 * Holds internal compile-time string constants for two license expressions and a version string.
 */
namespace Agilent.SS.Application.FadingApp
{
    internal class InternalConstants
    {
        /// <summary>
        /// As const fields, these values are compiled into each place that uses them.
        /// </summary>
        public const string EnableOnlyLicenseExpression = "N7699A-D##|N7605EMBC-TRL";
        public const string SubscriptionBasedLicenseExpression = "N7605EMBC|(N7605EMIC&N7605B-???)";
        public const string Version = "2.0.1.0";
    }
}
