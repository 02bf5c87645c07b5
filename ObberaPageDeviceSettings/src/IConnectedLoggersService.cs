using System;
using System.Resources;
using Obbera.Model;

namespace Obbera.Page
{
    /// <summary>
    /// Keeps the list of loggers that can be connected and connects one of them at a time.
    /// </summary>
    public interface IConnectedLoggersService
    {
        VMConnectedLoggers Model { get; set; }
        ResourceManager ResManager { get; set; }
        IModelLoggerBase ModelLogger { get; set; }
        void Refresh();
        void Connection(VMInfoLogger vm);
        event EventHandler<EventArgs> DataRecoveryEvent;
        event EventHandler<EventArgs> LoggerDisconnected;
    }
}
