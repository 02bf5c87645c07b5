/*
 * A WPF user control that shows whatever view model SetModel hands it through its DataContext and
 * keeps the analysis presenter given to SetPresenter. Its ID is a new Guid made once for each
 * instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SydaTia;



namespace Obbera.Page
{
	public partial class ObberaUserControlDisplayLoggerStatus : UserControl, IObberaUserControlDisplayLoggerStatus
	{
		private IPresenterAnalyse _presenter; 
		private Guid _id;

		public ObberaUserControlDisplayLoggerStatus()
		{
			this.InitializeComponent();
			_id = Guid.NewGuid();
		}

		public bool IsAbstract { get { return false; } }

		public Guid ID { get { return _id; } }

		public void SetModel(IViewModel model)
		{
			this.DataContext = model;
		}

		public void SetPresenter(IPresenter presenter)
		{
			// The explicit cast throws InvalidCastException when the presenter does not implement
			// IPresenterAnalyse; a null presenter passes through as null.
			_presenter = (IPresenterAnalyse)presenter;
		}
	}
}
