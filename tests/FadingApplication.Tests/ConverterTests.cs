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
            var length = new FadingDecorLengthConverter<FadingIntTwo>();

            Assert.IsType<FadingShortTimeConverter<FadingIntSix>>(time);
            Assert.Equal(10000.0, (double)time.ConvertFrom(null, CultureInfo.InvariantCulture, "10 ms"), 9);
            Assert.Equal(0.25, (double)time.ConvertFrom(null, CultureInfo.InvariantCulture, "250 ns"), 9);
            Assert.Equal(2000.0, (double)length.ConvertFrom(null, CultureInfo.InvariantCulture, "2 km"), 9);
            Assert.Equal("10000.000000 us", time.ConvertTo(null, CultureInfo.InvariantCulture, 10000.0, typeof(string)));
        }

        [Fact]
        public void BareNumberIsInTheFirstUnitAndTextThatIsNoNumberIsRefused()
        {
            var rate = new FadingRateConverter<FadingIntTwo>();

            Assert.Equal(30.72E6, (double)rate.ConvertFrom(null, CultureInfo.InvariantCulture, "30.72 MHz"), 3);
            Assert.Equal(5.0, (double)rate.ConvertFrom(null, CultureInfo.InvariantCulture, "5"), 9);
            Assert.Throws<NotSupportedException>(() => rate.ConvertFrom(null, CultureInfo.InvariantCulture, "fast"));
        }
    }
}
