/*
 * View model of one measurement: per-channel graph settings keyed by Guid, an x-scale settings
 * object attached later through SetVMSettingsXScale, and the export choices.
 * ReportTypeSelectedIndex picks which localized export-format list is offered, and
 * ExportFormatSelectedIndex turns a position in that list into an ExportFormat value. The format
 * lists are built once per instance from Localize.GetText during construction. ReportTypes and the
 * label properties, by contrast, call Localize on every read.
 */
using System;
using System.Collections.Generic;
using SydaTia;

namespace Obbera.Page
{
	public class VMMesurement : ViewModelBase
	{
		private Dictionary<Guid, VMGraphSettings> _graphSettings;
		private VMXScaleSettings vmSettingsXScale;
		private Guid idVMSettingsXScale;

		public enum ReportType
		{
			Chart = 0,
			Table = 1,
			TableAndChart = 2,
		}

		/// <summary>
		/// The numbers follow the order of the table list (PDF, XLS, HTML, CSV, XLSX), so a
		/// table-list position casts straight to the enum.
		/// </summary>
		public enum ExportFormat
		{
			PDF = 0,
			HTML = 2,
			XLS = 1,
            CSV = 3,
			XLSX = 4,
        }

		public VMXScaleSettings VMSettingsXScale { get { return vmSettingsXScale; } }

		public Guid IDVMSettingsXScale { get { return idVMSettingsXScale; } }

		public void SetVMSettingsXScale(VMXScaleSettings vmSettings, Guid id)
		{
			vmSettingsXScale = vmSettings;
			idVMSettingsXScale = id;
		}

		List<string> _tableFormats = new List<string>
		{ 
			Localize.GetText(ExportFormat.PDF.ToString()), 
			Localize.GetText(ExportFormat.XLS.ToString()), 
			Localize.GetText(ExportFormat.HTML.ToString()),
            Localize.GetText(ExportFormat.CSV.ToString()),
            Localize.GetText(ExportFormat.XLSX.ToString())
            };

		/// <summary>
		/// Only PDF is offered here, so position 0 casts to ExportFormat.PDF.
		/// </summary>
		List<string> _tableAndChartFormats = new List<string>
		{ 
			Localize.GetText(ExportFormat.PDF.ToString()) 
		};

		/// <summary>
		/// Positions 0 to 2 line up with the enum values PDF, XLS and HTML.
		/// </summary>
		List<string> _graphFormats = new List<string>
		{
			Localize.GetText(ExportFormat.PDF.ToString()),
			Localize.GetText(ExportFormat.XLS.ToString()),
			Localize.GetText(ExportFormat.HTML.ToString()),
			Localize.GetText(ExportFormat.XLSX.ToString())
		};

		/// <summary>
		/// Starts on the chart list, which matches the default report type 0 (Chart), although no
		/// PropertyChanged is raised here.
		/// </summary>
		public VMMesurement(Guid id)
		{
			_id = id;
			_graphSettings = new Dictionary<Guid, VMGraphSettings>();
			ExportFormats = _graphFormats;
			
		}

		public Dictionary<Guid, VMGraphSettings> GraphSettings { get { return _graphSettings; } }

		private Guid _id;

		public Guid ID { get { return _id; } }

		public bool VisibleTableOrAlarms { get; set; }

		public bool IsSDCardFile { get; set; }

		private string _saveFileName;
		public string SaveFileName
		{
			get { return _saveFileName; }
			set
			{
				_saveFileName = value;
				this.OnPropertyChanged("SaveFileName");
			}
		}

		private string _tableOrAlarmsName;
		public string TableOrAlarmsName
		{
			get { return _tableOrAlarmsName; }
			set
			{
				_tableOrAlarmsName = value;
				this.OnPropertyChanged("TableOrAlarmsName");
			}
		}

		private string _copyToClipboardName;
		public string CopyToClipboardName
		{
			get { return _copyToClipboardName; }
			set
			{
				_copyToClipboardName = value;
				this.OnPropertyChanged("CopyToClipboardName");
			}
		}

		private string _sendMailName;
		public string SendMailName
		{
			get { return _sendMailName; }
			set
			{
				_sendMailName = value;
				this.OnPropertyChanged("SendMailName");
			}
		}

		private string _CopyProtocolName;
		public string CopyProtocolName
		{
			get { return _CopyProtocolName; }
			set
			{
				_CopyProtocolName = value;
				this.OnPropertyChanged("CopyProtocolName");
			}
		}

		public string DescriptionCopyProtocol { get; set; }

		public string DescriptionCopyToClipboard { get; set; }

		public string SelectReport { get { return Localize.GetText("SelectReport"); } }

		public List<string> ReportTypes
		{
			get
			{
				return new List<string> 
				{ 
					Localize.GetText(ReportType.Chart.ToString()),
					Localize.GetText(ReportType.Table.ToString()),
					Localize.GetText(ReportType.TableAndChart.ToString())
				};	
			}
		
		}

		private ReportType _reportTypeSelectedIndex;
		public int ReportTypeSelectedIndex
		{
			get { return (int)_reportTypeSelectedIndex; }
			set
			{
				// The int is cast without a range check. Any value other than 1 or 2, for example
				// 5, selects the chart list, and the getter returns the stored number unchanged.
				// The stored export format is left as it was, and only ExportFormats is announced.
				_reportTypeSelectedIndex = (ReportType)value;

				if (_reportTypeSelectedIndex == ReportType.Table)
				{
					ExportFormats = _tableFormats;
				}
				else if (_reportTypeSelectedIndex == ReportType.TableAndChart)
				{
					ExportFormats = _tableAndChartFormats;
				}
				else
				{
					ExportFormats = _graphFormats;
				}

				this.OnPropertyChanged("ExportFormats");

			}
		}
		public string ExportSelectedTableItems { get { return Localize.GetText("ExportSelectedTableItems"); } }

		public string SelectExportFormat { get { return Localize.GetText("SelectExportFormat"); } }

		public List<string> ExportFormats { get; private set; }

		private ExportFormat _exportFormatSelectedIndex;
		public int ExportFormatSelectedIndex
		{
			// The getter returns the enum number, not the list position, so choosing position 3 in
			// the chart list reads back as 4.
			get { return (int)_exportFormatSelectedIndex; }
			set
			{
				// The chart formats have no CSV, so their index 3 is XLSX.
				_exportFormatSelectedIndex = (ExportFormats == _graphFormats && value == 3) ? ExportFormat.XLSX : (ExportFormat)value;
			}
		}
	}
}
