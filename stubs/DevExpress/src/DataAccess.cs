// Stands in for the DevExpress reporting library.
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace DevExpress.Data.Helpers
{
	/// <summary>
	/// Reads the rows of a report data source and the value of a named member of one row.
	/// </summary>
	public static class DataSourceAccess
	{
		public static IEnumerable GetRows(object dataSource, string dataMember)
		{
			DataSet dataSet = dataSource as DataSet;
			if (dataSet != null)
			{
				dataSource = string.IsNullOrEmpty(dataMember) ? dataSet.Tables[0] : dataSet.Tables[dataMember];
			}
			DataTable table = dataSource as DataTable;
			if (table != null)
			{
				return table.Rows;
			}
			return dataSource as IEnumerable ?? new object[0];
		}

		public static object GetValue(object row, string member)
		{
			DataRowView view = row as DataRowView;
			DataRow dataRow = view != null ? view.Row : row as DataRow;
			if (dataRow != null)
			{
				return dataRow.Table.Columns.Contains(member) ? dataRow[member] : null;
			}
			PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row).Find(member, true);
			return property == null ? null : property.GetValue(row);
		}
	}
}
