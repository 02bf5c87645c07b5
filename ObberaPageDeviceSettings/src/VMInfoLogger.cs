using System;
using System.Collections.ObjectModel;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// One entry of the connect list: a USB logger that was plugged in, or a place holder for a
    /// logger on a serial port.
    /// </summary>
    public class VMInfoLogger : ViewModelBase
    {
        /// <summary>
        /// The serial ports of this computer, shared by all entries.
        /// </summary>
        static readonly ObservableCollection<string> _serialPorts = new ObservableCollection<string>();

        /// <summary>
        /// Brings the shared port list in line with the ports present now. Ports that stay are kept
        /// in place, so a port chosen in the list stays chosen.
        /// </summary>
        public static void UpdateSerialPortsList()
        {
            string[] present = System.IO.Ports.SerialPort.GetPortNames();
            Array.Sort(present);
            for (int i = _serialPorts.Count - 1; i >= 0; i--)
            {
                if (Array.IndexOf(present, _serialPorts[i]) < 0)
                    _serialPorts.RemoveAt(i);
            }
            foreach (string port in present)
            {
                if (!_serialPorts.Contains(port))
                    _serialPorts.Add(port);
            }
        }

        bool _connected;
        public bool Connected
        {
            get { return _connected; }
            set { _connected = value; OnPropertyChanged("Connected"); }
        }

        string _connectionText;
        public string ConnectionText
        {
            get { return _connectionText; }
            set { _connectionText = value; OnPropertyChanged("ConnectionText"); }
        }

        string _serialNumber;
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; OnPropertyChanged("SerialNumber"); }
        }

        string _imagePath;
        /// <summary>
        /// File name of the logger's picture among the ObberaModelLogger resources.
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set { _imagePath = value; OnPropertyChanged("ImagePath"); OnPropertyChanged("ImageUri"); }
        }

        public string ImageUri
        {
            get { return "pack://application:,,,/ObberaModelLogger;component/Resources/" + _imagePath; }
        }

        public int SerialPort { get; set; }

        /// <summary>
        /// The serial port chosen for this entry, e.g. "COM3".
        /// </summary>
        public string SerialPortString { get; set; }

        public ObservableCollection<string> SerialPorts
        {
            get { return _serialPorts; }
        }

        public ObservableCollection<string> SerialPortDevices { get; set; }

        public string Name { get; set; }
        public string PortType { get; set; }
        public string PortTypeText { get; set; }
        public string SerialPortNameText { get; set; }
        public string InterfaceIDText { get; set; }
        public string DevicePortNameText { get; set; }
        public LoggerConnectionPort PortTypeTemplateSelector { get; set; }
    }
}
