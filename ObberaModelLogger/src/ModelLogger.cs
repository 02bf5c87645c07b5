using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using  SydaTia;
using  TeldaNor;

namespace Obbera.Model
{
    /// <summary>
    /// This class encapsulates any logger, provides functions
    /// to connect to the logger and to read data in the persistency layer
    /// </summary>
    /// <exception cref="LoggerConnectionException">exception thrown if logger is attempts
    /// to run commands on the logger without being connected first
    /// </exception>
    /// <seealso cref="ReadSettingsData"/>
    /// <seealso cref="StoreSettingsData"/>
    /// <seealso cref="GetTemplateNames"/>
    /// <seealso cref="RemoveSettingsData"/>
    /// <seealso cref="LoggerException"/>
    public class ModelLogger : ModelDevice, IModelLoggerBase
    {
        /// <summary>
        /// There can be multiple protocolls on some loggers. We can address them
        /// with there indices.
        /// </summary>
        private int _protocolIndex;
        /// <summary>
        /// This property is nessessary to read the protocols from the device
        /// </summary>
        public int ProtocolIndex
        {
            // Setting the index changes the field first and then reads CurrentLogger. With no
            // logger set, the field keeps the new value and LoggerConnectionException is thrown.
            get 
            {
                return this._protocolIndex;
            }
            set
            {
                this._protocolIndex = value;
                // Equals is an exact, case-sensitive comparison with this family string.
                if (CurrentLogger.DeviceFamilyType.Equals("obbera 175/176"))
                {
                    var logger175 = CurrentLogger as ModelLogger175_176;
                    if (logger175 != null)
                    {
                        logger175.ActiveTimeStamp = this._protocolIndex;
                    }
                }

                CurrentLogger.ProtocolIndex = (value);
            }
        }

        /// <summary>
        /// Connect and Disconnect read this field directly, so they avoid the throwing
        /// CurrentLogger getter when no logger is set.
        /// </summary>
        private ModelLoggerBase internalLoggerForConnectAndDisconnect;
        /// <summary>
        /// The actual logger, only valid if Connected
        /// </summary>
        internal ModelLoggerBase CurrentLogger
        {
            get
            {

                // The same logger is returned whether or not the model is connected. Only a
                // missing logger throws LoggerConnectionException.
                if (internalLoggerForConnectAndDisconnect != null)
                {
                    if (base.Connected)
                    {
                        return internalLoggerForConnectAndDisconnect;
                    }
                    else
                    {
                        return internalLoggerForConnectAndDisconnect;
                    }                    
                    
                }
                else
                {
                    throw new LoggerConnectionException("no logger set");
                }
            }

            set
            {
                // Null is accepted here. A later read then throws.
                internalLoggerForConnectAndDisconnect = value;
            }
        }
        
        /// <summary>
        /// The measurement, always set after DataImport
        /// </summary>
        private IMeasurement mMeasurement;

        private readonly object importLock = new object();

       /// <summary>
        /// Date and Time of last Data Import, 
        /// </summary>
        private DateTime mLastDataImport;

        /// <summary>
        /// Date and Time of last Data Import, 
        /// </summary>
        public  DateTime LastDataImport
        {
            // DateTime.MinValue means no import since the last construction, connect, disconnect
            // or logger change.
            get { return mLastDataImport; }
            private set { mLastDataImport = value; }
        }


        /// <summary>
        /// The name of the device
        /// </summary>
        public override string DeviceName
        {
            // Goes through CurrentLogger, so it throws LoggerConnectionException when no logger is
            // set.
            get
            {
                return CurrentLogger.DeviceName;
            }
            set
            {
                CurrentLogger.DeviceName = value;
            }
        }
        /// <summary>
        /// The type of the device
        /// </summary>
        public override string DeviceType 
        {
            get
            {
                return CurrentLogger.DeviceType;
            }
        }


        public string DeviceFamilyType
        {
            get
            {
                return CurrentLogger.DeviceFamilyType;
            }
        }

        /// <summary>
        /// Common string for logger to show in gui
        /// </summary>
        public override string DeviceTypeName 
        {
            get
            {
                // A type "T" and name "N" give "T - N".
                return CurrentLogger.DeviceType +
                    " - " + CurrentLogger.DeviceName;
            }
        }

        /// <summary>
        /// The measurement, always set after DataImport
        /// </summary>
        public IMeasurement Measurement
        {
            get
            {
                return this.mMeasurement;
            }
            private set
            {
                this.mMeasurement = value;
            }
        }

        /// <summary>
        /// Gets the current mode of the logger.
        /// </summary>
        public LoggerMode LoggerMode { get; set; }

        #region public methods

        /// <summary>
        /// Initializes the model logger.
        /// </summary>
        public ModelLogger()
        {
            // Starts with no measurement and LastDataImport at DateTime.MinValue.
            CleanUpOnDisconnect();
        }

        /// <summary>
        /// Connects to the current logger
        /// </summary>
        /// <exception cref="LoggerException">can throw the exception if no device
        /// is connected or a communication problem occurs</exception>
        public override bool Connect()
        {
            // Earlier import results are cleared even when the model is already connected.
            CleanUpOnDisconnect();

            // When already connected, this returns true without reconnecting the device.
            if (!Connected)
            {
                if (this.internalLoggerForConnectAndDisconnect != null)
                {
                    // With no logger set the result is false, not the exception that CurrentLogger
                    // would throw.
                    Connected = this.internalLoggerForConnectAndDisconnect.Connect();
                }
                else
                {
                    Connected = false;
                }
            }

            return Connected;
        }

        /// <summary>
        /// Disconnects from the device
        /// </summary>
        /// <exception cref="LoggerConnectionException">can throw, if internal logger is not valid</exception>
        public override void Disconnect()
        {
            // The device is only disconnected when connected, so a repeated Disconnect or one
            // before Connect leaves it alone. State is reset in every case.
            if (internalLoggerForConnectAndDisconnect != null && Connected)
            {
                internalLoggerForConnectAndDisconnect.Disconnect();
            }

            Connected = false;
            CleanUpOnDisconnect();
        }

        /// <summary>
        /// Can be used to swap a logger. CurrentLogger is disconnect if connected 
        /// and hook up the new logger
        /// </summary>
        /// <param name="newLogger">new logger</param>
        public void ChangeLoggerTo(ModelLoggerBase newLogger)
        {
            // The old logger is disconnected before it is replaced.
            if( Connected )
                this.CurrentLogger.Disconnect();
            Connected = false;

            this.CurrentLogger = newLogger;
            // Import results from the previous logger are dropped.
            CleanUpOnDisconnect();
        }

        /// <summary>
        /// Gets the number of protocols on the logger. Returns 0 if logger is not
        /// connected or has no protocols
        /// </summary>
        /// <returns>number of protocols</returns>
        public int GetNumberOfProtocols()
        {
            int ret = 0;
            // Returns 0 without asking the device when not connected.
            if (Connected)
            {
                ret = this.CurrentLogger.GetNumberOfProtocols();
            }
            return ret;
        }

        /// <summary>
        /// Gets the time stamps of the protocols on the logger. Returns an empty list
        /// if the logger provides no time stamps
        /// </summary>
        /// <returns>time stamps of the protocols</returns>
        public System.Collections.Generic.List<System.DateTime> GetTimeStamps()
        {
            List<DateTime> timeStamps = new List<DateTime>();
            // Only the 175/176 model provides time stamps. For any other logger the result is an
            // empty list.
            var cur = this.CurrentLogger as ModelLogger175_176;
            if(cur != null){
                return cur.GetTimeStamps();
            }
            return timeStamps;
        }

        public void ClearMem()
        {
            CurrentLogger.ClearMem();
        }

        /// <summary>
        /// Is automatically called when connect or disconnect is called. Sets some
        /// attributes to empty
        /// </summary>
        private void CleanUpOnDisconnect()
        {
            // Resets to the no-import state that LastDataImport and Measurement report.
            Measurement = null;
            LastDataImport = DateTime.MinValue;
        }

        /// <summary>
        /// Example of a method in the model that be will helpful when displaying
        /// the measurements. This method returns a data table containing two
        /// sample rows (records).
        /// </summary>
        /// <param name="timeStart"></param>
        /// <param name="timeEnd"></param>
        /// <returns></returns>
        public DataTable GetValues(DateTime timeStart, DateTime timeEnd)
        {
            DataTable dt = new DataTable("Values");
            dt.Columns.Add("DateTime", typeof(DateTime));
            dt.Columns.Add("Value", typeof(float));

            DataRow row = dt.NewRow();
            row[0] = DateTime.Now;
            row[1] = 1.5;
            dt.Rows.Add(row);

            row = dt.NewRow();
            row[0] = DateTime.Now;
            row[1] = 15.7;
            dt.Rows.Add(row);

            return dt;
        }

        #endregion

        ///<summary>
        /// Starts a measurement within the logger
        ///</summary>
        public void StartMeasuring()
        {
            CurrentLogger.StartMeasuring();
        }
        ///<summary>
        /// stops a measurement within the logger
        ///</summary>
        public void StopMeasuring()
        {
            CurrentLogger.StopMeasuring();
        }

        /// <summary>
        /// Gets a list of possible stop events
        /// </summary>
        /// <returns>List of possible stop events</returns>
        public List<StopConditionValue> GetStopEvents()
        {
            return CurrentLogger.GetStopEvents();
        }

        /// <summary>
        /// returns true if Configuration Data can be written to Logger
        /// </summary>
        /// <returns></returns>
        public bool CanWriteData()
        {
            return CurrentLogger.CanWriteData();
        }

        /// <summary>
        /// returns true if Configuration Data can be read from Logger
        /// </summary>
        /// <returns></returns>
        public bool CanLoadData()
        {
            return CurrentLogger.CanLoadData();
        }

        /// <summary>
        /// returns true if Logger is in WAIT mode, the method that prepares the registration has to be called first
        /// </summary>
        /// <returns></returns>
        public bool CanStartMeasuring()
        {
            return CurrentLogger.CanStartMeasuring();
        }

        /// <summary>
        /// returns true if Logger is in registration mode
        /// </summary>
        /// <returns></returns>
        public bool CanStopMeasuring()
        {
            return CurrentLogger.CanStopMeasuring();
        }

        /// <summary>
        /// Reads the configuration of the logger such as interval, stop event and so on.
        /// </summary>
        /// <returns>LoggerSettings</returns>
        public LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
                return CurrentLogger.ReadConfigurationDataFromLogger();
        }
        /// <summary>
        /// Stores the configuration of the logger such as interval, stop event and so on.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns>is succeded</returns>
        public bool StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
                return CurrentLogger.StoreConfigurationDataToLogger(settings);
        }

        /// <summary>
        /// Imports the measurement points and the logger configuration data from the logger. after the import is
        /// completed, the completedEvent is triggered.
        /// It calls method of the model logger, which calls the hal_Logger.
        /// </summary>
        /// <returns>the imported measurement</returns>
        /// <exception cref="LoggerException">exception is thrown in several cases:
        /// - no logger is connected
        /// - datatransfer could not be finished successfully
        /// - cannot write datafile of measurement
        /// - and more
        /// </exception>
        /// <seealso cref="CanWriteData()"/>
        /// <seealso cref="CanLoadData()"/>
        /// <seealso cref="SydaTia.LoggerMode"/>
        public ProtocolMeasurement ImportDataFromLogger()
        {
            // Subscribes before the import so a completion raised during the call is forwarded.
            // The handler detaches itself after one event, and waits for this lock so that it
            // sees the new measurement.
            lock (importLock)
            {
                this.CurrentLogger.ImportDataCompletedEvent += new EventHandler<EventArgs>(CurrentLogger_ImportDataCompletedEvent);
                ProtocolMeasurement ret = this.CurrentLogger.ImportDataFromLogger();
                // Set only when the import returns. An exception leaves the previous measurement and
                // time in place.
                LastDataImport = DateTime.Now;
                this.Measurement = ret;
                return ret;
            }
        }

        /// <summary>
        /// Imports the measurement points and the logger configuration data from the logger. after the import is
        /// completed, the completedEvent is triggered.
        /// It calls method of the model logger, which calls the hal_Logger.
        /// </summary>
        /// <returns>the imported measurement</returns>
        /// <exception cref="LoggerException">exception is thrown in several cases:
        /// - no logger is connected
        /// - datatransfer could not be finished successfully
        /// - cannot write datafile of measurement
        /// - and more
        /// </exception>
        /// <seealso cref="CanWriteData()"/>
        /// <seealso cref="CanLoadData()"/>
        /// <seealso cref="SydaTia.LoggerMode"/>
        public ProtocolMeasurement ImportDataFromLogger(Action<short,short> action)
        {
            // Same order as the overload without progress. The subscription comes before the call,
            // and the results are stored only on return.
            lock (importLock)
            {
                this.CurrentLogger.ImportDataCompletedEvent += new EventHandler<EventArgs>(CurrentLogger_ImportDataCompletedEvent);
                ProtocolMeasurement ret = this.CurrentLogger.ImportDataFromLogger(action);
                LastDataImport = DateTime.Now;
                this.Measurement = ret;
                return ret;
            }
        }

        /// <summary>
        /// Import of data can be divided into readout of configuration data, readout of measurement points and livedata.
        /// The third task can be very long. CanImportData returns true if this is the case for the actual model and therefore dialogs
        /// or progress bar or something else should be showed.
        /// </summary>
        /// <returns>returns true if import of data takes long time. Dialog with progress should be shown.</returns>
        public bool CanImportDataWithProgress()
        {
            return CurrentLogger.CanImportDataWithProgress();
        }

        /// <summary>
        /// This event is triggered always when completed
        /// </summary>
        public event EventHandler<EventArgs> ImportDataCompletedEvent;

        /// <summary>
        /// Re-raised with this model as sender and fresh EventArgs, so subscribers see ModelLogger
        /// rather than the per-family model.
        /// </summary>
        void CurrentLogger_ImportDataCompletedEvent(object sender, EventArgs e)
        {
            lock (importLock) { }
            if (ImportDataCompletedEvent != null)
                ImportDataCompletedEvent(this, new EventArgs());
            this.CurrentLogger.ImportDataCompletedEvent -= new EventHandler<EventArgs>(CurrentLogger_ImportDataCompletedEvent);
        }

        public LoggerSettingsBase CreateEmptyLoggerSettings()
        {
            return CurrentLogger.CreateEmptyLoggerSettings();
        }

        public LoggerTemplateBase ReadSettingsData(string name, string deviceType)
        {
            return CurrentLogger.ReadSettingsData(name, deviceType);
        }

        public bool RemoveSettingsData(string name, string deviceType)
        {
            return CurrentLogger.RemoveSettingsData(name, deviceType);
        }

        public List<string> GetTemplateNames(string deviceType)
        {
            return CurrentLogger.GetTemplateNames(deviceType);
        }

        public bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType)
        {
            return CurrentLogger.StoreSettingsData(settings,name, deviceType);
        }


        public LoggerTemplateBase GetLoggerTemplate()
        {
            return CurrentLogger.GetLoggerTemplate();
        }

        public void SetTempRange(string tempRange)
        {
            this.CurrentLogger.SetTempRange(tempRange);
        }

        public bool IsCorrectPassword(string password)
        {
            return CurrentLogger.IsCorrectPassword(password);
        }
    }
}
