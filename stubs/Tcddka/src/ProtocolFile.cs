// Stands in for the Tcddka measurement-data library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Tcddka
{
	/// <summary>
	/// The library's own file layout (little-endian, strings length-prefixed UTF-8 as BinaryWriter writes them):
	/// "TCDDKA1", int protocol count, then per protocol: Title, Ident, Comments, DeliveryAdress, ErrorInfo,
	/// bool IsUtc, short column count, per column (LongName, short UnitId, int NumDecimals, bool LimitsAreValid,
	/// double LowerLimit, double UpperLimit), int row count, per row (long DateTime.ToBinary, per column
	/// double value and bool non-numeric flag).
	/// </summary>
	internal static class ProtocolFile
	{
		private const string Magic = "TCDDKA1";

		public static void Write(string fileName, ProtocolCollection protocols)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fileName), Encoding.UTF8))
			{
				w.Write(Magic);
				w.Write(protocols.Count);
				System.Collections.IEnumerator e = (System.Collections.IEnumerator)protocols._NewEnum;
				while (e.MoveNext())
				{
					Protocol p = (Protocol)e.Current;
					foreach (string text in new[] { p.Title, p.Ident, p.Comments, p.DeliveryAdress, p.ErrorInfo })
						w.Write(text ?? "");
					w.Write(p.IsUtc);
					w.Write(p.NumCols);
					for (short c = 0; c < p.NumCols; c++)
					{
						w.Write(p.get_LongName(c) ?? "");
						w.Write(p.get_UnitId(c));
						w.Write(p.get_NumDecimals(c));
						w.Write(p.get_LimitsAreValid(c));
						w.Write(p.get_LowerLimit(c));
						w.Write(p.get_UpperLimit(c));
					}
					DateTime[] dates = p.DateArray();
					double[] values = p.ValArray();
					bool[] nonNumeric = p.IsNonNumericArray();
					w.Write(dates.Length);
					for (int r = 0; r < dates.Length; r++)
					{
						w.Write(dates[r].ToBinary());
						for (int c = 0; c < p.NumCols; c++)
						{
							w.Write(values[r * p.NumCols + c]);
							w.Write(nonNumeric[r * p.NumCols + c]);
						}
					}
				}
			}
		}

		/// <summary>The protocols of the file, or null if it is not a file of this layout.</summary>
		public static List<Protocol> Read(string fileName)
		{
			try
			{
				using (BinaryReader rd = new BinaryReader(File.OpenRead(fileName), Encoding.UTF8))
				{
					if (rd.ReadString() != Magic)
						return null;
					int count = rd.ReadInt32();
					List<Protocol> result = new List<Protocol>();
					for (int i = 0; i < count; i++)
					{
						Protocol p = new Protocol { Title = rd.ReadString(), Ident = rd.ReadString(), Comments = rd.ReadString(), DeliveryAdress = rd.ReadString(), ErrorInfo = rd.ReadString(), IsUtc = rd.ReadBoolean() };
						short cols = rd.ReadInt16();
						for (short c = 0; c < cols; c++)
							p.AddColumn(rd.ReadString(), rd.ReadInt16(), rd.ReadInt32(), rd.ReadBoolean(), rd.ReadDouble(), rd.ReadDouble());
						int rows = rd.ReadInt32();
						for (int r = 0; r < rows; r++)
						{
							DateTime date = DateTime.FromBinary(rd.ReadInt64());
							double[] values = new double[cols];
							bool[] nonNumeric = new bool[cols];
							for (int c = 0; c < cols; c++)
							{
								values[c] = rd.ReadDouble();
								nonNumeric[c] = rd.ReadBoolean();
							}
							p.AddRow(date, values, nonNumeric);
						}
						result.Add(p);
					}
					return result;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
