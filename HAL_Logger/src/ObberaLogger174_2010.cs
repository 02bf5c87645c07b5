/*
 * Drives a 174-2010 logger through the T17BALib instrument object, following the same pattern as
 * the 174 driver but with its own library enums. Open gets the instrument through the overridable
 * OpenDevice and passes its Toolbox to the base class, and the abstract members of ObberaLogger
 * read or write instrument properties. The start, stop and mode members translate between library
 * codes and shared settings values. Settings carry a password state, and IsCorrectPassword
 * compares input with the stored password. The public device operations call IsSameDevice first,
 * so they need a successful Connect.
 */
using System;
using System.Collections.Generic;
using SydaTia;
using T17BALib;
using Tcddka;

namespace HAL_Logger
{
    /// <summary>
    /// Driver of the 174-2010 loggers on USB, opened by their serial number, through T17BALib.
    /// </summary>
    public class ObberaLogger174_2010 : ObberaLogger, IObberaLogger174_2010
    {
        /// <summary>
        /// Largest measuring interval in seconds, which is one day; the Interval setter clamps to
        /// it and MaxInterval reports it.
        /// </summary>
        private const int _cmaxInterval = 86400;
        /// <summary>
        /// Instrument returned by OpenDevice, or null when no logger answered; of the members that
        /// read it, only CountChannels and DeviceType check for null.
        /// </summary>
        private IT17baInstrument _instrument;

        protected override bool Open(int port)
        {
            // Going through OpenDevice lets a subclass supply the instrument another way, while
            // the null check and the Toolbox hand-off below stay the same.
            _instrument = OpenDevice(new T17baDevice(), port);
            if (_instrument == null)
                return false;
            // ImportProtocol and ReadCommonSettings read protocols, column count and unit ids from
            // this Toolbox.
            Toolbox = (Toolbox)_instrument.Toolbox;
            return true;
        }

        /// <summary>
        /// By default, the library device opens the given number; a null return makes Connect
        /// report that no logger was found.
        /// </summary>
        protected virtual IT17baInstrument OpenDevice(T17baDevice device, int port)
        {
            return device.Open(port);
        }

        public override bool Disconnect()
        {
            // Releases the COM instrument before the base resets the connected flag and drops the
            // Toolbox.
            InteropHelper.ComCleanup(ref _instrument);
            return base.Disconnect();
        }

        protected override string SerialNumber
        {
            // Read live from the device; IsSameDevice throws HAL_LoggerChangedException when it
            // differs from the Ident stored at Connect.
            get { return _instrument.SerialNumber; }
        }

        protected override void ReadOut()
        {
            // Must run before the Toolbox protocols are enumerated, which ImportProtocol does
            // directly after it.
            _instrument.ReadOut();
        }

        internal override int NrOfReadings
        {
            get { return _instrument.NrOfReadings; }
            set { _instrument.NrOfReadings = value; }
        }

        internal override TemperatureUnit TempUnit
        {
            // Only the Fahrenheit ordinal maps to Fahrenheit; any other unit code reads as
            // Celsius.
            get { return _instrument.TempUnit == Unit.DegreeFahrenheit.Ordinal ? TemperatureUnit.Fahrenheit : TemperatureUnit.Celsius; }
            set { _instrument.TempUnit = (short)(value == TemperatureUnit.Fahrenheit ? Unit.DegreeFahrenheit.Ordinal : Unit.DegreeCelsius.Ordinal); }
        }

        internal override int Interval
        {
            get { return _instrument.Interval; }
            // Limited to MinInterval..86400; with a MinInterval of 1, -5 is stored as 1 and 90000
            // as 86400.
            set { _instrument.Interval = Math.Min(Math.Max(value, MinInterval), _cmaxInterval); }
        }

        internal override int MinInterval
        {
            // Depends on DeviceType, which is empty while no instrument is open.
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
                // Any library code other than Immediately or DateTime reads as Button.
                switch ((_T17baStartCond)_instrument.StartCondition)
                {
                    case _T17baStartCond.Immediately:
                        return StartConditionValue.Immediately;
                    case _T17baStartCond.DateTime:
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
                        _instrument.StartCondition = (int)_T17baStartCond.Immediately;
                        break;
                    case StartConditionValue.DateTime:
                        _instrument.StartCondition = (int)_T17baStartCond.DateTime;
                        break;
                    default:
                        _instrument.StartCondition = (int)_T17baStartCond.Button;
                        break;
                }
            }
        }

        internal override StopConditionValue StopCondition
        {
            get
            {
                // NumberOfReadings reads back as AfterPeriod, and unknown codes read as
                // FullMemory.
                switch ((_T17baStopCond)_instrument.StopCondition)
                {
                    case _T17baStopCond.Manual:
                        return StopConditionValue.Manual;
                    case _T17baStopCond.NumberOfReadings:
                        return StopConditionValue.AfterPeriod;
                    default:
                        return StopConditionValue.FullMemory;
                }
            }
            set
            {
                // AfterPeriod and AfterDate both become a stop after a number of readings, so a
                // date stop reads back as AfterPeriod; the device stops after the NrOfReadings
                // that StoreCommonSettings writes.
                switch (value)
                {
                    case StopConditionValue.Manual:
                        _instrument.StopCondition = (int)_T17baStopCond.Manual;
                        break;
                    case StopConditionValue.AfterPeriod:
                    case StopConditionValue.AfterDate:
                        _instrument.StopCondition = (int)_T17baStopCond.NumberOfReadings;
                        break;
                    default:
                        _instrument.StopCondition = (int)_T17baStopCond.MemoryFull;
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
            // Zero without an instrument, so ReadCommonSettings then adds no channels.
            get { return _instrument == null ? 0 : _instrument.NumChannels; }
        }

        internal override string LoggerFamilyDisplayName
        {
            get { return "obbera174-2010"; }
        }

        public override LoggerMode Mode
        {
            get
            {
                // Five library modes map one to one; any other code reads as Wait.
                switch ((_T17baMode)_instrument.Mode)
                {
                    case _T17baMode.Start:
                        return LoggerMode.Start;
                    case _T17baMode.Preset:
                        return LoggerMode.Preset;
                    case _T17baMode.Record:
                        return LoggerMode.Record;
                    case _T17baMode.End:
                        return LoggerMode.End;
                    case _T17baMode.StartToAccu:
                        return LoggerMode.StartToAccu;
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
            // The device value is used as the percentage without conversion.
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
            // The device check comes first; the callback adds each channel's name and measuring
            // range to what ReadCommonSettings fills.
            IsSameDevice("ReadConfigurationDataFromLogger");
            LoggerSettingsBase settings = new LoggerSettingsBase();
            ReadCommonSettings(settings, (i, channel) =>
            {
                channel.Name = _instrument.get_ChannelName(i);
                channel.MinThreshold = _instrument.get_MinRange(i);
                channel.MaxThreshold = _instrument.get_MaxRange(i);
            });
            // Unlike the 174 driver, protection is derived here from the password stored in the
            // instrument.
            settings.IsNotPasswordProtected = _instrument.Password == "";
            settings.NumberMeasurementValues = _instrument.ActMemCount;
            settings.CapacityPerChannel = _instrument.MemMax;
            return settings;
        }

        public override void StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            IsSameDevice("StoreConfigurationDataToLogger");
            // The common values and limits are all set on the instrument before the single Save
            // call.
            StoreCommonSettings(settings);
            _instrument.Save();
        }

        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            // This family uses the plain LoggerSettingsBase, the same type
            // ReadConfigurationDataFromLogger returns.
            return new LoggerSettingsBase();
        }

        public override void StartMeasuring()
        {
            // Start and Stop reach the device only after the serial number has been checked
            // against Ident.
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
            // The three values the StopCondition getter can return; AfterDate is accepted by the
            // setter but is not offered here.
            return new List<StopConditionValue> { StopConditionValue.Manual, StopConditionValue.FullMemory, StopConditionValue.AfterPeriod };
        }

        /// <summary>
        /// Ordinal, case-sensitive equality with the instrument's password; no IsSameDevice check
        /// runs, so it tests whichever instrument is open.
        /// </summary>
        public bool IsCorrectPassword(string password)
        {
            return password == _instrument.Password;
        }
    }
}
