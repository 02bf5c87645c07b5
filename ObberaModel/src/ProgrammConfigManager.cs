using System;
using SydaTia;
using REP_Logger;
using System.IO;

namespace Obbera.Model
{
    /// <summary>
    /// Lazily created singleton holding the program configuration file path and cached data.
    /// </summary>
    public class ProgrammConfigManager
    {
        #region Singleton
        private static ProgrammConfigManager _instance;    // singleton instance
        #endregion Singleton

        #region Attributes
        /// <summary>
        /// The repository instance
        /// </summary>
        private ProgrammConfigRepository _repository;
        private string _fileName; // settings file name
        private ProgrammConfig _data;       // programm configuration
        #endregion Attributes

        #region Constructor and Instance
        /// <summary>
        /// Constructor
        /// </summary>
        private ProgrammConfigManager()
        {
            _repository = new ProgrammConfigRepository();

            // set file name
            String tmpSpecialDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // Shares this folder with ProgrammSettingsManager, but uses a different file name.
            tmpSpecialDir += "\\Obbera\\ComSoftBasic\\";
            if (!Directory.Exists(tmpSpecialDir))
            {
                Directory.CreateDirectory(tmpSpecialDir);
            }
            // The folder exists before any read or write, because it is created on first Instance
            // access.
            _fileName = tmpSpecialDir + "ComSoftBasicConfig.xml";
        }

        /// <summary>
        /// Provides global access to the singleton instance
        /// </summary>
        /// <returns>
        /// This//	never returns null (but might create a new instance)
        /// </returns>
        public static ProgrammConfigManager Instance
        {
            get
            {
                // If the constructor throws, for example because the folder cannot be created,
                // _instance stays null and the next access retries.
                if (_instance == null)
                {
                    _instance = new ProgrammConfigManager();
                }
                return _instance;
            }
        }
        #endregion Constructor and Instance

        #region Configuration file
        /// <summary>
        /// Access the programm configuration data
        /// </summary>
        public ProgrammConfig Data
        {
            get{
                // Read from disk only on first access. Later changes to the file are not seen
                // until restart.
                if (_data == null)
                {
                    _data = _repository.ReadConfigurationData(_fileName);
                }
                return _data;}
        }

        /// <summary>
        /// Stores the current configuration to the configuration file
        /// </summary>
        public bool Save()
        {
           // Writes whatever instance Data last cached and returns the repository's result.
           return _repository.WriteConfigurationData(_fileName, _data);
        }
        #endregion Configuration file

        #region Helper methods
        /// <summary>
        /// Check if tryonly option is on.
        /// </summary>
        public static bool IsTryOnly
        {
            get
            {
                // The program path comes first, so a path with spaces does not shift the option.
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length > 1)
                {
                    // True only when the second token is exactly "tryonly", case-sensitive.
                    if (args[1] == "tryonly")
                        return true;
                }
                return false;
            }
        }
        #endregion Helper methods
    }

}
