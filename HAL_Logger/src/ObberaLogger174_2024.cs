using T17BALib;

namespace HAL_Logger
{
    /// <summary>
    /// Driver of the 174-2024 loggers: the 174-2010 device on its (virtual) serial port.
    /// </summary>
    public class ObberaLogger174_2024 : ObberaLogger174_2010
    {
        protected override IT17baInstrument OpenDevice(T17baDevice device, int port)
        {
            return device.OpenComPort(port);
        }
    }
}
