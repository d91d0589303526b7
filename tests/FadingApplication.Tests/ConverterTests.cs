/*
 * Checks the unit-aware converters that TypeDescriptor finds on settings properties, using
 * invariant culture.
 */
namespace FadingApplication.Tests
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using Agilent.SS.Application.FadingApp;
    using Xunit;

    public class ConverterTests
    {
        [Fact]
        public void J23_UnitTextConvertsToTheSettingsUnitAndBack()
        {
            TypeConverter time = TypeDescriptor.GetProperties(typeof(FadingAppSettings))["MinDelay"].Converter;
            TypeConverter length = TypeDescriptor.GetProperties(typeof(FadingAntenna))["XCoordinate"].Converter;
            TypeConverter distance = TypeDescriptor.GetProperties(typeof(FadingAppSettings))["BaseStationInitialDistance"].Converter;
            CultureInfo culture = CultureInfo.InvariantCulture;

            Assert.IsType<FadingShortTimeConverter<FadingIntSix>>(time);
            // Times are held in microseconds: 10 ms is 10000, 250 ns is 0.25, and a bare 7 is
            // taken as 7.
            Assert.Equal(10000.0, (double)time.ConvertFrom(null, culture, "10 ms"), 9);
            Assert.Equal(0.25, (double)time.ConvertFrom(null, culture, "250 ns"), 9);
            Assert.Equal(7.0, (double)time.ConvertFrom(null, culture, "7"), 9);
            // Lengths are held in metres, so 2 km is 2000.
            Assert.Equal(2000.0, (double)length.ConvertFrom(null, culture, "2 km"), 9);
            // Output carries six decimals and the unit; text with no number throws
            // NotSupportedException.
            Assert.Equal("10000.000000 us", time.ConvertTo(null, culture, 10000.0, typeof(string)));
            Assert.Equal("300.000000 m", distance.ConvertTo(null, culture, 300.0, typeof(string)));
            Assert.Throws<NotSupportedException>(() => time.ConvertFrom(null, culture, "soon"));
        }
    }
}
