/*
 * Shows one opened measurement file as a tab: a C1 chart and a data grid display its channels, and
 * a side toolbox of expanders holds per-channel graph settings, x-axis settings, report and export
 * options. If the file does not exist, the constructor does little beyond InitializeComponent.
 * Otherwise it freezes the main window, builds the chart and grid managers, and the first Loaded
 * event fills the grid, computes per-channel statistics into m_DataSeriesCharacteristics and
 * builds one settings view per channel. SetModel and SetPresenter must run before Loaded, because
 * the view model is read from DataContext and sub-views are registered with the presenter. Alarm
 * rows are computed only when first needed, and closing the tab tears down views, grid, chart and
 * handlers in a fixed order.
 */
namespace Obbera.Page
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using System.Windows.Threading;
    using C1.WPF.C1Chart;
    using DevExpress.XtraPrinting;
    using Infragistics.Windows.DataPresenter.Events;
    using log4net;
    using SydaTia;
    using TeldaNor;
    using Obbera.Page.Graph;
    using Obbera.Page.Reports;
    using Obbera.Page.View;
    using Obbera.Model;
    using ObberaControlLibrary;

    /// <summary>
    /// Interaction logic for ObberaTabMeasurement.xaml
    /// </summary>
    public partial class ObberaTabMeasurement : ObberaPageTabItem, IObberaTabMeasurement
    {
        #region non-private and non-protected properties

        /// <summary>
        /// stores the property measurement
        /// </summary>
        private IMeasurement mMeasurement;
        /// <summary>
        /// gets the value of property measurement
        /// </summary>
        public IMeasurement Measurement
        {
            get { return mMeasurement; }
            private set { mMeasurement = value; }
        }
        /// <summary>
        /// gets the value of property DataSeriesCharacteristics
        /// </summary>
        public TGraphItems DataSeriesCharacteristics
        {
            // Filled by initCurveSettings with one entry per channel, in channel order, and set to
            // null when the tab closes.
            get { return m_DataSeriesCharacteristics; }
        }

        /// <summary>
        /// gets the value of property FileName
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// gets or sets the value of property pageSettingsTable
        /// </summary>
        public XtraPageSettingsBase PageSettingsTable
        {
            // The report page settings live on the containing page, so they are shared by every
            // tab on it; this cast throws if that page is not an ObsaRa.
            get { return ((ObsaRa)this.ContainingPage).PageSettingsTable; }
            set { ((ObsaRa)this.ContainingPage).PageSettingsTable = value; }
        }
        /// <summary>
        /// gets or sets the value of property pageSettingsChart
        /// </summary>
        public XtraPageSettingsBase PageSettingsChart
        {
            get { return ((ObsaRa)this.ContainingPage).PageSettingsChart; }
            set { ((ObsaRa)this.ContainingPage).PageSettingsChart = value; }
        }
        /// <summary>
        /// gets or sets the value of property ReportChartScaleFactor
        /// </summary>
        public float ReportChartScaleFactor
        {
            get { return ((ObsaRa)this.ContainingPage).ReportChartScaleFactor; }
            set { ((ObsaRa)this.ContainingPage).ReportChartScaleFactor = value; }
        }
        #endregion non-private and non-protected properties

        #region private Constants

        /// <summary>
        /// Columns before this index in the alarm table are not value columns; FillAlarmArrays
        /// creates one value array for each column from this index on.
        /// </summary>
        public const int firstDataCol = 2;

        /// <summary>
        /// Fixes the length of the serie array handed to the chart manager.
        /// </summary>
        static int maxValues = 10;

        #endregion private Constants

        #region private fields

        private Obbera.Page.View.XamDataGridManager _dataGridManager;

        /// <summary>
        /// Null until FillAlarmArrays first runs, which ShowAlarmData triggers; printing and export
        /// pass it on as it is.
        /// </summary>
        private DataTable AlarmTable;
        /// <summary>
        /// Only set by FillAlarmArrays when at least one row breaks a limit, so it can stay null
        /// for a measurement without alarms.
        /// </summary>
        private VMAlarmArrayList _vmAlarmArrayList;

        /// <summary>
        /// A descriptor for the log.
        /// </summary>
        /// <remarks>Is not private because of others are protected or children from another class</remarks>
        protected ILog Logger;

        /// <summary>
        /// Resource manager for languages
        /// </summary>
        private ResourceManager resourceManager;

        /// <summary>
        /// Model for the Excel & Word Interop functions
        /// </summary>
        public ModelIEBase IEModel;

        /// <summary>
        /// stores the text size of the expanders
        /// </summary>
        static double _textSizeExpanders = 10;

        /// <summary>
        /// Holds the bounds, legend, limits, min, max and mean of each channel; GetMinValue and the
        /// other getters index into it by channel position.
        /// </summary>
        TGraphItems m_DataSeriesCharacteristics = new TGraphItems(null);

        private IPresenterAnalyse _presenter;

        /// <summary>
        /// Set to false at the end of the first Loaded run, so initialisation happens once; the
        /// visibility handler also reads it to ignore the first showing.
        /// </summary>
        bool _firstTimeLoaded = true;
        /// <summary>
        /// Graph diagram controls data points
        /// </summary>
        XYDataSeries[] serie = new XYDataSeries[maxValues];

        DateTime RefenceDate = new DateTime(1899, 12, 30);
        /// <summary>
        /// ID from this view class
        /// </summary>
        private Guid _id;

        /// <summary>
        /// true -> a Mouse DoubleClick was executed on the C1Chart control. During a doubleclick, also a mouseclick is executed.
        /// The Mouseclick calls SetZoom, the MouseDoubleClick calls ResetZoom. To avoid ResetZoom with Mouseclick, we use this flag.
        /// </summary>
        private bool mouseDoubleClicked = false;

        /// <summary>
        /// Toggled by a double click on the chart; while true, leaving the chart with the mouse
        /// keeps the crosshair instead of deleting it.
        /// </summary>
        private bool fixCrosshair = false;

        /// <summary>
        /// Manager of the C1Chart control
        /// </summary>
        private C1ChartManager _c1chartManager;

        /// <summary>
        /// width of the expanded toolbox
        /// </summary>
        private double _expanderToolboxWidth = 250;

        #endregion private fields

        #region public fields

        /// <summary>
        /// last selected x-Axis settings
        /// </summary>
        private XScaleSettings ViewXScaleSettings;

        /// <summary>
        /// Row count above which the chart is put to sleep when the tab is hidden on the ObsaRa
        /// page.
        /// </summary>
        public int C1CART_SUSPEND_LIMIT = 80000;

        /// <summary>
        /// true -> a change of the visibility is pending
        /// </summary>
        public bool VisibilityChangePending;

        #endregion public fields

        #region public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="Obbera.Page.ObberaTabMeasurement"/> class.
        /// </summary>
        /// <param name="page">Containing ObberaPage</param>
        /// <param name="tabItem">Containing ObberaTabItem</param>
        /// <param name="measurement">Displayable instance of Measurement class</param>
        /// <param name="rm">Resource manager for languages</param>
        /// <param name="fileName">file of the measurement</param>
        /// <param name="modelIE"></param>
        /// <param name="id"></param>
        public ObberaTabMeasurement(ObberaPageBase page, ObberaTabItem tabItem, IMeasurement measurement, ResourceManager rm, string fileName, ModelIEBase modelIE, Guid id)
            : base(page, tabItem, rm)
        {
             // These three assignments run even for a missing file, so ID and FileName are valid
             // for every instance.
             resourceManager = rm;
             FileName = fileName;
             _id = id;

             // Must come before any access to the named XAML elements used below.
             InitializeComponent();

             // For a missing file nothing else is set up, so _c1chartManager, _dataGridManager and
             // Logger stay null, and the Loaded handler leaves the tab empty.
             if (File.Exists(fileName))
             {
                 // freeze MainWindow and set default cursor
                 Application.Current.MainWindow.IsEnabled = false;
                 // Both settings are undone by HideC1ChartWaitingSymbol, which queues the reset
                 // for when the dispatcher is idle.
                 Application.Current.MainWindow.Cursor = Cursors.Wait;

                 this.BringIntoView();

                 this.ObberaButtonPrintReport.Content = Localize.GetText("PrintReport");
                 this.ExpanderChannelOptions.Header = Localize.GetText("MeasuringChannels");
                 this.ExpanderXAxis.Header = Localize.GetText("GraphSettings");
                 this.ExpanderReport.Header = Localize.GetText("Report");
                 this.ExpanderExportTableItems.Header = Localize.GetText("ExportTableItems");
                 this.ObberaButtonStartExport.Content = Localize.GetText("StartExport");
                 this.ExpanderOptions.ToolTip = Localize.GetText("ChartSettings");

                 Measurement = measurement;
                 // Logger is assigned before the chart is created, so the catch block below can
                 // already log.
                 Logger = LogManager.GetLogger(this.GetType().FullName);
                 IEModel = modelIE;

                 // bind the width of the buttons on the tabitem control, that is defined in the XAML file of the containing tabitem
                 Binding bColumn = new Binding();
                 // FindName looks the element up in the containing page's namescope; the binding
                 // makes the button column follow the live ActualWidth of DockPanelButtons.
                 bColumn.Source = this.ContainingPage.FindName("DockPanelButtons");
                 bColumn.Path = new PropertyPath("ActualWidth");
                 bColumn.Mode = BindingMode.Default;
                 this.GridComlumnBindingButtons.SetBinding(ColumnDefinition.WidthProperty, bColumn);

                 try
                 {
                     // The manager gets the chart, the shared serie array and the two crosshair
                     // elements, and from here on all zoom, refresh and crosshair calls go through
                     // it.
                     _c1chartManager = new C1ChartManager(this, c1chart, serie, _crosshairX, _crosshairY);
                     _c1chartManager.ShowHighResMode = ProgrammConfigManager.Instance.Data.ShowChartHighResolution;
                     _c1chartManager.InitC1Chart();
                 }
                 catch (Exception ex)
                 {
                     // The error is reported and logged, and construction goes on, so the grid
                     // manager is still created below.
                     MessageBox.Show("c1chart error:\r\n" + ex.Message);
                     Logger.Error(ex.Message);
                 }

                 #region add eventhandler
                this.IsVisibleChanged += OnVisibiltyChangedHandler;
                this.SizeChanged += OnSizedChangedHandler;
                #endregion

                // The toolbox starts collapsed at its minimum width; ResizeTabControls applies the
                // same sizes whenever the expander closes.
                this.canvasOptions.Width = this.canvasOptions.MinWidth;
                this.ExpanderOptions.Width = this.ExpanderOptions.MinWidth;
                // Invoke at Send priority from the UI thread runs the callback straight away, so
                // the wait cursor is set before the grid manager is built.
                this.Dispatcher.Invoke(DispatcherPriority.Send, new SendOrPostCallback(param0 => Application.Current.MainWindow.Cursor = Cursors.Wait), null);
                // Created last; the Loaded handler treats a null grid manager as a missing file
                // and does not initialise anything.
                _dataGridManager = new XamDataGridManager(this, m_dataGrid);
             }
        }
        /// <summary>
        /// Sizes the wait image to a tenth of the chart height in both directions and centres it
        /// using the last layout's ActualWidth and ActualHeight; for an 800 by 400 chart the image
        /// gets a minimum of 40 by 40.
        /// </summary>
        public void ShowC1ChartWaitingSymbol()
        {
            imageC1chartWait.Visibility = Visibility.Visible;
            imageC1chartWait.MinHeight = c1chart.ActualHeight / 10;
            imageC1chartWait.MinWidth = c1chart.ActualHeight / 10;
            canvasC1chartWait.Margin = new Thickness(c1chart.ActualWidth / 2 - imageC1chartWait.ActualWidth / 2, c1chart.ActualHeight / 2 - imageC1chartWait.ActualHeight / 2, 0, 0);
        }
        public void HideC1ChartWaitingSymbol()
        {
            // ApplicationIdle makes these three callbacks run only after pending layout, rendering
            // and input are done, in the order they are queued, so the window is re-enabled after
            // the chart has drawn.
            this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new SendOrPostCallback(param0 => imageC1chartWait.Visibility = Visibility.Hidden), null);
            this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new SendOrPostCallback(param0 => Application.Current.MainWindow.Cursor = null), null);
            this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new SendOrPostCallback(param0 => Application.Current.MainWindow.IsEnabled = true), null);
        }
        /// <summary>
        /// An OldValue of true means the tab is becoming hidden; a false one means it is becoming
        /// visible.
        /// </summary>
        public void OnVisibiltyChangedHandler(Object sender, DependencyPropertyChangedEventArgs e)
        {
            // only visable an invisable if on Analyze page
            if (this.ContainingPage.NavService.Content != null)
            {
                // Only on the ObsaRa page and only for measurements above C1CART_SUSPEND_LIMIT
                // rows is the chart put to sleep when hidden.
                if (this.ContainingPage.NavService.Content.GetType() == typeof(ObsaRa) && mMeasurement.NumberOfRows > C1CART_SUSPEND_LIMIT)
                {
                    // The sleep call is made only for large measurements, because rebuilding a
                    // large chart after it reappears is what VisibilityChangePending tracks.
                    if ((bool)e.OldValue == true)//changing from visible to invisible
                    {
                        // C1 chart does not seem to recover from segmented rendering 
                        // when it disapears therfore we force rerengering after changing back to visible
                        _c1chartManager.SendC1chartToSleep();
                    }
                    else if (!_firstTimeLoaded && c1chart.Data.Children.Count < 1) // do not change VisibilityChangePending on first calling
                    {
                        // The tab is becoming visible again with no data left in the chart, so the
                        // pending flag set on hiding is cleared here.
                        this.VisibilityChangePending = false;
                    }
                }
                // This runs on every hide, whatever the page type or row count, so any hidden tab
                // is marked as having a pending visibility change.
                if ((bool)e.OldValue == true)
                {
                    VisibilityChangePending = true;
                }
            }
        }

        /// <summary>
        /// Sizes the table column from the tab width. With the toolbox collapsed it leaves room for
        /// the splitter and margins plus 45; for example 1200 - 5 - (2 + 2) - 45 = 1146. When the
        /// toolbox is open, its actual width is subtracted instead.
        /// </summary>
        public void OnSizedChangedHandler(Object sender, SizeChangedEventArgs e)
        {
            if (this.ExpanderOptions.IsExpanded == false)
            {                
                // GridLength rejects negative widths, so this depends on the tab being wider than
                // the amounts subtracted.
                this.GridMeasurement.ColumnDefinitions[0].Width = new GridLength(this.ActualWidth - gridSplitterVertical.ActualWidth - gridSplitterVertical.Margin.Left - gridSplitterVertical.Margin.Right-45);
            }
            else 
            {
                // The wait cursor is shown only when the toolbox is open, but the idle callback at
                // the end resets the cursor in both cases.
                this.Dispatcher.Invoke(DispatcherPriority.Send, new SendOrPostCallback(param0 => Application.Current.MainWindow.Cursor = Cursors.Wait), null);
                this.GridMeasurement.ColumnDefinitions[0].Width = new GridLength(this.ActualWidth - gridSplitterVertical.ActualWidth - gridSplitterVertical.Margin.Left - gridSplitterVertical.Margin.Right - this.ExpanderOptions.ActualWidth);
            }
            // MaxWidth keeps at least the toolbox's minimum width plus 15 for the toolbox, so the
            // splitter cannot push it out of view.
            this.GridMeasurement.ColumnDefinitions[0].MaxWidth = this.ActualWidth - gridSplitterVertical.ActualWidth - gridSplitterVertical.Margin.Left - gridSplitterVertical.Margin.Right - this.ExpanderOptions.MinWidth - 15;
            // ResizeTabControls can override the width just set; with the toolbox collapsed it
            // sets the column to this MaxWidth.
            ResizeTabControls();
            this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new SendOrPostCallback(param0 => Application.Current.MainWindow.Cursor = null), null);
        }

        /// <summary>
        /// Switches the layout between a collapsed toolbox at its minimum width and an open one at
        /// the fixed 250 width. The table column takes the rest of the space.
        /// </summary>
        private void ResizeTabControls()
        {
            if (this.ExpanderOptions.IsExpanded == false)
            {
                this.canvasOptions.Width = this.canvasOptions.MinWidth;
                this.ExpanderOptions.Width = this.ExpanderOptions.MinWidth;
                this.GridMeasurement.ColumnDefinitions[0].Width = new GridLength(GridMeasurement.ColumnDefinitions[0].MaxWidth);
            }
            else
            {
                double tableWidth = GridMeasurement.ColumnDefinitions[0].ActualWidth;
                // The table gets the tab width minus the toolbox; for a 1200 wide tab that is 950,
                // and then 935 after the 15 subtracted below.
                tableWidth = this.ActualWidth - _expanderToolboxWidth;
                this.ExpanderOptions.Width = _expanderToolboxWidth;
                this.canvasOptions.Width = _expanderToolboxWidth;
                // The inner panel is 5 narrower than the canvas that holds it.
                PanelOptions.Width = this.canvasOptions.Width - 5;
                this.GridMeasurement.ColumnDefinitions[0].Width = new GridLength(tableWidth-15);
            }
            // Caps the toolbox scroll area 12 below the grid height so its scrollbar appears
            // before it overflows the tab.
            this.scrollViewer.MaxHeight = this.GridMeasurement.ActualHeight-12;
        } 

        /// <summary>
        /// Both bounds checks must pass. An index beyond the settings views or the view model
        /// entries does nothing. The method relies on the index-th child and the index-th view
        /// model entry belonging to the same channel, and InitExpanders adds the children in
        /// channel order.
        /// </summary>
        public void ResetMarker(int index)
        {
            var vm = (VMMesurement)this.DataContext;

            if (ChannelInfoContainer.Children.Count > index && vm.GraphSettings.Values.Count > index) 
            {
                var expander = ChannelInfoContainer.Children[index] as TGraphSettings;
                
                if (vm.GraphSettings.Values.ElementAt(index) != null)
                { 
                    // A null view model entry is skipped, but the view itself is still reset
                    // below.
                    vm.GraphSettings.Values.ElementAt(index).SelectedMarkerIndex = 0;
                }
                expander.ResetMarkerIndex();
            }
        }

        public bool IsAbstract
        {
            get { return false; }
        }

        /// <summary>
        /// Needs a non-empty DateArray, because the first and last dates give the x range; an empty
        /// one throws here.
        /// </summary>
        private void initCurveSettings()
        {
            m_DataSeriesCharacteristics.Clear();

            var minXValue = mMeasurement.DateArray[0];
            var maxXValue = mMeasurement.DateArray[mMeasurement.DateArray.Length - 1];

            // DataContext must already be the VMMesurement set through SetModel, because it is
            // written to after the loop.
            var vm = (VMMesurement)this.DataContext;

            for (int i = 0; i < mMeasurement.NumberOfChannels; i++)
            {
                // These start at the opposite extremes, so if every value of a channel is NaN, min
                // stays double.MaxValue, max stays double.MinValue and the mean stays NaN.
                double minValue = double.MaxValue;
                double maxValue = double.MinValue;
                int numValue = 0;
                double totalsum = 0;
                ArrayList bounds = new ArrayList();
                for (int j = 0; j < mMeasurement.NumberOfRows; j++)
                {
                    try
                    {
                        double value = mMeasurement.MeasurementValueArrayAsDoubleArrays[i][j];
                        // Double.CompareTo treats NaN as equal to NaN and returns 0, so this skips
                        // NaN values where a plain != NaN test would not.
                        if (value.CompareTo(Double.NaN) != 0)
                        {
                            numValue++;
                            totalsum += value;

                            if (value < minValue)
                                minValue = value;
                            if (value > maxValue)
                                maxValue = value;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A value that cannot be read is logged and skipped, and the loop
                        // continues with the next row.
                        Logger.Error(Format.Exception(ex));
                    }
                }

                // Bounds hold four entries: the x span in ticks, min, the x span again, then max.
                // For a first date of 10:00:00 and a last of 10:01:00 the span is 600000000 ticks.
                bounds.Add(Convert.ToDouble(maxXValue.Ticks - minXValue.Ticks));
                bounds.Add(minValue);
                bounds.Add(Convert.ToDouble(maxXValue.Ticks - minXValue.Ticks));
                bounds.Add(maxValue);
                double mean = double.NaN;
                if (numValue > 0)
                    mean = System.Math.Round(totalsum / numValue, 3);

                var channel = mMeasurement.GetChannel(i) as Channel;
                // The legend is name and unit in brackets, for example Temp[K], and is reused as
                // the channel's label in the x-axis settings.
                string legend = channel.Name + "[" + channel.Unit + "]";
                // Channels without valid limits store NaN as both limits, and InitExpanders
                // disables their limits checkbox.
                m_DataSeriesCharacteristics.Add(bounds, legend, channel.LimitsAreValid ? channel.LowerLimit : double.NaN, channel.LimitsAreValid ? channel.UpperLimit : double.NaN, maxValue, minValue, mean);
                
            }

            vm.VMSettingsXScale.MinValueDate = minXValue;
            vm.VMSettingsXScale.MaxValueDate = maxXValue;
            vm.VMSettingsXScale.AutomaticScaling = Localize.GetText("AutomaticScaling");
            vm.VMSettingsXScale.OK = Localize.GetText("OK");
        }

        /// <summary>
        /// Must run after InitGraphSettings, because it adds the channel legends to
        /// ViewXScaleSettings, and after initCurveSettings, which fills the list it walks. It adds
        /// one settings view per channel, in channel order, which ResetMarker relies on.
        /// </summary>
        public void InitExpanders()
        {
            ChannelInfoContainer.Children.Clear();
            var vm = (VMMesurement)this.DataContext;
            for (int i = 0; i < m_DataSeriesCharacteristics.Count; i++)
            {
                var ci = new TGraphSettings(i);
                if (!m_DataSeriesCharacteristics[i].LimitsAreValid)
                    ci.DisableLimitsCheckBox();
                ChannelInfoContainer.Children.Add(ci);
                // The presenter wires the new view to the channel's entry in the shared
                // characteristics list.
                _presenter.AddObberaGraphSettingsView(this, ci, m_DataSeriesCharacteristics, i);

                // add channels to the vm of the XScaleSettings
                ((VMXScaleSettings)ViewXScaleSettings.DataContext).Channels.Add(m_DataSeriesCharacteristics[i].Legend);
            }
        }

        /// <summary>
        /// Clearing first means a repeated call replaces the x-axis view instead of adding a second
        /// one; the new view is then registered with the presenter.
        /// </summary>
        private void InitGraphSettings()
        {
            XAxisSettingsContainer.Children.Clear();
            ViewXScaleSettings = new XScaleSettings();
            XAxisSettingsContainer.Children.Add(ViewXScaleSettings);
            _presenter.AddXAxisSettingsView(this, ViewXScaleSettings, m_DataSeriesCharacteristics);
        }

        /// <summary>
        /// The report kind comes from the view model's selected index. The table choices print
        /// either the measurand table or the alarm table, depending on which one is currently
        /// shown.
        /// </summary>
        private void PrintReport()
        {
            var vm = (VMMesurement)this.DataContext;
            var reportFunctions = ((ObsaRa)this.ContainingPage).ReportFunctions;
            // The report functions belong to the page and are shared, so they are pointed at this
            // tab before every print.
            reportFunctions.ObberaTabMeasurement = this;

            switch ((VMMesurement.ReportType)vm.ReportTypeSelectedIndex)
            {
                case VMMesurement.ReportType.Chart:
                    reportFunctions.PrintChartReport(Measurement, this.c1chart);
                    break;
                case VMMesurement.ReportType.Table:
                    if (((VMMesurement)this.DataContext).VisibleTableOrAlarms == true)
                    {
                        reportFunctions.PrintTableReport(Measurement, false, null);
                    }
                    else
                    {
                        // In the alarm view, the Table and TableAndChart choices print the same
                        // alarm report, without the chart.
                        reportFunctions.PrintAlarmReport(Measurement, AlarmTable, new DVAlarmRecordCollection(_vmAlarmArrayList));
                    }
                    break;
                case VMMesurement.ReportType.TableAndChart:
                    if (((VMMesurement)this.DataContext).VisibleTableOrAlarms == true)
                    {
                        reportFunctions.PrintTableReport(Measurement, true, c1chart);
                    }
                    else
                    {
                        reportFunctions.PrintAlarmReport(Measurement, AlarmTable, new DVAlarmRecordCollection(_vmAlarmArrayList));
                    }
                    break;

                default:
                    break;
            }           
        }

        /// <summary>
        /// Re-enables the main window's content element, not the window itself, and clears the wait
        /// cursor.
        /// </summary>
        private static void EnableMainWindowAndShowDefaultCursor()
        {
            Application.Current.MainWindow.Cursor = null;
            ((UIElement)Application.Current.MainWindow.Content).IsEnabled = true;
        }

        private void AddCloseHandler()
        {
            // The close button comes from the containing tab item's template; if the template has
            // no element named CloseButton, no handler is attached.
            Button CloseButton = (Button)this.ContainingTabItem.Template.FindName("CloseButton", this.ContainingTabItem);
            if (CloseButton != null)
            {
                CloseButton.Click += ObberaButtonCloseTabItem_Click;
            }
        }

        /// <summary>
        /// Tears down in order: the protocol, the alarm data, the presenter views, the file
        /// resources, the close handler and tab item, the grid, the chart, the view model entries,
        /// and finally the clipboard.
        /// </summary>
        private void CleanupResourcesOnClosing()
        {
            ((ProtocolMeasurement)Measurement).DeleteProtocol();
 
            if (AlarmTable != null)
            {
                AlarmTable.Dispose();
                AlarmTable = null;
            }

            Measurement = null;
            m_DataSeriesCharacteristics.Clear();
            m_DataSeriesCharacteristics = null;
            // Removes this tab's own view, its x-axis view and then each settings view in the
            // toolbox container from the presenter.
            _presenter.RemoveView(ID);
            _presenter.RemoveView(ViewXScaleSettings.ID);
            foreach (UIElement element in this.ChannelInfoContainer.Children)
            {
                if (element is IXScaleSettings)
                    _presenter.RemoveView(((IXScaleSettings)element).ID);
                else if (element is ITGraphSettings)
                    _presenter.RemoveView(((ITGraphSettings)element).ID);
            }
            this.ChannelInfoContainer.Children.Clear();
            // The file resources are released only if the file name, or else the tab header, is
            // non-empty.
            string identifier = string.IsNullOrEmpty(FileName) ? this.ContainingTabItem.Header as string : FileName;
            if (!string.IsNullOrEmpty(identifier))
            {
                IEModel.DisposeFileResources(FileName);
                Logger.Debug("TabItem closed: " + this.ContainingTabItem + ", complete file path: " + FileName);
            }

            // The button is looked up again here because ContainingTabItem is set to null a few
            // lines below, after which it could no longer be found.
            Button CloseButton = (Button)this.ContainingTabItem.Template.FindName("CloseButton", this.ContainingTabItem);
            if (CloseButton != null)
            {
                CloseButton.Click -= ObberaButtonCloseTabItem_Click;
            }
            this.ContainingTabItem.Content = null;
            this.ContainingTabItem = null;

            _dataGridManager.ReleaseGridRessources();
            if (m_dataGrid != null)
            {
                m_dataGrid.SelectedItemsChanged -= this.m_dataGrid_SelectedItemsChanged;
            }

            // The chart is put to sleep before Reset(true) clears it, and its resources are
            // released only after that.
            _c1chartManager.SendC1chartToSleep();
            c1chart.Reset(true);
            _c1chartManager.ReleaseChartRessources();
            var vm = (VMMesurement)this.DataContext;
            // Entries are removed from the end, so ElementAt(i) still points at an existing entry
            // after each removal.
            for (int i = vm.GraphSettings.Count - 1; i >= 0; i--)
            {
                vm.GraphSettings.Remove(vm.GraphSettings.ElementAt(i).Key);
            }
            this.DataContext = null;
            this.IsVisibleChanged -= OnVisibiltyChangedHandler;
            try
            {
	            // Clipboard.Clear can throw when another process holds the clipboard; that failure
	            // is ignored so closing still completes.
	            Clipboard.Clear();
            }
            catch {}
        }

        private void CreateChartAndTableReportData(ReportData reportData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both print entry points use PrintReport, which picks the measurand or alarm report from
        /// the view model, not from which method was called.
        /// </summary>
        public void PrintMeasurandTable()
        {
            PrintReport();
        }

        public void PrintAlarmTable()
        {
            PrintReport();
        }

        /// <summary>
        /// Passes the current alarm table, which may still be null, and no alarm list, with the
        /// alarm view switched off.
        /// </summary>
        public void ShowMeasurandData()
        {
            _dataGridManager.FormatTable(this.mMeasurement, AlarmTable, null, false);        
        }

        public void ShowAlarmData()
        {
            // Alarms are computed once, on first use; afterwards the non-null table is reused for
            // the rest of the tab's life.
            if (AlarmTable == null)
            {
                this.FillAlarmArrays();
            }
            _dataGridManager.FormatTable(this.mMeasurement, this.AlarmTable, _vmAlarmArrayList, true);        
        }

        public void StartExport(VMMesurement vmMesurement)
        {
            ExportFunctions exportFunctions = new ExportFunctions();
            // The export receives the chart, the alarm data, the shared report functions, the
            // program configuration and the grid, and builds the alarm record collection from the
            // current alarm list.
            exportFunctions.StartExport(vmMesurement, mMeasurement, ((ObsaRa)this.ContainingPage).ReportFunctions, c1chart, AlarmTable, new DVAlarmRecordCollection(_vmAlarmArrayList), ProgrammConfigManager.Instance.Data, this.m_dataGrid);
        }

        /// <summary>
        /// channelID is the channel's position as filled by initCurveSettings, so these getters
        /// only work after the first Loaded and before the tab is closed.
        /// </summary>
        public double GetMinValue(int channelID)
        {
            return m_DataSeriesCharacteristics[channelID].Min;
        }

        public double GetMaxValue(int channelID)
        {
            return m_DataSeriesCharacteristics[channelID].Max;
        }

        public double GetMeanValue(int channelID)
        {
            return m_DataSeriesCharacteristics[channelID].MeanValue;
        }

        public double GetLimitLowerValue(int channelID)
        {
            return m_DataSeriesCharacteristics[channelID].LowerLimit;
        }

        public double GetLimitUpperValue(int channelID)
        {
            return m_DataSeriesCharacteristics[channelID].UpperLimit;
        }

        /// <summary>
        /// Runs in two passes over all rows: the first counts the rows that break at least one
        /// limit, so the arrays can be sized, and the second fills them. The deviation is value
        /// minus upper limit above the range, and value minus lower limit below it, rounded to
        /// three decimals.
        /// </summary>
        private void FillAlarmArrays()
        {
            Logger.Debug("Starting ObberaTabMeasurement.FillAlarmArrays");
            bool[] tabItemLimitsEnabled = new bool[mMeasurement.NumberOfChannels];
            double[] tabItemLimitsLower = new double[mMeasurement.NumberOfChannels];
            double[] tabItemLimitsUpper = new double[mMeasurement.NumberOfChannels];
            
            // The alarm table is built from the measurement, and its column count decides how many
            // value arrays are created below.
            AlarmTable = new AlarmTable(this.Measurement);
            AlarmTable.NewRow();

            for (int i = 0; i < mMeasurement.NumberOfChannels; i++)
            {
                var ch = mMeasurement.GetChannel(i) as Channel;
                tabItemLimitsEnabled[i] = ch.LimitsAreValid;
                tabItemLimitsLower[i] = ch.LowerLimit;
                tabItemLimitsUpper[i] = ch.UpperLimit;
            }

            int number_of_rows_in_alarmtable = 0;

            bool logAlarm = false;

            for (int rowIndex = 0; rowIndex < mMeasurement.NumberOfRows; rowIndex++)
            {
                for (int colIndex = 0; colIndex < mMeasurement.NumberOfChannels; colIndex++)
                {
                    double output = 0;
				    double value = mMeasurement.MeasurementValueArrayAsDoubleArrays[colIndex][rowIndex];
                    // Double.Equals returns true for NaN against NaN, so this skips missing
                    // values; it also skips channels without valid limits.
                    if (tabItemLimitsEnabled[colIndex] && !value.Equals(double.NaN))
                    {
                        if (value > tabItemLimitsUpper[colIndex])
                        {
                            output = value - tabItemLimitsUpper[colIndex];
                        }
                        else if (value < tabItemLimitsLower[colIndex])
                        {
                            output = value - tabItemLimitsLower[colIndex];
                        }
                        
                        // Rounding can bring a tiny breach down to zero: with an upper limit of
                        // 50, the value 50.0004 gives 0 and no alarm, while 52.5 gives 2.5 and a
                        // lower limit of 10 with the value 8 gives -2.
                        output = System.Math.Round(output, 3);

                        if (output != 0)
                            logAlarm = true;
                    }
                }
                // A row counts once however many of its channels break a limit.
                if (logAlarm)
                    number_of_rows_in_alarmtable++;
                logAlarm = false;
            }

            // With no alarm rows, _vmAlarmArrayList is left as it was, while AlarmTable is still
            // set.
            if (number_of_rows_in_alarmtable > 0)
            {
                #region declaration
                // line number
                int[] alarmRowIndex = new int[number_of_rows_in_alarmtable];
                //date
                DateTime[] alarmDateTime = new DateTime[number_of_rows_in_alarmtable];
                List<double[]> values = new List<double[]>();

                for (int i = firstDataCol; i < AlarmTable.Columns.Count; i++)
                {
                    var columnValues = new double[number_of_rows_in_alarmtable];
                    for (int j = 0; j < columnValues.Length; j++)
                    {
                        // NaN marks the cells of channels that did not break a limit in that row.
                        columnValues[j] = double.NaN;
                    }
                    values.Add(columnValues);
                }
                #endregion declaration


                int index = 0;

                for (int rowIndex = 0; rowIndex < mMeasurement.NumberOfRows; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < mMeasurement.NumberOfChannels; colIndex++)
                    {
                        double output = 0;
                        double value = mMeasurement.MeasurementValueArrayAsDoubleArrays[colIndex][rowIndex];
                        if (tabItemLimitsEnabled[colIndex] && !value.Equals(double.NaN))
                        {
                            if (value > tabItemLimitsUpper[colIndex])
                            {
                                output = value - tabItemLimitsUpper[colIndex];
                            }
                            else if (value < tabItemLimitsLower[colIndex])
                            {
                                output = value - tabItemLimitsLower[colIndex];
                            }
                            
                            output = System.Math.Round(output, 3);

                            if (output != 0)
                            {
                                logAlarm = true;
                                // The row number stored is one-based, so the first data row shows
                                // as 1.
                                alarmRowIndex[index] = rowIndex + 1;
                                alarmDateTime[index] = mMeasurement.DateArray[rowIndex];
                                // Each channel uses two value arrays: the raw value at colIndex *
                                // 2 and the rounded deviation just after it. This assumes the
                                // table has two value columns per channel.
                                values[colIndex * 2][index] = value;
                                values[(colIndex * 2) + 1][index] = output;
                            }
                        }
                    }
                    // index only advances once per alarm row, so all channels alarming in the same
                    // row share one slot.
                    if (logAlarm)
                        index++;

                    logAlarm = false;
                }
                string[] columnHeaders = new string[AlarmTable.Columns.Count];
                for (int i = 0; i < AlarmTable.Columns.Count; i++)
                {
                    columnHeaders[i] = AlarmTable.Columns[i].Caption;
                }

                // The column captions are passed along so the alarm list uses the same headers as
                // the alarm table.
                _vmAlarmArrayList = new VMAlarmArrayList(alarmRowIndex, alarmDateTime, values, columnHeaders);
            }
            Logger.Debug("Finished ObberaTabMeasurement.FillAlarmArrays");
        }

        /// <summary>
        /// This function is recursive-based.
        /// It changes the font size of all child controls, except it.
        /// </summary>
        /// <param name="parent">The parent control owns all Children controls that should become new font values.</param>
        /// <param name="fontSize">The size in double.</param>
        private void changeTextSizeOfChildren(DependencyObject parent, double fontSize)
        {
            // A ContentControl whose content is not a DependencyObject, such as a plain string,
            // arrives here as null and ends that branch.
            if (parent == null)
                return;

            if (parent is ContentControl)
            {
                changeTextSizeOfChildren((parent as ContentControl).Content as DependencyObject, fontSize);
            }

            if (parent is Panel && (parent as Panel).Children.Count > 0)
            {
                // Only the first child of a panel is followed here; the other children are reached
                // through the visual-tree loop below, and an empty panel is skipped.
                if ((parent as Panel).Children[0] is Panel)
                    changeTextSizeOfChildren((parent as Panel).Children[0], fontSize);
                else
                    changeTextSizeOfChildren((parent as Panel).Children[0], fontSize);
            }

            // The visual children only exist once templates have been applied, which is why this
            // is called from Loaded and from user actions, not from the constructor.
            var nchildrens = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < nchildrens; i++)
            {
                DependencyObject myChild = VisualTreeHelper.GetChild(parent, i);

                // Control and TextBlock children get the size directly; Grid children are walked
                // one level further, and other panels and content are handled by recursion.
                if (myChild is Control)
                    (myChild as Control).FontSize = fontSize;
                else if (myChild is TextBlock)
                    (myChild as TextBlock).FontSize = fontSize;
                else if (myChild is Grid)
                {
                    foreach (UIElement item in (myChild as Grid).Children)
                    {
                        if (item is Control)
                            (item as Control).FontSize = fontSize;
                        else if (item is TextBlock)
                            (item as TextBlock).FontSize = fontSize;
                        else if (item is Panel || item is Grid || item is ContentPresenter)
                            changeTextSizeOfChildren(item, fontSize);

                        if (item is ContentControl)
                        {
                            changeTextSizeOfChildren((item as ContentControl).Content as DependencyObject, fontSize);
                        }
                    }
                }
                else if (myChild is Panel)
                    changeTextSizeOfChildren((myChild as Panel), fontSize);

                if (myChild is ContentControl)
                {
                    changeTextSizeOfChildren((myChild as ContentControl).Content as DependencyObject, fontSize);
                }
            }
        }
        #endregion

        #region IObberaTabMeasurement Members

        /// <summary>
        /// The view model set here is read from DataContext by initCurveSettings, InitExpanders,
        /// ResetMarker and PrintReport.
        /// </summary>
        public void SetModel(IViewModel model)
        {
            this.DataContext = model;
        }

        public void SetPresenter(IPresenter presenter)
        {
            // The cast throws if the presenter does not implement IPresenterAnalyse.
            this._presenter = (IPresenterAnalyse)presenter;
        }

        public Guid ID
        {
            get { return _id; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Zoom, refresh and x-axis rescaling are passed straight to the chart manager.
        /// </summary>
        public void ResetZoom() 
        {
            _c1chartManager.ResetZoom();
        }

        public void RefreshChart(int ChannelIndex)
        {
            _c1chartManager.RefreshChart(ChannelIndex);
        }       
        
        public void ReScaleXAxisChart()
        {
            _c1chartManager.C1ChartReScaleXAxis();
        }

        #endregion

        #region Events - GridMeasurement

        /// <summary>
        /// If a double click has just happened, this press neither unfixes nor deletes the
        /// crosshair; either way the double-click flag is used up here.
        /// </summary>
        private void GridMeasurement_MouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.mouseDoubleClicked == false)
            {
                fixCrosshair = false;
                _c1chartManager.DelCrosshair();
            }                         
            mouseDoubleClicked = false;
            Console.WriteLine("LeftMouseDown");
        }
        private void GridMeasurement_MouseButtonUp(object sender, MouseButtonEventArgs e)
        {
            Console.WriteLine("LeftMouseUp");
        }

        private void c1chart_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            _c1chartManager.DelCrosshair();
        }

        private void ZoomInMouseWheel(object sender, MouseWheelEventArgs e)
        {
            _c1chartManager.DelCrosshair();
        }
        #endregion

        #region Events - c1chart
        private void SetCrosshair_OnMousePos(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region Events - GridChartAndTable
        /// <summary>
        /// Each double click switches the crosshair between fixed and free and sets the flag that
        /// the next mouse-down handler checks.
        /// </summary>
        private void FixCrosshair_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            mouseDoubleClicked = true;
            if (fixCrosshair)
                fixCrosshair = false;
            else
                fixCrosshair = true;
            Console.WriteLine("MouseDoubleClick");
        }
        /// <summary>
        /// A fixed crosshair stays when the mouse leaves; a free one is removed.
        /// </summary>
        private void DeleteCrosshair_IfMouseLeave(object sender, MouseEventArgs e)
        {
            if (fixCrosshair)
            {
                return;
            }
            _c1chartManager.DelCrosshair();
        }

        #endregion

        #region user Controls events

        /// <summary>
        /// Runs its body once, and only when the grid manager exists, which means the file was
        /// found.
        /// </summary>
        private void ObberaTabMeasurement_Loaded(object sender, RoutedEventArgs e)
        {
            // When the TabControl in containing page is instanced all chlidren 
            // classes are instanced, too. In the Phase "Loaded", where this 
            // eventhandler is fired, the real renderig process takes place.
            // To initialize the graphs (chart and grid), we must do the declarations
            // after the Loaded phase. Do to that, we register for this event.
            if (_firstTimeLoaded && _dataGridManager != null)
            {
                // Show Grid
                _dataGridManager.FormatTable(mMeasurement, AlarmTable, null, false);

                // Show C1Chart            
                InitGraphSettings();
                // The order here matters: InitGraphSettings creates the x-axis view,
                // initCurveSettings fills the statistics, and InitExpanders needs both of them.
                initCurveSettings();
                InitExpanders();
                AddCloseHandler();

                _firstTimeLoaded = false;

                // set the default value of the textsize in teh expanders InChannelInfo
                changeTextSizeOfChannelInfo(_textSizeExpanders);
            }
        }

        private void ObberaButtonCloseTabItem_Click(Object sender, RoutedEventArgs e)
        {
            if (sender is Button)
            {
                CleanupResourcesOnClosing();
            }
        }

        private void ObberaButtonSaveFile_Click(Object sender, RoutedEventArgs e)
        {
            if (sender is Button)
            {
                // Copies the whole protocol, from row 0 to the last row.
                _presenter.CopyMeasurementProtocol(this, 0, Measurement.NumberOfRows - 1);
            }
        }

        private void ObberaButtonChartSettingsApply_Click(Object sender, RoutedEventArgs e)
        {
            // Passes -1 as the channel index to the presenter's chart refresh.
            _presenter.RefreshChart(this, -1);
        }

        private void ObberaButtonPrintReport_Click(Object sender, RoutedEventArgs e)
        {
            PrintReport();
        }

        private void ObberaButtonStartExport_Click(Object sender, RoutedEventArgs e)
        {
            _presenter.StartExport(ID);
        }

        #region TableEvents - GridData

        private void m_dataGrid_SelectedItemsChanged(object sender, SelectedItemsChangedEventArgs e)
        {
            // enable copy toclipboard button only if at least one row in the table has been clicked
            this.ObberaButtonCopyProtocol.IsEnabled = (this.m_dataGrid.SelectedItems.Records.Count > 0);
        }

        private void ObberaButtonCopyProtocol_Click(object sender, RoutedEventArgs e)
        {
            if (this.m_dataGrid.SelectedItems.Records.Count > 0)
            {
                // The copied range is the minimum and maximum row of the grid's current selection,
                // as tracked by the grid manager.
                _presenter.CopyMeasurementProtocol(this, this._dataGridManager.gridSelectionInfo.min, this._dataGridManager.gridSelectionInfo.max);
            }
        }

        private void ObberaButtonShowTableOrAlarms_Click(object sender, RoutedEventArgs e)
        {
            //don't wait on alarm press btn but only for values:
            if (this.mMeasurement.NumberOfRows > 10000 && ((VMMesurement)this.DataContext).VisibleTableOrAlarms == true)
            {
                this.Dispatcher.Invoke(DispatcherPriority.Send, new SendOrPostCallback(param0 =>
                  Application.Current.MainWindow.Cursor = Cursors.Wait), null);
                _presenter.ShowTableOrAlarms(ID); //do not expect an Invoke here!
            }
            else
                _presenter.ShowTableOrAlarms(ID);

            // enable copy toclipboard button only if at least one row in the table has been clicked
            this.ObberaButtonCopyProtocol.IsEnabled = (this.m_dataGrid.SelectedItems.Records.Count > 0);
        }

        private void ObberaButtonSendMail_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SendMail(this.Measurement.DeliveryAdress, FileName);
        }
        #endregion

        /// <summary>
        /// Makes the four toolbox expanders act as an accordion: opening one collapses the other
        /// three.
        /// </summary>
        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            if ((Expander)sender != ExpanderChannelOptions)
                ExpanderChannelOptions.IsExpanded = false;
            if ((Expander)sender != ExpanderXAxis)
                ExpanderXAxis.IsExpanded = false;
            if ((Expander)sender != ExpanderExportTableItems)
                ExpanderExportTableItems.IsExpanded = false;
            if ((Expander)sender != ExpanderReport)
                ExpanderReport.IsExpanded = false;
        }

        private void ExpanderOptions_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void ExpanderOptions_Expanded(object sender, RoutedEventArgs e)
        {
            // Expanded events bubble up from the inner expanders, so only the outer
            // ExpanderOptions itself triggers a resize.
            if (e.OriginalSource == ExpanderOptions) ResizeTabControls();
        }

        private void ExpanderOptions_Collapsed(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource == ExpanderOptions) ResizeTabControls();
        }

        /// <summary>
        /// Each click changes the size by one point, clamped to the range 8 to 14; at 14, Bigger
        /// gives 15, which is set back to 14. The field is static, so the size is shared by all
        /// instances.
        /// </summary>
        private void LabelTextSize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender == LabelTextSizeBigger)
                _textSizeExpanders = _textSizeExpanders + 1;
            else
                _textSizeExpanders = _textSizeExpanders - 1;

            if (_textSizeExpanders > 14)
                _textSizeExpanders = 14;

            if (_textSizeExpanders < 8)
                _textSizeExpanders = 8;

            changeTextSizeOfChannelInfo(_textSizeExpanders);
        }
        /// <summary>
        /// this Method changes the text size in the Expanders Tabitem like ChannelInfo, XAfxisSettings...
        /// </summary>
        /// <param name="fontSize">size in double</param>
        private void changeTextSizeOfChannelInfo(double fontSize)
        {
            Type t;

            // Only direct children whose type is exactly Expander are updated; other children and
            // subclasses of Expander are skipped.
            foreach (var item in this.PanelOptions.Children)
            {
                t = item.GetType();

                if (t == typeof(Expander))
                {
                    changeTextSizeOfChildren(item as UIElement, _textSizeExpanders);
                }
            }
        }

        private void ObberaButtonCopyToClipboard_Click(object sender, RoutedEventArgs e)
        {
            this.Dispatcher.Invoke(DispatcherPriority.Send, new SendOrPostCallback(param0 => Application.Current.MainWindow.Cursor = Cursors.Wait), null);
            // The Copy command on the grid copies its selected records; the wait cursor stays
            // until the dispatcher is idle again.
            ApplicationCommands.Copy.Execute(null, this.m_dataGrid);
            this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new SendOrPostCallback(param0 => Application.Current.MainWindow.Cursor = null), null);
        }

        #endregion user Controls events

        /// <summary>
        /// When the vertical scrollbar is visible, the panel is narrowed by the overflow between
        /// extent and viewport width, for example from 245 to 228 when the extent is 245 and the
        /// viewport 228. Otherwise the panel fills the viewport.
        /// </summary>
        private void scrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            //the scrollviewer should be resized due to the visibility of the scrollbar
            if (scrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible)
                //remove the visibility of the scrollbar
                PanelOptions.Width = PanelOptions.Width - (scrollViewer.ExtentWidth - scrollViewer.ViewportWidth);    
            else
                //add the required width of the vertical scrollbar
                PanelOptions.Width = scrollViewer.ViewportWidth;
        }
    }
}
