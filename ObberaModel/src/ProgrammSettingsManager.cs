using System;
using REP_Logger;
using SydaTia;
using System.IO;
using System.Windows.Forms;

namespace Obbera.Model
{
    /// <summary>
    /// Internal singleton. All per-instrument settings go to one file, ComSoftBasicSettings.xml, in
    /// the same folder as the program configuration.
    /// </summary>
    class ProgrammSettingsManager
    {
        #region Singleton
        private static ProgrammSettingsManager _instance;    // singleton instance
        #endregion Singleton

        #region Attributes
        /// <summary>
        /// The repository instance
        /// </summary>
        private IRepository _irepository;
        #endregion Attributes

        #region Constructor and Instance
        /// <summary>
        /// Constructor
        /// </summary>
        private ProgrammSettingsManager()
        {
            // The repository's file name is set once below, and every read, store and remove
            // afterwards uses that file.
            _irepository = new Repository();

            // set file name
            String tmpSpecialDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // Path is built by concatenation, so the trailing backslash is needed before the file
            // name is appended.
            tmpSpecialDir += "\\Obbera\\ComSoftBasic\\";
            if (!Directory.Exists(tmpSpecialDir))
            {
                Directory.CreateDirectory(tmpSpecialDir);
            }
            _irepository.FileName = tmpSpecialDir + "ComSoftBasicSettings.xml";
        }

        /// <summary>
        /// Provides global access to the singleton instance
        /// </summary>
        /// <returns>
        /// This//	never returns null (but might create a new instance)
        /// </returns>
        public static ProgrammSettingsManager Instance
        {
            get
            {
                // A constructor exception propagates to the caller and leaves _instance null, so
                // the next access tries again.
                if (_instance == null)
                {
                    _instance = new ProgrammSettingsManager();
                }
                return _instance;
            }
        }
        #endregion Constructor and Instance

        #region Configuration file
        /// <summary>
        /// Access a logger's stored settings data
        /// </summary>
        /// <param name="type">the instrument type</param>
        /// <param name="name">the instrument name</param>
        /// <param name="deviceType">the imstrument model</param>
        public LoggerTemplateBase ReadSettingsData(Type type, string name, string deviceType)
        {
            // The lookup key is type, name and deviceType together. The result comes straight from
            // the repository.
            return _irepository.ReadSettingsData(type, name, deviceType);
        }

        /// <summary>
        /// Write a logger's settings data
        /// </summary>
        /// <param name="settings">the logger's settings</param>
        /// <param name="name">the logger's name</param>
        /// <param name="deviceType">the logger's model</param>
        public bool StoreSettingsData(LoggerTemplateBase settings, string name, string deviceType)
        {
            return _irepository.StoreSettingsData(settings, name, deviceType);
        }

       /// <summary>
        /// Delete stored data from a logger's settings file
        /// </summary>
        /// <param name="type">the instrument type</param>
        /// <param name="name">the instrument name</param>
        /// <param name="deviceType">the imstrument model</param>
        public bool RemoveSettingsData(Type type, string name, string deviceType)
        {
            return _irepository.RemoveSettingsData(type, name, deviceType);
        }
        #endregion Configuration file
    }
}
