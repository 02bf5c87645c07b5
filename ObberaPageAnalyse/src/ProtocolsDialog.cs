/*
 * Modal dialog for choosing a protocol. Texts are localized on construction. OK stores the chosen
 * entry's text in SelectedTempRange and closes with a true result, while Cancel closes with false.
 */
using System.Windows;

namespace Obbera.Page
{
    public partial class ProtocolsDialog : Window
    {
        public string SelectedTempRange;

        public bool? AllProtocolsSelected
        {
            get { return RadioButtonAllProtocols.IsChecked; }
        }

        public ProtocolsDialog()
        {
            InitializeComponent();
            SydaTia.Localize.FillWPFControls(this);
            this.Title = SydaTia.Localize.GetText("SelectProtocol");
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            // An item must be selected, since ToString is called on SelectedItem.
            SelectedTempRange = this.ComboBoxProtocols.SelectedItem.ToString();
            this.Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
