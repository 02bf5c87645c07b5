/*
 * Declares the view contracts of the analysis and import pages, all derived from IView. Most carry
 * a Guid ID, which is the value the presenter's RemoveView and StartImport take. The measurement
 * tab's members are the chart, table, print and export actions a presenter can drive on it.
 */
using System;
using System.Resources;
using SydaTia;

namespace Obbera.Page
{
	public interface IObsaRa : IView
	{
		Guid ID { get; }
	}

	public interface IObberaPageImport : IView
	{
		Guid ID { get; }
		ResourceManager ResManager { get; }
		void StartNewImport(string fileExtension, string fileName);
	}

	public interface IObberaTabItemImport : IView
	{
		ResourceManager ResManager { get; }
	}

	public interface IObberaTabMeasurement : IView
	{
		Guid ID { get; }
		void RefreshChart(int ChannelIndex);
		void ReScaleXAxisChart();
		void ResetZoom();
		void ShowMeasurandData();
		void ShowAlarmData();
		void PrintMeasurandTable();
		void PrintAlarmTable();
		/// <summary>
		/// Receives the view model whose selected format and report type
		/// ExportFunctions.StartExport reads.
		/// </summary>
		void StartExport(VMMesurement vmMesurement);
	}

	public interface IObberaUserControlDisplayLoggerStatus : IView
	{
	}

	public interface IImportHistoryItem : IView
	{
		Guid ID { get; }
	}
}
