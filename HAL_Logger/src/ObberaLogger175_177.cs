/*
 * Wraps one 175/177-type data logger reached through the T177ALib interop objects, moving settings
 * between the device and the LoggerSettings175_177 and ChannelSettings objects. Open must run
 * first: it obtains the instrument and from it the program, configuration, socket collection, one
 * shared socket enumerator and the toolbox, and most members read or write through these without
 * further checks. ReadConfigurationDataFromLogger walks the channels to build a settings object,
 * and StoreConfigurationDataToLogger writes one back and ends with Prog.Save. The private Socket
 * property acts as a shared cursor: FindChannel, ChannelName and the enumeration loops reposition
 * it, so it must be read straight after the call that set it. Disconnect releases the program and
 * instrument objects before the base disconnect.
 */
using System;
using System.Collections.Generic;
using System.Collections ;
using System.Diagnostics;
using log4net;
using Tcddka;
using SelteTia;
using T177ALib;
using SydaTia;

namespace HAL_Logger
{
    public partial class ObberaLogger175_177 : ObberaLogger, IObberaLogger175_177
    {       
        #region Constants
        /// <summary>
        /// Upper bound placed into ChkInterval by ReadConfigurationDataFromLogger, paired with
        /// _minInterval as the lower bound.
        /// </summary>
        const int _cmaxInterval = 86400;
        #endregion
        #region Dictionaries
        /// <summary>
        /// Keyed by the full device-type string that DeviceType returns. It is filled once in the
        /// constructor, and Dictionary.Add throws on a repeated key, so each type string appears
        /// only once.
        /// </summary>
        public IDictionary<string, int> _dictCapacities;
        #endregion

        #region own methods 

        #region private methods
        /// <summary>
        /// Lower interval bound. It keeps 2 until ReadConfigurationDataFromLogger recomputes it
        /// from DeviceType on each call.
        /// </summary>
        private int _minInterval = 2;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ObberaLogger175_177"/> class.
        /// </summary>
        public ObberaLogger175_177()
            : base()
        {
            // Twelve fixed entries, one for each type string also handled in
            // SetChannelThresholdMinMax.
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
        }
        #region private helper methods
        
        /// <summary>
        /// Returns null instead of throwing. The as operator yields null when _NewEnum is not an
        /// IEnumerator, and the catch also turns an InvalidCastException into a null result.
        /// </summary>
        private IEnumerator getDescCol(DescCollection descCollection)
        {
            IEnumerator retEnum = null;
            try
            {
                retEnum = descCollection._NewEnum as IEnumerator;
            }
            catch (System.InvalidCastException)
            {
            }
            return retEnum;
        }

        /// <summary>
        /// Works the same way as getDescCol, but an InvalidCastException is also logged at info
        /// level before null is returned.
        /// </summary>
        private IEnumerator EnumeratorProtCol(ProtocolCollection protocolCollection)
        {
            IEnumerator retEnum = null;
            try
            {
                retEnum = protocolCollection._NewEnum as IEnumerator;
            }
            catch (System.InvalidCastException)
            {
                Logger.Info("no protocols available");
            }
            return retEnum;
        }

        /// <summary>
        /// Returns 0 until Open has assigned Toolbox, otherwise the toolbox column count.
        /// </summary>
        internal int GetNumberOfChannels()
        {
            int nchans = 0;
            if (Toolbox != null)
                nchans = Toolbox.NumCols;
            return nchans;
        }
        /// <summary>
        /// Empty until Open succeeds. Branches throughout the class match this string by substring,
        /// such as "175-S", "177" or "T3".
        /// </summary>
        public override string DeviceType
        {
            get 
            {
                if (Instrument == null) return string.Empty;
                return Instrument.Type;
            }
        }
        /// <summary>
        /// Maps to the program title. The setter cuts the value to Prog.MaxTitleLen; with a limit
        /// of 10, a 14-character name keeps its first 10 characters. Both accessors do nothing
        /// useful before Open: the getter returns empty and the setter returns without writing.
        /// </summary>
        internal override string DeviceName
        {
            get
            {
                if (Prog == null) return string.Empty;
                return Prog.Title; 
            }
            set 
            {
                if (Prog != null)
                {
                    Prog.Title = value.Length > Prog.MaxTitleLen ? value.Substring(0, Prog.MaxTitleLen) : value;
                }
            }
        }
        
        /// <summary>
        /// Safe before Open. The getter returns an empty string when either Prog or its comments
        /// are null, and the setter skips the write when Prog is null.
        /// </summary>
        internal override string DeviceComments
        {
            get
            {
                if (Prog != null && Prog.Comments != null) 
                    return Prog.Comments;
                else
                    return string.Empty;
            }
            set
            {
                if (Prog != null)
                    Prog.Comments = value;
            }
        }
        /// <summary>
        /// Goes straight to Prog with no null check, so it requires a successful Open first.
        /// </summary>
        internal override string Comments
        {
            get
            {
                return Prog.Comments ;
            }
            set
            {
                Prog.Comments = value ;
            }
        }
        /// <summary>
        /// Passes straight through to Prog, so Open must have run; StoreConfigurationDataToLogger
        /// writes it and ReadConfigurationDataFromLogger reads it.
        /// </summary>
        public string DeliveryAdress
        {
            get
            {
                return Prog.DeliveryAdress ;
            }
            set
            {
                Prog.DeliveryAdress = value ;
            }
        }
        
        /// <summary>
        /// Returns 0 when no instrument is open.
        /// </summary>
        internal override int BatRemaining 
        {
            get 
            {
                if (Instrument != null)
                    return Instrument.BatRemaining;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Returns the same value as BatRemaining. ReadConfigurationDataFromLogger caps both at 100
        /// afterwards.
        /// </summary>
        internal override int BatRemainingInPercent
        {
            get
            {
                return BatRemaining;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue without an instrument, and the setter is then ignored.
        /// StoreConfigurationDataToLogger always writes DateTime.Now here.
        /// </summary>
        public DateTime DeviceTime
        {
            get
            {
               if (Instrument == null) return DateTime.MinValue;
                return Instrument.Time ;
            }
            set
            {
                if (Instrument != null) Instrument.Time = value ;
            }
        }

        

        /// <summary>
        /// FindChannel first moves the shared Socket to the given index. The rename happens only
        /// when that lookup returns a socket.
        /// </summary>
        public void set_ChannelName(int channelIndex, string newName)
        {
            if (FindChannel(channelIndex)) 
                Socket.Name = newName;                    
        }

        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            // The device check runs before any value is read; StartMeasuring, StopMeasuring and
            // StoreConfigurationDataToLogger start the same way.
            IsSameDevice("ReadConfigurationDataFromLogger");
            LoggerSettings175_177 retLoggerSettings = new LoggerSettings175_177();
            retLoggerSettings.AlarmLEDActive = LoggerAlarmLED;
            retLoggerSettings.BatRemaining = this.BatRemaining;
            // BatRemainingInPercent equals BatRemaining at this point, so the cap below sets both
            // to 100 when the reading exceeds it; a reading of 130 becomes 100 in both fields.
            retLoggerSettings.BatRemainingInPercent = this.BatRemainingInPercent;
            //Battery Support
            if (retLoggerSettings.BatRemainingInPercent > 100)
                retLoggerSettings.BatRemaining = retLoggerSettings.BatRemainingInPercent = 100;
            
             
            retLoggerSettings.DeviceName = this.DeviceName;
            retLoggerSettings.DeviceIdent = this.Ident;
            retLoggerSettings.DeviceComments = this.DeviceComments;
            retLoggerSettings.DeviceTime = this.DeviceTime;
            // A logger without display support throws NotImplementedException, and the display is
            // then reported as inactive.
            try
            {
                retLoggerSettings.DisplayActive = LoggerDisplay;
            }
            catch (NotImplementedException)
            {
                //Display Support
                retLoggerSettings.DisplayActive = false;
            }
           
            retLoggerSettings.MeasuringInterval = this.Interval;
            // IntervalDoorContact returns -1 for every type except 177 T3, and that -1 is what
            // clears DoorContactSupported.
            retLoggerSettings.MeasInterval = IntervalDoorContact;
            retLoggerSettings.DoorContactSupported = !(retLoggerSettings.MeasInterval == -1);
            retLoggerSettings.MinInterval = MinInterval;
            retLoggerSettings.MaxInterval = MaxInterval;
            retLoggerSettings.OperationLEDActive = LoggerStatusLED;
            retLoggerSettings.StartCondition = this.StartCondition;
            retLoggerSettings.StopCondition = this.StopCondition;
            retLoggerSettings.StartMeasureDate = this.StartMeasureDate;
            // Password returns "" when no instrument is open, so an unopened logger is reported as
            // not password protected.
            retLoggerSettings.IsNotPasswordProtected =(Password=="" ? true : false) ;
            // The five scaling values share one try block. If one throws NotSupportedException,
            // the ones after it are skipped and keep their defaults, so their order matters.
            try
            {
                retLoggerSettings.ScalingLowValue = ScalingLowValue;
                retLoggerSettings.ScalingHighValue = ScalingHighValue;
                retLoggerSettings.ScaledNumDecimals = ScaledNumDecimals;
                retLoggerSettings.IsSmallCurrentRange = IsSmallCurrentRange;
                retLoggerSettings.SelectedUnitIndex = SelectedUnitIndex;
            }
            catch (NotSupportedException)
            {
                //Scaling Support is optional
            }
            retLoggerSettings.DeliveryAdress = this.DeliveryAdress;
            if (retLoggerSettings.StopCondition == StopConditionValue.OnMemoryFull)
            {
                retLoggerSettings.NrOfReadings = this.NrOfReadings;
            }
            // Derived from the program start time, interval and reading count; see the
            // StopMeasureDate getter.
            retLoggerSettings.StopMeasureDate = this.StopMeasureDate;
            retLoggerSettings.Mode = Mode;
            // If the temperature unit is not implemented, TempUnit keeps its default and the
            // exception is only logged at debug level.
            try
            {
                retLoggerSettings.TempUnit = TempUnit;
            }
            catch (NotImplementedException ex)
            {
                Logger.Debug("Temp Unit not implemented", ex);
            }
            retLoggerSettings.NumberMeasurementValues = NumberMeasurementValues;
            retLoggerSettings.NrOfReadings = NrOfReadings;
            retLoggerSettings.CurrentValues = CurrentValues;
            retLoggerSettings.DeviceType = DeviceType;
            // Recomputes _minInterval from the type string: "175-S1" contains "175" and an
            // upper-case S, giving 1; "175-T2" gives 10; "177-T1" gives 2.
            if (retLoggerSettings.DeviceType.Contains("175"))
            {
                if (retLoggerSettings.DeviceType.ToUpper().Contains("S"))
                {
                    _minInterval = 1;
                }
                else
                {
                    _minInterval = 10;
                }
            }
            else
                _minInterval = 2;
            // The list is the pair [minimum, maximum]; for a 175-T type it is [10, _cmaxInterval].
            List<int> chkInterval = new List<int>(2);
            chkInterval.Add(_minInterval);
            chkInterval.Add(_cmaxInterval);
            retLoggerSettings.ChkInterval = chkInterval;
            // Channels are numbered from 1 to CountChannels, while Toolbox and LoggerInfo take the
            // zero-based index i - 1.
            for (short i = 1; i <= CountChannels; i++)
            {
                ChannelSettings channel = new ChannelSettings();
                channel.Name = this.ChannelName(i);
                channel.LowerThreshold = this.get_LowerLimit(i);
                channel.UpperThreshold = this.get_UpperLimit(i);
                short chanIndex = Convert.ToInt16(i-1);
                int unitId = Toolbox.get_UnitId(chanIndex);
                // For 175-S types the unit is cleared, so these channels fall to the default
                // branch with an empty unit and all three type flags false.
                string chanUnit = LoggerInfo.GetChannelUnit(retLoggerSettings.DeviceType, i-1);
                if (retLoggerSettings.DeviceType.Contains("Obbera 175-S"))
                    chanUnit = "";
                // The unit string sets the channel flags and the displayed unit. "°C" and "td°C"
                // choose localized text by TempUnit, "td°C" is flagged as humidity, and "mbar" and
                // unknown units keep the raw string.
                switch (chanUnit)
                {
                    case "°C":
                        channel.IsTemperatureChannel = true;
                        channel.IsHumidityChannel = false;
                        channel.IsPressureChannel = false;
                        channel.ChannelUnit = TempUnit == TemperatureUnit.Celsius ? Localize.GetText("unit_1") : Localize.GetText("unit_2");                 
                        break;
                    case "%rH":
                        channel.IsTemperatureChannel = false;
                        channel.IsHumidityChannel = true;
                        channel.IsPressureChannel = false;
                        channel.ChannelUnit = Localize.GetText("unit_3");
                        break;
                    case "td°C":
                        channel.IsTemperatureChannel = false;
                        channel.IsHumidityChannel = true;
                        channel.IsPressureChannel = false;
                        channel.ChannelUnit = TempUnit == TemperatureUnit.Celsius ? Localize.GetText("unit_7") : Localize.GetText("unit_8");
                        break;
                    case "mbar":
                        channel.IsTemperatureChannel = false;
                        channel.IsHumidityChannel = false;
                        channel.IsPressureChannel = true;
                        channel.ChannelUnit = chanUnit;
                        break;
                    case "n":
                        channel.IsTemperatureChannel = false;
                        channel.IsHumidityChannel = false;
                        channel.IsPressureChannel = false;
                        channel.ChannelUnit = Localize.GetText("unit_15");
                        break;
                    default:
                        channel.IsTemperatureChannel = false;
                        channel.IsHumidityChannel = false;
                        channel.IsPressureChannel = false;
                        channel.ChannelUnit = chanUnit;
                        break;
                }
                // GetProbeTypes moves the shared Socket. SetChannelThresholdMinMax reads
                // IsTemperatureChannel and ChannelUnit, so it must run after the switch above. It
                // repeats once per probe with the same result, and a channel with no probes keeps
                // its default minimum and maximum.
                foreach (string probeType in GetProbeTypes(i))
                {
                    channel.ProbeType.Add(probeType);
                    SetChannelThresholdMinMax(channel, i);
                }

               
                // Activity rule: a channel with exactly one probe is active. With several probes
                // it is active unless the current probe is the last one listed; for probes [A, B,
                // C], current C means inactive. With no probes it is inactive, and 175-S channels
                // are then forced active.
                channel.ActiveProbeType = get_CurrentProbeType(i);
                channel.Active = (channel.ProbeType.Count == 1);
                if (channel.ProbeType.Count > 1)
                    channel.Active = !(channel.ActiveProbeType == channel.ProbeType[channel.ProbeType.Count - 1]);
                
                if (retLoggerSettings.DeviceType.Contains("Obbera 175-S"))
                    channel.Active = true;
                

                retLoggerSettings.Channels.Add(channel);
            }
            // A missing device type is reported as a HAL_LoggerModeException carrying the type
            // string, not as a KeyNotFoundException.
            try
            {
                retLoggerSettings.CapacityPerChannel = this.CapacityPerChannel(retLoggerSettings.DeviceType, this.CountSwitchedOnChannels);
            }
            catch (KeyNotFoundException)
            {
                throw new HAL_LoggerModeException("Logger not found: " + retLoggerSettings.DeviceType);
            }
            retLoggerSettings.FirmwareVersion = FirmwareVersion;
            return retLoggerSettings;
        }

        /// <summary>
        /// Sets the allowed threshold range from DeviceType. Some types also branch on the 1-based
        /// channelIndex or on IsTemperatureChannel, and unknown types get 0 to 100. The range is
        /// then converted to Fahrenheit when TempUnit asks for it; on 175-T2, channel 1 gets -35 to
        /// 70 and channels 2 and up get -40 to 120.
        /// </summary>
        private void SetChannelThresholdMinMax(ChannelSettings channelSettings, short channelIndex)
        {
            switch (DeviceType)
            {
                case "Obbera 175-T1":
                    channelSettings.MinThreshold = -35;
                    channelSettings.MaxThreshold = 70;
                    break;
                case "Obbera 175-T2":
                    // With 1-based numbering, channelIndex < 2 selects only channel 1.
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
                    // Depends on IsTemperatureChannel having been set from the channel unit before
                    // this call; every other channel is treated as 0 to 100.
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
                case "Obbera 175-S2":
                    channelSettings.MinThreshold = -32000;
                    channelSettings.MaxThreshold = 32000;
                    break;
                case "Obbera 177-H1":
                    // Only channels 1 to 4 are matched. Any other index leaves the minimum and
                    // maximum as they were.
                    if (channelIndex == 1)
                    {
                        channelSettings.MinThreshold = 0;
                        channelSettings.MaxThreshold = 100;
                    }
                    if (channelIndex == 2)
                    {
                        channelSettings.MinThreshold = -20;
                        channelSettings.MaxThreshold = 70;
                    }
                    if (channelIndex == 3)
                    {
                        channelSettings.MinThreshold = -40;
                        channelSettings.MaxThreshold = 70;
                    }
                    if (channelIndex == 4)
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
                    // Marks channels 1 to 3 as temperature channels here, which also makes them
                    // eligible for the Fahrenheit conversion below.
                    if (channelIndex < 4)
                        channelSettings.IsTemperatureChannel = true;
                    break;
                case "Obbera 177-T4":
                    channelSettings.MinThreshold = -200;
                    channelSettings.MaxThreshold = 1000;
                    channelSettings.IsTemperatureChannel = true;
                    break;
                default:
                    channelSettings.MinThreshold = 0;
                    channelSettings.MaxThreshold = 100;
                    break;
            }
            // Runs after the switch because the 177-T3 and 177-T4 branches can set
            // IsTemperatureChannel. Dew-point channels are caught through their localized unit_8
            // text, since they are flagged as humidity.
            if (TempUnit == TemperatureUnit.Fahrenheit)
            {
                if (channelSettings.IsTemperatureChannel || channelSettings.ChannelUnit.Equals(Localize.GetText("unit_8")))
                {
                    channelSettings.MinThreshold =
                        ConvertCelsiusFahrenheit.CelsiusToFahrenheit(channelSettings.MinThreshold);
                    channelSettings.MaxThreshold =
                        ConvertCelsiusFahrenheit.CelsiusToFahrenheit(channelSettings.MaxThreshold);
                }
            }
        }

        /// <summary>
        /// Returns CapacityMeasurementValues; StopMeasureDate and ReadConfigurationDataFromLogger
        /// both take the reading limit from here.
        /// </summary>
        private int CapacityPerChannel(string deviceType, int countChannels)
        {
            return CapacityMeasurementValues ;
        }

        /// <summary>
        /// Resets the shared enumerator and returns names in enumeration order. Afterwards Socket
        /// is left on the last socket.
        /// </summary>
        public System.Collections.Generic.List<string> get_Channels()
        {
            System.Collections.Generic.List<string> channelNames = new System.Collections.Generic.List<string>();
            enumerator.Reset();

            while (enumerator.MoveNext())
            {
                Socket = (T177ALib.IT177aSocket)enumerator.Current;
                channelNames.Add(Socket.Name);
            }
            return channelNames;
        }

        /// <summary>
        /// Throws ChannelNotFoundException when FindChannel finds no socket at this index.
        /// </summary>
        internal override float get_UpperLimit(short nChan)
        {
            if (FindChannel(nChan))
                return Socket.UpperLimit ;
            else
                throw new ChannelNotFoundException(nChan, DeviceType);
        }
        
        internal override float get_LowerLimit(short nChan)
        {
            if (FindChannel(nChan))
                return Socket.LowerLimit ;
            else
                throw new ChannelNotFoundException(nChan, DeviceType);
        }

        /// <summary>
        /// Finds the first socket with this exact name and converts its 1-based Number to the
        /// toolbox's zero-based index. Known ISO unit ids resolve through getUnitByOrdinal, and any
        /// other id is wrapped in a DummyUnit.
        /// </summary>
        internal Unit GetUnit(string channelName)
        {
            if (FindChannel(channelName))
            {
                int unitIndex = Toolbox.get_UnitId((short)(Socket.Number - 1));
                return Unit.KnownIsoUnits.ContainsKey(unitIndex) ? Unit.getUnitByOrdinal(unitIndex) : new DummyUnit(unitIndex);
            }
            throw new ChannelNotFoundException(channelName, DeviceType);
        }


        /// <summary>
        /// When FindChannel finds no socket, nothing is written and no exception is raised.
        /// </summary>
        internal override void set_UpperLimit(short nChan, float limit)
        {
            if (FindChannel(nChan))
                Socket.UpperLimit = limit;
        }

        /// <summary>
        /// Throws ChannelNotFoundException when the index has no socket.
        /// </summary>
        internal override void set_LowerLimit(short nChan, float limit)
        {
            if (FindChannel(nChan))
                Socket.LowerLimit = limit;
            else
                throw new ChannelNotFoundException(nChan, DeviceType);
        }

        /// <summary>
        /// Indexes SocketColl with the 1-based channel number, as Open does with index 1, and keeps
        /// the result in the shared Socket. The return value is false only when the indexer yields
        /// null.
        /// </summary>
        private bool FindChannel(int channelIndex)
        {
            Socket = (T177ALib.IT177aSocket)SocketColl[channelIndex];
            if (Socket != null) return true;
            return false;
        }
        /// <summary>
        /// Also moves the shared Socket. When the index yields null it throws
        /// ChannelNotFoundException built from an empty channel name and the DeviceName.
        /// </summary>
        internal string ChannelName(int channelIndex)
        {
            Socket = (T177ALib.IT177aSocket)SocketColl[channelIndex];
            if (Socket != null) return Socket.Name;
            throw new ChannelNotFoundException(string.Empty, DeviceName);
        }

        /// <summary>
        /// Linear, case-sensitive search from a reset enumerator that stops at the first match, so
        /// duplicate names resolve to the earliest socket. On failure Socket is left on the last
        /// socket walked.
        /// </summary>
        private bool FindChannel(string channelName)
        {
            enumerator.Reset();
            while (enumerator.MoveNext())
            {
                Socket = (T177ALib.IT177aSocket)enumerator.Current;
                if (Socket.Name == channelName)
                    return true;
            }
            return false;
        }


        internal override DateTime StartMeasureDate
        {
            get
            {
                return Prog.StartTime;
            }
            set
            {
                // Start times are clamped to at least one minute after the local current time. At
                // 10:00:30, a requested 10:01:00 is stored as 10:01:30.
                DateTime nextMinute = DateTime.Now;
                nextMinute += new TimeSpan(0, 1, 00);
                Prog.StartTime = value > nextMinute ? value : nextMinute;
            }
        }

        internal DateTime StopMeasureDate
        {
            get
            {
                // The span is Prog.Interval × (NrOfReadings − 1) seconds, with 0 raised to 1. An
                // interval of 60 with 11 readings ends 600 s after start, and a single reading
                // ends 1 s after start.
                int stepDuration = (Prog.Interval * (Prog.NrOfReadings - 1));
                stepDuration = (stepDuration == 0) ? 1 : stepDuration;
                
                return Prog.StartTime.AddSeconds(stepDuration);
            }
            set
            {
                // Needs Prog.StartTime set first. The stop is clamped to at least one Interval
                // after start, then turned into seconds / Prog.Interval + 1 readings and capped by
                // CapacityPerChannel; with an interval of 60, a stop 3600 s after start gives 61
                // readings.
                DateTime earliestStop = Prog.StartTime;
                earliestStop += new TimeSpan(0, 0, this.Interval);
                value = (value > earliestStop) ? value : earliestStop;
                int differenceSeconds = Convert.ToInt32((value - Prog.StartTime).TotalSeconds);
                int numberValuesToStore = Math.Min(differenceSeconds / Prog.Interval + 1, CapacityPerChannel(this.DeviceType, CountSwitchedOnChannels));
                Prog.NrOfReadings = numberValuesToStore;
            }
        }

        public override void StopMeasuring()
        {
            // Checks the device before the program is stopped.
            IsSameDevice("StopMeasuring");
            Prog.Stop();
        }

        public override void StartMeasuring()
        {
            // Checks the device before the program is started.
            IsSameDevice("StartMeasuring");
            Prog.Start();
        }

        /// <summary>
        /// Returns a fresh list on each call, so callers may change it.
        /// </summary>
        public override List<StopConditionValue> GetStopEvents()
        {
            return new List<StopConditionValue>()
            {
                StopConditionValue.OnMemoryFull,
                StopConditionValue.AfterDateTime,
                StopConditionValue.AfterPowerDown,
                StopConditionValue.OnAlarm
            };
        }

        /// <summary>
        /// Counts sockets by walking the shared enumerator from Reset. It leaves the Socket cursor
        /// unchanged.
        /// </summary>
        internal override int CountChannels
        {
            get 
            {
                int countChannels = 0;
                enumerator.Reset();

                while (enumerator.MoveNext())
                {
                    countChannels++;
                }
                return countChannels;
            }
        }

        /// <summary>
        /// Counts sockets whose CurrentProbe differs from AbgeschaltetString. A local variable is
        /// used, so the shared Socket stays put.
        /// </summary>
        private int CountSwitchedOnChannels
        {
            get
            {
                int countActiveChannels = 0;
                enumerator.Reset();

                while (enumerator.MoveNext())
                {
                    T177ALib.IT177aSocket socket = (T177ALib.IT177aSocket)enumerator.Current;
                    if (socket != null)
                        if (socket.CurrentProbe !=  AbgeschaltetString)
                        {
                            countActiveChannels++;
                        }
                }
                return countActiveChannels;
            }
        }

        protected override bool Open(int port)
        {
            // If the device cannot be opened, the method returns false and the other interop
            // fields keep their earlier values.
            Instrument = new T177aDevice().Open(port);
            if (Instrument == null)
                return false;
            Conf = (IT177aConf)Instrument.Configuration;
            Prog = (IT177aProg)Instrument.Program;
            SocketColl = (IT177aSocketCollection)Instrument.Sockets;
            // The one enumerator over the socket collection is created here and reused by every
            // walk, each of which calls Reset first.
            enumerator = SocketColl.GetEnumerator();
            Socket = (IT177aSocket)SocketColl[1];
            Toolbox = (Toolbox)Instrument.Toolbox;
            // In the T177_END_FEHLER mode, DataRecoveryEvent is raised before Open reports
            // success.
            if (Instrument.Mode == _T177Mode.T177_END_FEHLER)
                CallDataRecoveryEvent();
            return true;
        }

        protected override string SerialNumber
        {
            // Needs an open instrument.
            get { return Instrument.SerialNumber; }
        }

        protected override void ReadOut()
        {
            // Delegates directly to the instrument.
            Instrument.ReadOut();
        }

        /// <summary>
        /// Writes the settings into the program, the configuration and the sockets (numbered from
        /// 1), then saves the program to the logger. On 175-S types the scaling of the settings is
        /// stored with the limits, which are written as given, as ReadConfigurationDataFromLogger
        /// reads them.
        /// </summary>
        public override void StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            IsSameDevice("StoreConfigurationDataToLogger");
            LoggerAlarmLED = settings.AlarmLEDActive;
            LoggerStatusLED = settings.OperationLEDActive;
            LoggerDisplay = settings.DisplayActive;
            DeviceName = settings.DeviceName;
            DeviceComments = settings.DeviceComments;
            DeliveryAdress = settings.DeliveryAdress;
            // The device clock is set to the local current time on every store.
            DeviceTime = DateTime.Now;
            TempUnit = settings.TempUnit;
            // The interval and the start condition are written before the loop because the
            // StopMeasureDate setter below reads Interval, Prog.Interval and Prog.StartTime.
            Interval = settings.MeasuringInterval;
            IntervalDoorContact = settings.MeasInterval;
            SetStartCondition(settings.StartCondition, settings.StartMeasureDate);
            StopCondition = settings.StopCondition;
            // Bounded by both counts. Extra settings channels are ignored, and device channels
            // beyond the settings keep their current values.
            for (short i = 1; i <= settings.Channels.Count && i <= CountChannels; i++)
            {
                // Positions the shared Socket on channel i, which the following writes then
                // target.
                FindChannel(i);
                ChannelSettings channel = settings.Channels[i - 1];
                Socket.Name = channel.Name;
                Socket.CurrentProbe = channel.ActiveProbeType;
                Socket.LowerLimit = channel.LowerThreshold;
                Socket.UpperLimit = channel.UpperThreshold;
                if (DeviceType.Contains("Obbera 175-S"))
                {
                    Socket.ScaledNumDecimals = settings.ScaledNumDecimals;
                    Socket.ScaledUnitId = settings.SelectedUnitIndex;
                    Socket.ScalingOffset = settings.ScalingLowValue;
                    // The gradient spreads the scaled span over RealDiff(Socket). With a low value
                    // of 0, a high value of 100 and a RealDiff of 20, the gradient is 5 and the
                    // offset is 0.
                    Socket.ScalingGradient = (settings.ScalingHighValue - settings.ScalingLowValue) / RealDiff(Socket);
                }
            }
            // The stop date is written only for AfterDateTime and the reading count only for
            // NrOfReadings. Prog.Save runs last so every value above is saved together.
            if (settings.StopCondition == StopConditionValue.AfterDateTime)
                StopMeasureDate = settings.StopMeasureDate;
            if (settings.StopCondition == StopConditionValue.NrOfReadings)
                NrOfReadings = settings.NrOfReadings;
            Prog.Save();
        }

        /// <summary>
        /// Alternative probes are read with zero-based indices 0 to NumAltProbes − 1. An empty list
        /// is returned when the channel is not found.
        /// </summary>
        private List<string> GetProbeTypes(short channelIndex)
        {
            List<string> probes = new List<string>();
            if (FindChannel(channelIndex))
            {
                for (short i = 0; i < Socket.NumAltProbes; i++)
                    probes.Add(Socket.get_AltProbe(i));
            }
            return probes;
        }

        /// <summary>
        /// Returns an empty string when the channel index has no socket.
        /// </summary>
        private string get_CurrentProbeType(short channelIndex)
        {
            return FindChannel(channelIndex) ? Socket.CurrentProbe : string.Empty;
        }

        public override bool Disconnect()
        {
            // The program and instrument objects are released through InteropHelper before the
            // base disconnect, and InteropHelper.Collect runs last.
            InteropHelper.ComCleanup(ref _prog);
            InteropHelper.ComCleanup(ref _instrument);
            bool retValue = base.Disconnect();
            InteropHelper.Collect();
            return retValue;
        }
        internal string Password
        {
            get
            {
                // Returns "" without an instrument; ReadConfigurationDataFromLogger compares
                // against "" to set IsNotPasswordProtected.
                return Instrument != null ? Instrument.Password : "";
            }
        }

        internal short MaxPasswordLen
        {
            get
            {
                // Needs an open instrument.
                return Instrument.MaxPasswordLen;
            }
        }

        #endregion private helper methods
        /// <summary>
        /// Shared enumerator over SocketColl, set in Open. Each walk resets it, so walks must not
        /// be nested.
        /// </summary>
        private System.Collections.IEnumerator enumerator;

        private T177ALib.IT177aConf Conf
        {
            get
            {
                return _conf;
            }
            set
            {
                _conf = value;
            }
        }

        private T177ALib.IT177aProg Prog
        {
            get
            {
                return _prog;
            }
            set
            {
                _prog = value;
            }
        }

        private T177ALib.IT177aSocketCollection SocketColl
        {
            get
            {
                return _socketColl;
            }
            set
            {
                _socketColl = value;
            }
        }

        /// <summary>
        /// Shared channel cursor. FindChannel, ChannelName, get_Channels and Open overwrite it, and
        /// channel reads and writes act on whichever socket it holds.
        /// </summary>
        private T177ALib.IT177aSocket Socket
        {
            get
            {
                return _socket;
            }
            set
            {
                _socket = value;
            }
        }

        private T177ALib.IT177aInstrument Instrument
        {
            get
            {
                return this._instrument;
            }
            set
            {
                this._instrument = value;
            }
        }
        /// <summary>
        /// The date is written before the condition, and only for AfterDateTime, passing through
        /// the one-minute clamp of StartMeasureDate.
        /// </summary>
        private void SetStartCondition(StartConditionValue startCondition, DateTime startDateTime)
        {
            if (startCondition == StartConditionValue.AfterDateTime) StartMeasureDate = startDateTime;
            Prog.StartCondition = this.GetStartConditionValue(startCondition);
        }
        #endregion

        #endregion own methods

        #region Virtual Methods
        /// <summary>
        /// Returns a new, unfilled settings object of the type ReadConfigurationDataFromLogger
        /// returns.
        /// </summary>
        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {

            return new LoggerSettings175_177();
        }

        public void SetTempRange(string tempRange, DateTime changeDate)
        {
            // Forwards to the instrument with the date first and the range second.
            Instrument.set_OpTemp(changeDate, tempRange);
        }

        /// <summary>
        /// Only types containing "177" and, case-insensitively, "T3" have a second interval. The
        /// getter returns -1 for all other types, and the setter ignores them.
        /// </summary>
        public int IntervalDoorContact
        {
            get
            {
                if (DeviceType.Contains("177") && DeviceType.ToUpper().Contains("T3"))
                    return Prog.Interval2;
                return -1;
            }
            set
            {
                if (DeviceType.Contains("177") && DeviceType.ToUpper().Contains("T3"))
                {
                    // Values above short.MaxValue are clamped, so 40000 is written as 32767.
                    if (value > short.MaxValue)
                        value = short.MaxValue;
                    Prog.Interval2 = value;
                }
            }
        }

        public event EventHandler<EventArgs> DataRecoveryEvent;

        /// <summary>
        /// Raised from Open. With no subscribers, nothing happens.
        /// </summary>
        protected virtual void CallDataRecoveryEvent()
        {
            if (DataRecoveryEvent != null)
            {
                DataRecoveryEvent(this, new EventArgs());
            }
        }
        
        #endregion public Methods

        #region private data   

        private IT177aConf _conf;
        /// <summary>
        /// Disconnect passes _prog and _instrument by reference to InteropHelper.ComCleanup.
        /// </summary>
        private IT177aProg _prog;
        private IT177aSocketCollection _socketColl;
        private IT177aSocket _socket;
        private IT177aInstrument _instrument;

        #endregion private data
        #region data mappings
        /// <summary>
        /// Within this class, this nested enum name hides System.TypeCode.
        /// </summary>
        private enum TypeCode
        {
            TC_I_20MA = 83,
            TC_U_1V = 84,
            TC_U_10V = 85
        }
        #endregion data mappings
    }
}
