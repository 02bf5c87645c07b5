/*
 * Code-behind for a WPF device settings tab. When the control is built, it sets up the start and
 * stop date and time editors for the current culture. When it loads, it fills the unit radio
 * labels and caps the number of logs. User actions are forwarded to a presenter. The view model
 * and presenter come in through SetModel and SetPresenter. Loaded casts DataContext to
 * VMConfiguration, so SetModel must have supplied that type before the control loads. Most
 * forwarding handlers ignore input until a presenter is set, but the stop-measuring click relies
 * on one already being present.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using Infragistics.Windows.Editors;
using log4net;
using SydaTia;
using ObberaControlLibrary;
using System.Windows.Media;

namespace Obbera.Page
{
    public partial class ObberaTabItemDeviceOperation_174_2010 : UserControl, IObberaTabItemDeviceOperation, IView
    {
        #region Construction (ctor)

        /// <summary>
        /// Initializes a new instance of the <see cref="ObberaTabItemDeviceOperation_174_2010"/> class.
        /// </summary>
        public ObberaTabItemDeviceOperation_174_2010()
        {
            // The logger is named after the runtime type's full name, so a subclass would log
            // under its own name.
            Logger = LogManager.GetLogger(GetType().FullName);
            InitializeComponent();
            InitControls();
        }

        /// <summary>
        /// Each of the four editors starts at the current moment. Formatting follows
        /// CurrentCulture's date and time patterns, while Language follows CurrentUICulture, and
        /// the two can differ.
        /// </summary>
        private void InitControls()
        {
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
        }

        #endregion

        #region Events 

        private void ObberaTabItemDeviceOperation_Loaded(object sender, RoutedEventArgs e)
        {
            // Label order fixes the meaning of CheckedIndex used later: 0 is Celsius and 1 is
            // Fahrenheit.
            var arrTemperatureUnits = new string[] { Unit.DegreeCelsius.ToString(), Unit.DegreeFahrenheit.ToString() };
            var arrHumUnits = new string[] { "%rH", "%rF" };
            ObberaDoubleRadioButtonGroupTemperatureUnit.RadioButtonLabels = arrTemperatureUnits;
            ObberaDoubleRadioButtonGroupHumRForRH.RadioButtonLabels = arrHumUnits;
            // The limit is only applied when the editor already has a ValueConstraint object;
            // otherwise the editor keeps its existing limits.
            if (NumOfLogs.ValueConstraint != null)
            {
                // Channels.Count() is the LINQ count over the view model's channel sequence, read
                // at load time only, so later channel changes do not update the limit.
                if (((VMConfiguration)DataContext).Channels.Count() > 1)
                {
                    // With two or more channels the 16000 figure is halved, giving 7999 as the
                    // highest allowed count; with one channel it is 15999.
                    NumOfLogs.ValueConstraint.MaxInclusive = (16000 / 2) - 1;
                }
                else
                {
                    NumOfLogs.ValueConstraint.MaxInclusive = (16000) - 1;
                }
            }
        }
        /// <summary>
        /// Handles the Click event of the ObberaButtonStopMeasuring control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void ObberaButtonStopMeasuring_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other forwarding handlers, there is no null check here, so a presenter
            // must already be set when this button can be clicked.
            this._presenter.StopMeasuring();
        }

        /// <summary>
        /// Each enter/leave pair swaps the matching info border between "TabItemBackgroundSelected"
        /// and "BorderPageColor". If a key is missing, TryFindResource yields null, and the null
        /// cast clears the background instead of throwing.
        /// </summary>
        private void ObberaBorderStartStopCondition_MouseEnter(object sender, MouseEventArgs e)
        {
            ObberaBorderAdditionalInformationStartStopCondition.Background = (Brush)TryFindResource("TabItemBackgroundSelected");
        }

        private void ObberaBorderStartStopCondition_MouseLeave(object sender, MouseEventArgs e)
        {
            ObberaBorderAdditionalInformationStartStopCondition.Background = (Brush)TryFindResource("BorderPageColor");
        }

        private void ObberaBorderChannelSettings_MouseEnter(object sender, MouseEventArgs e)
        {
            ObberaBorderAdditionalInformationChannelConfiguration.Background = (Brush)TryFindResource("TabItemBackgroundSelected");
        }

        private void ObberaBorderChannelSettings_MouseLeave(object sender, MouseEventArgs e)
        {
            ObberaBorderAdditionalInformationChannelConfiguration.Background = (Brush)TryFindResource("BorderPageColor");
        }

        private void ObberaBorderMeasuringInterval_MouseEnter(object sender, MouseEventArgs e)
        {
            ObberaBorderAdditionalInformationMeasuringInterval.Background = (Brush)TryFindResource("TabItemBackgroundSelected");
        }

        private void ObberaBorderMeasuringInterval_MouseLeave(object sender, MouseEventArgs e)
        {
            ObberaBorderAdditionalInformationMeasuringInterval.Background = (Brush)TryFindResource("BorderPageColor");
        }

        private void ObberaBorderTemperatureUnit_MouseEnter(object sender, MouseEventArgs e)
        {
            ObberaBorderAdditionalInformationTemperatureUnit.Background = (Brush)TryFindResource("TabItemBackgroundSelected");
        }

        private void ObberaBorderTemperatureUnit_MouseLeave(object sender, MouseEventArgs e)
        {
            ObberaBorderAdditionalInformationTemperatureUnit.Background = (Brush)TryFindResource("BorderPageColor");
        }


        /// <summary>
        /// stop conditions radio button checked event
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void RadioButtonStopCondition_Checked(object sender, RoutedEventArgs e)
        {
            // The null check ignores the event when no presenter has been set yet.
            if (_presenter != null)
            {
                _presenter.StopCondition_Checked();
            }
        }

        private void RadioButtonStartCondition_Checked(object sender, RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.StartCondition_Checked();
            }
        }
        #endregion

        public bool IsAbstract { get { return false; } }

        #region IView

        private ILog Logger;
        private IPresenterDeviceSettings _presenter;


        private void StoreAsTemplate_Click(object sender, RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.StoreTemplate();
            }
        }

        private void DeleteTemplate_Click(object sender, RoutedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.DeleteTemplate();
            }
        }


        private void ComboBoxSelectTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.TemplateSelectionChanged();
            }
        }

        private void ObberaDoubleRadioButtonGroupTemperatureUnit_CheckedIndexChanged(object sender, RoutedPropertyChangedEventArgs<int> e)
        {
            if (_presenter != null)
            {
                // The new index is passed as-is; following the label order set in Loaded, 0 means
                // Celsius and 1 means Fahrenheit.
                _presenter.RecalculateTemperatureLimits(ObberaDoubleRadioButtonGroupTemperatureUnit.CheckedIndex);
            }
        }




        /// <summary>
        /// The model becomes the DataContext for all XAML bindings, and Loaded later requires it to
        /// be a VMConfiguration.
        /// </summary>
        public void SetModel(IViewModel model)
        {
            DataContext = model;
        }

        public void SetPresenter(IPresenter presenter)
        {
            // The cast throws if the given presenter is not an IPresenterDeviceSettings.
            _presenter = (IPresenterDeviceSettings)presenter;
        }

        #endregion
    }
}
