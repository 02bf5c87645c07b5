/*
 * Connects to the 580 logger through Logger580Wrapper and hands the base class an ILogger580 for
 * opening, reading out and the serial number. The property getters turn the instrument's raw codes
 * into the model's enums. Every setter, and every store, start and stop call, throws
 * NotSupportedException. _instrument is null until Open succeeds and again after Disconnect. Only
 * CountChannels and DeviceType allow for that null; the other members need a successful Open
 * first. ReadConfigurationDataFromLogger builds its settings in two steps: the base class's
 * ReadCommonSettings fills the shared part, and a per-channel callback adds name and range.
 */
using System;
using System.Collections.Generic;
using HAL_LoggerWrapper;
using Obbera.Model;
using SydaTia;
using Tcddka;

namespace HAL_Logger
{
    /// <summary>
    /// Driver of the 580 loggers on a serial port, through HAL_LoggerWrapper. The 580 is read
    /// only: its program is read, never written, and it is neither started nor stopped from here.
    /// </summary>
    public class ObberaLogger580 : ObberaLogger, IObberaLogger580
    {
        /// <summary>
        /// Reported as MaxInterval. It is fixed here, while MinInterval is looked up in LoggerInfo
        /// by device type.
        /// </summary>
        private const int _cmaxInterval = 86400;
        private ILogger580 _instrument;

        protected override bool Open(int port)
        {
            // A null result from the wrapper ends the open with false, and Toolbox is left
            // untouched.
            _instrument = new Logger580Wrapper().Open(port);
            if (_instrument == null)
                return false;
            // The cast throws InvalidCastException if the wrapper's toolbox is of another type.
            Toolbox = (Toolbox)_instrument.Toolbox;
            return true;
        }

        public override bool Disconnect()
        {
            // Closed before the reference is dropped, so that base.Disconnect runs with no
            // instrument left.
            if (_instrument != null)
                _instrument.Close();
            _instrument = null;
            return base.Disconnect();
        }

        protected override string SerialNumber
        {
            get { return _instrument.SerialNumber; }
        }

        protected override void ReadOut()
        {
            _instrument.ReadOut();
        }

        public int GetNumberOfProtocols()
        {
            return _instrument.NumProtocols;
        }

        public void ClearMem()
        {
            // The base class's guard gets the operation's name and runs before the memory is
            // cleared.
            IsSameDevice("ClearMem");
            _instrument.ClearMem();
        }

        public ProtocolMeasurement ImportDataFromLogger(Action<short, short> action, int protocolIndex)
        {
            // Passes the caller's callback and protocol index to the base class's ImportProtocol
            // unchanged.
            return ImportProtocol(action, protocolIndex);
        }

        internal override int NrOfReadings
        {
            get { return _instrument.NrOfReadings; }
            set { throw new NotSupportedException("The 580 is read only"); }
        }

        internal override TemperatureUnit TempUnit
        {
            // Only the Fahrenheit ordinal reads as Fahrenheit; any other raw value, unknown ones
            // included, reads as Celsius.
            get { return _instrument.TempUnit == Unit.DegreeFahrenheit.Ordinal ? TemperatureUnit.Fahrenheit : TemperatureUnit.Celsius; }
            set { throw new NotSupportedException("The 580 is read only"); }
        }

        internal override int Interval
        {
            get { return _instrument.Interval; }
            set { throw new NotSupportedException("The 580 is read only"); }
        }

        internal override int MinInterval
        {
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
                // Values other than Immediately and DateTime, unknown ones included, read as
                // Button.
                switch ((Logger580StartCondition)_instrument.StartCondition)
                {
                    case Logger580StartCondition.Immediately:
                        return StartConditionValue.Immediately;
                    case Logger580StartCondition.DateTime:
                        return StartConditionValue.DateTime;
                    default:
                        return StartConditionValue.Button;
                }
            }
            set { throw new NotSupportedException("The 580 is read only"); }
        }

        internal override StopConditionValue StopCondition
        {
            get
            {
                // NumberOfReadings becomes AfterPeriod, and every other raw value becomes
                // FullMemory, so the getter only yields the three values that GetStopEvents lists.
                switch ((Logger580StopCondition)_instrument.StopCondition)
                {
                    case Logger580StopCondition.Manual:
                        return StopConditionValue.Manual;
                    case Logger580StopCondition.NumberOfReadings:
                        return StopConditionValue.AfterPeriod;
                    default:
                        return StopConditionValue.FullMemory;
                }
            }
            set { throw new NotSupportedException("The 580 is read only"); }
        }

        internal override DateTime StartMeasureDate
        {
            get { return _instrument.StartTime; }
            set { throw new NotSupportedException("The 580 is read only"); }
        }

        internal override int CountChannels
        {
            // Gives 0 without a connection, so this can be asked before Open.
            get { return _instrument == null ? 0 : _instrument.NumChannels; }
        }

        internal override string LoggerFamilyDisplayName
        {
            get { return "obbera580"; }
        }

        public override LoggerMode Mode
        {
            get
            {
                // Record and End map one to one; any other mode reads as Wait.
                switch ((Logger580Mode)_instrument.Mode)
                {
                    case Logger580Mode.Record:
                        return LoggerMode.Record;
                    case Logger580Mode.End:
                        return LoggerMode.End;
                    default:
                        return LoggerMode.Wait;
                }
            }
        }

        protected override string FirmwareVersion
        {
            get { return _instrument.VerFw; }
        }

        public override string DeviceType
        {
            // Empty before a connection; MinInterval then passes this empty type to LoggerInfo.
            get { return _instrument == null ? string.Empty : _instrument.Type; }
        }

        internal override string DeviceName
        {
            get { return _instrument.Title; }
            set { throw new NotSupportedException("The 580 is read only"); }
        }

        internal override string DeviceComments
        {
            get { return string.Empty; }
            set { throw new NotSupportedException("The 580 is read only"); }
        }

        internal override int BatRemaining
        {
            get { return _instrument.BatRemaining; }
        }

        internal override int BatRemainingInPercent
        {
            // Returns the same value as BatRemaining, with no conversion.
            get { return BatRemaining; }
        }

        internal override float get_UpperLimit(short channel)
        {
            return _instrument.GetUpperLimit(channel);
        }

        internal override float get_LowerLimit(short channel)
        {
            return _instrument.GetLowerLimit(channel);
        }

        internal override void set_UpperLimit(short channel, float limit)
        {
            throw new NotSupportedException("The 580 is read only");
        }

        internal override void set_LowerLimit(short channel, float limit)
        {
            throw new NotSupportedException("The 580 is read only");
        }

        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            IsSameDevice("ReadConfigurationDataFromLogger");
            LoggerSettingsBase settings = new LoggerSettingsBase();
            // The callback runs once per channel and adds the instrument's channel name and its
            // min and max range to what the base class filled in.
            ReadCommonSettings(settings, (i, channel) =>
            {
                channel.Name = _instrument.GetChannelName(i);
                channel.MinThreshold = _instrument.GetMinRange(i);
                channel.MaxThreshold = _instrument.GetMaxRange(i);
            });
            // The 580 settings are always reported as free of a password.
            settings.IsNotPasswordProtected = true;
            settings.NumberMeasurementValues = _instrument.ActMemCount;
            settings.CapacityPerChannel = _instrument.MemMax;
            settings.NumberOfProtocols = _instrument.NumProtocols;
            // Set because NumberMeasurementValues was just filled from ActMemCount.
            settings.CanMeasurementNumber = true;
            return settings;
        }

        public override void StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            throw new NotSupportedException("The 580 is read only");
        }

        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            return new LoggerSettingsBase();
        }

        public override void StartMeasuring()
        {
            throw new NotSupportedException("The 580 is started on the logger");
        }

        public override void StopMeasuring()
        {
            throw new NotSupportedException("The 580 is stopped on the logger");
        }

        public override List<StopConditionValue> GetStopEvents()
        {
            // Exactly the three values that the StopCondition getter can return.
            return new List<StopConditionValue> { StopConditionValue.Manual, StopConditionValue.FullMemory, StopConditionValue.AfterPeriod };
        }
    }
}
