using System;
using System.Windows;
using System.Windows.Controls;
using SydaTia;

namespace Obbera.Page.Graph
{
	/// <summary>
	/// Settings of the time axis of a chart: automatic or fixed range, zoom reset and the
	/// crosshair's channel. The values are bound to a VMXScaleSettings.
	/// </summary>
	public partial class XScaleSettings : UserControl, IXScaleSettings
	{
		private IPresenterAnalyse _presenter;
		private Guid _id;

		public XScaleSettings()
		{
			InitializeComponent();
			_id = Guid.NewGuid();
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

		/// <summary>
		/// The captions are filled in after the view model is set, so they are taken over here.
		/// </summary>
		private void XScaleSettings_Loaded(object sender, RoutedEventArgs e)
		{
			var vm = DataContext as VMXScaleSettings;
			if (vm == null)
			{
				return;
			}
			GroupBoxXScale.Header = vm.Title;
			CheckAutomatic.Content = vm.AutomaticScaling;
			LabelMinValue.Content = vm.MinValueText;
			LabelMaxValue.Content = vm.MaxValueText;
			ButtonSubmit.Content = vm.OK;
			ButtonResetZoom.Content = vm.ResetZoom;
			LabelCursor.Content = vm.Cursor;
			CheckCrosshair.Content = vm.Crosshair;
		}

		private void Scale_Click(object sender, RoutedEventArgs e)
		{
			_presenter.ReScaleXAxisChart(this);
		}

		private void ResetZoom_Click(object sender, RoutedEventArgs e)
		{
			_presenter.ResetZoom(this);
		}
	}
}
