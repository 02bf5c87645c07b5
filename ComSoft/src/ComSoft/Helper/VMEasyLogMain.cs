using System.Windows;
using SydaTia;

namespace Obbera.Helper
{
	/// <summary>
	/// View model of the main window: width of the menu column and whether its splitter can move.
	/// </summary>
	public class VMEasyLogMain : ViewModelBase
	{
		GridLength _columnMenuWidth = GridLength.Auto;
		bool _mainGridSplitterEnabled = true;

		public GridLength ColumnMenuWidth
		{
			get { return _columnMenuWidth; }
			set
			{
				_columnMenuWidth = value;
				OnPropertyChanged( "ColumnMenuWidth" );
			}
		}

		public bool MainGridSplitterEnabled
		{
			get { return _mainGridSplitterEnabled; }
			set
			{
				_mainGridSplitterEnabled = value;
				OnPropertyChanged( "MainGridSplitterEnabled" );
			}
		}
	}
}
