using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;

namespace HAL_Logger
{
    public class SerialPortsChangedEventArgs : EventArgs
    {
        public SerialPortsChangedEventArgs(List<String> added, List<String> removed)
        {
            this.Added = added;
            this.Removed = removed;
        }

        public List<string> Added { get; private set; }
        public List<string> Removed { get; private set; }
    }

    public class SerialDeviceWatcher
    {
        private const int WM_DEVICECHANGE = 0x219;
        const int DBT_DEVICEARRIVAL = 0x8000;
        const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        static SerialDeviceWatcher _instance;

        /// <summary>
        /// Snapshot taken when the instance is created, so the first event reports changes since
        /// then.
        /// </summary>
        private readonly List<string> _serialPorts = SerialPort.GetPortNames().OrderBy(a => a).ToList();

        public static SerialDeviceWatcher Instance
        {
            get
            {
                return _instance ?? (_instance = new SerialDeviceWatcher());
            }

        }

        private SerialPortsChangedEventHandler SerialPortsChangedHandler = delegate { };

        public event SerialPortsChangedEventHandler SerialPortsChanged
        {
            add { SerialPortsChangedHandler += value; }
            remove { SerialPortsChangedHandler -= value; }
        }

        private void UpdateSerialPortsList()
        {
            // get the available serial port names and determine the changes since the last raised event
            var currentSerialPorts = SerialPort.GetPortNames().OrderBy(a => a).ToList();
            // Compares names case-sensitively. After the updates below, new names are appended, so
            // _serialPorts is no longer sorted; Except does not rely on order.
            var addedDevices = new List<string>(currentSerialPorts.Except(_serialPorts));
            var removedDevices = new List<string>(_serialPorts.Except(currentSerialPorts));

            // update the list storing the current serial port names with the same as provides by the windows
            removedDevices.ForEach(a => _serialPorts.Remove(a));
            addedDevices.ForEach(a => _serialPorts.Add(a));

            // create arguments for the event to send
            var arg = new SerialPortsChangedEventArgs(addedDevices, removedDevices);
            // the handler is never null, it is initialized with an empty delegate
            SerialPortsChangedHandler(this, arg);
        }

        /// <summary>
        /// Fits the WPF HwndSourceHook signature. It never sets handled and returns zero, so other
        /// hooks still see the message. It reacts to arrival or removal of any device, so an event
        /// can carry two empty lists.
        /// </summary>
        public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_DEVICECHANGE)
            {
                if ((int)wParam == DBT_DEVICEREMOVECOMPLETE || (int)wParam == DBT_DEVICEARRIVAL)
                {
                    UpdateSerialPortsList();
                }
            }
            return IntPtr.Zero;
        }
    }
}
