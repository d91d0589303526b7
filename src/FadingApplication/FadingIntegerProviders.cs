namespace Agilent.SS.Application.FadingApp {
    using Agilent.SS.Framework;

    /// <summary>
    /// Display precision 2 for the fading unit converters
    /// </summary>
    public class FadingIntTwo : IntegerProvider {
        public override int Value {
            get { return 2; }
        }
    }

    /// <summary>
    /// Display precision 3 for the fading unit converters
    /// </summary>
    public class FadingIntThree : IntegerProvider {
        public override int Value {
            get { return 3; }
        }
    }

    /// <summary>
    /// Display precision 6 for the fading unit converters
    /// </summary>
    public class FadingIntSix : IntegerProvider {
        public override int Value {
            get { return 6; }
        }
    }
}
