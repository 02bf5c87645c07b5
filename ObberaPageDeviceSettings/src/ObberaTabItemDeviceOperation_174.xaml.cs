using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Globalization;
using System.Xml.Serialization;
using log4net;
using SydaTia;
using ObberaControlLibrary;

namespace Obbera.Page
{
    public partial class ObberaTabItemDeviceOperation_174 : UserControl, IObberaTabItemDeviceOperation, IView
    {
        log4net.ILog Logger;
        /// <summary>
        /// This stays null until SetPresenter is called, which is why the event handlers check it
        /// first.
        /// </summary>
        private IPresenterDeviceSettings _presenter;

        public ObberaTabItemDeviceOperation_174()
        {
            // The logger is named after the runtime type, so a derived page logs under its own
            // name.
            Logger = LogManager.GetLogger(this.GetType().FullName);

            InitializeComponent();
            // Named controls exist only after InitializeComponent, so the editor setup must run
            // after it.
            InitControls();
        }

        /// <summary>
        /// Initialisieren der Controls
        /// </summary>
        private void InitControls()
        {
            // Each date and time editor starts at the current local time. Number and date
            // formatting follow CurrentCulture, while Language follows CurrentUICulture, and the
            // two can differ.
            this.DateStart.Value = DateTime.Now;
            this.DateStart.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            this.DateStart.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

            this.TimeStart.Value = DateTime.Now;
            this.TimeStart.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            this.TimeStart.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

            this.DateStop.Value = DateTime.Now;
            this.DateStop.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            this.DateStop.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

            this.TimeStop.Value = DateTime.Now;
            this.TimeStop.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            this.TimeStop.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);            
        }

        /// <summary>
        /// Allgemeine Funktion bei laden des TabItems
        /// Ergänze (Sprache) Labels mit der gewünschten Sprache
        /// und initialisiere TempRadioButton Labels mit °C und °F
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaTabItemDeviceOperation_Loaded(object sender, RoutedEventArgs e)
        {
            // The order of these labels fixes the meaning of CheckedIndex: 0 is Celsius and 1 is
            // Fahrenheit. Reordering them swaps the unit passed to RecalculateTemperatureLimits.
            string[] items = new string[] { Unit.DegreeCelsius.ToString(), Unit.DegreeFahrenheit.ToString() };

            ObberaDoubleRadioButtonGroupTemperatureUnit.RadioButtonLabels = items;
            // When the editor has no value constraint, no upper bound is applied here. The bound
            // is inclusive, so 3899 is accepted and 3900 is rejected.
            if (NumOfLogs.ValueConstraint != null)
            {
                NumOfLogs.ValueConstraint.MaxInclusive = 3899;
            }
        }
        
        /// <summary>
        /// bei klick kann die messung beendet werden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaButtonStopMeasuring_Click(object sender, RoutedEventArgs e)
        {
            _presenter.StopMeasuring();
        }

        /// <summary>
        /// EventHandler auf die Mouse auf dem startstop condition border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaBorderStartStopCondition_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The start and stop borders share one help panel, so hovering either one highlights
            // the same text. If the resource key is not found, TryFindResource returns null and
            // the background becomes empty.
            this.ObberaBorderAdditionalInformationStartStopCondition.Background = (Brush)TryFindResource("TabItemBackgroundSelected");
        }

        /// <summary>
        /// EventHandler auf die Mouse auf dem startstop condition border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaBorderStartStopCondition_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Restores the page colour that the other help panels keep when they are not
            // highlighted.
            this.ObberaBorderAdditionalInformationStartStopCondition.Background = (Brush)TryFindResource("BorderPageColor");
        }

        /// <summary>
        /// EventHandler auf die Mouse auf dem channelsetting border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaBorderChannelSettings_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationChannelConfiguration.Background = (Brush)TryFindResource("TabItemBackgroundSelected");
        }

        /// <summary>
        /// EventHandler auf die Mouse auf dem channelsetting border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaBorderChannelSettings_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationChannelConfiguration.Background = (Brush)TryFindResource("BorderPageColor");
        }

        
        /// <summary>
        /// EventHandler auf die Mouse auf dem Messintervallsetting border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaBorderMeasuringInterval_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationMeasuringInterval.Background = (Brush)TryFindResource("TabItemBackgroundSelected");
        }

        /// <summary>
        /// EventHandler auf die Mouse auf dem Messintervallsetting border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaBorderMeasuringInterval_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationMeasuringInterval.Background = (Brush)TryFindResource("BorderPageColor");
        }

        /// <summary>
        /// EventHandler auf die Mouse auf dem TemperaturSetting border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaBorderTemperatureUnit_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationTemperatureUnit.Background = (Brush)TryFindResource("TabItemBackgroundSelected");
        }

        /// <summary>
        /// EventHandler auf die Mouse auf dem TemperaturSetting border
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaBorderTemperatureUnit_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationTemperatureUnit.Background = (Brush)TryFindResource("BorderPageColor");
        }

        /// <summary>
        /// EventHandler auf die StopConditions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonStopCondition_Checked(object sender, RoutedEventArgs e)
        {
            // Checked events can fire before SetPresenter has run. Until then they are ignored
            // rather than forwarded.
            if (this._presenter != null)
                this._presenter.StopCondition_Checked();
        }

        /// <summary>
        /// EventHandler auf die StartConditions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonStartCondition_Checked(object sender, RoutedEventArgs e)
        {            
            // Before a presenter is assigned, a start-condition change is only shown in the view
            // and is not forwarded.
            if (this._presenter != null)
                this._presenter.StartCondition_Checked();
        }

        public Boolean IsAbstract
        {
            get
            {
                // This view is always a concrete page.
                return false;
            }
        }

        /// <summary>
        /// Eventhandler für den speicher Template 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StoreAsTemplate_Click(object sender, RoutedEventArgs e)
        {
            // Template actions are ignored while no presenter is assigned.
            if (this._presenter != null)
                this._presenter.StoreTemplate();
        }

        /// <summary>
        /// EventHandler für den Löschen Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteTemplate_Click(object sender, RoutedEventArgs e)
        {
            if (this._presenter != null)
                _presenter.DeleteTemplate();
        }

        /// <summary>
        /// EventHandler wenn die Combobox geändert wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxSelectTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while the combo box is first filled. The null check covers
            // the case where this happens before the presenter is set.
            if (this._presenter != null)
                _presenter.TemplateSelectionChanged();
        }

        /// <summary>
        /// Eventhandler TemperatureUnit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObberaDoubleRadioButtonGroupTemperatureUnit_CheckedIndexChanged(object sender, RoutedPropertyChangedEventArgs<int> e)
        {
            // The sender is always the temperature-unit group, the only control wired to this
            // handler. Index 0 means Celsius and 1 means Fahrenheit, following the label order set
            // in the Loaded handler.
            if (this._presenter!=null)
                _presenter.RecalculateTemperatureLimits(((ObberaDoubleRadioButtonGroup)sender).CheckedIndex);
        }
        #region IView Members

        public void SetModel(IViewModel model)
        {
            // Bindings in the XAML resolve against this model. Replacing it rebinds the whole
            // page.
            DataContext = model;
        }

        public void SetPresenter(IPresenter presenter)
        {
            // This throws InvalidCastException if the presenter does not implement
            // IPresenterDeviceSettings.
            _presenter = (IPresenterDeviceSettings)presenter;
        }
        #endregion
    }
}
