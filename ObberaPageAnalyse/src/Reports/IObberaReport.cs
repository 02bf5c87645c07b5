using System;

namespace Obbera.Page.Reports
{
	/// <summary>
	/// A report that is filled from a ReportData.
	/// </summary>
	public interface IObberaReport : IDisposable
	{
		void CreateDataBindings(ReportData data);
	}

	public enum ReportType
	{
		Alarm,
		Chart,
		Table,
		TableAndChart
	}
}
