/*
 * Keeps the list of logger entries for device settings in step with USB plug events and serial
 * port removals, and connects or disconnects the one shared ModelLogger for a chosen entry. USB
 * plug-ins insert entries at the front of Model.Loggers, while Refresh adds three RS232 entries
 * once at the end. Connection is the public entry point: it disconnects every connected entry,
 * then builds a device-specific model through LoggerFactory and swaps it into ModelLogger before
 * connecting. Model, ResManager and ModelLogger are assigned from outside and used without null
 * checks. Connection state is mirrored into ContextInfo and announced through its events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using log4net;

using SydaTia;
using Obbera.Model;
using HAL_Logger;

namespace Obbera.Page
{
    public class ConnectedLoggersService : IConnectedLoggersService
    {
        /// <summary>
        /// Result of GetDeviceInfo: the display name, which is also the key LoggerFactory switches
        /// on, and a kind that decides whether a USB plug-in event creates an entry.
        /// </summary>
        private struct DeviceInfo
        {
            internal string Name;
            internal LoggerUSBEventArgumentType What;
        }

        /// <summary>
        /// The logger of this service
        /// </summary>
        private ILog Logger;

        /// <summary>
        /// Stored so the watcher built in the constructor stays referenced; it reports plug-ins
        /// with a type word and serial number, and unplugs with the serial number alone.
        /// </summary>
        private ObberaUSBDeviceWatcher _USBDevicesWatcher;

        public ConnectedLoggersService()
        {
            _USBDevicesWatcher = new ObberaUSBDeviceWatcher(OnLoggerPluggedIn, OnLoggerUnplugged);

            // Port removals arrive through the shared watcher singleton, and this is how a
            // connected entry is disconnected when its serial port disappears.
            SerialDeviceWatcher.Instance.SerialPortsChanged += SerialDeviceWatcher_SerialPortsChanged;
            Logger = LogManager.GetLogger(GetType().FullName);
        }

        private void SerialDeviceWatcher_SerialPortsChanged(object sender, SerialPortsChangedEventArgs e)
        {
            // Only the first entry and the first removed port are compared. USB plug-ins insert at
            // index 0, so that entry is the newest USB device when one exists, otherwise the first
            // RS232 entry. The entry stays in the list and is only disconnected.
            if(e.Removed.Count > 0 && Model.Loggers.Count > 0)
            {
                if (Model.Loggers[0].Connected == true && Model.Loggers[0].SerialPortString == e.Removed[0])
                {
                    Disconnect( Model.Loggers[0] );
                }
            }
        }

        /// <summary>
        /// Maps the low 16 bits of a USB type word to a name and kind. Types not listed throw
        /// ArgumentException, which OnLoggerPluggedIn catches so unknown devices are ignored.
        /// </summary>
        private DeviceInfo GetDeviceInfo(int id)
        {
          switch( id )
          {
            case 0x0013:
              return new DeviceInfo() { Name = "obbera 174-2010", What = LoggerUSBEventArgumentType.ObberaInstrumentPluggedIn };
            case 0x0019:
              return new DeviceInfo() { Name = "obbera 175/176", What = LoggerUSBEventArgumentType.ObberaInstrumentPluggedIn };
            case 0x0007:
              return new DeviceInfo() { Name = "obbera 174", What = LoggerUSBEventArgumentType.ObberaInstrumentRemoved };
            case 0x0001:
              return new DeviceInfo() { Name = "obbera 175/177", What = LoggerUSBEventArgumentType.ObberaInstrumentRemoved };
            case 0x0006:
              return new DeviceInfo() { Name = "obbera 580", What = LoggerUSBEventArgumentType.ObberaInstrumentRemoved };
            case 0x1033:
              return new DeviceInfo() { Name = "obbera 174-2024", What = LoggerUSBEventArgumentType.ObberaInstrumentPluggedIn };
                
            default:
              throw new ArgumentException("No logger found for type nr: " + id.ToString());
          }
        }

        /// <summary>
        /// Creates a disconnected USB entry for a known plug-in type and puts it first in
        /// Model.Loggers. dwType carries the device type in its low 16 bits, and for one type the
        /// high 16 bits carry a port number.
        /// </summary>
        private void OnLoggerPluggedIn(int dwType, int dwSn)
        {
            Logger.Debug("OnLoggerPluggedIn");

            try
            {
              // Example: dwType 0x00051033 gives id 0x1033 here, and the branch further down takes
              // SerialPort 5 from the upper half.
              int id = dwType & 0xFFFF;

              DeviceInfo info = GetDeviceInfo(id);

              if (String.IsNullOrEmpty(info.Name) == true)
              {
                  return;
              }

              if (info.What == LoggerUSBEventArgumentType.ObberaInstrumentRemoved)
              {
                // testos unplugged from USB are handled via Serial port watchers 
                return;                  
              }

              VMInfoLogger vmLogger = new VMInfoLogger();
              vmLogger.Connected = false;
              vmLogger.ConnectionText = Localize.GetText(ResManager, "Connect");
              vmLogger.SerialNumber = dwSn.ToString();
              vmLogger.PortTypeText = Localize.GetText(ResManager, "PortType") + ":";
              vmLogger.PortType = "USB";
              vmLogger.SerialPort = info.What == LoggerUSBEventArgumentType.ObberaInstrumentRemoved ? dwSn : 0;
              vmLogger.SerialPortNameText = info.What == LoggerUSBEventArgumentType.ObberaInstrumentRemoved ? "COM" + dwSn.ToString() : "";
              vmLogger.InterfaceIDText = Localize.GetText(ResManager, "InterfaceID") + ":";
              vmLogger.Name = info.Name;

              vmLogger.PortTypeTemplateSelector = LoggerConnectionPort.POST_USB;
              // Slashes become dashes, so a name "a/b" maps to "generica-b.png", the same generic
              // path that Connect and Disconnect rebuild.
              vmLogger.ImagePath = "generic" + info.Name.Replace("/", "-") + ".png";

              if (info.Name == "obbera 174-2024")
              {
                // The value is shifted and then truncated to 16 bits, so even a negative dwType
                // yields a port in 0..65535.
                vmLogger.SerialPort = (ushort)(dwType >> 16);
                Logger.Debug("vmLogger.SerialPort=" + vmLogger.SerialPort);
              }


              // Index 0 puts USB entries ahead of the RS232 placeholders and makes the newest one
              // the entry SerialDeviceWatcher_SerialPortsChanged checks.
              this.Model.Loggers.Insert(0, vmLogger);

            }
            catch (ArgumentException)
            {
                // unknown device type
            }
        }

        /// <summary>
        /// Handle unplugged logger.
        /// </summary>
        /// <param name="dwSn">The serial number</param>
        private void OnLoggerUnplugged(int dwSn)
        {
            // Entries are matched by the decimal serial-number text set at plug-in. Only the first
            // match is handled, and an unknown serial number does nothing.
            VMInfoLogger vmLogger = this.Model.Loggers.FirstOrDefault(a => a.SerialNumber == dwSn.ToString());

            if (vmLogger != null)
            {
                // Disconnecting before removal keeps the shared ModelLogger and ContextInfo from
                // going on reporting a device whose entry is gone.
                if (vmLogger.Connected == true)
                {
                    Disconnect(vmLogger);
                }
                this.Model.Loggers.Remove(vmLogger);
            }
        }

        #region IConnectedLoggersService Members

        #region Properties
        /// <summary>
        /// Holds the entry list bound to the view. Every handler dereferences it without a check,
        /// so it must be assigned before Refresh or any watcher event uses it.
        /// </summary>
        public VMConnectedLoggers Model { get; set; }

        /// <summary>
        /// Source passed to Localize.GetText for button and label texts, both when entries are
        /// built and when their connection state changes.
        /// </summary>
        public System.Resources.ResourceManager ResManager { get; set; }
        
        /// <summary>
        /// The one model logger shared by all entries. Connect casts it to ModelLogger to swap its
        /// device, so it must be of that type.
        /// </summary>
        public IModelLoggerBase ModelLogger { get; set; }
        #endregion

        #region Methods
        #region Initialize()
        /// <summary>
        /// Initializes all the model loggers.
        /// </summary>
        private void Initialize()
        {
            // The serial port list is refreshed before the placeholders read SerialPorts to pick
            // their default port.
            VMInfoLogger.UpdateSerialPortsList();
            AddPlaceholders();
        }

        /// <summary>
        /// Add placeholders for logger RS 232 connections
        /// </summary>
        private void AddPlaceholders()
        {

            //Obbera 174
            VMInfoLogger vm174 = new VMInfoLogger();
            vm174.Connected = false;
            vm174.ConnectionText = Localize.GetText(ResManager, "Connect");
            vm174.PortTypeTemplateSelector = LoggerConnectionPort.POST_RS232;
            vm174.PortTypeText = Localize.GetText(ResManager, "PortType") + ":";
            vm174.PortType = "RS232";
            vm174.SerialPortNameText = Localize.GetText(ResManager, "Connection") + ":";
            vm174.DevicePortNameText = Localize.GetText(ResManager, "LabelDevice") + ":";
            vm174.SerialPortDevices = new ObservableCollection<string> { "obbera 174" };
            vm174.Name = "obbera 174";
            vm174.ImagePath = "generic" + "obbera 174".Replace("/", "-") + ".png";
            

            // All three RS232 entries start on the first listed port. When no port is listed they
            // start on an empty string, which GetComNumber later turns into -1.
            string defaultSerialPort = vm174.SerialPorts.Count > 0 ? vm174.SerialPorts.First() : String.Empty;
            vm174.SerialPortString = defaultSerialPort;

            // 175 / 177
            VMInfoLogger vm175_177 = new VMInfoLogger();
            vm175_177.Connected = false;
            vm175_177.ConnectionText = Localize.GetText(ResManager, "Connect");
            vm175_177.PortTypeTemplateSelector = LoggerConnectionPort.POST_RS232;
            vm175_177.PortTypeText = Localize.GetText(ResManager, "PortType") + ":";
            vm175_177.PortType = "RS232";
            vm175_177.SerialPortNameText = Localize.GetText(ResManager, "Connection") + ":";
            vm175_177.DevicePortNameText = Localize.GetText(ResManager, "LabelDevice") + ":";
            vm175_177.SerialPortDevices = new ObservableCollection<string> { "obbera 175/177" };
            vm175_177.Name = "obbera 175/177";
            vm175_177.ImagePath = "generic" + "obbera 175/177".Replace("/", "-") + ".png";
            vm175_177.SerialPortString = defaultSerialPort;

            // 580
            VMInfoLogger vm580 = new VMInfoLogger();
            vm580.Connected = false;
            vm580.ConnectionText = Localize.GetText(ResManager, "Connect");
            vm580.PortTypeTemplateSelector = LoggerConnectionPort.POST_RS232;
            vm580.PortTypeText = Localize.GetText(ResManager, "PortType") + ":";
            vm580.PortType = "RS232";
            vm580.SerialPortNameText = Localize.GetText(ResManager, "Connection") + ":";
            vm580.DevicePortNameText = Localize.GetText(ResManager, "LabelDevice") + ":";
            vm580.SerialPortDevices = new ObservableCollection<string> { "obbera 580" };
            vm580.Name = "obbera 580";
            vm580.ImagePath = "generic" + "obbera 580".Replace("/", "-") + ".png";
            vm580.SerialPortString = defaultSerialPort;

            // Appended after any USB entries already inserted at the front.
            this.Model.Loggers.Add(vm174);
            this.Model.Loggers.Add(vm175_177);
            this.Model.Loggers.Add(vm580);
        }
        #endregion

        #region Refresh()

        private bool _initialized;

        /// <summary>
        /// Builds the RS232 entries only on the first call. Later calls do nothing, so repeated
        /// refreshes do not duplicate them.
        /// </summary>
        public void Refresh()
        {
            if (_initialized == false)
            {
                Initialize();
                _initialized = true;
            }
        }
        #endregion

        #region Connection()
        /// <param name="vm"></param>
        public void Connection(VMInfoLogger vm)
        {
            if (vm.Connected == true) // Logger is connected, so 'connection' button gets 'disconnect' 
            {
                Disconnect(vm);
            }
            else // Logger could be anything
            {
                //Disconnect first!
                foreach (VMInfoLogger vmLogger in this.Model.Loggers)
                {
                    // Only one entry may be connected because all entries share ModelLogger.
                    // Connecting another entry therefore tears down the current connection first.
                    if (vmLogger.Connected == true)
                    {
                        Disconnect(vmLogger);
                    }
                }

                Connect(vm);
            }
        }
        #endregion

        #region Connect()
        /// <param name="vm"></param>
        private void Connect(VMInfoLogger vm)
        {
            // Does nothing for an entry that is already connected. Otherwise it creates a device
            // model from the entry name, installs it in the shared ModelLogger, configures it and
            // connects. Both success and failure are written to ContextInfo and announced.
            if (vm.Connected == false)
            {
                // An unknown name throws here, before the try block below, so the exception
                // reaches the caller of Connection.
                ModelLoggerBase newModelLogger = LoggerFactory(vm.Name);
                ((ModelLogger)ModelLogger).ChangeLoggerTo(newModelLogger);

                //set Com-Port of logger if communication is serial
                if (newModelLogger is IModelLoggerSerial)
                {
                    // In emulation the entry gets a fixed port value and the emulated serial
                    // number, and that number later becomes USBSerialNumber and DeviceID.
                    if (HAL_Logger.EmulationInfo.IsActive == true)
                    {
                        vm.SerialPort = 999;
                        vm.SerialNumber = HAL_Logger.EmulationInfo.SerialNumber;

                        //first create 175 logger and establish a connection 
                        //this will initialize logger configuration
                        newModelLogger = LoggerFactory("ObberaLoggerEmulation175");
                        ((ModelLogger)ModelLogger).ChangeLoggerTo(newModelLogger);

                        //this line will initialize the emulation logger
                        ModelLogger.Connect();
                        ModelLogger.Disconnect();


                        //second: create a logger now that matches the emulation device type
                        newModelLogger = LoggerFactory("ObberaLoggerEmulation175");
                        ((ModelLogger)ModelLogger).ChangeLoggerTo(newModelLogger);


                        // DeviceType is taken from the emulated instrument and announced, so
                        // listeners see the emulated model before the connect below.
                        ContextInfo.GetInstance().DeviceType = HAL_Logger.EmulationInfo.Instrument.Type;
                        ContextInfo.GetInstance().CallDeviceModelChangedEvent(this);
                    }
                    else
                    {
                        // An RS232 entry names its port only as text, e.g. "COM3".
                        if (vm.PortTypeTemplateSelector == LoggerConnectionPort.POST_RS232)
                            vm.SerialPort = GetComNumber(vm.SerialPortString);
                        ((IModelLoggerSerial)newModelLogger).ComPort = (short)vm.SerialPort;

                        // Only this model type is hooked for data recovery, which is forwarded
                        // through DataRecoveryEvent. A USB entry keeps the SerialPort set at
                        // plug-in, and an unparsable RS232 port gives -1.
                        var dr = newModelLogger as ModelLogger175_177;
                        if (dr != null)
                        {
                            dr.DataRecoveryEvent += CallDataRecoveryEventHandler;
                        }

                    }
                }
                // Set for serial and non-serial models alike. USB entries carry their plug-in
                // serial, and other entries carry whatever SerialNumber holds.
                newModelLogger.USBSerialNumber = vm.SerialNumber;

                try
                {
                    // DeviceID is published before connecting, so it stays set even when the
                    // connect fails.
                    ContextInfo.GetInstance().DeviceID = vm.SerialNumber;


                    // This reaches the device model just installed by ChangeLoggerTo.
                    if (ModelLogger.Connect() == true)
                    {
                        Logger.Info("Established connection to " + vm.Name);
                        ContextInfo.GetInstance().IsConnected = true;
                        ContextInfo.GetInstance().CallDeviceChangedEvent(this);

                        vm.Connected = true;

                        vm.ConnectionText = Localize.GetText(ResManager, "Disconnect");
                        // After success the image is named from ContextInfo's device type rather
                        // than from the entry name.
                        vm.ImagePath = ContextInfo.GetInstance().DeviceType + ".png";
                    }
                    else
                    {
                        ContextInfo.GetInstance().IsConnected = false;
                        ContextInfo.GetInstance().CallDeviceChangedEvent(this);

                        Logger.Error("Failed to establish connection to " + vm.Name);
                        MessageBox.Show(Localize.GetText("ErrorConnectingDevice"));

                        // On failure the entry stays disconnected and falls back to its generic
                        // image.
                        string sFormattedName = vm.Name.Replace("/", "-");
                        vm.ImagePath = "generic" + sFormattedName + ".png";
                    }
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    // A COMException also closes the shared logger before it is reported. The
                    // general catch below does not close it.
                    string msg = Localize.GetText("ErrorConnectingDevice");
                    ContextInfo.GetInstance().IsConnected = false;
                    ContextInfo.GetInstance().CallDeviceChangedEvent(this);

                    ModelLogger.Disconnect();

                    MessageBox.Show(msg, Localize.GetText("Error"), MessageBoxButton.OK);
                }
                catch (Exception e)
                {
                    ContextInfo.GetInstance().IsConnected = false;
                    ContextInfo.GetInstance().CallDeviceChangedEvent(this);

                    // Connected stays false in both exception paths, so the entry still offers
                    // Connect.
                    Logger.ErrorFormat(e.Message + e.StackTrace);
                    MessageBox.Show(e.Message + e.StackTrace);
                }
            }
        }
        #endregion

        #region Disconnect()
        /// <param name="vm"></param>
        private void Disconnect(VMInfoLogger vm)
        {
            // Only acts on a connected entry. It closes the shared ModelLogger, whichever device
            // model is installed, resets the entry's text and image, and raises
            // LoggerDisconnected.
            if (vm.Connected == true)
            {
                try
                {
                    ModelLogger.Disconnect();

                    Logger.Info("Disconnected logger of type " + vm.Name);
                    ContextInfo.GetInstance().IsConnected = false;
                    ContextInfo.GetInstance().CallDeviceChangedEvent(this);

                    vm.Connected = false;
                    vm.ConnectionText = Localize.GetText(ResManager, "Connect");
                    string sFormattedName = vm.Name.Replace("/", "-");
                    vm.ImagePath = "generic" + sFormattedName + ".png";

                    CallLoggerDisconnected(this, new System.EventArgs());
                }
                catch (Exception e)
                {
                    // If closing throws, ContextInfo is marked disconnected, but the entry keeps
                    // Connected true and LoggerDisconnected is not raised.
                    ContextInfo.GetInstance().IsConnected = false;
                    ContextInfo.GetInstance().CallDeviceChangedEvent(this);
                    Logger.ErrorFormat(e.Message);
                    MessageBox.Show(e.Message);
                }
            }
        }
        #endregion

        #region LoggerFactory()
        /// <param name="loggerName"></param>
        /// <returns></returns>
        private ModelLoggerBase LoggerFactory(string loggerName)
        {

            // Each name that GetDeviceInfo or AddPlaceholders assigns has a case here. Any other
            // name is logged and throws NotImplementedException.
            switch (loggerName)
            {
                case "obbera 175/176":
                    return new ModelLogger175_176();

                case "obbera 175/177":
                    return new ModelLogger175_177();

                case "obbera 174":
                    return new ModelLogger174();

                case "obbera 174-2010":
                    return new ModelLogger174_2010();

                case "obbera 174-2024":
                    return new ModelLogger174_2024();

                case "obbera 580":
                    return new ModelLogger580();

                case "ObberaLoggerEmulation175":
                    // The emulation name picks a device model from EmulationInfo.DeviceFamilyType
                    // and wraps an emulation device in it. For any family other than this one,
                    // break leads on to the checks after the switch.
                    if (EmulationInfo.DeviceFamilyType == "obbera 174")
                    {
                        return new ModelLogger174(new ObberaLoggerEmulation175());
                    }
                    break;
                default:
                    Logger.Error("Unknown logger of type " + loggerName);
                    throw new NotImplementedException("Unknown logger");
            }

            if (EmulationInfo.DeviceFamilyType == "obbera 174-2010")
            {
                return new ModelLogger174_2010(new ObberaLoggerEmulation175());
            }

            if (EmulationInfo.DeviceFamilyType == "obbera 175/176")
            {
                return new ModelLogger175_176(new ObberaLoggerEmulation175());
            }

            // Any remaining family, including an unrecognized one, gets this model.
            return new ModelLogger175_177(new ObberaLoggerEmulation175());
        }
        #endregion

        #region GetComNumber()
        /// <param name="comPortName"></param>
        /// <returns></returns>
        private int GetComNumber(string comPortName)
        {
            // Examples: "COM3" gives 3, and null or empty gives -1. "COM" leaves empty text and
            // gives -1. Non-numeric text such as "COMx" makes Convert throw, which also gives -1.
            // Every occurrence of "COM" is removed, not only a prefix.
            try
            {
                if (String.IsNullOrEmpty(comPortName) == true)
                {
                    return - 1;
                }

                string tmp = comPortName.Replace("COM", "");
                if (tmp.Length > 0)
                {
                    return Convert.ToInt32(tmp);
                }
            }
            catch (Exception)
            {
                // not a valid port number
            }

            return -1;
        }
        #endregion

        #endregion
        #endregion

        #region IConnectedLoggersService Member

        /// <summary>
        /// Who listens to this will be informed if data recovery occurs on the logger
        /// </summary>
        public event EventHandler<EventArgs> DataRecoveryEvent;

        /// <summary>
        /// Resend the event that is fired from models
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="args">the original model args</param>
        protected virtual void CallDataRecoveryEvent(object sender, EventArgs args)
        {
            // With no subscribers the event is null and nothing happens. The sender passed on is
            // the model that raised recovery, not this service.
            if (DataRecoveryEvent != null)
            {
                DataRecoveryEvent(sender, args);
            }
        }

        /// <summary>
        /// Who listens to this will be informed if a logger was disconnected
        /// </summary>
        public event EventHandler<EventArgs> LoggerDisconnected;

        /// <summary>
        /// Trigger a loggerDisconnected event.
        /// </summary>
        /// <param name="sender">the sender of this event (usually this object)</param>
        /// <param name="args">event arguments, initialized with empty event args</param>
        protected virtual void CallLoggerDisconnected(object sender, EventArgs args)
        {
            // Raised only after a successful Disconnect; without subscribers it does nothing.
            if (LoggerDisconnected != null)
            {
                LoggerDisconnected(sender, args);
            }
        }

        /// <summary>
        /// Attached to models in Connect; it passes the model's sender and args on unchanged.
        /// </summary>
        protected virtual void CallDataRecoveryEventHandler(object sender, EventArgs args)
        {
            CallDataRecoveryEvent(sender, args);
        }
        #endregion

    }
}
