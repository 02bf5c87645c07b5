/*
 * Main window: it builds the category task bar, loads all models and pages through a page manager,
 * wires the home page and the device model, and keeps the task bar's connection text in step with
 * the shared ContextInfo. The constructor order matters, because the categories read the task bar
 * buttons, and the home page and device model read what the page manager loaded. Once loaded, the
 * window hooks Windows device-change messages to refresh serial ports and fits itself to the
 * screen and DPI. It also restores and saves its placement through the user settings. Ctrl with
 * the wheel, plus or minus zooms the whole window between 0.5 and 1.0.
 */
using SydaTia;
using Obbera.EasyLog.Properties;
using Obbera.Helper;
using Obbera.Model;
using Obbera.Page;
using Obbera.Page.HomePage;
using HAL_Logger;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Schema;

namespace Obbera.ComSoft
{
    /// <summary>
    /// Interaction logic for EasyLogMain.xaml
    /// </summary>
    public partial class ComSoftMain : ObberaControlLibrary.ObberaWindow
    {
        const int WM_DEVICECHANGE = 0x0219;       // device change event 
        PageManager pageManager;
        Page.CategoryButton ButtonSettings;
        Page.CategoryButton ButtonAnalyze;
        Page.CategoryButton ButtonDevice;
        Page.CategoryButton ButtonHome;
        HomePage mHomePage;
        /// <summary>
        /// Models keyed by type, filled in InitPageManager and searched by InitDeviceModel.
        /// </summary>
        Dictionary<System.Type, ModelBase> AllModels;
        ILog Logger;
        ModelDevice mDeviceModel;

        /// <summary>
        /// View model bound as DataContext; AppFrame_ContentRendered sets its menu column width and
        /// splitter state.
        /// </summary>
        VMEasyLogMain _model;


        double _MonitorDpiWidthFactor;
        double _MonitorDpiHeightFactor;

        public bool IsAbstract{
            get{
                return false;
            }
        }

        #region zoom

        /// <summary>
        /// Zoom factors shared by the zoom handlers and scaleNavigationBars; scaleWindow keeps them
        /// within 0.5 to 1.0.
        /// </summary>
        private double _ScaleFactorX = 1.0;
        private double _ScaleFactorY = 1.0;





        #endregion zoom

        public ComSoftMain()
        {
            try
            {
                Logger = LogManager.GetLogger(this.GetType().FullName);

                InitializeComponent();

                // InitTaskBar must run before InitPageManager, since InitCategories reads the
                // buttons' category names; InitHomePage and InitDeviceModel need the page manager
                // and AllModels to be filled first.
                InitTaskBar();
                SetInternationalization();
                InitPageManager();

                InitHomePage();
                InitDeviceModel();
                _model = new VMEasyLogMain();
                this.DataContext = _model;
                // A try-only run stops here with exit code 0 once the whole window has been built
                // without error.
                if (ProgrammConfigManager.IsTryOnly)
                {
                    Logger.Info("Exiting because ComSoft was called with command line parameter tryonly");
                    Environment.Exit(0);
                }
                // Saves the shared program configuration when the window closes.
                Closing += (o, a) =>
                 {
                     ProgrammConfigManager.Instance.Save();
                 };

                this.AppFrame.ContentRendered += new EventHandler(AppFrame_ContentRendered);

                AnalyseCommandLine();
            }
            catch (Exception ex)
            {
                // The error is logged with its inner exception and shown, and the constructor
                // still returns a partly set up window.
                string strErrorMessage = "Cause:\n" + ex.Message + "\n" + ex.Data + "\n\n" + ex.StackTrace;
                strErrorMessage += "\n\n";
                strErrorMessage = strErrorMessage + ex.InnerException;
                Logger.ErrorFormat(strErrorMessage);
                MessageBox.Show(strErrorMessage, "ComSoftBasic 5 Application error Main");
            }
        }
        /// <summary>
        /// Opens the first argument after the program path that contains ".vi2" and names an
        /// existing file, e.g. "C:\d\run.vi2".
        /// </summary>
        private void AnalyseCommandLine()
        {
            // This is a quick test on the whole command line before the single arguments are
            // scanned; index 0 is the program path and is skipped.
            if (Environment.CommandLine.Contains(".vi2"))
            {
                string[] strParams = Environment.GetCommandLineArgs();
                for (int i = 1; i < strParams.Length; i++)
                {
                    // Quotes and surrounding spaces are stripped only for the existence check and
                    // the open call; the .vi2 test uses the raw argument.
                    if ((strParams[i].Contains(".vi2")) && System.IO.File.Exists(strParams[i].Replace("\"", "").Trim()))
                    {
                        // open analyse page
                        Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new System.Threading.SendOrPostCallback(
                                delegate { pageManager.ShowCategory(Page.CategoryName.Analyze); }), null);

                        //if AnalysePage is initialized 
                        if ((Page.ObsaRa)this.pageManager.Page("Analyze") != null)
                        {
                            // This call is queued at ApplicationIdle, below the Background
                            // priority of the call above, so the file opens after the Analyze
                            // category is shown. The delegate captures the loop variable i, and
                            // the break keeps i from advancing, so the delegate still reads the
                            // matched argument.
                            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle,
                                new System.Threading.SendOrPostCallback(delegate { ((Page.ObsaRa)this.pageManager.Page("Analyze")).OpenFile(strParams[i].Replace("\"", "").Trim()); }), null);
                        }
                        break;
                    }
                }
            }
        }
        private void SetInternationalization()
        {
            ObberaControlLibrary.ObberaNumericEditorInternationalization numInternationalization = new ObberaControlLibrary.ObberaNumericEditorInternationalization
            {
                MinInclusiveText = Localize.GetText("MinInclusive"),
                MaxInclusiveText = Localize.GetText("MaxInclusive")
            };
            // Hands the localized minimum and maximum texts to the numeric editor's static
            // Internationalization setup.
            ObberaControlLibrary.ObberaNumericEditor.Internationalization(numInternationalization);


        }
        private void InitTaskBar()
        {
            // All four buttons share this minimum width and the same click handler, and they are
            // added in the order Home, Device, Analyze, Settings.
            int minWidth = 120;
            ButtonHome = new Page.CategoryButton();
            ButtonHome.Content = Localize.GetText("ButtonHome");
            ButtonHome.Click += new RoutedEventHandler(OnCategoryButtonClicked);
            ButtonHome.CategoryName = Page.CategoryName.Home;
            ButtonHome.MinWidth = minWidth;
            TaskBar.AddButton(ButtonHome);

            ButtonDevice = new Page.CategoryButton();
            ButtonDevice.Content = Localize.GetText("Device");
            ButtonDevice.Click += new RoutedEventHandler(OnCategoryButtonClicked);
            ButtonDevice.CategoryName = Page.CategoryName.Device;
            ButtonDevice.MinWidth = minWidth;
            TaskBar.AddButton(ButtonDevice);

            ButtonAnalyze = new Page.CategoryButton();
            ButtonAnalyze.Content = Localize.GetText("ButtonAnalyze");
            ButtonAnalyze.Click += new RoutedEventHandler(OnCategoryButtonClicked);
            ButtonAnalyze.CategoryName = Page.CategoryName.Analyze;
            ButtonAnalyze.MinWidth = minWidth;
            TaskBar.AddButton(ButtonAnalyze);

            ButtonSettings = new Page.CategoryButton();
            ButtonSettings.Content = Localize.GetText("ButtonSettings");
            ButtonSettings.Click += new RoutedEventHandler(OnCategoryButtonClicked);
            ButtonSettings.CategoryName = Page.CategoryName.Settings;
            ButtonSettings.MinWidth = minWidth;
            TaskBar.AddButton(ButtonSettings);

            TaskBar.ConnectionInfo = Localize.GetText("Disconnected");

            // From here on, the task bar's connection text and device image follow the shared
            // ContextInfo.
            ContextInfo.GetInstance().DeviceModelChangedEvent += new EventHandler<EventArgs>(ComSoftMain_DeviceModelChangedEvent);

        }

        void ComSoftMain_DeviceModelChangedEvent(object sender, EventArgs e)
        {
            ContextInfo ContextInfo = ContextInfo.GetInstance();

            if (ContextInfo.IsConnected)
            {
                // Builds text such as "TYPE - NAME ID". The type loses its _B and _W markers and
                // has its prefix casing adjusted, and the name is cut to 25 characters.
                TaskBar.ConnectionInfo = ContextInfo.DeviceType.Replace("Obbera", "obbera").Replace("_B", "").Replace("_W", "") + " - ";


                TaskBar.ConnectionInfo += ContextInfo.DeviceName.Substring(0, Math.Min(ContextInfo.DeviceName.Length, 25));
                TaskBar.ConnectionInfo += " " + ContextInfo.DeviceID;
                // Text longer than 30 characters is split into two lines at half its length; for
                // example, 41 characters become 20, a line break, then 21.
                if (TaskBar.ConnectionInfo.Length > 30)
                {
                    TaskBar.ConnectionInfo = TaskBar.ConnectionInfo.Substring(0, TaskBar.ConnectionInfo.Length / 2) + "\n" +
                        TaskBar.ConnectionInfo.Substring(TaskBar.ConnectionInfo.Length / 2);
                }
                // The image file name uses the unmodified device type, e.g. TYPE_B.png, not the
                // shortened text.
                var deviceTypeName = ContextInfo.DeviceType;
                TaskBar.DeviceImage.Source = new BitmapImage(new Uri("pack://application:,,,/ObberaModelLogger;component/Resources/" + deviceTypeName + ".png"));
                TaskBar.DeviceImage.Visibility = Visibility.Visible;

            }
            else
            {
                TaskBar.ConnectionInfo = Localize.GetText("Disconnected");
            }

        }

        private Dictionary<CategoryName, Category> InitCategories()
        {

            // Each category gets its button and the shared side panel. The dictionary initializer
            // throws on a repeated key, so the four buttons need distinct category names.
            return new Dictionary<CategoryName, Category>(){
                                                                                               {ButtonSettings.CategoryName,new Category( ButtonSettings,    m_stackPanelButtons)},
                                                                                               {ButtonDevice.CategoryName,new Category( ButtonDevice,        m_stackPanelButtons)},
                                                                                               {ButtonAnalyze.CategoryName,new Category( ButtonAnalyze,      m_stackPanelButtons)},                
                                                                                               {ButtonHome.CategoryName,new Category( ButtonHome,            m_stackPanelButtons)} ,
                                                                                               
                                                            
            };

        }
        private void InitHomePage()
        {
            // The as-cast yields null if the Homepage page is missing or of another type, and then
            // the home page is left unwired.
            mHomePage = this.pageManager.Page("Homepage") as HomePage;
            if (mHomePage != null)
            {
                mHomePage.AppFrame = this.AppFrame;
                mHomePage.PageManager = this.pageManager;
                mHomePage.AddShortcuts();
            }
        }



        private void InitDeviceModel()
        {
            // Takes the first ModelDevice among the loaded models, if any, and listens to its
            // connect and disconnect events.
            mDeviceModel = AllModels.Values.OfType<ModelDevice>().FirstOrDefault();
            if (mDeviceModel != null)
            {
                mDeviceModel.DeviceConnected += OnDeviceConnectionEstablished;
                mDeviceModel.DeviceDisconnected += OnDeviceConnectionDisconnected;
            }
        }

        private void InitPageManager()
        {
            ModelManager mgr = new ModelManager();

            AllModels = mgr.LoadModels();
            pageManager = new PageManager(InitCategories());
            pageManager.LoadPages(AllModels, this.AppFrame);
        }

        /// <summary>
        /// Clamps both factors to 0.5 to 1.0 and applies them to the whole window, so zoom can only
        /// shrink. For example, 1.0 plus 0.1 is held at 1.0, and 0.6 minus 0.1 gives about 0.5.
        /// </summary>
        private void scaleWindow()
        {
            if (_ScaleFactorX > 1.0)
            {
                _ScaleFactorX = 1.0;
            }
            if (_ScaleFactorY > 1.0)
            {
                _ScaleFactorY = 1.0;
            }
            if (_ScaleFactorX < 0.5)
            {
                _ScaleFactorX = 0.5;
            }
            if (_ScaleFactorY < 0.5)
            {
                _ScaleFactorY = 0.5;
            }

            this.LayoutTransform = new ScaleTransform(_ScaleFactorX, _ScaleFactorY, 0, 0);
        }
        private void scaleNavigationBars()
        {
            // Matching uses the exact culture name, so a specific culture such as es-ES falls to
            // the default case.
            String CurrentLanguage = System.Windows.Application.Current.Dispatcher.Thread.CurrentUICulture.Name;

            switch (CurrentLanguage)
            {
                case "es":
                case "fr":
                case "hu":
                case "ru":
                case "tr":
                    // These cases narrow only the horizontal factor; the vertical one keeps its
                    // current value.
                    _ScaleFactorX = 0.8;
                    break;
                case "cs":
                case "pl":
                    _ScaleFactorX = 0.9;
                    break;

                default:
                    _ScaleFactorX = 1.0;
                    _ScaleFactorY = 1.0;
                    break;
            }

            // One transform object is shared by the task bar and the side button panel.
            ScaleTransform scaleTransform = new ScaleTransform(_ScaleFactorX, _ScaleFactorY, 0, 0);
            this.TaskBar.LayoutTransform = scaleTransform;
            this.m_stackPanelButtons.LayoutTransform = scaleTransform;
        }

        private Matrix CalculateDpiFactors()
        {
            PresentationSource source = PresentationSource.FromVisual(System.Windows.Application.Current.MainWindow);
            // TransformToDevice maps device-independent units to pixels; M11 and M22 are the
            // horizontal and vertical factors, e.g. 1.5 at 144 DPI.
            Matrix matrix = source.CompositionTarget.TransformToDevice;
            _MonitorDpiWidthFactor = matrix.M11;
            _MonitorDpiHeightFactor = matrix.M22;

            return matrix;
        }
        private void adjustWindowSize()
        {
            // Needs the main window's presentation source, so it runs from Window_Loaded. Minimum
            // sizes are divided by the factors, e.g. MinWidth 900 at 1.5 becomes 600.
            CalculateDpiFactors();
            this.MinHeight = this.MinHeight / _MonitorDpiHeightFactor;
            this.MinWidth = this.MinWidth / _MonitorDpiWidthFactor;

            if (this.Height > SystemParameters.PrimaryScreenHeight)
            {
                this.Height = SystemParameters.PrimaryScreenHeight;
            }
            if (this.Width > SystemParameters.PrimaryScreenWidth)
            {

                this.Width = SystemParameters.PrimaryScreenWidth;
            }

        }



        #region EventHandler
        void OnCategoryButtonClicked(object sender, RoutedEventArgs e)
        {
            this.pageManager.ShowCategory((sender as CategoryButton).CategoryName);
        }

        void AppFrame_ContentRendered(object sender, EventArgs e)
        {
            // On the home page the menu column collapses to a fixed 10 and its splitter is
            // disabled.
            if ((AppFrame.Content is HomePage) == true)
            {
                _model.ColumnMenuWidth = new GridLength(10);
                _model.MainGridSplitterEnabled = false;
                this.ColumnMenu.MinWidth = this.ColumnMenu.MaxWidth = 0.0;
            }
            else
            {
                _model.MainGridSplitterEnabled = true;

                _model.ColumnMenuWidth = GridLength.Auto;
                // Elsewhere the menu column may grow to a quarter of the window width, with a
                // minimum of 120 and a cap of 240. For example, ActualWidth 1200 gives 300, cut to
                // 240, while 640 gives 160.
                this.ColumnMenu.MaxWidth = this.m_stackPanelButtons.MaxWidth = this.ActualWidth / 4.0;
                this.ColumnMenu.MinWidth = 120.0;
                if (this.m_stackPanelButtons.MaxWidth > 240)
                {
                    this.ColumnMenu.MaxWidth = 240;
                    this.m_stackPanelButtons.MaxWidth = 240.0;
                }
            }

        }
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The hooks need the window's Win32 source, which exists once the window has loaded.
            RegisterForDeviceNotifications();

            mHomePage.Show();
            adjustWindowSize();
            // The navigation bars are narrowed only on primary screens at most 800 wide.
            if (SystemParameters.PrimaryScreenWidth < 801)
                scaleNavigationBars();

        }
        void RegisterForDeviceNotifications()
        {
            // Listen to all system messages
            var source = System.Windows.PresentationSource.FromVisual((System.Windows.Media.Visual)System.Windows.Application.Current.MainWindow) as HwndSource;
            // Without an HwndSource no hooks are added, and device changes go unseen.
            if (source != null)
            {
                source.AddHook(WndProc);
                source.AddHook(SerialDeviceWatcher.Instance.WndProc);
            }
        }
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_DEVICECHANGE)
            {
                // Only completed removals and arrivals refresh the serial port list.
                if (wParam == (IntPtr)DBT.DBT_DEVICEREMOVECOMPLETE || wParam == (IntPtr)DBT.DBT_DEVICEARRIVAL)
                {
                    Page.VMInfoLogger.UpdateSerialPortsList();
                }
            }

            // Returns zero and leaves handled false, so the message still reaches the other hooks
            // and default processing.
            return IntPtr.Zero;
        }

        void OnDeviceConnectionEstablished(object sender, EventArgs e)
        {
        }
        void OnDeviceConnectionDisconnected(object sender, EventArgs e)
        {
            // Restores the disconnected text and hides the device image set by
            // ComSoftMain_DeviceModelChangedEvent.
            this.TaskBar.ConnectionInfo = Localize.GetText("Disconnected");
            TaskBar.DeviceImage.Visibility = Visibility.Hidden;

        }

        #endregion
        void Window_Closed(object sender, EventArgs e)
        {
            // Closes any open device connection once the window is gone.
            if (mDeviceModel != null)
            {
                mDeviceModel.Disconnect();
            }
        }

        #region zoom
        //Strg + Mausrad
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs args)
        {
            base.OnPreviewMouseWheel(args);
            // With either Ctrl key, each wheel event steps both factors by 0.1 in its direction,
            // whatever the Delta size.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                double nStep = 0.1;
                _ScaleFactorX += (args.Delta > 0) ? nStep : -nStep;
                _ScaleFactorY += (args.Delta > 0) ? nStep : -nStep;
                scaleWindow();
            }
        }
        //Strg + Mittlere Maustaste
        protected override void OnPreviewMouseDown(MouseButtonEventArgs args)
        {
            base.OnPreviewMouseDown(args);
            // Any middle-button press resets the zoom to 1.0; Ctrl is not checked.
            if (args.MiddleButton == MouseButtonState.Pressed)
            {
                _ScaleFactorX = _ScaleFactorY = 1.0;
                scaleWindow();
            }
        }
        // Strg + '-' & Strg +'+'
        protected override void OnPreviewKeyDown(KeyEventArgs args)
        {
            base.OnPreviewKeyDown(args);
            // Only left Ctrl counts, and Add and Subtract are the numeric keypad keys. Holding
            // both leaves the factors unchanged.
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                if (Keyboard.IsKeyDown(Key.Add))
                {
                    this._ScaleFactorX += 0.1;
                    this._ScaleFactorY += 0.1;
                }
                if (Keyboard.IsKeyDown(Key.Subtract))
                {
                    this._ScaleFactorX += -0.1;
                    this._ScaleFactorY += -0.1;
                }
                // Runs on any key while left Ctrl is down, reapplying the clamped factors.
                scaleWindow();
            }
        }
        #endregion zoom

        private void Window_Closing(object sender, CancelEventArgs e)
        {
           // Stores the placement as XML in the user settings, for OnSourceInitialized to restore
           // at the next start.
           Settings.Default.MainWindowPlacement = this.GetPlacement();
            Settings.Default.Save();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // Holding left Ctrl or left Alt at startup skips the restore, so the window keeps its
            // default placement.
            if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.LeftAlt))
            {
                try
                {
                    this.SetPlacement(Settings.Default.MainWindowPlacement);

                }
                catch (ConfigurationErrorsException e1)
                {
                    // A corrupt user settings file surfaces as the inner exception, which names
                    // the file; the file is deleted before the exception is rethrown.
                    string filename = ((ConfigurationErrorsException)e1.InnerException).Filename;
                    Logger.Info($"file {filename} was found corrupted and will be deleted.");

                    File.Delete(filename);
                    throw e1;
                }
            }
        }

        private void ObberaWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }
    }
}
