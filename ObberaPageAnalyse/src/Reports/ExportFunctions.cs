/*
 * Exports a measurement tab's report. It reads the selected format and report type from the view
 * model and asks for a target file. It then maps the choice onto a ReportType, builds the matching
 * ReportData through ReportFunctions and writes the file with the format's export call. A wait
 * cursor covers the export and is restored in finally, and exceptions are shown in a message box
 * instead of propagating.
 */
using System;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Input;
using C1.WPF.C1Chart;
using DevExpress.XtraReports.UI;
using Infragistics.Windows.DataPresenter;
using Microsoft.Win32;
using REP_Logger;
using TeldaNor;

namespace Obbera.Page.Reports
{
	/// <summary>
	/// Writes the report chosen on a measurement tab to a file of the chosen format. A table
	/// report exports the alarm list while the tab shows the alarms.
	/// </summary>
	public class ExportFunctions
	{
		public void StartExport(VMMesurement vm, IMeasurement measurement, ReportFunctions reportFunctions, C1Chart chart, DataTable alarmTable, DVAlarmRecordCollection alarms, ProgrammConfig config, XamDataGrid dataGrid)
		{
			// The selected indices are cast straight to the enums, so the order of the lists in
			// the view must match the enum order.
			var format = (VMMesurement.ExportFormat)vm.ExportFormatSelectedIndex;
			var reportType = (VMMesurement.ReportType)vm.ReportTypeSelectedIndex;
			// A new report type empties the format choice until a format is picked again.
			if (!Enum.IsDefined(typeof(VMMesurement.ExportFormat), format))
			{
				return;
			}
			// The enum name gives the extension: XLSX yields "xlsx" and the filter "XLSX
			// (*.xlsx)|*.xlsx".
			string extension = format.ToString().ToLower();

			var dialog = new SaveFileDialog();
			dialog.Filter = format + " (*." + extension + ")|*." + extension;
			dialog.InitialDirectory = config.RecentFilePath;
			dialog.FileName = measurement.Name;
			if (dialog.ShowDialog() != true)
			{
				return;
			}
			string fileName = dialog.FileName;
			// Remembers the folder so the next dialog opens there.
			config.RecentFilePath = Path.GetDirectoryName(fileName);

			ReportType type = ReportType.Chart;
			if (reportType != VMMesurement.ReportType.Chart)
			{
				// Chart stays Chart. Otherwise, when VisibleTableOrAlarms is false the result is
				// Alarm whatever was chosen, a Table choice yields Table, and any other choice
				// yields TableAndChart.
				type = !vm.VisibleTableOrAlarms ? ReportType.Alarm : reportType == VMMesurement.ReportType.Table ? ReportType.Table : ReportType.TableAndChart;
			}

			Application.Current.MainWindow.Cursor = Cursors.Wait;
			try
			{
				// The report is disposed when the export ends, even if it throws.
				using (IObberaReport report = reportFunctions.CreateReportObject(type))
				{
					ReportData data;
					if (type == ReportType.Alarm)
					{
						data = reportFunctions.CreateAlarmTableReportData(measurement, alarmTable, alarms);
					}
					else
					{
						data = reportFunctions.CreateTableReportData(measurement);
						if (type != ReportType.Table)
						{
							// For TableAndChart, the chart part is added to the same ReportData as
							// the table.
							reportFunctions.CreateChartReportData(data, measurement, chart);
						}
					}
					report.CreateDataBindings(data);

					var xtraReport = (XtraReport)report;
					switch (format)
					{
						case VMMesurement.ExportFormat.PDF:
							xtraReport.ExportToPdf(fileName);
							break;
						case VMMesurement.ExportFormat.XLS:
							xtraReport.ExportToXls(fileName);
							break;
						case VMMesurement.ExportFormat.XLSX:
							xtraReport.ExportToXlsx(fileName);
							break;
						case VMMesurement.ExportFormat.HTML:
							// Only a pure chart report uses the library's HTML export; reports
							// with a table go through ExportToObberaHTML.
							if (type == ReportType.Chart)
								xtraReport.ExportToHtml(fileName);
							else
								xtraReport.ExportToObberaHTML(fileName, measurement, 0);
							break;
						case VMMesurement.ExportFormat.CSV:
							// Alarm CSV is written from the alarm table, and every other CSV from
							// the measurement.
							if (type == ReportType.Alarm)
								xtraReport.ExportToObberaAlarmCSV(fileName, alarmTable);
							else
								xtraReport.ExportToObberaCSV(fileName, measurement);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				Application.Current.MainWindow.Cursor = null;
			}
		}
	}
}
