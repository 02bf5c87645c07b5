/*
 * Mirrors an element's visual tree into a fully expanded TreeView. Each node is labelled with its
 * type name, plus its Name when it is a FrameworkElement with a non-empty Name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obbera.Page
{
	/// <summary>
	/// A window that lists the visual tree of an element: type and name of each node.
	/// </summary>
	public class VisualTreeDisplay : Window
	{
		private TreeView _tree = new TreeView();

		public VisualTreeDisplay()
		{
			Title = "Visual tree";
			Width = 500;
			Height = 600;
			Content = _tree;
		}

		public void ShowVisualTree(DependencyObject element)
		{
			// Clearing first makes each call replace the previous tree.
			_tree.Items.Clear();
			_tree.Items.Add(CreateItem(element));
		}

		private static TreeViewItem CreateItem(DependencyObject element)
		{
			var frameworkElement = element as FrameworkElement;
			// For example, a Grid named LayoutRoot reads "Grid LayoutRoot", while an unnamed
			// Border reads "Border".
			var item = new TreeViewItem { Header = element.GetType().Name + (frameworkElement != null && frameworkElement.Name.Length > 0 ? " " + frameworkElement.Name : ""), IsExpanded = true };
			// Recurses once per child, so the call depth equals the depth of the visual tree.
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
			{
				item.Items.Add(CreateItem(VisualTreeHelper.GetChild(element, i)));
			}
			return item;
		}
	}
}
