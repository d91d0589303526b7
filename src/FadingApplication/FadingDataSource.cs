/*
 * Defines the value types that the fading settings are built from: a waveform data source, a
 * three-part bit seed, an antenna position, a family of unit converters and the settings of one
 * path. The data source, seed, antenna and path classes derive from MarshalByRefObject. The seed
 * and antenna types also use ExpandableObjectConverter, expose a constant property order and build
 * display text in ToString. Each generic converter sets a suffix table giving the size of each
 * unit in the stored unit, and copies its precision from an IntegerProvider type argument. The
 * path class takes nearly all of its starting values from FadingSettingHelpers in its constructor.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Composition;
using Agilent.SS.Framework;
using Agilent.SS.Application;
using System.Xml.Linq;
using Agilent.SignalSolution.Apps.Fading.Common;

namespace Agilent.SS.Application.FadingApp
{
    // Define a data source supporting query
    public class FadingDataSource : MarshalByRefObject
    {
        /// <summary>
        /// These are auto-properties and the constructor is empty, so a new instance holds the zero
        /// value of each enum, null for the name and 0 for the sample rate and RMS.
        /// </summary>
        public virtual FadingWaveformLocation fadingWaveformLocation { get; set; }

        public virtual String fadingWaveformName { get; set; }

        public virtual FadingDemoWaveform fadingDemoWaveform { get; set; }

        /// <summary>
        /// Plain doubles with no unit converter or range attached in this type.
        /// </summary>
        public virtual double FadingInputSampleRate { get; set; }

        public virtual double FadingInputRMS { get; set; }

        public FadingDataSource()
        {
        }
    }

    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand the seed into its High, Middle and Low
    /// parts.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FadingBitSeedSettings : MarshalByRefObject
    {
        /// <summary>
        /// Each part is kept as hex text with a 0x prefix; the default constructor assigns the same
        /// 0x0 values again.
        /// </summary>
        private string m_high = "0x0";
        private string m_low = "0x0";
        private string m_middle = "0x0";

        /// <summary>
        /// The setters store any string unchecked; the text is only parsed when ToString builds the
        /// combined seed.
        /// </summary>
        [DisplayName("High")]
        [Required]
        [DefaultValue("0x0")]
        public virtual string High
        {
            get { return m_high; }
            set { m_high = value; }
        }

        [DisplayName("Middle")]
        [Required]
        [DefaultValue("0x0")]
        public virtual string Middle
        {
            get { return m_middle; }
            set { m_middle = value; }
        }

        [DisplayName("Low")]
        [Required]
        [DefaultValue("0x0")]
        public virtual string Low
        {
            get { return m_low; }
            set { m_low = value; }
        }

        /// <summary>
        /// One static array, shared by all instances and returned as-is on every call, sets High,
        /// Middle, Low as the property order.
        /// </summary>
        private static string[] s_propertyOrder = { "High", "Middle", "Low" };
        public virtual string[] GetPropertyOrder()
        {
            return s_propertyOrder;
        }

        /// <summary>
        /// Emit a property string as required.  This is used by the GUI Clients.
        /// </summary>
        public override string ToString()
        {
            // Zeros are the fallback: the catch ignores any parse failure, so parts parsed before
            // it keep their values, and the failing part and those after it stay 0.
            int high = 0, middle = 0, low = 0;
            try
            {
                // HexNumber does not accept a 0x prefix, so the prefix is removed first. Replace
                // removes every occurrence, and an uppercase 0X is left in and fails the parse. A
                // value with more than eight hex digits overflows Int32 and falls back to 0, while
                // FFFFFFFF parses as -1 and still prints as ffffffff. A null part also ends in the
                // catch.
                high = Int32.Parse(m_high.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture);
                middle = Int32.Parse(m_middle.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture);
                low = Int32.Parse(m_low.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch
            {
            }
            
            // Joins the parts into one hex number padded to 7, 8 and 8 digits: High 0x1A, Middle
            // 0xFF and Low 0x3 give 0x000001a000000ff00000003. Padding sets only a minimum width,
            // so a wider High lengthens the string.
            return String.Format(System.Globalization.CultureInfo.CurrentCulture, "0x{0:x7}{1:x8}{2:x8}", high, middle, low);
        }

        public FadingBitSeedSettings()
        {
            m_high = "0x0";
            m_middle = "0x0";
            m_low = "0x0";
        }

        /// <summary>
        /// Copies the three strings from a Fading89BitSeedSettings through the property setters; a
        /// null argument throws.
        /// </summary>
        public FadingBitSeedSettings(Fading89BitSeedSettings that)
        {
            High = that.High;
            Low = that.Low;
            Middle = that.Middle;
        }

        /// <summary>
        /// Stores the given strings directly without adding or checking a 0x prefix; ToString still
        /// strips one if present.
        /// </summary>
        public FadingBitSeedSettings(string high, string middle, string low)
        {
            m_high = high;
            m_middle = middle;
            m_low = low;
        }
    }

    /// <summary>
    /// Antenna polarization and position, expandable in a property grid in the same way as the seed
    /// settings.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FadingAntenna : MarshalByRefObject
    {
        [DisplayName("Polarization")]
        [TypeConverter(typeof(FadingDegreeConverter<FadingIntTwo>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.AntennaPolarizationDefault_DegATN)]
        public virtual double Polarization { get; set; }

        [DisplayName("X Coordinate")]
        [TypeConverter(typeof(FadingDecorLengthConverter<FadingIntTwo>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.AntennaXCoordinateDefault_meter)]
        public virtual double XCoordinate { get; set; }

        [DisplayName("Y Coordinate")]
        [TypeConverter(typeof(FadingDecorLengthConverter<FadingIntTwo>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.AntennaYCoordinateDefault_meter)]
        public virtual double YCoordinate { get; set; }


        /// <summary>
        /// Follows the same shared static pattern as the seed type, giving Polarization and then
        /// the two coordinates.
        /// </summary>
        private static string[] s_propertyOrder = { "Polarization", "XCoordinate", "YCoordinate"};
        public virtual string[] GetPropertyOrder()
        {
            return s_propertyOrder;
        }

        /// <summary>
        /// Emit a property string as required.  This is used by the GUI Clients.
        /// </summary>
        public override string ToString()
        {
            // Uses the invariant culture, so the decimal point is always a period: 45, 1.5 and -2
            // format as 45.00°, (1.50, -2.00). The seed's ToString uses the current culture
            // instead.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:f2}°, ({1:f2}, {2:f2})", Polarization, XCoordinate, YCoordinate);
        }

        /// <summary>
        /// Defaults come from FadingSettingHelpers rather than from the DefaultValue attributes,
        /// which do not assign anything.
        /// </summary>
        public FadingAntenna()
        {
            Polarization = FadingSettingHelpers.AntennaPolarization.Default;
            XCoordinate = FadingSettingHelpers.AntennaXCoordinate.Default;
            YCoordinate = FadingSettingHelpers.AntennaYCoordinate.Default;
        }

        /// <summary>
        /// Copies the three values from a FadingAntennaSettings; a null argument throws.
        /// </summary>
        public FadingAntenna(FadingAntennaSettings that)
        {
            this.Polarization = that.Polarization;
            this.XCoordinate = that.XCoordinate;
            this.YCoordinate = that.YCoordinate;
        }
        public FadingAntenna(Double polarization, Double xCoordinate, Double yCoordinate)
        {
            Polarization = polarization;
            XCoordinate = xCoordinate;
            YCoordinate = yCoordinate;
        }

    }


    
    #region FaderDisplayUnitConverters

    /// <summary>
    /// Actual value: us
    /// Display unit: us, ns, s, ms
    /// </summary>
    public class FadingShortTimeConverter<T> : ClipDoubleConverter where T : IntegerProvider, new()
    {
        /// <summary>
        /// Each Suffix pairs a unit text with its size in microseconds: 1 ns is 1E-3 us, 1 ms is
        /// 1E3 us and 1 s is 1E6 us, so 2.5 ms corresponds to a stored 2500.
        /// </summary>
        public FadingShortTimeConverter()
            : base()
        {
            this.Suffixes = new Suffix[]{
                new Suffix("us", 1),
                new Suffix("ns", 1E-3),
                new Suffix("s", 1E6),
                new Suffix("ms", 1E3)
            };

            // The IntegerProvider type argument supplies the digit setting: each converter creates
            // a new T and copies its Value into FixedPrecision, and the converters below do the
            // same.
            this.FixedPrecision = new T().Value;
        }
    }

    /// <summary>
    /// Actual value: rad/s
    /// Display unit: rad/s
    /// </summary>
    public class FadingRateofOscConverter<T> : ClipDoubleConverter where T : IntegerProvider, new()
    {
        public FadingRateofOscConverter()
            : base()
        {
            // A single rad/s suffix with factor 1, so no unit scaling happens.
            this.Suffixes = new Suffix[]{
                new Suffix("rad/s", 1),
            };

            this.FixedPrecision = new T().Value;
        }
    }

    /// <summary>
    /// Actual value: km/h
    /// Display unit: km/h
    /// </summary>
    public class FadingVehicalSpeedConverter<T> : ClipDoubleConverter where T : IntegerProvider, new()
    {
        public FadingVehicalSpeedConverter()
            : base()
        {
            // Only km/h is offered, with factor 1, so speeds are entered and stored in km/h.
            this.Suffixes = new Suffix[]{
                new Suffix("km/h", 1),
            };

            this.FixedPrecision = new T().Value;
        }
    }
    /// <summary>
    /// Actual value: m
    /// Display unit: m, km, cm
    /// </summary>
    public class FadingDecorLengthConverter<T> : ClipDoubleConverter where T : IntegerProvider, new()
    {
        public FadingDecorLengthConverter()
            : base()
        {
            // Sizes are in meters: 1 km is 1000 m and 1 cm is 0.01 m, so 1.5 km corresponds to
            // 1500 m and 25 cm to 0.25 m.
            this.Suffixes = new Suffix[]{
                new Suffix("m", 1),
                new Suffix("km", 1000),
                new Suffix("cm", 0.01),
            };

            this.FixedPrecision = new T().Value;
        }
    }

    /// <summary>
    /// Actual value: degree
    /// Display unit: degree
    /// </summary>
    public class FadingDegreeConverter<T> : ClipDoubleConverter where T : IntegerProvider, new()
    {
        public FadingDegreeConverter()
            : base()
        {
            // Only the degree sign is offered, with factor 1.
            this.Suffixes = new Suffix[]{
                new Suffix("°", 1),
            };

            this.FixedPrecision = new T().Value;
        }
    }

    /// <summary>
    /// Actual value: Hz
    /// Display unit: Hz, kHz, MHz
    /// </summary>
    public class FadingRateConverter<T> : ClipDoubleConverter where T : IntegerProvider, new()
    {
        public FadingRateConverter()
            : base()
        {
            // Sizes are in hertz: 1 kHz is 1E3 Hz and 1 MHz is 1E6 Hz, so a stored 30.72E6 matches
            // 30.72 MHz.
            this.Suffixes = new Suffix[]{
                new Suffix("Hz", 1),
                new Suffix("kHz", 1E3),
                new Suffix("MHz", 1E6),
            };

            this.FixedPrecision = new T().Value;
        }
    }

    /// <summary>
    /// Actual value: integer
    /// Display unit: none
    /// </summary>
    public class FadingIntegerConverter : Int32Converter
    {
    }

    /// <summary>
    /// Actual value: waveform file name
    /// Display unit: none
    /// </summary>
    public class FadingFileNameConverter : StringConverter
    {
    }

    #endregion

    // Define a class to hold all settings associated a single path in th fading app.
    public class FadingAppPathSettings : MarshalByRefObject
    {

        #region Properties

        /// <summary>
        /// This property will be used to assign the index to each fading path. Index: 1 ~ 20
        /// When user sends Get language query of paths collection. The firmware will emit the index value as the first settings of each path.
        /// </summary>
        public virtual int Index { get; set; }

        /// <summary>
        /// When a New Path is created, the first value assigned for this object is defined here and also visable by other assemblies.
        /// </summary>
        public virtual Boolean Enabled { get; set; }

        /// <summary>
        /// The Fading Type of the fading Path.
        /// This paramter should be visible by other Assemblies.
        /// </summary>
        public virtual FadingType FadingType { get; set; }

        /// <summary>
        /// The spectral shape type = UAV or NAV.
        /// this paramete should be visible by other assemblies.
        /// </summary>
        public virtual RayleighGenerationMethod SpectralShape { get; set; }

        /// <summary>
        /// value of delay in the path, unit is us
        /// </summary>
        public virtual Double Delay { get; set; }

        /// <summary>
        /// value of loss in the path, unit is dB.
        /// </summary>
        public virtual Double Loss { get; set; }

        /// <summary>
        /// value of MS (mobile station)'s speed in the path, unit is km/hr.
        /// </summary>
        public virtual Double VehicleSpeed { get; set; }

        /// <summary>
        /// The properties below carry no attributes, and their starting values come from the
        /// constructor; the three it never sets, LOSComponentAoA, LOSComponentAoD and
        /// DelayMinForCoupling, start at 0.
        /// </summary>
        public virtual Double DopplerFrequency { get; set; }

        public virtual Double PowerLineFrequency { get; set; }

        public virtual Double RicianKFactor { get; set; }

        public virtual Double AngleOfArrival { get; set; }

        public virtual Double DirectionOfTravel { get; set; }

        public virtual Double AngleOfDeparture { get; set; }

        public virtual Double LOSAOA { get; set; }

        public virtual Double ASAOA { get; set; }

        public virtual Double ASAOD { get; set; }

        public virtual Double PhaseShift { get; set; }

        public virtual Double StandardDeviationOfGaussian { get; set; }

        public virtual Double FrequencyOffset { get; set; }

        public virtual Double XPR { get; set; }

        public virtual Double LOSComponentAoA { get; set; }

        public virtual Double LOSComponentAoD { get; set; }

        public virtual Boolean UseLogNormal { get; set; }

        public virtual Double StandardDeviation { get; set; }

        public virtual Double DecorrelationLength { get; set; }

        public virtual Boolean UseLogNormalBackup { get; set; }

        /// <summary>
        /// Both power imbalance coefficients start from the same PowerImbalance default.
        /// </summary>
        public virtual Double PowerImbalanceLOSCoefficient { get; set; }

        public virtual Double PowerImbalanceNLOSCoefficient { get; set; }

        public virtual CarrierFrequencyCoupling CarrierFrequencyCoupling { get; set; }

        public virtual Double DelayVariation { get; set; }

        public virtual Double DelayVariationPeriod { get; set; }

        public virtual Double MinimumDelay { get; set; }

        public virtual Double MaximumDelay { get; set; }

        public virtual Double RateOfOscillation { get; set; }

        public virtual FadingPathDelayType DelayType { get; set; }

        public virtual Double DelayBackup { get; set; }

        public virtual Double DelayMinForCoupling { get; set; }

        public virtual Boolean SpectralShapeIsJakes { get; set; }

        #endregion

        #region Constructor
        
        /// <summary>
        /// Construtor with all parameters pre-defined
        /// </summary>
        public FadingAppPathSettings()
        {
            DelayVariationPeriod = 157.08/*rad*/;
            // Index is not assigned here and stays 0 until the owning FadingAppSettings numbers
            // the path from 1.
            AngleOfArrival = FadingSettingHelpers.PathAngleOfArrival.Default;
            AngleOfDeparture = FadingSettingHelpers.PathAngleOfDeparture.Default;
            ASAOA = FadingSettingHelpers.PathASAoA.Default;
            ASAOD = FadingSettingHelpers.PathASAoD.Default;
            CarrierFrequencyCoupling = FadingSettingHelpers.PathCarrierFrequencyCoupling.Default;
            DecorrelationLength = FadingSettingHelpers.PathDecorrelationLength.Default;
            // Delay defaults from the helpers are scaled by 1E6 into the microsecond unit of
            // Delay, so a helper default of 5E-6 would become 5.
            Delay = FadingSettingHelpers.PathDelay.Default * 1E6;
            DelayBackup = FadingSettingHelpers.PathDelayBackup.Default * 1E6;
            DelayType = FadingSettingHelpers.PathDelayType.Default;
            DelayVariation = FadingSettingHelpers.PathDelayVariation.Default * 1E6;
            DelayVariationPeriod = FadingSettingHelpers.PathDelayVariationPeriod.Default;
            DirectionOfTravel = FadingSettingHelpers.PathDirectionOfTravel.Default;
            DopplerFrequency = FadingSettingHelpers.PathDopplerFrequency.Default;
            // FadingAppSettings later forces the first path of its collection to enabled,
            // regardless of this default.
            Enabled = FadingSettingHelpers.PathEnabled.Default;
            FadingType = FadingSettingHelpers.PathFadingType.Default;
            LOSAOA = FadingSettingHelpers.PathLOSAoA.Default;
            Loss = FadingSettingHelpers.PathLoss.Default;
            // Minimum and maximum delay get the same 1E6 scaling, so both end up in microseconds
            // alongside Delay.
            MaximumDelay = FadingSettingHelpers.PathMaximumDelay.Default * 1E6;
            MinimumDelay = FadingSettingHelpers.PathMinimumDelay.Default * 1E6;
            PhaseShift = FadingSettingHelpers.PathPhaseShift.Default;
            PowerLineFrequency = FadingSettingHelpers.PathPowerLineFrequency.Default;
            RateOfOscillation = FadingSettingHelpers.PathRateOfOscillation.Default;
            RicianKFactor = FadingSettingHelpers.PathRicianKFactor.Default;
            SpectralShape = FadingSettingHelpers.PathSpectralShape.Default;
            StandardDeviation = FadingSettingHelpers.PathStandardDeviationOfLogNormal.Default;
            SpectralShapeIsJakes = FadingSettingHelpers.PathSpectralShapeIsJakes.Default;
            UseLogNormal = FadingSettingHelpers.PathUseLogNormal.Default;
            VehicleSpeed = FadingSettingHelpers.PathUESpeed.Default;
            UseLogNormalBackup = FadingSettingHelpers.PathUseLogNormalBackup.Default;
            StandardDeviationOfGaussian = FadingSettingHelpers.PathStandardDeviationOfGaussian.Default;
            FrequencyOffset = FadingSettingHelpers.PathFrequencyOffset.Default;
            PowerImbalanceLOSCoefficient = FadingSettingHelpers.PowerImbalance.Default;
            PowerImbalanceNLOSCoefficient = FadingSettingHelpers.PowerImbalance.Default;
            XPR = FadingSettingHelpers.PathXPR.Default;
        }


        #endregion
    }
}
