/*
 * Holds the fading application's editable settings as one MEF-exported IEmit part, tagged with
 * Feature metadata and built on WaveformSettings. Attributes on each property give its display
 * name, catalog group, unit converter and default, and for some a SCPI node name or an allowed
 * range. The values sit in plain fields or auto-properties that store whatever is assigned. The
 * constructor fills defaults, creates the real-time AWGN block and builds the indexed path
 * collection. DoCouplings hands coupling work to the AWGN block, then to the inherited settings,
 * then to the baseband.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using Agilent.SS.Framework;
using System.Collections.ObjectModel;
using Agilent.SignalSolution.Apps.Fading.Common;
using Agilent.SignalSolution.Apps.Fading.Feature;
using Agilent.SS.Application;

using Agilent.SignalSolution.Platform.Common;



namespace Agilent.SS.Application.FadingApp
{
    // To save file to HD, FM, or SD, this class needs to be exported.

    // Code for App Settings 
    // Define the source object for this feature
    [Export(typeof(IEmit)), ExportMetadata("Feature", "FadingApp")]
    public class FadingAppSettings : WaveformSettings
    {
        #region Catalogs

        /// <summary>
        /// Each catalog constant is passed to a Catalog attribute, so every property naming the
        /// same constant is listed in the same group; editing a string regroups all of its
        /// properties at once.
        /// </summary>
        private const String catFaderSettings = "1. Fader Settings";
        /// <summary>
        /// The three suffixed catalogs split the fader properties into Birth-Death,
        /// high-speed-train and DVB subgroups that share the 1. Fader Settings prefix.
        /// </summary>
        private const String catFaderSettingsBirthDeath = "1. Fader Settings - Birth-Death";
        private const String catFaderSettingsHighSpeedTrain = "1. Fader Settings - High Speed Train";
        private const String catFaderSettingsDVB = "1. Fader Settings - DVB";
        private const String catRSeedSetup = "2. Random Seed";
        /// <summary>
        /// The trailing space is part of the catalog text, so anything matched against this group
        /// name must include it.
        /// </summary>
        private const String catFaderTestSetup = "3. Fading Test Setup ";
        /// <summary>
        /// Used by the Catalog attribute on RealTimeAwgn and by the standard Category attribute on
        /// FadingPathsCollection.
        /// </summary>
        private const String catFaderPathsSetup = "5. Fader 1 Paths Setup";

        #endregion

        /// <summary>
        /// Backing field for FaderChannelModel; the constructor sets it from
        /// FadingSettingHelpers.SISOModel.Default.
        /// </summary>
        private Agilent.SignalSolution.Apps.Fading.Common.FadingSISOModel mFaderChannelModel;
        /// <summary>
        /// The constructor replaces the 1E9 initializer with FaderCarrierFrequency.Default, so a
        /// new instance holds the helper value.
        /// </summary>
        private double mCarrierFrequency = 1E9;
        /// <summary>
        /// Seed object created with the helper defaults; the constructor writes the same three
        /// defaults into this same instance again, so the result is the same either way.
        /// </summary>
        private FadingBitSeedSettings mRandomSeed = new FadingBitSeedSettings()
                                                                         {
                                                                             High = FadingSettingHelpers.SeedHigh.Default,
                                                                             Middle = FadingSettingHelpers.SeedMiddle.Default,
                                                                             Low = FadingSettingHelpers.SeedLow.Default
                                                                         };
        /// <summary>
        /// The constructor sets none of these backing fields, so each starts at 0.0; the
        /// DefaultValue attributes on their properties describe a default but do not assign one.
        /// </summary>
        private double m_MinDelay;
        private double m_MaxDelay;
        private double m_DelayBinSpacing;
        private double m_DwellTime;
        private double m_BSInitDistance;
        private double m_BaseStationMinimumDistance;
        private double m_TrainSpeed;
        private double m_MaxDopplerFreq;
        private Double m_EchoDelay;
        private Double m_EchoLoss;

        /// <summary>
        /// The setter only stores the chosen model; nothing in this class rebuilds
        /// FadingPathsCollection from it.
        /// </summary>
        [DisplayName("SISO Model")]
        [Description("Select a SISO Model that will define a set of paths and parameters.")]
        [Required]
        [DefaultValue(FadingSettingHelpers.SISOModelDefault)]
        [Catalog(catFaderSettings)]
        [HelpLink("The SISO Model and all of its associated default path and model definitions will be defined.")]
        public virtual Agilent.SignalSolution.Apps.Fading.Common.FadingSISOModel FaderChannelModel
        {

            get { return mFaderChannelModel; }

            set { mFaderChannelModel = value; }

        }

        /// <summary>
        /// The converter treats the stored number as microseconds and accepts us, ns, s or ms; its
        /// fixed precision comes from FadingIntSix.Value.
        /// </summary>
        [DisplayName("Min Delay")]
        [Description("The minimum delay, for Birth-Death fader only.")]
        [TypeConverter(typeof(FadingShortTimeConverter<FadingIntSix>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.MinDelayDefault_us)]
        [Catalog(catFaderSettingsBirthDeath)]
        public virtual Double MinDelay
        {

            get { return m_MinDelay; }

            set { m_MinDelay = value; }

        }

        /// <summary>
        /// Uses the same microsecond converter and precision as MinDelay.
        /// </summary>
        [DisplayName("Max Delay")]
        [Description("The maximum delay in seconds, for Birth-Death fader. ")]
        [TypeConverter(typeof(FadingShortTimeConverter<FadingIntSix>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.MaxDelayDefault_us)]
        [Catalog(catFaderSettingsBirthDeath)]
        public virtual Double MaxDelay
        {

            get { return m_MaxDelay; }

            set { m_MaxDelay = value; }

        }

        /// <summary>
        /// No TypeConverter is attached, so this value and DwellTime are edited as plain numbers
        /// with no unit suffix.
        /// </summary>
        [DisplayName("Delay Bin Spacing")]
        [Description("The DelayBin spacing of Birth-Death Fader.")]
        [Required]
        [DefaultValue(FadingSettingHelpers.DelayBinSpacingDefault)]
        [Catalog(catFaderSettingsBirthDeath)]
        public virtual Double DelayBinSpacing
        {

            get { return m_DelayBinSpacing; }

            set { m_DelayBinSpacing = value; }

        }

        [DisplayName("Dwell Time")]
        [Description("The DwellTime of Birth-Death Fader, which is the max lifetime of a Birth-Death.")]
        [Required]
        [DefaultValue(FadingSettingHelpers.DwellTimeDefault)]
        [Catalog(catFaderSettingsBirthDeath)]
        public virtual Double DwellTime
        {

            get { return m_DwellTime; }

            set { m_DwellTime = value; }

        }

        /// <summary>
        /// Stored in meters; the length converter also accepts km and cm, so an entry of 1.2 km
        /// corresponds to 1200 m.
        /// </summary>
        [DisplayName("Base Station Initial Distance")]
        [Description("The initial distance from the bse station to the train.")]
        [TypeConverter(typeof(FadingDecorLengthConverter<FadingIntSix>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.BaseStationInitialDistanceDefault_m)]
        [Catalog(catFaderSettingsHighSpeedTrain)]
        public virtual Double BaseStationInitialDistance
        {

            get { return m_BSInitDistance; }

            set { m_BSInitDistance = value; }

        }

        [DisplayName("Base Station Minimum Distance")]
        [Description("The minimun distance from the bse station to the train.")]
        [TypeConverter(typeof(FadingDecorLengthConverter<FadingIntSix>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.BaseStationMinimumDistanceDefault_m)]
        [Catalog(catFaderSettingsHighSpeedTrain)]
        public virtual Double BaseStationMinimumDistance
        {

            get { return m_BaseStationMinimumDistance; }

            set { m_BaseStationMinimumDistance = value; }

        }

        /// <summary>
        /// Stored in km/h, the only unit the speed converter offers, and shown with FadingIntTwo
        /// precision.
        /// </summary>
        [DisplayName("Train Speed")]
        [Description("The speed of the train.")]
        [TypeConverter(typeof(FadingVehicalSpeedConverter<FadingIntTwo>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.TrainSpeedDefault_m)]
        [Catalog(catFaderSettingsHighSpeedTrain)]
        public virtual Double TrainSpeed
        {

            get { return m_TrainSpeed; }

            set { m_TrainSpeed = value; }

        }

        /// <summary>
        /// Stored in rad/s; the converter has that single suffix with factor 1, so the shown number
        /// is the stored one.
        /// </summary>
        [DisplayName("Maximum Doppler Frequency")]
        [Description("The maximum Doppler Frequency of High Speed Train Fader. ")]
        [TypeConverter(typeof(FadingRateofOscConverter<FadingIntSix>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.MaximumDopplerFrequencyDefault_radPerS)]
        [Catalog(catFaderSettingsHighSpeedTrain)]
        public virtual Double MaximumDopplerFrequency
        {

            get { return m_MaxDopplerFreq; }

            set { m_MaxDopplerFreq = value; }

        }

        /// <summary>
        /// Uses microseconds like the Birth-Death delays, but is shown with FadingIntThree
        /// precision instead of FadingIntSix.
        /// </summary>
        [DisplayName("Echo Delay")]
        [Description("The echo delay for High Speed Train Fader. ")]
        [TypeConverter(typeof(FadingShortTimeConverter<FadingIntThree>))]
        [Required]
        [DefaultValue(FadingSettingHelpers.EchoDelayDefault_us)]
        [Catalog(catFaderSettingsHighSpeedTrain)]
        public virtual Double EchoDelay
        {

            get { return m_EchoDelay; }

            set { m_EchoDelay = value; }

        }

        /// <summary>
        /// Has no unit converter, so it is edited as a bare number.
        /// </summary>
        [DisplayName("Echo Loss")]
        [Description("The echo delay for High Speed Train Fader. ")]
        [Required]
        [DefaultValue(FadingSettingHelpers.EchoLossDefault_dB)]
        [Catalog(catFaderSettingsHighSpeedTrain)]
        public virtual Double EchoLoss
        {

            get { return m_EchoLoss; }

            set { m_EchoLoss = value; }

        }

        /// <summary>
        /// The only property in the DVB catalog; SCPI reaches it through node CFR.
        /// </summary>
        [DisplayName("Carrier Frequency")]
        [Description("This is the carrier frequency of the baseband")]
        [TypeConverter(typeof(FrequencyConverter<FadingIntThree>))]
        [ScpiNodeName("CFR")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FaderCarrierFrequencyDefault_Hz)]
        [Catalog(catFaderSettingsDVB)]
        public virtual Double CarrierFrequency
        {
            
            get { return mCarrierFrequency; }
            
            set { mCarrierFrequency = value; } 
            
        }

        /// <summary>
        /// Carries no Required or DefaultValue attribute; the setter accepts any
        /// FadingBitSeedSettings, including null, and replaces the object the constructor filled.
        /// </summary>
        [DisplayName("Bit Seeds")]
        [Description("Bit seeds settings.")]
        [Catalog(catRSeedSetup)]
        public virtual FadingBitSeedSettings RandomSeed
        {

            get { return mRandomSeed; }

            set { mRandomSeed = value; }

        }


        /// <summary>
        /// AgRange takes its bounds from FadingSettingHelpers; the constructor starts the index at
        /// 0.
        /// </summary>
        [DisplayName("Fading Test Feldspar Index")]
        [TypeConverter(typeof(FadingIntegerConverter))]
        [ScpiNodeName("TEST:FELDspar:INDex")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestFeldsparIndexDefault)]
        [Catalog(catFaderTestSetup)]
        [AgRange(FadingSettingHelpers.FadingTestFeldsparIndexLowerLimit, FadingSettingHelpers.FadingTestFeldsparIndexUpperLimit)]
        public virtual Int32 FadingTestFeldsparIndex { get; set; }

        /// <summary>
        /// The constructor starts both this and the PCAL state below at false.
        /// </summary>
        [DisplayName("Fading Test Internal ARB State")]
        [Description("This is the carrier frequency of the baseband")]
        [TypeConverter(typeof(OnOffConverter))]
        [ScpiNodeName("TEST:INTernal:ARB:STATe")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalArbStateDefault)]
        [Catalog(catFaderTestSetup)]
        public virtual Boolean FadingTestInternalArbState { get; set; }

        [DisplayName("Fading Test Internal PCAL State")]
        [Description("This is the carrier frequency of the baseband")]
        [TypeConverter(typeof(OnOffConverter))]
        [ScpiNodeName("TEST:INTernal:PCAL:STATe")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalPcalStateDefault)]
        [Catalog(catFaderTestSetup)]
        public virtual Boolean FadingTestInternalPcalState { get; set; }

        /// <summary>
        /// FadingFileNameConverter adds nothing to StringConverter, so the file name is free text;
        /// the constructor sets LTE-FDD-20M.bin.
        /// </summary>
        [DisplayName("Fading Test Internal ARB Waveform")]
        [TypeConverter(typeof(FadingFileNameConverter))]
        [ScpiNodeName("TEST:INTernal:ARB:WAVForm")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalArbWaveformDefault)]
        [Catalog(catFaderTestSetup)]
        public virtual String FadingTestInternalArbWaveform { get; set; }

        /// <summary>
        /// Stored in Hz; with the Hz/kHz/MHz converter, the constructor's 30.72E6 equals 30.72 MHz
        /// or 30720 kHz.
        /// </summary>
        [DisplayName("Fading Test Internal ARB Sample Rate")]
        [TypeConverter(typeof(FadingRateConverter<FadingIntTwo>))]
        [ScpiNodeName("TEST:INTernal:ARB:SRAT")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalXXXXSampleRateDefault_Hz)]
        [Catalog(catFaderTestSetup)]
        public virtual Double FadingTestInternalArbSampleRate { get; set; }

        /// <summary>
        /// The constructor sets the enum's zero value, the same value it gives the baseband power
        /// meter's input RMS source.
        /// </summary>
        [DisplayName("Fading Test Internal ARB Rms Source")]
        [Description("This is the carrier frequency of the baseband")]
        [ScpiNodeName("TEST:INTernal:ARB:IRMS:SOUR")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalRmsSourceDefault)]
        [Catalog(catFaderTestSetup)]
        public virtual InputRmsSourceEnum FadingTestInternalArbRmsSource { get; set; }

        /// <summary>
        /// Starts at 3 from the constructor; AgRange takes its limits from FadingSettingHelpers.
        /// </summary>
        [DisplayName("Fading Test Internal Feld Mux Ctrl Burst Sel")]
        [TypeConverter(typeof(FadingIntegerConverter))]
        [ScpiNodeName("TEST:INTernal:FCTRL:BURST:SEL")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalFloatBurstSelDefault)]
        [Catalog(catFaderTestSetup)]
        [AgRange(FadingSettingHelpers.FadingTestInternalFloatBurstSelLowerLimit, FadingSettingHelpers.FadingTestInternalFloatBurstSelHigherLimit)]
        public virtual Int32 FadingTestInternalFctrlBurstSel { get; set; }

        /// <summary>
        /// Shares the XMarker0 lower and upper limits with the next property and starts at 1 from
        /// the constructor.
        /// </summary>
        [DisplayName("Fading Test Internal Feld Mux Ctrl X Mrk0")]
        [TypeConverter(typeof(FadingIntegerConverter))]
        [ScpiNodeName("TEST:INTernal:FCTRL:XMRK:SEL")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMrk0Default)]
        [Catalog(catFaderTestSetup)]
        [AgRange(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker0LowerLimit, FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker0HigherLimit)]
        public virtual Int32 FadingTestInternalFeldMuxCtrlXMrk0 { get; set; }

        /// <summary>
        /// The constructor does not set this, so it starts at 0; markers 1 and 3 likewise start at
        /// 0, while marker 2 starts at 1.
        /// </summary>
        [DisplayName("Fading Test Internal Feld Mux Ctrl X Marker0")]
        [TypeConverter(typeof(FadingIntegerConverter))]
        [ScpiNodeName("TEST:INTernal:FCTRL:AMRK:SEL")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker0Default)]
        [Catalog(catFaderTestSetup)]
        [AgRange(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker0LowerLimit, FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker0HigherLimit)]
        public virtual Int32 FadingTestInternalFeldMuxCtrlXMarker0 { get; set; }

        [DisplayName("Fading Test Internal Feld Mux Ctrl X Marker 1")]
        [TypeConverter(typeof(FadingIntegerConverter))]
        [ScpiNodeName("TEST:INTernal:FCTRL:BMRK:SEL")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker1Default)]
        [Catalog(catFaderTestSetup)]
        [AgRange(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker1LowerLimit, FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker1HigherLimit)]
        public virtual Int32 FadingTestInternalFeldMuxCtrlXMarker1 { get; set; }

        [DisplayName("Fading Test Internal Feld Mux Ctrl X Marker 2")]
        [TypeConverter(typeof(FadingIntegerConverter))]
        [ScpiNodeName("TEST:INTernal:FCTRL:CMRK:SEL")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker2Default)]
        [Catalog(catFaderTestSetup)]
        [AgRange(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker2LowerLimit, FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker2HigherLimit)]
        public virtual Int32 FadingTestInternalFeldMuxCtrlXMarker2 { get; set; }

        [DisplayName("Fading Test Internal Feld Mux Ctrl X Marker 3")]
        [TypeConverter(typeof(FadingIntegerConverter))]
        [ScpiNodeName("TEST:INTernal:FCTRL:DMRK:SEL")]
        [Required]
        [DefaultValue(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker3Default)]
        [Catalog(catFaderTestSetup)]
        [AgRange(FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker3LowerLimit, FadingSettingHelpers.FadingTestInternalFeldmuxCtrlXMarker3HigherLimit)]
        public virtual Int32 FadingTestInternalFeldMuxCtrlXMarker3 { get; set; }

        /// <summary>
        /// Created in the constructor; DoCouplings calls into it, so it must be non-null whenever
        /// couplings run.
        /// </summary>
        [DisplayName("AWGN Settings")]
        [Required]
        [Description("Settings for the Real Time AWGN Generator")]
        [Catalog(catFaderPathsSetup)]
        public virtual RealTimeAWGN RealTimeAwgn { get; set; }
 
        /// <summary>
        /// The constructor fills this with FadingSettings.MaxPaths entries, while ValueLimit is
        /// given FadingSettingHelpers.MaxPorts.
        /// </summary>
        [DisplayName("Fading Paths Setup")]
        [TypeConverter(typeof(ItemCollectionConverter))]
        [DefaultHandling(CollectionDefaultOption.ZeroCount)]
        [ValueLimit(FadingSettingHelpers.MaxPorts)]
        [Description("Double click this paramter to pop up a path editing window.")]
        [HelpLink("This window allows user to review and modify the paths configurations.")]
        [ListDetailView(true)]
        [ExpandableObject(true, true, true)]
        [Category(catFaderPathsSetup)]
        public virtual Collection<FadingAppPathSettings> FadingPathsCollection { get; set; }


        /// <summary>
        /// Constructor to set all default values
        /// </summary>
        public FadingAppSettings()
            : base()
        {
            // Sets the inherited baseband power meter's input RMS source to the enum's zero value
            // before the fading-specific defaults below.
            base.Baseband.PowerMeter.InputRmsSource = default(InputRmsSourceEnum);

            // Routes ALC hold to index 1 and labels marker 1 ALC Hold; change both together so the
            // label keeps matching the routing.
            MarkerRouting.AlcHoldIndex = 1;
            MarkerRouting.Marker1Name = "ALC Hold";

            CarrierFrequency = FadingSettingHelpers.FaderCarrierFrequency.Default;
            // Repeats the field initializer's seed defaults on the existing RandomSeed object
            // rather than creating a new one.
            RandomSeed.High = FadingSettingHelpers.SeedHigh.Default;
            RandomSeed.Middle = FadingSettingHelpers.SeedMiddle.Default;
            RandomSeed.Low = FadingSettingHelpers.SeedLow.Default;
            FaderChannelModel = FadingSettingHelpers.SISOModel.Default;

            // Each settings object gets its own AWGN block, and DoCouplings relies on it being
            // present.
            RealTimeAwgn = new RealTimeAWGN();

            // Each FadingAppPathSettings brings its own defaults; only Index is set here, from the
            // loop counter plus one, so i = 0 gives path 1 and i = 4 gives path 5.
            FadingPathsCollection = new Collection<FadingAppPathSettings>();

            for (int i = 0; i < FadingSettings.MaxPaths; i++)
            {
                var vPathSetting = new FadingAppPathSettings();

                //The 'Index' parameter shall be assigned values from 1 ~ 20 for at most 20 paths, these value will never modified by SCPI or other application tools directly.
                vPathSetting.Index = (i + 1);
                this.FadingPathsCollection.Add(vPathSetting);
            }

            // Path 1 is switched on whatever PathEnabled.Default is, so a new settings object
            // starts with the first path active; ElementAt(0) throws if MaxPaths is zero.
            this.FadingPathsCollection.ElementAt(0).Enabled = true;

            // Test-setup defaults; the marker 0, 1 and 3 selects are not listed here and keep 0.
            FadingTestInternalPcalState = false;
            FadingTestInternalArbState = false;
            FadingTestInternalArbWaveform = "LTE-FDD-20M.bin";
            FadingTestInternalArbSampleRate = 30.72E6;
            FadingTestInternalArbRmsSource = default(InputRmsSourceEnum);
            FadingTestFeldsparIndex = 0;
            FadingTestInternalFctrlBurstSel = 3;
            FadingTestInternalFeldMuxCtrlXMrk0 = 1;
            FadingTestInternalFeldMuxCtrlXMarker2 = 1;
        }

        /// <summary>
        /// This Method will be called once each time any SettingItem on this Settings class has been modified.
        /// </summary>
        /// <param name="context"></param>
        public override void DoCouplings(MethodContext context)
        {
            // Resolves the AppSettings that owns this object through the method context.
            var vAppSettings = context.FindParentTarget(this) as AppSettings;
            vAppSettings.Items.IndexOf(this);

            // Couplings run for the AWGN block first, then the inherited WaveformSettings, then
            // the baseband, so each later step sees values the earlier ones have already coupled.
            this.RealTimeAwgn.DoCouplings(context);

            base.DoCouplings(context);
            base.Baseband.DoCouplings(context);
        }

    }

}
