/*
 * Adapts the 174-2010 hardware driver (HALLogger) to the shared logger model. Most members forward
 * to the driver, and mode checks decide which actions are allowed. Start and stop read the
 * driver's Mode first and throw HAL_LoggerModeException unless it is Wait or Record. Storing
 * settings first runs CheckData, which re-reads the mode through CanWriteData and may rewrite
 * fields of the passed settings object. Import subscribes a one-shot handler to the driver's
 * CompletedEvent, which re-raises it as the base ImportDataCompletedEvent. Templates are read and
 * stored through the base repository under the LoggerTemplate174_2010 type.
 */
using HAL_Logger;
using System;
using System.Collections.Generic;
using SydaTia;

namespace Obbera.Model
{
    public class ModelLogger174_2010 : ModelLoggerBase
    {
        #region Implementation of abstracts

        public override string LoggerFamilyDisplayName
        {
            get { return "obbera174-2010"; }
        }

        public override string DeviceFamilyType
        {
            get
            {
                return "obbera 174-2010";
            }
        }

        internal override LoggerMode LoggerMode
        {
            get { throw new NotImplementedException(); }
        } 
        #endregion Implementation of abstracts

        #region Impelementation of ModelBase
        public override bool Connect()
        {
            try
            {
                Logger.Debug("this.USBSerialNumber=" + this.USBSerialNumber);
                // Convert.ToInt32 on the serial string throws FormatException for non-digits and
                // OverflowException outside the Int32 range, and both are rethrown unchanged; a
                // null serial string converts to 0.
                return this.HALLogger.Connect(Convert.ToInt32(this.USBSerialNumber));
            }
            catch (FormatException)
            {
                throw;
            }
            catch (OverflowException)
            {

                throw;
            }
        }

        public override void Disconnect()
        {
            this.HALLogger.Disconnect();
        }

        /// <summary>
        /// Maps Celsius to code 1 and Fahrenheit to code 0; any other unit throws
        /// NotImplementedException.
        /// </summary>
        internal int GetTemperatureUnitCode(Unit temperatureUnit)
        {
            if (temperatureUnit == Unit.DegreeCelsius)
            {
                return 1;
            }
            else if (temperatureUnit == Unit.DegreeFahrenheit)
            {
                return 0;
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Only a logger in Record mode may be stopped. CanStopMeasuring applies the same test
        /// without throwing, so a caller can check it first.
        /// </summary>
        public override void StopMeasuring()
        {
            if (LoggerMode.Record == HALLogger.Mode)
            {
                this.HALLogger.StopMeasuring();
            }
            else
            {
                throw new HAL_LoggerModeException(@"Should be RECORD to stop the measuring");
            }
        }

        /// <summary>
        /// Only a logger in Wait mode may be started. CanStartMeasuring applies the same test
        /// without throwing.
        /// </summary>
        public override void StartMeasuring()
        {
            if (LoggerMode.Wait == HALLogger.Mode)
            {
                this.HALLogger.StartMeasuring();
            }
            else
            {
                throw new HAL_LoggerModeException("Should be WAIT to start the measuring");
            }
        }

        internal override List<StopConditionValue> GetStopEvents()
        {
            // A new list is built on every call, so a caller may change it without affecting later
            // calls.
            List<StopConditionValue> list = new List<StopConditionValue>();
            list.Add(StopConditionValue.Manual);
            list.Add(StopConditionValue.FullMemory);
            list.Add(StopConditionValue.AfterPeriod); 
            return list;
        }

        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            LoggerSettingsBase settings = this.HALLogger.ReadConfigurationDataFromLogger();
            // The driver's settings carry the remaining battery figure, and this model labels it
            // in days by using the enum name as the unit string.
            settings.BatRemainingUnit = Unit.Days.ToString();
            return settings;
        }

        public override bool StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            // Null settings, and any settings rejected by CheckData, return false without touching
            // the device. CheckData may first adjust NrOfReadings or StopMeasureDate in the
            // caller's own object.
            if (settings != null && CheckData(settings))
            {
                this.HALLogger.StoreConfigurationDataToLogger(settings);
                return true;
            }
            return false;
        }

        public override ProtocolMeasurement ImportDataFromLogger()
        {
            // The handler is added before the import call, so a completion raised during the call
            // still reaches it. HALLogger_CompletedEvent removes it again afterwards.
            this.HALLogger.CompletedEvent += new EventHandler<EventArgs>(HALLogger_CompletedEvent);
            return this.HALLogger.ImportDataFromLogger();
        }

        public override ProtocolMeasurement ImportDataFromLogger(Action<short, short> action)
        {
            this.HALLogger.CompletedEvent += new EventHandler<EventArgs>(HALLogger_CompletedEvent);
            return this.HALLogger.ImportDataFromLogger(action);

        }

        public override bool CanImportDataWithProgress()
        {
            return true;
        }

        /// <summary>
        /// Re-raises driver completion to the model's subscribers and then unsubscribes. Removal
        /// with a new delegate works because delegates to the same method on the same instance
        /// compare equal.
        /// </summary>
        void HALLogger_CompletedEvent(object sender, EventArgs e)
        {
            CallCompletedEvent();
            HALLogger.CompletedEvent -= new EventHandler<EventArgs>(HALLogger_CompletedEvent);
        }

        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            return this.HALLogger.CreateEmptyLoggerSettings();
        }

        /// <summary>
        /// Returns true for Wait, Start, Preset, End and StartToAccu, and false for every other
        /// mode, including Record.
        /// </summary>
        public override bool CanWriteData()
        {
            LoggerMode mode = this.HALLogger.Mode;
            switch (mode)
            {
                case LoggerMode.Wait:
                case LoggerMode.Start:
                case LoggerMode.Preset:
                    return true;
                default:
                    switch (mode)
                    {
                        case LoggerMode.End:
                        case LoggerMode.StartToAccu:
                            return true;
                    }
                    return false;
            }
        }

        public override bool CanLoadData()
        {
            LoggerMode mode = this.HALLogger.Mode;
            // Always returns true, whatever mode the driver reports.
            return true;
        }

        public override bool CanStartMeasuring()
        {
            LoggerMode mode = HALLogger.Mode;
            if (mode == LoggerMode.Wait)
            {
                return true;
            }
            return false;
        }

        public override bool CanStopMeasuring()
        {
            LoggerMode mode = HALLogger.Mode;
            if (mode == LoggerMode.Record)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rejects settings unless CanWriteData allows the current mode, then normalises them in
        /// place. Manual with NrOfReadings of 0 or less becomes 1 reading. For AfterDate, a stop
        /// before the start moves to start plus 60 s, and a stop still in the past moves to now
        /// plus 60 s.
        /// </summary>
        private bool CheckData(LoggerSettingsBase settings)
        {
            if (CanWriteData() == false)
                return false;

            //for 174-2010
            if (settings.StopCondition == StopConditionValue.Manual && settings.NrOfReadings <= 0)
            {
                settings.NrOfReadings = 1;
            }
            else if (settings.StopCondition == StopConditionValue.AfterDate)
            {
                // Example: start 10:00, stop 09:00, now 10:30. The first test sets stop to 10:01;
                // the second finds 10:01 in the past and sets 10:31.
                if (settings.StopMeasureDate < settings.StartMeasureDate)
                {
                    settings.StopMeasureDate = settings.StartMeasureDate.AddSeconds(60);
                }
                if (settings.StopMeasureDate < DateTime.Now)
                {
                    settings.StopMeasureDate = DateTime.Now.AddSeconds(60);
                }
            }

            return true;
        }

        public override LoggerTemplateBase ReadSettingsData(string name, string deviceType)
        {
            return this._irepository.ReadSettingsData(typeof(LoggerTemplate174_2010), name, deviceType);
        }

        public override bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType)
        {
            // The cast throws InvalidCastException if a template belonging to another model is
            // passed.
            LoggerTemplate174_2010 template174_2010 = (LoggerTemplate174_2010)settings;
            return this._irepository.StoreSettingsData(template174_2010, name, deviceType);
        }
        public override bool RemoveSettingsData(string name, string deviceType)
        {
            return this._irepository.RemoveSettingsData(typeof(LoggerTemplate174_2010), name, deviceType);
        }
        public override List<string> GetTemplateNames(string deviceType)
        {
            return this._irepository.GetTemplateNames(typeof(LoggerTemplate174_2010), deviceType);
        }
        public override LoggerTemplateBase GetLoggerTemplate()
        {
            return new LoggerTemplate174_2010();
        }
        #endregion Impelementation of ModelBase

        #region Accessor
        /// <summary>
        /// Set by the constructor. The HALLogger getter throws HAL_LoggerModeException whenever
        /// this field is null.
        /// </summary>
        public HAL_Logger.IObberaLogger174_2010 _logger;
        protected HAL_Logger.IObberaLogger174_2010 HALLogger
        {
            get { if (_logger != null) return _logger; throw new HAL_LoggerModeException("no logger set"); }
            set { _logger = value; }
        }
        #endregion Accessor

        #region ctor
        /// <summary>
        /// Builds the concrete 174-2010 driver. The base default constructor also runs, which
        /// creates the repository and its settings folder.
        /// </summary>
        public ModelLogger174_2010() : this(new HAL_Logger.ObberaLogger174_2010()) { }

        /// <summary>
        /// A null driver is refused here, so a constructed model always starts with one.
        /// ModelLogger174_2024 uses this constructor to supply its own driver.
        /// </summary>
        public ModelLogger174_2010(HAL_Logger.IObberaLogger174_2010 logger)
        {
            if (logger != null)
            {
                HALLogger = logger;
            }
            else throw new HAL_LoggerModeException("Logger HAL not connected");
        }
        #endregion ctor

        public override void SetTempRange(string tempRange)
        {
            throw new NotImplementedException();
        }
        public override bool IsCorrectPassword(string password)
        {
            return HALLogger.IsCorrectPassword(password);
        }
    }
}
