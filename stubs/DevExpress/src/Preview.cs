// Stands in for the DevExpress reporting library.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
	/// <summary>
	/// Shows the text of a created document, with a Print button.
	/// </summary>
	public class PrintPreviewForm : Form
	{
		private readonly PrintingSystemBase _printingSystem;

		public PrintPreviewForm(PrintingSystemBase printingSystem)
		{
			_printingSystem = printingSystem;
			Text = "Preview";
			Size = new Size(900, 700);
			StartPosition = FormStartPosition.CenterParent;
			PrintControl = new PrintControl { Dock = DockStyle.Fill };
			PrintBarManager = new PrintBarManager { Dock = DockStyle.Top };
			PrintBarManager.Items.Add("Print", null, (sender, e) => _printingSystem.Print(this));
			Controls.Add(PrintControl);
			Controls.Add(PrintBarManager);
		}

		public PrintControl PrintControl { get; private set; }
		public PrintBarManager PrintBarManager { get; private set; }

		protected override void OnLoad(EventArgs e)
		{
			PrintControl.Text = _printingSystem.Document.Text;
			base.OnLoad(e);
		}
	}

	public class PrintControl : TextBox
	{
		private float _zoom;

		public PrintControl()
		{
			Multiline = true;
			ReadOnly = true;
			WordWrap = false;
			ScrollBars = ScrollBars.Both;
			Zoom = 1f;
		}

		public float Zoom
		{
			get { return _zoom; }
			set
			{
				_zoom = value;
				Font = new Font(FontFamily.GenericMonospace, 10f * value);
			}
		}
	}

	public class PrintBarManager : ToolStrip
	{
		public bool AllowCustomization
		{
			get { return AllowItemReorder; }
			set { AllowItemReorder = value; }
		}
	}
}
