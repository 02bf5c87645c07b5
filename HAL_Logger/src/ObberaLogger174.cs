/*
 * Drives a 174 logger through the T174ALib instrument object. Open takes the instrument for a port
 * and hands its Toolbox to the base class, and most abstract members of ObberaLogger map to one
 * instrument property or call. The start, stop and mode members translate between library codes
 * and the shared settings values in both directions. The public read, store, start and stop
 * methods first check through IsSameDevice that the same logger still answers, so they need a
 * successful Connect.
 */
using System;
using System.Collections.Generic;
using SydaTia;
using T174ALib;
using Tcddka;

namespace HAL_Logger
{
    /// <summary>
    /// Driver of the 174 loggers on a serial port, through T174ALib.
    /// </summary>
    public class ObberaLogger174 : ObberaLogger, IObberaLogger174
    {
        /// <summary>
        /// Upper bound of the measuring interval in seconds, since the base class adds Interval as
        /// seconds to compute the stop date; 86400 seconds is one day.
        /// </summary>
        private const int _cmaxInterval = 86400;
        /// <summary>
        /// Instrument returned by Open, or null when no logger answered; of the members that read
        /// it, only CountChannels and DeviceType check for null.
        /// </summary>
        private IT174aInstrument _instrument;

        protected override bool Open(int port)
        {
            // A null result means no logger answered on that port, and Connect then reports false.
            _instrument = new T174aDevice().Open(port);
            if (_instrument == null)
                return false;
            // The base class reads protocols and channel units from this Toolbox during import and
            // settings readout.
            Toolbox = (Toolbox)_instrument.Toolbox;
            return true;
        }

        public override bool Disconnect()
        {
            // The COM instrument is released before the base clears the connected flag and the
            // Toolbox.
            InteropHelper.ComCleanup(ref _instrument);
            return base.Disconnect();
        }

        protected override string SerialNumber
        {
            // Queried from the device on every access; Connect stores it as Ident, and
            // IsSameDevice compares it with Ident to detect a swapped logger.
            get { return _instrument.SerialNumber; }
        }

        protected override void ReadOut()
        {
            // Fills the Toolbox protocols that ImportProtocol enumerates right after this call.
            _instrument.ReadOut();
        }

        internal override int NrOfReadings
        {
            get { return _instrument.NrOfReadings; }
            set { _instrument.NrOfReadings = value; }
        }

        internal override TemperatureUnit TempUnit
        {
            // The device keeps a unit ordinal; only the Fahrenheit ordinal reads as Fahrenheit,
            // and any other value reads as Celsius.
            get { return _instrument.TempUnit == Unit.DegreeFahrenheit.Ordinal ? TemperatureUnit.Fahrenheit : TemperatureUnit.Celsius; }
            set { _instrument.TempUnit = (short)(value == TemperatureUnit.Fahrenheit ? Unit.DegreeFahrenheit.Ordinal : Unit.DegreeCelsius.Ordinal); }
        }

        internal override int Interval
        {
            get { return _instrument.Interval; }
            // Clamped into MinInterval..86400 before it reaches the device; with a MinInterval of
            // 2, a value of 0 becomes 2 and 100000 becomes 86400.
            set { _instrument.Interval = Math.Min(Math.Max(value, MinInterval), _cmaxInterval); }
        }

        internal override int MinInterval
        {
            // Looked up in LoggerInfo by DeviceType, which is empty while no instrument is open.
            get { return LoggerInfo.GetMinMeasuringInterval(DeviceType); }
        }

        internal override int MaxInterval
        {
            get { return _cmaxInterval; }
        }

        internal override StartConditionValue StartCondition
        {
            get
            {
                // Library codes other than Immediately and DateTime read as Button.
                switch ((_T174StartCond)_instrument.StartCondition)
                {
                    case _T174StartCond.Immediately:
                        return StartConditionValue.Immediately;
                    case _T174StartCond.DateTime:
                        return StartConditionValue.DateTime;
                    default:
                        return StartConditionValue.Button;
                }
            }
            set
            {
                switch (value)
                {
                    case StartConditionValue.Immediately:
                        _instrument.StartCondition = (int)_T174StartCond.Immediately;
                        break;
                    case StartConditionValue.DateTime:
                        _instrument.StartCondition = (int)_T174StartCond.DateTime;
                        break;
                    default:
                        _instrument.StartCondition = (int)_T174StartCond.Button;
                        break;
                }
            }
        }

        internal override StopConditionValue StopCondition
        {
            get
            {
                // Codes other than Button and Manual read as st174Full, so the getter yields only
                // the three values that GetStopEvents lists.
                switch ((_T174StopCond)_instrument.StopCondition)
                {
                    case _T174StopCond.Button:
                        return StopConditionValue.stButton;
                    case _T174StopCond.Manual:
                        return StopConditionValue.manual;
                    default:
                        return StopConditionValue.st174Full;
                }
            }
            set
            {
                // Every shared value other than stButton and manual, a DateTime stop included, is
                // written as a stop on full memory.
                switch (value)
                {
                    case StopConditionValue.stButton:
                        _instrument.StopCondition = (int)_T174StopCond.Button;
                        break;
                    case StopConditionValue.manual:
                        _instrument.StopCondition = (int)_T174StopCond.Manual;
                        break;
                    default:
                        _instrument.StopCondition = (int)_T174StopCond.MemoryFull;
                        break;
                }
            }
        }

        internal override DateTime StartMeasureDate
        {
            get { return _instrument.StartTime; }
            set { _instrument.StartTime = value; }
        }

        internal override int CountChannels
        {
            // Zero while no instrument is open, so the channel loops of ReadCommonSettings and
            // StoreCommonSettings run no times.
            get { return _instrument == null ? 0 : _instrument.NumChannels; }
        }

        internal override string LoggerFamilyDisplayName
        {
            get { return "obbera174"; }
        }

        public override LoggerMode Mode
        {
            get
            {
                // Unknown library modes read as STOP.
                switch ((_TInstrMode)_instrument.Mode)
                {
                    case _TInstrMode.tMLogger:
                        return LoggerMode.MAX;
                    case _TInstrMode.tMRecord:
                        return LoggerMode.RECORD;
                    case _TInstrMode.tMSleep:
                        return LoggerMode.WAIT;
                    default:
                        return LoggerMode.STOP;
                }
            }
        }

        protected override string FirmwareVersion
        {
            get { return _instrument.VerFw; }
        }

        public override string DeviceType
        {
            get { return _instrument == null ? string.Empty : _instrument.Type; }
        }

        internal override string DeviceName
        {
            get { return _instrument.Title; }
            set { _instrument.Title = value; }
        }

        internal override string DeviceComments
        {
            get { return _instrument.Comments; }
            set { _instrument.Comments = value; }
        }

        internal override int BatRemaining
        {
            get { return _instrument.BatRemaining; }
        }

        internal override int BatRemainingInPercent
        {
            // The device value is passed through unchanged as the percentage.
            get { return BatRemaining; }
        }

        internal override float get_UpperLimit(short channel)
        {
            return _instrument.get_UpperLimit(channel);
        }

        internal override float get_LowerLimit(short channel)
        {
            return _instrument.get_LowerLimit(channel);
        }

        internal override void set_UpperLimit(short channel, float limit)
        {
            _instrument.set_UpperLimit(channel, limit);
        }

        internal override void set_LowerLimit(short channel, float limit)
        {
            _instrument.set_LowerLimit(channel, limit);
        }

        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            // The guard runs first; the base then fills the common values while the callback adds
            // each channel's name and measuring range from the instrument.
            IsSameDevice("ReadConfigurationDataFromLogger");
            LoggerSettings174 settings = new LoggerSettings174();
            ReadCommonSettings(settings, (i, channel) =>
            {
                channel.Name = _instrument.get_ChannelName(i);
                channel.MinThreshold = _instrument.get_MinRange(i);
                channel.MaxThreshold = _instrument.get_MaxRange(i);
            });
            // The 174 settings always report no password protection.
            settings.IsNotPasswordProtected = true;
            settings.NumberMeasurementValues = _instrument.ActMemCount;
            settings.CapacityPerChannel = _instrument.MemMax;
            return settings;
        }

        public override void StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            IsSameDevice("StoreConfigurationDataToLogger");
            // The common values and channel limits are set on the instrument first, and Save is
            // called once after all of them.
            StoreCommonSettings(settings);
            _instrument.Save();
        }

        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            return new LoggerSettings174();
        }

        public override void StartMeasuring()
        {
            // Start and Stop reach the device only after IsSameDevice has confirmed that the
            // serial number still matches.
            IsSameDevice("StartMeasuring");
            _instrument.Start();
        }

        public override void StopMeasuring()
        {
            IsSameDevice("StopMeasuring");
            _instrument.Stop();
        }

        public override List<StopConditionValue> GetStopEvents()
        {
            // Exactly the values that the StopCondition getter can return.
            return new List<StopConditionValue> { StopConditionValue.st174Full, StopConditionValue.stButton, StopConditionValue.manual };
        }
    }
}
