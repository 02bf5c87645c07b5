using System.Windows;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// Lists the loggers that can be connected; each entry's button connects or disconnects it.
    /// The progress bar below shows a data recovery running on the logger.
    /// </summary>
    public partial class ObberaPageConnectDevice : ObberaPageBaseConnectDevice, IObberaPageConnectDevice
    {
        private IPresenterDeviceSettings _presenter;

        public ObberaPageConnectDevice()
        {
            InitializeComponent();
        }

        public override CategoryName CategoryName
        {
            get { return CategoryName.Device; }
        }

        public override bool IsAbstract
        {
            get { return false; }
        }

        public override bool Init()
        {
            if (!base.Init())
                return false;
            DeviceSettingsModule.GetInstance().SetView(this);
            return true;
        }

        public void SetModel(IViewModel model)
        {
            DataContext = model;
        }

        public void SetPresenter(IPresenter presenter)
        {
            _presenter = (IPresenterDeviceSettings)presenter;
        }

        private void ButtonConnection_Click(object sender, RoutedEventArgs e)
        {
            _presenter.Connection((VMInfoLogger)((FrameworkElement)sender).DataContext);
        }
    }
}
