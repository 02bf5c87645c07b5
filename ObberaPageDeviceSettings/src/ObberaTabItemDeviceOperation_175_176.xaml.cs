/*
 * WPF code-behind for a device-operation settings tab that passes user actions to a
 * device-settings presenter and keeps a few controls in step with the view model. The constructor
 * sets up the date and time editors and the log-count constraint; SetModel makes the model the
 * DataContext and listens for its changes; SetPresenter stores the presenter that most handlers
 * call. The Loaded handler reads WetBulbSupported from the DataContext, so SetModel must have
 * supplied a VMConfiguration before the control loads. Unit radio-button labels are built from
 * localized strings, and the humidity labels depend on the selected temperature unit.
 */
using Infragistics.Windows.Editors;
using log4net;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using SydaTia;
using ObberaControlLibrary;

namespace Obbera.Page
{
    /// <summary>
    /// Interaktionslogik für ObberaTabItemDeviceOperation_175_176.xaml
    /// </summary>
    public partial class ObberaTabItemDeviceOperation_175_176 : System.Windows.Controls.UserControl, IObberaTabItemDeviceOperation
    {
        /// <summary>
        /// Logger named after the runtime type's full name, so a derived class would log under its
        /// own name.
        /// </summary>
        private ILog Logger;
        /// <summary>
        /// Stored by SetPresenter; the handlers that check for null do nothing until it is set,
        /// while the others call it directly.
        /// </summary>
        private IPresenterDeviceSettings _presenter;

        public ObberaTabItemDeviceOperation_175_176()
        {
            Logger = LogManager.GetLogger(this.GetType().FullName);
            InitializeComponent();
            // Must follow InitializeComponent, because the named editors only exist once the XAML
            // has been loaded.
            InitControls();
        }

        private void InitControls()
        {
            // Each of the four editors starts at the current time, formats with CurrentCulture but
            // takes its XAML language from CurrentUICulture, and these two cultures can differ.
            DateStart.Value = DateTime.Now;
            DateStart.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            DateStart.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.Name);


            TimeStart.Value = DateTime.Now;
            TimeStart.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            TimeStart.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.Name);


            DateStop.Value = DateTime.Now;
            DateStop.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            DateStop.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.Name);


            TimeStop.Value = DateTime.Now;
            TimeStop.FormatProvider = CultureInfo.CurrentCulture.DateTimeFormat;
            TimeStop.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

            // Guarantees a constraint object exists, since VMConfiguration_PropertyChanged writes
            // MaxExclusive on it without checking for null.
            if (NumOfLogs.ValueConstraint == null)
            {
                NumOfLogs.ValueConstraint = new ValueConstraint();
            }
            
        }

        private void MeasIntervalChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _presenter.OnMeasIntervalChanged();
        }

        private void ObberaButtonStopMeasuring_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _presenter.StopMeasuring();
        }

        private void ObberaBorderStartStopCondition_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The hover handlers swap a border between two resource brushes; if TryFindResource
            // finds no resource, the cast of null gives a null background.
            this.ObberaBorderAdditionalInformationStartStopCondition.Background = (System.Windows.Media.Brush)this.TryFindResource("TabItemBackgroundSelected");
        }

        private void ObberaBorderStartStopCondition_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationStartStopCondition.Background = (System.Windows.Media.Brush)this.TryFindResource("BorderPageColor");
        }

        private void ObberaBorderChannelSettings_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationChannelConfiguration.Background = (System.Windows.Media.Brush)this.TryFindResource("TabItemBackgroundSelected");
        }

        private void ObberaBorderChannelSettings_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationChannelConfiguration.Background = (System.Windows.Media.Brush)this.TryFindResource("BorderPageColor");
        }


        private void ObberaBorderMeasuringInterval_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationMeasuringInterval.Background = (System.Windows.Media.Brush)this.TryFindResource("TabItemBackgroundSelected");
        }

        private void ObberaBorderMeasuringInterval_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationMeasuringInterval.Background = (System.Windows.Media.Brush)this.TryFindResource("BorderPageColor");
        }


        private void ObberaBorderTemperatureUnit_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationTemperatureUnit.Background = (System.Windows.Media.Brush)this.TryFindResource("TabItemBackgroundSelected");
        }

        private void ObberaBorderTemperatureUnit_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ObberaBorderAdditionalInformationTemperatureUnit.Background = (System.Windows.Media.Brush)this.TryFindResource("BorderPageColor");
        }

        private void RadioButtonStopCondition_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Skips the call when no presenter has been set, for example if the event fires before
            // SetPresenter.
            if (_presenter != null)
            {
                _presenter.StopCondition_Checked();
            }
        }

        private void RadioButtonStartCondition_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.StartCondition_Checked();
            }
        }

        private void ButtonEditFormula_Click(object sender, System.Windows.RoutedEventArgs e)
        {
             _presenter.EditForumula();
        }

        /// <summary>
        /// Always false for this concrete tab.
        /// </summary>
        public bool IsAbstract
        {
            get { return false; }
        }

        private void StoreAsTemplate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.StoreTemplate();
            }
        }

        private void DeleteTemplate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.DeleteTemplate();
            }
        }

        private void ComboBoxSelectTemplate_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.TemplateSelectionChanged();
            }
        }

        private void ObberaDoubleRadioButtonGroupTemperatureUnit_CheckedIndexChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<int> e)
        {
            // Ignored until a presenter exists, so the labels are also left unchanged in that
            // case.
            if (_presenter != null)
            {
                // Index 0 gives the unit_7 and unit_160 labels at positions 1 and 3, and any other
                // index gives unit_8 and unit_161; positions 0 and 2 are the same in both arrays.
                if (((ObberaDoubleRadioButtonGroup)sender).CheckedIndex == 0)
                {
                    String[] humLabels = { Localize.GetText("unit_3"), Localize.GetText("unit_7"), Localize.GetText("g_per_sqm"), Localize.GetText("unit_160") };
                    ObberaRadioButtonGroupHumUnit.RadioButtonLabels = humLabels;
                }
                else
                {
                    String[] humLabels = { Localize.GetText("unit_3"), Localize.GetText("unit_8"), Localize.GetText("g_per_sqm"), Localize.GetText("unit_161") };
                    ObberaRadioButtonGroupHumUnit.RadioButtonLabels = humLabels;
                }
                // Limits are recalculated for the new temperature index before any humidity
                // refresh.
                _presenter.RecalculateTemperatureLimits(((ObberaDoubleRadioButtonGroup)sender).CheckedIndex);
                // Only humidity indices 1 and 3 have labels that depend on the temperature unit,
                // so only those selections are pushed to the presenter again.
                if (ObberaRadioButtonGroupHumUnit.CheckedIndex == 1 || ObberaRadioButtonGroupHumUnit.CheckedIndex == 3)
                {
                    _presenter.UpdateHumUnits(ObberaRadioButtonGroupHumUnit.CheckedIndex, true);
                }
            }
        }

        private void ObberaRadioButtonGroupHumUnit_CheckedIndexChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<int> e)
        {
            if (_presenter != null)
            {
                // The sender must be an ObberaQuadRadioButtonGroup, or the cast throws
                // InvalidCastException.
                _presenter.UpdateHumUnits(((ObberaQuadRadioButtonGroup)sender).CheckedIndex, true);
            }
        }

        private void ObberaTabItemDeviceOperation_Loaded(object sender, RoutedEventArgs e)
        {
            // Labels are set first, then the interval combos are wired, so selection changes are
            // only forwarded after this point.
            this.InitializeUnitStrings();
            this.AttachComboEventhandlers();

            // The `as` cast yields null if the DataContext is not a VMConfiguration, and reading
            // WetBulbSupported then throws NullReferenceException.
            if (!(DataContext as VMConfiguration).WetBulbSupported)
            {
                // The fourth humidity option is shown only when the model reports wet-bulb
                // support.
                ObberaRadioButtonGroupHumUnit.FourthRadioButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                ObberaRadioButtonGroupHumUnit.FourthRadioButton.Visibility = Visibility.Visible;
            }
        }

        private void InitializeUnitStrings()
        {
            String[] tempLabels = { Localize.GetText("unit_1"), Localize.GetText("unit_2") };
            ObberaDoubleRadioButtonGroupTemperatureUnit.RadioButtonLabels = tempLabels;

            // Uses the same mapping as the temperature-unit handler, so the labels match the
            // temperature unit selected at load time.
            String humValue = ObberaDoubleRadioButtonGroupTemperatureUnit.CheckedIndex == 0 ? Localize.GetText("unit_160") : Localize.GetText("unit_161");
            String temperatureUnitLabel = ObberaDoubleRadioButtonGroupTemperatureUnit.CheckedIndex == 0 ? Localize.GetText("unit_7") : Localize.GetText("unit_8");
            String[] humLabels = { Localize.GetText("unit_3"), temperatureUnitLabel, Localize.GetText("g_per_sqm"), humValue };
            ObberaRadioButtonGroupHumUnit.RadioButtonLabels = humLabels;
            // The pressure labels do not depend on any other selection and are set once here.
            String[] presLabels = { Localize.GetText("unit_23"), Localize.GetText("unit_24"), Localize.GetText("unit_25"), Localize.GetText("unit_79") };
            ObberaQuadRadioButtonGroupPresUnit.RadioButtonLabels = presLabels;
        }

        private void AttachComboEventhandlers()
        {
            // All three interval combos share one handler, so a change in hours, minutes or
            // seconds makes the same presenter call.
            ComboMeasIntervalHours.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.MeasIntervalChanged);
            ComboMeasIntervalMinutes.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.MeasIntervalChanged);
            ComboMeasIntervalSeconds.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.MeasIntervalChanged);
        }

        private void CheckBoxChannelActivate_Checked(object sender, RoutedEventArgs e)
        {
            // Calls the presenter without a null check and passes the current humidity index
            // unchanged.
            _presenter.UpdateHumUnits(ObberaRadioButtonGroupHumUnit.CheckedIndex, true);
        }


        #region IView-Members
        public void SetModel(IViewModel model)
        {
            // The model becomes the DataContext before subscribing, so the property handler and
            // the Loaded handler read this model.
            DataContext = model;


            // Only a VMConfiguration is watched, so other models get no log-count limit tracking.
            if (model is VMConfiguration)
            {
                (model as VMConfiguration).PropertyChanged +=
                    new PropertyChangedEventHandler(VMConfiguration_PropertyChanged);
            }
        }

        void VMConfiguration_PropertyChanged(object sender,
                PropertyChangedEventArgs e)
        {
            // Matches the property name as a literal string, so a renamed property on the model
            // would stop this update.
            if (e.PropertyName == "MaxNumberOfLogs")
            {
                int maxLogPoint = (DataContext as VMConfiguration).MaxNumberOfLogs;
                // MaxExclusive means the largest accepted value is one below the model's maximum.
                NumOfLogs.ValueConstraint.MaxExclusive = maxLogPoint;
                if (NumOfLogs.Value != null)
                {
                    int logPoints = 0;
                    // A value that does not parse leaves logPoints at 0, which the check below
                    // leaves untouched.
                    Int32.TryParse(NumOfLogs.Value.ToString(), out logPoints);
                    // Clamps to one below the maximum, for example with a maximum of 1000, a value
                    // of 1500 or 1000 becomes 999, while 999 stays unchanged.
                    if (logPoints > 0 && logPoints.CompareTo(maxLogPoint) > -1)
                    {
                        NumOfLogs.Value = maxLogPoint - 1;
                    }
                }
            }
        }
        public void SetPresenter(IPresenter presenter)
        {
            // Any presenter that does not implement IPresenterDeviceSettings makes this cast throw
            // InvalidCastException.
            _presenter = (IPresenterDeviceSettings)presenter;
        }
        #endregion
    }
}
