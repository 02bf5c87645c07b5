using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The page "Configuration". Shows the configuration view of the connected logger's family.
    /// </summary>
    public partial class ObberaPageConfigurationFrame : ObberaPageBase, IObberaPageConfigurationFrame
    {
        public ObberaPageConfigurationFrame()
        {
            InitializeComponent();
        }

        public override string PageName
        {
            get { return "Configuration"; }
        }

        public override CategoryName CategoryName
        {
            get { return CategoryName.Settings; }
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

        public void SetView(IObberaPageConfiguration view)
        {
            ConfigurationView.Content = view;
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
