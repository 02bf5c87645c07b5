using System.Collections.Generic;
using System.Collections.ObjectModel;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The editable settings of one logger channel: name, alarm thresholds within the channel's
    /// limits, unit and probe type.
    /// </summary>
    public class VMChannelSettings : ViewModelBase
    {
        /// <summary>
        /// Limits of a dew point channel (td) and of a wet bulb channel (tw), in °C.
        /// </summary>
        public const double MinThresholdCtd = -40;
        public const double MaxThresholdCtd = 50;
        public const double MinThresholdCtw = -10;
        public const double MaxThresholdCtw = 50;

        public VMChannelSettings()
        {
            ProbeTypes = new ObservableCollection<string>();
            ProbeTypesDisplay = new ObservableCollection<string>();
        }

        public bool TemperatureIsC { get; set; }
        public int Number { get; set; }
        public string NameText { get; set; }
        public string UpperThresholdText { get; set; }
        public string LowerThresholdText { get; set; }
        public string ProbeTypeText { get; set; }
        public bool IsTemperatureChannel { get; set; }
        public bool IsPressureChannel { get; set; }
        public bool ShowAllEditControls { get; set; }
        public List<ProbeTempRangeInfo> ProbeTempRangeInfos { get; set; }
        public IList<string> ProbeTypes { get; private set; }

        /// <summary>
        /// The probe types as shown; the last one may read "switched off".
        /// </summary>
        public IList<string> ProbeTypesDisplay { get; private set; }

        /// <summary>
        /// A probe type can be chosen only where the channel offers more than one.
        /// </summary>
        public bool ProbeTypeEnabled
        {
            get { return ProbeTypes.Count > 1; }
        }

        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        bool _active;
        public bool Active
        {
            get { return _active; }
            set { _active = value; OnPropertyChanged("Active"); }
        }

        double _upperThreshold;
        public double UpperThreshold
        {
            get { return _upperThreshold; }
            set { _upperThreshold = value; OnPropertyChanged("UpperThreshold"); }
        }

        double _lowerThreshold;
        public double LowerThreshold
        {
            get { return _lowerThreshold; }
            set { _lowerThreshold = value; OnPropertyChanged("LowerThreshold"); }
        }

        double _minThreshold;
        public double MinThreshold
        {
            get { return _minThreshold; }
            set { _minThreshold = value; OnPropertyChanged("MinThreshold"); }
        }

        double _maxThreshold;
        public double MaxThreshold
        {
            get { return _maxThreshold; }
            set { _maxThreshold = value; OnPropertyChanged("MaxThreshold"); }
        }

        string _thresholdMask;
        /// <summary>
        /// Input mask of the threshold editors, e.g. "{double:-4.1:c}".
        /// </summary>
        public string ThresholdMask
        {
            get { return _thresholdMask; }
            set { _thresholdMask = value; OnPropertyChanged("ThresholdMask"); }
        }

        string _channelUnit;
        public string ChannelUnit
        {
            get { return _channelUnit; }
            set { _channelUnit = value; OnPropertyChanged("ChannelUnit"); }
        }

        int _selectedProbeTypeIndex;
        /// <summary>
        /// Choosing the entry shown as "switched off" switches the channel off, any other entry on.
        /// </summary>
        public int SelectedProbeTypeIndex
        {
            get { return _selectedProbeTypeIndex; }
            set
            {
                _selectedProbeTypeIndex = value;
                OnPropertyChanged("SelectedProbeTypeIndex");
                Active = value != ProbeTypesDisplay.IndexOf(Localize.GetText("switched_off"));
            }
        }

        int _displayNumber;
        public int DisplayNumber
        {
            get { return _displayNumber; }
            set { _displayNumber = value; OnPropertyChanged("DisplayNumber"); }
        }

        public void Initialize_PercentRH()
        {
            InitializeUnit("unit_3");
        }

        public void Initialize_td_C()
        {
            InitializeUnit("unit_7");
        }

        public void Initialize_td_F()
        {
            InitializeUnit("unit_8");
        }

        public void Initialize_gpm3()
        {
            InitializeUnit("unit_129");
        }

        public void Initialize_C_tw()
        {
            InitializeUnit("unit_160");
        }

        public void Initialize_F_tw()
        {
            InitializeUnit("unit_161");
        }

        /// <summary>
        /// Sets the thresholds to the channel's limits.
        /// </summary>
        public void ResetMinMaxThreshold()
        {
            LowerThreshold = MinThreshold;
            UpperThreshold = MaxThreshold;
        }

        public double getMinThresholdForUnit(string unitText)
        {
            return LimitForUnit(unitText, MinThreshold, MinThresholdCtd, MinThresholdCtw, 0);
        }

        public double getMaxThresholdForUnit(string unitText)
        {
            return LimitForUnit(unitText, MaxThreshold, MaxThresholdCtd, MaxThresholdCtw, 100);
        }

        /// <summary>
        /// Limits must be taken while ChannelUnit still names the old unit, so they are set first.
        /// </summary>
        private void InitializeUnit(string unitKey)
        {
            string unitText = Localize.GetText(unitKey);
            MinThreshold = getMinThresholdForUnit(unitText);
            MaxThreshold = getMaxThresholdForUnit(unitText);
            ChannelUnit = unitText;
        }

        /// <summary>
        /// The limit for a channel shown in unitText: %rH and g/m³ run from 0 to 100, dew point and
        /// wet bulb have fixed limits (converted for °F), a pressure limit is the present one
        /// converted from the channel's present unit, any other unit keeps the present limit.
        /// </summary>
        private double LimitForUnit(string unitText, double present, double dewPointC, double wetBulbC, double percent)
        {
            if (unitText == Localize.GetText("unit_3") || unitText == Localize.GetText("unit_129"))
                return percent;
            if (unitText == Localize.GetText("unit_7"))
                return dewPointC;
            if (unitText == Localize.GetText("unit_8"))
                return ConvertCelsiusFahrenheit.CelsiusToFahrenheit(dewPointC);
            if (unitText == Localize.GetText("unit_160"))
                return wetBulbC;
            if (unitText == Localize.GetText("unit_161"))
                return ConvertCelsiusFahrenheit.CelsiusToFahrenheit(wetBulbC);

            PressureUnit from = PressureUnitOf(ChannelUnit);
            PressureUnit to = PressureUnitOf(unitText);
            if (from != PressureUnit.unitNone && to != PressureUnit.unitNone)
                return PressureUnitConverter.Convert(present, from, to);
            return present;
        }

        private static PressureUnit PressureUnitOf(string unitText)
        {
            foreach (PressureUnit unit in new PressureUnit[] { PressureUnit.mbar, PressureUnit.hPa, PressureUnit.psi, PressureUnit.inw })
            {
                if (unitText == Localize.GetText("unit_" + (int)unit))
                    return unit;
            }
            return PressureUnit.unitNone;
        }
    }
}
