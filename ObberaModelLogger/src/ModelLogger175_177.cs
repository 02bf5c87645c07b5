using System;
using System.Collections.Generic;
using System.Linq;
using SydaTia;
using HAL_Logger;
using TeldaNor;

namespace Obbera.Model
{
    /// <summary>
    /// Model for a logger
    /// </summary>
    public class ModelLogger175_177 : ModelLoggerBase , IModelLoggerSerial
    {
        #region private members  

        #region properties
      

        /// <summary>
        /// Settings applied before a measurement starts. The setter ignores null, so once a value
        /// is set it can be replaced but never cleared.
        /// </summary>
        private LoggerSettings175_177 _loggerSettings;
        /// <summary>
        /// Settings of the logger. These settings are set before starting
        /// a measurement
        /// </summary>
        private LoggerSettings175_177 LoggerSettings
        {
            get
            {
                return _loggerSettings;
            }
            set
            {
                if (value != null)
                {
                    _loggerSettings = value;
                }
            }
        }

        /// <summary>
        /// Reference to the HAL logger
        /// </summary>
        private IObberaLogger175_177 _logger;
        /// <summary>
        /// Reference to the HAL logger
        /// </summary>
        private IObberaLogger175_177 HALLogger
        {
            // Throws HAL_LoggerModeException instead of returning null, so every member that goes
            // through HALLogger fails with that exception when no logger is set.
            get
            {
                if (_logger != null)
                {
                    return _logger;
                }
                else
                {
                    throw new HAL_LoggerModeException("no logger set");
                }
            }
            set
            {
                _logger = value;
            }
        }

        /// <summary>
        /// Serial COM port to use
        /// </summary>
        public short ComPort { get; set; }

        public override string LoggerFamilyDisplayName
        {
            get { return "obbera175-177"; }
        }

        public override string DeviceFamilyType
        {
            get { return "obbera 175/177"; }
        }

        /// <summary>
        /// Reads Mode through a cast to IObberaLogger. A HAL logger that does not implement that
        /// interface throws InvalidCastException here.
        /// </summary>
        internal override LoggerMode LoggerMode
        {
            get
            {
                return ((IObberaLogger)HALLogger).Mode;
            }
        }

        /// <summary>
        /// Set once the battery-changed exception has been thrown. Nothing in this class resets it,
        /// so each instance raises that warning at most once.
        /// </summary>
        private bool _BatChangedWarningShown;
        #endregion

        #endregion

        #region public methods

        #region init / ctor
        /// <summary>
        /// Ctor. for the model logger. Initializes the HAL logger
        /// </summary>
        public ModelLogger175_177()
            : this(new ObberaLogger175_177())
        {
        }

        /// <summary>
        /// Ctor. for the model logger. Initializes the HAL logger
        /// </summary>
        public ModelLogger175_177(IObberaLogger175_177 logger)
        {
            // A null logger is rejected here with HAL_LoggerModeException, so a new instance
            // always starts with a HAL logger.
            if (logger != null)
            {
                HALLogger = logger;
            }
            else
            {
                throw new HAL_LoggerModeException("Logger HAL not connected");
            }
        }


        /// <summary>
        /// Connect the logger if some cables are connected
        /// </summary>
        /// <returns></returns>
        public override bool Connect()
        {
            // Only the concrete ObberaLogger175_177 exposes DataRecoveryEvent, and other
            // implementations connect without it. Each call adds one subscription and Disconnect
            // removes one, so Connect and Disconnect need to stay paired or the event is forwarded
            // more than once.
            if (HALLogger is ObberaLogger175_177)
            {
                ((HALLogger as ObberaLogger175_177)).DataRecoveryEvent += new EventHandler<EventArgs>(CallDataRecoveryEvent);
            }

            // Uses ComPort as it is set at the time of this call.
            return HALLogger.Connect(ComPort);
        }
        #endregion

        /// <summary>
        /// Reads the configuration data of the logger.
        /// </summary>
        /// <seealso cref="SydaTia.LoggerSettingsBase"/>
        /// <returns></returns>
        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            // The first read after a battery change throws instead of returning settings. The
            // exception carries the available temperature ranges and a callback that passes the
            // chosen range and date to HALLogger.SetTempRange.
            if (HALLogger.BatIsChanged() && !_BatChangedWarningShown)
            {
                LoggerBatIsChangedException e = new LoggerBatIsChangedException("LoggerBatIsChanged",true);
                e.TempRangeList = HALLogger.TempRanges();
                e.SetBatteryChangedDateAndTempRange = (tempRange, changeDate) => { HALLogger.SetTempRange(tempRange, changeDate); };
                // Set before throwing, so the next read goes on to the device even if the battery
                // flag is still reported.
                _BatChangedWarningShown = true;
                throw e;
            }
            else
            {
                // This family reports remaining battery in percent.
                LoggerSettingsBase settings = HALLogger.ReadConfigurationDataFromLogger();
                settings.BatRemainingUnit = Unit.Percent.ToString();
                return settings;
            }

        }

        /// <summary>
        ///  Stores the configuration data to the logger.
        /// </summary>
        /// <seealso cref="SydaTia.LoggerSettingsBase"/>
        /// <param name="settings"></param>
        /// <returns></returns>
        public override bool StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            // Returns false without touching the device when settings is null or the current mode
            // forbids writing.
            if (settings != null && CheckData(settings))
            {
                HALLogger.StoreConfigurationDataToLogger(settings);
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Stops a measurement. The Mode has to be RECORD.
        /// </summary>
        /// <exception cref="HAL_LoggerModeException"> if the Mode is not RECORD 
        /// </exception>
        /// <seealso cref="SydaTia.LoggerMode"/>
        public override void StopMeasuring()
        {
            // Throws rather than returning false. Check CanStopMeasuring first to avoid the
            // exception.
            if (LoggerMode.RECORD == HALLogger.Mode)
            {
                HALLogger.StopMeasuring();
            }
            else
            {
                throw new HAL_LoggerModeException("Should be RECORD to stop the measuring");
            }
        }

        /// <summary>
        /// Starts a measurement. The Mode has to be WAIT.
        /// </summary>
        /// <exception cref="HAL_LoggerModeException"> if the Mode is not WAIT.
        /// </exception>
        /// <seealso cref="SydaTia.LoggerMode"/>
        public override void StartMeasuring()
        {
            // Throws rather than returning false. Check CanStartMeasuring first to avoid the
            // exception.
            if (LoggerMode.WAIT == HALLogger.Mode)
            {
                HALLogger.StartMeasuring();
            }
            else
            {
                throw new HAL_LoggerModeException("Should be WAIT to start the measuring");
            }
        }

        /// <summary>
        /// Gets a list of possible stop events
        /// </summary>
        /// <returns>List of possible stop events</returns>
        internal override List<StopConditionValue> GetStopEvents()
        {
            // Unlike the 174 list, this family can also stop on low battery.
            List<StopConditionValue> ret = new List<StopConditionValue>();
            ret.Add(StopConditionValue.st175Full);
            ret.Add(StopConditionValue.stButton);
            ret.Add(StopConditionValue.manual);
            ret.Add(StopConditionValue.stBatteryLow);
            return ret;
        }

        /// <summary>
        /// Disconnects from logger device
        /// </summary>
        /// <seealso cref="Disconnect"/>
        public override void Disconnect()
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // subscription made in Connect.
            if (HALLogger is ObberaLogger175_177)
            {
                ((HALLogger as ObberaLogger175_177)).DataRecoveryEvent -= new EventHandler<EventArgs>(CallDataRecoveryEvent);
            }
                HALLogger.Disconnect();
        }

        /// <summary>
        /// Imports the data from logger. first of all, the actual logger mode is checked
        /// The import works according to this table:
        /// - If the previous logger mode was STOP, the data is imported and mode set to STOP
        /// - If the previous logger mode was MAX, the data is imported and mode set to MAX
        /// - Live data can be imported if the previous logger mode was RECORD. Afterwards
        /// the mode is set to MAX
        /// </summary>
        /// <seealso cref="SydaTia.LoggerMode"/>
        /// <returns></returns>
        public override ProtocolMeasurement ImportDataFromLogger()
        {
            // Subscribes before the import so a completion raised during the call is still
            // forwarded. The handler detaches itself afterwards.
            HALLogger.CompletedEvent += new EventHandler<EventArgs>(HALLogger_CompletedEvent);
            return HALLogger.ImportDataFromLogger();
        }

        /// <summary>
        /// Imports the data from logger. first of all, the actual logger mode is checked
        /// The import works according to this table:
        /// - If the previous logger mode was STOP, the data is imported and mode set to STOP
        /// - If the previous logger mode was MAX, the data is imported and mode set to MAX
        /// - Live data can be imported if the previous logger mode was RECORD. Afterwards
        /// the mode is set to MAX
        /// </summary>
        /// <seealso cref="SydaTia.LoggerMode"/>
        /// <returns></returns>
        public override ProtocolMeasurement ImportDataFromLogger(Action<short,short> action)
        {
            HALLogger.CompletedEvent += new EventHandler<EventArgs>(HALLogger_CompletedEvent);
            return HALLogger.ImportDataFromLogger(action);
        }
        
        /// <summary>
        /// Import of data can be divided into readout of configuration data, readout of measurement points and livedata.
        /// The third task can be very long. CanImportData returns true if this is the case for the actual model and therefore dialogs
        /// or progress bar or something else should be showed.
        /// </summary>
        /// <returns>returns true if import of data takes long time. Dialog with progress should be shown.</returns>
        public override bool CanImportDataWithProgress()
        {
            // This family always reports a long import, so callers show progress.
            return true;
        }

        /// <summary>
        /// Forwards once and then detaches, so each import subscription raises CompletedEvent once.
        /// </summary>
        private void HALLogger_CompletedEvent(object sender, EventArgs e)
        {
            CallCompletedEvent();
            HALLogger.CompletedEvent -= new EventHandler<EventArgs>(HALLogger_CompletedEvent);
        }

        /// <summary>
        /// Creates an empty LoggerSettings object.
        /// </summary>
        /// <seealso cref="SydaTia.LoggerSettingsBase"/>
        /// <returns></returns>
        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            return HALLogger.CreateEmptyLoggerSettings();
        }

        /// <summary>
        /// returns true if Configuration Data can be written to Logger
        /// </summary>
        /// <returns></returns>
        public override bool CanWriteData()
        {
            // Any mode not listed here, such as RECORD, forbids writing configuration.
            switch (HALLogger.Mode)
            {
                case LoggerMode.STOP:
                case LoggerMode.WAIT:
                case LoggerMode.WAITSTOP:
                case LoggerMode.MAX:
                case LoggerMode.NOTCONFIGURED:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// returns true if Configuration Data can be read from Logger
        /// </summary>
        /// <returns></returns>
        public override bool CanLoadData()
        {
            // Only an unconfigured logger has nothing to read. Every other mode allows reading.
            if (HALLogger.Mode == LoggerMode.NOTCONFIGURED)
                return false;
            return true;
        }

        /// <summary>
        /// Start measuring is only allowed when the mode is WAIT
        /// </summary>
        /// <returns></returns>
        public override bool CanStartMeasuring()
        {
            if (HALLogger.Mode == LoggerMode.WAIT)
                return true;
            return false;
        }

        /// <summary>
        /// STOP is only allowed when mode equals RECORD
        /// </summary>
        /// <returns></returns>
        public override bool CanStopMeasuring()
        {
            if (HALLogger.Mode == LoggerMode.RECORD)
                return true;
            return false;
        }

        /// <summary>
        /// Checks whether the settings can be written to the logger
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        private bool CheckData(LoggerSettingsBase settings)
        {
            // The settings content is not inspected here. Only the logger mode decides.
            if (!CanWriteData())
            {
                return false;
            }
            return true;
        }

        #endregion

        #region IReadStoreSettingsData Members

        /// <summary>
        /// Read a LoggerTemplate by it´s given name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override LoggerTemplateBase ReadSettingsData(string name, string deviceType)
        {
            // The template type limits the lookup to 175/177 templates.
            return _irepository.ReadSettingsData(typeof(LoggerTemplate175_177), name, deviceType);
        }

        /// <summary>
        /// Stores a LoggerTemplate
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public override bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType)
        {
            // Unlike read and remove, no template type is passed. The template object itself is
            // handed over.
            return _irepository.StoreSettingsData(settings, name, deviceType);
        }

        /// <summary>
        /// Removes a LoggerTemplate from the database
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override bool RemoveSettingsData(string name, string deviceType)
        {
            return _irepository.RemoveSettingsData(typeof(LoggerTemplate175_177), name, deviceType);
        }

        /// <summary>
        /// Gets the name of all LoggerTemplates stored in the database
        /// </summary>
        /// <returns></returns>
        public override List<string> GetTemplateNames(string deviceType)
        {
            return _irepository.GetTemplateNames(typeof(LoggerTemplate175_177), deviceType);
        }

        public override LoggerTemplateBase GetLoggerTemplate()
        {
            // Returns a new, empty template on each call.
            return new LoggerTemplate175_177();
        }

        #endregion

        public override void SetTempRange(string tempRange)
        {
            // The range is stored with today's local date and time at midnight.
            HALLogger.SetTempRange(tempRange,DateTime.Now.Date);
        }

        public override bool IsCorrectPassword(string password) {
            return this.HALLogger.IsCorrectPassword(password);
        }

        #region sl_events

        /// <summary>
        /// The event occurs, if something went wrong at dataRecovery 
        /// </summary>
        public event EventHandler<EventArgs> DataRecoveryEvent;

        /// <summary>
        /// With no subscribers the recovery notification is dropped.
        /// </summary>
        protected virtual void CallDataRecoveryEvent(Object sender, EventArgs args)
        {
            if (DataRecoveryEvent != null)
            {
                DataRecoveryEvent(sender, args);
            }
        }

        protected virtual void CallDataRecoveryEventHandler(Object sender, EventArgs args)
        {
            // es sollte direkt ein callDataRecoveryEvent aufgerufen werden.
            CallDataRecoveryEvent(sender, args);
        }
        #endregion
    }
}
