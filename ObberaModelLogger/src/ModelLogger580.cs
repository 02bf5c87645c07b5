/*
 * Wraps the 580 driver, which this model uses read-only. It connects on a serial port, reads
 * configuration, counts and clears stored protocols, and imports one protocol chosen by the base
 * ProtocolIndex. Start and stop do nothing, and the checks for writing, starting and stopping
 * return false. As a result, StoreConfigurationDataToLogger returns false without contacting the
 * driver. Import completion from the driver is re-raised as the base ImportDataCompletedEvent by a
 * handler that unsubscribes itself. Templates go through the base repository under the
 * LoggerTemplate580 type.
 */
using HAL_Logger;
using System;
using System.Collections.Generic;
using SydaTia;
using TeldaNor;

namespace Obbera.Model
{
    public class ModelLogger580 : ModelLoggerBase , IModelLoggerSerial
    {
        #region Accessor
        /// <summary>
        /// Assigned in this class only by the constructor. The HALLogger getter throws
        /// HAL_LoggerModeException if this field is null.
        /// </summary>
        public HAL_Logger.IObberaLogger580 _logger;
        HAL_Logger.IObberaLogger580 HALLogger
        {
            get { if (_logger != null) return _logger; throw new HAL_LoggerModeException("no logger set"); }
            set { _logger = value; }
        }
        #endregion Accessor

        #region Implementation of abstracts

        public override string LoggerFamilyDisplayName
        {
            get { return "obbera580"; }
        }

        public override string DeviceFamilyType
        {
            get
            {
                return "obbera 580";
            }
        }

        internal override LoggerMode LoggerMode
        {
            get { throw new NotImplementedException(); }
        } 
        #endregion Implementation of abstracts

        /// <summary>
        /// Port number used to connect to the device
        /// </summary>
        public Int16 ComPort { get; set; }

        #region Impelementation of ModelBase
        public override bool Connect()
        {
            // The Int16 ComPort widens to the driver's int argument, so there is no string parsing
            // step here.
            return this.HALLogger.Connect(ComPort);
        }

        public override void Disconnect()
        {
            this.HALLogger.Disconnect();
        }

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
        /// Returns without calling the driver; CanStopMeasuring reports false for this model.
        /// </summary>
        public override void StopMeasuring()
        {
            return;
        }

        /// <summary>
        /// Returns without calling the driver; CanStartMeasuring reports false for this model.
        /// </summary>
        public override void StartMeasuring()
        {
            return;
        }
        internal override List<StopConditionValue> GetStopEvents()
        {
            List<StopConditionValue> list = new List<StopConditionValue>();
            list.Add(StopConditionValue.Manual);
            list.Add(StopConditionValue.FullMemory);
            list.Add(StopConditionValue.AfterPeriod);
            return list;
        }

        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            LoggerSettingsBase settings = this.HALLogger.ReadConfigurationDataFromLogger();
            // Battery remaining is labelled in percent.
            settings.BatRemainingUnit = Unit.Percent.ToString();
            return settings;
        }

        public override bool StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            // CanWriteData always returns false for this model, so CheckData rejects every
            // settings object and this method returns false.
            if (settings != null && CheckData(settings))
            {
                this.HALLogger.StoreConfigurationDataToLogger(settings);
                return true;
            }
            return false;
        }


        public override ProtocolMeasurement ImportDataFromLogger()
        {
            throw new NotImplementedException();

        }

        public override ProtocolMeasurement ImportDataFromLogger(Action<short, short> action)
        {
            // Subscribes before importing; the handler removes itself when the driver signals
            // completion.
            this.HALLogger.CompletedEvent += new EventHandler<EventArgs>(HALLogger_CompletedEvent);
            // The driver receives ProtocolIndex from the base, which callers set beforehand; it
            // defaults to 0.
            return this.HALLogger.ImportDataFromLogger(action, this.ProtocolIndex);
        }

        public override bool CanImportDataWithProgress()
        {
            return true;
        }

        /// <summary>
        /// Passes the completion on to the model's subscribers, then detaches. The new delegate
        /// removes the earlier one because it targets the same method on the same instance.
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

        public override bool CanWriteData()
        {
            return false;
        }

        public override bool CanLoadData()
        {
            return true;
        }

        public override bool CanStartMeasuring()
        {
            return false;
        }

        public override bool CanStopMeasuring()
        {
            return false;
        }

        /// <summary>
        /// Same rules as the 174-2010 model. The write check comes first; then Manual with no
        /// readings becomes 1 reading, and AfterDate stop dates are pushed to at least 60 s after
        /// the start and after the current time.
        /// </summary>
        private bool CheckData(LoggerSettingsBase settings)
        {
            if (CanWriteData() == false)
                return false;

            if (settings.StopCondition == StopConditionValue.Manual && settings.NrOfReadings <= 0)
            {
                settings.NrOfReadings = 1;
            }
            else if (settings.StopCondition == StopConditionValue.AfterDate)
            {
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
            return this._irepository.ReadSettingsData(typeof(LoggerTemplate580), name, deviceType);
        }

        public override bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType)
        {
            // The cast throws InvalidCastException if a template of another model is passed.
            LoggerTemplate580 template580 = (LoggerTemplate580)settings;
            return this._irepository.StoreSettingsData(template580, name, deviceType);
        }

        public override bool RemoveSettingsData(string name, string deviceType)
        {
            return this._irepository.RemoveSettingsData(typeof(LoggerTemplate580), name, deviceType);
        }

        public override List<string> GetTemplateNames(string deviceType)
        {
            return this._irepository.GetTemplateNames(typeof(LoggerTemplate580), deviceType);
        }

        public override int GetNumberOfProtocols()
        {
           // Asks the device for its stored protocol count instead of using the base default of 1.
           return  HALLogger.GetNumberOfProtocols();
        }

        public override void ClearMem()
        {
            // Forwards to the driver; the base implementation does nothing.
            HALLogger.ClearMem();
        }

        public override LoggerTemplateBase GetLoggerTemplate()
        {
            return new LoggerTemplate580();
        }
        #endregion Impelementation of ModelBase

        #region ctor
        /// <summary>
        /// Builds the concrete 580 driver; the base default constructor also creates the
        /// repository.
        /// </summary>
        public ModelLogger580() : this(new HAL_Logger.ObberaLogger580()) { }

        /// <summary>
        /// A null driver is refused, so a constructed model always holds one.
        /// </summary>
        public ModelLogger580(HAL_Logger.IObberaLogger580 logger)
        {
            if (logger != null)
            {
                HALLogger = logger;
            }
            else
                throw new HAL_LoggerModeException("Logger HAL not connected");
        }
        #endregion ctor

        public override void SetTempRange(string tempRange)
        {
            throw new NotImplementedException();
        }
    }
}
