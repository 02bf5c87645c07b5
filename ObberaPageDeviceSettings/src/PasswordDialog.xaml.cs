using System.Windows;

namespace Obbera.Page
{
    /// <summary>
    /// Asks for the logger's password; closes with true only once the logger accepts it.
    /// </summary>
    public partial class PasswordDialog : Window
    {
        public PasswordDialog()
        {
            InitializeComponent();
        }

        public IPresenterDeviceSettings PresenterDeviceSettings { get; set; }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            if (PresenterDeviceSettings.IsCorrectPassword(PasswordBoxPassword.Password))
                DialogResult = true;
            else
                TextBlockWrongPassword.Visibility = Visibility.Visible;
        }
    }
}
