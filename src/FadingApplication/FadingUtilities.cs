/*
 * Builds demo waveform paths under the application path's Fading\Waveform folder from the
 * FileSystemBase service, and returns an empty string when that service is unavailable.
 */
namespace Agilent.SS.Application.FadingApp {
    using Agilent.SignalSolution.Platform.Common;
    using Agilent.SS.Api;
    
    internal static class FadingUtilities {
        /// <summary>
        /// Gets Demo LteFdd waveform path
        /// </summary>
        public static string DemoLteFDDFile {
            get {
                FileSystemBase fileSystem = ServiceProvider.GetService<FileSystemBase>();
                // The path is built by plain concatenation, so ApplicationPath is joined directly
                // to the folder text.
                return fileSystem == null ? string.Empty : fileSystem.ApplicationPath + "\\Fading\\Waveform\\LTE-FDD-20M.bin";
            }
        }

        /// <summary>
        /// gets default waveform path
        /// </summary>
        public static string DemoDefaultFile {
            get {
                FileSystemBase fileSystem = ServiceProvider.GetService<FileSystemBase>();
                // The arm procedure falls back to this file when no waveform is named or the named
                // one does not exist.
                return fileSystem == null ? string.Empty : fileSystem.ApplicationPath + "\\Fading\\Waveform\\default.bin";
            }
        }
    }
}
