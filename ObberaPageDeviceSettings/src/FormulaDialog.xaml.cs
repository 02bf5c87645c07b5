using System.Windows;

namespace Obbera.Page
{
    /// <summary>
    /// Edits the start formulas: per channel enabled, operator and value, and how they combine.
    /// </summary>
    public partial class FormulaDialog : Window
    {
        public FormulaDialog()
        {
            InitializeComponent();
        }

        public void SetDataContext(VMFormulaSettings settings)
        {
            DataContext = settings;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
