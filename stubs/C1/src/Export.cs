// Stands in for the ComponentOne WPF chart's image export.
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace C1.WPF.C1Chart.Extended
{
	public enum ImageFormat
	{
		Png
	}

	public static class Export
	{
		/// <summary>
		/// Writes the chart as it is on screen into stream as a PNG with the given resolution in
		/// dots per inch (96 is screen size), on a white background, and leaves the stream at the
		/// start of the image.
		/// </summary>
		public static void SaveImage(UIElement chart, Stream stream, ImageFormat format, int dpiX, int dpiY)
		{
			Rect bounds = new Rect(chart.RenderSize);
			DrawingVisual visual = new DrawingVisual();
			using (DrawingContext dc = visual.RenderOpen())
			{
				dc.DrawRectangle(Brushes.White, null, bounds);
				dc.DrawRectangle(new VisualBrush(chart), null, bounds);
			}
			RenderTargetBitmap bitmap = new RenderTargetBitmap((int)Math.Ceiling(bounds.Width * dpiX / 96.0), (int)Math.Ceiling(bounds.Height * dpiY / 96.0), dpiX, dpiY, PixelFormats.Pbgra32);
			bitmap.Render(visual);
			PngBitmapEncoder encoder = new PngBitmapEncoder();
			encoder.Frames.Add(BitmapFrame.Create(bitmap));
			long start = stream.Position;
			encoder.Save(stream);
			stream.Position = start;
		}
	}
}
