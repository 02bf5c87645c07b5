/*
 * Lets the user start imports of logger data, optionally pick one stored protocol, and list each
 * import as an entry in a history panel. The constructor builds the start-import tab content and
 * keeps the history tab collapsed. Init collects the import/export models and registers the page
 * with the AnalyseModule singleton. SetPresenter hands the start-import content to the presenter,
 * and it has to run before StartNewImport, which registers every new history entry with that
 * presenter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SydaTia;
using Obbera.Model;
using System.Windows.Threading;
using DevExpress.XtraPrinting;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Resources;
using System.Windows.Markup;
using ObberaControlLibrary;

namespace Obbera.Page
{
	/// <summary>
	/// Interaction logic for ObberaPageImport.xaml
	/// </summary>
	public partial class ObberaPageImport : ObberaPageNeedsLogger, IObberaPageImport
	{
		/// <summary>
		/// Assigned only in SetPresenter; StartNewImport dereferences it, so a presenter must
		/// already be set.
		/// </summary>
		private IPresenterAnalyse _presenter;
		private Guid _id;

        /// <summary>
        /// Created once in the constructor, shown as the start tab's content, and passed to the
        /// presenter in SetPresenter.
        /// </summary>
        private ObberaTabItemImport _obberaTabItemImport;

		internal IList<ModelIEBase> MIEModels
		{
			get { return mIEModels; }
		}
		/// <summary>
		/// Filled by Init; StartNewImport picks the model for an import from it by file extension.
		/// </summary>
		private IList<ModelIEBase> mIEModels;

		public override CategoryName CategoryName
		{
			get
			{
				return CategoryName.ANALYSE;
			}
		}

		public override string PageName
		{
			get { return "Import"; }
		}

		public ObberaPageImport()
		{
			InitializeComponent();

			// Create Id
			this._id = Guid.NewGuid();

			this._obberaTabItemImport = new ObberaTabItemImport(this, this.ObberaTabItemStartImport, this.ResManager);
			this.ObberaTabItemStartImport.Content = _obberaTabItemImport;
			// The history tab stays collapsed until the first import is started.
			this.ObberaTabItemImportHistory.Visibility = Visibility.Collapsed;
			this.ObberaTabItemStartImport.Header = Localize.GetText(ResManager, "ObberaTabItemStartImport");
			this.ObberaTabItemImportHistory.Header = Localize.GetText(ResManager, "ObberaTabItemImportHistory");
		}

		#region init

		/// <summary>
		/// Returns false when base initialisation fails or no ModelIEBase models are found; only on
		/// success is the page registered as the AnalyseModule view.
		/// </summary>
		public override Boolean Init()
		{
			if (base.Init())
			{
				mIEModels = FindModels<ModelIEBase>();

				if (mIEModels.Count == 0)
				{
					return false;
				}

				AnalyseModule analyseModule = AnalyseModule.GetInstance();

				analyseModule.SetView(this);

				return true;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// A device disconnect changes nothing on this page.
		/// </summary>
		protected override void OnDeviceDisconnected()
		{
		}

		/// <summary>
		/// For the device type "obbera 580" a protocol is chosen first; cancelling the dialog or
		/// having zero protocols ends the method without importing.
		/// </summary>
		public void StartNewImport(string fileExtension, string fileName)
        {
            string deviceType = SydaTia.ContextInfo.GetInstance().DeviceType;

            if ("obbera 580" == SydaTia.ContextInfo.GetInstance().DeviceType)
            {
                // With zero protocols a message is shown and no history entry is created.
                int protocolCount = LoggerModel.GetNumberOfProtocols();
                if (protocolCount == 0 && deviceType.Equals("obbera 580"))
                {
                    MessageBox.Show(SydaTia.Localize.GetText("NoDataAvailable"));
                    return;
                }
                else
                {
                    ProtocolsDialog protDialog = new ProtocolsDialog();
                    if (deviceType.Equals("obbera 580"))
                    {
                        // Fills one entry per stored protocol, numbered from 1, so a count of 3
                        // gives three entries at indexes 0 to 2.
                        for (int i = 0; i < protocolCount; i++)
                        {
                            System.Console.WriteLine(i);
                            protDialog.ComboBoxProtocols.Items.Add(SydaTia.Localize.GetText("Protocol") + " " + (i + 1));
                        }
                    }
                    if (protDialog.ComboBoxProtocols.Items.Count > 0 || deviceType.Equals("obbera 580"))
                    {
                        protDialog.ComboBoxProtocols.SelectedIndex = 0;
                        if (deviceType.Equals("obbera 580"))
                        {
                            // Hiding the all-protocols option and checking the single-protocol
                            // option forces a specific protocol to be chosen.
                            protDialog.RadioButtonAllProtocols.Visibility = System.Windows.Visibility.Collapsed;
                            protDialog.RadioButtonSeclectProtocol.IsChecked = true;
                        }
                        if (protDialog.ShowDialog() == true)
                        {
                            if (protDialog.AllProtocolsSelected != true)
                            {
                                // The combo index is stored as the logger's protocol index, so
                                // entry "Protocol 1" becomes index 0.
                                LoggerModel.ProtocolIndex = protDialog.ComboBoxProtocols.SelectedIndex;
                            }

                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }

			// Switches to the second tab and reveals the history tab so the new entry is visible.
			this.ObberaTabControlPageImport.SelectedIndex = 1;
			this.ObberaTabItemImportHistory.Visibility = Visibility.Visible;
			ModelIEBase modelImExport = ModelIEBase.GetModel(this.MIEModels, fileExtension);
			var historyItem = new ImportHistoryItem(LoggerModel, modelImExport, fileName, ResManager);
			// Inserting at position 0 keeps the newest import at the top of the history list.
			this.HistoryList.Children.Insert(0, historyItem);
			// The entry is registered with the presenter before its import is started.
			this._presenter.AddImportHistoryItemView(historyItem);
			historyItem.StartImport(modelImExport, fileName);
		}

		public override Boolean IsAbstract
		{
			get { return false; }
		}

		private void ObberaPageImport_Unloaded(object sender, RoutedEventArgs e)
		{
			// Resets to the first tab so the next visit opens on the start-import tab.
			ObberaTabControlPageImport.SelectedIndex = 0;
		}

		#region IView Members

		public void SetModel(IViewModel model)
		{
			this.DataContext = model;
		}

		public void SetPresenter(IPresenter presenter)
		{
			// The cast throws InvalidCastException if the presenter does not implement
			// IPresenterAnalyse.
			this._presenter = (IPresenterAnalyse)presenter;
			this._presenter.AddObberaTabItemImportView(_obberaTabItemImport);
		}

		public Guid ID
		{
			get { return _id; }
		}

		#endregion

		public void SetCursor(Cursor cursor)
		{
			base.Cursor = cursor;
		}
	}
}
