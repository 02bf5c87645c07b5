/*
 * Builds the configuration view of one logger family. The constructor puts the family's tab item
 * into TabItemHost and sets which controls show for that family. SetModel and SetPresenter pass
 * their values on to the tab item, and each button hands its work to the presenter. SetPresenter
 * must run before any button is clicked, because the click handlers call _presenter directly.
 */
using System.Windows;
using System.Windows.Controls;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The configuration of the connected logger: the device's name and lights, the family's
    /// configuration controls, and the buttons that read, store, start and clear the logger.
    /// </summary>
    public partial class ObberaPageConfiguration : UserControl, IObberaPageConfiguration
    {
        private IObberaTabItemDeviceOperation _tabItem;
        private IPresenterDeviceSettings _presenter;

        public ObberaPageConfiguration(string deviceFamilyType, IObberaTabItemDeviceOperation tabItem)
        {
            DeviceFamilyType = deviceFamilyType;
            _tabItem = tabItem;
            InitializeComponent();
            // TabItemHost and the buttons exist only after InitializeComponent, so the tab item is
            // placed here and not earlier.
            TabItemHost.Content = tabItem;
            // Only the family "obbera 580" shows the clear-memory button; every other family
            // collapses it, so it takes no space.
            ButtonClearMemory.Visibility = deviceFamilyType == "obbera 580" ? Visibility.Visible : Visibility.Collapsed;
            // For "obbera 175/176" the tri-state display box replaces the plain one; every other
            // family keeps the visibilities set in XAML.
            if (deviceFamilyType == "obbera 175/176")
            {
                ComboBoxDisplay.Visibility = Visibility.Collapsed;
                ComboBoxDisplayTriState.Visibility = Visibility.Visible;
            }
        }

        public string DeviceFamilyType { get; private set; }

        /// <summary>
        /// Takes a VMDeviceSettings; the family's controls get its Configuration.
        /// </summary>
        public void SetModel(IViewModel model)
        {
            // The tab item gets only the Configuration part, while this view binds to the whole
            // VMDeviceSettings; any other model type throws InvalidCastException here.
            _tabItem.SetModel(((VMDeviceSettings)model).Configuration);
            DataContext = model;
        }

        public void SetPresenter(IPresenter presenter)
        {
            // A presenter that is not an IPresenterDeviceSettings throws InvalidCastException; the
            // tab item gets the same presenter without the cast.
            _presenter = (IPresenterDeviceSettings)presenter;
            _tabItem.SetPresenter(presenter);
        }

        private void ButtonRead_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ReadModel();
        }

        private void ButtonStartMeasuring_Click(object sender, RoutedEventArgs e)
        {
            _presenter.StartMeasuring();
        }

        private void ButtonClearMemory_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ClearMem();
        }

        private void ButtonStore_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SaveLoggerData();
        }
    }
}
