using System;
using System.Collections.Generic;
using System.Linq;

using  SydaTia;
using  TeldaNor;

namespace Obbera.Model
{
    /// <summary>
    /// Operations shared by the per-family models and by ModelLogger, which forwards each call to
    /// its current model.
    /// </summary>
    public interface IModelLoggerBase
    {
        #region .: Logger operations :.

        ///<summary>
        ///read configuration data of logger. returns a ILoggerSettings object containing the data.
        ///This ILoggerSettings object can be passed to StoreLoggerConfiguration method.
        ///</summary>
        ///<example>
        /// it is possible to first read ILoggerSettings object (ILoggerSettings settings =
        /// LoggerReadLoggerConfiguration()) afterwards it is possible to
        /// modify some settings (e.g. settings.Interval = 30) and pass the modified settings object back to the logger
        /// (e.g. LoggerWriteLoggerConfiguration(settings)).
        ///</example>
        bool StoreConfigurationDataToLogger(LoggerSettingsBase settings);
        /// <summary>
        /// Returns a blank settings object of the current family's type.
        /// </summary>
        LoggerSettingsBase CreateEmptyLoggerSettings();
        /// <summary>
        /// Settings read here can be edited and passed back to StoreConfigurationDataToLogger. Both
        /// families shown set BatRemainingUnit to percent.
        /// </summary>
        LoggerSettingsBase ReadConfigurationDataFromLogger();

        /// <summary>
        /// Imports the measurement points and the logger configuration data from the logger. after the import is
        /// completed, the completedEvent is triggered. The measurement can be acessed via a call to
        /// DataImportComplete(object sender, MeasurementReadyForDisplayEventArgs e)  which is an event the Controller class is 
        /// subscribed to
        /// example: this._LoggerController.LoggerModel.ImportDataCompletedEvent += 
        /// new EventHandler(snapshotModel.DataImportComplete);
        /// </summary>
        /// <exception cref="Exception">is thrown if something goes wrong</exception>
        /// <seealso cref="CanWriteData()"/>
        /// <seealso cref="CanLoadData()"/>
        /// <seealso cref="SydaTia.LoggerMode"/>
        /// <returns></returns>
        ProtocolMeasurement ImportDataFromLogger();

        /// <summary>
        /// Imports the measurement points and the logger configuration data from the logger. after the import is
        /// completed, the completedEvent is triggered. The measurement can be acessed via a call to
        /// DataImportComplete(object sender, MeasurementReadyForDisplayEventArgs e)  which is an event the Controller class is 
        /// subscribed to
        /// example: this._LoggerController.LoggerModel.ImportDataCompletedEvent += 
        /// new EventHandler(snapshotModel.DataImportComplete);
        /// </summary>
        /// <exception cref="Exception">is thrown if something goes wrong</exception>
        /// <seealso cref="CanWriteData()"/>
        /// <seealso cref="CanLoadData()"/>
        /// <seealso cref="SydaTia.LoggerMode"/>
        /// <returns></returns>
        ProtocolMeasurement ImportDataFromLogger(Action<short,short> action);

        /// <summary>
        /// Import of data can be divided into readout of configuration data, readout of measurement points and livedata.
        /// The third task can be very long. CanImportData returns true if this is the case for the actual model and therefore dialogs
        /// or progress bar or something else should be showed.
        /// </summary>
        /// <returns>returns true if import of data takes long time. Dialog with progress should be shown.</returns>
        bool CanImportDataWithProgress();

        /// <summary>
        /// This event is triggered always when completed
        /// </summary>
        event EventHandler<EventArgs> ImportDataCompletedEvent;

        ///<summary>
        /// Starts a measurement within the logger
        ///</summary>
        void StartMeasuring();
        ///<summary>
        /// stops a measurement within the logger
        ///</summary>
        void StopMeasuring();

        /// <summary>
        /// returns true if Configuration Data can be written to Logger
        /// </summary>
        /// <returns></returns>
        bool CanWriteData();

        /// <summary>
        /// returns true if Configuration Data can be read from Logger
        /// </summary>
        /// <returns></returns>
        bool CanLoadData();

        /// <summary>
        /// returns true if Logger is in WAIT mode, the method that prepares the registration has to be called first
        /// </summary>
        /// <returns></returns>
        bool CanStartMeasuring();

        /// <summary>
        /// returns true if Logger is in registration mode
        /// </summary>
        /// <returns></returns>
        bool CanStopMeasuring();

        /// <summary>
        /// The memory of the logger is cleared.
        /// </summary>
        void ClearMem();

        /// <summary>
        /// Templates are addressed by name and deviceType together.
        /// </summary>
        LoggerTemplateBase ReadSettingsData(string name, string deviceType);
        bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType);
        bool RemoveSettingsData(string name, string deviceType);
        List<string> GetTemplateNames(string deviceType);
        LoggerTemplateBase GetLoggerTemplate();

        #endregion

        /// <summary>
        /// ModelLogger returns false when no logger is set instead of throwing.
        /// </summary>
        bool Connect();

        void Disconnect();

        /// <summary>
        /// The 174 model throws NotSupportedException. The 175/177 model stores the range with
        /// today's date.
        /// </summary>
        void SetTempRange(string tempRange);

        bool IsCorrectPassword(string password);
    }
}
