// Stands in for the ComponentOne WPF combo box, which styles name as their target.
using System.Windows.Controls;

namespace C1.WPF
{
	public class C1ComboBox : ComboBox
	{
	}
}
