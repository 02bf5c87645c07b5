using System.Windows.Controls;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The status of the connected logger: device, battery, memory, interval and current values.
    /// </summary>
    public partial class ObberaPageShowStatus : UserControl, IObberaPageShowStatus
    {
        public ObberaPageShowStatus(string deviceFamilyType)
        {
            DeviceFamilyType = deviceFamilyType;
            InitializeComponent();
        }

        public string DeviceFamilyType { get; private set; }

        public void SetModel(IViewModel model)
        {
            DataContext = model;
        }

        /// <summary>
        /// The status view only shows; it calls nothing on the presenter.
        /// </summary>
        public void SetPresenter(IPresenter presenter)
        {
        }
    }
}
