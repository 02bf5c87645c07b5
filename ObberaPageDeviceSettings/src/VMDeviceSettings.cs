using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// Everything the device pages show: the connect list, the status and the configuration of the
    /// connected logger, and which logger operations are offered.
    /// </summary>
    public class VMDeviceSettings : ViewModelBase
    {
        public VMDeviceSettings()
        {
            ConnectedLoggers = new VMConnectedLoggers();
            Status = new VMStatus();
            Configuration = new VMConfiguration();
        }

        public VMConnectedLoggers ConnectedLoggers { get; private set; }
        public VMStatus Status { get; private set; }
        public VMConfiguration Configuration { get; private set; }

        bool _storeToDeviceEnabled;
        public bool StoreToDeviceEnabled
        {
            get { return _storeToDeviceEnabled; }
            set { _storeToDeviceEnabled = value; OnPropertyChanged("StoreToDeviceEnabled"); }
        }

        bool _loadFromDeviceEnabled;
        public bool LoadFromDeviceEnabled
        {
            get { return _loadFromDeviceEnabled; }
            set { _loadFromDeviceEnabled = value; OnPropertyChanged("LoadFromDeviceEnabled"); }
        }

        bool _startMeasuringEnabled;
        public bool StartMeasuringEnabled
        {
            get { return _startMeasuringEnabled; }
            set { _startMeasuringEnabled = value; OnPropertyChanged("StartMeasuringEnabled"); }
        }

        bool _stopMeasuringEnabled;
        public bool StopMeasuringEnabled
        {
            get { return _stopMeasuringEnabled; }
            set { _stopMeasuringEnabled = value; OnPropertyChanged("StopMeasuringEnabled"); }
        }

        bool _notPasswordProtectedButton;
        /// <summary>
        /// False while the logger is password protected and no correct password was given.
        /// </summary>
        public bool NotPasswordProtectedButton
        {
            get { return _notPasswordProtectedButton; }
            set { _notPasswordProtectedButton = value; OnPropertyChanged("NotPasswordProtectedButton"); }
        }
    }
}
