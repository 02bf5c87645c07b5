/*
 * Declares the presenter calls the analysis views make. They fall into groups: registering and
 * removing views, running imports and export file names, and routing chart, zoom, table, export
 * and mail actions back to the views.
 */
using System;
using Obbera.Model;
using Obbera.Page.Graph;

namespace Obbera.Page
{
	/// <summary>
	/// What the views of the analysis and import pages ask of their presenter.
	/// </summary>
	public interface IPresenterAnalyse
	{
		void AddImportHistoryItemView(IImportHistoryItem view);
		void AddObberaTabItemImportView(IObberaTabItemImport view);
		void AddObberaGraphSettingsView(IObberaTabMeasurement parentView, ITGraphSettings view, TGraphItems data, int actualIndex);
		void AddXAxisSettingsView(IObberaTabMeasurement parentView, IXScaleSettings view, TGraphItems data);
		/// <summary>
		/// One overload is called with the settings view and the other with its view model.
		/// </summary>
		void AddObberaGraphSettingsView_PropertyChanged(ITGraphSettings view);
		void AddObberaGraphSettingsView_PropertyChanged(VMGraphSettings model);
		/// <summary>
		/// Views are removed by the Guid ID they expose, not by reference.
		/// </summary>
		void RemoveView(Guid id);

		void InitExportFileName();
		bool EnterExportFileName();
		void EnterExportFileNameChanged();
		void StartNewImport();
		/// <summary>
		/// ImportHistoryItem.StartImport passes its own ID here, which ties the import to that
		/// history entry.
		/// </summary>
		void StartImport(ModelIEBase importModel, string fileName, Guid id);

		void RefreshChart(IObberaTabMeasurement view, int ChannelIndex);
		void ReScaleXAxisChart(IXScaleSettings view);
		void ResetZoom(IXScaleSettings view);

		void ShowTableOrAlarms(Guid id);
		void CopyMeasurementProtocol(IObberaTabMeasurement itabMeasurement, int from, int to);
		void StartExport(Guid ID);
		void SendMail(string deliveryAddress, string filename);
	}
}
