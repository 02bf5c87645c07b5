/*
 * Coordinates an analysis page and an import page. The constructor pairs each of the two views
 * with a new view model. Later Add methods register measurement tabs, channel settings and X-axis
 * settings views in one ID-keyed view table, and store their view models per measurement. A chart
 * refresh goes from a settings view to the tab that owns it by searching those view models for a
 * matching ID, then writes the chosen colors and line styles back into the program configuration.
 * An import starts in StartImport, which subscribes to the model's completion event, disables the
 * main window and starts a timeout timer; each progress callback restarts the timer, and then
 * either the completion handler exports the data or the timer tick reports an error. The
 * _currentHistoryItem fields carry the running import's state between these handlers, so only one
 * import is tracked at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using log4net;
using Microsoft.Win32;
using SydaTia;
using Obbera.Model;
using TeldaNor;
using ObberaControlLibrary;
using Obbera.Page.Graph;
using REP_Logger;
using Chart = SydaTia.Chart;
using Path = System.IO.Path;

namespace Obbera.Page
{
    /// <summary>
    /// Views receive this instance through SetPresenter and call its public methods in response to
    /// user actions.
    /// </summary>
    public class PresenterAnalyse : IPresenterAnalyse, IPresenter
    {
        #region members
        /// <summary>
        /// The import code casts this to ModelLogger, so imports need a model of that type.
        /// </summary>
        private ModelBase             _model;
        private IObsaRa     _viewAnalyse;
        private IObberaPageImport      _viewImport;
        private VMAnalyse             _vmAnalyse;
        private VMImport              _vmImport;

        /// <summary>
        /// The logger is named after typeof(Unit).FullName, so its messages are filed under that
        /// type's name rather than this class.
        /// </summary>
        protected ILog Logger =  LogManager.GetLogger(typeof(Unit).FullName);

        /// <summary>
        /// ID of the history item whose import is running. It is Guid.Empty until the first
        /// StartImport, and the completion handler ignores events while it is empty.
        /// </summary>
        private Guid                  _currentHistoryItemID;
        /// <summary>
        /// Import model whose ExportTo writes the imported measurement to
        /// _currentHistoryItemFileName once the completion event arrives.
        /// </summary>
        private ModelIEBase           _currentHistoryItemImportModel;

        /// <summary>
        /// Every registered view, keyed by its ID. Add throws on a duplicate ID, and an indexer
        /// lookup throws KeyNotFoundException for an ID that was never added or has been removed.
        /// </summary>
        private Dictionary<Guid,IView> _allViews;
        /// <summary>
        /// Started after an import begins and restarted at every progress callback. If no callback
        /// arrives within the configured interval, the Tick handler marks the import as failed.
        /// </summary>
        private DispatcherTimer _timeoutTimer;
        /// <summary>
        /// Target file of the current import. StartImport puts the previous value back when the
        /// import fails, and SendMail attaches this file when no other file is given.
        /// </summary>
        private  string _currentHistoryItemFileName;
        public string CurrentHistoryItemFileName
        {
            get { return _currentHistoryItemFileName; }
            set { _currentHistoryItemFileName = value; }
        }
        /// <summary>
        /// While true, RefreshChart returns at once. It starts true and the constructor clears it
        /// only as its last step, so refresh requests raised while the views are being wired are
        /// ignored.
        /// </summary>
        private bool _stopRefresh = true;

        #endregion members

        #region public methods

        /// <summary>
        /// Each view gets its own fresh view model and this presenter, and both views go into
        /// _allViews so later lookups by ID find them.
        /// </summary>
        public PresenterAnalyse(IObsaRa viewAnalyse, IObberaPageImport viewImport, ModelBase model)
        {
            _model = model;

            _viewAnalyse = viewAnalyse;
            _vmAnalyse   = new VMAnalyse();
            _viewAnalyse.SetModel(_vmAnalyse);
            _viewAnalyse.SetPresenter(this);

            _viewImport = viewImport;
            _vmImport   = new VMImport();
            _viewImport.SetModel(_vmImport);
            _viewImport.SetPresenter(this);

            _allViews  = new Dictionary<Guid, IView>();            
            _allViews.Add(_viewAnalyse.ID, _viewAnalyse);
            _allViews.Add(_viewImport.ID,  _viewImport);
            // Keeps the device fields of the import view model in step with ContextInfo whenever
            // the device model changes.
            ContextInfo.GetInstance().DeviceModelChangedEvent += PresenterAnalyse_DeviceModelChangedEvent;

            _timeoutTimer = new DispatcherTimer();
            // DwTimeOutProgress is used as the seconds part of the TimeSpan; a value of 30 gives a
            // 30-second timeout between progress callbacks.
            _timeoutTimer.Interval = new TimeSpan(0,0,ProgrammConfigManager.Instance.Data.DwTimeOutProgress);
            _timeoutTimer.Tick += _timeoutTimer_Tick;

            _stopRefresh = false;
        }

        /// <summary>
        /// Stores the tab's view model and the view under the same Guid, so ShowTableOrAlarms,
        /// PrintTableReport and StartExport can find both from one ID. Registering the same view
        /// twice throws ArgumentException.
        /// </summary>
        public void AddObberaTabMeasurementView(IObberaTabMeasurement view)
        {
            view.SetPresenter(this);            
            VMMesurement vm = new VMMesurement(view.ID);
            _vmAnalyse.Mesurements.Add(view.ID, vm);
            view.SetModel(vm);
            _allViews.Add(view.ID, view);
            // True means the measurand table is shown, so the button label offers alarm data;
            // ShowTableOrAlarms flips the flag and the label together.
            vm.VisibleTableOrAlarms   = true;
            vm.TableOrAlarmsName      = Localize.GetText("ShowAlarmData");
            vm.CopyToClipboardName    = Localize.GetText("ButtonCopyToClipboard"); 
            vm.SendMailName           = Localize.GetText("ButtonSendMail");
            vm.CopyProtocolName       = Localize.GetText("ButtonCopyProtocol");
            vm.DescriptionCopyProtocol = Localize.GetText("DescriptionCopyProtocol");
            vm.DescriptionCopyToClipboard = Localize.GetText("DescriptionCopyToClipboard");
            vm.SaveFileName           = Localize.GetText("measur");
            // Any file not ending in ".vi2", in any letter case, is treated as an SD card file.
            // Throws if the view is not a ObberaTabMeasurement.
            vm.IsSDCardFile           = ((view as ObberaTabMeasurement).FileName.EndsWith(".vi2", StringComparison.OrdinalIgnoreCase) == false);

            ((ObberaTabMeasurement)view).BringIntoView();
       }

        /// <summary>
        /// Removes the view from the lookup table only; view models stored in _vmAnalyse are left
        /// as they are.
        /// </summary>
        public void RemoveView(Guid id)
        {
            _allViews.Remove(id);
        }

        /// <summary>
        /// Builds the settings view for channel actualIndex of data. Legend, minimum and maximum
        /// come from that item, the color from its index, and line width and style from the saved
        /// chart of the same index when one exists. Setters run while _stopRefresh is true, so any
        /// RefreshChart call that reaches this presenter in the meantime returns early.
        /// </summary>
        public void AddObberaGraphSettingsView(IObberaTabMeasurement parentView , ITGraphSettings view, TGraphItems data,int actualIndex)
        {
            try
            {
                _stopRefresh = true;
                view.SetPresenter(this);
                VMGraphSettings vmChannel = new VMGraphSettings(view.ID);
                vmChannel.Presenter = this;
                vmChannel.Index = actualIndex;
                // The parent tab must already be registered through AddObberaTabMeasurementView,
                // otherwise this lookup throws KeyNotFoundException.
                VMMesurement vmMesurement = _vmAnalyse.Mesurements[parentView.ID];
                vmMesurement.GraphSettings.Add(view.ID, vmChannel);
                view.SetModel(vmChannel);
                _allViews.Add(view.ID, view);

                ProgrammConfig conf = ProgrammConfigManager.Instance.Data;
                // Stays -1 when the configuration has no saved chart for this channel. With four
                // saved charts, index 5 falls back to width index 0 and style index 0.
                int chartIndex = -1;
                if (conf.Charts.Length > actualIndex)
                {
                    chartIndex = actualIndex;
                }
                // The list holds "-" followed by the channel's legend, and the legend is
                // preselected.
                vmChannel.Channels.Add("-");
                vmChannel.Channels.Add(data[actualIndex].Legend);
                vmChannel.MinValue = data[actualIndex].Min;
                vmChannel.MaxValue = data[actualIndex].Max;
                vmChannel.SelectedChannel = data[actualIndex].Legend;
                vmChannel.Legend = data[actualIndex].Legend;

                Type colorsType = typeof(System.Windows.Media.Colors);
                // Reads a static property of Colors by name through reflection, hence the null
                // target. The name from GetPredefinedColor must match a Colors property exactly,
                // otherwise GetProperty returns null and the GetValue call throws.
                Color color = (Color)colorsType.GetProperty(vmChannel.GetPredefinedColor(actualIndex)).GetValue(null, null);                
                vmChannel.C1ChartColor = color;
                view.C1ChartColor = color;

                // Five solid sample lines of thickness 1 to 5. The position in this list is what
                // SelectedLineWidthIndex holds and what RefreshChart saves to the configuration.
                vmChannel.LinesWidth.Add(CreateLineStyle(1, 1, 0));
                vmChannel.LinesWidth.Add(CreateLineStyle(2, 1, 0));
                vmChannel.LinesWidth.Add(CreateLineStyle(3, 1, 0));
                vmChannel.LinesWidth.Add(CreateLineStyle(4, 1, 0));
                vmChannel.LinesWidth.Add(CreateLineStyle(5, 1, 0));
                if (chartIndex >= 0)
                {
                    vmChannel.SelectedLineWidthIndex = conf.Charts[actualIndex].LineWidthIndex;
                }
                else
                {
                    vmChannel.SelectedLineWidthIndex = 0;
                }

                // Three sample styles with dash arrays {1,0}, {4,2} and {1,2}. WPF measures these
                // in multiples of the stroke thickness, so they draw a solid, a dashed and a
                // dotted line.
                vmChannel.LinesArt.Add(CreateLineStyle(1, 1, 0));
                vmChannel.LinesArt.Add(CreateLineStyle(1, 4, 2));
                vmChannel.LinesArt.Add(CreateLineStyle(1, 1, 2));
                if (chartIndex >= 0)
                {
                    vmChannel.SelectedLineArtIndex = conf.Charts[actualIndex].LineArtIndex;
                }
                else
                {
                    vmChannel.SelectedLineArtIndex = 0; // default
                }

                // Unlike width and style, the marker index is not read from the saved chart.
                vmChannel.SelectedMarkerIndex = 0;
                vmChannel.Titel               = vmChannel.SelectedChannel;
                vmChannel.Activated           = Localize.GetText("Activated");
                vmChannel.TitelLegend         = Localize.GetText("Legend");
                vmChannel.TitelMarker         = Localize.GetText("Marker");
                vmChannel.TitelCheckbox       = Localize.GetText("CheckboxLimits");
                vmChannel.YAxis               = Localize.GetText("YAxis");
                vmChannel.AutomaticScaling    = Localize.GetText("AutomaticScaling");
                vmChannel.MinValueText        = Localize.GetText("From");
                vmChannel.MaxValueText        = Localize.GetText("To");
            }
            finally
            {
                // Clearing the flag in finally means a failed lookup or reflection step above
                // cannot leave every later refresh suppressed.
                _stopRefresh = false;
            }
        }

        /// <summary>
        /// Creates the single X-axis settings view of a tab. SetVMSettingsXScale records this
        /// view's ID on the measurement, and RefreshChart, ReScaleXAxisChart and ResetZoom use that
        /// ID to find the owning tab. The channel list is filled separately by SetChannels.
        /// </summary>
        public void AddXAxisSettingsView(IObberaTabMeasurement parentView, IXScaleSettings view, TGraphItems data)
        {
            try
            {
                _stopRefresh = true;
                view.SetPresenter(this);
                VMXScaleSettings vmChannel = new VMXScaleSettings();
                vmChannel.Presenter = this;
                view.SetModel(vmChannel);
                VMMesurement vmMesurement = _vmAnalyse.Mesurements[parentView.ID];
                vmMesurement.SetVMSettingsXScale(vmChannel, view.ID);
                _allViews.Add(view.ID, view);
                vmChannel.Title        = Localize.GetText("XAxis");
                vmChannel.MinValueText = Localize.GetText("From");
                vmChannel.MaxValueText = Localize.GetText("To");
                vmChannel.Cursor       = Localize.GetText("Cursor");
                vmChannel.Crosshair    = Localize.GetText("Crosshair");
                vmChannel.ResetZoom    = Localize.GetText("ResetZoom");
                // The crosshair starts switched off.
                vmChannel.CrosshairEnabled = false;
            }
            finally
            {
                _stopRefresh = false;
            }
        }

        /// <summary>
        /// Reads the view model from DataContext, so the view must be a UserControl whose
        /// DataContext is a VMXScaleSettings, otherwise a cast throws. The list is rebuilt with one
        /// legend per graph item in data order, and empty data leaves it empty.
        /// </summary>
        public void SetChannels(IObberaTabMeasurement parentView, IXScaleSettings view, TGraphItems data)
        {
            VMXScaleSettings vmChannel = (VMXScaleSettings)((UserControl) view).DataContext;
            vmChannel.Channels.Clear();
            foreach (TGraphItem graphItem in data)
            {
                vmChannel.Channels.Add(graphItem.Legend);   
            }
        }



        /// <summary>
        /// All import tab views share the single _vmImport. The import button stays disabled, with
        /// a tooltip asking for a file name, until ShowSaveFileDialog or EnterExportFileNameChanged
        /// enables it.
        /// </summary>
        public void AddObberaTabItemImportView(IObberaTabItemImport view)
        {            
            view.SetPresenter(this);
            view.SetModel(_vmImport);
            _vmImport.ImportButtonToolTipEnabled   = true;
            _vmImport.ImportButtonToolTip          = Localize.GetText(view.ResManager, "SelectFileNameFirst");
            _vmImport.ImportButtonEnabled          = false;
            _vmImport.DeviceName                   = ContextInfo.GetInstance().DeviceName;
            _vmImport.DeviceID                     = ContextInfo.GetInstance().DeviceID;
            _vmImport.MeasuringLocation            = ContextInfo.GetInstance().MeasuringLocation;
            _vmImport.NumberRecords                = ContextInfo.GetInstance().NumberRecords;
            // The number field is shown only when the current device supports it, and is collapsed
            // otherwise.
            _vmImport.NumberMeasurementSupported   = ContextInfo.GetInstance().NumberMeasurementSupported ? Visibility.Visible : Visibility.Collapsed; 
        }

        /// <summary>
        /// Copies the same device fields as AddObberaTabItemImportView, but leaves the import
        /// button state as it is.
        /// </summary>
        private void PresenterAnalyse_DeviceModelChangedEvent(object sender, EventArgs e)
        {
            _vmImport.DeviceName = ContextInfo.GetInstance().DeviceName;
            _vmImport.DeviceID = ContextInfo.GetInstance().DeviceID;
            _vmImport.MeasuringLocation = ContextInfo.GetInstance().MeasuringLocation;
            _vmImport.NumberMeasurementSupported = ContextInfo.GetInstance().NumberMeasurementSupported ? Visibility.Visible : Visibility.Collapsed;
            _vmImport.NumberRecords = ContextInfo.GetInstance().NumberRecords;
        }
        /// <summary>
        /// Builds the default export name from device name, device ID and the current time. The
        /// time format ends in ".vi2", whose characters are not date specifiers and are copied as
        /// they stand, which gives the extension. Example: folder "C:\Data", device "Dev" and ID
        /// "12:34" give "C:\Data\Dev_12:34_&lt;time&gt;.vi2"; the replacement loop then turns every
        /// colon into "_", and the drive fix turns "C_" back into "C:".
        /// </summary>
        public void InitExportFileName()
        {            
            ProgrammConfig conf = ProgrammConfigManager.Instance.Data;

            // A remembered folder that no longer exists is reset to an empty string in the
            // configuration too, so the name has no folder and later dialogs get no stale start
            // folder.
            string path = Directory.Exists(conf.RecentFilePath) ? conf.RecentFilePath : "";
            conf.RecentFilePath = path;

            // An empty path stays empty so the name has no folder part. Paths of two characters or
            // fewer, such as "C:", also get no separator.
            if (path.Length > 2)
            {
                path += Path.DirectorySeparatorChar;
            }
            string exportFileName = _vmImport.DeviceName + "_" + _vmImport.DeviceID + "_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss.vi2");

            exportFileName = path + exportFileName;

            // Characters not allowed in Windows file names become "_". The backslash is not in the
            // list, so folder separators survive.
            var invalidFileChars = new [] {"/" , ":" ,"*", "?", "<", ">", "|","\""};
            for (int i = 0; i < invalidFileChars.Length; i++ )
                exportFileName = exportFileName.Replace(invalidFileChars[i], "_");

            // Restores the drive colon that the loop above replaced with "_" at the second
            // character.
            if (exportFileName.Length > 2 && exportFileName.Substring(1, 1).Equals("_"))
                exportFileName = exportFileName.Substring(0, 1) + ":" + exportFileName.Substring(2);

            _vmImport.ImportFileName = exportFileName.Replace('/', '-');

             // The device type text is used as the image file name inside the resource URI.
             _vmImport.DeviceImage = "pack://application:,,,/ObberaModelLogger;component/Resources/" + ContextInfo.GetInstance().DeviceType + ".png";
        }

        /// <summary>
        /// Returns true only when the user confirmed the save dialog.
        /// </summary>
        public bool EnterExportFileName()
        {
            return ShowSaveFileDialog(_vmImport.ImportFileName);
        }

        /// <summary>
        /// The dialog is prefilled from _vmImport.ImportFileName and opens in the remembered
        /// folder. On confirmation it stores the chosen name, enables the import button and
        /// remembers the folder. Any exception resets the default name and returns false.
        /// </summary>
        private bool ShowSaveFileDialog(string fileName)
        {
            bool succeeded = false;
            try
            {
                ProgrammConfig conf   = ProgrammConfigManager.Instance.Data;

                var dlg = new SaveFileDialog();
                // Allows a new file name to be typed, but the chosen folder must exist.
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;
                dlg.Filter          = Localize.GetText(_viewImport.ResManager,"FileNameFilter");
                dlg.FileName        = _vmImport.ImportFileName;
                dlg.InitialDirectory = conf.RecentFilePath;
       
                // ShowDialog returns bool?, so a null result counts as cancel, as false does.
                if(dlg.ShowDialog() == true)
                {
                    _vmImport.ImportFileName         = dlg.FileName;
                    _vmImport.ImportButtonToolTipEnabled = false;
                    _vmImport.ImportButtonEnabled        = true;

                    var fileInfo  = new FileInfo(dlg.FileName);
                    // Remembered for the next dialog and for InitExportFileName.
                    conf.RecentFilePath = fileInfo.DirectoryName;
                    
                    succeeded = true;
                }
            }
            catch (Exception ex)
            {
                // Replaces a name that may be half-set with a freshly generated default before the
                // error is logged.
                InitExportFileName();
                Logger.Error("PresenterAnalyse.ShowSaveFileDialog() - error with file access: \r\n" + ex.Message);
            }
            return succeeded;
        }

        public void StartNewImport()
        {
            // Passes the fixed extension "vi2" together with the current target name to the import
            // view.
            _viewImport.StartNewImport("vi2", _vmImport.ImportFileName);
        }

        /// <summary>
        /// The import button is enabled exactly when a non-empty file name is present.
        /// </summary>
        public void EnterExportFileNameChanged()
        {
            if (string.IsNullOrEmpty(_vmImport.ImportFileName))
            {
                _vmImport.ImportButtonToolTipEnabled = true;
                _vmImport.ImportButtonEnabled        = false;
            }
            else
            {
                _vmImport.ImportButtonToolTipEnabled = false;
                _vmImport.ImportButtonEnabled        = true;
            }
        }

        /// <summary>
        /// Creates a history entry keyed by the view's ID. StartImport must later get this same ID,
        /// because it indexes HistoryItems with it. The view itself is not added to _allViews.
        /// </summary>
        public void AddImportHistoryItemView(IImportHistoryItem view)
        {
            view.SetPresenter(this);
            VMImportHistoryItem viewModel = new VMImportHistoryItem(view.ID);
            viewModel.DeviceID      = ContextInfo.GetInstance().DeviceID;
            // Local time, formatted with the current culture.
            viewModel.ImportDate    = DateTime.Now.ToString();
            viewModel.DeviceImage   = "pack://application:,,,/ObberaModelLogger;component/Resources/" + ContextInfo.GetInstance().DeviceType + ".png";

            _vmImport.HistoryItems.Add(viewModel.ID, viewModel);

            view.SetModel(viewModel);
        }


        /// <summary>
        /// Builds a sample Line used as an item in the style lists. Dash and gap are multiples of
        /// the thickness, and a gap of 0 draws a solid line.
        /// </summary>
        private Line CreateLineStyle(int thickness, int dash, int gap)
        {
            Line line = new Line();
            line.StrokeThickness = thickness;
            line.StrokeDashArray = new DoubleCollection(new double[] { dash, gap });

            return line;
        }

        /// <summary>
        /// Same as the two-value overload, but with two dash-gap pairs for mixed patterns.
        /// </summary>
        private Line CreateLineStyle(int thickness, int dash1, int gap1, int dash2, int gap2)
        {
            Line line = new Line();
            line.StrokeThickness = thickness;
            line.StrokeDashArray = new DoubleCollection(new double[] { dash1, gap1, dash2, gap2 });

            return line;
        }

        /// <summary>
        /// Three dash-gap pairs for longer repeating patterns.
        /// </summary>
        private Line CreateLineStyle(int thickness, int dash1, int gap1, int dash2, int gap2, int dash3, int gap3)
        {
            Line line = new Line();
            line.StrokeThickness = thickness;
            line.StrokeDashArray = new DoubleCollection(new double[] { dash1, gap1, dash2, gap2, dash3, gap3 });

            return line;
        }

        /// <summary>
        /// Forwards to the overload that finds the owning tab.
        /// </summary>
        public void AddObberaGraphSettingsView_PropertyChanged(ITGraphSettings view)
        {
            RefreshChart(view);
        }

        #endregion

        #region IPresenter Members

        /// <summary>
        /// Looks up the settings view by the view model's ID. This throws if the ID is not
        /// registered or belongs to a view that is not an ITGraphSettings.
        /// </summary>
        public void AddObberaGraphSettingsView_PropertyChanged(VMGraphSettings model)
        {
            RefreshChart((ITGraphSettings)_allViews[model.ID]);
        }

        /// <summary>
        /// Passes -1 as the channel index to the tab's redraw.
        /// </summary>
        public void RefreshChart(IObberaTabMeasurement view)
        {
            RefreshChart(view, -1);    
        }
        /// <summary>
        /// Redraws the tab, then saves every channel's color, line style and marker into
        /// config.Charts, at the slot of the channel's index. Slots beyond the array's length are
        /// skipped, since the array is never grown. ChannelIndex only goes to the view.
        /// </summary>
        public void RefreshChart(IObberaTabMeasurement view,int ChannelIndex)
        {
            // Set while a settings view is being built, see AddObberaGraphSettingsView.
            if (_stopRefresh)
            {
                return;
            }
            view.RefreshChart(ChannelIndex);
            ProgrammConfig config = ProgrammConfigManager.Instance.Data;
            VMMesurement measurement = _vmAnalyse.Mesurements[view.ID];
            foreach( VMGraphSettings vm in measurement.GraphSettings.Values)
            {
                Chart item = new Chart();
                item.ChartColor        = vm.ChartColor;
                item.C1ChartColor      = vm.C1ChartColor;
                item.LineArtIndex      = vm.SelectedLineArtIndex;
                item.LineWidthIndex    = vm.SelectedLineWidthIndex;
                item.MarkerIndex       = vm.SelectedMarkerIndex;

                if (config.Charts.Length > vm.Index)
                {
                    config.Charts[vm.Index] = item;
                }
            }
        }

        /// <summary>
        /// Walks all measurements to find the tab that owns this channel settings view; views not
        /// registered as IObberaTabMeasurement are skipped.
        /// </summary>
        public void RefreshChart(ITGraphSettings view)
        {
            foreach (VMMesurement measurement in _vmAnalyse.Mesurements.Values)
            {
                foreach (VMGraphSettings vm in measurement.GraphSettings.Values)
                {
                    if (vm.ID == view.ID)
                    {
                        var chartView = _allViews[measurement.ID] as IObberaTabMeasurement;
                        if (chartView != null)
                        {
                            // Passes the settings view's own channel index on to the tab's redraw.
                            RefreshChart(chartView,view.Index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the tab whose X-axis settings view has this ID and redraws its whole chart.
        /// </summary>
        public void RefreshChart(IXScaleSettings view)
        {
            foreach (VMMesurement measurement in _vmAnalyse.Mesurements.Values)
            {                
                if (measurement.IDVMSettingsXScale == view.ID)
                {
                    var chartView = _allViews[measurement.ID] as IObberaTabMeasurement;
                    if (chartView != null)
                    {
                        RefreshChart(chartView);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same ID match as RefreshChart, but asks the tab only to rescale its X axis.
        /// </summary>
        public void ReScaleXAxisChart(IXScaleSettings view)
        {
            foreach (VMMesurement measurement in _vmAnalyse.Mesurements.Values)
            {
                if (measurement.IDVMSettingsXScale == view.ID)
                {
                    var chartView = _allViews[measurement.ID] as IObberaTabMeasurement;
                    if (chartView != null)
                    {
                        chartView.ReScaleXAxisChart();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles between the measurand and alarm tables. The label always names the view the
        /// button will switch to: while the table is shown it offers alarm data. An unknown ID
        /// throws KeyNotFoundException.
        /// </summary>
        public void ShowTableOrAlarms(Guid id)
        {
            VMMesurement vm = _vmAnalyse.Mesurements[id];
            vm.VisibleTableOrAlarms = !vm.VisibleTableOrAlarms;

            IObberaTabMeasurement view = (IObberaTabMeasurement)_allViews[id];
            if(vm.VisibleTableOrAlarms)
            {
                vm.TableOrAlarmsName = Localize.GetText("ShowAlarmData");
                view.ShowMeasurandData(); 
            }
            else
            {
                vm.TableOrAlarmsName = Localize.GetText("ShowMeasurementData");
                view.ShowAlarmData(); 
            }
        }

        /// <summary>
        /// Prints whichever of the two tables is currently displayed.
        /// </summary>
        public void PrintTableReport(Guid id)
        {
            VMMesurement vm = _vmAnalyse.Mesurements[id];
            IObberaTabMeasurement view = (IObberaTabMeasurement)_allViews[id];
            if (vm.VisibleTableOrAlarms)
            {
                view.PrintMeasurandTable();
                return;
            }
            view.PrintAlarmTable();
        }

        /// <summary>
        /// The tab receives its own view model so the export can use its current settings.
        /// </summary>
        public void StartExport(Guid ID)
        {
            VMMesurement vm = _vmAnalyse.Mesurements[ID];
            var view = (IObberaTabMeasurement) _allViews[ID];
            view.StartExport(vm);
        }

        /// <summary>
        /// Both helpers touch UI objects and so must run on the UI thread, which is why the import
        /// handlers queue the enabling call through a Dispatcher.
        /// </summary>
        private static void EnableMainWindowAndShowDefaultCursor()
        {
            Application.Current.MainWindow.Cursor = null;
            ((UIElement) Application.Current.MainWindow.Content).IsEnabled = true;
        }

        /// <summary>
        /// Disables the window content, not the window itself, and shows the wait cursor until one
        /// of the import paths enables it again.
        /// </summary>
        private static void DisableMainWindowAndShowWaitCursor()
        {
            ((UIElement) Application.Current.MainWindow.Content).IsEnabled = false;
            Application.Current.MainWindow.Cursor = Cursors.Wait;
        }

        /// <summary>
        /// Records the import's state, marks its history item as running, disables the window and
        /// starts the model's import with Progress as callback. The old file name is kept so every
        /// catch block can put it back. The handler is subscribed before ImportDataFromLogger runs,
        /// so a completion raised during that call is not missed.
        /// </summary>
        public void StartImport(ModelIEBase importModel, string fileName, Guid id)
        {

            var  oldFileName    = _currentHistoryItemFileName;
            try
            {
                _currentHistoryItemID             = id;
                _currentHistoryItemFileName       = fileName;
                _currentHistoryItemImportModel    = importModel;

                // id must come from AddImportHistoryItemView, otherwise this indexer throws.
                _vmImport.HistoryItems[id].PercentageCompleted = 0;
                _vmImport.HistoryItems[id].StatusMessage       = Localize.GetText("ImportInProgress");
                _vmImport.HistoryItems[id].ImportProceeding    = true;

                DisableMainWindowAndShowWaitCursor();
                ((ModelLogger)_model).ImportDataCompletedEvent += PresenterAnalyse_ImportDataCompletedEvent;
                ((ModelLogger)_model).ImportDataFromLogger(Progress);
                // The timeout runs from here. Progress restarts it, and the completion handler or
                // the Tick handler stops it.
                _timeoutTimer.Start();
                // If the model cannot import with progress, the completion handler is called
                // directly instead of waiting for the event.
                if (((ModelLogger)_model).CanImportDataWithProgress() == false)
                {
                    PresenterAnalyse_ImportDataCompletedEvent(this, new System.EventArgs());
                }
            }
            catch (HAL_LoggerChangedException e)
            {
                // Raised when the connected device has changed. The message shows the current and
                // the previous serial numbers.
                Logger.Error("StartImport exception1 " + e.Message + " at "+e.StackTrace);
                Application.Current.MainWindow.Cursor = null;
                _vmImport.HistoryItems[id].StatusMessage = Localize.GetText("ImportError");
                _vmImport.HistoryItems[id].ImportProceeding = false;
                EnableMainWindowAndShowDefaultCursor();
                string message = string.Format("{0}\n{1}: {2}\n{3}: {4}",
                    Localize.GetText("DeviceChanged"), Localize.GetText("SnActual"), e.SerialAct,
                    Localize.GetText("SnOld"), e.SerialOld);
                MessageBox.Show(message);
                _currentHistoryItemFileName = oldFileName;
            }
            catch (InvalidMeasurementSignatureException e)
            {
                // The handler is unsubscribed in this and the following catch blocks, so a failed
                // attempt does not leave a subscription that would handle a later import's event.
                Logger.Error("StartImport exception2 " + e.Message + " at "+e.StackTrace);
                ((ModelLogger)_model).ImportDataCompletedEvent   -= PresenterAnalyse_ImportDataCompletedEvent;
                _vmImport.HistoryItems[id].StatusMessage = Localize.GetText("InvalidSignature");
                _vmImport.HistoryItems[id].ImportProceeding = false;
                _currentHistoryItemFileName = oldFileName;
                EnableMainWindowAndShowDefaultCursor();
            }
            catch (NoMeasurementDataException e)
            {
                // Reports that the device had no measurement data.
                Logger.Error("StartImport exception3 " + e.Message + " at "+e.StackTrace);
                ((ModelLogger)_model).ImportDataCompletedEvent   -= PresenterAnalyse_ImportDataCompletedEvent;
                _vmImport.HistoryItems[id].StatusMessage = Localize.GetText("NoDataAvailable");
                _vmImport.HistoryItems[id].ImportProceeding = false;
                 _currentHistoryItemFileName = oldFileName;
                 EnableMainWindowAndShowDefaultCursor();
            }
            catch (Exception e)
            {
                // Any other failure is shown as a generic import error.
                Logger.Error("StartImport exception4 " + e.Message + " at "+e.StackTrace);
                ((ModelLogger)_model).ImportDataCompletedEvent   -= PresenterAnalyse_ImportDataCompletedEvent;
                _vmImport.HistoryItems[id].StatusMessage = Localize.GetText("ImportError");
                _vmImport.HistoryItems[id].ImportProceeding = false;
                _currentHistoryItemFileName = oldFileName;
                EnableMainWindowAndShowDefaultCursor();
            }
        }

        /// <summary>
        /// Finishes an import: it stops the timeout, sets progress to 100 %, refreshes the
        /// measurement if possible, exports it to the chosen file, unsubscribes and shows the
        /// analysis page. UI updates are queued with BeginInvoke on the import view's Dispatcher,
        /// so they run on that view's thread whatever thread raises the event.
        /// </summary>
        private void PresenterAnalyse_ImportDataCompletedEvent(object sender, EventArgs e)
        {           
            if (_currentHistoryItemID != Guid.Empty)
            {
               

                try
                {
                    _timeoutTimer.Stop();
                    ((ObberaPageImport) _viewImport).Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                                                           new ThreadStart(() =>
                                                                           _vmImport.HistoryItems[_currentHistoryItemID]
                                                                               .PercentageCompleted = 100));
                    // Measurements that implement IRefreshable are refreshed before export, so the
                    // file gets their refreshed state.
                    if (((ModelLogger)_model).Measurement is IRefreshable)
                        ((IRefreshable) ((ModelLogger)_model).Measurement).Refresh();
                    // The import model chosen in StartImport decides the file format written here.
                    _currentHistoryItemImportModel.ExportTo(_currentHistoryItemFileName, ((ModelLogger)_model).Measurement);
                    ((ModelLogger)_model).ImportDataCompletedEvent -= PresenterAnalyse_ImportDataCompletedEvent;
                    ((ObberaPageImport) _viewImport).Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                                                           new ThreadStart(() =>
                                                                                               {
                                                                                                   // Success path: enables the window, marks the entry
                                                                                                   // as done and switches to the analysis page.
                                                                                                   EnableMainWindowAndShowDefaultCursor();
                                                                                                   _vmImport.
    HistoryItems[_currentHistoryItemID].
    StatusMessage =
    Localize.GetText("ImportSuccess");
                                                                                                   _vmImport.
    HistoryItems[
        _currentHistoryItemID].
    ImportProceeding = false;
                                                                                                   ((ObberaPageBase)_viewAnalyse).Show();
                                                                                               }));


                }
                catch (InvalidMeasurementSignatureException ex)
                {
                    // Each failure path unsubscribes and enables the window again, but leaves
                    // ImportProceeding as it was.
                    Logger.Error("ImportDataCompletedEvent exception A " + ex.Message + " at "+ex.StackTrace);
                    ((ModelLogger)_model).ImportDataCompletedEvent -= PresenterAnalyse_ImportDataCompletedEvent;
                    _vmImport.HistoryItems[_currentHistoryItemID].StatusMessage = Localize.GetText("InvalidSignature");
                    ((ObberaPageImport) _viewImport).Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                                                           new ThreadStart(
                                                                               () => EnableMainWindowAndShowDefaultCursor
                                                                                         ()));
                }
                catch (NoMeasurementDataException ex)
                {
                    Logger.Error("ImportDataCompletedEvent exception B " + ex.Message + " at " + ex.StackTrace);
                    ((ModelLogger)_model).ImportDataCompletedEvent -= PresenterAnalyse_ImportDataCompletedEvent;
                    _vmImport.HistoryItems[_currentHistoryItemID].StatusMessage = Localize.GetText("NoDataAvailable");
                    ((ObberaPageImport) _viewImport).Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                                                           new ThreadStart(
                                                                               () => EnableMainWindowAndShowDefaultCursor
                                                                                         ()));
                }
                catch (Exception ex)
                {
                    Logger.Error("ImportDataCompletedEvent exception C " + ex.Message + " at " + ex.StackTrace);
                    _vmImport.HistoryItems[_currentHistoryItemID].StatusMessage = Localize.GetText("ImportError");
                    ((ModelLogger)_model).ImportDataCompletedEvent -= PresenterAnalyse_ImportDataCompletedEvent;
                    ((ObberaPageImport) _viewImport).Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                                                           new ThreadStart(
                                                                               () => EnableMainWindowAndShowDefaultCursor
                                                                                         ()));
                }
            }
        }

        /// <summary>
        /// Progress callback. The timer is stopped and started again, so the timeout measures the
        /// gap between callbacks rather than the whole import. The percentage uses integer division
        /// after the shorts are promoted: item 37 of max 150 gives 3700 / 150 = 24. A max of 0
        /// skips the update, which avoids dividing by zero.
        /// </summary>
        private void Progress(short item, short max)
        {
            _timeoutTimer.Stop();
            if ((max > 0))
            {
                if (_currentHistoryItemID != Guid.Empty)
                {
                    ((ObberaPageImport) _viewImport).Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(() =>
                    _vmImport.HistoryItems[_currentHistoryItemID].PercentageCompleted = item * 100 / max));
                }
            }
            // Restarted even when max is 0, so any callback counts as a sign of life.
            _timeoutTimer.Start();
        }

        /// <summary>
        /// DispatcherTimer raises Tick on its dispatcher's thread. The timer is stopped first so it
        /// fires only once per import, and the completion handler is unsubscribed so a late
        /// completion no longer exports or changes status.
        /// </summary>
        void _timeoutTimer_Tick(object sender, EventArgs e)
        {
            _timeoutTimer.Stop();
            _vmImport.HistoryItems[_currentHistoryItemID].StatusMessage = Localize.GetText("ImportError");
            ((ModelLogger)_model).ImportDataCompletedEvent -= PresenterAnalyse_ImportDataCompletedEvent;
            ((ObberaPageImport)_viewImport).Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(() => EnableMainWindowAndShowDefaultCursor()));
        }

        /// <summary>
        /// Opens a mail with an optional recipient and one attachment. An explicit file name wins;
        /// otherwise the file of the last import is attached when one is set. An empty address
        /// string adds no recipient.
        /// </summary>
        public void SendMail(string deliveryAddress, string filename)
        {
            var mapi = new MapiService();
            if ("" != deliveryAddress)
            {
                mapi.AddRecipientTo(deliveryAddress);
            }
            if (!string.IsNullOrEmpty(filename))
                mapi.AddAttachment(filename);
            else
                if (_currentHistoryItemFileName!=null)
                    mapi.AddAttachment(_currentHistoryItemFileName);

            mapi.SendMailPopup("", "");
        }

        /// <summary>
        /// Forwards to the RefreshChart overload that finds the tab owning this X-axis settings
        /// view.
        /// </summary>
        public void AddXAxisSettingsView_PropertyChanged(IXScaleSettings view)
        {
            RefreshChart(view);
        }

        #endregion

        #region HelperFunctions

        /// <summary>
        /// True when any open tab shows a measurement with exactly this path; the comparison is
        /// case-sensitive. Each tab is assumed to be a ObberaTabItem holding a
        /// ObberaTabMeasurement.
        /// </summary>
        private bool checkIfFileIsAlreadyOpen(string pFileName)
        {
            // Every item is cast to ObberaTabItem and its content to ObberaTabMeasurement; any
            // other item type makes this throw NullReferenceException.
            if ((_vmAnalyse != null) && (((ObsaRa) _viewAnalyse).ObberaTabControlPageAnalyse.Items.Count > 0))
            {
                for (int i = 0; i < ((ObsaRa) _viewAnalyse).ObberaTabControlPageAnalyse.Items.Count; i++)
                {
                    if (pFileName == ((((ObsaRa) _viewAnalyse).ObberaTabControlPageAnalyse.Items[i] as ObberaTabItem).Content as ObberaTabMeasurement).FileName)
                        return true;
                }
            }
            return false;
        }

     #endregion
        /// <summary>
        /// Copies a section of the measurement into a new file.
        /// </summary>
        /// <param name="itabMeasurement">Measurement view to copy from.</param>
        /// <param name="from">From measurent position.</param>
        /// <param name="to">To measurement position.</param>
        public void CopyMeasurementProtocol(IObberaTabMeasurement itabMeasurement, int from, int to)
        {
            // The view must be a concrete ObberaTabMeasurement whose measurement is a
            // ProtocolMeasurement, otherwise these casts throw.
            ObberaTabMeasurement obberaTabMeasurement  = (ObberaTabMeasurement) itabMeasurement;
            ProtocolMeasurement protocolMeasurement  = (ProtocolMeasurement) obberaTabMeasurement.Measurement;

            // Copy part of the measurement.
            ProtocolMeasurement copiedProtocolMeasurement = protocolMeasurement.Copy(from, to);

            // New ObberaTapItem for copied measurement.
             ObberaTabItem copiedObberaTabItem = new ObberaTabItem();

            // Save Measurement to File.
            ObsaRa       obsaRa  = (ObsaRa) _viewAnalyse;
            ProgrammConfig conf   = ProgrammConfigManager.Instance.Data;

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.Filter = Localize.GetText(_viewImport.ResManager, "FileNameFilter");
            saveFileDialog.RestoreDirectory = false;
            // The suggested name is the source tab's header plus ".vi2".
            saveFileDialog.FileName = ((ObberaTabMeasurement) itabMeasurement).ContainingTabItem.Header.ToString() + ".vi2";

            if (saveFileDialog.ShowDialog() != true)
            {
                // Cancel Save Dialog
                return;
            }

            // If the chosen file is already open in a tab, the method returns without writing
            // anything and the copy is dropped.
            if (checkIfFileIsAlreadyOpen(saveFileDialog.FileName))
                return;

            // Remembers the folder for later save dialogs.
            conf.RecentFilePath = Path.GetDirectoryName(saveFileDialog.FileName);

            ModelIEVI2 modelIEVI2 = new ModelIEVI2();
            // The file is written before the tab is created, so the new tab refers to a file that
            // already exists.
            modelIEVI2.ExportTo(saveFileDialog.FileName, copiedProtocolMeasurement);
            String newFilename                   = Path.GetFileName(saveFileDialog.FileName);

            // The new tab gets a fresh Guid and its header shows only the file name, without the
            // folder.
            ObberaTabMeasurement copiedObberaTabMeasurement = new ObberaTabMeasurement(obsaRa, copiedObberaTabItem, copiedProtocolMeasurement, obberaTabMeasurement.ResManager, saveFileDialog.FileName, modelIEVI2, System.Guid.NewGuid());
            copiedObberaTabItem.Content    = copiedObberaTabMeasurement;
            copiedObberaTabItem.Header     = newFilename;

            obsaRa.ObberaTabControlPageAnalyse.Items.Add(copiedObberaTabItem);
            
            obsaRa.ObberaTabControlPageAnalyse.SelectedItem = copiedObberaTabItem;
            // Registers the new tab last. Its IsSDCardFile flag follows the chosen name:
            // "copy.vi2" gives false, while a name with any other extension gives true.
            AddObberaTabMeasurementView(copiedObberaTabMeasurement);
        }

        /// <summary>
        /// Resets the X Axis Zoom
        /// </summary>
        /// <param name="view">XAxsisSettings that is currently active</param>
        public void ResetZoom(IXScaleSettings view)
        {
            // Same ID match as ReScaleXAxisChart; only the tab whose X-axis settings view has this
            // ID gets its zoom reset.
            foreach (VMMesurement measurement in _vmAnalyse.Mesurements.Values)
            {
                if (measurement.IDVMSettingsXScale == view.ID)
                {
                    var chartView = _allViews[measurement.ID] as IObberaTabMeasurement;
                    if (chartView != null)
                    {
                        chartView.ResetZoom();
                    }
                }
            }
        }


    }
}
