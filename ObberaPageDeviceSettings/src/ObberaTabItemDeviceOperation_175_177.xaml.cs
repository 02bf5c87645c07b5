namespace Obbera.Page
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using SydaTia;
    using System.Threading;
    using System.Globalization;
    using Infragistics.Windows.Editors;
    using System.Windows.Threading;
    
    /// <summary>
    /// Interaction logic for ObberaTabItemDeviceOperation_175_177.xaml
    /// </summary>
    public partial class ObberaTabItemDeviceOperation_175_177 : UserControl, IObberaTabItemDeviceOperation
    {
        /// <summary>
        /// representation of User Control, which handles the device settings
        /// </summary>
        public ObberaTabItemDeviceOperation_175_177()
        {
            // The logger is named after the runtime type, so a derived class logs under its own
            // name.
            this.Logger = log4net.LogManager.GetLogger(this.GetType().FullName);

            InitializeComponent();
            // InitControls must run after InitializeComponent, because the named editors are only
            // assigned there.
            InitControls();
        }

        #region Control initialization

        /// <summary>
        /// Initialization of the controls
        /// </summary>
        private void InitControls()
        {
            // Date start editor
            this.DateStart.Value = DateTime.Now;
            // The format provider follows CurrentCulture, while Language follows CurrentUICulture,
            // so date formatting and UI language can differ when the two cultures differ.
            this.DateStart.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            this.DateStart.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

            // Time start editor
            this.TimeStart.Value = DateTime.Now;
            this.TimeStart.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            this.TimeStart.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

            // End date
            this.DateStop.Value = DateTime.Now;
            this.DateStop.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            this.DateStop.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

            // End time
            this.TimeStop.Value = DateTime.Now;
            this.TimeStop.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            this.TimeStop.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

            // End number of logs
            if (this.NumOfLogs.ValueConstraint == null)
            {
                // The constraint must exist before the first MaxNumberOfLogs change, because
                // VMConfiguration_PropertyChanged writes MaxExclusive on it without checking for
                // null.
                this.NumOfLogs.ValueConstraint = new ValueConstraint();
            }
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Handles the loaded event from the user control.
        /// Initialization of the control.
        /// </summary>
        private void ObberaTabItemDeviceOperation_Loaded(object sender, RoutedEventArgs e)
        {
            // initializes the unit of the temperature radiobuttongroup
            string[] temperartureUnitLables = new string[] { Unit.DegreeCelsius.ToString(), Unit.DegreeFahrenheit.ToString() };
            // The order of this array defines the checked index passed to
            // RecalculateTemperatureLimits: 0 is Celsius and 1 is Fahrenheit.
            this.ObberaDoubleRadioButtonGroupTemperatureUnit.RadioButtonLabels = temperartureUnitLables;
        }

        /// <summary>
        /// Handles the event click from the ObberaButton Stop Meas
        /// Executes the StopMeasuring from the Presenter
        /// </summary>
        private void ObberaButtonStopMeasuring_Click(object sender, RoutedEventArgs e)
        {
            this._presenter.StopMeasuring();
        }

        /// <summary>
        /// Handles the event mouse enter for Start and Stop Condition border
        /// Changes the background of the border from View_Settings.
        /// </summary>
        private void ObberaBorderStartStopCondition_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The start and stop condition borders share this handler, so hovering over either one
            // highlights the same help section. If the resource is missing, TryFindResource
            // returns null and the background is cleared.
            this.ObberaBorderAdditionalInformationStartStopCondition.Background = (System.Windows.Media.Brush)this.TryFindResource("TabItemBackgroundSelected");
        }

        /// <summary>
        /// Handles the event mouse leave for Start and Stop Condition border
        /// Changes the background of the border from View_Settings.
        /// </summary>
        private void ObberaBorderStartStopCondition_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // This restores the page colour. A MouseLeave without a preceding MouseEnter leaves
            // the help section looking the same.
            this.ObberaBorderAdditionalInformationStartStopCondition.Background = (System.Windows.Media.Brush)this.TryFindResource("BorderPageColor");
        }

        /// <summary>
        /// Handles the event mouse enter for Channel Config border
        /// Changes the background of the border from View_Settings.
        /// </summary>
        private void ObberaBorderChannelSettings_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationChannelConfiguration.Background = (System.Windows.Media.Brush)this.TryFindResource("TabItemBackgroundSelected");
        }

        /// <summary>
        /// Handles the event mouse leave for Channel Config border
        /// Changes the background of the border from View_Settings.
        /// </summary>
        private void ObberaBorderChannelSettings_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationChannelConfiguration.Background = (System.Windows.Media.Brush)this.TryFindResource("BorderPageColor");
        }

        /// <summary>
        /// Handles the event mouse enter for Measuring Interval border
        /// Changes the background of the border from View_Settings.
        /// </summary>
        private void ObberaBorderMeasuringInterval_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationMeasuringInterval.Background = (System.Windows.Media.Brush)this.TryFindResource("TabItemBackgroundSelected");
        }

        /// <summary>
        /// Handles the event mouse leave for Measuring Interval border.
        /// Changes the background of the border from View_Settings.
        /// </summary>
        private void ObberaBorderMeasuringInterval_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationMeasuringInterval.Background = (System.Windows.Media.Brush)this.TryFindResource("BorderPageColor");
        }

        /// <summary>
        /// Handles the event mouse enter for TemperaturUnit border.
        /// Changes the background of the border from View_Settings.
        /// </summary>
        private void ObberaBorderTemperatureUnit_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationTemperatureUnit.Background = (System.Windows.Media.Brush)this.TryFindResource("TabItemBackgroundSelected");
        }

        /// <summary>
        /// Handles the event mouse leave for TemperaturUnit border
        /// Changes the background of the border from View_Settings.
        /// </summary>
        private void ObberaBorderTemperatureUnit_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationTemperatureUnit.Background = (System.Windows.Media.Brush)this.TryFindResource("BorderPageColor");
        }

        /// <summary>
        /// Handles the event Checked from the RadioButtons which are in the Stop Condition ObberaBorder.
        /// Executes the StopCondition_Checked() method from the presenter.
        /// </summary>
        private void RadioButtonStopCondition_Checked(object sender, RoutedEventArgs e)
        {
            // Checked events can arrive before SetPresenter has been called; until then they are
            // ignored.
            if (_presenter != null)
            {
                _presenter.StopCondition_Checked();
            }
        }

        /// <summary>
        /// Handles the event Checked from the RadioButtons whch are in the Start Condition ObberaBorder.
        /// Executes the StartCondition_Checked() method from the presenter.
        /// </summary>
        private void RadioButtonStartCondition_Checked(object sender, RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.StartCondition_Checked();
            }
        }

        /// <summary>
        /// Is there due to the interface.
        /// Old interface property.
        /// </summary>
        public bool IsAbstract { get { return false; } }

        /// <summary>
        /// Handles the event to store a special template.
        /// Performs a command from Presenter to forward the template data to ConfigurationManager.
        /// </summary>
        private void StoreAsTemplate_Click(object sender, RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.StoreTemplate();
            }
        }

        /// <summary>
        /// Handles the event to DELETE Templates from ComboBox and Configuration Manager.
        /// Performs a command from Presenter to forward the complete templates data to ConfigurationManager.
        /// </summary>
        private void DeleteTemplate_Click(object sender, RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.DeleteTemplate();
            }
        }

        /// <summary>
        /// Event-handler for changing from selected item in the ComboBoxSelectTemplate.
        /// Handles the event and call the method for loading a special template settings.
        /// </summary>
        private void ComboBoxSelectTemplate_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire before a presenter is set; such changes load no template.
            if (_presenter != null)
            {
                _presenter.TemplateSelectionChanged();
            }
        }

        /// <summary>
        /// Event-handler to the CheckedIndexChanged Event from the ObberaRadioButtonGroupTemperatureUnit
        /// Handles the CheckedIndexChanged Event to the ObberaRadioButtonGroupTemperatureUnit
        /// and call the RecalculateTemperatureLimits method
        /// </summary>
        /// <param name="sender">RadioButtonGroup</param>
        /// <param name="e">index of the RadioButtonGroup</param>
        private void ObberaDoubleRadioButtonGroupTemperatureUnit_CheckedIndexChanged(object sender, RoutedPropertyChangedEventArgs<int> e)
        {
            if (_presenter != null)
            {
                // The index comes from the group that raised the event, so it is the newly checked
                // unit.
                _presenter.RecalculateTemperatureLimits(((ObberaControlLibrary.ObberaDoubleRadioButtonGroup)sender).CheckedIndex);
            }
        }
        #endregion

        #region View_Interface

        /// <summary>
        /// Sets the ViewModel for this IObberaTabItemDeviceOperation
        /// </summary>
        public void SetModel(IViewModel model)
        {
            // Setting DataContext makes the model the binding source for every control on the
            // page.
            this.DataContext = model;
            // Only a VMConfiguration model gets the MaxNumberOfLogs limit applied. Each call adds
            // another subscription, and nothing in this class removes one.
            if (model is VMConfiguration)
                (model as VMConfiguration).PropertyChanged += VMConfiguration_PropertyChanged;
        }

        private void VMConfiguration_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "MaxNumberOfLogs")
            {
                // The handler reads the model from DataContext, not from sender, so it relies on
                // DataContext still holding the VMConfiguration set in SetModel.
                int maxNumberOfLogs = (this.DataContext as VMConfiguration).MaxNumberOfLogs;
                // MaxExclusive makes the maximum itself invalid, so the highest value the editor
                // accepts is MaxNumberOfLogs - 1.
                this.NumOfLogs.ValueConstraint.MaxExclusive = maxNumberOfLogs;
                if (this.NumOfLogs.Value != null)
                {
                    int currentValue = 0;
                    Int32.TryParse(this.NumOfLogs.Value.ToString(), out currentValue);
                    // An entered count at or above the new maximum is pulled down to the highest
                    // allowed value, e.g. maximum 16000 with 16000 entered becomes 15999. A value
                    // of 0, or text that does not parse (TryParse then leaves 0), is left as it
                    // is.
                    if (currentValue > 0 && currentValue.CompareTo(maxNumberOfLogs) >= 0)
                        this.NumOfLogs.Value = maxNumberOfLogs - 1;
                }
            }
        }

        /// <summary>
        /// Sets the Presenter for this IObberaTabItemDeviceOperation
        /// </summary>
        public void SetPresenter(IPresenter presenter)
        {
            // This throws InvalidCastException if the presenter does not implement
            // IPresenterDeviceSettings.
            this._presenter = (IPresenterDeviceSettings)presenter;
        }

        #endregion

        #region private variables

        /// <summary>
        /// Logger
        /// </summary>
        private log4net.ILog Logger;

        /// <summary>
        /// the presenter from the UC
        /// </summary>
        private IPresenterDeviceSettings _presenter;

        #endregion
    }
}
