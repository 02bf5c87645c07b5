/*
 * Bindable status of the connected logger. Each setter stores its value and raises PropertyChanged
 * with the property's name through ViewModelBase, so a bound view refreshes. Counts and battery
 * levels are kept as numbers, while texts such as MemoryPercent, MemoryLastsFor and Interval
 * arrive already formatted as strings. The Visibility properties let the view hide fields that a
 * logger does not support. CurrentValues is created once in the constructor, so a view stays bound
 * to the same collection and sees its items change.
 */
using System.Collections.ObjectModel;
using System.Windows;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The status of the connected logger as read by the last ReadModel.
    /// </summary>
    public class VMStatus : ViewModelBase
    {
        public VMStatus()
        {
            // The property has a private setter, so the collection is assigned only here. Adding
            // or removing items raises CollectionChanged, and the view needs no property
            // notification for that.
            CurrentValues = new ObservableCollection<VMSettingsMeasurand>();
        }

        public ObservableCollection<VMSettingsMeasurand> CurrentValues { get; private set; }

        string _deviceName;
        public string DeviceName
        {
            get { return _deviceName; }
            // Every assignment raises PropertyChanged, even when the value has not changed. The
            // string passed must match the property name exactly, or bindings will not update.
            set { _deviceName = value; OnPropertyChanged("DeviceName"); }
        }

        string _deviceIdent;
        public string DeviceIdent
        {
            get { return _deviceIdent; }
            set { _deviceIdent = value; OnPropertyChanged("DeviceIdent"); }
        }

        string _firmwareVersion;
        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
            set { _firmwareVersion = value; OnPropertyChanged("FirmwareVersion"); }
        }

        string _mode;
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; OnPropertyChanged("Mode"); }
        }

        int _numberOfProtocols;
        public int NumberOfProtocols
        {
            get { return _numberOfProtocols; }
            set { _numberOfProtocols = value; OnPropertyChanged("NumberOfProtocols"); }
        }

        /// <summary>
        /// Three battery fields sit side by side: the raw remaining amount, a display text and a
        /// percentage. Nothing here keeps them consistent, so whoever sets one must set the others.
        /// </summary>
        int _batRemaining;
        public int BatRemaining
        {
            get { return _batRemaining; }
            set { _batRemaining = value; OnPropertyChanged("BatRemaining"); }
        }

        string _batRemaining_Text;
        public string BatRemaining_Text
        {
            get { return _batRemaining_Text; }
            set { _batRemaining_Text = value; OnPropertyChanged("BatRemaining_Text"); }
        }

        int _batRemainingInPercent;
        public int BatRemainingInPercent
        {
            get { return _batRemainingInPercent; }
            set { _batRemainingInPercent = value; OnPropertyChanged("BatRemainingInPercent"); }
        }

        int _numberOfChannels;
        public int NumberOfChannels
        {
            get { return _numberOfChannels; }
            set { _numberOfChannels = value; OnPropertyChanged("NumberOfChannels"); }
        }

        /// <summary>
        /// Visibility lets XAML bind these fields without a converter. Until set, it is Visible,
        /// because Visible is the zero value of the enum.
        /// </summary>
        Visibility _numberMeasurementSupported;
        public Visibility NumberMeasurementSupported
        {
            get { return _numberMeasurementSupported; }
            set { _numberMeasurementSupported = value; OnPropertyChanged("NumberMeasurementSupported"); }
        }

        int _numberMeasurementValues;
        public int NumberMeasurementValues
        {
            get { return _numberMeasurementValues; }
            set { _numberMeasurementValues = value; OnPropertyChanged("NumberMeasurementValues"); }
        }

        Visibility _measurementNumberVisibility;
        public Visibility MeasurementNumberVisibility
        {
            get { return _measurementNumberVisibility; }
            set { _measurementNumberVisibility = value; OnPropertyChanged("MeasurementNumberVisibility"); }
        }

        /// <summary>
        /// Like the other Visibility properties, this stays Visible until a caller sets it to
        /// Collapsed or Hidden.
        /// </summary>
        Visibility _currentValuesSupported;
        public Visibility CurrentValuesSupported
        {
            get { return _currentValuesSupported; }
            set { _currentValuesSupported = value; OnPropertyChanged("CurrentValuesSupported"); }
        }

        int _nrOfReadings;
        public int NrOfReadings
        {
            get { return _nrOfReadings; }
            set { _nrOfReadings = value; OnPropertyChanged("NrOfReadings"); }
        }

        int _usageStorage;
        /// <summary>
        /// UsageStorage is a number, while MemoryPercent below is a ready-made text. The two are
        /// independent and are not derived from each other.
        /// </summary>
        public int UsageStorage
        {
            get { return _usageStorage; }
            set { _usageStorage = value; OnPropertyChanged("UsageStorage"); }
        }

        string _memoryPercent;
        public string MemoryPercent
        {
            get { return _memoryPercent; }
            set { _memoryPercent = value; OnPropertyChanged("MemoryPercent"); }
        }

        Visibility _memoryLastsSupported;
        public Visibility MemoryLastsSupported
        {
            get { return _memoryLastsSupported; }
            set { _memoryLastsSupported = value; OnPropertyChanged("MemoryLastsSupported"); }
        }

        string _memoryLastsFor;
        public string MemoryLastsFor
        {
            get { return _memoryLastsFor; }
            set { _memoryLastsFor = value; OnPropertyChanged("MemoryLastsFor"); }
        }

        string _memoryLastsUntil;
        public string MemoryLastsUntil
        {
            get { return _memoryLastsUntil; }
            set { _memoryLastsUntil = value; OnPropertyChanged("MemoryLastsUntil"); }
        }

        int _capacityPerChannel;
        public int CapacityPerChannel
        {
            get { return _capacityPerChannel; }
            set { _capacityPerChannel = value; OnPropertyChanged("CapacityPerChannel"); }
        }

        string _dateTimeLastRead;
        /// <summary>
        /// Kept as text, so the caller decides the date format and culture before assigning it.
        /// </summary>
        public string DateTimeLastRead
        {
            get { return _dateTimeLastRead; }
            set { _dateTimeLastRead = value; OnPropertyChanged("DateTimeLastRead"); }
        }

        string _interval;
        public string Interval
        {
            get { return _interval; }
            set { _interval = value; OnPropertyChanged("Interval"); }
        }
    }
}
