/*
 * Shared base for the logger models. It owns the template repository and the device naming
 * properties, declares the operations each model family implements, and raises
 * ImportDataCompletedEvent through CallCompletedEvent when a subclass reports import completion.
 * Construction points the repository at an XML file under the user's roaming application data
 * folder, creating that folder if needed. Defaults cover features a family may lack: one protocol
 * and a memory clear that does nothing.
 */
using REP_Logger;
using System;
using System.Collections.Generic;
using SydaTia;

namespace Obbera.Model
{
    public abstract class ModelLoggerBase : ModelBase, IModelLoggerBase
    {
        protected IRepository _irepository;

        string deviceType;

        /// <summary>
        /// Chooses which stored protocol ModelLogger580 imports. It starts at 0 and is not checked
        /// against GetNumberOfProtocols here.
        /// </summary>
        public int ProtocolIndex { get; set; }
        public string TemplatesDir 
        { 
            get { 
                // Each read builds the folder path under ApplicationData, creates the folder if it
                // is missing, and returns the settings file path inside it. The file itself is not
                // created here, and the backslash separators form a Windows path.
                var folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                folder += "\\Obbera\\ComSoftBasic\\";
                if (!System.IO.Directory.Exists(folder))
                {
                    System.IO.Directory.CreateDirectory(folder);
                }
                return folder + "ComSoftBasicSettings.xml";
            } 
        }
        public abstract string DeviceFamilyType { get; }

        /// <summary>
        /// Starts as an empty string, while DeviceType starts null because its field has no
        /// initializer.
        /// </summary>
        private string deviceName = "";

        public virtual string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }

        public virtual string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }
        public string USBSerialNumber { get; set; }
        public abstract string LoggerFamilyDisplayName { get; }

        #region constructor
        /// <summary>
        /// Chains to the repository constructor with a new Repository, so each model built this way
        /// gets its own repository instance.
        /// </summary>
        public ModelLoggerBase()
            : this(new Repository())
        {
        }
        public ModelLoggerBase(IRepository repository)
        {
            if (repository != null)
            {
                _irepository = repository;
                // Setting FileName reads TemplatesDir, which creates the settings folder during
                // construction.
                _irepository.FileName = this.TemplatesDir;
            }
            else
                throw new HAL_LoggerModeException("logger Repository not connected");
        }
        #endregion constructor

        #region Properties
        internal abstract LoggerMode LoggerMode { get; } 
        #endregion Properties

        #region Implementation of interface
        public abstract bool Connect();
        public abstract void Disconnect();
        // stopMeasuring only successful if mode Record
        public abstract void StopMeasuring();
        // starts only if mode is WAIT (ready)
        public abstract void StartMeasuring();

        internal abstract List<StopConditionValue> GetStopEvents();

        public abstract bool CanWriteData();

        public abstract bool CanLoadData();

        public abstract bool CanStartMeasuring();

        public abstract bool CanStopMeasuring();

        public abstract bool StoreConfigurationDataToLogger(LoggerSettingsBase settings);
        public abstract LoggerSettingsBase ReadConfigurationDataFromLogger();
        public abstract ProtocolMeasurement ImportDataFromLogger();
        public abstract ProtocolMeasurement ImportDataFromLogger(Action<short, short> action);
        public abstract bool CanImportDataWithProgress();
        public abstract LoggerSettingsBase CreateEmptyLoggerSettings();

        public abstract LoggerTemplateBase ReadSettingsData(string name, string deviceType);

        public abstract bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType);
        public abstract bool RemoveSettingsData(string name, string deviceType);
        public abstract List<string> GetTemplateNames(string deviceType);
        public virtual ProtocolMeasurement ImportDataFromLogger(Action<short, short> action, int protocolIndex) { return null; }
        public abstract LoggerTemplateBase GetLoggerTemplate();

        public abstract void SetTempRange(string tempRange);

        public event EventHandler<EventArgs> ImportDataCompletedEvent;

        /// <summary>
        /// Raised with the model as sender and a fresh EventArgs; nothing happens when no one is
        /// subscribed.
        /// </summary>
        protected virtual void CallCompletedEvent()
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler<EventArgs> handler = this.ImportDataCompletedEvent;
            if (handler != null)
                handler(this, new EventArgs());
        }

        /// <summary>
        /// Single-protocol families keep this default. ModelLogger580 asks its device instead, and
        /// ModelLogger175_176 uses the time stamp count.
        /// </summary>
        public virtual int GetNumberOfProtocols()
        {
            return 1;
        }
        /// <summary>
        /// Does nothing unless overridden; among the models shown, only ModelLogger580 forwards it
        /// to its device.
        /// </summary>
        public virtual void ClearMem()
        {

        }
        #endregion Implementation of interface
        public virtual bool IsCorrectPassword(string password)
        {
            throw new NotImplementedException();
        }
    }
}
