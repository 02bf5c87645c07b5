/*
 * Declares what the connect page, the configuration view and the password dialog call on one
 * shared presenter; the connect page and configuration view cast the IPresenter they are given to
 * this interface.
 */
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// What the connect, status and configuration views ask of their presenter.
    /// </summary>
    public interface IPresenterDeviceSettings : IPresenter
    {
        void Connection(VMInfoLogger vm);
        /// <summary>
        /// PasswordDialog closes with true only when this returns true; otherwise it shows its
        /// wrong-password text and stays open.
        /// </summary>
        bool IsCorrectPassword(string password);
        bool ReadModel();
        void SaveLoggerData();
        void StartMeasuring();
        void StopMeasuring();
        void ClearMem();
        void StartCondition_Checked();
        void StopCondition_Checked();
        void StoreTemplate();
        void DeleteTemplate();
        void TemplateSelectionChanged();
        void RecalculateTemperatureLimits(int checkedIndex);
        void UpdateHumUnits(int checkedIndex, bool initializeAndReset);
        void OnMeasIntervalChanged();
        void EditForumula();
    }
}
