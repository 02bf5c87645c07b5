/*
 * Hosts the analysis page, where each opened measurement gets its own closable tab. The file-open
 * button and the tab control's add-page action both go through AddNewFileTab, which shows a file
 * dialog and passes the chosen path to OpenFile. OpenFile picks an import model by file extension,
 * falling back to "vi2". It works on a temp copy when the file is read-only, imports the
 * measurement, adds and selects a tab, and registers the tab with the presenter. On load, the page
 * shows either the connect button or the import button depending on the logger's state, and it
 * adds a tab for logger data imported since the last read-out. Init must succeed before the page
 * loads, because loading reads the logger model it stores. Init and SetPresenter therefore both
 * have to run first. The recent-file folder is shared through the program configuration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using SydaTia;
using Obbera.Model;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Threading;
using Obbera.Page.Reports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using ObberaControlLibrary;

namespace Obbera.Page
{
	/// <summary>
	/// Interaction logic for ObsaRa.xaml
	/// </summary>
	public partial class ObsaRa : ObberaPageBase, IObsaRa
	{
		/// <summary>
		/// A single instance is reused; the ReportFunctions getter repoints it at the selected
		/// measurement tab on every read.
		/// </summary>
		private ReportFunctions _reportFunctions = new ReportFunctions();
        private float _reportChartScaleFactor = 1.0F;

		private ObberaPageBaseConnectDevice mConnectPage;
		private ObberaPageImport mImportPage;
		private PresenterAnalyse _presenter;
		private Guid _id;
		/// <summary>
		/// Static, so the count is shared by all instances; it feeds the "Measurement n" fallback
		/// tab header.
		/// </summary>
		private static int mNumberOfMeasurements = 0;
		private OpenFileDialog mOpenFileDialog;
		private IList<ModelIEBase> mIEModels;
		private ModelLogger mLoggerModel;
		/// <summary>
		/// Starts at zero ticks, so any real import time compares as newer on the first load.
		/// </summary>
		private DateTime mLastReadOut = new DateTime(0);
        private XtraPageSettingsBase _pageSettingsTable = null;
        private XtraPageSettingsBase _pageSettingsChart = null;


		#region constructor and init

		public ObsaRa()
		{
			InitializeComponent();

			this._id = Guid.NewGuid();

            // Adding a page from the tab control opens the file dialog, the same path as the
            // file-open button.
            this.ObberaTabControlPageAnalyse.AddNewPagePressed += new RoutedEventHandler(ObberaTabControlPageAnalyse_AddNewPagePressed);			
			mOpenFileDialog = new OpenFileDialog();
			var config = ProgrammConfigManager.Instance.Data;
			// A stored folder that no longer exists is replaced by an empty path before it is
			// written back and used as the dialog's start folder.
			var path = Directory.Exists(config.RecentFilePath) ? config.RecentFilePath : "";
			config.RecentFilePath = path;
			mOpenFileDialog.InitialDirectory = path;

			ObberaTabControlPageAnalyse.HasClosableTabItems = true;
			ObberaButtonFileOpen.Content = Localize.GetText(ResManager, "ObberaButtonFileOpen");
			ObberaButtonConnectDevice.Content = Localize.GetText(ResManager, "ObberaButtonConnectDevice");
			ObberaButtonImportDeviceData.Content = Localize.GetText(ResManager, "ObberaButtonImportDeviceData");

            DockPanelButtons.Background = (Brush)this.TryFindResource("TabButtonBackground");
            PolygonTriangularBackground.Stroke = (Brush)this.TryFindResource("TabButtonBackground");
            PolygonTriangularBackground.Fill = (Brush)this.TryFindResource("TabButtonBackground");
			
		}

        public override CategoryName CategoryName
		{
			get
			{
                return CategoryName.ANALYSE;
			}
		}

		public override string PageName
		{
            get { return "Analyze"; }
		}

		protected override Type ModelType
		{
			get
			{
				return typeof(ModelLogger);
			}
		}

		public ModelLogger LoggerModel
		{
			get { return mLoggerModel; }
			private set { mLoggerModel = value; }
		}

		public IList<ModelIEBase> Models
		{
			get
			{
				return mIEModels;
			}
		}

        public ReportFunctions ReportFunctions
		{
			get
			{
                // Casts the page currently shown by NavService to ObsaRa and takes its selected
                // tab; "as" yields null when that content is not a measurement tab.
                _reportFunctions.ObberaTabMeasurement = ((ObsaRa)NavService.Content).ObberaTabControlPageAnalyse.SelectedContent as ObberaTabMeasurement;
                return _reportFunctions;
            }
		}

        public DevExpress.XtraPrinting.XtraPageSettingsBase PageSettingsTable
        {
            get { return _pageSettingsTable; }
            set { _pageSettingsTable = value; }
        }
        
        public DevExpress.XtraPrinting.XtraPageSettingsBase PageSettingsChart
        {
            get { return _pageSettingsChart; }
            set { _pageSettingsChart = value; }
        }

        public float ReportChartScaleFactor
        {
            get { return _reportChartScaleFactor; }
            set { _reportChartScaleFactor = value; }
		}

		public override Boolean IsAbstract
		{
			get { return false; }
		}

		/// <summary>
		/// Stores the logger model from the base class and the import/export models; returns false
		/// when either base init fails or no import/export model exists.
		/// </summary>
		public override Boolean Init()
		{
			if (base.Init())
			{
				mLoggerModel = (ModelLogger)base.Model;

				mIEModels = FindModels<ModelIEBase>();

				if (mIEModels.Count == 0)
				{
					return false;
				}

				AnalyseModule analyseModule = AnalyseModule.GetInstance();

				analyseModule.SetView(this);

				return true;
			}
			return false;
		}

		#endregion

        #region WaitingSymbol
		
		//wait indication
		public void SetWaitingSymbolActive(Boolean bShowWaitingSymbol )
		{
			// Showing dims the page, turns it orange and sets the wait cursor; hiding restores
			// transparency, full opacity and the default cursor.
			if ( bShowWaitingSymbol )
			{
				// Invoke is synchronous, so the wait cursor is set before the overlay is laid out.
				this .Dispatcher.Invoke( DispatcherPriority.Input ,
					new SendOrPostCallback( ( param ) =>
					{
						Application.Current.MainWindow.Cursor = Cursors.Wait;
					} )
						, null )
					;
				canvasWait.Visibility = Visibility.Visible ;
				canvasWait.Opacity = 0.3 ;
				canvasWait.MinHeight = GridPageAnalyse .ActualHeight ;
				canvasWait.MinWidth = GridPageAnalyse .ActualWidth ;
				imageWait.Visibility = Visibility.Visible ;
				// The image is offset by a third of the grid size; a 900 by 600 grid gives a left
				// margin of 300 and a top margin of 200.
				imageWait.Margin = new Thickness( GridPageAnalyse .ActualWidth / 3 , GridPageAnalyse .ActualHeight / 3 , 0 , 0 );

				imageWait.HorizontalAlignment = HorizontalAlignment.Center;
				imageWait.VerticalAlignment   = VerticalAlignment  .Center;
				this .Background = Brushes .Orange ;
				this .Opacity    = 0.5 ;
			}
			else
			{

				imageWait .Visibility = Visibility .Hidden ;
				canvasWait.Visibility = Visibility.Hidden;
				Background = Brushes .Transparent  ;
				Opacity =  1 ;
				Application.Current.MainWindow.Cursor = null;
			}
			// Both branches then bring the overlay into view and refresh the image layout on the
			// dispatcher.
			this.Dispatcher.Invoke(DispatcherPriority.Input,
							new SendOrPostCallback((param) =>
							{
                                canvasWait.BringIntoView();
							})
							, null);
			this.Dispatcher.Invoke(DispatcherPriority.Input,
							new SendOrPostCallback((param) =>
							{
								imageWait.UpdateLayout();
							})
							, null);
		}

        #endregion

        public void OpenFile(string fileName)
        {
            var config = ProgrammConfigManager.Instance.Data;
            // The recent folder is saved before the import, so it is updated even when opening the
            // file fails.
            config.RecentFilePath = Path.GetDirectoryName(fileName);

            try
            {
                try
                {
                    // The main window stays disabled until the finally block re-enables it, on
                    // success and on error alike.
                    System.Windows.Application.Current.MainWindow.IsEnabled = false;
                    SetWaitingSymbolActive(true);
                    // The extension is the text after the last dot, so "run.v2.csv" yields "csv",
                    // and a name without a dot yields the whole name.
                    string[] strSplit = fileName.Split('.');
                    string ending = strSplit[strSplit.Length - 1];
                    ModelIEBase ieModel = ModelIEBase.GetModel(mIEModels, ending);
                    if (ieModel == null)
                    {
                        // When no model claims the extension, the "vi2" model is used.
                        ieModel = ModelIEBase.GetModel(mIEModels, "vi2");
                    }
                    FileAttributes attributes = File.GetAttributes(fileName);
                    // A read-only file is copied to the temp folder with its flag cleared, and the
                    // copy is imported instead. An old copy of the same name is deleted first, and
                    // a failed delete is ignored, so the Copy call then throws. That exception is
                    // caught below.
                    if (attributes.ToString().Contains("ReadOnly"))
                    {
                        string path = Path.GetTempPath() + Path.GetFileName(fileName);
                        if (File.Exists(path))
                        {
                            try
                            {
                                File.Delete(path);
                            }
                            catch
                            {
                            }
                        }
                        File.Copy(fileName, path);
                        attributes = File.GetAttributes(path);
                        attributes = attributes & ~FileAttributes.ReadOnly;
                        File.SetAttributes(path, attributes);
                        fileName = path;
                        // From here on the recent folder points at the temp folder, not the file's
                        // own folder.
                        config.RecentFilePath = Path.GetDirectoryName(fileName);
                    }
                    TeldaNor.IMeasurement importedMeasurement = ieModel.ImportFrom(fileName);

                    ObberaControlLibrary.ObberaTabItem newTabItem = new ObberaControlLibrary.ObberaTabItem();
                    ObberaTabMeasurement newTabMeasurement = new ObberaTabMeasurement(this, newTabItem, importedMeasurement, ResManager, fileName, ieModel, Guid.NewGuid());
                    newTabItem.Content = newTabMeasurement;
                    this.ObberaTabControlPageAnalyse.Items.Add(newTabItem);
                    if (fileName != "")
                    {
                        // The header is the part after the last backslash, e.g. "C:\data\run1.vi2"
                        // becomes "run1.vi2", while the presenter keeps the full path.
                        int indexOfName = fileName.LastIndexOf("\\");
                        newTabItem.Header = fileName.Substring(indexOfName + 1);
                        this._presenter.CurrentHistoryItemFileName = fileName;
                    }
                    else
                    {
                        newTabItem.Header = "Measurement " + mNumberOfMeasurements;
                    }

                    ObberaTabControlPageAnalyse.SelectedItem = newTabItem;
                    this._presenter.AddObberaTabMeasurementView(newTabMeasurement);

                }
                catch (FileAlreadyOpenException)
                {
                    // Selects the existing tab whose header matches the file name; when none
                    // matches, nothing changes.
                    foreach (ObberaTabItem item in ObberaTabControlPageAnalyse.Items)
                    {
                        int indexOfName = fileName.LastIndexOf("\\");
                        string name = fileName.Substring(indexOfName+1);
                        if (name == item.Header.ToString())
                        {
                            ObberaTabControlPageAnalyse.SelectedItem = item;                            
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // On any other error the file name and exception are logged, a message box is
                    // shown, and no tab is added.
                    Logger.Error("creating new tab from " + fileName);
                    Logger.Error(SydaTia.Format.Exception(e));
                    string message = Localize.GetText("Message.CouldntOpenFile") + ": '" + fileName + "'" + "\n" + "Error: " + e.Message;
                    MessageBox.Show(message, Localize.GetText("Error"));
                    
                }

            }
            finally
            {
                // Runs whether or not the import succeeded, hiding the wait overlay and
                // re-enabling the window.
                SetWaitingSymbolActive(false);                
                Application.Current.MainWindow.Cursor = null;
                Application.Current.MainWindow.IsEnabled = true;
            }
        }

        private void AddNewFileTab()
        {
            var config = ProgrammConfigManager.Instance.Data;

            // The counter is incremented before the dialog, so it also increases when the dialog
            // is cancelled.
            mNumberOfMeasurements++;

            mOpenFileDialog.Filter = ModelIEBase.BuildFilterString(mIEModels);
            // The extra filter allows any file; files with unknown extensions then fall back to
            // the "vi2" model in OpenFile.
            mOpenFileDialog.Filter += "|SD Card (*.*)|*.*";
            // The validated folder is stored back into the configuration and becomes the dialog's
            // start folder.
            string path = IOHelper.validateFilePathForWriting(config.RecentFilePath, Logger);
            config.RecentFilePath = path;
            mOpenFileDialog.InitialDirectory = path;
            Boolean? results = null;
            try
            {
                results = mOpenFileDialog.ShowDialog();
                // A null or false result, or an empty file name, ends the method without opening
                // anything.
                if (results == null || results == false ||
                    mOpenFileDialog.FileName == string.Empty)
                {
                    return;
                }
            }
            catch
            {
            }
            string fileName = mOpenFileDialog.FileName;

            Application.Current.MainWindow.BringIntoView();
            
            this.OpenFile(fileName);
        }

		/// <summary>
		/// Shows the connect button and hides the import button, used when no logger is connected.
		/// </summary>
		public void SetNotConnected()
		{
			ObberaButtonConnectDevice.Visibility = System.Windows.Visibility.Visible;
			ObberaButtonImportDeviceData.Visibility = System.Windows.Visibility.Collapsed;
		}

		/// <summary>
		/// Shows the import button instead, used when a logger is connected but has no measurement.
		/// </summary>
		public void SetNotImported()
		{
			ObberaButtonConnectDevice.Visibility = System.Windows.Visibility.Collapsed;
			ObberaButtonImportDeviceData.Visibility = System.Windows.Visibility.Visible;
		}

		#region events

		private void OpenVI2File_Click(object sender, EventArgs e)
		{
			AddNewFileTab();
		}

		private void ObberaTabControlPageAnalyse_AddNewPagePressed(object sender, RoutedEventArgs e)
		{
			AddNewFileTab();
		}

		private void AnalysePage_Loaded(object sender, RoutedEventArgs e)
		{
		    // Both pages are fetched by name and cast, so a missing or differently typed page
		    // throws here.
		    mConnectPage = (ObberaPageBaseConnectDevice) PageManager.Page("ConnectDevice");
			mImportPage = (ObberaPageImport) PageManager.Page("Import");

		    
			// When the logger is connected and has a measurement, a tab is added only if its last
			// import is newer than the last one shown and the presenter's current file still
			// exists.
			if ( mLoggerModel.Connected)
			{
				if (mLoggerModel.Measurement == null)
				{
					SetNotImported();
				}
				else if (mLastReadOut < mLoggerModel.LastDataImport &&
				         File.Exists(_presenter.CurrentHistoryItemFileName))
				{
					var tabItem = new ObberaControlLibrary.ObberaTabItem();
                    // Tabs created from logger data always use a new ModelIEVI2 as their
                    // import/export model.
                    ObberaTabMeasurement tabScene = new ObberaTabMeasurement(this, tabItem, mLoggerModel.Measurement, ResManager, _presenter.CurrentHistoryItemFileName, new ModelIEVI2(), Guid.NewGuid());
					tabItem.Content = tabScene;
					tabItem.Header = mLoggerModel.Measurement.Name;
					// An empty measurement name falls back to the file name of the current history
					// item.
					if (tabItem.Header.ToString().Length < 1)
					{
						var file = new FileInfo(_presenter.CurrentHistoryItemFileName);
						tabItem.Header = file.Name;
					}
					mNumberOfMeasurements++;
					this.ObberaTabControlPageAnalyse.Items.Add(tabItem);
					ObberaTabControlPageAnalyse.SelectedItem = tabItem;
					// Recording the import time prevents the same logger data from being added
					// again on the next load.
					mLastReadOut = mLoggerModel.LastDataImport;
					_presenter.AddObberaTabMeasurementView(tabScene);
				}
			}
			else
			{
				SetNotConnected();
			}
		}

        private void ObberaButtonChartSettingsApply_Click(object sender, RoutedEventArgs e)
        {
            // Opens a separate window showing this page's visual tree.
            VisualTreeDisplay visualTreeDisplay = new VisualTreeDisplay();
            visualTreeDisplay.ShowVisualTree(this);
            visualTreeDisplay.Show();
        }
		#endregion

		private void ConnectDevice_Click(object sender, RoutedEventArgs e)
		{
			// The connect page's Show is given the import page.
			mConnectPage.Show((ObberaPageBase)mImportPage);
		}

		private void ImportDeviceData_Click(object sender, RoutedEventArgs e)
		{
			mImportPage.Show();
		}

		#region interface IView

		public void SetModel(IViewModel model)
		{
			base.DataContext = model;
		}

		public void SetPresenter(IPresenter presenter)
		{
			// The cast throws InvalidCastException unless the presenter is a PresenterAnalyse.
			this._presenter = (PresenterAnalyse)presenter;
		}

		public Guid ID
		{
			get { return _id; }
		}
		#endregion
	}//class ObsaRa
}//namespace Obbera.Page
