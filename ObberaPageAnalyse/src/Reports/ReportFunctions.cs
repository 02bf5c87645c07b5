/*
 * Builds DevExpress print previews of a measurement as a table, chart, table-plus-chart or alarm
 * report. Each public print method creates the report object and fills a ReportData. That data
 * holds localized header text and per-channel statistics read from the shared
 * ObberaTabMeasurement. For charts it also holds a PNG image of the C1Chart. The method then binds
 * the data, applies the page settings remembered from the last preview and shows the dialog.
 * Afterwards the chosen page settings, and for charts the scale factor, are written back to
 * ObberaTabMeasurement, so that property must be set before any print call.
 */
using System;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Controls;
using System.Drawing;
using System.Windows.Media;
using C1.WPF.C1Chart;
using C1.WPF.C1Chart.Extended;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using SydaTia;
using Obbera.Model;
using TeldaNor;
using log4net;
using Infragistics.Windows.DataPresenter;

namespace Obbera.Page.Reports
{
    /// <summary>
    /// Class ReportFunctions.
    /// Contains functions for the creation of reports.
    /// </summary>
    public class ReportFunctions
    {
        #region Member fields

        /// <summary>
        /// Temporary logger object.
        /// </summary>
        protected log4net.ILog _logger;

        /// <summary>
        /// Supplies the per-channel min, max, mean and limits, and stores page settings and the
        /// chart scale factor between previews. It is null until the property is assigned, and
        /// every print path dereferences it.
        /// </summary>
        private ObberaTabMeasurement _obberaTabMeasurement;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReportFunctions()
        {
            // The logger is named after the runtime type, so a subclass logs under its own name.
            _logger = LogManager.GetLogger(GetType().FullName);
        }

        #endregion

        #region Properties

        public ObberaTabMeasurement ObberaTabMeasurement
        {
            get { return _obberaTabMeasurement; }
            set { _obberaTabMeasurement = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the report with header data.
        /// </summary>
        /// <param name="reportData">Report data.</param>
        /// <param name="pMeasurement">Measurement.</param>
        private void FillReportHeaderData(ReportData reportData, IMeasurement pMeasurement)
        {
            // Runs once per report, and twice on the chart paths because CreateChartReportData
            // repeats it after CreateTableReportData. Every step assigns, so the second run
            // overwrites the first, with only DateCreated taking a new time.
            _logger.Debug("Starting ReportFunctions.FillReportHeaderData");
            
            // DateTime.Now.ToString() uses the current culture's default format, as do the local
            // start and end times below.
            reportData.DateCreated = System.DateTime.Now.ToString();
            reportData.Page = Localize.GetText("Page");
            reportData.DeviceName = Localize.GetText("DeviceName") + ": " + pMeasurement.Name;
            reportData.StartTime = Localize.GetText("DateStart") + ": " + pMeasurement.StartTime.ToLocalTime();
            reportData.EndTime = Localize.GetText("DateStop") + ": " + pMeasurement.EndTime.ToLocalTime();
            reportData.ChannelsInfo = Localize.GetText("MeasuringChannels") + ": " + pMeasurement.NumberOfChannels.ToString();
            reportData.MeasuringPoints = Localize.GetText("Measurands") + ": " + pMeasurement.NumberOfRows.ToString();
            reportData.DeviceSerialNumber = pMeasurement.SerialNumber.ToString();
			reportData.ChannelMinInfo = Localize.GetText("Min");
			reportData.ChannelMaxInfo = Localize.GetText("Max");
			reportData.ChannelAverageInfo = Localize.GetText("Mean");
            reportData.ChannelLimitsInfo = Localize.GetText("CheckboxLimits");
			reportData.Comments = pMeasurement.Comments;

            // Fill column headers.
            reportData.HeaderCellID = Localize.GetText("LineID");
            reportData.HeaderCellDate = Localize.GetText("Date");
            reportData.HeaderCellTime = Localize.GetText("Time");

            double[] _channelMinValues = new double[pMeasurement.MeasurementValueArrayAsDoubleArrays.Count];
            double[] _channelMaxValues = new double[pMeasurement.MeasurementValueArrayAsDoubleArrays.Count];
            double[] _channelMeanValues = new double[pMeasurement.MeasurementValueArrayAsDoubleArrays.Count];
            double _min;
            double _max;
            double _mean;
            double _limitLower;
            double _limitUpper;

            // The loop runs over the count of MeasurementValueArrayAsDoubleArrays, not
            // NumberOfChannels. The same index i goes to ObberaTabMeasurement and to GetChannel,
            // so both must number channels the same way.
            for (int i = 0; i < pMeasurement.MeasurementValueArrayAsDoubleArrays.Count; i++)
            {
                _channelMinValues[i] = double.MinValue;
                _channelMaxValues[i] = double.MaxValue;
                _channelMeanValues[i] = double.MinValue;

                // Statistics come from ObberaTabMeasurement, not from the raw values. A min of
                // double.MinValue or double.MaxValue is read below as no data.
                _min = _obberaTabMeasurement.GetMinValue(i);
                _max = _obberaTabMeasurement.GetMaxValue(i);
                _mean = _obberaTabMeasurement.GetMeanValue(i);
                _limitLower = _obberaTabMeasurement.GetLimitLowerValue(i);
                _limitUpper = _obberaTabMeasurement.GetLimitUpperValue(i);

                // Set format string:
                // Min and max are formated to the precision level of the channel,
                // mean is formated by 3 decimals.
                // If a limit is not set, "" is given.
                // If no value is available, "----" is given.

                string _formatString = "F01";

                // The two ifs apply in turn: precision 0 or -1 keeps F01, -2 gives F02, and -3 or
                // lower passes both tests and ends at F03.
                if (pMeasurement.GetChannel(i).Precision < -1)
                {
                    _formatString = "F02";
                }
                if (pMeasurement.GetChannel(i).Precision < -2)
                {
                    _formatString = "F03";
                }

                string _minValue = _min.ToString(_formatString);
                string _maxValue = _max.ToString(_formatString);
                // Mean always uses three decimals whatever the channel precision, so 12.5 is shown
                // as 12.500 with the culture's decimal separator.
                string _meanValue = _mean.ToString("F03");

                // Example: channel 0 at precision -3 formats its limits with F03. Channel 0 at
                // precision -2, and every channel from index 1 on, use F01.
                string _formatStringLimits = "F01";

                // Only the limits of the first channel use the channel format.
                if (i < 1 && _formatString.Equals("F03"))
                {
                    _formatStringLimits = _formatString;
                }

                // double.Equals treats NaN as equal to NaN, unlike ==, so an unset limit stored as
                // NaN gives an empty string.
                string _limitLowerValue = _limitLower.Equals(double.NaN) ? "" : _limitLower.ToString(_formatStringLimits);
                string _limitUpperValue = _limitUpper.Equals(double.NaN) ? "" : _limitUpper.ToString(_formatStringLimits);

                // Only min is tested. When it holds a sentinel, max and mean are replaced as well,
                // so all three cells show "----" together even if max or mean hold numbers.
                if (_min == double.MinValue || _min == double.MaxValue)
                {
                    // format and set NA
                    _minValue = "----";
                    _maxValue = "----";
                    _meanValue = "----";
                }


                // Each index from 0 to 6 fills its own fixed set of ReportData properties. Indices
                // from 7 on match no case and add nothing to the report.
                switch (i)
                {
                    case 0:
                        reportData.HeaderCellChannel1 = pMeasurement.GetChannel(i).Name;
                        reportData.Channel1Enabled = true;
                        reportData.Channel1Precision = pMeasurement.GetChannel(i).Precision;
                        reportData.Channel1MinInfo = _minValue;
                        reportData.Channel1MaxInfo = _maxValue;
                        reportData.Channel1AverageInfo = _meanValue;
                        reportData.Channel1LimitLowerInfo = _limitLowerValue;
                        reportData.Channel1LimitUpperInfo = _limitUpperValue;
                        break;
                    case 1:
                        reportData.HeaderCellChannel2 = pMeasurement.GetChannel(i).Name;
                        reportData.Channel2Enabled = true;
                        reportData.Channel2Precision = pMeasurement.GetChannel(i).Precision;
                        reportData.Channel2MinInfo = _minValue;
                        reportData.Channel2MaxInfo = _maxValue;
                        reportData.Channel2AverageInfo = _meanValue;
                        reportData.Channel2LimitLowerInfo = _limitLowerValue;
                        reportData.Channel2LimitUpperInfo = _limitUpperValue;
                        break;
                    case 2:
                        reportData.HeaderCellChannel3 = pMeasurement.GetChannel(i).Name;
                        reportData.Channel3Enabled = true;
                        reportData.Channel3Precision = pMeasurement.GetChannel(i).Precision;
                        reportData.Channel3MinInfo = _minValue;
                        reportData.Channel3MaxInfo = _maxValue;
                        reportData.Channel3AverageInfo = _meanValue;
                        reportData.Channel3LimitLowerInfo = _limitLowerValue;
                        reportData.Channel3LimitUpperInfo = _limitUpperValue;
                        break;
                    case 3:
                        reportData.HeaderCellChannel4 = pMeasurement.GetChannel(i).Name;
                        reportData.Channel4Enabled = true;
                        reportData.Channel4Precision = pMeasurement.GetChannel(i).Precision;
                        reportData.Channel4MinInfo = _minValue;
                        reportData.Channel4MaxInfo = _maxValue;
                        reportData.Channel4AverageInfo = _meanValue;
                        reportData.Channel4LimitLowerInfo = _limitLowerValue;
                        reportData.Channel4LimitUpperInfo = _limitUpperValue;
                        break;
                    // From index 4 on, only the enabled flag, precision, statistics and limits are
                    // set; no HeaderCellChannel property is assigned for these channels.
                    case 4:
                        reportData.Channel5Enabled = true;
                        reportData.Channel5Precision = pMeasurement.GetChannel(i).Precision;
                        reportData.Channel5MinInfo = _minValue;
                        reportData.Channel5MaxInfo = _maxValue; 
                        reportData.Channel5AverageInfo = _meanValue;
                        reportData.Channel5LimitLowerInfo = _limitLowerValue;
                        reportData.Channel5LimitUpperInfo = _limitUpperValue;
                        break;
                    case 5:
                        reportData.Channel6Enabled = true;
                        reportData.Channel6Precision = pMeasurement.GetChannel(i).Precision;
                        reportData.Channel6MinInfo = _minValue;
                        reportData.Channel6MaxInfo = _maxValue;
                        reportData.Channel6AverageInfo = _meanValue;
                        reportData.Channel6LimitLowerInfo = _limitLowerValue;
                        reportData.Channel6LimitUpperInfo = _limitUpperValue;
                        break;
                    case 6:
                        reportData.Channel7Enabled = true;
                        reportData.Channel7Precision = pMeasurement.GetChannel(i).Precision;
                        reportData.Channel7MinInfo = _minValue;
                        reportData.Channel7MaxInfo = _maxValue;
                        reportData.Channel7AverageInfo = _meanValue;
                        reportData.Channel7LimitLowerInfo = _limitLowerValue;
                        reportData.Channel7LimitUpperInfo = _limitUpperValue;
                        break;
                }
            }
            _logger.Debug("Finished ReportFunctions.FillReportHeaderData");
        }
        
        /// <summary>
        /// Creates a DataTable from a measurement.
        /// The DataTable is used to specify the column names and types
        /// of the report.
        /// </summary>
        /// <param name="pMeasurement">Measurement.</param>
        /// <returns>DataTable.</returns>
        public DataTable CreateTableHeaderFromMeasurement(IMeasurement pMeasurement)
        {
            // Only the column layout is built here and no rows are added; CreateTableReportData
            // passes the table to the ReportData constructor.
            DataTable _dataTable = new DataTable();

            // ID
            DataColumn _column1 = new DataColumn("ID", typeof(int));
            // Column order is ID, then date-time, then one column per channel in GetChannel order.
            _dataTable.Columns.Add(_column1);

            // DateTime
            DataColumn _column2 = new DataColumn(Localize.GetText("DateTime"), typeof(DateTime));
            // Local mode makes the DataTable treat values in this column as local time, matching
            // the ToLocalTime calls in the header.
            _column2.DateTimeMode = System.Data.DataSetDateTime.Local;
            _dataTable.Columns.Add(_column2);

            // Unlike FillReportHeaderData, this loop counts channels with NumberOfChannels.
            int _numberOfChannels = pMeasurement.NumberOfChannels;

            // Headers für die Messkanäle:
            for (int i = 0; i < _numberOfChannels; i++)
            {
                IChannel _channel = pMeasurement.GetChannel(i);
                string _name = _channel.Name;

                try
                {
                    // The column gets a Caption but no ColumnName, and ADO.NET names unnamed
                    // columns Column1, Column2 and so on as they are added. The channel name with
                    // its unit in square brackets, for example "Temp [°C]", is only the caption.
                    DataColumn _column = new DataColumn();
                    // column headers
                    _column.Caption = _name + " [" + _channel.Unit + "]";
                    _column.DataType = typeof(double);

                    _dataTable.Columns.Add(_column);
                }
                catch (DuplicateNameException _e)
                {
                    // A duplicate name only logs the error and skips that channel's column, so the
                    // table can end up with fewer channel columns than there are channels.
                    _logger.Error("ReportFunctions.createTableHeaderFromMeasurement(): two columns have the same name: " + _name);
                    _logger.Error(Format.Exception(_e));
                }
            }

            return _dataTable;
        }   // createTableHeaderFromMeasurement


        /// <summary>
        /// Creates a new report object.
        /// </summary>
        /// <param name="reportType">Report type.</param>
        /// <returns>Report object.</returns>
        public IObberaReport CreateReportObject(ReportType reportType)
        {



            // Maps each ReportType to its report class; any other value leaves the switch and
            // returns null.
            switch (reportType)
            {
                case ReportType.Alarm:
                    return new ReportAlarm();
                case ReportType.Chart:
                    return new ReportChart();
                case ReportType.Table:
                    return new ReportTable();
                case ReportType.TableAndChart:
                    return new ReportTableAndChart();
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Hides the export, page setup and document commands, so the preview does not offer those
        /// three actions.
        /// </summary>
        private void hidePrintCommands(PrintingSystemBase ps)
        {
	        PrintingSystemCommand[] _commands = new[] 
	        {
		        PrintingSystemCommand.ExportFile, 
		        PrintingSystemCommand.PageSetup, 
		        PrintingSystemCommand.Document
	        };
	        ps.SetCommandVisibility(_commands, CommandVisibility.None);
        }

		/// <summary>
		/// Shows the chart report preview. The report is disposed when the dialog closes, and any
		/// exception is shown in a message box rather than thrown.
		/// </summary>
		public void PrintChartReport(IMeasurement pMeasurement, C1Chart pC1Chart)
		{
			try
			{
				using (IObberaReport report = CreateReportObject(ReportType.Chart))
				{
					// The report object is cast to XtraReport, so each report class must derive
					// from it; otherwise the cast exception ends in the message box below.
					DevExpress.XtraReports.UI.XtraReport _report = ((DevExpress.XtraReports.UI.XtraReport)report);
					// The chart report gets the same data as a table report, plus the chart bitmap
					// added by CreateChartReportData.
					var _reportData = CreateTableReportData(pMeasurement);
					CreateChartReportData(_reportData, pMeasurement, pC1Chart);

					// Bindings are created only after all data, including the bitmap, is in place.
					report.CreateDataBindings(_reportData);
										
					PrintTool _printTool = new PrintTool(_report.PrintingSystem);

					// set last selected page settings
					setPageSettings(_report, _obberaTabMeasurement.PageSettingsChart);
					
					// Page settings are applied before CreateDocument so the document is laid out
					// with them.
					_report.CreateDocument(true);
					//Zoom 70%
					_printTool.PreviewForm.PrintControl.Zoom = 0.7f;

					// Stops users from customizing the preview toolbar layout.
					_printTool.PreviewForm.PrintBarManager.AllowCustomization = false;
					hidePrintCommands(_printTool.PrintingSystem);
					// Fits the document to one page wide.
					_report.PrintingSystem.Document.AutoFitToPagesWidth = 1;
					// Subscribed per report; the handler detaches itself after the first print.
					_report.AfterPrint += ReportChart_AfterPrint;

					// Blocks until the preview closes, so the settings read afterwards are the
					// ones the user left in the dialog.
					_printTool.ShowPreviewDialog();
					// remember page settings and scale factor
					_obberaTabMeasurement.PageSettingsChart = _printTool.PrintingSystem.PageSettings;
					// The scale factor kept here is the value ReportChart_AfterPrint restores on
					// the next chart report, and the page settings are what setPageSettings
					// applies then.
					_obberaTabMeasurement.ReportChartScaleFactor = _printTool.PrintingSystem.Document.ScaleFactor;
				}
			}
			catch (Exception ex)
			{
                // The message is shown and nothing is rethrown, so callers cannot tell whether the
                // preview appeared.
                MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Runs after the report is printed from the preview. If the document's scale factor
		/// differs from the remembered one, it is set back, and the handler unsubscribes so it runs
		/// at most once per report.
		/// </summary>
		void ReportChart_AfterPrint(object sender, EventArgs e)
		{
			var _report = sender as DevExpress.XtraReports.UI.XtraReport;
			if (_report != null)
			{
        		if (_report.PrintingSystem.Document.ScaleFactor != _obberaTabMeasurement.ReportChartScaleFactor)
				{
					_report.PrintingSystem.Document.ScaleFactor = _obberaTabMeasurement.ReportChartScaleFactor;
				}
				_report.AfterPrint -= ReportChart_AfterPrint;
			}
		}

		public void PrintTableReport(IMeasurement pMeasurement, bool withChart, C1Chart pC1Chart)
		{
			// The data is built inside the delegate, so it is created within printTableReport's
			// try block and any error while building it also ends in the message box.
			printTableReport(withChart ? ReportType.TableAndChart : ReportType.Table, () =>
			{
				var _reportData = CreateTableReportData(pMeasurement);
				if (withChart)
				{
					CreateChartReportData(_reportData, pMeasurement, pC1Chart);
				}
				return _reportData;
			});
		}

		public void PrintAlarmReport(IMeasurement pMeasurement, DataTable pAlarmTable, DVAlarmRecordCollection pDVAlarmRecordCollection)
		{
			// Alarm reports share the table page settings with the table and table-plus-chart
			// reports.
			printTableReport(ReportType.Alarm, () => CreateAlarmTableReportData(pMeasurement, pAlarmTable, pDVAlarmRecordCollection));
		}

		/// <summary>
		/// Shows the preview of a table report with the page settings last chosen for tables.
		/// </summary>
		private void printTableReport(ReportType reportType, Func<ReportData> createReportData)
		{
			try
			{
				using (IObberaReport report = CreateReportObject(reportType))
				{
					DevExpress.XtraReports.UI.XtraReport _report = ((DevExpress.XtraReports.UI.XtraReport)report);
					// Calls the delegate exactly once, after the report object exists and before
					// page settings are applied.
					report.CreateDataBindings(createReportData());

					PrintTool _printTool = new PrintTool(_report.PrintingSystem);
					// All three table-style report types read and write PageSettingsTable, so a
					// choice made in one carries over to the others. Chart reports keep theirs in
					// PageSettingsChart.
					setPageSettings(_report, _obberaTabMeasurement.PageSettingsTable);
					_report.CreateDocument(true);
					_printTool.PreviewForm.PrintControl.Zoom = 0.7f;
					_printTool.PreviewForm.PrintBarManager.AllowCustomization = false;
					hidePrintCommands(_printTool.PrintingSystem);

					_printTool.ShowPreviewDialog();
					// Unlike the chart preview, this path does no fit-to-width or scale factor
					// handling and remembers only the page settings.
					_obberaTabMeasurement.PageSettingsTable = _printTool.PrintingSystem.PageSettings;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Builds table report data in three steps: the column layout from
		/// CreateTableHeaderFromMeasurement, a DVRecordCollection over the measurement, then the
		/// localized header and channel statistics.
		/// </summary>
		public ReportData CreateTableReportData(IMeasurement pMeasurement)
		{
			// Create reportData from DataTable
			ReportData _reportData = new ReportData(CreateTableHeaderFromMeasurement(pMeasurement));
			_reportData.DVRecordCollection = new DVRecordCollection(pMeasurement);

			// Füllen ReportHeader.
			FillReportHeaderData(_reportData, pMeasurement);
			return _reportData;
		}

        /// <summary>
        /// Creates the Alarm Table Report Data.
        /// </summary>
        /// <param name="pMeasurement">Measurement.</param>
        /// <param name="pAlarmTable">Alarm table.</param>
        /// <param name="pDVAlarmRecordCollection">DVAlarmRecordCollection.</param>
        /// <returns>Report Data.</returns>
        public ReportAlarmData CreateAlarmTableReportData(IMeasurement pMeasurement, DataTable pAlarmTable, DVAlarmRecordCollection pDVAlarmRecordCollection)
        {
            // Create reportData from DataTable
            ReportAlarmData _reportData = new ReportAlarmData(pAlarmTable);

            // Füllen ReportHeader.
            FillReportHeaderData(_reportData, pMeasurement);

            // Füllen LogData
            _reportData.LoggerData = pAlarmTable;

            // Add DVAlarmRecordCollection into Report
            _reportData.DVAlarmRecordCollection = pDVAlarmRecordCollection;

            // The returned ReportAlarmData is accepted wherever ReportData is expected, which is
            // how it passes through FillReportHeaderData and printTableReport.
            return _reportData;
        }

		/// <summary>
		/// Expects reportData to be built already. It adds the chart image through FillBitmapData,
		/// which changes the live chart while rendering and sets it back afterwards.
		/// </summary>
		public void CreateChartReportData(ReportData reportData, IMeasurement pMeasurement, C1Chart pC1Chart)
		{
			// Filling ReportHeader.
			FillReportHeaderData(reportData, pMeasurement);

			// Get bitmap data
			FillBitmapData(reportData, pC1Chart);
		}


        /// <summary>
        /// Sets C1Chart axis font size.
        /// Changes C1Chart Template. TextBlock FontSize
        /// </summary>
        /// <param name="pC1Chart">C1Chart.</param>
        /// <param name="fontSize">Font size.</param>
        private void SetC1ChartAxis_FontSize(C1Chart pC1Chart, double fontSize)
		{
			// Doubled braces survive string.Format as literal braces, so only {0} is replaced.
			// With size 7 the TextBlock reads FontSize='7' and Text='{Binding}'.
			var annoTemplateXAxis = (
				@"<DataTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'>" + 
					"<TextBlock Text='{{Binding}}' FontSize='{0}' Width='Auto'/>" + 
				"</DataTemplate>"
			);

			// XamlReader.Parse builds the template at runtime from the formatted string; x-axis
			// labels size to their own text.
			DataTemplate dataTemplateAxisXDateTimeAxis =
				(DataTemplate)System.Windows.Markup.XamlReader.Parse(string.Format(annoTemplateXAxis, fontSize));

			// Labels on non-time axes get a fixed width of 20.
			var annoTemplateYAxis = (
				@"<DataTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'>" +
					"<TextBlock Text='{{Binding}}' FontSize='{0}' Width='20'/>" +
				"</DataTemplate>"
			);

			DataTemplate dataTemplateAxisY =
				(DataTemplate)System.Windows.Markup.XamlReader.Parse(string.Format(annoTemplateYAxis, fontSize));
			// Find DateTime / X-Axis and set AnnoTemplate.
			for (int i = 0; i < pC1Chart.View.Axes.Count; i++)
			{
				// Every axis in Axes is restyled: time axes get the x-axis template and all others
				// the y-axis one.
				if (pC1Chart.View.Axes[i].IsTime)
				{
					pC1Chart.View.Axes[i].AnnoTemplate = dataTemplateAxisXDateTimeAxis;
				}
				else
				{
					pC1Chart.View.Axes[i].AnnoTemplate = dataTemplateAxisY;
				}
			}
			// AxisX and AxisY are also set directly, regardless of their IsTime value.
			pC1Chart.View.AxisX.AnnoTemplate = dataTemplateAxisXDateTimeAxis;
			pC1Chart.View.AxisY.AnnoTemplate = dataTemplateAxisY;

		}

		private void FillBitmapData(ReportData reportData, C1.WPF.C1Chart.C1Chart pC1Chart)
		{
			// Before SaveImage this changes the margin, axis templates, hidden controls, scroll
			// bars and optimization radius, and afterwards it sets each of them back.
			using (MemoryStream _memoryStreamGraph = new System.IO.MemoryStream())
			{
				//Calculate Lineramgin for Chart
				Thickness _thicknessChart = pC1Chart.View.Margin;

				// Sets every margin to 0 except 30 at the bottom while the image is rendered.
				pC1Chart.View.Margin = new Thickness(0, 0, 0, 30);

				// The current AxisX and AxisY templates are kept so they can be put back after the
				// export.
				object annoTemplateDateTimeAxis = pC1Chart.View.AxisX.AnnoTemplate;
				object annoTemplateYAxis = pC1Chart.View.AxisY.AnnoTemplate;

				//Set font size to 7, because report design view is in 96 DPI
				//Axis font size small = 10 => /96 * 72 = 7.5
				SetC1ChartAxis_FontSize(pC1Chart, 7);

				// Visible Canvas children are collapsed so they do not appear in the image; their
				// names are used later to find and show them again.
				List<string> _hidenC1ChartPreviewControlNames = hideC1ChartPreviewControls(pC1Chart);

				List<AxisScrollBar> _scrollBars = new List<AxisScrollBar>();
				// Collects only the scroll bars visible now, so resetting them to Visible later
				// does not reveal ones that were already hidden.
				this.WalkVisualChildren<AxisScrollBar>(pC1Chart, _scrollBars, a => a.IsVisible);
				
				_scrollBars.ForEach(a => a.Visibility = System.Windows.Visibility.Hidden);

				//Set Optimization radius to minimum => no data point optimization
				double _optimizationRadius = LineAreaOptions.GetOptimizationRadius(pC1Chart);
    			// The previous radius is held in _optimizationRadius and set back right after
    			// SaveImage.
    			LineAreaOptions.SetOptimizationRadius(pC1Chart, 1);
				
				// UpdateLayout makes the margin, template, visibility and radius changes take
				// effect before the chart is rendered to the stream.
				pC1Chart.UpdateLayout();
				Export.SaveImage(pC1Chart, _memoryStreamGraph, ImageFormat.Png, 384, 384);

				//Revert optimization radius to last value
				LineAreaOptions.SetOptimizationRadius(pC1Chart, _optimizationRadius);

				_scrollBars.ForEach(a => a.Visibility = System.Windows.Visibility.Visible);

				// The bitmap is read from the PNG in the stream and stored on the report data for
				// the report to show.
				reportData.Chart = new System.Drawing.Bitmap(_memoryStreamGraph);

				_memoryStreamGraph.Close();

				// recover Linemargin for chart
				pC1Chart.View.Margin = _thicknessChart;

				// reset DataTemplates for Axis
				pC1Chart.View.AxisX.AnnoTemplate = annoTemplateDateTimeAxis;
				pC1Chart.View.AxisY.AnnoTemplate = annoTemplateYAxis;
				// Each time axis gets the saved AxisX template and every other axis the saved
				// AxisY template, in the same way as SetC1ChartAxis_FontSize.
				for (int i = 0; i < pC1Chart.View.Axes.Count; i++)
				{
					if (pC1Chart.View.Axes[i].IsTime)
					{
						pC1Chart.View.Axes[i].AnnoTemplate = annoTemplateDateTimeAxis;
					}
					else
					{
						pC1Chart.View.Axes[i].AnnoTemplate = annoTemplateYAxis;
					}
				}

				// Runs last, after the margin and templates are back.
				showC1ChartPreviewControls(pC1Chart, _hidenC1ChartPreviewControlNames);
			}
		}

	    /// <summary>
	    /// Walks the visual tree depth-first and adds dep and every descendant that is a T and
	    /// satisfies pred; pred is called only for T instances. Example: a chart holding two
	    /// visible AxisScrollBars and one hidden one yields a list of the two visible ones.
	    /// </summary>
	    private void WalkVisualChildren<T>(DependencyObject dep, List<T> elements, Predicate<T> pred) where T : class
	    {
		    int c = VisualTreeHelper.GetChildrenCount(dep);
		    if(dep is T && pred(dep as T)) elements.Add(dep as T);
		    for(int i = 0; i < c; i++)
			    WalkVisualChildren(VisualTreeHelper.GetChild(dep, i), elements, pred);
	    }

	    /// <summary>
		/// Sets the last selected PageSettings to the report.
		/// </summary>
		/// <param name="report">Report.</param>
		/// <param name="pageSettings">Last selected pagesettings.</param>
		private void setPageSettings(DevExpress.XtraReports.UI.XtraReport report, DevExpress.XtraPrinting.XtraPageSettingsBase pageSettings)
		{
			// set last selected page settings
			if (pageSettings != null)
			{
			    // With a null pageSettings, as before any preview has closed, the report keeps its
			    // own setup. Otherwise bounds are copied first, then margins, printer, paper and
			    // orientation.
			    report.Bounds = pageSettings.Bounds;
				report.Margins = pageSettings.Margins;
				report.PrinterName = pageSettings.PrinterName;
				report.PaperName = pageSettings.PaperName;
				report.PaperKind = pageSettings.PaperKind;
				report.Landscape = pageSettings.Landscape;
			}
		}

		/// <summary>
		/// Hides the visible C1Chart PreviewControls to generate the bitmap from the chart.
		/// </summary>
		/// <param name="pC1Chart">C1Chart.</param>
		/// <returns>Names of the hidden controls.</returns>
        private List<string> hideC1ChartPreviewControls(C1Chart pC1Chart)
        {
            // Only direct children of the chart are checked. Only visible Canvas instances among
            // them are collapsed and recorded, and other child types are left as they are.
            List<string> _controlNames = new List<string>();

            if (pC1Chart.Children.Count > 0)
            {

                for (int i = 0; i < pC1Chart.Children.Count; i++)
                {
                    if (pC1Chart.Children[i].IsVisible)
                        if (pC1Chart.Children[i] is System.Windows.Controls.Canvas)
                        {
                            _controlNames.Add(((System.Windows.Controls.Canvas)pC1Chart.Children[i]).Name);

                            // Collapsed rather than Hidden, so the canvas takes no layout space in
                            // the exported image.
                            pC1Chart.Children[i].Visibility = System.Windows.Visibility.Collapsed;
                        }

                }
            }
            // Returns an empty list when the chart has no children or none qualify.
            return _controlNames;
        }

        /// <summary>
        /// Shows the hidden C1Chart PreviewControls again to recover the original Chart.
        /// </summary>
        /// <param name="pC1Chart">C1Chart.</param>
        /// <param name="pControlNames">List of control names.</param>
        private void showC1ChartPreviewControls(C1Chart pC1Chart, List<string> pControlNames)
        {
            // Controls are found by name with LogicalTreeHelper.FindLogicalNode, so a control is
            // shown again only if it has a name and is reachable in the chart's logical tree.
            if (pControlNames.Count > 0)
            {
                for (int i = 0; i < pControlNames.Count; i++)
                {
                    object _control = LogicalTreeHelper.FindLogicalNode(pC1Chart, pControlNames[i]);
                    // A found Canvas, Button or CheckBox is set to Visible; any other type, or a
                    // name that finds nothing, is skipped.
                    if (_control is System.Windows.Controls.Canvas)
                    {
                        (_control as System.Windows.Controls.Canvas).Visibility = System.Windows.Visibility.Visible;
                    }
                    if (_control is System.Windows.Controls.Button)
                    {
                        (_control as System.Windows.Controls.Button).Visibility = System.Windows.Visibility.Visible;
                    }
                    if (_control is System.Windows.Controls.CheckBox)
                    {
                        (_control as System.Windows.Controls.CheckBox).Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }

        #endregion
    }
}
