/*
 * View model for a chart's x-axis: automatic or manual date range, whether the crosshair is on,
 * and which channel it follows. It also carries text labels that are set from outside. The
 * constructor starts with an empty channel list, crosshair channel index 0 and the crosshair
 * enabled, while Automatic starts true through its field initializer.
 */
using System;
using System.Collections.ObjectModel;
using SydaTia;

namespace Obbera.Page
{
	public class VMXScaleSettings : ViewModelBase
	{
		/// <summary>
		/// common properties
		/// </summary>
		public IPresenterAnalyse Presenter { get; set; }
		/// <summary>
		/// These labels are plain auto-properties, so changing them after binding does not refresh
		/// the view.
		/// </summary>
		public string Title { get; set; }
		public string Cursor { get; set; }
		private bool _crosshairEnabled;
		public bool CrosshairEnabled
		{
			get { return _crosshairEnabled; }
			set { _crosshairEnabled = value;
			this.OnPropertyChanged("CrosshairEnabled");
		}
	}
		public string Crosshair { get; set; }
		public string ResetZoom { get; set; }
		public string MinValueText { get; set; }
		public string MaxValueText { get; set; }

		/// <summary>
		/// min-/max-value settings
		/// </summary>
		private bool _automatic = true;
		public bool Automatic
		{
			get { return _automatic; }
			set { _automatic = value;
			// Manual is derived from the same field, so both names are raised together.
			OnPropertyChanged("Automatic");
			OnPropertyChanged("Manual");
		}
	}
		public bool Manual { get { return !_automatic; } }

		// set dates
		private DateTime _minValueDate = DateTime.MinValue;
		/// <summary>
		/// Until set, the range spans DateTime.MinValue to DateTime.MaxValue, which covers every
		/// date.
		/// </summary>
		public DateTime MinValueDate
		{
			get { return _minValueDate; }
			set { _minValueDate = value;
			OnPropertyChanged("MinValueDate");
		}
	}

		private DateTime _maxValueDate = DateTime.MaxValue;
		public DateTime MaxValueDate
		{
			get { return _maxValueDate; }
			set { _maxValueDate = value;
			OnPropertyChanged("MaxValueDate");
		}
	}



		/// <summary>
		/// crosshair settings
		/// </summary>
		public string AutomaticScaling { get; set; }

		public string OK { get; set; }

		/// <summary>
		/// common properties
		/// </summary>

		public ObservableCollection<string> Channels { get; private set; }

		private int _selectedIndexCrosshairChannel;
		public int SelectedIndexCrosshairChannel
		{
			get { return _selectedIndexCrosshairChannel; }
			set
			{
				_selectedIndexCrosshairChannel = value;
				OnPropertyChanged("SelectedIndexCrosshairChannel");
			}
		}

		/// <summary>
		/// constructor
		/// </summary>
		public VMXScaleSettings()
		{
			this.Channels = new ObservableCollection<string>();
			SelectedIndexCrosshairChannel = 0;

			CrosshairEnabled = true;
		}
	}
}
