/*
 * Drives the 175 and 176 logger families through a COM object model. Open obtains the instrument
 * and caches its configuration, program, socket collection, socket enumerator, formula collection
 * and toolbox, and nearly every member then reads or writes through those cached references.
 * ReadConfigurationDataFromLogger gathers device-wide values, per-type feature flags and
 * per-socket channel settings into a LoggerSettings175_176, and StoreConfigurationDataToLogger
 * writes such an object back and saves the program. Socket, _formula and the socket enumerator act
 * as shared cursors: lookup helpers move them and the next call reads them, so interleaving
 * lookups changes what later reads see. Disconnect releases the cached COM references.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows;
using Tcddka;
using SydaTia;
using T17CALib;

namespace HAL_Logger
{
    /// <summary>
    /// this Class communicats directly with the obberaLoggers by using TLVi2
    /// </summary>
    public class ObberaLogger175_176 : ObberaLogger, IObberaLogger175_176
    {
        /// <summary>
        /// Lowest interval in seconds reported by MinInterval. It starts at 1 and is reset on each
        /// SetDeviceSpecificSettings call, to 10 for device types containing 175 and to 1
        /// otherwise. Those values match the floor the Interval setter applies.
        /// </summary>
        private int _minInterval = 1; //sec
        /// <summary>
        /// Upper bound for the measuring interval in seconds. The Interval setter clamps to it, and
        /// MaxInterval and ChkInterval report it.
        /// </summary>
        private const int _cmaxInterval = 86400;//sec = 1 day
        /// <summary>
        /// Memory capacities keyed by the same strings DeviceType returns, so the 175 keys carry
        /// the " 2010" suffix. CapacityPerChannel reads MemMax from the instrument rather than
        /// looking values up here.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, int> _dictCapacities;

        #region com objects
        /// <summary>
        /// COM references filled by Open and passed to InteropHelper.ComCleanup in Disconnect.
        /// Before a successful Open they are null, and members that dereference them without a null
        /// check fail.
        /// </summary>
        private IT17cacfg _conf;
        private It17caprg _prog;
        private IT17caSocketCollection _socketColl;
        private IT17caFormulaCollection _formulaCollection;
        private IT17caFormula _formula;
        /// <summary>
        /// Single enumerator over the socket collection, shared by CountChannels,
        /// CountSwitchedOnChannels, FindChannel(string) and get_Channels. Each of them calls Reset
        /// before walking, so starting one walk restarts any other walk still in progress.
        /// </summary>
        private IEnumerator _socketEnumerator;
        private IEnumerator _formulaEnumerator;
        /// <summary>
        /// Current-socket cursor. FindChannel, GetProbeTypes, get_CurrentProbeType, ChannelName and
        /// set_ProbeType overwrite it, and the limit accessors read it right after FindChannel has
        /// set it.
        /// </summary>
        private IT17caSocket _socket;
        private It17caimp _instrument;

        private IT17cacfg Conf
        {
            get { return _conf; }
            set { _conf = value; }
        }

        private It17caprg Prog
        {
            get { return _prog; }
            set { _prog = value; }
        }

        private IT17caSocketCollection SocketColl
        {
            get { return _socketColl; }
            set { _socketColl = value; }
        }

        private IT17caSocket Socket
        {
            get { return _socket; }
            set { _socket = value; }
        }

        private It17caimp Instrument
        {
            get { return _instrument; }
            set { _instrument = value; }
        }
        #endregion

        #region logger parameters

        internal override int NrOfReadings
        {
            get
            {
                return this.Prog.NrOfReadings;
            }
            set
            {
                this.Prog.NrOfReadings = value;
            }
        }

        internal override TemperatureUnit TempUnit
        {
            get
            {
                // Any stored id other than the Celsius ordinal reads as Fahrenheit, including ids
                // that match neither unit.
                if (this.Conf.TempUnit != Unit.DegreeCelsius.Ordinal)
                    return TemperatureUnit.DegreeFahrenheit;
                return TemperatureUnit.DegreeCelsius;
            }
            set
            {
                // Every value other than DegreeCelsius stores the Fahrenheit ordinal.
                if (value == TemperatureUnit.DegreeCelsius)
                {
                    this.Conf.TempUnit = (short)Unit.DegreeCelsius.Ordinal;
                    return;
                }
                this.Conf.TempUnit = (short)Unit.DegreeFahrenheit.Ordinal;
            }
        }

        private string LocalizedTempUnit
        {
            get
            {
                // The key is "unit_" followed by the numeric value of the TemperatureUnit enum.
                // The lookup therefore depends on those enum values lining up with the
                // localisation keys.
                string key = "unit_" + (int)this.TempUnit;
                return Localize.GetText(key);
            }
        }

        internal int HumUnit
        {
            get
            {
                // The configuration stores only the Celsius dew-point id. When the temperature
                // unit is Fahrenheit, that id is reported as DewPointF, so callers see the dew
                // point in the same scale as temperature.
                if (this.Conf.HumUnit == Unit.DewPointC.Ordinal && this.Conf.TempUnit == (short)Unit.DegreeFahrenheit.Ordinal)
                    return Unit.DewPointF.Ordinal;
                return this.Conf.HumUnit;
            }
            set
            {
                // Writing DewPointF stores DewPointC, the inverse of the getter. The Fahrenheit
                // form is then recovered from TempUnit on the next read.
                if (value == Unit.DewPointF.Ordinal)
                {
                    this.Conf.HumUnit = (short)Unit.DewPointC.Ordinal;
                    return;
                }
                // Any exception from the COM write is swallowed, so callers get no signal that a
                // humidity unit id was rejected.
                try
                {
                    this.Conf.HumUnit = (short)value;
                }
                catch { }
            }
        }

        internal int PresUnit
        {
            get
            {
                return this.Conf.PresUnit;
            }
            set
            {
                // As with HumUnit, a failing write is swallowed silently.
                try
                {
                    this.Conf.PresUnit = (short)value;
                }
                catch { }
            }
        }

        internal override int Interval
        {
            get
            {
                return this.Prog.Interval;
            }
            set
            {
                int interval = value;
                // For device types containing 175, anything up to 9 becomes 10; for other types,
                // anything below 1 becomes 1. The cap applies to both. For example, 5 on a 175
                // type becomes 10, 0 on a 176 type becomes 1, and 100000 becomes 86400.
                if (this.DeviceType.Contains("175"))
                {
                    if (interval <= 9)
                        interval = 10;
                }
                else if (interval < 1)
                {
                    interval = 1;
                }
                if (interval > _cmaxInterval)
                    interval = _cmaxInterval;
                this.Prog.Interval = interval;
            }
        }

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

        public DisplayActiveTriState LoggerDisplay
        {
            get
            {
                // Display settings other than Auto, Off and On read as Off.
                switch (this.Conf.Display)
                {
                    case _T17caDisplaySetting.Auto:
                        return DisplayActiveTriState.Auto;
                    case _T17caDisplaySetting.Off:
                        return DisplayActiveTriState.Off;
                    case _T17caDisplaySetting.On:
                        return DisplayActiveTriState.On;
                    default:
                        return DisplayActiveTriState.Off;
                }
            }
            set
            {
                // Enum values outside the three listed cases leave the stored display setting
                // unchanged.
                switch (value)
                {
                    case DisplayActiveTriState.Off:
                        this.Conf.Display = _T17caDisplaySetting.Off;
                        break;
                    case DisplayActiveTriState.On:
                        this.Conf.Display = _T17caDisplaySetting.On;
                        break;
                    case DisplayActiveTriState.Auto:
                        this.Conf.Display = _T17caDisplaySetting.Auto;
                        break;
                }
            }
        }

        internal bool LoggerAlarmLED
        {
            get { return true; }
            set { }
        }

        internal bool LoggerStatusLED
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Clamps the instrument's ActMemCount into 0..MemMax and returns 0 when no instrument is
        /// open. For example, an ActMemCount of 20000 with MemMax 16002 yields 16002, and a
        /// negative count yields 0.
        /// </summary>
        internal int NumberMeasurementValues
        {
            get
            {
                if (_instrument != null)
                {
                    if (_instrument.ActMemCount < 0)
                        return 0;
                    if (_instrument.ActMemCount <= CapacityPerChannel)
                        return _instrument.ActMemCount;
                    return CapacityPerChannel;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the programmed reading count, the same value as NrOfReadings, not the memory
        /// size.
        /// </summary>
        internal int CapacityMeasurementValues
        {
            get
            {
                return this.Prog.NrOfReadings;
            }
        }

        /// <summary>
        /// Converts between the settings enum and the device enum through the two
        /// GetStartConditionValue overloads below.
        /// </summary>
        internal override StartConditionValue StartCondition
        {
            get
            {
                return GetStartConditionValue(this.Prog.StartCondition);
            }
            set
            {
                this.Prog.StartCondition = GetStartConditionValue(value);
            }
        }

        /// <summary>
        /// Device start conditions other than DateTime, Immediately and Formula read as Button.
        /// </summary>
        private StartConditionValue GetStartConditionValue(_TStartCond startCondition)
        {
            switch (startCondition)
            {
                case _TStartCond.DateTime:
                    return StartConditionValue.DateTime;
                case _TStartCond.Immediately:
                    return StartConditionValue.Immediately;
                case _TStartCond.Formula:
                    return StartConditionValue.Formula;
                default:
                    return StartConditionValue.Button;
            }
        }

        /// <summary>
        /// Button, and any value not listed, stores _TStartCond.Button.
        /// </summary>
        private _TStartCond GetStartConditionValue(StartConditionValue value)
        {
            switch (value)
            {
                case StartConditionValue.Immediately:
                    return _TStartCond.Immediately;
                case StartConditionValue.DateTime:
                    return _TStartCond.DateTime;
                case StartConditionValue.Formula:
                    return _TStartCond.Formula;
                default:
                    return _TStartCond.Button;
            }
        }

        internal override StopConditionValue StopCondition
        {
            get
            {
                // Measure mode is held in the instrument's ActivateMeasureMode flag rather than in
                // the program's stop condition. The flag is therefore checked first, and it masks
                // whatever stop condition the program holds.
                if (this.Instrument.ActivateMeasureMode == 1)
                    return StopConditionValue.MeasureMode;
                return GetStopConditionValue(this.Prog.StopCondition);
            }
            set
            {
                // Setting MeasureMode only raises the flag and leaves the program's stop condition
                // as it was. Any other value writes the program condition and clears the flag.
                if (value == StopConditionValue.MeasureMode)
                {
                    this.Instrument.ActivateMeasureMode = 1;
                    return;
                }
                this.Prog.StopCondition = GetStopConditionValue(value);
                this.Instrument.ActivateMeasureMode = 0;
            }
        }

        /// <summary>
        /// FixedPeriod and Time both store NumberOfReadings, because a Time stop is realised by
        /// StopMeasureDate converting the stop date into a reading count. All other values,
        /// including FixedMemory, store MemoryFull.
        /// </summary>
        private _TStopCond GetStopConditionValue(StopConditionValue value)
        {
            switch (value)
            {
                case StopConditionValue.Indefinitely:
                    return _TStopCond.RingMemory;
                case StopConditionValue.FixedPeriod:
                case StopConditionValue.Time:
                    return _TStopCond.NumberOfReadings;
                default:
                    return _TStopCond.MemoryFull;
            }
        }

        /// <summary>
        /// NumberOfReadings reads back as FixedPeriod, so a stop written as Time is reported as
        /// FixedPeriod. Only a device-side DateTime value yields Time, and MemoryFull or any
        /// unlisted value yields FixedMemory.
        /// </summary>
        private StopConditionValue GetStopConditionValue(_TStopCond stopCondition)
        {
            switch (stopCondition)
            {
                case _TStopCond.DateTime:
                    return StopConditionValue.Time;
                case _TStopCond.RingMemory:
                    return StopConditionValue.Indefinitely;
                case _TStopCond.NumberOfReadings:
                    return StopConditionValue.FixedPeriod;
                default:
                    return StopConditionValue.FixedMemory;
            }
        }

        internal override string LoggerFamilyDisplayName
        {
            get
            {
                return "obbera175-176-2010";
            }
        }

        public override LoggerMode Mode
        {
            get
            {
                // Stays Unknown when no instrument is open or when the instrument reports a mode
                // not listed below.
                LoggerMode mode = LoggerMode.Unknown;
                if (this.Instrument != null)
                {
                    switch (this.Instrument.Mode)
                    {
                        case _T17cMode.End:
                            mode = LoggerMode.Finished;
                            break;
                        case _T17cMode.Analysis:
                            mode = LoggerMode.Analysis;
                            break;
                        case _T17cMode.Measure:
                            mode = LoggerMode.Measuring;
                            break;
                        case _T17cMode.Wait:
                            mode = LoggerMode.Waiting;
                            break;
                        case _T17cMode.Sleep:
                            mode = LoggerMode.Sleeping;
                            break;
                        case _T17cMode.Undefined:
                            mode = LoggerMode.Unknown;
                            break;
                    }
                }
                return mode;
            }
        }

        internal IList<ISettingsMeasurand> CurrentValues
        {
            get
            {
                // Builds one measurand per toolbox column, and returns an empty list when no
                // toolbox is set.
                IList<ISettingsMeasurand> currentValues = new List<ISettingsMeasurand>();
                if (this.Toolbox != null)
                {
                    for (short i = 0; i < this.Toolbox.NumCols; i++)
                    {
                        string longName = this.Toolbox.get_LongName(i);
                        short unitId = this.Toolbox.get_UnitId(i);
                        Unit unit = Unit.getUnitByOrdinal(unitId);
                        ISettingsChannel channel = new SettingsChannel(longName, typeof(double), unit, false, 0d, 0d);
                        // Precision is stored as the negated decimal count, so a column with 2
                        // decimals gets Precision -2.
                        channel.Precision = this.Toolbox.get_NumDecimals(i) * -1;
                        // Non-numeric columns are carried as NaN so that every measurand still
                        // holds an ObberaDouble.
                        object value = this.Toolbox.get_IsNonNumeric(i) ? new ObberaDouble(double.NaN) : new ObberaDouble(this.Toolbox.get_Val(i));
                        // Each value is stamped with the host clock at the moment of the call, not
                        // with a time read from the device.
                        currentValues.Add(new Measurand(DateTime.Now, value, channel));
                    }
                }
                return currentValues;
            }
        }

        protected override string FirmwareVersion
        {
            get
            {
                return this.Instrument.VerFw;
            }
        }

        #endregion

        #region public parameters

        /// <summary>
        /// Only fills the capacity table. The COM objects are not available until Open succeeds.
        /// </summary>
        public ObberaLogger175_176()
        {
            this._dictCapacities = new Dictionary<string, int>();
            this._dictCapacities.Add("obbera 175 T1 2010", 7811);
            this._dictCapacities.Add("obbera 175 T2 2010", 14000);
            this._dictCapacities.Add("obbera 175 T3 2010", 14000);
            this._dictCapacities.Add("obbera 175 H1 2010", 3700);
            this._dictCapacities.Add("obbera 175 H2 2010", 16002);
            this._dictCapacities.Add("obbera 175 S1 2010", 16003);
            this._dictCapacities.Add("obbera 175 S2 2010", 16003);

            this._dictCapacities.Add("obbera 176 T1", 48768);
            this._dictCapacities.Add("obbera 176 T2", 48768);
            this._dictCapacities.Add("obbera 176 T3", 48768);
            this._dictCapacities.Add("obbera 176 T4", 48768);
            this._dictCapacities.Add("obbera 176 H1", 48766);
            this._dictCapacities.Add("obbera 176 P1", 48766);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Returns null instead of throwing when _NewEnum cannot be cast to IEnumerator, so callers
        /// have to check for null.
        /// </summary>
        private IEnumerator getDescCol(DescCollection descCollection)
        {
            IEnumerator descEnumerator = null;
            try
            {
                descEnumerator = (IEnumerator)descCollection._NewEnum;
            }
            catch (InvalidCastException)
            {
                // no protocols available
            }
            return descEnumerator;
        }

        /// <summary>
        /// Same contract as getDescCol: null when _NewEnum cannot be cast, with a log entry in that
        /// case.
        /// </summary>
        private IEnumerator EnumeratorProtCol(ProtocolCollection protocolCollection)
        {
            IEnumerator protocolEnumerator = null;
            try
            {
                protocolEnumerator = (IEnumerator)protocolCollection._NewEnum;
            }
            catch (InvalidCastException)
            {
                Logger.Info("no protocols available");
                // no protocols available
            }
            return protocolEnumerator;
        }

        #endregion private

        #region TLVI2 implementations

        /// <summary>
        /// Returns the complete Number of Channels.
        /// </summary>
        internal int GetNumberOfChannels()
        {
            // Counts toolbox columns, and returns 0 before a toolbox exists. CountChannels counts
            // sockets instead, by walking the socket enumerator.
            return this.Toolbox != null ? this.Toolbox.NumCols : 0;
        }

        public override string DeviceType
        {
            get
            {
                // An empty type matches none of the type switches, so those fall to their default
                // branches.
                if (this.Instrument == null)
                    return string.Empty;

                string type = this.Instrument.Type;
                // Types without "176" get " 2010" appended. The 175 strings compared throughout
                // this class and used as capacity keys all carry that suffix.
                if (type.Contains("176"))
                    return type;
                else
                    return type + " 2010";
            }
        }

        /// <summary>
        /// Reads and writes the program title. With no program, the getter returns an empty string
        /// and the setter does nothing.
        /// </summary>
        internal override string DeviceName
        {
            get
            {
                return this.Prog != null ? this.Prog.Title : string.Empty;
            }
            set
            {
                if (this.Prog != null)
                    this.Prog.Title = value;
            }
        }

        /// <summary>
        /// Same pattern as DeviceName, applied to the program comments.
        /// </summary>
        internal override string DeviceComments
        {
            get
            {
                return this.Prog != null ? this.Prog.Comments : string.Empty;
            }
            set
            {
                if (this.Prog != null)
                    this.Prog.Comments = value;
            }
        }

        internal override int BatRemaining
        {
            get
            {
                // Stays 0 when no instrument is open as well as when the COM read fails.
                int remain = 0;
                try
                {
                    if (this.Instrument != null)
                        remain = this.Instrument.BatRemaining;
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // Catch a COM-Exception che if the logger is disconnected -> not possible to read the actual Battery. In this case we return zero.			
                }
                return remain;
            }
        }

        /// <summary>
        /// Returns BatRemaining unchanged, with no scaling applied.
        /// </summary>
        internal override int BatRemainingInPercent
        {
            get
            {
                return BatRemaining;
            }
        }

        /// <summary>
        /// Reports the host clock rather than a time read from the device, or MinValue when no
        /// instrument is open. Assignments have no effect, including the one made in
        /// StoreConfigurationDataToLogger.
        /// </summary>
        public DateTime DeviceTime
        {
            get
            {
                return this.Instrument == null ? DateTime.MinValue : DateTime.Now;
            }

            set
            {
            }
        }

        /// <summary>
        /// Lists the socket's alternative probe names in device order. As a side effect it leaves
        /// Socket on that socket, which later reads of Socket see.
        /// </summary>
        public List<string> GetProbeTypes(int channelIndex)
        {
            List<string> allAltProbes = new List<String>();
            Socket = (IT17caSocket)this.SocketColl[channelIndex];
            if (Socket != null)
            {
                for (short i = 0; i < Socket.NumAltProbes; i++)
                {
                    allAltProbes.Add(Socket.get_AltProbe(i));
                }
            }
            return allAltProbes;
        }

        public void set_ChannelName(int channelIndex, string newName)
        {
            this.FindChannel(channelIndex);
        }

        /// <summary>
        /// Changes the current probe in the COM model only. The program is saved later, in
        /// StoreConfigurationDataToLogger.
        /// </summary>
        public void set_ProbeType(int channelIndex, string newProbeType)
        {
            Socket = (IT17caSocket)this.SocketColl[channelIndex];
            if (this.Socket != null)
            {
                this.Socket.CurrentProbe = newProbeType;
            }
        }

        #endregion

        #region IObberaLogger methods

        /// <summary>
        /// Order matters here. SetDeviceSpecificSettings must run before readChannelConfiguration
        /// because the channel loop reads CombineChannels, and it must run before ChkInterval is
        /// built so that the refreshed _minInterval is used.
        /// </summary>
        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            IsSameDevice("ReadConfigurationDataFromLogger");
            LoggerSettings175_176 loggerSettings = new LoggerSettings175_176();
            loggerSettings.AlarmLEDActive = this.LoggerAlarmLED;
            loggerSettings.BatRemaining = this.BatRemaining;
            loggerSettings.BatRemainingInPercent = this.BatRemainingInPercent;
            loggerSettings.DeviceName = this.DeviceName;
            loggerSettings.DeviceIdent = this.Ident;
            loggerSettings.DeviceComments = this.DeviceComments;
            loggerSettings.DeviceTime = this.DeviceTime;
            loggerSettings.DisplayActiveTriState = this.LoggerDisplay;
            loggerSettings.MeasuringInterval = this.Interval;
            loggerSettings.MinInterval = this.MinInterval;
            loggerSettings.MaxInterval = this.MaxInterval;
            loggerSettings.MeasInterval = this.MeasInterval;
            loggerSettings.OperationLEDActive = this.LoggerStatusLED;
            loggerSettings.StartCondition = this.StartCondition;
            loggerSettings.StopCondition = this.StopCondition;
            loggerSettings.StartMeasureDate = this.StartMeasureDate;
            // True whenever Password is empty, which includes the case where no instrument is
            // open.
            loggerSettings.IsNotPasswordProtected = "" == this.Password;
            loggerSettings.DeliveryAdress = "Delivery address";
            // Only the field that matches the stop condition is filled: a reading count for
            // FixedPeriod, a stop date for Time.
            if (loggerSettings.StopCondition == StopConditionValue.FixedPeriod) // StopMode == MODE_STOP_BY_RECORD_COUNT)
                loggerSettings.NrOfReadings = this.NrOfReadings;
            else if (loggerSettings.StopCondition == StopConditionValue.Time) // StopMode == MODE_STOP_BY_DATE)
                loggerSettings.StopMeasureDate = this.StopMeasureDate;
            loggerSettings.Mode = Mode;
            loggerSettings.TempUnit = this.TempUnit;
            // If HumUnit throws, PresUnit is skipped as well, and both keep their defaults in the
            // settings object.
            try
            {
                loggerSettings.HumUnit = this.HumUnit;
                loggerSettings.PresUnit = this.PresUnit;
            }
            catch
            {
                // 130 Wetbulb, not suported for write back to logger?
            }
            loggerSettings.NumberMeasurementValues = this.NumberMeasurementValues;
            loggerSettings.NrOfReadings = this.NrOfReadings;
            loggerSettings.CurrentValues = this.CurrentValues;
            loggerSettings.DeviceType = this.DeviceType;
            // Sets the per-type capability flags and _minInterval from DeviceType, which was
            // assigned just above.
            this.SetDeviceSpecificSettings(loggerSettings);

            List<int> chkValues = new List<int>(2);
            chkValues.Add(_minInterval); //sec
            chkValues.Add(_cmaxInterval);  //sec
            loggerSettings.ChkInterval = chkValues;

            // Appends one ChannelSettings per socket in socket order, so Channels[i] corresponds
            // to socket index i when the settings are stored back.
            readChannelConfiguration(loggerSettings);

            // Overrides the maximum of the first probe range on channel index 1 for this one type.
            // This needs at least two channels, the second having at least one probe.
            if (loggerSettings.DeviceType.Equals("obbera 175 H1 2010"))
            {
                loggerSettings.Channels[1].ProbeTempRangeInfos[0].MaxValue = 55;
            }
            // A KeyNotFoundException during the capacity read is reported as a
            // HAL_LoggerModeException that names the device type.
            try
            {
                loggerSettings.CapacityPerChannel = this.CapacityPerChannel;
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                throw new SydaTia.HAL_LoggerModeException("Logger not found: " + loggerSettings.DeviceType);
            }
            loggerSettings.FormulaCombinationSelectedIndex = this.GetFormulaCombinationSelectedIndex();
            loggerSettings.FirmwareVersion = this.FirmwareVersion;
            loggerSettings.BatteryTypeSupported = true;
            loggerSettings.BatteryTypeList = new List<string>();
            loggerSettings.BatteryTypeIndex = 0;
            // Current values are offered only while the logger is measuring.
            if (this.Mode != LoggerMode.Measuring)
            {
                loggerSettings.CurrentValuesSupported = false;
            }
            return loggerSettings;
        }

        private void readChannelConfiguration(LoggerSettings175_176 pSettings)
        {
            // The loop condition re-reads CountChannels on every pass, which walks and resets the
            // shared socket enumerator each time.
            for (short iChannelCounter = 0; iChannelCounter < this.CountChannels; iChannelCounter++)
            {
                ChannelSettings channelSettings = new ChannelSettings();
                IT17caSocket tempSocket = (IT17caSocket)this.SocketColl[iChannelCounter];
                channelSettings.Name = tempSocket.Name;
                channelSettings.ActiveProbeType = tempSocket.CurrentProbe;
                short numAltProbes = tempSocket.NumAltProbes;
                // Stays -1 when the current probe matches none of the alternatives.
                short iActiveProbeTypeIndex = -1;
                for (short i = 0; i < numAltProbes; i++)
                {
                    String altProbe = tempSocket.get_AltProbe(i);
                    Double minRange;
                    Double maxRange;
                    try
                    {
                        minRange = tempSocket.get_MinRange(altProbe);
                        maxRange = tempSocket.get_MaxRange(altProbe);
                    }
                    catch
                    {
                        // A probe whose range cannot be read is still listed, with NaN bounds.
                        minRange = Double.NaN;
                        maxRange = Double.NaN;
                    }
                    ProbeTempRangeInfo ptri = new ProbeTempRangeInfo {ProbeTypeName = altProbe, MinValue= minRange, MaxValue = maxRange};
                    channelSettings.ProbeTempRangeInfos.Add(ptri);
                    if (channelSettings.ActiveProbeType.Equals(altProbe, StringComparison.InvariantCulture))
                        iActiveProbeTypeIndex = i;
                }
                // A channel is active when it has exactly one probe, or when its current probe is
                // not the last alternative. With three alternatives, an active index of 2 marks
                // the channel inactive and an index of 0 marks it active. With zero alternatives,
                // -1 equals numAltProbes - 1, so the channel is inactive.
                channelSettings.Active = numAltProbes == 1 || iActiveProbeTypeIndex != numAltProbes - 1;

                String pType = tempSocket.CurrentProbe;
                channelSettings.LowerThreshold = tempSocket.LowerLimit;
                channelSettings.UpperThreshold = tempSocket.UpperLimit;
                try
                {
                    // If the range read fails, the thresholds keep their ChannelSettings defaults.
                    channelSettings.MinThreshold = tempSocket.get_MinRange(pType);
                    channelSettings.MaxThreshold = tempSocket.get_MaxRange(pType);
                }
                catch { }
                // The channel kind comes from the fixed per-type table in GetChannelType, not from
                // the device's own unit ids.
                Unit cType = this.GetChannelType(iChannelCounter);
                channelSettings.IsHumidityChannel = cType.IsHumidityUnit;
                channelSettings.IsTemperatureChannel = cType.IsTemperatureUnit;
                channelSettings.IsPressureChannel = cType.IsPressureUnit;

                // The unit text must be set before the threshold presets below, because
                // SetChannelThresholdMinMax compares ChannelUnit against localised unit names.
                try
                {
                    if (channelSettings.IsTemperatureChannel)
                    {
                        channelSettings.ChannelUnit = this.LocalizedTempUnit;
                    }
                    else
                    {
                        if (channelSettings.IsHumidityChannel)
                            channelSettings.ChannelUnit = Localize.GetText("unit_" + this.HumUnit);
                        else
                            channelSettings.ChannelUnit = Localize.GetText("unit_" + this.PresUnit);
                    }
                }
                catch (Exception e)
                {
                    // Any failure here, for example a unit id without a localisation entry, shows
                    // a message box and falls back to the text for key unit_220.
                    MessageBox.Show(e.Message + ":\nLogger was programmed with unknown unit - setting channel unit for channel " + (iChannelCounter + 1) + " to unit '" + Localize.GetText("unit_" + 220) + "'");
                    channelSettings.ChannelUnit = Localize.GetText("unit_" + 220);
                }

                // The body runs once per probe type. Reapplying the current probe and the preset
                // gives the same result each pass. get_CurrentProbeType moves Socket again.
                foreach (String s in GetProbeTypes(iChannelCounter))
                {
                    channelSettings.ProbeType.Add(s);
                    channelSettings.ActiveProbeType = get_CurrentProbeType(iChannelCounter);
                    if (pSettings.CombineChannels || pSettings.DeviceType == "obbera 175 H1 2010")
                        SetChannelThresholdMinMax(channelSettings);
                }
                // FindFormula leaves _formula on this channel's formula, and the getters below
                // look it up again by index.
                if (this.FindFormula(iChannelCounter))
                {
                    channelSettings.FormulaIsDefined = true;
                    channelSettings.FormulaIsEnabled = this.GetFormulaIsEnabled(iChannelCounter);
                    channelSettings.FormulaOperatorSelectedIndex = this.GetFormulaOperatorSelectedIndex(iChannelCounter);
                    channelSettings.FormulaValue = this.GetFormulaValue(iChannelCounter);
                    channelSettings.FormulaUnit = cType.ToString();
                }
                // Thresholds are kept in Celsius and converted only for temperature channels on a
                // Fahrenheit-configured logger. For example, a preset of -20..70 becomes -4..158.
                if (this.TempUnit == TemperatureUnit.DegreeFahrenheit && channelSettings.IsTemperatureChannel)    //Logger eingestellt auf Fahrenheit
                {
                    channelSettings.MinThreshold = channelSettings.MinThreshold.CelsiusToFahrenheit();
                    channelSettings.MaxThreshold = channelSettings.MaxThreshold.CelsiusToFahrenheit();
                }
                pSettings.Channels.Add(channelSettings);
            }
        }

        private void SetDeviceSpecificSettings(LoggerSettings175_176 settings)
        {
            // Unlisted types get all capability flags false. CombineChannels and WetBulbSupported
            // are set only for the 176 H1, H2 and P1 types and are never cleared here.
            switch (settings.DeviceType)
            {
                case "obbera 175 T1 2010":
                case "obbera 175 T2 2010":
                case "obbera 175 T3 2010":
                    settings.HumUnitSupported = false;
                    settings.PresUnitSupported = false;
                    settings.FormulaSupported = false;
                    break;
                case "obbera 175 H1 2010":
                    settings.HumUnitSupported = true;
                    settings.PresUnitSupported = false;
                    settings.FormulaSupported = false;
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
                    break;
                case "obbera 176 P1":
                    settings.HumUnitSupported = true;
                    settings.PresUnitSupported = true;
                    settings.FormulaSupported = true;
                    settings.CombineChannels = true;
                    settings.WetBulbSupported = true;
                    break;
                default:
                    settings.HumUnitSupported = false;
                    settings.PresUnitSupported = false;
                    settings.FormulaSupported = false;
                    break;
            }
            // Keeps MinInterval consistent with the floor the Interval setter applies for the same
            // type.
            this._minInterval = settings.DeviceType.Contains("175") ? 10 : 1;
        }

        private void SetChannelThresholdMinMax(ChannelSettings channelSettings)
        {
            // Presets are in Celsius, or in the channel's humidity or pressure scale. Types not
            // listed, such as 175 H2, get 0..100.
            switch (this.DeviceType)
            {
                case "obbera 175 T1 2010": // T-Logger
                    channelSettings.MinThreshold = -35;
                    channelSettings.MaxThreshold = 55;
                    break;
                case "obbera 175 T2 2010": // T-Logger
                    channelSettings.MinThreshold = -40;
                    channelSettings.MaxThreshold = 120;
                    break;
                case "obbera 175 T3 2010": // PT100-Logger
                    channelSettings.MinThreshold = -50;
                    channelSettings.MaxThreshold = 1000;
                    break;

                case "obbera 175 S1 2010": // T-Logger
                case "obbera 175 S2 2010": // T-Logger
                    channelSettings.MinThreshold = 0;
                    channelSettings.MaxThreshold = 20;
                    break;

                case "obbera 176 T1": // T-Logger
                    channelSettings.MinThreshold = -40;
                    channelSettings.MaxThreshold = 70;
                    break;
                case "obbera 176 T2": // T-Logger
                    channelSettings.MinThreshold = -50;
                    channelSettings.MaxThreshold = 400;
                    break;
                case "obbera 176 T3": // PT100-Logger
                    channelSettings.MinThreshold = -200;
                    channelSettings.MaxThreshold = 1000;
                    break;
                case "obbera 176 T4": // PT100-Logger
                    channelSettings.MinThreshold = -200;
                    channelSettings.MaxThreshold = 1000;
                    break;

                case "obbera 175 H1 2010": // T/RF-Logger
                case "obbera 175 H2 2010": // T/RF-Logger
                case "obbera 176 H1":
                case "obbera 176 H2":
                    // Temperature-like channels, including those whose text equals unit_160, get
                    // -20 up to 55 on the 175 H types and up to 70 on the 176 H types.
                    if (channelSettings.IsTemperatureChannel || channelSettings.ChannelUnit == Localize.GetText("unit_160"))
                    {
                        channelSettings.MinThreshold = -20;
                        if (this.DeviceType.Equals("obbera 175 H1 2010") || this.DeviceType.Equals("obbera 175 H2 2010"))
                            channelSettings.MaxThreshold = 55;
                        else
                            channelSettings.MaxThreshold = 70;
                    }
                    else if (channelSettings.ChannelUnit == Localize.GetText("unit_7") || channelSettings.ChannelUnit == Localize.GetText("unit_8"))
                    {
                        // Channels whose unit text equals unit_7 or unit_8 get -40..70.
                        channelSettings.MinThreshold = -40;
                        channelSettings.MaxThreshold = 70;
                    }
                    else
                    {
                        // Any other channel on these types gets 0..100.
                        channelSettings.MinThreshold = 0;
                        channelSettings.MaxThreshold = 100;
                    }
                    break;

                case "obbera 176 P1":
                    if (channelSettings.IsPressureChannel)
                    {
                        // The pressure range is chosen by the raw configured unit id: 23 or 24
                        // take 600..1100 as is, 25 takes 600..1100 hPa converted to pascal, and
                        // any other id takes the same range converted to bar.
                        short presUnitId = this.Conf.PresUnit;
                        if (presUnitId == 23 || presUnitId == 24)
                        {
                            channelSettings.MinThreshold = 600;
                            channelSettings.MaxThreshold = 1100;
                        }
                        else if (presUnitId == 25)
                        {
                            channelSettings.MinThreshold = PressureUnitConverter.Convert(600d, PressureUnit.Hectopascal, PressureUnit.Pascal);
                            channelSettings.MaxThreshold = PressureUnitConverter.Convert(1100d, PressureUnit.Hectopascal, PressureUnit.Pascal);
                        }
                        else
                        {
                            channelSettings.MinThreshold = PressureUnitConverter.Convert(600d, PressureUnit.Hectopascal, PressureUnit.Bar);
                            channelSettings.MaxThreshold = PressureUnitConverter.Convert(1100d, PressureUnit.Hectopascal, PressureUnit.Bar);
                        }
                    }
                    else if (channelSettings.ChannelUnit == Localize.GetText("unit_7") || channelSettings.ChannelUnit == Localize.GetText("unit_8"))
                    {
                        // Non-pressure P1 channels with unit text unit_7 or unit_8 get -40..70.
                        channelSettings.MinThreshold = -40;
                        channelSettings.MaxThreshold = 70;
                    }
                    else if (channelSettings.ChannelUnit == Localize.GetText("unit_1") || channelSettings.ChannelUnit == Localize.GetText("unit_2") || channelSettings.ChannelUnit == Localize.GetText("unit_160"))
                    {
                        // Text matching unit_1, unit_2 or unit_160 gets -20..70. P1 channels
                        // matching none of these branches keep their previous thresholds.
                        channelSettings.MinThreshold = -20;
                        channelSettings.MaxThreshold = 70;
                    }

                    break;
                default:
                    channelSettings.MinThreshold = 0;
                    channelSettings.MaxThreshold = 100;
                    break;
            }

            // Humidity channels whose unit text is one of the dew-point-style keys are shifted to
            // Fahrenheit here. Temperature channels are converted later, by
            // readChannelConfiguration.
            if (this.TempUnit == TemperatureUnit.DegreeFahrenheit && channelSettings.IsHumidityChannel)    //Logger eingestellt auf Fahrenheit
            {
                if (channelSettings.ChannelUnit == Localize.GetText("unit_7") || channelSettings.ChannelUnit == Localize.GetText("unit_8") || channelSettings.ChannelUnit == Localize.GetText("unit_160"))
                {
                    channelSettings.MinThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(channelSettings.MinThreshold);
                    channelSettings.MaxThreshold = (float)ConvertCelsiusFahrenheit.CelsiusToFahrenheit(channelSettings.MaxThreshold);
                }
            }
        }

        /// <summary>
        /// Liest die Kapazität aus
        /// </summary>
        private int CapacityPerChannel
        {
            get
            {
                // Reads MemMax from the instrument on every call. NumberMeasurementValues and the
                // StopMeasureDate setter use it as the upper bound for reading counts.
                return this.Instrument.MemMax;
            }
        }

        public override void StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            IsSameDevice("StoreConfigurationDataToLogger");
            // The settings must be a LoggerSettings175_176; any other type yields null, and the
            // first property access then fails.
            LoggerSettings175_176 loggerSettings = settings as LoggerSettings175_176;
            this.LoggerAlarmLED = loggerSettings.AlarmLEDActive;
            this.DeviceName = loggerSettings.DeviceName;
            this.DeviceComments = loggerSettings.DeviceComments;
            this.DeviceTime = DateTime.Now;
            this.LoggerDisplay = loggerSettings.DisplayActiveTriState;
            this.MeasInterval = loggerSettings.MeasInterval;
            // Passes through the Interval setter, so the clamping described there applies before
            // the value is stored.
            this.Interval = loggerSettings.MeasuringInterval;
            this.LoggerStatusLED = loggerSettings.OperationLEDActive;
            this.StartCondition = loggerSettings.StartCondition;
            if (StartConditionValue.DateTime == loggerSettings.StartCondition)
                this.StartMeasureDate = loggerSettings.StartMeasureDate;
            // The reading count is set to 1 before the first save, and the requested count is
            // written only after that save, clamped to MemMax - 1.
            if (StopConditionValue.FixedPeriod == loggerSettings.StopCondition) // MODE_STOP_BY_RECORD_COUNT
            {
                this.NrOfReadings = 1;
            }
            // Interval and StartMeasureDate are already written at this point, so the
            // StopMeasureDate setter computes the reading count from the new start time and
            // interval.
            if (StopConditionValue.Time == loggerSettings.StopCondition) // MODE_STOP_BY_DATE
                this.StopMeasureDate = loggerSettings.StopMeasureDate;
            // Written after StopMeasureDate, so for a Time stop the reading count derived from the
            // date stays in place.
            this.StopCondition = loggerSettings.StopCondition;
            this.TempUnit = loggerSettings.TempUnit;
            this.HumUnit = loggerSettings.HumUnit;
            this.PresUnit = loggerSettings.PresUnit;
            // The combination index is preset to 1 here. saveFormulaToLogger writes the chosen
            // index only when it differs from 1.
            this.SetFormulaCombinationSelectedIndex(1);

            short counter = 0;
            IT17caSocket tempSocket;
            // Channels are written to sockets by position, so the list order must match the socket
            // order produced by readChannelConfiguration.
            foreach (ChannelSettings channelSettings in loggerSettings.Channels)
            {
                tempSocket = ((IT17caSocket)this.SocketColl[counter]);
                tempSocket.Name = channelSettings.Name;
                tempSocket.LowerLimit = channelSettings.LowerThreshold;
                tempSocket.UpperLimit = channelSettings.UpperThreshold;
                tempSocket.CurrentProbe = channelSettings.ActiveProbeType;

                counter++;
            }
            this.Prog.Save();
            // The requested reading count is clamped to MemMax - 1. For example, 20000 readings on
            // a logger with MemMax 16002 becomes 16001.
            if (StopConditionValue.FixedPeriod == loggerSettings.StopCondition) // MODE_STOP_BY_RECORD_COUNT
            {
                this.NrOfReadings = loggerSettings.NrOfReadings;
                if (this.NrOfReadings > _instrument.MemMax - 1)
                    this.NrOfReadings = _instrument.MemMax - 1;
            }
            // The branch is chosen by the start condition as now stored in the program, which the
            // StartCondition setter has just written.
            if (this.Prog.StartCondition == _TStartCond.Formula)
            {
                try
                {
                    // saveFormulaToLogger reloads the program first, so the reading count is
                    // written and saved again after it returns.
                    saveFormulaToLogger(loggerSettings.Channels, settings.FormulaCombinationSelectedIndex);
                    if (StopConditionValue.FixedPeriod == loggerSettings.StopCondition) // MODE_STOP_BY_RECORD_COUNT
                    {
                        this.NrOfReadings = Math.Min(loggerSettings.NrOfReadings, _instrument.MemMax - 1);
                        this.Prog.Save();
                    }
                }
                catch
                {
                    // On any failure in the formula path, measuring is stopped, the program is
                    // reloaded and a message is shown. The exception itself is not passed on.
                    this.StopMeasuring();
                    this.Prog.Load();
                    MessageBox.Show("FormulaSaveError");
                }
            }
            else
            {
                // The protocols object is released only when it is a COM object, and only on this
                // path.
                this.Prog.Save();
                if (Marshal.IsComObject(this.Toolbox.Protocols))
                    Marshal.ReleaseComObject(this.Toolbox.Protocols);
            }
        }

        private void saveFormulaToLogger(List<ChannelSettings> pChannels, int pFormulaCombinationSelectedIndex)
        {
            // The program is reloaded and the formula collection re-fetched from it, so the
            // formula writes below go to the reloaded program.
            this.Prog.Load();
            this._formulaCollection = (IT17caFormulaCollection)this.Prog.Formulas;
            short counter = 0;
            foreach (ChannelSettings channelSetting in pChannels)
            {
                // Formulas are matched to channels by position, and channels without a formula are
                // skipped without error.
                if (this.FindFormula(counter))
                {
                    this._formula.Enabled = channelSetting.FormulaIsEnabled ? 1 : 0;
                    // Operator index 0 maps to "<" and any other index maps to ">", the inverse of
                    // GetFormulaOperatorSelectedIndex.
                    this._formula.Comparator = channelSetting.FormulaOperatorSelectedIndex == 0 ? "<" : ">";
                    this._formula.Value = (float)channelSetting.FormulaValue;
                }
                counter++;
            }
            // Index 1 was already set by StoreConfigurationDataToLogger, so only other values are
            // written here.
            if (pFormulaCombinationSelectedIndex != 1)
                this.SetFormulaCombinationSelectedIndex(pFormulaCombinationSelectedIndex);
            try
            {
                // A failure while stopping is ignored so that the save below still runs.
                this.Prog.Stop();
            }
            catch { }
            this.Prog.Save();
        }

        #region PropertyCollection

        public List<string> get_Channels()
        {
            List<string> allChannels = new List<String>();
            _socketEnumerator.Reset();
            while (_socketEnumerator.MoveNext())
            {
                Socket = (IT17caSocket)_socketEnumerator.Current;
                allChannels.Add("whatever");
            }
            return allChannels;
        }

        /// <summary>
        /// Returns an empty string when the indexer yields null, and leaves Socket on the requested
        /// socket.
        /// </summary>
        public string get_CurrentProbeType(int channelIndex)
        {
            string currentProbeType = string.Empty;
            Socket = (IT17caSocket)this.SocketColl[channelIndex];
            if (Socket != null)
            {
                currentProbeType = Socket.CurrentProbe;
            }
            return currentProbeType;
        }

        /// <summary>
        /// Relies on FindChannel leaving Socket at the requested index, and throws
        /// ChannelNotFoundException when no socket is found.
        /// </summary>
        internal override float get_UpperLimit(short nChan)
        {
            if (FindChannel(nChan))
            {
                return this.Socket.UpperLimit;
            }
            throw new ChannelNotFoundException(nChan, this.DeviceType);
        }

        internal override float get_LowerLimit(short nChan)
        {
            if (FindChannel(nChan))
            {
                return this.Socket.LowerLimit;
            }
            throw new ChannelNotFoundException(nChan, this.DeviceType);
        }

        #endregion

        #region Formula

        /// <summary>
        /// 0 reads as disabled and any other value as enabled. A channel without a formula also
        /// reads as disabled instead of throwing.
        /// </summary>
        private bool GetFormulaIsEnabled(short channelIndex)
        {
            if (FindFormula(channelIndex))
            {
                return this._formula.Enabled == 0 ? false : true;
            }
            return false;
        }

        private void SetFormulaIsEnabled(short channelIndex, bool isEnabled)
        {
            if (FindFormula(channelIndex))
            {
                this._formula.Enabled = !isEnabled ? 0 : 1;
            }
            else { throw new ChannelNotFoundException(channelIndex, this.DeviceType); }
        }

        private int GetFormulaOperatorSelectedIndex(short channelIndex)
        {
            if (FindFormula(channelIndex))
            {
                // "<" maps to 0 and any other comparator string maps to 1.
                return this._formula.Comparator == "<" ? 0 : 1;
            }
            throw new ChannelNotFoundException(channelIndex, this.DeviceType);
        }

        private void SetFormulaComparator(short channelIndex, int selectedIndex)
        {
            if (FindFormula(channelIndex))
            {
                this._formula.Comparator = selectedIndex == 0 ? "<" : ">";
            }
            else throw new ChannelNotFoundException(channelIndex, this.DeviceType);
        }

        /// <summary>
        /// Returns 0 before a formula collection exists; otherwise the collection's AllAndorOr
        /// value is passed through unchanged.
        /// </summary>
        private int GetFormulaCombinationSelectedIndex()
        {
            return this._formulaCollection == null ? 0 : this._formulaCollection.AllAndorOr;
        }

        private void SetFormulaCombinationSelectedIndex(int value)
        {
            // Does nothing when no formula collection is cached.
            if (this._formulaCollection != null)
                this._formulaCollection.AllAndorOr = value;
        }

        private double GetFormulaValue(short channelIndex)
        {
            if (FindFormula(channelIndex))
            {
                return this._formula.Value;
            }
            throw new ChannelNotFoundException(channelIndex, this.DeviceType);
        }

        private void SetFormulaValue(short channelIndex, double value)
        {
            if (FindFormula(channelIndex))
            {
                // The value is narrowed to single precision, so digits beyond float precision are
                // lost.
                this._formula.Value = System.Convert.ToSingle(value);
            }
            else throw new ChannelNotFoundException(channelIndex, this.DeviceType);
        }

        #endregion

        #region private Helpers

        internal Unit GetUnit(string channelName)
        {
            if (FindChannel(channelName))
            {
                // Socket.Number is treated as one-based, so socket 1 reads toolbox column 0.
                return Unit.getUnitByOrdinal(this.Toolbox.get_UnitId((short)(this.Socket.Number - 1)));
            }
            throw new ChannelNotFoundException(channelName, this.DeviceType);
        }

        internal Unit GetChannelType(short channelIndex)
        {
            // The table is keyed by position and device type. Index 0 is relative humidity on the
            // H and P types, index 1 is Celsius on every type, index 2 is humidity on the 176 H1,
            // H2 and P1 types, index 4 is millibar, and everything else is Celsius.
            switch (channelIndex)
            {
                case 0:
                    {
                        switch (this.DeviceType)
                        {
                            case "obbera 175 T1 2010":
                            case "obbera 175 T2 2010":
                            case "obbera 175 T3 2010":
                            case "obbera 176 T1":
                            case "obbera 176 T2":
                            case "obbera 176 T3":
                            case "obbera 176 T4":
                                return Unit.DegreeCelsius;
                            case "obbera 175 H1 2010":
                            case "obbera 176 H1":
                            case "obbera 176 H2":
                            case "obbera 176 P1":
                                return Unit.RelativeHumidity;
                            default:
                                return Unit.DegreeCelsius;
                        }
                    };
                case 1:
                    {
                        switch (this.DeviceType)
                        {
                            case "obbera 175 T2 2010":
                            case "obbera 175 T3 2010":
                            case "obbera 175 H1 2010":
                            case "obbera 176 T2":
                            case "obbera 176 T3":
                            case "obbera 176 T4":
                            case "obbera 176 P1":
                            case "obbera 176 H1":
                            case "obbera 176 H2":
                                return Unit.DegreeCelsius;
                            default:
                                return Unit.DegreeCelsius;
                        }
                    };
                case 2:
                    {
                        switch (this.DeviceType)
                        {
                            case "obbera 176 P1":
                            case "obbera 176 H1":
                            case "obbera 176 H2":
                                return Unit.RelativeHumidity;
                            default:
                                return Unit.DegreeCelsius;
                        }
                    };
                case 3:
                    {
                        switch (this.DeviceType)
                        {
                            case "obbera 176 T3":
                            case "obbera 176 T4":
                            case "obbera 176 P1":
                            case "obbera 176 H1":
                            case "obbera 176 H2":
                                return Unit.DegreeCelsius;
                            default:
                                return Unit.DegreeCelsius;
                        }
                    };
                // Index 4 is the only position that yields a millibar unit, whatever the device
                // type.
                case 4:
                    return Unit.MilliBar;
                default:
                    return Unit.DegreeCelsius;
            }
        }

        internal override void set_UpperLimit(short nChan, float limit)
        {
            // Does nothing when no socket is found, whereas set_LowerLimit throws in that case.
            if (this.FindChannel(nChan))
            {
                this.Socket.UpperLimit = limit;
            }
        }

        internal override void set_LowerLimit(short nChan, float limit)
        {
            if (this.FindChannel(nChan))
            {
                this.Socket.LowerLimit = limit;
            }
            else throw new ChannelNotFoundException(nChan, this.DeviceType);
        }

        private bool FindChannel(int channelIndex)
        {
            // Moves the shared Socket cursor to the requested index, and reports false when the
            // indexer yields null.
            Socket = (IT17caSocket)this.SocketColl[channelIndex];
            if (Socket != null)
            {
                return true;
            }
            return false;
        }

        private bool FindFormula(int channelIndex)
        {
            try
            {
                // _formula is cleared first so that a failed lookup never leaves the previous
                // channel's formula in place for the callers.
                this._formula = null;
                this._formula = (IT17caFormula)this._formulaCollection[channelIndex];
                if (this._formula != null)
                {
                    return true;
                }
            }
            catch (ArgumentException) { }
            return false;
        }

        internal string ChannelName(int channelIndex)
        {
            Socket = (IT17caSocket)this.SocketColl[channelIndex];
            if (this.Socket != null)
            {
                return this.Socket.Name;
            }
            // The exception carries an empty channel name and the device title.
            throw new ChannelNotFoundException(string.Empty, this.DeviceName);
        }

        /// <summary>
        /// Selects the first socket whose name equals channelName. Returns false when no socket
        /// has that name.
        /// </summary>
        private bool FindChannel(string channelName)
        {
            _socketEnumerator.Reset();
            while (_socketEnumerator.MoveNext())
            {
                Socket = (IT17caSocket)_socketEnumerator.Current;
                if (Socket != null && Socket.Name == channelName)
                    return true;
            }
            return false;
        }

        internal override DateTime StartMeasureDate
        {
            get
            {
                return this.Prog.StartTime;
            }

            set
            {
                // Start times earlier than one minute from now are pushed forward to now plus one
                // minute. For example, a requested start that is already past becomes one minute
                // ahead of the host clock.
                DateTime nowPlusOneMinute = DateTime.Now;
                nowPlusOneMinute += new TimeSpan(0, 1, 0);

                this.Prog.StartTime = value > nowPlusOneMinute ? value : nowPlusOneMinute;
            }
        }

        internal DateTime StopMeasureDate
        {
            get
            {
                // The stop time is the start time plus (readings - 1) intervals. With interval 60
                // and 11 readings, that is 600 seconds after start. A product of 0 becomes 1
                // second.
                int seconds = this.Prog.Interval * (this.Prog.NrOfReadings - 1);
                seconds = seconds == 0 ? 1 : seconds;
                return this.Prog.StartTime.AddSeconds(seconds);
            }
            set
            {
                // A stop earlier than one interval after start is raised to start plus one
                // interval, so at least two readings result.
                DateTime startPlusOneInterval = this.Prog.StartTime;
                startPlusOneInterval = startPlusOneInterval.AddSeconds(this.Interval);
                value = value > startPlusOneInterval ? value : startPlusOneInterval;
                // Readings are whole intervals plus one, capped at MemMax. With an interval of 60
                // and a stop 3600 seconds after start, 3600 / 60 + 1 gives 61.
                int nrOfReadings = Math.Min(Convert.ToInt32((value - this.Prog.StartTime).TotalSeconds) / this.Prog.Interval + 1, this.CapacityPerChannel);
                this.Prog.NrOfReadings = nrOfReadings;
            }
        }

        #endregion

        #endregion

        #region IObberaLogger functions

        public override void StopMeasuring()
        {
            IsSameDevice("StopMeasuring");
            this.Prog.Stop();
        }

        public override void StartMeasuring()
        {
            IsSameDevice("StartMeasuring");
            this.Prog.Start();
        }

        /// <summary>
        /// Lists four stop conditions. MeasureMode is not among them, although StopCondition
        /// accepts it.
        /// </summary>
        public override List<StopConditionValue> GetStopEvents()
        {
            return new List<StopConditionValue> { StopConditionValue.FixedPeriod, StopConditionValue.FixedMemory, StopConditionValue.Indefinitely, StopConditionValue.Time };
        }

        #endregion

        #region properties

        /// <summary>
        /// returns the number of channels
        /// </summary>
        internal override int CountChannels
        {
            get
            {
                // Returns 0 before Open has created the enumerator.
                int channelCounter = 0;
                if (_socketEnumerator != null)
                {
                    _socketEnumerator.Reset();
                    while (_socketEnumerator.MoveNext())
                    {
                        channelCounter++;
                    }
                }
                return channelCounter;
            }
        }

        private int CountSwitchedOnChannels
        {
            get
            {
                int countChannel = 0;
                if (_socketEnumerator != null)
                {
                    _socketEnumerator.Reset();
                    while (_socketEnumerator.MoveNext())
                    {
                        IT17caSocket tempSocket = (IT17caSocket)this._socketEnumerator.Current;
                        if (tempSocket != null)
                        {
                            // A socket counts as switched on when its current probe differs from
                            // AbgeschaltetString.
                            if (tempSocket.CurrentProbe != this.AbgeschaltetString)
                            {
                                countChannel++;
                            }
                        }
                    }
                }
                return countChannel;
            }
        }


        #endregion

        #region communication interface

        protected override bool Open(int port)
        {
            // Returns false without touching the other references when the port yields no
            // instrument.
            this.Instrument = new T17caDevice().Open(port);
            if (this.Instrument == null)
                return false;
            this.Conf = (IT17cacfg)this.Instrument.Configuration;
            this.Prog = (It17caprg)this.Instrument.Program;
            this.SocketColl = (IT17caSocketCollection)this.Instrument.Sockets;
            // Every object below is derived from the instrument, and the lookups, counts and
            // formula helpers depend on all of them being set here.
            this._socketEnumerator = this.SocketColl.GetEnumerator();
            this._formulaCollection = (IT17caFormulaCollection)this.Prog.Formulas;
            this.Toolbox = (Toolbox)this.Instrument.Toolbox;
            return true;
        }

        protected override string SerialNumber
        {
            get { return this.Instrument.SerialNumber; }
        }

        protected override void ReadOut()
        {
            this.Instrument.ReadOut();
        }

        public override bool Disconnect()
        {
            // Each cached COM reference is handed to InteropHelper.ComCleanup before the base
            // disconnect runs.
            InteropHelper.ComCleanup(ref this._conf);
            InteropHelper.ComCleanup(ref this._prog);
            InteropHelper.ComCleanup(ref this._formula);
            InteropHelper.ComCleanup(ref this._formulaCollection);
            InteropHelper.ComCleanup(ref this._socket);
            InteropHelper.ComCleanup(ref this._socketColl);
            InteropHelper.ComCleanup(ref this._instrument);
            InteropHelper.ComCleanup(ref this._socketEnumerator);
            InteropHelper.ComCleanup(ref this._formulaEnumerator);

            // InteropHelper.Collect runs after the base disconnect, and the base result is
            // returned unchanged.
            bool disconnectResult = base.Disconnect();
            InteropHelper.Collect();
            return disconnectResult;
        }

        #endregion

        internal string Password
        {
            get
            {
                // An empty string when no instrument is open, which also makes
                // IsCorrectPassword("") true in that state.
                return this.Instrument == null ? "" : this.Instrument.Password;
            }

        }

        internal short MaxPasswordLen
        {
            get
            {
                return this.Instrument.MaxPasswordLen;
            }

        }


        /// <summary>
        /// The start date is written before the condition, and only for a DateTime start, so the
        /// one-minute floor in StartMeasureDate applies.
        /// </summary>
        private void SetStartCondition(StartConditionValue startCondition, DateTime startDateTime)
        {
            if (startCondition == StartConditionValue.DateTime)
            {
                this.StartMeasureDate = startDateTime;
            }
            this.Prog.StartCondition = GetStartConditionValue(startCondition);
        }

        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            return new LoggerSettings175_176();
        }

        #region IObberaLogger175_176

        /// <summary>
        /// gets the timestamps of the logger
        /// </summary>
        /// <param name="index">index must be smaller than NumTimeStamps</param>
        /// <returns>the timestamp [s] seen from device start: 1980-01-01 00:00:00</returns>
        public int Get_TimeStamp(int index)
        {
            // Any failure, including an out-of-range index, returns -1 instead of throwing.
            try
            {
                return Instrument.get_TimeStamp(index);
            }
            catch
            {
            }
            return -1;
        }

        /// <summary>
        /// gets a list of all timestamps from device, the time is local time zone
        /// </summary>
        /// <returns>a list of all timestamps from device, the time is local time zone</returns>
        public List<DateTime> GetTimeStamps()
        {
            // The loop re-reads NumNumTimeStamps on each pass, and any exception ends the loop,
            // returning only the timestamps collected so far.
            List<DateTime> timeStamps = new List<DateTime>();
            try
            {
                int time = 0;
                // The epoch is built with unspecified kind, so ToLocalTime below treats it as UTC.
                DateTime deviceStart = new DateTime(1980, 1, 1);
                for (int i = 0; i < NumTimeStamps; i++)
                {
                    time = Get_TimeStamp(i);
                    // Values of 0 or less, including the -1 that Get_TimeStamp returns on failure,
                    // are skipped. The list can therefore be shorter than NumTimeStamps.
                    if (time > 0)
                    {
                        // For example, a stored value of 90 becomes the epoch plus 1 minute 30
                        // seconds, converted from UTC to the local zone.
                        timeStamps.Add((deviceStart + new TimeSpan(0, 0, time)).ToLocalTime());
                    }
                }
            }
            catch
            {
            }

            return timeStamps;
        }

        /// <summary>
        /// Gets the number of timestamps from device
        /// </summary>
        public int NumTimeStamps
        {
            get
            {
                int numTimestamps = 0;
                try
                {
                    // A failing read yields 0, which makes GetTimeStamps return an empty list.
                    numTimestamps = Instrument.NumTimeStamps;
                }
                catch
                {
                }
                return numTimestamps;
            }
        }

        /// <summary>
        /// Sets the ActiveTimestamp, index must be in 0 .. NumTimeStamps
        /// </summary>
        public int ActiveTimeStamp
        {
            set
            {
                try
                {
                    // Searches for the position equal to value, so an index outside
                    // 0..NumTimeStamps-1 changes nothing.
                    for (int i = 0; i < Instrument.NumTimeStamps; i++)
                    {
                        if (i == value)
                        {
                            int timeStamp = Instrument.get_TimeStamp(i);
                            // Writes the timestamp value stored at that position, not the index
                            // itself.
                            Instrument.ActiveTimeStamp = timeStamp;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public void SetTempRange(string tempRange)
        {
            try
            {
                // Writes the given string to BatType, and any exception is rethrown unchanged.
                Instrument.BatType = tempRange;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public bool BatIsChanged()
        {
            // False whenever the instrument offers no alternative bat types, whatever the
            // BatIsChanged flag says.
            if (Instrument.NumAltBatTypes == 0)
                return false;
            return Instrument.BatIsChanged == 0 ? false : true;
        }

        public List<string> TempRanges()
        {
            List<string> list = new List<string>();
            // One entry per alternative bat type, in device order, read through get_AltBatType.
            for (short i = 0; i < Instrument.NumAltBatTypes; i++)
            {
                list.Add(Instrument.get_AltBatType(i));
            }
            return list;
        }

        public bool IsCorrectPassword(string password)
        {
            // Exact, case-sensitive string comparison against the instrument password.
            if (password == this.Password)
                return true;
            return false;
        }

        #endregion

        #region ObberaModellVi Interop

        #region types & enums
        /// <summary>
        /// Members after the first take consecutive values, so TC_U_1V is 84 and TC_U_10V is 85.
        /// </summary>
        private enum TypeCode { TC_I_20MA = 83, TC_U_1V, TC_U_10V }
        #endregion

        #region public parameters
        /// <summary>
        /// Gets/Sets the SCN_INT2 or SEND_INT Parameter (Parameter nr. 50):
        /// 0 : Min_INT/MAX_INT disabled, sets SCN_INT2/Send_INT
        /// 1 : Min_INT/MAX_INT is enabled:
        /// MEAS_INT = IDLE_SCN_INT
        /// SCN_INT2 = CYCLE_INT
        /// SEND_INT = CYCLE_INT
        /// </summary>
        public int MeasInterval
        {
            get => this.Prog.MeasInterval;
            set => this.Prog.MeasInterval = value;
        }

        #endregion public
        #endregion
    }
}
