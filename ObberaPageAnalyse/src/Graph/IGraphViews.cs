/*
 * Declares the view contracts of the two chart settings controls, each identified by a Guid.
 */
using System;
using System.Windows.Media;
using SydaTia;

namespace Obbera.Page.Graph
{
	public interface ITGraphSettings : IView
	{
		Guid ID { get; }
		int Index { get; }
		Color C1ChartColor { get; set; }
	}

	public interface IXScaleSettings : IView
	{
		Guid ID { get; }
	}
}
