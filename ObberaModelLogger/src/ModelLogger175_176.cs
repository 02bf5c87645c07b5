/*
 * Connects the shared logger model to the 175/176 driver, forwarding most calls and gating start,
 * stop, write and load on the driver's Mode. Unlike the 174 models, it exposes the live mode
 * through LoggerMode, offers AfterDate as a stop event, reports battery in percent, and falls back
 * to device 0 when the USB serial is not numeric. After a battery change, reading the
 * configuration throws LoggerBatIsChangedException once per instance, carrying the driver's
 * temperature ranges. Time stamp features reach the concrete ObberaLogger175_176 through a type
 * test and fall back to defaults for other drivers.
 */
using HAL_Logger;
using System;
using System.Collections.Generic;
using SydaTia;

namespace Obbera.Model
{
    public class ModelLogger175_176 : ModelLoggerBase
    {
        #region Accessor
        /// <summary>
        /// Keeps the last non-null value assigned; assigning null is ignored and leaves the
        /// previous settings in place.
        /// </summary>
        LoggerSettings175_176 _loggerSettings;
        LoggerSettings175_176 LoggerSettings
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

        HAL_Logger.IObberaLogger175_176 _logger;
        /// <summary>
        /// Becomes true when the battery-change exception is thrown. Nothing in this class clears
        /// it, so that warning is raised at most once per model instance.
        /// </summary>
        private bool _BatChangedWarningShown;

        /// <summary>
        /// Only the constructor assigns this, after rejecting null.
        /// </summary>
        HAL_Logger.IObberaLogger175_176 HALLogger
        {
            get { if (_logger != null) return _logger; throw new HAL_LoggerModeException("no logger set"); }
            set { _logger = value; }
        }

        /// <summary>
        /// Write-only. The value reaches the device only when HALLogger is the concrete
        /// ObberaLogger175_176; other implementations ignore it.
        /// </summary>
        public int ActiveTimeStamp
        {
            set
            {
                var logger175_176 = HALLogger as ObberaLogger175_176;
                if(logger175_176 != null)
                    logger175_176.ActiveTimeStamp = value;
            }
        }
        #endregion Accessor

        #region Implementation of abstracts

        public override string LoggerFamilyDisplayName
        {
            get { return "obbera175-176"; }
        }

        public override string DeviceFamilyType
        {
            get
            {
                return "obbera 175/176";
            }
        }

        /// <summary>
        /// Reads the mode from the driver on each access; nothing is cached.
        /// </summary>
        internal override LoggerMode LoggerMode
        {
            get { return HALLogger.Mode; }
        } 
        #endregion Implementation of abstracts
   
        #region Impelementation of ModelBase
        public override bool Connect()
        {
            try
            {
       
                // A null serial string converts to 0. A non-numeric one throws FormatException,
                // which is logged with its stack trace and replaced by a connect to device 0.
                // Values beyond the Int32 range still throw OverflowException to the caller.
                return this.HALLogger.Connect(Convert.ToInt32(this.USBSerialNumber));
            }
            catch (FormatException ex)
            {
                Logger.DebugFormat(ex.Message + "\n" + ex.StackTrace);
                return this.HALLogger.Connect(0);
            }
            catch (OverflowException)
            {

                throw;
            }
        }

        public override LoggerSettingsBase ReadConfigurationDataFromLogger()
        {
            // The flag is set before throwing, so the next call skips this check and reads the
            // configuration normally.
            if (HALLogger.BatIsChanged() && !_BatChangedWarningShown)
            {
                LoggerBatIsChangedException ex = new LoggerBatIsChangedException("LoggerBatIsChanged", false);
                ex.TempRangeList = HALLogger.TempRanges();
                _BatChangedWarningShown = true;
                throw ex;
            }
            LoggerSettingsBase settings = this.HALLogger.ReadConfigurationDataFromLogger();
            // Battery remaining is labelled in percent for this family, not in days as for the
            // 174-2010 model.
            settings.BatRemainingUnit = Unit.Percent.ToString();

            return settings;
        }

        public override bool StoreConfigurationDataToLogger(LoggerSettingsBase settings)
        {
            // CheckData here applies only the mode test, so the settings reach the driver
            // unchanged.
            if (settings != null && CheckData(settings))
            {
                this.HALLogger.StoreConfigurationDataToLogger(settings);
                return true;
            }
            return false;
        }

        public override void StopMeasuring()
        {
            // Stopping requires Record mode, the same test CanStopMeasuring uses.
            if (LoggerMode.Record == HALLogger.Mode)
            {
                this.HALLogger.StopMeasuring();
            }
            else
            {
                throw new HAL_LoggerModeException("Should be RECORD to stop the measuring");
            }
        }


        public override void StartMeasuring()
        {
            // Starting requires Wait mode, the same test CanStartMeasuring uses.
            if (LoggerMode.Wait == HALLogger.Mode)
            {
                this.HALLogger.StartMeasuring();
            }
            else
            {
                throw new HAL_LoggerModeException("Should be WAIT to start the measuring");
            }
        }
        /// <summary>
        /// Unlike the 174-2010 and 580 models, AfterDate is offered as a stop condition.
        /// </summary>
        internal override List<StopConditionValue> GetStopEvents()
        {
            List<StopConditionValue> list = new List<StopConditionValue>();
            list.Add(StopConditionValue.Manual);
            list.Add(StopConditionValue.FullMemory);
            list.Add(StopConditionValue.AfterPeriod);
            list.Add(StopConditionValue.AfterDate);
            return list;
        }

        public override void Disconnect()
        {
            this.HALLogger.Disconnect();
        }

        public override ProtocolMeasurement ImportDataFromLogger()
        {
            // Subscribes before importing; HALLogger_CompletedEvent removes the handler once the
            // driver signals completion.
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
        /// Passes the completion on to the model's subscribers, then detaches. Delegate equality on
        /// method and instance lets the new delegate remove the one added earlier.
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
        /// Returns true in Wait, Start, Preset, End, StartToAccu and ScreenScale, and false
        /// otherwise, including Record.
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
                        default:
                            if (mode == LoggerMode.ScreenScale)
                            {
                                return true;
                            }
                            return false;

                    }
            }
        }

        /// <summary>
        /// Loading is refused only in End mode; every other mode, including Record, allows it.
        /// </summary>
        public override bool CanLoadData()
        {
            LoggerMode mode = this.HALLogger.Mode;
            if (mode == LoggerMode.End)
            {
                return false;
            }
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

        private bool CheckData(LoggerSettingsBase settings)
        {
            if (CanWriteData() == false)
                return false;


            return true;
        }

        public override LoggerTemplateBase ReadSettingsData(string name, string deviceType)
        {
            return this._irepository.ReadSettingsData(typeof(LoggerTemplate175_176), name, deviceType);
        }

        public override bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType)
        {
            // Unlike the 174-2010 model, no cast to LoggerTemplate175_176 is made, so the template
            // goes to the repository as given.
            return this._irepository.StoreSettingsData(settings, name, deviceType);
        }

        public override bool RemoveSettingsData(string name, string deviceType)
        {
            return this._irepository.RemoveSettingsData(typeof(LoggerTemplate175_176), name, deviceType);
        }

        public override List<string> GetTemplateNames(string deviceType)
        {
            return this._irepository.GetTemplateNames(typeof(LoggerTemplate175_176), deviceType);
        }
        public override LoggerTemplateBase GetLoggerTemplate()
        {
            return new LoggerTemplate175_176();
        }
        #endregion Impelementation of ModelBase

        #region ctor
        /// <summary>
        /// Builds the concrete 175/176 driver, which also lets ActiveTimeStamp, GetTimeStamps and
        /// GetNumberOfProtocols reach device-specific members.
        /// </summary>
        public ModelLogger175_176() : this(new HAL_Logger.ObberaLogger175_176()) { }
        public ModelLogger175_176(HAL_Logger.IObberaLogger175_176 logger)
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
            // Forwards the range string to the driver unchanged; no check is made here.
            this.HALLogger.SetTempRange(tempRange);
        }

        public override bool IsCorrectPassword(string password)
        {
            return HALLogger.IsCorrectPassword(password);
        }


        /// <summary>
        /// The protocol count is the device's number of time stamps. A driver other than
        /// ObberaLogger175_176 falls back to the base count of 1.
        /// </summary>
        public override int GetNumberOfProtocols()
        {
            var logger175_176 = this.HALLogger as ObberaLogger175_176;
            if(logger175_176 != null)
            return logger175_176.NumTimeStamps;
            return base.GetNumberOfProtocols();
        }

        /// <summary>
        /// Returns an empty list when the driver is not the concrete ObberaLogger175_176.
        /// </summary>
        public List<DateTime> GetTimeStamps()
        {
            var timeStampsList = new List<DateTime>();
            var logger175_176 = this.HALLogger as ObberaLogger175_176;
            if (logger175_176 != null)
            return logger175_176.GetTimeStamps();
            return timeStampsList;
        }
    }
}
