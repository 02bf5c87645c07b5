using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The page "Status". Shows the status view of the connected logger's family.
    /// </summary>
    public partial class ObberaPageShowStatusFrame : ObberaPageBase, IObberaPageShowStatusFrame
    {
        public ObberaPageShowStatusFrame()
        {
            InitializeComponent();
        }

        public override string PageName
        {
            get { return "Status"; }
        }

        public override CategoryName CategoryName
        {
            get { return CategoryName.Status; }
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

        public void SetView(IObberaPageShowStatus view)
        {
            StatusView.Content = view;
        }

        /// <summary>
        /// The frame itself shows no model; its view gets one from the presenter.
        /// </summary>
        public void SetModel(IViewModel model)
        {
        }

        public void SetPresenter(IPresenter presenter)
        {
        }
    }
}
