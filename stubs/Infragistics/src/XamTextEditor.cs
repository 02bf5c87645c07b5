// Stands in for the Infragistics WPF text editor, which the grid's field styles name as their target.
using System.Windows.Controls;

namespace Infragistics.Windows.Editors
{
	public class XamTextEditor : TextBox
	{
	}
}
