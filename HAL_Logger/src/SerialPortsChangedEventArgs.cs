namespace HAL_Logger
{
    /// <summary>
    /// A delegate used for handling SerialPortsChanged events
    /// </summary>
    /// <param name="sender">The sender of the event</param>
    /// <param name="e">The <see cref="SerialPortsChangedEventArgs"/> instance containing the event data.</param>
    public delegate void SerialPortsChangedEventHandler(object sender, SerialPortsChangedEventArgs e);
}
