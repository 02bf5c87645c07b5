/*
 * Shows a logger image chosen from the ContextInfo singleton and keeps it current through that
 * singleton's device model event. When a device is connected the image is the resource named after
 * DeviceType with a .png extension; when not, a fixed image is used. The constructor and the event
 * handler pick their disconnected images from different assemblies and files.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using SydaTia;

namespace Obbera.Page.HomePage
{
    /// <summary>
    /// Interaktionslogik für InnerHomePage.xaml
    /// </summary>
    public partial class InnerHomePage : UserControl
    {
        /// <summary>
        /// Per instance and false at construction, so every new InnerHomePage adds its own handler
        /// exactly once.
        /// </summary>
        private bool DeviceModelChangedEventRegistered = false;

        public InnerHomePage()
        {
            InitializeComponent();

            if (ContextInfo.GetInstance().IsConnected)
            {
                string deviceType = ContextInfo.GetInstance().DeviceType;
                // A DeviceType of ABC, for example, loads Resources/ABC.png from the
                // ObberaModelLogger assembly.
                ImageLogger.Source = new BitmapImage(new Uri("pack://application:,,,/ObberaModelLogger;component/Resources/" + deviceType + ".png"));
            }
            else
            {
                ImageLogger.Source = new BitmapImage(new Uri("pack://application:,,,/ObberaModelLogger;component/Resources/genericObbera 174-2024.png"));
            }

            if (!DeviceModelChangedEventRegistered)
            {
                DeviceModelChangedEventRegistered = true;
                ContextInfo.GetInstance().DeviceModelChangedEvent += new System.EventHandler<System.EventArgs>(ContextInfo_DeviceModelChangedEvent);
            }
        }

        /// <summary>
        /// Repeats the constructor's choice each time the device model changes, except for the
        /// disconnected image.
        /// </summary>
        private void ContextInfo_DeviceModelChangedEvent(object sender, EventArgs e)
        {
            if (ContextInfo.GetInstance().IsConnected)
            {
                string deviceType = ContextInfo.GetInstance().DeviceType;
                ImageLogger.Source = new BitmapImage(new Uri("pack://application:,,,/ObberaModelLogger;component/Resources/" + deviceType + ".png"));
            }
            else
            {
                ImageLogger.Source = new BitmapImage(new Uri("pack://application:,,,/ComSoft;component/Resources/obbera 174H.JPG"));
            }
        }

        public bool IsAbstract
        {
            get
            {
                return false;
            }
        }
    }
}
