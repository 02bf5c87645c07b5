/*
 * Receives USB arrival and removal callbacks through a COM event interface and queues them to the
 * caller's actions on the main window's dispatcher.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
using SelteTia;

namespace HAL_Logger
{
    [ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public sealed class ObberaUSBDeviceWatcher : _Itcusbevent
    {
        private readonly Dispatcher _dispatcher;
        private readonly Action<int, int> _attach;
        private readonly Action<int> _detach;
        /// <summary>
        /// Static, so every watcher instance registers with this same shared object.
        /// </summary>
        private static readonly tcusbwtc Wtc = new tcusbwtcClass();

        public ObberaUSBDeviceWatcher(Action<int, int> attachAction, Action<int> detachAction)
        {
            Wtc.Register(this);

            // Construction needs a running WPF application with a main window, because its
            // dispatcher is captured here.
            _dispatcher = Application.Current.MainWindow.Dispatcher;
            _attach = attachAction;
            _detach = detachAction;
        }

        public void OnArrival(int dwType, int dwSn)
        {
            // BeginInvoke queues the action and returns at once, so the COM callback does not wait
            // for the UI handler.
            _dispatcher.BeginInvoke(_attach, dwType, dwSn);
        }

        public void OnRemoval(int dwSn)
        {
            _dispatcher.BeginInvoke(_detach, dwSn);
        }
    }
}
