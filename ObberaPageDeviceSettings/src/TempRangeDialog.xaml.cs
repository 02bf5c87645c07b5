/*
 * Modal dialog for choosing a temperature range and a battery change date. OK stores both and sets
 * DialogResult to true, and Cancel sets it to false, so callers read SelectedTempRange and
 * BatteryChangeDate after the dialog returns true. HideDateControl hides the date editor but keeps
 * its layout space, while HideBatChangeWarning collapses the warning and frees its space.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Editors;
using SydaTia;
using ObberaControlLibrary;

namespace Obbera.Page
{
    /// <summary>
    /// Dialog for change the Obbera 175's temp. range
    /// </summary>
    public partial class TempRangeDialog : Window
    {

        public string SelectedTempRange { get; set; }

        public DateTime BatteryChangeDate { get; set; }

        public void HideDateControl()
        {
            DateBatteryChangedControl.Visibility = Visibility.Hidden;
        }

        public void HideBatChangeWarning()
        {
            GridBatChangedWarning.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TempRangeDialog"/> class.
        /// </summary>
        public TempRangeDialog(string rangeText)
        {
            InitializeComponent();
            Localize.FillWPFControls(this);
            // rangeText is used as a localization key, and the looked-up text fills the warning.
            BatChangedText.Text = Localize.GetText(rangeText);
            DateBatteryChangedControl.Value = DateTime.Today;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            // OK requires a selected combo box item and a non-null date, since both are read
            // without checks; the range is stored as the item's ToString text.
            SelectedTempRange = ComboBoxTempRange.SelectedItem.ToString();
            BatteryChangeDate = (DateTime)DateBatteryChangedControl.Value;
            Close();
        }
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
