/*
 * Supplies the property-grid filters for the fading family, exported as one shared part under the
 * family name Fading. It starts from the base filters and, when the channel index picks a
 * FadingAppSettings item, adds one more filter whose target is that item's real-time AWGN
 * settings.
 */
namespace Agilent.SS.Application.FadingApp
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.ComponentModel.Composition;
    using Agilent.SS.Framework;

    [Export(typeof(IRelocatableProperties))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("FamilyName", "Fading")]
    public class FadingRelocatableProperties : RelocatableProperties
    {
        /// <summary>
        /// Get the filters.
        /// </summary>
        /// <param name="waveformApp">The waveform app.</param>
        /// <param name="channelIndex">Index of the channel.</param>
        /// <returns></returns>
        public override Collection<PropertyGridFilter> GetFilters(WaveformAppBase waveformApp, int channelIndex)
        {
            Collection<PropertyGridFilter> filters = base.GetFilters(waveformApp, channelIndex);

            var settings = waveformApp.Proxy.Items;
            // An index outside the proxy items, or an item of another settings type, returns the
            // base filters unchanged rather than failing.
            if (channelIndex < 0 || channelIndex >= settings.Count)
            {
                return filters;
            }

            FadingAppSettings fadingsettings = settings[channelIndex] as FadingAppSettings;
            if (fadingsettings == null)
            {
                return filters;
            }

            var awgnFilter = new PropertyGridFilter("")
            {
                Target = fadingsettings.RealTimeAwgn
            };
            filters.Add(awgnFilter);
            return filters;
        }
    }
}
