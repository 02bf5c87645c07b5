/*
 * View model for the four localized shortcut button captions that PresenterHome fills after
 * building it. Each setter stores the value and raises OnPropertyChanged with its own property
 * name so bound controls on the home page refresh.
 */
using System;
using SydaTia;

namespace Obbera.Page
{
    public class VMHome : ViewModelBase
    {
        #region Attributes
        private string _buttonDeviceConnectText;
        private string _buttonAnalyzeImportText;
        private string _buttonSettingsStatusText;
        private string _buttonDeviceSettingsText;

        #endregion 

        #region Constructor

        public VMHome()
        {

        }
        #endregion
        #region Properties

        /// <summary>
        /// The name passed to OnPropertyChanged must match the property name exactly for bindings
        /// to update; the event is raised on every set, even when the value is unchanged.
        /// </summary>
        public String ButtonDeviceConnectText
        {
            get { return _buttonDeviceConnectText; }
            set { _buttonDeviceConnectText = value; this.OnPropertyChanged("ButtonDeviceConnectText"); }
        }

        public String ButtonAnalyzeImportText
        {
            get { return _buttonAnalyzeImportText; }
            set { _buttonAnalyzeImportText = value; this.OnPropertyChanged("ButtonAnalyzeImportText"); }
        }

        public String ButtonSettingsStatusText
        {
            get { return _buttonSettingsStatusText; }
            set { _buttonSettingsStatusText = value; this.OnPropertyChanged("ButtonSettingsStatusText"); }
        }

        public String ButtonDeviceSettingsText
        {
            get { return _buttonDeviceSettingsText; }
            set { _buttonDeviceSettingsText = value; this.OnPropertyChanged("ButtonDeviceSettingsText"); }
        }


        #endregion
    }
}
