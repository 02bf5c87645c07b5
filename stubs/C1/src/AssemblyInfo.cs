// Stands in for the ComponentOne WPF controls: the XAML namespace they are reached by.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF")]
