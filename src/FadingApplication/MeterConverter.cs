/*
 * Display converter for distances in meters that accepts m or km (×1000) suffixes and takes its
 * precision from the type parameter's Value.
 */
namespace Agilent.SS.Application.FadingApp {
    using Agilent.SS.Framework;

    public class MeterConverter<T> : ClipDoubleConverter where T : IntegerProvider, new() {
        public MeterConverter() {
            this.Suffixes = new Suffix[] { new Suffix("m", 1), new Suffix("km", 1000) };
            this.FixedPrecision = new T().Value;
        }
    }
}
