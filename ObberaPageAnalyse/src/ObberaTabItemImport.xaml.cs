namespace Obbera.Page {
   using System.Windows;
   using System.Windows.Controls;
   using ObberaControlLibrary;
   using System;
   using MessageBox = System.Windows.MessageBox;
   using System.Windows.Media.Imaging;

   /// <summary>
   /// Interaction logic for ObberaTabItemImport.xaml
   /// </summary>
   public partial class ObberaTabItemImport : ObberaPageTabItem, IObberaTabItemImport {
      //Membervariables; belongs to MVP Pattern
      private IPresenterAnalyse _presenter;
      //ID
      private Guid _id;
      //Private UserControlDisplayLoggerStatus
      private ObberaUserControlDisplayLoggerStatus UserControlDisplayLoggerStatus;

      /// <summary>
      /// save the Parent-Data-Context ObberaPageImport
      /// </summary>
      private ObberaPageImport MyContainingPage {
         get {
            // The cast throws if the containing page is not a ObberaPageImport.
            return (ObberaPageImport)this.ContainingPage;
         }
      }

      #region Double Label Data

      private String[] DoubleLabelsImportTimestamp = new String[]{ 
                           SydaTia.Localize.GetText("All"),
                           SydaTia.Localize.GetText("FromTimestamp")
                        };   

      #endregion

      /// <summary>
      /// Constructor 
      /// </summary>
      /// <param name="containingPage">containing Page | ObberaPageImport</param>
      /// <param name="containingItem">containing Item</param>
      /// <param name="rm">ResourceManager</param>
      public ObberaTabItemImport(ObberaPageImport containingPage, ObberaControlLibrary.ObberaTabItem containingItem, System.Resources.ResourceManager rm) : base(containingPage, containingItem, rm) {
         InitializeComponent();
         //Initialize UsercontrDisplayLoggerStatus
         UserControlDisplayLoggerStatus = new ObberaUserControlDisplayLoggerStatus();

         this.GridLoggerStatus.Children.Add(this.UserControlDisplayLoggerStatus);

         ImageLogger.Margin = new Thickness(20);


         ImageButtonFileOpen.Source = new BitmapImage(new Uri(@"pack://application:,,,/ComSoft;component/Resources/folder_out.png")) as System.Windows.Media.ImageSource;

         //Create new ID
         this._id = System.Guid.NewGuid();
      }

      private void ButtonSaveImport_Click(object sender, RoutedEventArgs e) {
         // The import starts only when the presenter reports that a file name was entered.
         if (_presenter.EnterExportFileName() == true) {
            _presenter.StartNewImport();
         }
      }

      /// <summary>
      /// Loaded-Event like a Constructor... 
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ObberaPageTabItem_Loaded(object sender, RoutedEventArgs e)
      {
         //Init the Export-FileName from ExportSettings
         _presenter.InitExportFileName();
      }

      private void ObberaButtonImport_Click(object sender, RoutedEventArgs e)
      {

         // With any other DataContext type the click does nothing, not even an error message.
         if (this.DataContext is VMImport) {

            string sFilePath = ((VMImport)this.DataContext).ImportFileName;

            //filename is valid
            if (fileNameIsValid(sFilePath)) {
              


               //filename is valid and there are writing-rights
               if (IOHelper.validateFileWriting(sFilePath)) {

                  _presenter.StartNewImport();
               } else {
                  //file is no valid, maybe because of file-access rights
                  log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                  log.Error("ObberaTabItemImport.xaml.cs.ObberaButtonImport_Click() - error writing file: " + sFilePath);

                  //all settings are default-settings again
                  _presenter.EnterExportFileName();
               }               
            } else {
               MessageBox.Show(SydaTia.Localize.GetText("ErrorInvalidFilename"));
            }      
         }
      }


 
      private void TextBoxImportFileName_TextChanged(object sender, TextChangedEventArgs e)
      {
         //send the new Csv-File Filename to the Presenter
         _presenter.EnterExportFileNameChanged();
      }

      /*****************************************************************************************
       * Implementation of interface IObberaTabItemImport
       ********************************************************************************************/
      /// <summary>
      /// Can not be instantiated
      /// </summary>
      public bool IsAbstract {
         get { return false; }
      }

      /// <summary>
      /// Get Unique ID
      /// </summary>
      public Guid ID {
         get {
            return _id;
         }
      }

      /// <summary>
      /// Set page's model to DataContext
      /// </summary>
      /// <param name="model"></param>
      public void SetModel(SydaTia.IViewModel model) {
         // The view model goes to both this page and the embedded status control so they show the
         // same data.
         this.DataContext = model;
         UserControlDisplayLoggerStatus.SetModel(model);
      }

      /// <summary>
      /// Set page's presenter
      /// </summary>
      /// <param name="presenter"></param>
      public void SetPresenter(SydaTia.IPresenter presenter) {
         // The cast throws if the presenter does not implement IPresenterAnalyse; every handler
         // here relies on it being set.
         _presenter = (IPresenterAnalyse)presenter;
         UserControlDisplayLoggerStatus.SetPresenter(presenter);
      }

      /****************************************************************************************/
      /// <summary>
      /// this function checks if the filename is valid
      /// </summary>
      /// <param name="pFileName">string the filename with path</param>
      /// <returns>bool true if filename is valid</returns>
      private bool fileNameIsValid(string pFileName) {
         bool bReturn = true;
         // Null or shorter than two characters is rejected before Substring(2), which would throw
         // on a string of length under two.
         if (pFileName == null || pFileName.Length < 2) {
            return false;
         }
         // The first two characters are skipped so a drive prefix such as "C:" keeps its colon; a
         // colon anywhere after them makes the name invalid.
         string tmp = pFileName.Substring(2);

         // Backslash is not listed, so directory separators in the path are allowed.
         String[] strChars = { "/", ":", "*", "?", "<", ">", "|", "\"" };
         for (int i = 0; i < strChars.Length; i++) {
            tmp = tmp.Replace(strChars[i], "");
         }
         // The name is valid only when removing the forbidden characters changed nothing, so any
         // single occurrence after the first two characters fails the check.
         if (!tmp.Equals(pFileName.Substring(2))) {
            bReturn = false;
         }

         return bReturn;
      }

      /// <summary>
      /// Resource manager to fetch localized text
      /// </summary>
      System.Resources.ResourceManager IObberaTabItemImport.ResManager {
         get {
            return base.ResManager;
         }
      }
   }
}
