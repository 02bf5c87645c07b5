using Base = SydaTia;
using SydaTia;

namespace Obbera.Page
{
    public class PresenterHome : IPresenterHome
    {
        #region Attributes
        //model
        private VMHome _vmHome;
        private IHomePage _viewHomePage;
        #endregion

        /// <summary>
        /// HomePresenter: Verbindet View mit Model
        /// </summary>
        /// <param name="viewHome"></param>
        public PresenterHome(IHomePage viewHome)
        {
            //references to Model and View
            this._vmHome = new VMHome();
            this._viewHomePage = viewHome;
            //set reference to this class in Model and View
            this._viewHomePage.SetModel(this._vmHome) ;
            this._viewHomePage.SetPresenter(this);

            // Uses the view's resource manager, so the view must have its ResManager before this
            // presenter is built.
            Localizations();
        }


        #region Localizations
        /// <summary>
        /// Translations of Textblocks
        /// </summary>
        private void Localizations()
        {
            _vmHome.ButtonDeviceConnectText = Base.Localize.GetText(_viewHomePage.ResManager, "ButtonDeviceConnect");
            _vmHome.ButtonAnalyzeImportText = Base.Localize.GetText(_viewHomePage.ResManager, "ButtonAnalyzeImport");
            _vmHome.ButtonSettingsStatusText = Base.Localize.GetText(_viewHomePage.ResManager, "ButtonSettingsStatus");
            _vmHome.ButtonDeviceSettingsText = Base.Localize.GetText(_viewHomePage.ResManager, "ButtonDeviceSettings");
        }
        #endregion

    }
}
