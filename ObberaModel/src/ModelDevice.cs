using System;

namespace Obbera.Model
{
    /// <summary>
    /// Base for instrument models. Derived classes report link state through the protected
    /// Connected setter, which raises the connection events.
    /// </summary>
    public abstract class ModelDevice : ModelBase
    {
        #region Abstract properties to be replaced by all devices
        /// <summary>
        /// The device's type in speaking technical symbols, e.g. 0554174
        /// </summary>
        public abstract string DeviceType { get; }

        /// <summary>
        /// The device's type in speaking names e.g. Obbera 174 T
        /// </summary>
        public abstract string DeviceTypeName { get; }

        /// <summary>
        /// The device's name e.g. Obbera SPA Main logger.
        /// </summary>
        public abstract string DeviceName
        {
            get; set;
        }
        #endregion

        #region Abstract methods to be implemented by all devices
        /// <summary>
        /// Connect to the logger to communicate with it
        /// </summary>
        public abstract bool Connect();
        
        /// <summary>
        /// Disconnect the communication to the logger
        /// </summary>
        public abstract void Disconnect();
        #endregion

        #region Connected
        /// <summary>
        /// Tells, if communication to logger exists
        /// </summary>
        bool connected = false; // holds the current state

        /// <summary>
        /// Tells, if communication to logger exists
        /// </summary>
        public bool Connected
        {
            protected set
            {
                // Setting the same value again raises no event, so each event fires only on a real
                // state change.
                if (value != connected)
                { // State changed
                    // The field is updated before raising, so handlers reading Connected already
                    // see the new state.
                    connected = value;
                    if (connected)
                    {
                        OnRaiseDeviceConnectedEvent(new EventArgs());
                    }
                    else
                    {
                        OnRaiseDeviceDisconnectedEvent(new EventArgs());
                    }
                }
            }
            get { return connected; }
        }
        #endregion Connected

        #region Connection events
        /// <summary>
        /// Notification about established connection
        /// </summary>
        public event EventHandler DeviceConnected;
        /// <summary>
        /// Established connection notification
        /// </summary>
        /// <param name="e">empty arguments</param>
        protected virtual void OnRaiseDeviceConnectedEvent(EventArgs e)
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if a
            // subscriber detaches in between.
            EventHandler handler = DeviceConnected;

            // Event will be null if there are no subscribers 
            if (handler != null)
            {
                // Use the () operator to raise the event.
                handler(this, e);
            }
        }
        
        /// <summary>
        /// Notification about lost connection
        /// </summary>
        public event EventHandler DeviceDisconnected;
        /// <summary>
        /// Lost connection notification
        /// </summary>
        /// <param name="e">empty arguments</param>
        protected virtual void OnRaiseDeviceDisconnectedEvent(EventArgs e)
        {
            // Same local copy as in the connected case, for the same reason.
            EventHandler handler = DeviceDisconnected;

            // Event will be null if there are no subscribers 
            if (handler != null)
            {
                // Use the () operator to raise the event.
                handler(this, e);
            }
        }
        #endregion Connection events
    }
}
