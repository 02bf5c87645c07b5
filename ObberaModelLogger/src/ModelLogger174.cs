using System;
using System.Collections.Generic;
using System.Linq;
using SydaTia;
using HAL_Logger;
using TeldaNor;

namespace Obbera.Model
{
    /// <summary>
    /// Model for the 174 family. Unlike 175/177 it has no battery-change check, no data recovery
    /// event and no temperature ranges.
    /// </summary>
    public class ModelLogger174 : ModelLoggerBase , IModelLoggerSerial
    {
        #region private members
        const string strChannelName = "C:1";

        #region properties

        /// <summary>
        /// Reference to the HAL logger
        /// </summary>
        private IObberaLogger174 _logger;
        /// <summary>
        /// Reference to the HAL logger
        /// </summary>
        private IObberaLogger174 HALLogger
        {
            // Throws HAL_LoggerModeException instead of returning null when no logger is set.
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
        /// Settings of the logger. These settings are set before starting
        /// a measurement
        /// </summary>
        private LoggerSettings174 _loggerSettings;

        private LoggerSettings174 LoggerSettings
        {
            get
            {
                return _loggerSettings;
            }
            set
            {
                // Null is ignored, so once set the settings can only be replaced.
                if (value != null)
                {
                    _loggerSettings = value;
                }
            }
        }

        /// <summary>
        /// Mode comes straight from the 174 HAL interface without a cast.
        /// </summary>
        internal override LoggerMode LoggerMode
        {
            get
            {
                return HALLogger.Mode;
            }
        }

        #endregion

        #endregion

        #region public methods

        #region init / ctor
        /// <summary>
        /// Ctor. for the model logger. Initializes the HAL logger
        /// </summary>
        public ModelLogger174()
            : this(new ObberaLogger174())
        {
        }

        /// <summary>
        /// Ctor. for the model logger. Initializes the HAL logger
        /// </summary>
        public ModelLogger174(IObberaLogger174 logger)
        {
            // A null logger is rejected with HAL_LoggerModeException, so a new instance always
            // holds a HAL logger.
            if (logger != null)
            {
                HALLogger = logger;
            }
            else
            {
                throw new HAL_LoggerModeException("logger HAL not connected");
            }
        }

        /// <summary>
        /// Connect the logger if some cables are connected to the computer
        /// </summary>
        /// <returns></returns>
        public override bool Connect()
        {
            // Uses ComPort as set at call time. No data recovery subscription is made for this
            // family.
            return HALLogger.Connect(this.ComPort);
        }
        /// <summary>
        /// Disconnect logger if connected.
        /// </summary>
        public override void Disconnect()
        {
            HALLogger.Disconnect();
        }

        #endregion


        /// <summary>
        /// Reads the configuration data of the logger.
        /// </summary>
        /// <seealso cref="SydaTia.LoggerSettingsBase"/>
        /// <returns></returns>
        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            // Reads without any battery-change check. Remaining battery is reported in percent.
            LoggerSettingsBase settings = HALLogger.ReadConfigurationDataFromLogger();
            settings.BatRemainingUnit = Unit.Percent.ToString();
            return settings;
        }

        /// <summary>
        ///  Stores the configuration data to the logger.
        /// </summary>
        /// <seealso cref="SydaTia.LoggerSettingsBase"/>
        /// <param name="settings"></param>
        /// <returns></returns>
        public override bool StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            // Returns false without touching the device when settings is null or the mode forbids
            // writing.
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
            // Throws rather than returning false when the mode is not RECORD.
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
            // Throws rather than returning false when the mode is not WAIT.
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
            // This family offers no low-battery stop condition.
            List<StopConditionValue> ret = new List<StopConditionValue>();
            ret.Add(StopConditionValue.st174Full);
            ret.Add(StopConditionValue.stButton);
            ret.Add(StopConditionValue.manual);
            return ret;
        }

        /// <summary>
        /// Celsius maps to 1 and Fahrenheit to 0. Any other unit throws ArgumentException.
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
                throw new ArgumentException("Unsupported temperature unit");
            }
        }

        /// <summary>
        /// Imports the data from logger.
        /// </summary>
        /// <returns></returns>
        public override ProtocolMeasurement ImportDataFromLogger()
        {
            // Subscribes before the import so a completion raised during the call is forwarded.
            // The handler detaches itself.
            HALLogger.CompletedEvent += new EventHandler<EventArgs>(HALLogger_CompletedEvent);
            return HALLogger.ImportDataFromLogger();
        }

        public override ProtocolMeasurement ImportDataFromLogger(Action<short, short> action)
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
            // Always false for this family, so no progress dialog is requested even though a
            // progress overload exists.
            return false;
        }

        /// <summary>
        /// Forwards once and then detaches, so one subscription yields one CompletedEvent.
        /// </summary>
        private void HALLogger_CompletedEvent(object sender, EventArgs e)
        {
            CallCompletedEvent();
            HALLogger.CompletedEvent -= new EventHandler<EventArgs>(HALLogger_CompletedEvent);
        }

        #endregion

        #region ILogger Members

        /// <summary>
        /// loggerFamilyName, not devicename
        /// </summary>
        public override string LoggerFamilyDisplayName
        {
            get { return "obbera174"; }
        }

        public override string DeviceFamilyType
        {
            get { return "obbera 174"; }
        }

        /// <summary>
        /// Serial COM port to use
        /// </summary>
        public short ComPort { get; set; }

        public override LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            return HALLogger.CreateEmptyLoggerSettings();
        }

        #endregion


        /// <summary>
        /// returns true if Configuration Data can be written to Logger
        /// </summary>
        /// <returns></returns>
        public override bool CanWriteData()
        {
            // Any mode not listed, such as RECORD, forbids writing configuration.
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
            // Only an unconfigured logger blocks reading.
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
            // Only the logger mode is checked. The settings content is not.
            if (!CanWriteData())
            {
                return false;
            }
            return true;
        }

        #region IReadStoreSettingsData Members

        /// <summary>
        /// Read a LoggerTemplate by it´s given name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override LoggerTemplateBase ReadSettingsData(string name, string deviceType)
        {
            // The template type limits the lookup to 174 templates.
            return _irepository.ReadSettingsData(typeof(LoggerTemplate174), name, deviceType);
        }

        /// <summary>
        /// Stores a LoggerTemplate
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public override bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType)
        {
            return _irepository.StoreSettingsData(settings, name, deviceType);
        }

        /// <summary>
        /// Removes a LoggerTemplate from the database
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override bool RemoveSettingsData(string name, string deviceType)
        {
            return _irepository.RemoveSettingsData(typeof(LoggerTemplate174), name, deviceType);
        }

        /// <summary>
        /// Gets the name of all LoggerTemplates stored in the database
        /// </summary>
        /// <returns></returns>
        public override List<string> GetTemplateNames(string deviceType)
        {
            return _irepository.GetTemplateNames(typeof(LoggerTemplate174), deviceType);
        }

        public override LoggerTemplateBase GetLoggerTemplate()
        {
            return new LoggerTemplate174();
        }

        #endregion

        public override void SetTempRange(string tempRange)
        {
            // Always throws for this family. ModelLogger.SetTempRange passes the exception on
            // unchanged.
            throw new NotSupportedException("Temperature ranges are not supported by this logger");
        }
    }
}
