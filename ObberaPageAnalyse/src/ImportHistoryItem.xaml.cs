using System;
using System.Resources;
using System.Windows.Controls;
using Obbera.Model;
using SydaTia;

namespace Obbera.Page
{
	/// <summary>
	/// One read-out of a logger in the import history: device, time, status and progress.
	/// </summary>
	public partial class ImportHistoryItem : UserControl, IImportHistoryItem
	{
		private IPresenterAnalyse _presenter;
		private Guid _id;

		public ImportHistoryItem(ModelLogger logger, ModelIEBase model, string fileName, ResourceManager rm)
		{
			InitializeComponent();
			_id = Guid.NewGuid();
		}

		/// <summary>
		/// Reads the logger out into fileName through the presenter; the presenter must be set.
		/// </summary>
		public void StartImport(ModelIEBase model, string fileName)
		{
			_presenter.StartImport(model, fileName, ID);
		}

		public Guid ID
		{
			get { return _id; }
		}

		public void SetModel(IViewModel model)
		{
			DataContext = model;
		}

		public void SetPresenter(IPresenter presenter)
		{
			_presenter = (IPresenterAnalyse)presenter;
		}
	}
}
