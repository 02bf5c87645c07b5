/*
 * Lazily creates one module instance that collects the three device-settings views and, once all
 * three are registered, wires them into a PresenterDeviceSettings.
 */
using SydaTia;
using Obbera.Model;

namespace Obbera.Page
{ 
    public class DeviceSettingsModule
    {
        private static DeviceSettingsModule _instance;

        private IObberaPageShowStatusFrame _IObberaPageShowStatusFrame;
        private IObberaPageConfigurationFrame _IObberaPageConfigurationFrame;
        private IObberaPageConnectDevice _IObberaPageConnectDevice;

        private DeviceSettingsModule() { }

        /// <summary>
        /// Not synchronized: the first call creates the instance and later calls return it.
        /// </summary>
        public static DeviceSettingsModule GetInstance()
        {
            if (_instance != null)
            {
                return _instance;
            }
            _instance = new DeviceSettingsModule();
            return _instance;
        }

        public void SetView(IView view)
        {
            // A view that matches several interfaces is stored only under the first check it
            // passes.
            if (view is IObberaPageShowStatusFrame)
            {
                _IObberaPageShowStatusFrame = view as IObberaPageShowStatusFrame;
            }
            else if (view is IObberaPageConfigurationFrame)
            {
                _IObberaPageConfigurationFrame = view as IObberaPageConfigurationFrame;
            }
            else if (view is IObberaPageConnectDevice)
            {
                _IObberaPageConnectDevice = view as IObberaPageConnectDevice;
            }

            // Once all three views are held, every further SetView call builds another presenter.
            if (_IObberaPageShowStatusFrame != null && _IObberaPageConfigurationFrame != null && _IObberaPageConnectDevice != null)
            {
                // The connect view must derive from ObberaPageBase, and its Model must implement
                // IModelLoggerBase, or the cast throws.
                new PresenterDeviceSettings(_IObberaPageShowStatusFrame, new ObberaPageShowStatusFactory(), _IObberaPageConfigurationFrame, new ObberaPageConfigurationFactory(), _IObberaPageConnectDevice, (IModelLoggerBase)((ObberaPageBase)_IObberaPageConnectDevice).Model);
            }
        }
    }
}
