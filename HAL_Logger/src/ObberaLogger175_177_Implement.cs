/*
 * Translates the generic logger settings into reads and writes on the 175/177 device objects: Prog
 * holds the recording program, Conf holds the display, LED and unit flags, Instrument holds the
 * live state, and Socket, SocketColl and Toolbox supply channel data. Most properties pass
 * straight through. Some convert on the way: 0/1 integers become booleans, the temperature flag is
 * inverted, device start, stop and mode codes become the shared enums, and the interval is clamped
 * to a minimum for each model. Scaling values are read from socket 1, and only when the instrument
 * reports itself scaled. CurrentValues builds a fresh list of timestamped measurands from the
 * Toolbox columns on every read.
 */
using System;
using System.Collections.Generic;
using log4net;
using Tcddka;
using SelteTia;
using T177ALib;
using SydaTia;

namespace HAL_Logger
{
    public partial class ObberaLogger175_177 : ObberaLogger, IObberaLogger175_177
    {       
        #region private Methods
        /// <summary>
        /// Text length limits come from the program object, so they match whatever Prog reports for
        /// the connected device.
        /// </summary>
        internal override short MaxCommentsLen
        {
            get
            {
                return Prog.MaxCommentsLen;
            }
        }

        public short MaxDeliveryAdressLen
        {
            get
            {
                return Prog.MaxDeliveryAdressLen;
            }
        }

        internal override short MaxTitleLen
        {
            get
            {
                return Prog.MaxTitleLen;
            }
        }

        internal override int NrOfReadings
        {
            get
            {
                return Prog.NrOfReadings;
            }
            set
            {
                Prog.NrOfReadings = value;
            }
        }

        /// <summary>
        /// Unlike the other length limits, the channel name limit comes from Socket rather than
        /// Prog.
        /// </summary>
        internal override short MaxChannelNameLen
        {
            get
            {
                return Socket.MaxNameLen;
            }
        }

        internal override TemperatureUnit TempUnit
        {
            get
            {
                // The 175-S1 always reports Celsius whatever Conf holds; that check runs before
                // Conf is read.
                if (DeviceType.ToLower().Equals("obbera 175-s1"))
                    return TemperatureUnit.Celsius;
                // The device flag is inverted: TempCorF 0 means Fahrenheit and 1 means Celsius.
                if (Conf.TempCorF == 0)
                    return TemperatureUnit.Fahrenheit;
                return TemperatureUnit.Celsius;
            }
            set
            {
                if (value == TemperatureUnit.Fahrenheit)
                    Conf.TempCorF = 0;
                else
                    Conf.TempCorF = 1;
            }
        }

        internal override int Interval
        {
            get
            {
                return Prog.Interval;
            }
            // Clamps to each model's minimum: 175 S models 1 s, other 175 models 10 s, 177-T4 3 s
            // with more than two channels or 2 s otherwise, all others 2 s. Every model is capped
            // at 86400 s. For example, 5 s on a 175-T1 becomes 10 s.
            set
            {
                // Clamping works on a local copy, so Prog.Interval is written exactly once, with
                // the final clamped value.
                int interval = value;
                // The 175 test runs first, so a device type that contains "175" never reaches the
                // 177-T4 branch.
                if (DeviceType.Contains("175"))
                {
                    // The whole device type is uppercased and searched for the letter S, so an s
                    // anywhere in the name, in either case, selects the 1 s minimum.
                    if (DeviceType.ToUpper().Contains("S"))
                        interval = interval < 1 ? 1 : interval;
                    else if (interval < 10)
                        interval = 10;
                }
                else if (DeviceType.Contains("177-T4"))
                {
                    // CountChannels is read at the moment the value is set, so changing the
                    // channel count later does not re-clamp an interval that was already stored.
                    if (CountChannels > 2)
                    {
                        if (interval < 3)
                            interval = 3;
                    }
                    else if (interval < 2)
                        interval = 2;
                }
                else if (interval < 2)
                    interval = 2;
                // The upper cap is applied after the minimum, so if _cmaxInterval were below a
                // model minimum, the cap would win.
                if (interval > _cmaxInterval)
                    interval = _cmaxInterval;
                Prog.Interval = interval;
            }
        }

        /// <summary>
        /// This returns the fixed _minInterval field, not the per-model minimum that the Interval
        /// setter applies.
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

        public bool LoggerDisplay
        {
            get
            {
                // Only a stored 1 reads as on; 0 and any other value read as off. The setter
                // writes only 1 or 0.
                return Conf.Display == 1;
            }
            set
            {
                Conf.Display = value ? 1 : 0;
            }
        }

        /// <summary>
        /// This flag and the status LED flag below follow the same 0/1 convention as LoggerDisplay.
        /// </summary>
        internal bool LoggerAlarmLED
        {
            get
            {
                return Conf.LedAlert == 1;
            }
            set
            {
                Conf.LedAlert = value ? 1 : 0;
            }
        }

        internal bool LoggerStatusLED
        {
            get
            {
                return Conf.LedOn == 1;
            }
            set
            {
                Conf.LedOn = value ? 1 : 0;
            }
        }

        /// <summary>
        /// The number of stored readings and the memory capacity below are both read live from the
        /// instrument, not cached.
        /// </summary>
        internal int NumberMeasurementValues
        {
            get
            {
                return Instrument.ActMemCount;
            }
        }

        internal int CapacityMeasurementValues
        {
            get
            {
                return Instrument.MemMax;
            }
        }

        internal override StartConditionValue StartCondition
        {
            get
            {
                // A round trip keeps all three values: Immediately is written as T177_START_PC,
                // and T177_START_PC falls to the default case when read back, giving Immediately
                // again.
                return GetStartConditionValue(Prog.StartCondition);
            }
            set
            {
                Prog.StartCondition = GetStartConditionValue(value);
            }
        }

        /// <summary>
        /// Any device start condition other than time or key is read as Immediately.
        /// </summary>
        private StartConditionValue GetStartConditionValue(_TStartCond startCondition)
        {
            switch (startCondition)
            {
                case _TStartCond.T177_START_TIME:
                    return StartConditionValue.AfterDateTime;
                case _TStartCond.T177_START_KEY:
                    return StartConditionValue.OnKeyPress;
                default:
                    return StartConditionValue.Immediately;
            }
        }

        /// <summary>
        /// Immediately and any unlisted value map to a PC-triggered start.
        /// </summary>
        private _TStartCond GetStartConditionValue(StartConditionValue value)
        {
            switch (value)
            {
                case StartConditionValue.OnKeyPress:
                    return _TStartCond.T177_START_KEY;
                case StartConditionValue.AfterDateTime:
                    return _TStartCond.T177_START_TIME;
                default:
                    return _TStartCond.T177_START_PC;
            }
        }

        /// <summary>
        /// A round trip keeps the four mapped values. Any other StopConditionValue is written as
        /// T177_STOP_TIME and reads back as AfterDateTime.
        /// </summary>
        internal override StopConditionValue StopCondition
        {
            get
            {
                return GetStopConditionValue(Prog.StopCondition);
            }
            set
            {
                Prog.StopCondition = GetStopConditionValue(value);
            }
        }

        /// <summary>
        /// AfterDateTime and any unlisted value map to a time-based stop.
        /// </summary>
        private _TStopCond GetStopConditionValue(StopConditionValue value)
        {
            switch (value)
            {
                case StopConditionValue.AfterPowerDown:
                    return _TStopCond.T177_STOP_POWERDOWN;
                case StopConditionValue.OnMemoryFull:
                    return _TStopCond.T177_STOP_MEMFULL;
                case StopConditionValue.OnAlarm:
                    return _TStopCond.T177_STOP_ALARM;
                default:
                    return _TStopCond.T177_STOP_TIME;
            }
        }

        /// <summary>
        /// The default case covers T177_STOP_TIME and any other device code, so every code maps to
        /// AfterDateTime unless it is alarm, power-down or memory-full.
        /// </summary>
        private StopConditionValue GetStopConditionValue(_TStopCond stopCondition)
        {
            switch (stopCondition)
            {
                case _TStopCond.T177_STOP_ALARM:
                    return StopConditionValue.OnAlarm;
                case _TStopCond.T177_STOP_POWERDOWN:
                    return StopConditionValue.AfterPowerDown;
                case _TStopCond.T177_STOP_MEMFULL:
                    return StopConditionValue.OnMemoryFull;
                default:
                    return StopConditionValue.AfterDateTime;
            }
        }

        internal override string LoggerFamilyDisplayName
        {
            get
            {
                // This is a fixed family name shared by every model this class handles, whatever
                // DeviceType holds.
                return "obbera175-177";
            }
        }

        /// <summary>
        /// A recording-with-alarm state is reported as plain Recording. Unknown states, and having
        /// no instrument, give Wait.
        /// </summary>
        public override LoggerMode Mode
        {
            get
            {
                // Starting from Wait lets a null Instrument, and any mode the switch does not
                // list, fall through to Wait.
                LoggerMode mode = LoggerMode.Wait;
                if (Instrument != null)
                {
                    switch (Instrument.Mode)
                    {
                        case _T177Mode.T177_MODE_RECORDING:
                            mode = LoggerMode.Recording;
                            break;
                        case _T177Mode.T177_MODE_FINISHED:
                            mode = LoggerMode.Finished;
                            break;
                        case _T177Mode.T177_MODE_RECORDING_ALARM:
                            mode = LoggerMode.Recording;
                            break;
                        case _T177Mode.T177_MODE_WAITSTART:
                            mode = LoggerMode.WaitForStart;
                            break;
                        case _T177Mode.T177_MODE_WAIT:
                            mode = LoggerMode.Wait;
                            break;
                    }
                }
                return mode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is scale enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is scaled; otherwise, <c>false</c>.</value>
        private bool IsScaled
        {
            get
            {
                // Any nonzero device value counts as scaled.
                return Instrument.IsScaled == 0 ? false : true;
            }
        }

        private bool IsSmallCurrentRange { get; set; }

        /// <summary>
        /// The scaling of a 175-S is read from its first socket. The getters throw
        /// NotSupportedException when the logger is not scaled.
        /// </summary>
        private IT177aSocket ScaledSocket
        {
            get
            {
                if (!IsScaled)
                    throw new NotSupportedException();
                // The cast assumes socket 1 implements IT177aSocket; if it does not, the cast
                // throws InvalidCastException.
                return (IT177aSocket)SocketColl[1];
            }
        }

        private double ScalingLowValue
        {
            get { return ScaledSocket.ScalingOffset; }
        }

        /// <summary>
        /// Offset + gradient × raw span; for example offset 0, gradient 5 and a 20 mA probe give 100.
        /// </summary>
        private double ScalingHighValue
        {
            get
            {
                // Fetching the socket once means the IsScaled check runs only once for both the
                // gradient and the offset.
                IT177aSocket socket = ScaledSocket;
                return socket.ScalingGradient * RealDiff(socket) + socket.ScalingOffset;
            }
        }

        private int ScaledNumDecimals
        {
            get { return ScaledSocket.ScaledNumDecimals; }
        }

        private int SelectedUnitIndex
        {
            get { return ScaledSocket.ScaledUnitId; }
        }

        /// <summary>
        /// Raw input span of a socket: 20 for the 20 mA probe, 10 for 0..10 V, 1000 (mV) otherwise.
        /// </summary>
        private int RealDiff(IT177aSocket socket)
        {
            // The socket's type code is an int, so the TypeCode members are cast before they are
            // compared.
            if (socket.TypeCode == (int)TypeCode.TC_I_20MA)
                return 20;
            if (socket.TypeCode == (int)TypeCode.TC_U_10V)
                return 10;
            return 1000;
        }
        public bool BatIsChanged()
        {
            // Any nonzero device value is reported as a battery change.
            return Instrument.BatIsChanged == 0 ? false : true;
        }

        public List<string> TempRanges()
        {
            List<string> AltOpTemp = new List<string>();
            // The counter is a short to match the indexed getter's parameter. When NumAltOpTemps
            // is 0, the list comes back empty.
            for (short i = 0; i < Instrument.NumAltOpTemps; i++)
            {
                AltOpTemp.Add(Instrument.get_AltOpTemp(i));
            }
            return AltOpTemp;
        }
        

        /// <summary>
        /// Plain string comparison against the device password, which is "" when there is no
        /// instrument.
        /// </summary>
        public bool IsCorrectPassword(string password)
        {
            return password == Password ? true : false;
        }

        internal IList<ISettingsMeasurand> CurrentValues
        {
            get
            {
                // When Toolbox is null, the result is an empty list, not null.
                IList<ISettingsMeasurand> currentValues = new List<ISettingsMeasurand>();
                if (Toolbox != null)
                    for (short i = 0; i < Toolbox.NumCols; i++)
                    {
                        string longName = Toolbox.get_LongName(i);

                        short unitId = Toolbox.get_UnitId(i);
                        // Unit ids found in Unit.KnownIsoUnits resolve to a known unit. Any other
                        // id is wrapped in a DummyUnit that keeps the id, so an unrecognised unit
                        // still produces a channel.
                        Unit unit = Unit.KnownIsoUnits.ContainsKey(unitId) ? Unit.getUnitByOrdinal(unitId) : new DummyUnit(unitId);
                        // Each channel is named by the column's long name and typed as double,
                        // with the remaining constructor flags left at false and 0.
                        ISettingsChannel SettingsChannel = new SettingsChannel(longName, typeof(double), unit, false, 0, 0);
                        // Precision is stored as a negative decimal count; for example 2 decimals
                        // gives -2.
                        SettingsChannel.Precision = Toolbox.get_NumDecimals(i) * -1;
                        // Non-numeric columns are reported as NaN rather than read through
                        // get_Val.
                        IObberaDouble value = Toolbox.get_IsNonNumeric(i) ? new ObberaDouble(double.NaN) : new ObberaDouble(Toolbox.get_Val(i));
                        // Each measurand takes its own DateTime.Now, so measurands built in the
                        // same read can carry slightly different timestamps.
                        currentValues.Add(new Measurand(DateTime.Now, value, SettingsChannel));
                    }

                return currentValues;
            }
        }

        protected override string FirmwareVersion
        {
            // The firmware version string is read from the instrument each time it is requested.
            get { return this.Instrument.VerFw; }
        }
        #endregion

    }
}
