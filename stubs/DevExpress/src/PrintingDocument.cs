// Stands in for the DevExpress reporting library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;

namespace DevExpress.XtraPrinting
{
	/// <summary>
	/// A created report as lines of cell texts, and the files and pictures made of it.
	/// </summary>
	public class PrintingDocument
	{
		public PrintingDocument()
		{
			Lines = new List<string[]>();
			ScaleFactor = 1f;
		}

		public List<string[]> Lines { get; internal set; }
		public int AutoFitToPagesWidth { get; set; }
		public float ScaleFactor { get; set; }

		public string Text
		{
			get { return string.Join(Environment.NewLine, Lines.Select(l => string.Join("\t", l))); }
		}

		/// <summary>
		/// Draws the lines from the first one on that fit into the bounds; returns the next line.
		/// </summary>
		internal int Draw(Graphics graphics, Font font, RectangleF bounds, int first)
		{
			float height = font.GetHeight(graphics);
			using (StringFormat format = new StringFormat())
			{
				format.SetTabStops(0f, new[] { graphics.MeasureString("0000000000", font).Width });
				float y = bounds.Top;
				while (first < Lines.Count && y + height <= bounds.Bottom)
				{
					graphics.DrawString(string.Join("\t", Lines[first++]), font, Brushes.Black, bounds.Left, y, format);
					y += height;
				}
			}
			return first;
		}

		/// <summary>
		/// All lines on one picture, width given in hundredths of an inch.
		/// </summary>
		internal Bitmap ToImage(int width, int resolution)
		{
			using (Font font = new Font("Microsoft Sans Serif", 8f))
			{
				float height = font.GetHeight(resolution);
				Bitmap bitmap = new Bitmap(Math.Max(1, width * resolution / 100), (int)(height * (Lines.Count + 1)) + 1);
				bitmap.SetResolution(resolution, resolution);
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.Clear(Color.White);
					Draw(graphics, font, new RectangleF(0, height / 2, bitmap.Width, bitmap.Height), 0);
				}
				return bitmap;
			}
		}

		internal void WriteText(string path, string separator)
		{
			File.WriteAllLines(path, Lines.Select(l => string.Join(separator, l.Select(c => Quote(c, separator)))), Encoding.UTF8);
		}

		private static string Quote(string cell, string separator)
		{
			if (cell.Contains(separator) || cell.Contains("\"") || cell.Contains("\n"))
			{
				return "\"" + cell.Replace("\"", "\"\"") + "\"";
			}
			return cell;
		}

		internal void WriteHtml(string path)
		{
			StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table>\r\n");
			foreach (string[] line in Lines)
			{
				html.Append("<tr>" + string.Concat(line.Select(c => "<td>" + WebUtility.HtmlEncode(c) + "</td>")) + "</tr>\r\n");
			}
			File.WriteAllText(path, html.Append("</table></body></html>\r\n").ToString(), Encoding.UTF8);
		}

		/// <summary>
		/// A PDF with the lines in 8 pt Courier, as many pages of the given size (hundredths of an
		/// inch) as they need.
		/// </summary>
		internal void WritePdf(string path, int pageWidth, int pageHeight, Margins margins)
		{
			float width = pageWidth * 0.72f;
			float height = pageHeight * 0.72f;
			int perPage = Math.Max(1, (int)((pageHeight - margins.Top - margins.Bottom) * 0.72f / 10f));
			int pages = Math.Max(1, (Lines.Count + perPage - 1) / perPage);
			List<string> objects = new List<string>();
			objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
			objects.Add("<< /Type /Pages /Count " + pages + " /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(p => (4 + 2 * p) + " 0 R")) + "] >>");
			objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
			for (int p = 0; p < pages; p++)
			{
				StringBuilder content = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "BT /F1 8 Tf 10 TL {0:0.##} {1:0.##} Td\n", margins.Left * 0.72f, height - margins.Top * 0.72f));
				foreach (string[] line in Lines.Skip(p * perPage).Take(perPage))
				{
					content.Append("(" + string.Join("   ", line).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
				}
				content.Append("ET");
				objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", width, height, 5 + 2 * p));
				objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
			}
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> offsets = new List<int>();
			for (int i = 0; i < objects.Count; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
			offsets.ForEach(o => pdf.Append(o.ToString("D10") + " 00000 n \n"));
			pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			File.WriteAllBytes(path, Encoding.Latin1.GetBytes(pdf.ToString()));
		}

		/// <summary>
		/// A workbook with one sheet, one row per line and one text cell per cell.
		/// </summary>
		internal void WriteXlsx(string path)
		{
			const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
			const string relations = "http://schemas.openxmlformats.org/package/2006/relationships";
			const string officeDocument = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
			StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"" + main + "\"><sheetData>");
			foreach (string[] line in Lines)
			{
				sheet.Append("<row>" + string.Concat(line.Select(c => "<c t=\"inlineStr\"><is><t xml:space=\"preserve\">" + SecurityElement.Escape(c) + "</t></is></c>")) + "</row>");
			}
			sheet.Append("</sheetData></worksheet>");
			File.Delete(path);
			using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
			{
				AddEntry(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
				AddEntry(zip, "_rels/.rels", "<Relationships xmlns=\"" + relations + "\"><Relationship Id=\"rId1\" Type=\"" + officeDocument + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
				AddEntry(zip, "xl/workbook.xml", "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + officeDocument + "\"><sheets><sheet name=\"Report\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
				AddEntry(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + relations + "\"><Relationship Id=\"rId1\" Type=\"" + officeDocument + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
				AddEntry(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
			}
		}

		private static void AddEntry(ZipArchive zip, string name, string xml)
		{
			using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
			{
				writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
			}
		}
	}
}
