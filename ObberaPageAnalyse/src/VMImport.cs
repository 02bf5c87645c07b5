/*
 * View model of the import panel that holds import history items keyed by Guid and the device and
 * import details the view binds to. Each setter stores its value and raises PropertyChanged under
 * the property's own name. ImportFileName also turns null into an empty string and starts as one,
 * so it never returns null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SydaTia;

namespace Obbera.Page
{
    public class VMImport : ViewModelBase
    {
        /// <summary>
        /// Created in the constructor and exposed by reference. Adding or removing items raises no
        /// change notification, because Dictionary does not implement INotifyCollectionChanged.
        /// </summary>
        private Dictionary<Guid, VMImportHistoryItem> _historyItems;
        private string _importFileName = "";

        public VMImport()
        {
            _historyItems = new Dictionary<Guid, VMImportHistoryItem>();
        }

        public Dictionary<Guid, VMImportHistoryItem> HistoryItems { get { return _historyItems; } }

        private String _importButtonToolTip;
        /// <summary>
        /// Tooltip of the import button (device)
        /// </summary>
        public String ImportButtonToolTip
        {
            get { return _importButtonToolTip; }
            set
            {
                _importButtonToolTip = value;

                OnPropertyChanged("ImportButtonToolTip");
            }
        }

        private bool _importButtonToolTipEnabled;
        /// <summary>
        /// Enable the import button (device)
        /// </summary>
        public bool ImportButtonToolTipEnabled
        {
            get { return _importButtonToolTipEnabled; }
            set
            {
                _importButtonToolTipEnabled = value;

                OnPropertyChanged("ImportButtonToolTipEnabled");
            }
        }

        private bool _importButtonEnabled;
        /// <summary>
        /// Enable the import button
        /// </summary>
        public bool ImportButtonEnabled
        {
            get { return _importButtonEnabled; }
            set
            {
                _importButtonEnabled = value;

                OnPropertyChanged("ImportButtonEnabled");
            }
        }

        /// <summary>
        /// File name of the buffer backup
        /// </summary>
        public string ImportFileName
        {
            get { return _importFileName; }
            set
            {
                // Setting null and then reading returns "", so callers can use the name without a
                // null check.
                if (value == null)
                {
                    _importFileName = "";
                }
                else
                {
                    _importFileName = value;
                }

                OnPropertyChanged("ImportFileName");
            }
            
        }

        /// <summary>
        /// Unlike ImportFileName, the device fields keep null exactly as given.
        /// </summary>
        private string _deviceName;

        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                _deviceName = value;

                OnPropertyChanged("DeviceName");
            }
        }

        private string _deviceID;

        public string DeviceID
        {
            get { return _deviceID; }
            set
            {
                _deviceID = value;

                OnPropertyChanged("DeviceID");
            }
        }

        private string _deviceImage;

        /// <summary>
        /// Image of the selected device
        /// </summary>
        public string DeviceImage
        {
            get { return _deviceImage; }
            set
            {
                _deviceImage = value;

                OnPropertyChanged("DeviceImage");
            }
        }

        private string _measuringLocation;

        public string MeasuringLocation
        {
            get { return _measuringLocation; }
            set
            {
                _measuringLocation = value;

                OnPropertyChanged("MeasuringLocation");
            }
        }

        private int _numberRecords;

        public int NumberRecords
        {
            get { return _numberRecords; }
            set
            {
                _numberRecords = value;

                OnPropertyChanged("NumberRecords");
            }
        }

        /// <summary>
        /// Held as a WPF Visibility rather than a bool, so the view can bind it directly to an
        /// element's Visibility.
        /// </summary>
        private Visibility numberMeasurementSupported;

        public Visibility NumberMeasurementSupported
        {
            get { return numberMeasurementSupported; }
            set { numberMeasurementSupported = value;
            OnPropertyChanged("NumberMeasurementSupported");
            }
        }
    }
}
