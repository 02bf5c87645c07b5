// Stands in for the DevExpress reporting library.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace DevExpress.Data.Helpers
{
	/// <summary>
	/// Reads the rows of a report data source (a list by Count and index) and the value of a named
	/// member of one row.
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
			IList list = dataSource as IList;
			if (list != null)
			{
				return Enumerable.Range(0, Math.Max(0, list.Count)).Select(i => list[i]);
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
