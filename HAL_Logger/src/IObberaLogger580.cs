/*
 * Extends the common logger contract with protocol counting, memory clearing, and importing one
 * protocol chosen by index.
 */
using Obbera.Model;

namespace HAL_Logger
{
    /// <summary>
    /// Interface for device 580_534
    /// </summary>
    public interface IObberaLogger580 : IObberaLogger
    {
        int GetNumberOfProtocols();
        void ClearMem();
        ProtocolMeasurement ImportDataFromLogger(System.Action<short, short> action, int protocolIndex);
    }
}
