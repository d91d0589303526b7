namespace Agilent.SS.Application.FadingApp {
    using Agilent.SS.Framework;

    /// <summary>
    /// Converts current display data value to km/hr
    /// </summary>
    public class SpeedConverter<T> : ClipDoubleConverter where T : IntegerProvider, new() {
        public SpeedConverter() {
            // The only suffix is km/h with factor 1; precision comes from T.
            this.Suffixes = new Suffix[] { new Suffix("km/h", 1) };
            this.FixedPrecision = new T().Value;
        }
    }
}
