using System;
using SydaTia;

namespace Obbera.Page
{
	public class VMImportHistoryItem : ViewModelBase
	{
		private Guid _id;

		public Guid ID { get { return _id; } }

		public VMImportHistoryItem(Guid id)
		{
			_id = id;
		}

		/// <summary>
		/// Nothing limits this to 0 through 100; the caller has to keep it in range.
		/// </summary>
		private int percentageCompleted;
		/// <summary>
		/// Data bound to the progressbar - current percentage of completion
		/// </summary>
		public int PercentageCompleted
		{
			get { return percentageCompleted; }
			set
			{
				percentageCompleted = value;

				OnPropertyChanged("PercentageCompleted");
			}
		}

		private bool importProceeding;
		/// <summary>
		/// Import is running - if true then iHIImportCancel.Visibility = Visibility.Visible and iHIImportDone.Visibility = Visibility.Collapsed 
		/// </summary>
		public bool ImportProceeding
		{
			get { return importProceeding; }
			set
			{
				importProceeding = value;

				OnPropertyChanged("ImportProceeding");
			}
		}

		private string statusMessage;
		/// <summary>
		/// String representing the export process - includes a prozentual part if available.
		/// </summary>
		public string StatusMessage
		{
			get { return statusMessage; }
			set
			{
				statusMessage = value;

				OnPropertyChanged("StatusMessage");
			}
		}

		private string _deviceID;

		public string DeviceID
		{
			get { return _deviceID; }
			set
			{
				_deviceID = value;

				OnPropertyChanged("DeviceID");
			}
		}

		private string _importDate;

		public string ImportDate
		{
			get { return _importDate; }
			set
			{
				_importDate = value;

				OnPropertyChanged("ImportDate");
			}
		}

		private string _deviceImage;
		/// <summary>
		/// Image of the selected device
		/// </summary>
		public string DeviceImage
		{
			get { return _deviceImage; }
			set
			{
				_deviceImage = value;

				OnPropertyChanged("DeviceImage");
			}
		}
	}
}
