/*
 * Emulates a data logger with no device attached. Its state is held in configuration, program,
 * instrument, socket and formula records that are loaded from the EmulationInfo store and written
 * back to it. The constructor fills in defaults and then calls refreshData, which replaces them
 * with the stored records and sets the flag that Connect returns. ReadConfigurationDataFromLogger
 * refreshes and maps the records into a LoggerSettings175_177, including channel count,
 * thresholds, probes, formulas and capacity. StoreConfigurationDataToLogger maps a settings object
 * back through the clamping setters and persists every record with writeConfig. Substrings of the
 * device type string decide most interval, channel and scaling rules.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using HAL_Logger;
using HAL_LoggerWrapper;
using Tcddka;
using SelteTia;
using T177ALib;
using T17BALib;
using T17CALib;
using T174ALib;
using _TStartCond = T177ALib._TStartCond;
using _TStopCond = T177ALib._TStopCond;
using SydaTia;


namespace HAL_Logger
{
    public class ObberaLoggerEmulation175 : ObberaLogger, IObberaLogger175_177, IObberaLogger175_176, IObberaLogger174, IObberaLogger174_2010, IObberaLogger
    {
        /// <summary>
        /// 24 * 60 * 60 = 86400, one day in seconds; Interval is counted in seconds, because
        /// StopMeasureDate adds it with AddSeconds. It is the upper clamp in the Interval setter
        /// and is reported as MaxInterval and as the second entry of ChkInterval.
        /// </summary>
        private const int _cmaxInterval = 24 * 60 * 60;
        /// <summary>
        /// True only when the latest EmulationInfo.ReadConfig call in refreshData did not throw.
        /// Connect returns it without using its port argument.
        /// </summary>
        private bool _connectionState;
        /// <summary>
        /// Starts at 2 and is replaced by LoggerInfo.GetMinMeasuringInterval on each
        /// ReadConfigurationDataFromLogger call. The Interval setter does not read it; that setter
        /// applies its own per-type floors.
        /// </summary>
        private int _minInterval = 2;
        /// <summary>
        /// Keyed by the exact, case-sensitive device type string and filled once in the
        /// constructor; the per-channel capacity reported in settings comes from
        /// LoggerInfo.GetMaxNumberOfLogs instead.
        /// </summary>
        public IDictionary<string, int> _dictCapacities;
        structConf _conf = new structConf();
        structProg _prog = new structProg(); 
        /// <summary>
        /// The first socket, reassigned from EmulationInfo.Socket0 in refreshData. The scaling
        /// properties, RealDiff, MaxChannelNameLen and the 175-S unit choice read this field rather
        /// than the array.
        /// </summary>
        structSocket Socket = new structSocket();
        /// <summary>
        /// Five socket slots; the array index is the zero-based channel index used by every
        /// per-channel accessor, and FindChannel(int) accepts exactly the indexes below this
        /// length.
        /// </summary>
        structSocket[] _socketColl = new structSocket[5];
        /// <summary>
        /// Formula slots that run parallel to _socketColl by index. A slot counts as defined only
        /// when its Enabled value is 1 (see FindFormula).
        /// </summary>
        structFormula[] _formulaColl = new structFormula[5];
        structInstrument _instrument = new structInstrument();

        /// <summary>
        /// Comments and DeviceComments both read and write _prog.Comments. Neither truncates to
        /// MaxCommentsLen; only DeviceName enforces its length limit.
        /// </summary>
        internal override string Comments
        {
            get
            {
                return _prog.Comments;
            }
            set
            {
                _prog.Comments = value;
            }
        }

        public string DeliveryAdress
        {
            get
            {
                return _prog.DeliveryAdress;
            }
            set
            {
                _prog.DeliveryAdress = value;
            }
        }

        internal override short MaxCommentsLen
        {
            get
            {
                return _prog.MaxCommentsLen;
            }
        }

        public short MaxDeliveryAdressLen
        {
            get
            {
                return _prog.MaxDeliveryAdressLen;
            }
        }

        internal override short MaxTitleLen
        {
            get
            {
                return _prog.MaxTitleLen;
            }
        }

        internal override int NrOfReadings
        {
            get
            {
                return _prog.NrOfReadings;
            }
            set
            {
                _prog.NrOfReadings = value;
            }
        }

        /// <summary>
        /// The channel name limit comes from the first socket only, even though names are stored in
        /// all five sockets.
        /// </summary>
        internal override short MaxChannelNameLen
        {
            get
            {
                return Socket.MaxNameLen;
            }
        }

        /// <summary>
        /// The "obbera 175-s1" type is matched case-insensitively and always reports Celsius,
        /// whatever TempCorF holds. For other types a TempCorF of 0 means Fahrenheit and any other
        /// value means Celsius; the setter writes only 0 or 1.
        /// </summary>
        internal override TemperatureUnit TempUnit
        {
            get
            {
                if (DeviceType.ToLower().Equals("obbera 175-s1"))
                {
                    return TemperatureUnit.celsius;
                }
                if (_conf.TempCorF == 0)
                {
                    return TemperatureUnit.fahrenheit;
                }
                return TemperatureUnit.celsius;
            }
            set
            {
                if (value == TemperatureUnit.fahrenheit)
                {
                    _conf.TempCorF = 0;
                    return;
                }
                _conf.TempCorF = 1;
            }
        }

        /// <summary>
        /// Builds one Measurand per Toolbox column, each stamped with the current time. When
        /// Toolbox is null the returned list is empty rather than null, so callers can iterate it
        /// without a check.
        /// </summary>
        internal IList<ISettingsMeasurand> CurrentValues
        {
            get
            {
                IList<ISettingsMeasurand> currentValues = new List<ISettingsMeasurand>();
                if (null != this.Toolbox)
                {
                    for (short channel = 0; channel < this.Toolbox.NumCols; channel++)
                    {
                        string channelName = this.Toolbox.get_LongName(channel);
                        short unitId = this.Toolbox.get_UnitId(channel);

                        // A unit id that is missing from KnownIsoUnits is wrapped in a DummyUnit,
                        // so every column still carries a Unit object that holds the raw id.
                        Unit channelUnit = Unit.KnownIsoUnits.ContainsKey(unitId) ? Unit.getUnitByOrdinal(unitId) : new DummyUnit(unitId);
                        ISettingsChannel channelInfo = new SettingsChannel(channelName, typeof(double), channelUnit, false, 0, 0);
                        // Precision is the negated decimal count: a column with 2 decimals gets a
                        // precision of -2.
                        channelInfo.Precision = (this.Toolbox.get_NumDecimals(channel) * -1);
                        // Non-numeric columns get NaN, and their numeric value is not read.
                        object channelValue = this.Toolbox.get_IsNonNumeric(channel) ? new ObberaDouble(double.NaN) : new ObberaDouble(this.Toolbox.get_Val(channel));

                        currentValues.Add(new Measurand(DateTime.Now, channelValue, channelInfo));
                    }
                }
                return currentValues;
            }
        }

        protected override string FirmwareVersion
        {
            get { return _instrument.VerFw; }
        }

		/// <summary>
		/// Raw socket type codes. RealDiff compares against two of them; TC_U_1V is never compared,
		/// so a socket with that code falls into RealDiff's default span of 1000.
		/// </summary>
		private enum TypeCode : int
		{
			TC_I_20MA = 83,
            TC_U_1V = 84,
			TC_U_10V = 85,
		}

		/// <summary>
		/// Fixed at 3; GetTimeStamps loops this many times.
		/// </summary>
		public int NumTimeStamps
		{
            get { return 3; }
		}

		/// <summary>
		/// Always 0, and the ActiveTimeStamp setter below discards its value, so every slot that
		/// GetTimeStamps reads yields the same entry.
		/// </summary>
		public int TimeStamp
		{
			get
			{
                return 0;
			}
		}

		public int ActiveTimeStamp
		{
			get
			{
                return 0;
			}
			set 
			{
			}
        }

        int _countChannels = 1;

        /// <summary>
        /// Order matters here. The capacity table comes first, InitializeInstrument then writes the
        /// defaults, and refreshData then overwrites the program, configuration, instrument and
        /// socket records with EmulationInfo's values. That overwrite happens even when ReadConfig
        /// throws, because the assignments sit after the try/catch.
        /// </summary>
        public ObberaLoggerEmulation175()
		{
            _dictCapacities = new Dictionary<string, int>();
            _dictCapacities.Add("Obbera 175-T1", 7811);
            _dictCapacities.Add("Obbera 175-T2", 16002);
            _dictCapacities.Add("Obbera 175-T3", 16002);
            _dictCapacities.Add("Obbera 175-H1", 3700);
            _dictCapacities.Add("Obbera 175-H2", 16002);
            _dictCapacities.Add("Obbera 175-S1", 16003);
            _dictCapacities.Add("Obbera 175-S2", 16003);
            _dictCapacities.Add("Obbera 177-T1", 48771);
            _dictCapacities.Add("Obbera 177-T2", 48771);
            _dictCapacities.Add("Obbera 177-T3", 48771);
            _dictCapacities.Add("Obbera 177-T4", 48771);
            _dictCapacities.Add("Obbera 177-H1", 48771);

            InitializeInstrument();

            refreshData();
		}

        /// <summary>
        /// Reports only whether the last refreshData read succeeded; the port value is ignored.
        /// </summary>
        public override bool Connect(int port)
        {
            return _connectionState;
        }

		/// <summary>
		/// Returns the value that the last SetDeviceSpecificSettings call left, or 1 before any
		/// configuration read.
		/// </summary>
		internal int GetNumberOfChannels()
		{
            return _countChannels;
		}

		/// <summary>
		/// Most type rules in this class test substrings of this value with case-sensitive
		/// Contains, so the exact spelling and casing of the stored type decide which branch
		/// applies.
		/// </summary>
		public override string DeviceType
		{
			get
			{
				return _instrument.Type;
			}
		}

		internal override string DeviceName
		{
            get
            {
                return _prog.Title;
            }
			set
			{
                // Truncates to MaxTitleLen: with a limit of 10, "abcdefghijkl" is stored as
                // "abcdefghij". A null value throws NullReferenceException at value.Length.
                _prog.Title = value.Length > _prog.MaxTitleLen ? value.Substring(0, _prog.MaxTitleLen) : value;
			}
		}

		/// <summary>
		/// The same backing value as Comments; both properties exist so that either base-class
		/// member can be used.
		/// </summary>
		internal override string DeviceComments
		{
			get
			{
				return _prog.Comments;
			}
			set
			{
				_prog.Comments = value;
			}
		}

	    /// <summary>
	    /// The setter applies a per-type minimum and then the one-day cap. The 177-T4 branch reads
	    /// CountChannels, so its floor depends on SetDeviceSpecificSettings having already run.
	    /// </summary>
	    internal override int Interval
		{
			get
			{
                return _prog.Interval;
			}

			set
			{
				int tmpInterval = value;

                // Examples traced: "Obbera 175-T1" set to 5 becomes 10; "Obbera 175-S1" set to 0
                // becomes 1; "Obbera 177-T4" with 4 channels set to 2 becomes 3; "Obbera 177-T1"
                // set to 1 becomes 2; any value of 100000 becomes 86400.
                if (DeviceType.Contains("175"))
				{
                    // The whole upper-cased type string is searched, so an "S" anywhere in it
                    // selects the 1-second floor; "OBBERA 175-T1" contains no S and falls to the
                    // 10-second floor.
                    if (DeviceType.ToUpper().Contains("S"))
                    {
                        tmpInterval = (tmpInterval < 1) ? 1 : tmpInterval;
                    }
                    else
                    {
                        if (tmpInterval <= 9)
                        {
                            tmpInterval = 10;
                        }
                    }
				}
				else if (DeviceType.Contains("177-T4"))
				{
					// With more than two channels the floor is 3 seconds; otherwise it is 2.
					if (CountChannels > 2)
					{
                        if (tmpInterval <= 2)
						{
                            tmpInterval = 3;
						}
					}
					else
					{
                        if (tmpInterval <= 1)
						{
							tmpInterval = 2;
						}
					}
				}
				else
				{
                    if (tmpInterval <= 1)
					{
						tmpInterval = 2;
					}
				}
                // Applied after the floors, so the cap always wins for very large values.
                if (tmpInterval > _cmaxInterval)
                {
                    tmpInterval = _cmaxInterval;
                }

				_prog.Interval = tmpInterval;
			}
		}

		/// <summary>
		/// Reflects the minimum last loaded from LoggerInfo, or 2 before any configuration read.
		/// </summary>
		internal override int MinInterval
		{
			get
			{
				return _minInterval;
			}
		}

		internal override int MaxInterval
		{
			get
			{
				return _cmaxInterval;
			}
		}

		/// <summary>
		/// Indexes below 5 read the socket's stored limit; any other index returns 50 instead of
		/// throwing. The lower-limit getter below uses 0 in the same case.
		/// </summary>
		internal override float get_UpperLimit(short channelIndex)
		{
			if (FindChannel(channelIndex) == true)
			{
				return _socketColl[channelIndex].UpperLimit;
			}
			else
			{
				return (float)50;
			}
		}


		internal override float get_LowerLimit(short channelIndex)
		{
			if (FindChannel(channelIndex) == true)
			{
				return _socketColl[channelIndex].LowerLimit;
			}
			else
			{
				return (float)0;
			}
		}

        /// <summary>
        /// Only a stored value of exactly 1 counts as on; the setter writes 1 or 0. The two LED
        /// properties below follow the same rule.
        /// </summary>
        public bool LoggerDisplay
        {
            get
            {
                if (_conf.Display == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                _conf.Display = value ? 1 : 0;
            }
        }

        internal bool LoggerAlarmLED
        {
            get
            {
                if (_conf.LedAlert == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                _conf.LedAlert = value ? 1 : 0;
            }
        }

        internal bool LoggerStatusLED
        {
            get
            {
                if (_conf.LedOn == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                _conf.LedOn = value ? 1 : 0;
            }
        }

        /// <summary>
        /// The count of values in the instrument's memory, reported as NumberMeasurementValues in
        /// the settings.
        /// </summary>
        internal int NumberMeasurementValues
		{
			get
			{
                return _instrument.ActMemCount;
			}
		}

        /// <summary>
        /// Converts between the settings enum and the instrument enum through the two
        /// GetStartConditionValue overloads, which are chosen by argument type. Any value that
        /// neither switch lists becomes manual.
        /// </summary>
        internal override StartConditionValue StartCondition
		{
			get
			{
                return GetStartConditionValue(_prog.StartCondition);
			}
			set
			{
                _prog.StartCondition = GetStartConditionValue(value);
			}
		}

        /// <summary>
        /// Maps time, fixed time and duration one-to-one; every other instrument value, including
        /// tscManual, reads back as scManual.
        /// </summary>
        private StartConditionValue GetStartConditionValue(_TStartCond startCondition)
        {
            switch (startCondition)
            {
                case _TStartCond.tscTime:
                    return StartConditionValue.scTime;
                case _TStartCond.tscFixedTime:
                    return StartConditionValue.scFixedTime;
                case _TStartCond.tscDuration:
                    return StartConditionValue.scDuration;
                default:
                    return StartConditionValue.scManual;
            }
		}

        /// <summary>
        /// The inverse of the overload above, so listed values round-trip unchanged and anything
        /// else is stored as tscManual.
        /// </summary>
        private _TStartCond GetStartConditionValue(StartConditionValue value)
        {
            switch (value)
            {
                case StartConditionValue.scTime:
                    return _TStartCond.tscTime;
                case StartConditionValue.scFixedTime:
                    return _TStartCond.tscFixedTime;
                case StartConditionValue.scDuration:
                    return _TStartCond.tscDuration;
                default:
                    return _TStartCond.tscManual;
            }
		}

        /// <summary>
        /// Converts in both directions through the two GetStopConditionValue overloads; no-stop,
        /// readings and date map one-to-one, and any other value becomes manual.
        /// </summary>
        internal override StopConditionValue StopCondition
		{
			get
			{
                return GetStopConditionValue(_prog.StopCondition);
			}
			set
			{
                _prog.StopCondition = GetStopConditionValue(value);
			}
        }

        private _TStopCond GetStopConditionValue(StopConditionValue value)
        {
            switch (value)
            {
                case StopConditionValue.scNoStop:
                    return _TStopCond.tscNoStop;
                case StopConditionValue.scReadings:
                    return _TStopCond.tscReadings;
                case StopConditionValue.scDate:
                    return _TStopCond.tscDate;
                default:
                    return _TStopCond.tscManual;
            }
        }

        /// <summary>
        /// The reverse of the overload above: tscDate, tscNoStop and tscReadings map directly, and
        /// all other values, including tscManual, read back as scManual.
        /// </summary>
        private StopConditionValue GetStopConditionValue(_TStopCond stopCondition)
        {
            switch (stopCondition)
            {
                case _TStopCond.tscDate:
                    return StopConditionValue.scDate;
                case _TStopCond.tscNoStop:
                    return StopConditionValue.scNoStop;
                case _TStopCond.tscReadings:
                    return StopConditionValue.scReadings;
                default:
                    return StopConditionValue.scManual;
            }
		}

        internal override string LoggerFamilyDisplayName
        {
            get { return "obbera175-177"; }
        }

        /// <summary>
        /// Both stop modes and any unlisted mode number read as IsStopped; logger mode maps to
        /// FullMemory, record mode to IsButtonMode and sleep mode to IsWaitingStart.
        /// </summary>
        public override LoggerMode Mode
        {
            get
            {
                LoggerMode logMode = LoggerMode.IsStopped;
                switch (_instrument.Mode)
                {
                    case (int)_TInstrMode.tMStop:
                        logMode = LoggerMode.IsStopped;
                        break;
                    case (int)_TInstrMode.tMLogger:
                        logMode = LoggerMode.FullMemory;
                        break;
                    case (int)_TInstrMode.tMStop2:
                        logMode = LoggerMode.IsStopped;
                        break;
                    case (int)_TInstrMode.tMRecord:
                        logMode = LoggerMode.IsButtonMode;
                        break;
                    case (int)_TInstrMode.tMSleep:
                        logMode = LoggerMode.IsWaitingStart;
                        break;
                }
                return logMode;
            }
        }

        /// <summary>
        /// Any nonzero instrument value counts as scaled. ReadConfigurationDataFromLogger forces it
        /// to 1 for types containing "175-S" before it reads the scaling properties.
        /// </summary>
        private bool IsScaled
        {
            get
            {
                if (_instrument.IsScaled == 0)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Like the other scaling getters, this throws NotSupportedException when the instrument is
        /// not scaled; ReadConfigurationDataFromLogger catches that to skip every scaling field.
        /// The setters do nothing in the same case.
        /// </summary>
        private double ScalingLowValue
        {
            get
            {
                if (this.IsScaled == true)
                {
                    return this.Socket.ScalingOffset;
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            set
            {
                if (this.IsScaled == true)
                {
                    this.Socket.ScalingOffset = value;
                }
            }
        }

        /// <summary>
        /// The high value is derived: gradient * RealDiff + offset. With a 20 mA socket, an offset
        /// of 0 and a gradient of 5, the high value is 5 * 20 + 0 = 100.
        /// </summary>
        private double ScalingHighValue
        {
            get
            {
                if (this.IsScaled == true)
                {
                    return this.Socket.ScalingGradient * this.RealDiff + this.ScalingLowValue;
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            set
            {
                if (this.IsScaled == true)
                {
                    // The inverse of the getter, (100 - 0) / 20 = 5. It reads ScalingLowValue, so
                    // the low value must be set first; StoreConfigurationDataToLogger keeps that
                    // order.
                    this.Socket.ScalingGradient = ((value - this.ScalingLowValue) / this.RealDiff);
                }
            }
        }

        private int ScaledNumDecimals
        {
            get
            {
                if (this.IsScaled == true)
                {
                    return this.Socket.ScaledNumDecimals;
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            set
            {
                if (this.IsScaled == true)
                {
                    this.Socket.ScaledNumDecimals = value;
                }
            }
        }

        /// <summary>
        /// The span of the raw input used to convert between gradient and high value. It is 20 for
        /// a 20 mA socket, 10 for a 10 V socket and 1000 for any other type code. It reads only the
        /// first socket's type code.
        /// </summary>
        private int RealDiff
        {
            get
            {
                if (IsScaled == true)
                {
                    if (Socket.TypeCode == (int)TypeCode.TC_I_20MA)
                    {
                        return 20;
                    }
                    else if (Socket.TypeCode == (int)TypeCode.TC_U_10V)
                    {
                        return 10;
                    }
                    else
                    {
                        return 1000;
                    }
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
        }


        /// <summary>
        /// Held only on this instance. It is copied into and out of settings but is not part of
        /// what StoreConfigurationDataToLogger writes to EmulationInfo, so it does not survive a
        /// refreshData.
        /// </summary>
        private bool IsSmallCurrentRange
        {
            get;
            set;
        }

        private int SelectedUnitIndex
        {
            get
            {
                if (this.IsScaled == true)
                {
                    return this.Socket.ScaledUnitId;
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            set
            {
                if (this.IsScaled == true)
                {
                    Socket.ScaledUnitId = value;
                }
            }
        }

		internal override int CountChannels
		{
			get
			{
                return _countChannels;
			}
		}

		private int CountSwitchedOnChannels
		{
			get
			{
                int count = 0;
                for( int i = 0; i < _countChannels; i++)
                {
                    if (!_socketColl[i].CurrentProbe.Equals(AbgeschaltetString))
                    {
                        count++;
                    }
                }

                return count;
			}
		}

        /// <summary>
        /// Any nonzero instrument flag counts as a battery change.
        /// </summary>
        public bool BatIsChanged()
        {
            if (_instrument.BatIsChanged == 0)
            {
                return false;
            }
            return true;
        }

        public List<string> TempRanges()
        {
            return new List<string>() { "0..50" };
        }

        /// <summary>
        /// Compares against Password, which is empty when no password is stored or the type is
        /// "174"; in that case only an empty string matches.
        /// </summary>
        public bool IsCorrectPassword(string password)
        {
            if (password == Password)
                return true;
            else
                return false;
        }

		/// <summary>
		/// The base disconnect runs first, and its result is kept so that it can be returned after
		/// InteropHelper.Collect.
		/// </summary>
		public override bool Disconnect()
		{
			bool result = base.Disconnect();

			InteropHelper.Collect();

			return result;
		}

        internal string Password
        {
            get
            {
                // The "174" test is an exact string comparison, unlike the substring tests
                // elsewhere, so types such as "174t" still return their stored password.
                if (_instrument.Password.Length > 0 && DeviceType != "174")
                    return _instrument.Password;
                else
                    return "";
            }
        }

        internal short MaxPasswordLen
        {
            get
            {
                return _instrument.MaxPasswordLen;
            }
        }

        /// <summary>
        /// Reloads the stored emulation data. A throwing ReadConfig only clears the connection
        /// flag. The stored records are then copied in either way, replacing the records, the five
        /// socket slots and the five formula slots.
        /// </summary>
        private void refreshData()
        {
            try
            {
                EmulationInfo.ReadConfig();
                _connectionState = true;
            }
            catch
            {
                _connectionState = false;
            }

            Socket = EmulationInfo.Socket0;
            _conf = EmulationInfo.Conf;
            _prog = EmulationInfo.Prog;
            _instrument = EmulationInfo.Instrument;

            _socketColl[0] = EmulationInfo.Socket0;
            _socketColl[1] = EmulationInfo.Socket1;
            _socketColl[2] = EmulationInfo.Socket2;
            _socketColl[3] = EmulationInfo.Socket3;
            _socketColl[4] = EmulationInfo.Socket4;


            _formulaColl[0] = EmulationInfo.Formula0;
            _formulaColl[1] = EmulationInfo.Formula1;
            _formulaColl[2] = EmulationInfo.Formula2;
            _formulaColl[3] = EmulationInfo.Formula3;
            _formulaColl[4] = EmulationInfo.Formula4;

            // A null title is normalised to an empty string, so DeviceName never returns null
            // after a refresh.
            if (_prog.Title == null)
                _prog.Title = "";

        }
        private void SetStartCondition(StartConditionValue startCondition, DateTime startDateTime)
        {
            if (startCondition == StartConditionValue.scFixedTime)
            {
                this.StartMeasureDate = startDateTime;
            }
            _prog.StartCondition = this.GetStartConditionValue(startCondition);
        }

        /// <summary>
        /// Returns the same settings type that ReadConfigurationDataFromLogger fills, so callers
        /// get a matching empty container.
        /// </summary>
        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            return new LoggerSettings175_177();
        }

        /// <summary>
        /// Writes the default program, socket and instrument values used before the first
        /// refreshData. Nearly all of them are replaced immediately afterwards by the stored
        /// records.
        /// </summary>
        private void InitializeInstrument()
        {
            _prog.ChannelName = "channel1";
            _prog.Comments = "comments";
            _prog.DeliveryAdress = "DeliveryAdress ";
            _prog.Formulas = null;
            _prog.StartCondition = _TStartCond.tscTime;
            _prog.StartTime = DateTime.Now;
            _prog.StopCondition = _TStopCond.tscNoStop;
            _prog.Title = "title";

            Socket.CurrentProbe = "currentProbe";
            Socket.Name = "channel_1";

            _instrument.BatType = "AlMg";
            _instrument.ChannelAdjustments = null;

            _instrument.Configuration = new structConf();

            _instrument.Password = "1234";

            _instrument.Program = new structProg();

            _instrument.Sockets = null;
            
            _instrument.Time = DateTime.Now;
            _instrument.Type = "Obbera 175-T1";
            _instrument.VerFw = "VerFw";
        }

        void serializeInstance()
        {
            XmlSerializer serializer =
                new XmlSerializer(typeof(ObberaLoggerEmulation175));

            // Writing 
            System.IO.TextWriter WriteFileStream =
                new System.IO.StreamWriter("emulation175.xml");
            serializer.Serialize(WriteFileStream, this);
            WriteFileStream.Close();
        }
        /// <summary>
        /// For each of the NumTimeStamps slots, it selects the slot and reads TimeStamp as a tick
        /// offset from a fixed base DateTime. Any exception ends the loop, and the entries gathered
        /// so far are returned.
        /// </summary>
        public List<DateTime> GetTimeStamps()
        {
            List<DateTime> timeStampList = new List<DateTime>();
            try
            {
                for (int i = 0; i < this.NumTimeStamps; i++)
                {
                    this.ActiveTimeStamp = i;
                    timeStampList.Add(new DateTime(1980, 1, 1) + new TimeSpan(this.TimeStamp));
                }
            }
            catch 
            {
            }

            return timeStampList;
        }

        public void SetTempRange(string tempRange, DateTime changeDate)
        {
        }

        /// <summary>
        /// Only types containing "177" and, in any case, "T3" have a second interval; all other
        /// types read -1. ReadConfigurationDataFromLogger treats -1 as "door contact not
        /// supported".
        /// </summary>
        public int IntervalDoorContact
        {
            get
            {
                if (DeviceType.Contains("177") && DeviceType.ToUpper().Contains("T3"))
                {
                    return _prog.Interval2;
                }

                return -1;
            }
            set
            {
                if (DeviceType.Contains("177") && DeviceType.ToUpper().Contains("T3"))
                {
                    // Caps the stored value at short.MaxValue (32767); for other types the setter
                    // ignores the value.
                    if (value > short.MaxValue)
                    {
                        value = short.MaxValue;
                    }
                    _prog.Interval2 = value;
                }
            }
        }

        /// <summary>
        /// Stores the range text in the instrument's BatType field; the catch rethrows the
        /// exception unchanged.
        /// </summary>
        public void SetTempRange(string tempRange)
        {
            try
            {
                this._instrument.BatType = tempRange;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The stored program value, with no clamping. StoreConfigurationDataToLogger falls back to
        /// the main measuring interval when the settings carry a negative value.
        /// </summary>
        public int MeasInterval
        {
            get
            {
                return _prog.MeasInterval;
            }
            set
            {
                _prog.MeasInterval = value;
            }
        }

        #region ST Methoden
        /// <summary>
        /// Returns the names of all five sockets in index order, whatever the current channel
        /// count.
        /// </summary>
        public List<string> get_Channels()
        {
            return new List<string>() { _socketColl[0].Name, _socketColl[1].Name, _socketColl[2].Name, _socketColl[3].Name, _socketColl[4].Name };
        }

        /// <summary>
        /// An index outside 0..4 throws IndexOutOfRangeException from the array access.
        /// </summary>
        public string get_CurrentProbeType(int channelIndex)
        {
            return _socketColl[channelIndex].CurrentProbe;
        }

        internal string ChannelName(int channelIndex)
        {
            return _socketColl[channelIndex].Name;
        }

        /// <summary>
        /// Returns true for any index below 5, the length of the socket and formula arrays.
        /// </summary>
        private bool FindChannel(int channelIndex)
        {
            if (channelIndex < 5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An exact, case-sensitive match against the names of all five sockets.
        /// </summary>
        private bool FindChannel(string channelName)
        {
            if ((_socketColl[0].Name == channelName) ||
                (_socketColl[1].Name == channelName) ||
                (_socketColl[2].Name == channelName) ||
                (_socketColl[3].Name == channelName) ||
                (_socketColl[4].Name == channelName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A formula slot counts as defined only when Enabled is exactly 1. For a slot with any
        /// other value the accessors below throw ChannelNotFoundException, except
        /// GetFormulaIsEnabled, which returns false.
        /// </summary>
        private bool FindFormula(int channelIndex)
        {
            if (_formulaColl[channelIndex].Enabled == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored threshold as a double, widened from the slot's value.
        /// </summary>
        private double GetFormulaValue(int channelIndex)
        {
            if (FindFormula(channelIndex) == true)
            {
                return _formulaColl[channelIndex].Value;
            }
            else
            {
                throw new ChannelNotFoundException((short)channelIndex, DeviceType);
            }

        }

        /// <summary>
        /// Convert.ToSingle narrows the value to float, so digits beyond float precision are lost.
        /// </summary>
        private void SetFormulaValue(int channelIndex, double value)
        {
            if (FindFormula(channelIndex) == true)
            {
                _formulaColl[channelIndex].Value = Convert.ToSingle(value);
            }
            else
            {
                throw new ChannelNotFoundException((short)channelIndex, DeviceType);
            }
        }

        private bool GetFormulaIsEnabled(int channelIndex)
        {
            if (FindFormula(channelIndex) == true)
            {
                return _formulaColl[channelIndex].Enabled == 0 ? false : true;
            }
            else
            {
                return false;
            }
        }

        private void SetFormulaIsEnabled(int channelIndex, bool isEnabled)
        {
            if (FindFormula(channelIndex) == true)
            {
                _formulaColl[channelIndex].Enabled = isEnabled == false ? 0 : 1;
            }
            else
            {
                throw new ChannelNotFoundException((short)channelIndex, DeviceType);
            }
        }

        /// <summary>
        /// A comparator of "&lt;" gives index 0; any other comparator text gives 1.
        /// </summary>
        private int GetFormulaOperatorSelectedIndex(int channelIndex)
        {
            if (FindFormula(channelIndex) == true)
            {
                return _formulaColl[channelIndex].Comparator == "<" ? 0 : 1;
            }
            else
            {
                throw new ChannelNotFoundException((short)channelIndex, DeviceType);
            }

        }
        /// <summary>
        /// Index 0 stores "&lt;" and any other index stores "&gt;", which mirrors the getter above.
        /// </summary>
        private void SetFormulaComparator(int channelIndex, int selectedIndex)
        {
            if (FindFormula(channelIndex) == true)
            {
                _formulaColl[channelIndex].Comparator = selectedIndex == 0 ? "<" : ">";
            }
            else
            {
                throw new ChannelNotFoundException((short)channelIndex, DeviceType);
            }
        }

        /// <summary>
        /// The raw program value, passed through unchanged as the settings' combination index.
        /// </summary>
        private int GetFormulaCombinationSelectedIndex()
        {
            return _prog.FormulaAllAndorOr;
        }

        private void SetFormulaCombinationSelectedIndex(int value)
        {
            this._prog.FormulaAllAndorOr = value;
        }

        #endregion

        /// <summary>
        /// An index of 5 or above is silently ignored here, while set_LowerLimit below throws
        /// ChannelNotFoundException for the same index.
        /// </summary>
        internal override void set_UpperLimit(short channelIndex, float limit)
        {
            if (FindChannel(channelIndex) == true)
            {
                _socketColl[channelIndex].UpperLimit = limit;
            }
        }

        internal override void set_LowerLimit(short channelIndex, float limit)
        {
            if (FindChannel(channelIndex) == true)
            {
                _socketColl[channelIndex].LowerLimit = limit;
            }
            else
            {
                throw new ChannelNotFoundException(channelIndex, DeviceType);
            }
        }

        /// <summary>
        /// Resolves a channel's unit by name. A name that matches no socket raises
        /// ChannelNotFoundException along with the device type.
        /// </summary>
        internal Unit GetUnit(string channelName)
        {
            if (FindChannel(channelName) == true)
            {
                // The unit is taken from the column given by Number - 1 of the channel that
                // matched the name. A null Toolbox throws here.
                int socketIndex = Array.FindIndex(_socketColl, s => s.Name == channelName);
                int unitIndex = Toolbox.get_UnitId((short)(_socketColl[socketIndex].Number - 1));
                return Unit.KnownIsoUnits.ContainsKey(unitIndex) ? Unit.getUnitByOrdinal(unitIndex) : new DummyUnit(unitIndex);
            }
            else
            {
                throw new ChannelNotFoundException(channelName, DeviceType);
            }
        }

        /// <summary>
        /// The setter clamps the start to at least one minute after the current time: with the time
        /// now 10:00, a value of 9:30 is stored as 10:01, while 10:05 is kept.
        /// </summary>
        internal override DateTime StartMeasureDate
		{
			get
			{
                return _prog.StartTime;
			}
			set
			{
                DateTime 
                minimumStartTime = DateTime.Now;
				minimumStartTime += new TimeSpan(0, 1, 0);
                _prog.StartTime = (value > minimumStartTime) ? value : minimumStartTime;
			}
		}

        /// <summary>
        /// The stop time is derived: start + Interval * (NrOfReadings - 1) seconds. With an
        /// interval of 60 and 11 readings it is 600 s after the start. A product of 0 is replaced
        /// by 1 second.
        /// </summary>
        internal DateTime StopMeasureDate
		{
			get
			{
                int delta = _prog.Interval * (_prog.NrOfReadings-1);
                delta = (delta == 0) ? 1 : delta;
                return _prog.StartTime.AddSeconds(delta);
			}
			set
			{
                // The inverse of the getter: 600 s / 60 + 1 = 11 readings. The seconds are rounded
                // to an int first, and the integer division truncates, so 610 s still gives 11.
                _prog.NrOfReadings = Convert.ToInt32((value - _prog.StartTime).TotalSeconds) / _prog.Interval + 1;
			}
		}
		
        //--------------------------------------------------------------------------------
        // mess- und loggersteuerung
        public override void StopMeasuring()
        {
            MessageBox.Show("not implemented yet");
            IsSameDevice("StopMeasuring");
            _instrument.Mode = (int)_TInstrMode.tMStop;
        }

        public override void StartMeasuring()
        {
            MessageBox.Show("not implemented yet");
            IsSameDevice("StartMeasuring");
            _instrument.Mode = (int)_TInstrMode.tMRecord;
        }

        /// <summary>
        /// All four stop events are offered for this family.
        /// </summary>
        public override List<StopConditionValue> GetStopEvents()
        {
            return new List<StopConditionValue>() { StopConditionValue.scReadings, StopConditionValue.scManual, StopConditionValue.scNoStop, StopConditionValue.scDate };
        }

        /// <summary>
        /// Always reports no new values.
        /// </summary>
        public int GetCountNewValues()
        {
            return 0;
        }

		// -------------------------------------------------------------------------------
		// globale Info ---------------------------
		internal override int BatRemaining
		{
			get
			{
                return _instrument.BatRemaining;
			}
		}

		/// <summary>
		/// Returns the raw BatRemaining value with no percentage conversion.
		/// </summary>
		internal override int BatRemainingInPercent
		{
            get { return this.BatRemaining; }
		}

		/// <summary>
		/// StoreConfigurationDataToLogger overwrites this with the current local time, not with a
		/// value from the settings.
		/// </summary>
		public DateTime DeviceTime
		{
			get
			{
                return _instrument.Time;
			}
			set
			{
                _instrument.Time = value;
			}
		}

		/// <summary>
		/// The probe list comes from the LoggerInfo tables for the current type and the given
		/// zero-based channel.
		/// </summary>
		public List<string> GetProbeTypes(int channelIndex)
		{
            return LoggerInfo.GetChannelProbes(this.DeviceType, channelIndex);
		}

		public override LoggerSettingsBase ReadConfigurationDataFromLogger()
		{
            // Reloads first, so every value below reflects the stored emulation data rather than
            // earlier in-memory edits, and the connection flag is refreshed too.
            refreshData();
            SydaTia.LoggerSettings175_177 settingInfo = new SydaTia.LoggerSettings175_177();


            settingInfo.AlarmLEDActive = LoggerAlarmLED;
            settingInfo.BatRemaining = BatRemaining;
            settingInfo.BatRemainingInPercent = BatRemainingInPercent;
            settingInfo.DeviceName = this.DeviceName;
            // The identifier comes straight from EmulationInfo, not from the instrument record.
            settingInfo.DeviceIdent = EmulationInfo.SerialNumber; 
            settingInfo.DeviceComments = this.DeviceComments;
            settingInfo.DeviceTime = this.DeviceTime;

            try
            {
                // If the display property throws NotImplementedException, the display is reported
                // as off instead of failing the whole read.
                settingInfo.DisplayActive = this.LoggerDisplay;
            }
            catch (System.NotImplementedException)
            {
                settingInfo.DisplayActive = false;
            }

            // DeviceSpecific
            settingInfo.MeasuringInterval = this.Interval;
            settingInfo.MeasInterval = IntervalDoorContact;
            // Support is decided from the -1 sentinel before MeasInterval is overwritten by the
            // branches below.
            settingInfo.DoorContactSupported = (settingInfo.MeasInterval != -1);

            // Types containing "174" force 60 and also store it. Types with no door contact that
            // are not "Obbera 175" report the stored MeasInterval. All other types report
            // IntervalDoorContact. For example, "Obbera 175-T1" reports -1, "Obbera 177-T1" its
            // MeasInterval and "Obbera 177-T3" its second interval.
            if (DeviceType.Contains("174"))
            {
                settingInfo.MeasInterval = this.MeasInterval = 60;
            }
            else if ((IntervalDoorContact < 0) &&
                    !DeviceType.Contains("Obbera 175"))
            {
                settingInfo.MeasInterval = this.MeasInterval;
            }
            else
            {
                settingInfo.MeasInterval = IntervalDoorContact;
            }
            
            // The minimum is refreshed for the current type before it is reported here and placed
            // in ChkInterval below.
            _minInterval = LoggerInfo.GetMinMeasuringInterval(this.DeviceType);
            settingInfo.MinInterval = this.MinInterval;
            settingInfo.MaxInterval = this.MaxInterval;
            settingInfo.OperationLEDActive = LoggerStatusLED;
            settingInfo.StartCondition = StartCondition;
            settingInfo.StopCondition = StopCondition;
            settingInfo.StartMeasureDate = this.StartMeasureDate;
            // An empty Password means the logger is not password protected.
            settingInfo.IsNotPasswordProtected = ((("" == this.Password) ) ? true : false);
            settingInfo.DeviceType = this.DeviceType;
            // IsScaled is forced for "175-S" types before the getters run. For any unscaled type
            // the first getter throws NotSupportedException, and the catch leaves all five scaling
            // fields, including IsSmallCurrentRange and SelectedUnitIndex, at their defaults.
            try
            {
                if (settingInfo.DeviceType.Contains("175-S"))
                {
                    this._instrument.IsScaled = 1;
                }

                settingInfo.ScalingLowValue = this.ScalingLowValue;
                settingInfo.ScalingHighValue = this.ScalingHighValue;
                settingInfo.ScaledNumDecimals = this.ScaledNumDecimals;
                settingInfo.IsSmallCurrentRange = this.IsSmallCurrentRange;
                settingInfo.SelectedUnitIndex = this.SelectedUnitIndex;
            }
            catch (NotSupportedException)
            {
            }
            settingInfo.DeliveryAdress = this.DeliveryAdress;

            if (settingInfo.StopCondition == StopConditionValue.scReadings)
            {
                settingInfo.NrOfReadings = NrOfReadings;
            }

            // Always filled in, whatever the stop condition, from the start time, interval and
            // reading count.
            settingInfo.StopMeasureDate = StopMeasureDate;

            settingInfo.Mode = Mode;

            try 
            {
                settingInfo.TempUnit = TempUnit;
            }
            catch (System.NotImplementedException ex)
            {
                Logger.Debug("Temp Unit not implemented", ex);
            }
            settingInfo.NumberMeasurementValues = this.NumberMeasurementValues;
            settingInfo.NrOfReadings = NrOfReadings;

            settingInfo.CurrentValues = this.CurrentValues;

            List<int> minMaxInterval = new List<int>(2);
            minMaxInterval.Add(_minInterval);
            minMaxInterval.Add(_cmaxInterval);

            settingInfo.ChkInterval = minMaxInterval;

            // Must run before the channel loop, because it sets _countChannels, which
            // CountChannels returns as the loop bound, and because it adjusts the start condition
            // and the feature flags.
            SetDeviceSpecificSettings(settingInfo);

            // channelNum is 1-based; every socket, formula and probe lookup uses channelNum - 1.
            // SetChannelThresholdMinMax, however, receives the 1-based number.
            for (int channelNum = 1; channelNum <= CountChannels; channelNum++)
            {
                ChannelSettings channelSettings = new ChannelSettings();
                channelSettings.Name = ChannelName(channelNum - 1);
                channelSettings.LowerThreshold = get_LowerLimit((short)(channelNum - 1));
                channelSettings.UpperThreshold = get_UpperLimit((short)(channelNum - 1));

                // The unit comes from the LoggerInfo table. For "Obbera 175-S" types it is
                // replaced by a unit taken from the first socket's probe text: "mA" gives mA,
                // "0..10 V" gives V and anything else gives mV.
                string unit = LoggerInfo.GetChannelUnit(settingInfo.DeviceType, channelNum - 1);
                // scaled channels
                if (settingInfo.DeviceType.Contains("Obbera 175-S"))
                {
                    if (Socket.CurrentProbe.Contains("mA"))
                    {
                        unit = "mA";
                    }
                    else if (Socket.CurrentProbe.Contains("0..10 V"))
                    {
                        unit = "V";
                    }
                    else
                    {
                        unit = "mV";
                    }
                }

                // temperature or humidy 

                switch (unit)
                {
                    case "°C":
                        channelSettings.IsTemperatureChannel = true;
                        channelSettings.IsHumidityChannel = false;
                        channelSettings.IsPressureChannel = false;
                        channelSettings.ChannelUnit = (TempUnit != TemperatureUnit.fahrenheit) ? SydaTia.Localize.GetText("unit_1") : SydaTia.Localize.GetText("unit_2");
                        break;
                    case "%rH":
                        channelSettings.IsTemperatureChannel = false;
                        channelSettings.IsHumidityChannel = true;
                        channelSettings.IsPressureChannel = false;
                        channelSettings.ChannelUnit = SydaTia.Localize.GetText("unit_3");
                        break;
                    case "td°C":
                        channelSettings.IsTemperatureChannel = false;
                        channelSettings.IsHumidityChannel = true;
                        channelSettings.IsPressureChannel = false;
                        channelSettings.ChannelUnit = (TempUnit != TemperatureUnit.fahrenheit) ? SydaTia.Localize.GetText("unit_7") : SydaTia.Localize.GetText("unit_8");
                        break;
                    case "mbar":
                        channelSettings.IsTemperatureChannel = false;
                        channelSettings.IsHumidityChannel = false;
                        channelSettings.IsPressureChannel = true;
                        channelSettings.ChannelUnit = unit;
                        break;
                    case "n":
                        channelSettings.IsTemperatureChannel = false;
                        channelSettings.IsHumidityChannel = false;
                        channelSettings.IsPressureChannel = false;
                        channelSettings.ChannelUnit = SydaTia.Localize.GetText("unit_15");
                        break;
                    default:
                        channelSettings.IsTemperatureChannel = false;
                        channelSettings.IsHumidityChannel = false;
                        channelSettings.IsPressureChannel = false;
                        channelSettings.ChannelUnit = unit;
                        break;
                }

                string currentProbetyp = get_CurrentProbeType(channelNum-1);

                bool cpIsInItemsCollection = false;

                List<string> channelProbes = LoggerInfo.GetChannelProbes(DeviceType, channelNum - 1);
                // The threshold range is set inside the probe loop, after ChannelUnit and the kind
                // flags, because the Fahrenheit conversion reads both. With an empty probe list
                // the range is never set.
                for (int index = 0; index < channelProbes.Count; index++)
                {
                    channelSettings.ProbeType.Add(channelProbes[index]);
                    SetChannelThresholdMinMax(channelSettings, channelNum);

                    if (channelProbes[index].Equals(currentProbetyp))
                    {
                        channelSettings.ActiveProbeType = channelProbes[index];
                        cpIsInItemsCollection = true;
                    }
                }

                // If the stored probe is not among the offered probes, the last probe is selected.
                if (cpIsInItemsCollection == false && channelProbes.Count > 0)
                {
                    channelSettings.ActiveProbeType = channelProbes[channelProbes.Count - 1];
                }

                // A channel with one probe is always active. With several probes, selecting the
                // last entry marks it inactive: for probes [A, B, C], A or B gives active and C
                // gives inactive.
                channelSettings.Active = (channelSettings.ProbeType.Count == 1);
                if (channelSettings.ProbeType.Count > 1)
                {
                    channelSettings.Active = (channelSettings.ActiveProbeType != channelSettings.ProbeType[channelSettings.ProbeType.Count - 1]);
                }

                // Formula fields are filled only for slots whose Enabled value is 1, and the
                // formula unit follows the channel unit chosen above.
                if (this.FindFormula(channelNum - 1) == true)
                {
                    channelSettings.FormulaIsDefined = true;
                    channelSettings.FormulaIsEnabled = this.GetFormulaIsEnabled(channelNum - 1);
                    channelSettings.FormulaOperatorSelectedIndex = this.GetFormulaOperatorSelectedIndex(channelNum - 1);
                    channelSettings.FormulaValue = this.GetFormulaValue(channelNum - 1);
                    channelSettings.FormulaUnit = channelSettings.ChannelUnit;
                }

                // Scaled channels are always active. Their limits are stored multiplied, so here
                // they are divided by 10^decimals when the probe is first in the list or missing
                // from it (IndexOf < 1), and otherwise by 10^(decimals - 2). With 2 decimals and
                // the first probe, a stored 1500 reads as 15.0.
                if (settingInfo.DeviceType.Contains("Obbera 175-S"))
                {
                    channelSettings.Active = true;
                    // The limits are stored scaled, see StoreConfigurationDataToLogger.
                    double factor = Math.Pow(10, channelProbes.IndexOf(currentProbetyp) < 1 ? settingInfo.ScaledNumDecimals : settingInfo.ScaledNumDecimals - 2.0);
                    channelSettings.LowerThreshold = (float)(channelSettings.LowerThreshold / factor);
                    channelSettings.UpperThreshold = (float)(channelSettings.UpperThreshold / factor);
                }

                // For "176 H" and "176 P" types, each even channel takes the name of the channel
                // before it, which is already in the list. Channels 2 and 4 also copy its active
                // state, so channel 2 mirrors channel 1.
                if (settingInfo.DeviceType.Contains("176 H") ||
                    settingInfo.DeviceType.Contains("176 P"))
                {
                    if (channelNum % 2 == 0)
                    {
                        channelSettings.Name = settingInfo.Channels[channelNum - 2].Name;
                    }

                    if (channelNum == 2 || channelNum == 4)
                    {
                        channelSettings.Active = settingInfo.Channels[channelNum - 2].Active;
                    }
                }
                
                settingInfo.Channels.Add(channelSettings);

            }
            try
            {
                // One flag per socket slot, set from each channel's Active result; LoggerInfo uses
                // the pattern of active channels to compute the capacity per channel.
                bool[] act = new bool[5] { false, false, false, false, false };
                for (int i = 0; i < settingInfo.Channels.Count; i++)
                {
                    if (settingInfo.Channels[i].Active)
                        act[i] = true;
                }
                settingInfo.CapacityPerChannel = LoggerInfo.GetMaxNumberOfLogs(this.DeviceType, act);
            }
            catch (KeyNotFoundException)
            {
                // An unknown type in the LoggerInfo tables is reported as a logger mode error that
                // names the type.
                throw new HAL_LoggerModeException("Logger not found: " + settingInfo.DeviceType);
            }

            settingInfo.FormulaCombinationSelectedIndex = this.GetFormulaCombinationSelectedIndex();
            settingInfo.FirmwareVersion = FirmwareVersion;

            return settingInfo;
		}

        /// <summary>
        /// Sets the allowed threshold range by exact type match. channelIndex is the caller's
        /// 1-based channel number, so for "Obbera 175-T2" only channel 1 gets -35..70. The
        /// temperature ranges are given in Celsius and converted at the end when Fahrenheit is
        /// active.
        /// </summary>
        private void SetChannelThresholdMinMax(ChannelSettings channelSettings, int channelIndex)
        {
            switch (this.DeviceType)
            {
                case "Obbera 175-T1":
                    channelSettings.MinThreshold = -35;
                    channelSettings.MaxThreshold = 70;
                    break;
                case "Obbera 175-T2":
                        if (channelIndex < 2)
                        {
                            channelSettings.MinThreshold = -35;
                            channelSettings.MaxThreshold = 70;
                        }
                        else
                        {
                            channelSettings.MinThreshold = -40;
                            channelSettings.MaxThreshold = 120;
                        }
                    break;
                case "Obbera 175-T3":
                    channelSettings.MinThreshold = -200;
                    channelSettings.MaxThreshold = 1000;
                    break;
                case "Obbera 175-H1":
                    // This relies on IsTemperatureChannel having been set by the caller's unit
                    // switch before this method runs.
                    if (channelSettings.IsTemperatureChannel)
                    {
                        channelSettings.MinThreshold = -10;
                        channelSettings.MaxThreshold = 50;
                    }
                    else
                    {
                        channelSettings.MinThreshold = 0;
                        channelSettings.MaxThreshold = 100;
                    }
                    break;
                case "Obbera 175-H2":
                    if (channelSettings.IsTemperatureChannel)
                    {
                        channelSettings.MinThreshold = -20;
                        channelSettings.MaxThreshold = 70;
                    }
                    else
                    {
                        channelSettings.MinThreshold = 0;
                        channelSettings.MaxThreshold = 100;
                    }
                    break;
                case "Obbera 175-S1":
                    channelSettings.MinThreshold = -32000;
                    channelSettings.MaxThreshold = 32000;
                    break;
                case "Obbera 175-S2":
                    channelSettings.MinThreshold = -32000;
                    channelSettings.MaxThreshold = 32000;
                    break;
                // Channels 1 to 4 each get their own range; any other channel number keeps
                // whatever range it had.
                case "Obbera 177-H1":
                    if (channelIndex == 1)
                    {
                        channelSettings.MinThreshold = 0;
                        channelSettings.MaxThreshold = 100;
                    }
                    else if (channelIndex == 2)
                    {
                        channelSettings.MinThreshold = -20;
                        channelSettings.MaxThreshold = 70;
                    }
                    else if (channelIndex == 3)
                    {
                        channelSettings.MinThreshold = -40;
                        channelSettings.MaxThreshold = 70;
                    }
                    else if (channelIndex == 4)
                    {
                        channelSettings.MinThreshold = -40;
                        channelSettings.MaxThreshold = 120;
                    }
                    break;
                case "Obbera 177-T1":
                case "Obbera 177-T2":
                    channelSettings.MinThreshold = -40;
                    channelSettings.MaxThreshold = 70;
                    break;
                case "Obbera 177-T3":
                    if (channelIndex < 2)
                    {
                        channelSettings.MinThreshold = -40;
                        channelSettings.MaxThreshold = 70;

                    }
                    else
                    {
                        channelSettings.MinThreshold = -40;
                        channelSettings.MaxThreshold = 120;
                    }
                    // Channels 1 to 3 (1-based) are flagged as temperature channels here in
                    // addition to the unit-based flag, so they take part in the Fahrenheit
                    // conversion below.
                    if (channelIndex< 4)
                    {
                        channelSettings.IsTemperatureChannel = true;
                    }
                    break;
                case "Obbera 177-T4":
                    channelSettings.MinThreshold = -200;
                    channelSettings.MaxThreshold = 1000;
                    channelSettings.IsTemperatureChannel = true;
                    break;
                // Unlisted types, including every "obbera 176" and "174" variant, get 0..100.
                default:
                    channelSettings.MinThreshold = 0;
                    channelSettings.MaxThreshold = 100;
                    break;

            }

            // Converts both bounds when the channel is a temperature channel or when its unit text
            // is the one that the caller selects for td°C under Fahrenheit; for example, -35..70
            // becomes -31..158.
            if (this.TempUnit == TemperatureUnit.fahrenheit)
            {
                if (channelSettings.IsTemperatureChannel || channelSettings.ChannelUnit.Equals(SydaTia.Localize.GetText("unit_8")))
                {
                    channelSettings.MinThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(channelSettings.MinThreshold);
                    channelSettings.MaxThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(channelSettings.MaxThreshold);
                }
            }

        }

        /// <summary>
        /// This method also sets _countChannels as a side effect, and later checks override the
        /// switch. For example, "obbera 176 T3" matches the T3 rule (2 channels) and then the 176
        /// T3 rule (4 channels).
        /// </summary>
        private void SetDeviceSpecificSettings(LoggerSettings175_177 settings)
        {
            string deviceType = settings.DeviceType;

            switch (deviceType)
            {

                // The "174" variants turn off current values and the number of measurements; an
                // "h" in the type gives two channels, otherwise one.
                case "174":
                case "174t":
                case "174h":
                case "174th":

                    settings.CurrentValuesSupported = false;
                    settings.NumberMeasurementSupported = false;
                    if (deviceType.Contains("h"))
                    {
                        _countChannels = 2;
                    }
                    else
                    {
                        _countChannels = 1;
                    }
                    break;
                // These cases leave _countChannels unchanged, so unless the checks below apply,
                // the value from the previous call stays in effect.
                case "obbera 175 T1 2010":
                case "obbera 175 T2 2010":
                case "obbera 175 T3 2010":
                    settings.HumUnitSupported = false;
                    settings.PresUnitSupported = false;
                    settings.FormulaSupported = false;
                    break;
                case "Obbera 175-H1":
                case "obbera 175 H1":
                case "obbera 175 H1 2010":
                    settings.HumUnitSupported = true;
                    settings.PresUnitSupported = false;
                    settings.FormulaSupported = false;
                    _countChannels = 2;
                    break;
                case "obbera 176 T1":
                case "obbera 176 T2":
                case "obbera 176 T3":
                case "obbera 176 T4":
                    settings.HumUnitSupported = false;
                    settings.PresUnitSupported = false;
                    settings.FormulaSupported = true;
                    break;
                case "obbera 176 H1":
                case "obbera 176 H2":
                    settings.HumUnitSupported = true;
                    settings.PresUnitSupported = false;
                    settings.FormulaSupported = true;
                    settings.CombineChannels = true;
                    settings.WetBulbSupported = true;
                    _countChannels = 4;
                    break;
                case "obbera 176 P1":
                    settings.HumUnitSupported = true;
                    settings.PresUnitSupported = true;
                    settings.FormulaSupported = true;
                    settings.CombineChannels = true;
                    settings.WetBulbSupported = true;
                    _countChannels = 5;
                    break;
                // Every type not listed above, including each "Obbera 175-..." and "Obbera
                // 177-..." type other than "Obbera 175-H1", starts with one channel and no extra
                // unit or formula support.
                default:
                    settings.HumUnitSupported = false;
                    settings.PresUnitSupported = false;
                    settings.FormulaSupported = false;
                    _countChannels = 1;
                    break;
            }

            // A later override: for example, "Obbera 177-T3" ends with 2 channels, and "Obbera
            // 175-T2" with 2 as well.
            if (deviceType.Contains("T2") || deviceType.Contains("T3"))
            {
                _countChannels = 2;
            }

            // Runs last, so "Obbera 177-T4" and "obbera 176 T4" end with 4 channels.
            if (deviceType.Contains("176 T3") || deviceType.Contains("T4"))
            {
                _countChannels = 4;
            }

            // A duration start is kept only for "176" types; all other types are switched to a
            // timed start.
            if (!deviceType.Contains("176") && settings.StartCondition == StartConditionValue.scDuration)
            {
                settings.StartCondition = StartConditionValue.scTime;
            }
        }

        /// <summary>
        /// Applies a settings object through the same property setters used elsewhere, so the
        /// interval, title and start-time clamps all apply, and then copies every record into
        /// EmulationInfo and persists it.
        /// </summary>
        public override void StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            LoggerSettingsBase ldc = settings;

            this.LoggerAlarmLED = ldc.AlarmLEDActive;
            this.DeviceName = ldc.DeviceName;
            this.DeviceComments = ldc.DeviceComments;
            this.DeviceTime = DateTime.Now;

            try
            {
                this.LoggerDisplay = ldc.DisplayActive;
            }
            catch (NotImplementedException e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
            }

            // The Interval setter uses the current DeviceType and CountChannels, so the value is
            // clamped by the rules of the last configuration read.
            this.Interval = ldc.MeasuringInterval;
   
            // A negative value, such as the -1 reported when door contact is unsupported, falls
            // back to the main measuring interval.
            if (ldc.MeasInterval < 0)
            {
                this.MeasInterval = ldc.MeasuringInterval;
            }
            else
            {
                this.MeasInterval = ldc.MeasInterval;
            }
            this.LoggerStatusLED = ldc.OperationLEDActive;
            this.StartCondition = ldc.StartCondition;
            this.DeliveryAdress = ldc.DeliveryAdress;

            // Passes through the setter, so a past start time becomes one minute from now.
            this.StartMeasureDate = ldc.StartMeasureDate;

            if (ldc.StopCondition == StopConditionValue.scManual)
            {
                this.StopCondition = StopConditionValue.scNoStop;
            }
            this.StopCondition = ldc.StopCondition;

            this.TempUnit = ldc.TempUnit;

            // Each settings channel is written to the socket and formula slot with the same index,
            // so the list may hold at most five channels.
            for (int i = 0; i < ldc.Channels.Count; i++)
            {
                _socketColl[i].CurrentProbe = ldc.Channels[i].ActiveProbeType;
                // Scaled types store limits multiplied, which is the inverse of the division in
                // ReadConfigurationDataFromLogger. With 2 decimals and the first probe, 15.0 is
                // stored as 1500; with another probe the factor is 10^0 = 1. The gradient is (high
                // - low) / RealDiff, so a range of 0 to 100 on a 20 mA socket stores 5.
                if (_instrument.Type.Contains("Obbera 175-S"))
                {
                    double factor = Math.Pow(10, settings.ScaledNumDecimals - 2.0);
                    double firstProbeFactor = Math.Pow(10, settings.ScaledNumDecimals);

                    if (ldc.Channels[i].ProbeType.IndexOf(ldc.Channels[i].ActiveProbeType) < 1)
                    {
                        factor = firstProbeFactor;
                    }

                    _socketColl[i].LowerLimit = (float)(ldc.Channels[i].LowerThreshold * factor);
                    _socketColl[i].UpperLimit = (float)(ldc.Channels[i].UpperThreshold * factor);
                    _socketColl[i].ScaledNumDecimals = ldc.ScaledNumDecimals;
                    _socketColl[i].ScaledUnitId = ldc.SelectedUnitIndex;
                    _socketColl[i].ScalingOffset = ldc.ScalingLowValue;
                    _socketColl[i].ScalingGradient = (ldc.ScalingHighValue - ldc.ScalingLowValue) / this.RealDiff;
                }
                else
                {
                _socketColl[i].LowerLimit = ldc.Channels[i].LowerThreshold;
                _socketColl[i].UpperLimit = ldc.Channels[i].UpperThreshold;
                }
                _socketColl[i].Name = ldc.Channels[i].Name;
                _socketColl[i].CurrentProbe = ldc.Channels[i].ActiveProbeType;

                // Formula slots are written for every channel, whether or not the channel had a
                // defined formula when it was read.
                _formulaColl[i].Enabled = ldc.Channels[i].FormulaIsEnabled ? 1 : 0;
                _formulaColl[i].Comparator = ldc.Channels[i].FormulaOperatorSelectedIndex == 0 ? "<" : ">";
                _formulaColl[i].Value = (float)ldc.Channels[i].FormulaValue;
            }
            this.IsSmallCurrentRange = settings.IsSmallCurrentRange;

            // Low must precede high, because the ScalingHighValue setter reads ScalingLowValue.
            // When the instrument is not scaled these setters do nothing.
            this.ScalingLowValue = settings.ScalingLowValue;
            this.ScalingHighValue = settings.ScalingHighValue;
            this.ScaledNumDecimals = settings.ScaledNumDecimals;
            this.SelectedUnitIndex = settings.SelectedUnitIndex;

            // The door-contact interval is written only when the program flags a second interval;
            // the setter itself also requires a "177" "T3" type.
            if (this._prog.HasInterval2 == 1)
            {
                this.IntervalDoorContact = ldc.MeasInterval;
            }

            // StopMeasureDate derives NrOfReadings from StartMeasureDate and Interval, which is
            // why both are set earlier in this method.
            if (StopConditionValue.scReadings == ldc.StopCondition)
            {
                this.NrOfReadings = ldc.NrOfReadings;
            }
            else if (StopConditionValue.scDate == ldc.StopCondition)
            {
                this.StopMeasureDate = ldc.StopMeasureDate;
            }

            this._prog.FormulaAllAndorOr = settings.FormulaCombinationSelectedIndex;

            // Every record goes back to EmulationInfo before writeConfig persists it, so the next
            // refreshData reads these values.
            EmulationInfo.Prog = this._prog;
            EmulationInfo.Conf = this._conf;
            EmulationInfo.Instrument = this._instrument;
            EmulationInfo.Socket0 = this._socketColl[0];
            EmulationInfo.Socket1 = this._socketColl[1];
            EmulationInfo.Socket2 = this._socketColl[2];
            EmulationInfo.Socket3 = this._socketColl[3];
            EmulationInfo.Socket4 = this._socketColl[4];
            EmulationInfo.Formula0 = this._formulaColl[0];
            EmulationInfo.Formula1 = this._formulaColl[1];
            EmulationInfo.Formula2 = this._formulaColl[2];
            EmulationInfo.Formula3 = this._formulaColl[3];
            EmulationInfo.Formula4 = this._formulaColl[4];

            EmulationInfo.writeConfig();
        }
    }
}
