/*
 * View model for a device's settings page. It holds the start and stop conditions, the measurement
 * interval, log counts, units, display and LED switches, the scaling of a current input, and
 * per-channel and formula-channel settings. Nearly every setter raises a property-changed
 * notification. Several setters also rebuild the Duration text or rewrite the units and thresholds
 * of the channel and formula collections. The constructor subscribes to additions to
 * VmChannelSettings, so each added channel's Active and Name changes flow back into thresholds,
 * the maximum log count, the duration and formula names. When VmIs175S is Visible, decimal places,
 * the current range and the scaling values are kept consistent with each other and with channel
 * 0's thresholds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using SydaTia;

namespace Obbera.Page
{
    public class VMConfiguration : ViewModelBase
    {
        public VMConfiguration()
		{
			// The collections are created before anything else because later steps in the
			// constructor read them or subscribe to them.
			VmChannelSettings = new ObservableCollection<VMChannelSettings>();
            ChannelPairs = new ObservableCollection<object>();
            Vm175SSettings = new ObservableCollection<VMConfiguration>();
            // Channels starts out as the plain channel list. RefreshCombinedChannels and
            // RefreshSingleChannels later switch it between the pair list and this list.
            Channels = VmChannelSettings;

            this.IntervalAllowedHours = new ObservableCollection<int>();
            this.IntervalAllowedMinutes = new ObservableCollection<int>();
            this.IntervalAllowedSeconds = new ObservableCollection<int>();
            this.SecondsVisible = Visibility.Visible;

            Templates = new ObservableCollection<String>();

            // The formula settings must exist before any unit setter or channel handler runs,
            // because those walk VmFormulaSettings.VmFormulaChannelSettings without a null check.
            VmFormulaSettings = new VMFormulaSettings();

			this.InitMeasIntervalStuff();

			// The subscription is made after the collection exists. Only channels added from now
			// on get their PropertyChanged hooked by VmChannelSettings_CollectionChanged.
			this.VmChannelSettings.CollectionChanged +=
				new NotifyCollectionChangedEventHandler(this.VmChannelSettings_CollectionChanged);

		}

		#region model conditions

		StartConditionValue startConditionValue;
		public StartConditionValue StartConditionValue
		{
			get { return this.startConditionValue; }
			set
			{
				this.startConditionValue = value;
				OnPropertyChanged("StartConditionValue");
			}
		}

		private DateTime _stopMeasureDate;
		public DateTime StopMeasureDate
		{
			get
			{
				return _stopMeasureDate;
			}
			set
			{
				_stopMeasureDate = value;
				OnPropertyChanged("StopMeasureDate");
			}

		}

		private DateTime _stopMeasureTime;
		public DateTime StopMeasureTime
		{
			get
			{
				return _stopMeasureTime;
			}
			set
			{
				_stopMeasureTime = value;
				OnPropertyChanged("StopMeasureTime");
			}

		}

        StopConditionValue stopConditionValue;
        public StopConditionValue StopConditionValue
        {
            get { return this.stopConditionValue; }
            set
            {
                this.stopConditionValue = value;
                // Changing the stop condition changes which log count recalcDuration uses, so the
                // duration text is rebuilt before the notification.
                Duration = recalcDuration();
                OnPropertyChanged("StopConditionValue");
            }
        }


		Visibility stopDateTimeSupported;
		public Visibility StopDateTimeSupported
		{
			get { return this.stopDateTimeSupported; }
			set
			{
				this.stopDateTimeSupported = value;
				OnPropertyChanged("StopDateTimeSupported");
			}
		}

        bool stopDateTimeEnabled;
        public bool StopDateTimeEnabled
        {
            get { return this.stopDateTimeEnabled; }
            set
            {
                this.stopDateTimeEnabled = value;
                OnPropertyChanged("StopDateTimeEnabled");
            }
        }

        /// <summary>
        /// Plain flag with no change notification, unlike the Visibility-typed
        /// StopDateTimeSupported above.
        /// </summary>
        internal bool StopDateTimeSupportedValue { get; set; }
		#endregion model conditions

		#region date and time

		DateTime startMeasureDate;
        public DateTime StartMeasureDate
		{
			get { return this.startMeasureDate; }
			set
			{
				this.startMeasureDate = value;
				OnPropertyChanged("StartMeasureDate");
			}
		}

		DateTime startMeasureTime;
        public DateTime StartMeasureTime
		{
			get { return this.startMeasureTime; }
			set
			{
				this.startMeasureTime = value;
				OnPropertyChanged("StartMeasureTime");
			}
		}

        bool startMeasureDateActive;
        public bool StartMeasureDateActive
		{
			get { return this.startMeasureDateActive; }
			set
			{
                this.startMeasureDateActive = value;
				OnPropertyChanged("StartMeasureDateActive");
			}
		}

        bool notPasswordProtected;
        public bool NotPasswordProtected
		{
			get { return this.notPasswordProtected; }
			set
			{
				this.notPasswordProtected = value;
				OnPropertyChanged("NotPasswordProtected");
			}
		}

        bool stopMeasureDateActive;
        public bool StopMeasureDateActive
		{
			get { return this.stopMeasureDateActive; }
			set
			{
				this.stopMeasureDateActive = value;
				OnPropertyChanged("StopMeasureDateActive");
			}
		}

        #endregion

        TemperatureUnit temperatureUnit;
        public TemperatureUnit TempUnit
        {
            get { return this.temperatureUnit; }
            set
            {
                // The notification is raised even when the unit is unchanged. Formula units are
                // not touched here: the Celsius or other choice for wet bulb is only read when
                // HumUnit changes.
                if (this.temperatureUnit != value)
                {
                    this.temperatureUnit = value;
                }
                OnPropertyChanged("TempUnit");
            }
        }

        int humRForRH;
        public int HumRForRH
        {
            get { return this.humRForRH; }
            set
            {
                // The field is stored before UpdateRF_RH runs, because that method reads humRForRH
                // to pick the new unit text.
                this.humRForRH = value;
                UpdateRF_RH();
                OnPropertyChanged("HumRForRH");
            }
        }

        /// <summary>
        /// Switches every channel whose unit is currently either the "%rH" text or the localized
        /// "unit_3" text. A value of 0 selects "%rH"; any other value selects the "unit_3" text.
        /// Channels with other units are left unchanged.
        /// </summary>
        private void UpdateRF_RH()
        {
            string unitRF = Localize.GetText("unit_3");
            string unitRH = "%rH";
            foreach (var csvc in VmChannelSettings)
            {
                if (csvc.ChannelUnit == unitRF || csvc.ChannelUnit == unitRH)
                {
                    csvc.ChannelUnit = ((humRForRH == 0) ? unitRH : unitRF);
                }
            }
        }

        Visibility humRForRHSupported;
        public Visibility HumRForRHSupported
        {
            get { return this.humRForRHSupported; }
            set
            {
                this.humRForRHSupported = value;
                OnPropertyChanged("HumRForRHSupported");
            }
        }

        HumidityUnit humUnit;
        public HumidityUnit HumUnit
        {
            get { return humUnit; }
            set
            {
                // Formula units are rewritten only on an actual change, but the notification
                // always fires.
                if (this.humUnit != value)
                {
                    this.humUnit = value;
                    UpdateFormulaHumidityUnits();
                }
                OnPropertyChanged("HumUnit");
            }
        }

        /// <summary>
        /// Only formula channels whose unit matches one of the five localized texts checked below
        /// are rewritten. For a wet-bulb selection the target is "unit_7" when the temperature unit
        /// is Celsius and "unit_8" otherwise. For any other humidity unit the resource key is built
        /// from the enum's integer value, so that value must match a "unit_N" key.
        /// </summary>
        private void UpdateFormulaHumidityUnits()
        {
            foreach (var fcs in VmFormulaSettings.VmFormulaChannelSettings)
            {
                if (Localize.GetText("unit_3") == fcs.FormulaUnit || Localize.GetText("unit_4") == fcs.FormulaUnit || Localize.GetText("unit_7") == fcs.FormulaUnit || Localize.GetText("unit_8") == fcs.FormulaUnit || Localize.GetText("unit_129") == fcs.FormulaUnit)
                {
                    if (humUnit == HumidityUnit.Wet_Bulb)
                    {
                        if (temperatureUnit == TemperatureUnit.Celsius)
                            fcs.FormulaUnit = Localize.GetText("unit_7");
                        else
                            fcs.FormulaUnit = Localize.GetText("unit_8");
                    }
                    else
                        fcs.FormulaUnit = Localize.GetText("unit_" + (int)humUnit);
                }
            }
        }

        Visibility humUnitSupported;
        public Visibility HumUnitSupported
        {
            get { return this.humUnitSupported; }
            set
            {
                this.humUnitSupported = value;
                OnPropertyChanged("HumUnitSupported");
            }
        }

        bool wetBulbSupported;
        public bool WetBulbSupported
        {
            get { return this.wetBulbSupported; }
            set
            {
                this.wetBulbSupported = value;
                OnPropertyChanged("WetBulbSupported");
            }
        }

        PressureUnit presUnit;
        public PressureUnit PresUnit
        {
            get { return presUnit; }
            set
            {
                // The previous unit is captured before the field is overwritten, because
                // UpdatePressureUnits converts from it.
                if (this.presUnit != value)
                {
                    var prevPresUnit = this.presUnit;
                    this.presUnit = value;
                    // Moving away from unitNone does not convert, because there is no source unit
                    // to convert from. Only a change between two real units rewrites the channels
                    // and formulas.
                    if (prevPresUnit != PressureUnit.unitNone)
                    {
                        UpdatePressureUnits(prevPresUnit);
                    }
                }
                OnPropertyChanged("PresUnit");
            }
        }

        /// <summary>
        /// For pressure channels, the order matters. First the new unit's limits are set, then both
        /// thresholds are converted from the previous unit, then they are clamped to the new
        /// limits, and finally the unit text is replaced. Clamping before conversion would compare
        /// old-unit numbers against new-unit limits.
        /// </summary>
        private void UpdatePressureUnits(PressureUnit prevPresUnit)
        {
            // The resource key is built from the new unit's integer value, so each PressureUnit
            // value must have a matching "unit_N" text.
            string newUnitStr = "unit_" + ((int)PresUnit);
            newUnitStr = Localize.GetText(newUnitStr);

            foreach (var csvc in VmChannelSettings)
            {
                if (csvc.IsPressureChannel)
                {
                    csvc.MinThreshold = csvc.getMinThresholdForUnit(newUnitStr);
                    csvc.MaxThreshold = csvc.getMaxThresholdForUnit(newUnitStr);
                    csvc.LowerThreshold = PressureUnitConverter.Convert(csvc.LowerThreshold, prevPresUnit, PresUnit);
                    csvc.UpperThreshold = PressureUnitConverter.Convert(csvc.UpperThreshold, prevPresUnit, PresUnit);
                    csvc.LowerThreshold = PresenterConverter.restrictValueToMinMax(csvc.LowerThreshold, csvc.MinThreshold, csvc.MaxThreshold);
                    csvc.UpperThreshold = PresenterConverter.restrictValueToMinMax(csvc.UpperThreshold, csvc.MinThreshold, csvc.MaxThreshold);
                    csvc.ChannelUnit = newUnitStr;
                }
            }

            // Formula channels are converted from the unit recognized in their own unit text, not
            // from prevPresUnit. A formula whose text matches none of the four pressure texts
            // keeps fromUnit as unitNone and is skipped.
            PressureUnit fromUnit;
            foreach (var fcs in VmFormulaSettings.VmFormulaChannelSettings)
            {
                fromUnit = PressureUnit.unitNone;
                if (Localize.GetText("unit_23") == fcs.FormulaUnit)
                {
                    fromUnit = PressureUnit.mbar;
                }
                else if (Localize.GetText("unit_24") == fcs.FormulaUnit)
                {
                    fromUnit = PressureUnit.hPa;
                }
                else if (Localize.GetText("unit_25") == fcs.FormulaUnit)
                {
                    fromUnit = PressureUnit.mmHg;
                }
                else if (Localize.GetText("unit_79") == fcs.FormulaUnit)
                {
                    fromUnit = PressureUnit.inchHg;
                }
                if (fromUnit != PressureUnit.unitNone)
                {
                    fcs.FormulaValue = PressureUnitConverter.Convert(fcs.FormulaValue, fromUnit, PresUnit);
                    fcs.FormulaUnit = newUnitStr;
                }
            }
        }

        Visibility presUnitSupported;
        public Visibility PresUnitSupported
        {
            get { return this.presUnitSupported; }
            set
            {
                this.presUnitSupported = value;
                OnPropertyChanged("PresUnitSupported");
            }
        }

		//current channel settings
		public ObservableCollection<VMChannelSettings> VmChannelSettings { get; private set; }

        /// <summary>
        /// Filled by RefreshCombinedChannels with SettingsPair objects, plus a lone
        /// VMChannelSettings when the channel count is odd, which is why the element type is
        /// object.
        /// </summary>
        public ObservableCollection<object> ChannelPairs { get; private set; }

		public ObservableCollection<VMConfiguration> Vm175SSettings { get; private set; }

        private Visibility _vmIs175S;
        public Visibility VmIs175S
        {
            get { return _vmIs175S; }
            set
            {
                _vmIs175S = value;
                OnPropertyChanged("VmIs175S");
            }
        }

        private Visibility activeSupported;
        public Visibility ActiveSupported
        {
            get { return activeSupported; }
            set
            {
                this.activeSupported = value;
                OnPropertyChanged("ActiveSupported");
            }
        }

        #region meas interval 

        /// <summary>
        /// SelectedHour, SelectedMinutes and SelectedSeconds together form the interval
        /// recalcDuration uses; each setter rebuilds the duration text.
        /// </summary>
        private int _selectedHour;
        public ObservableCollection<int> IntervalAllowedHours { get; private set; }
        public int SelectedHour
        {
            get { return _selectedHour; }
            set
            {
                _selectedHour = value;
                Duration = recalcDuration();
                OnPropertyChanged("SelectedHour");
            }
        }

        private int _selectedMinutes;
        public ObservableCollection<int> IntervalAllowedMinutes { get; private set; }
        public int SelectedMinutes
        {
            get { return _selectedMinutes; }
            set
            {
                _selectedMinutes = value;
                Duration = recalcDuration();
                OnPropertyChanged("SelectedMinutes");
            }
        }

        private int _selectedSeconds;
        public ObservableCollection<int> IntervalAllowedSeconds { get; private set; }
        public int SelectedSeconds
        {
            get { return _selectedSeconds; }
            set
            {
                _selectedSeconds = value;
                Duration = recalcDuration();
                OnPropertyChanged("SelectedSeconds");
            }
        }

        private Visibility _secondsVisible;
        public Visibility SecondsVisible
        {
            get { return this._secondsVisible; }
            set
            {
                _secondsVisible = value;
                OnPropertyChanged("SecondsVisible");
            }
        }

        /// <summary>
        /// Choice lists for the hour, minute and second selectors, filled by InitMeasIntervalStuff.
        /// They are separate from the SelectedHour/SelectedMinutes/SelectedSeconds values that
        /// drive the duration.
        /// </summary>
        public IEnumerable<int> MeasIntervalSeconds { get; private set; }
        public IEnumerable<int> MeasIntervalMinutes { get; private set; }
        public IEnumerable<int> MeasIntervalHours { get; private set; }

        int _selectedMeasIntervalSeconds;
        public int SelectedMeasIntervalSeconds
        {
            get { return _selectedMeasIntervalSeconds; }
            set 
            {
                _selectedMeasIntervalSeconds = value;
                OnPropertyChanged("SelectedMeasIntervalSeconds");
            }
        }

        int _selectedMeasIntervalMinutes;
        public int SelectedMeasIntervalMinutes
        {
            get { return _selectedMeasIntervalMinutes; }
            set
            {
                _selectedMeasIntervalMinutes = value;
                OnPropertyChanged("SelectedMeasIntervalMinutes");
            }
        }

        int _selectedMeasIntervalHours;
        public int SelectedMeasIntervalHours
        {
            get { return _selectedMeasIntervalHours; }
            set
            {
                _selectedMeasIntervalHours = value;
                OnPropertyChanged("SelectedMeasIntervalHours");
            }
        }

        #endregion

        #region logs stuff

        bool _numberOfLogsEnabled;
        public bool NumberOfLogsEnabled
        {
            get { return _numberOfLogsEnabled; }
            set
            {
                _numberOfLogsEnabled = value;
                OnPropertyChanged("NumberOfLogsEnabled");
            }
        }

        /// <summary>
        /// Upper bound on the number of logs. VMChannelSettings_PropertyChanged replaces it with
        /// the device's figure for the current set of active channels.
        /// </summary>
        int _maxNumberOfLogs = 400000;
        public int MaxNumberOfLogs
        {
            get { return _maxNumberOfLogs; }
            set
            {
                _maxNumberOfLogs = value;
                OnPropertyChanged("MaxNumberOfLogs");
            }
        }

        /// <summary>
        /// With the default of 1, a number-of-logs stop condition gives a zero duration, since
        /// recalcDuration counts the intervals between logs (one fewer than the logs).
        /// </summary>
        int _numberOfLogs = 1;
        public int NumberOfLogs
        {
            get { return _numberOfLogs; }
            set
            {
                _numberOfLogs = value;
                // Only the number-of-logs stop condition reads this value, but the duration is
                // rebuilt on every change.
                Duration = recalcDuration();
                OnPropertyChanged("NumberOfLogs");
            }
        }

        #endregion

        int _displayActive;
        public int DisplayActive
        {
            get { return _displayActive; }
            set
            {
                _displayActive = value;
                OnPropertyChanged("DisplayActive"); 
            }
        }

        DisplayActiveTriState _displayActiveTriState;
        public DisplayActiveTriState DisplayActiveTriState
        {
            get { return _displayActiveTriState; }
            set
            {
                _displayActiveTriState = value;
                OnPropertyChanged("DisplayActiveTriState");
            }
        }

        Visibility _displaySupported;
        public Visibility DisplaySupported
        {
            get { return _displaySupported; }
            set
            {
                _displaySupported = value;
                OnPropertyChanged("DisplaySupported");
            }
        }

        Visibility alarmLEDSupported;
        public Visibility AlarmLEDSupported
        {
            get { return this.alarmLEDSupported; }
            set
            {
                this.alarmLEDSupported = value;
                OnPropertyChanged("AlarmLEDSupported");
            }
        }

        int alarmLEDActive;
        public int AlarmLEDActive
        {
            get { return this.alarmLEDActive; }
            set
            {
                this.alarmLEDActive = value;
                OnPropertyChanged("AlarmLEDActive");
            }
        }

        Visibility operationLEDSupported;
        public Visibility OperationLEDSupported
        {
            get { return this.operationLEDSupported; }
            set
            {
                this.operationLEDSupported = value;
                OnPropertyChanged("OperationLEDSupported");
            }
        }

        int operationLEDActive;
        public int OperationLEDActive
        {
            get { return this.operationLEDActive; }
            set
            {
                this.operationLEDActive = value;
                OnPropertyChanged("OperationLEDActive");
            }
        }

        Visibility displayOrLEDSupported;
        public Visibility DisplayOrLEDSupported
        {
            get { return this.displayOrLEDSupported; }
            set
            {
                this.displayOrLEDSupported = value;
                OnPropertyChanged("DisplayOrLEDSupported");
            }
        }

		string _deviceName;
        public string DeviceName
		{
			get { return _deviceName; }
			set
			{
				_deviceName = value;
				OnPropertyChanged("DeviceName");
			}
		}

		/// <summary>
		/// Placeholder text shown until the first recalculation replaces it.
		/// </summary>
		string _duration = "duration:  xxx d xx h xx m xx s";
        public string Duration
		{
			get { return _duration; }
			set
			{
				_duration = value;
				OnPropertyChanged("Duration");
			}
		}

        string _deviceComments;
        public string DeviceComments
        {
            get { return _deviceComments; }
            set
            {
                _deviceComments = value;
                OnPropertyChanged("DeviceComments");
            }
        }

        string _deliveryAdress;
        public string DeliveryAdress
        {
            get { return _deliveryAdress; }
            set
            {
                _deliveryAdress = value;
                OnPropertyChanged("DeliveryAdress");
            }
        }

        public ObservableCollection<string> Templates { get; private set; }

        string _templateValue;
        public string TemplateValue
        {
            get { return _templateValue; }
            set
            {
                _templateValue = value;
                OnPropertyChanged("TemplateValue");
            }
        }

        string _selectedTemplateValue;
        public string SelectedTemplateValue
        {
            get { return _selectedTemplateValue; }
            set
            {
                _selectedTemplateValue = value;
                OnPropertyChanged("SelectedTemplateValue");
            }
        }

        public string Scaling
        {
            get { return Localize.GetText("Scaling"); }
        }

        double _scalingLowValue;
        public double ScalingLowValue
        {
            get { return _scalingLowValue; }
            set
            {
                _scalingLowValue = value;
                OnPropertyChanged("ScalingLowValue");
            }
        }

        /// <summary>
        /// The setter has two modes, chosen by _toggleOnlyScalingLowValueDisplay. It reads
        /// VmChannelSettings[0] without a check, so at least one channel must exist before it is
        /// set.
        /// </summary>
        double _scalingLowValueDisplay;
        public double ScalingLowValueDisplay
        {
            get { return _scalingLowValueDisplay; }
            set
            {
                _scalingLowValueDisplay = value;
                // Toggle mode is set only from IsSmallCurrentRange. It derives the displayed low
                // value from the stored low and high values and does not write back. Example: with
                // high 20 and low 0 the interval is 20, so the display becomes 20 - 20*16/20 = 4.
                // In other cases the display keeps the assigned value.
                if (_toggleOnlyScalingLowValueDisplay)
                {
                    if (VmChannelSettings[0].SelectedProbeTypeIndex == 2 && this.IsSmallCurrentRange == 1)
                    {
                        double intervalSize = ScalingHighValue - ScalingLowValue;
                        _scalingLowValueDisplay = ScalingHighValue - intervalSize * 16.0 / 20.0;
                    }
                }
                else
                {
                    // In edit mode the stored low value is derived from the display. With probe
                    // type index 2 and IsSmallCurrentRange 1, high 20 and display 4 give a
                    // displayed interval of 16, so ScalingLowValue becomes 20 - 16*20/16 = 0, the
                    // inverse of the toggle mode. Otherwise the display value is copied unchanged.
                    if (VmChannelSettings[0].SelectedProbeTypeIndex == 2)
                    {
                        if (this.IsSmallCurrentRange == 1)
                        {
                            double displayedIntervalSize = ScalingHighValue - ScalingLowValueDisplay;
                            ScalingLowValue = ScalingHighValue - displayedIntervalSize * 20.0 / 16.0;
                        }
                        else
                            ScalingLowValue = value;
                    }
                    else
                        ScalingLowValue = value;
                }
                OnPropertyChanged("ScalingLowValueDisplay");
            }
        }

        /// <summary>
        /// Lower and upper limits for the scaling values, set by set175SRangesMinMax from the
        /// number of decimal places.
        /// </summary>
        double _MinScalingLowValue;
        public double MinScalingLowValue
        {
            get { return _MinScalingLowValue; }
            set
            {
                _MinScalingLowValue = value;
                OnPropertyChanged("MinScalingLowValue");
            }
        }

        double _scalingHighValue;
        public double ScalingHighValue
        {
            get { return _scalingHighValue; }
            set
            {
                _scalingHighValue = value;
                OnPropertyChanged("ScalingHighValue");
            }
        }

        double _maxScalingHighValue;
        public double MaxScalingHighValue
        {
            get { return _maxScalingHighValue; }
            set
            {
                _maxScalingHighValue = value;
                OnPropertyChanged("MaxScalingHighValue");
            }
        }

        public string FromText
        {
            get { return Localize.GetText("From"); }
        }

        public string ToText
        {
            get { return Localize.GetText("To"); }
        }

        public string UnitText
        {
            get { return Localize.GetText("Unit"); }
        }

        Unit _selectedUnit;
        public Unit SelectedUnit
        {
            get { return _selectedUnit; }
            set
            {
                _selectedUnit = value;
                OnPropertyChanged("SelectedUnit");
            }
        }

        /// <summary>
        /// Units whose text form is empty are left out of the selectable list.
        /// </summary>
        public IEnumerable<Unit> Units { get { return Unit.KnownIsoUnits.Values.Where(a => a.ToString() != String.Empty); } }

        public string DecimalPlaces { get { return Localize.GetText("DecimalPlaces"); } }

        int _scaledNumDecimals;
        public int ScaledNumDecimals
        {
            get { return _scaledNumDecimals; }
            set
            {
                _scaledNumDecimals = value;
                // The notification is raised first. In 175S mode the scaling limits and channel
                // 0's threshold range are then recomputed for the new number of decimals, which
                // can also clamp ScalingHighValue, ScalingLowValue and the thresholds.
                OnPropertyChanged("ScaledNumDecimals");
                if(VmIs175S == Visibility.Visible)
                {
                    set175SRangesMinMax(value);
                }
            }
        }

        IEnumerable<object> _channels;
        public IEnumerable<object> Channels
        {
            get { return _channels; }
            set
            {
                _channels = value;
                OnPropertyChanged("Channels");
            }
        }

        public List<String> CurrentInputItems
        {
            // A new list is built on every read, so each read reflects the current localization.
            get { return new List<String> { Localize.GetText("ZeroMA"), Localize.GetText("FourMA") }; }
        }

        public String CurrentInputText { get { return Localize.GetText("CurrentInputText"); } }

        int _isSmallCurrentRange;
        /// <summary>
        /// Set only for the duration of the ScalingLowValueDisplay assignment inside
        /// IsSmallCurrentRange, which switches that setter into its recompute-display-only mode.
        /// </summary>
        bool _toggleOnlyScalingLowValueDisplay;
        public int IsSmallCurrentRange
        {
            get { return _isSmallCurrentRange; }
            set
            {
                _isSmallCurrentRange = value;
                // In 175S mode, changing the range recomputes the displayed low value from the
                // stored scaling values. The flag is set before the assignment and cleared after
                // it, so the setter does not write ScalingLowValue back. The value passed is
                // ignored in that mode.
                if (VmIs175S == Visibility.Visible)
                {
                    _toggleOnlyScalingLowValueDisplay = true;
                    ScalingLowValueDisplay = ScalingLowValue;
                    _toggleOnlyScalingLowValueDisplay = false;
                }
                OnPropertyChanged("IsSmallCurrentRange");
            }
        }

        bool _currentRangeSelectionActive = true;
        public bool CurrentRangeSelectionActive
        {
            get { return _currentRangeSelectionActive; }
            set
            {
                _currentRangeSelectionActive = value;
                OnPropertyChanged("CurrentRangeSelectionActive");
            }
        }

        List<String> batteryType;
        public List<String> BatteryTypeList
        {
            get { return this.batteryType; }
            set
            {
                batteryType = value;
                OnPropertyChanged("BatteryTypeList");
            }
        }

        int batteryTypeIndex;
        public int BatteryTypeIndex
        {
            get { return batteryTypeIndex; }
            set
            {
                batteryTypeIndex = value;
                OnPropertyChanged("BatteryTypeIndex");
            }
        }

        bool batteryTypeSupported;
        public bool BatteryTypeSupported
        {
            get { return batteryTypeSupported; }
            set
            {
                batteryTypeSupported = value;
                OnPropertyChanged("BatteryTypeSupported");
            }
        }

        Visibility _formulaSupported;
        public Visibility FormulaSupported
        {
            get { return this._formulaSupported; }
            set
            {
                _formulaSupported = value;
                OnPropertyChanged("FormulaSupported");
            }
        }

        /// <summary>
        /// Public field rather than a notifying property; the unit and channel handlers read it
        /// directly.
        /// </summary>
        public VMFormulaSettings VmFormulaSettings;

        bool _DoorChannelSupported;
        public bool DoorChannelSupported
        {
            get { return this._DoorChannelSupported; }
            set
            {
                _DoorChannelSupported = value;
                OnPropertyChanged("DoorChannelSupported");
            }
        }

		/// <summary>
		/// Hooks the first item of each Add event to VMChannelSettings_PropertyChanged.
		/// ObservableCollection.Add raises one event per item, so channels added one at a time are
		/// each hooked.
		/// </summary>
		private void VmChannelSettings_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				if (e.NewItems[0] is VMChannelSettings)
				{
					(e.NewItems[0] as VMChannelSettings).PropertyChanged += this.VMChannelSettings_PropertyChanged;
				}
			}
		}

		private void VMChannelSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Activating or deactivating a channel updates its thresholds and 175S scaling state,
			// then recomputes the maximum log count and the duration for the new set of active
			// channels.
			if (e.PropertyName.Equals("Active"))
			{
                var vmCS = sender as VMChannelSettings;
                if (vmCS != null)
                {
                    if (vmCS.Active)
                    {
                        // Double.Equals treats NaN as equal to NaN, unlike the == operator, so
                        // this detects unset thresholds. They are filled with the channel's
                        // limits.
                        if (vmCS.LowerThreshold.Equals(Double.NaN))
	            		{
                            vmCS.LowerThreshold = vmCS.MinThreshold;
	            		}
                        if (vmCS.UpperThreshold.Equals(Double.NaN))
                        {
                            vmCS.UpperThreshold = vmCS.MaxThreshold;
                        }

                        // In 175S mode an activated channel refreshes the ranges for the current
                        // decimals. Probe type index 2 enables the current-range choice and resets
                        // it to 0, which through IsSmallCurrentRange recomputes the displayed low
                        // value. Any other probe type disables the choice and copies the displayed
                        // low value into the stored one.
                        if (VmIs175S == Visibility.Visible)
                        {
                            set175SRangesMinMax(ScaledNumDecimals);

                            if (vmCS.SelectedProbeTypeIndex == 2)
                            {
                                CurrentRangeSelectionActive = true;
                                this.IsSmallCurrentRange = 0;
                            }
                            else
                            {
                                CurrentRangeSelectionActive = false;
                                ScalingLowValue = ScalingLowValueDisplay;
                            }
                        }
                    }
                    else
                    {
                        // Channel Number is used 1-based here: channel n disables formula channel
                        // n-1, if that many formula channels exist.
                        if(this.VmFormulaSettings.VmFormulaChannelSettings.Count > vmCS.Number - 1)
                            this.VmFormulaSettings.VmFormulaChannelSettings[vmCS.Number - 1].FormulaIsEnabled = false;
                    }
                }
				// Active flags are placed by list position and passed with the device type to get
				// the maximum log count. The duration is rebuilt afterwards, because the
				// MaxNumberOfLogs setter does not do that itself.
				var activeChanArr = new bool[5];
				for (var i = 0; i < VmChannelSettings.Count; i++)
				{
					if (VmChannelSettings[i].Active)
					{
						activeChanArr[i] = true;
					}
				}

                string deviceType = ContextInfo.GetInstance().DeviceType; 
                MaxNumberOfLogs = HAL_Logger.LoggerInfo.GetMaxNumberOfLogs(deviceType, activeChanArr);
				Duration = recalcDuration();
			}

            // When formulas are supported, a name change on any channel re-copies every channel
            // name into the formula channel at the same position. Formula channels beyond the
            // channel count keep their names.
            if (e.PropertyName.Equals("Name"))
            {
                if (FormulaSupported == Visibility.Visible)
                {
                    int i = 0;
                    foreach (var fcs in this.VmFormulaSettings.VmFormulaChannelSettings)
                    {
                        if(this.VmChannelSettings.Count > i)
                            fcs.Name = this.VmChannelSettings[i].Name;
                        i++;
                    }
                }
            }
		}

		private void InitMeasIntervalStuff()
		{
			// Enumerable.Range(0, 60) yields 0 through 59 and Range(0, 24) yields 0 through 23.
			this.MeasIntervalSeconds = Enumerable.Range(0, 60);
			this.MeasIntervalMinutes = Enumerable.Range(0, 60);
			this.MeasIntervalHours = Enumerable.Range(0, 24);
		}

        /// <summary>
        /// Groups channels two by two for the combined view and gives each pair one shared display
        /// number. A trailing odd channel is added on its own with the next number.
        /// </summary>
        public void RefreshCombinedChannels()
        {
            // Rounds the count down to an even number. Example: 5 channels give 4, so the pairs
            // are (0,1) with number 1 and (2,3) with number 2, and channel index 4 is added alone
            // with number (5-1)/2+1 = 3.
            var maxAvailChannelIndex = VmChannelSettings.Count % 2 == 0 ? VmChannelSettings.Count : VmChannelSettings.Count - 1;

            if (maxAvailChannelIndex < 0) maxAvailChannelIndex = 0;

            // The pair list is rebuilt from scratch each time, so repeated calls do not duplicate
            // entries.
            ChannelPairs.Clear();
            for (var cCounter = 0; cCounter < maxAvailChannelIndex; cCounter += 2)
            {
                SettingsPair sp = new SettingsPair
                {
                    First = VmChannelSettings[cCounter],
                    Second = VmChannelSettings[cCounter + 1]
                };
                sp.First.DisplayNumber = (cCounter + 2) / 2;
                sp.Second.DisplayNumber = sp.First.DisplayNumber;
                ChannelPairs.Add(sp);
            }

            if (maxAvailChannelIndex < VmChannelSettings.Count)
            {
                ChannelPairs.Add(VmChannelSettings[maxAvailChannelIndex]);
                VmChannelSettings[maxAvailChannelIndex].DisplayNumber = ((VmChannelSettings.Count - 1) / 2) + 1;
            }
            // Formula channels are renumbered to match the paired view before Channels is
            // switched, so a binding refresh sees consistent numbers.
            this.setChannelDisplayNumbers(true);
            this.Channels = this.ChannelPairs;
        }

        /// <summary>
        /// Undoes the pairing: each channel shows its own Number, formula channels are numbered 1,
        /// 2, 3, and the view is bound to the plain list again.
        /// </summary>
        public void RefreshSingleChannels()
        {
            for (var cCounter = 0; cCounter < VmChannelSettings.Count; cCounter++)
            {
                VmChannelSettings[cCounter].DisplayNumber = VmChannelSettings[cCounter].Number;
            }
            this.setChannelDisplayNumbers(false);
            this.Channels = this.VmChannelSettings;
        }

        /// <summary>
        /// For combined channels, formula index f gets (f+2)/2, so indices 0,1,2,3 map to 1,1,2,2,
        /// matching the channel pairs. Otherwise it gets f+1. Nothing happens when there are no
        /// formula channels.
        /// </summary>
        private void setChannelDisplayNumbers(bool pCannelsAreCombinedChannels)
        {
            if (this.VmFormulaSettings != null && this.VmFormulaSettings.VmFormulaChannelSettings.Count > 0)
            {
                for (var fCounter = 0; fCounter < VmFormulaSettings.VmFormulaChannelSettings.Count; fCounter++)
                {
                    if (pCannelsAreCombinedChannels)
                    {
                        VmFormulaSettings.VmFormulaChannelSettings[fCounter].DisplayNumber = (fCounter + 2) / 2;
                    }
                    else
                        VmFormulaSettings.VmFormulaChannelSettings[fCounter].DisplayNumber =  fCounter + 1;
                }
            }
        }

        /// <summary>
        /// Maps decimal places to scaling limits: 0 or fewer give -9999..19999, 1 gives -999..1999,
        /// 2 gives -99..199, 3 gives -9..19. Four or more decimals leave the previous limits in
        /// place. The current scaling values are then clamped into those limits.
        /// </summary>
        private void set175SRangesMinMax(int NumOfDecimals)
        {
            if (NumOfDecimals < 1)
            {
                this.MinScalingLowValue = -9999;
                this.MaxScalingHighValue = 19999;
            }
            else if (NumOfDecimals < 2)
            {
                this.MinScalingLowValue = -999;
                this.MaxScalingHighValue = 1999;
            }
            else if (NumOfDecimals < 3)
            {
                this.MinScalingLowValue = -99;
                this.MaxScalingHighValue = 199;
            }
            else if (NumOfDecimals < 4)
            {
                this.MinScalingLowValue = -9;
                this.MaxScalingHighValue = 19;
            }

            if (this.ScalingHighValue > this.MaxScalingHighValue)
                this.ScalingHighValue = this.MaxScalingHighValue;

            if (this.ScalingLowValue < this.MinScalingLowValue)
                this.ScalingLowValue = this.MinScalingLowValue;


            // Channel 0's threshold range is ±30000 scaled down by 10 to the power of the
            // decimals. Example: 2 decimals give ±300. Only channel 0 is changed.
            double maxThresh = 30000;
            double minThresh = -30000;

            double thresholdScale = 1;
            if (VmChannelSettings.Count > 0)
            {
                thresholdScale /= Math.Pow(10, NumOfDecimals);
                VmChannelSettings[0].MaxThreshold = maxThresh * thresholdScale;
                VmChannelSettings[0].MinThreshold = minThresh * thresholdScale;

                // Upper is clamped to the maximum and lower to the minimum. Lower is then pulled
                // down to upper, so the pair never ends up inverted.
                if (VmChannelSettings[0].UpperThreshold > VmChannelSettings[0].MaxThreshold)
                {
                    VmChannelSettings[0].UpperThreshold = VmChannelSettings[0].MaxThreshold;
                }

                if (VmChannelSettings[0].LowerThreshold < VmChannelSettings[0].MinThreshold)
                {
                    VmChannelSettings[0].LowerThreshold = VmChannelSettings[0].MinThreshold;
                }

                if (VmChannelSettings[0].LowerThreshold > VmChannelSettings[0].UpperThreshold)
                {
                    VmChannelSettings[0].LowerThreshold = VmChannelSettings[0].UpperThreshold;
                }

            }
        }

        /// <summary>
        /// Builds the localized "Duration:" text from the time between the first and last log. That
        /// time is (log count - 1) multiplied by the interval set through SelectedHour,
        /// SelectedMinutes and SelectedSeconds.
        /// </summary>
        private string recalcDuration()
        {
            var duration = Localize.GetText("Duration") + ":" ;
            int days = 0;
            int hours = 0;
            int minutes = 0;
            int secs = 0;
            long totalSecs = 0;
            long interval = this.SelectedHour * 3600 + this.SelectedMinutes * 60 + this.SelectedSeconds;
            int logCount = 1;
            // The all-memory and cyclic stop conditions use MaxNumberOfLogs, or give an empty
            // string when no channel is active. Number-of-logs uses NumberOfLogs. Any other stop
            // condition keeps a count of 1, which becomes 0, so only the label is returned.
            switch(this.StopConditionValue)
            {
                case StopConditionValue.scvAllMemoryReached:
                case StopConditionValue.scvCyclic:
                    int activeChannels = this.getActiveChannelCount();
                    if (activeChannels > 0)
                    {
                        logCount = this.MaxNumberOfLogs;
                    }
                    else
                    {
                        duration = String.Empty;
                    }
                    break;
                case StopConditionValue.scvNumberOfLogsReached:
                    logCount = this.NumberOfLogs;
                    break;
            }
            // N logs span N-1 intervals, so the count is reduced by one before multiplying.
            logCount--;
            if (duration.Length > 0)
            {
                // logCount is promoted to long because interval is long, so the product does not
                // overflow int. Example: 100 logs at 0 h 1 m 30 s gives 99 * 90 = 8910 s, which
                // splits into 0 d, 2 h, 28 m and 30 s.
                totalSecs = logCount * interval;
                days = (int)(totalSecs / 60 / 60 / 24);
                days = (days > 0 ? days : 0);
                hours = (int)(totalSecs - days * 24 * 60 * 60) / 60 / 60;
                hours = (hours > 0 ? hours : 0);
                minutes = (int)(totalSecs - days * 24 * 60 * 60 - hours * 60 * 60) / 60;
                minutes = (minutes > 0 ? minutes : 0);
                secs = (int)(totalSecs - days * 24 * 60 * 60 - hours * 60 * 60 - minutes * 60);

                // Zero-valued parts are omitted. The example above yields "Duration:2 h 28 m 30
                // s", and a total of zero leaves only the label.
                if (days > 0)
                {
                    duration = duration + days.ToString() + " d ";
                }

                if (hours > 0)
                {
                    duration = duration + hours.ToString() + " h ";
                }

                if (minutes > 0)
                {
                    duration = duration + minutes.ToString() + " m ";
                }

                if (secs > 0)
                {
                    duration = duration + secs.ToString() + " s";
                }
            }
            return duration;
        }

        /// <summary>
        /// Counts channels with Active set. recalcDuration uses it to decide whether the
        /// memory-based stop conditions have any duration at all.
        /// </summary>
        private int getActiveChannelCount()
        {
            int channels = 0;
            for (int chanCounter = 0; chanCounter < this.VmChannelSettings.Count; chanCounter++)
            {
                if(VmChannelSettings[chanCounter].Active)
                    channels++;
            }
            return channels;
        }
    }
}
