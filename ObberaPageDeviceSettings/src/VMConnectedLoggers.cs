using System.Collections.ObjectModel;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The loggers shown on the connect page.
    /// </summary>
    public class VMConnectedLoggers : ViewModelBase
    {
        public VMConnectedLoggers()
        {
            Loggers = new ObservableCollection<VMInfoLogger>();
        }

        public ObservableCollection<VMInfoLogger> Loggers { get; private set; }
    }
}
