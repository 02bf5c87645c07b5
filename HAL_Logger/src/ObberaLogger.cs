using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using log4net;
using Obbera.Model;
using SydaTia;
using Tcddka;

namespace HAL_Logger
{
    /// <summary>
    /// Base of all logger drivers: the connection, the serial number of the opened logger, and
    /// the readout of its protocols through the Tcddka toolbox.
    /// </summary>
    public abstract class ObberaLogger : IObberaLogger
    {
        private bool _isConnected;
        private short _comPort;

        protected ObberaLogger()
        {
            Logger = LogManager.GetLogger(GetType().FullName);
            AbgeschaltetString = "abgeschaltet";
        }

        public event EventHandler<EventArgs> CompletedEvent;

        protected ILog Logger { get; private set; }

        /// <summary>
        /// Live channels and values of the opened logger; the readout puts its protocols here.
        /// </summary>
        protected Toolbox Toolbox { get; set; }

        /// <summary>
        /// Serial number of the logger opened by Connect.
        /// </summary>
        protected string Ident { get; set; }

        /// <summary>
        /// The probe name of a switched off channel.
        /// </summary>
        protected string AbgeschaltetString { get; private set; }

        public short ComPort
        {
            get { return _comPort; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// Opens the logger on a serial port, or by its USB serial number. False if no logger
        /// answers.
        /// </summary>
        public virtual bool Connect(int port)
        {
            _isConnected = Open(port);
            if (_isConnected)
            {
                _comPort = (short)port;
                Ident = SerialNumber;
            }
            Logger.Info(GetType().Name + (_isConnected ? " connected to logger " + Ident : " found no logger") + " on " + port);
            return _isConnected;
        }

        public virtual bool Disconnect()
        {
            _isConnected = false;
            Toolbox = null;
            return true;
        }

        /// <summary>
        /// Opens the device and takes the device objects; false if no logger answers.
        /// </summary>
        protected virtual bool Open(int port)
        {
            return false;
        }

        /// <summary>
        /// The serial number the attached logger reports now.
        /// </summary>
        protected virtual string SerialNumber
        {
            get { return Ident; }
        }

        /// <summary>
        /// Reads the logger memory into the protocols of the Toolbox.
        /// </summary>
        protected virtual void ReadOut()
        {
        }

        /// <summary>
        /// Throws HAL_LoggerChangedException when another logger than the one opened answers now.
        /// </summary>
        protected void IsSameDevice(string callerName)
        {
            string serialAct = SerialNumber;
            if (serialAct != Ident)
            {
                Logger.Info(callerName + ": logger " + Ident + " was replaced by " + serialAct);
                throw new HAL_LoggerChangedException(serialAct, Ident);
            }
        }

        public virtual ProtocolMeasurement ImportDataFromLogger()
        {
            return ImportDataFromLogger(null);
        }

        public virtual ProtocolMeasurement ImportDataFromLogger(Action<short, short> action)
        {
            return ImportProtocol(action, 0);
        }

        /// <summary>
        /// Reads the logger out and returns its protocol number protocolIndex. The action gets
        /// (protocols taken, protocols read). CompletedEvent follows after the call has returned.
        /// </summary>
        protected ProtocolMeasurement ImportProtocol(Action<short, short> action, int protocolIndex)
        {
            IsSameDevice("ImportDataFromLogger");
            ReadOut();
            Protocol protocol = null;
            if (Toolbox != null)
            {
                short count = (short)Toolbox.Protocols.Count;
                IEnumerator protocols = (IEnumerator)Toolbox.Protocols._NewEnum;
                for (short i = 0; protocols.MoveNext(); i++)
                {
                    if (i == protocolIndex)
                        protocol = (Protocol)protocols.Current;
                    if (action != null)
                        action((short)(i + 1), count);
                }
            }
            if (protocol == null)
                throw new NoMeasurementDataException("No protocol " + protocolIndex + " in logger " + Ident);
            ProtocolMeasurement measurement = new ProtocolMeasurement(protocol);
            measurement.InitChannels();
            CallCompletedEvent();
            return measurement;
        }

        /// <summary>
        /// Raises CompletedEvent on the caller's synchronization context (the UI thread), so
        /// handlers run after the import call has returned.
        /// </summary>
        private void CallCompletedEvent()
        {
            SendOrPostCallback raise = state =>
            {
                EventHandler<EventArgs> handler = CompletedEvent;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            };
            if (SynchronizationContext.Current != null)
                SynchronizationContext.Current.Post(raise, null);
            else
                ThreadPool.QueueUserWorkItem(state => raise(state));
        }

        /// <summary>
        /// Fills the settings every family reads from the same members, with one ChannelSettings
        /// per channel: limits, unit of the Toolbox column, probes of LoggerInfo; readChannel adds
        /// what the device gives per channel.
        /// </summary>
        protected void ReadCommonSettings(LoggerSettingsBase settings, Action<short, ChannelSettings> readChannel)
        {
            settings.DeviceName = DeviceName;
            settings.DeviceIdent = Ident;
            settings.DeviceComments = DeviceComments;
            settings.DeviceType = DeviceType;
            settings.FirmwareVersion = FirmwareVersion;
            settings.Mode = Mode;
            settings.BatRemaining = BatRemaining;
            settings.BatRemainingInPercent = BatRemainingInPercent;
            settings.MeasuringInterval = Interval;
            settings.MinInterval = MinInterval;
            settings.MaxInterval = MaxInterval;
            settings.ChkInterval = new List<int> { MinInterval, MaxInterval };
            settings.StartCondition = StartCondition;
            settings.StopCondition = StopCondition;
            settings.StartMeasureDate = StartMeasureDate;
            settings.NrOfReadings = NrOfReadings;
            settings.StopMeasureDate = StartMeasureDate.AddSeconds(Interval * (NrOfReadings - 1));
            settings.TempUnit = TempUnit;
            for (short i = 0; i < CountChannels; i++)
            {
                ChannelSettings channel = new ChannelSettings();
                channel.Active = true;
                channel.LowerThreshold = get_LowerLimit(i);
                channel.UpperThreshold = get_UpperLimit(i);
                if (Toolbox != null && i < Toolbox.NumCols)
                {
                    short unitId = Toolbox.get_UnitId(i);
                    Unit unit = Unit.KnownIsoUnits.ContainsKey(unitId) ? Unit.getUnitByOrdinal(unitId) : new DummyUnit(unitId);
                    channel.ChannelUnit = unit.ToString();
                    channel.IsTemperatureChannel = unit.IsTemperatureUnit;
                    channel.IsHumidityChannel = unit.IsHumidityUnit;
                    channel.IsPressureChannel = unit.IsPressureUnit;
                }
                channel.ProbeType.AddRange(LoggerInfo.GetChannelProbes(DeviceType, i));
                if (channel.ProbeType.Count > 0)
                    channel.ActiveProbeType = channel.ProbeType[0];
                readChannel(i, channel);
                settings.Channels.Add(channel);
            }
        }

        /// <summary>
        /// Writes the settings every family takes through the same members, and the channel
        /// limits.
        /// </summary>
        protected void StoreCommonSettings(LoggerSettingsBase settings)
        {
            DeviceName = settings.DeviceName;
            DeviceComments = settings.DeviceComments;
            TempUnit = settings.TempUnit;
            Interval = settings.MeasuringInterval;
            StartCondition = settings.StartCondition;
            if (settings.StartCondition == StartConditionValue.DateTime)
                StartMeasureDate = settings.StartMeasureDate;
            StopCondition = settings.StopCondition;
            // A stop date is kept as the number of readings from the start to it.
            if (settings.StopCondition == StopConditionValue.DateTime)
                NrOfReadings = Convert.ToInt32((settings.StopMeasureDate - StartMeasureDate).TotalSeconds) / Interval + 1;
            else
                NrOfReadings = settings.NrOfReadings;
            for (short i = 0; i < settings.Channels.Count && i < CountChannels; i++)
            {
                set_LowerLimit(i, settings.Channels[i].LowerThreshold);
                set_UpperLimit(i, settings.Channels[i].UpperThreshold);
            }
        }

        internal abstract int NrOfReadings { get; set; }
        internal abstract TemperatureUnit TempUnit { get; set; }
        internal abstract int Interval { get; set; }
        internal abstract int MinInterval { get; }
        internal abstract int MaxInterval { get; }
        internal abstract StartConditionValue StartCondition { get; set; }
        internal abstract StopConditionValue StopCondition { get; set; }
        internal abstract DateTime StartMeasureDate { get; set; }
        internal abstract int CountChannels { get; }
        internal abstract string LoggerFamilyDisplayName { get; }
        public abstract LoggerMode Mode { get; }
        protected abstract string FirmwareVersion { get; }
        public abstract string DeviceType { get; }
        internal abstract string DeviceName { get; set; }
        internal abstract string DeviceComments { get; set; }
        internal abstract int BatRemaining { get; }
        internal abstract int BatRemainingInPercent { get; }

        internal virtual string Comments
        {
            get { return DeviceComments; }
            set { DeviceComments = value; }
        }

        internal virtual short MaxCommentsLen
        {
            get { return short.MaxValue; }
        }

        internal virtual short MaxTitleLen
        {
            get { return short.MaxValue; }
        }

        internal virtual short MaxChannelNameLen
        {
            get { return short.MaxValue; }
        }

        internal abstract float get_UpperLimit(short channel);
        internal abstract float get_LowerLimit(short channel);
        internal abstract void set_UpperLimit(short channel, float limit);
        internal abstract void set_LowerLimit(short channel, float limit);

        public abstract LoggerSettingsBase ReadConfigurationDataFromLogger();
        public abstract void StoreConfigurationDataToLogger(LoggerSettingsBase settings);
        public abstract LoggerSettingsBase CreateEmptyLoggerSettings();
        public abstract void StartMeasuring();
        public abstract void StopMeasuring();
        public abstract List<StopConditionValue> GetStopEvents();
    }
}
