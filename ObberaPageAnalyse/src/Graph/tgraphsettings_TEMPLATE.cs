/*
 * Settings panel for one chart series: a WPF user control whose fields bind to a view model set as
 * DataContext, and which reports each colour change or OK click to an analysis presenter. SetModel
 * with a VMGraphSettings and SetPresenter must both run before the user interacts, because the
 * event handlers cast DataContext and call the presenter. An activation check box switches the
 * enabled state of the control tree through a recursive walk. The marker combo box is reset to, or
 * held on, its first entry.
 */
namespace Obbera.Page.Graph
{
    using System;
    using System.Collections;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using SydaTia;
    using Obbera.Page;

    public partial class TGraphSettings : UserControl, ITGraphSettings, IView
    {
        private IPresenterAnalyse _presenter;
        private Guid _id;
        private int _index;

        /// <summary>
        /// Chains to the Guid constructor first, so InitializeComponent has built ButtonSubmit
        /// before its caption is set. Each panel made this way gets a new ID.
        /// </summary>
        public TGraphSettings(int index)
            : this(Guid.NewGuid())
        {
            this.ButtonSubmit.Content = Localize.GetText("OK");

            this._index = index;
        }

        public TGraphSettings(Guid id)
        {
            _id = id;
            InitializeComponent();
        }

        #region public
        public void SetModel(IViewModel model)
        {
            DataContext = model;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any presenter that is not an IPresenterAnalyse.
        /// </summary>
        public void SetPresenter(IPresenter presenter)
        {
            _presenter = (IPresenterAnalyse)presenter;
        }

        public Guid ID
        {
            get { return _id; }
        }

        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Hidden rather than Collapsed, so the check box and its label keep their layout space and
        /// the rest of the panel does not shift.
        /// </summary>
        public void DisableLimitsCheckBox()
        {
            CheckShowLimits.Visibility  = Visibility.Hidden;
            ShowLimitsTextBlock.Visibility = Visibility.Hidden;
        }

        #endregion

        #region ITGraphSettings
        public bool SuspendEvents { get; set; }

        public Color C1ChartColor
        {
            get
            {
                return c1Color.SelectedColor;
            }
            set
            {
                c1Color.SelectedColor = value;    
            }            
        }

        public IEnumerator GetEnumerator()
        {
            return LogicalChildren;
        }
       #endregion

        /// <summary>
        /// Needs at least one marker item, since Items[0] throws on an empty list. If assigning the
        /// item does not leave SelectedIndex at 0, the index is set directly.
        /// </summary>
        public void ResetMarkerIndex()
        {
            cmbMarker.SelectedItem = cmbMarker.Items[0];     
            if( cmbMarker.SelectedIndex != 0)
            {
                cmbMarker.SelectedIndex = 0;
            }
        }

        #region Events
                
        /// <summary>
        /// The model gets the new colour before the presenter is told, so the presenter reads the
        /// updated value.
        /// </summary>
        private void c1Color_SelectedColorChanged(object sender, C1.WPF.PropertyChangedEventArgs<Color> e)
        {
            ((VMGraphSettings)DataContext).C1ChartColor = e.NewValue;
            _presenter.AddObberaGraphSettingsView_PropertyChanged(this);
        }

        private void ButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddObberaGraphSettingsView_PropertyChanged(this);
        }

        private void CheckBoxActivated_Unchecked(object sender, RoutedEventArgs e)
        {
            // Checked also fires when the bound IsChecked is first applied, before the panel is
            // loaded; this guard skips that first call.
            // The handler serves both Checked and Unchecked.
            if (IsLoaded)
            {
                this.toggleChildControlState(this.CheckActivated.IsChecked.Value);

                // When the box is cleared, the walk above has disabled everything, including the
                // box itself. Re-enabling this chain of containers and the box keeps it reachable,
                // so the user can tick it again.
                if (!this.CheckActivated.IsChecked.Value && this.CheckActivated.IsChecked.HasValue)
                {
                    this.Expander1.IsEnabled = true;
                    this.GroupBoxMain.IsEnabled = true;
                    this.GridMain.IsEnabled = true;
                    this.CheckActivated.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Starts the walk only when Content is a ContentControl; with any other content type
        /// nothing changes.
        /// </summary>
        private void toggleChildControlState(bool pEnabled)
        {
            if (this.Content is ContentControl)
            {
                this.toggleChildControlState(this.Content as DependencyObject, pEnabled);
            }
        }

        /// <summary>
        /// Sets IsEnabled on this node if it is a Control. It then descends into ContentControl
        /// content, into the first child of a Panel, and through visual children, recursing into
        /// grid children, nested panels, content presenters and content controls. A node can be
        /// reached by more than one path, and setting the same value again changes nothing.
        /// </summary>
        private void toggleChildControlState(DependencyObject pContent, bool pEnabled)
        {
            #region Prüfungen

            if (pContent == null) return;

            #endregion

            #region Kontrollelement ist ein Komponentenelement (z.B. Button, )

            if (pContent is Control)
            {
                (pContent as Control).IsEnabled = pEnabled;
            }

            #endregion

            #region Kontrollelement ist ein reines Container- Element (z.B. nur Panel oder Groupbox)

            if (pContent is ContentControl)
            {
                this.toggleChildControlState((pContent as ContentControl).Content as DependencyObject, pEnabled);
            }

            #endregion

            #region Kontrollelement ist ein Panel

            if (pContent is Panel && (pContent as Panel).Children.Count > 0)
            {
                if ((pContent as Panel).Children[0] is Panel)
                {
                    this.toggleChildControlState((pContent as Panel).Children[0] as DependencyObject, pEnabled);
                }
                else
                {
                    this.toggleChildControlState((pContent as Panel).Children[0] as DependencyObject, pEnabled);
                }
            }

            #endregion

            #region Iteration

            // Visual children exist only once a template is applied, so before that the count is 0
            // and only the branches above run.
            var childCount = VisualTreeHelper.GetChildrenCount(pContent);

            for (var i = 0; i < childCount; i++)
            {
                var ui = VisualTreeHelper.GetChild(pContent, i);

                if (ui is Control)
                {
                    (ui as Control).IsEnabled = pEnabled;
                }
                else if (ui is TextBlock)
                {
                    (ui as TextBlock).IsEnabled = pEnabled;
                }
            
                else if (ui is Grid)
                {
                    foreach (UIElement item in ((Grid)ui).Children)
                    {
                        if (item is Control)
                        {
                            (item as Control).IsEnabled = pEnabled;
                        }
                        else if (item is TextBlock)
                        {
                            (item as TextBlock).IsEnabled = pEnabled;
                        }
                        else if (item is Panel || item is Grid || item is ContentPresenter)
                        {
                            this.toggleChildControlState(item as DependencyObject, pEnabled);
                        }

                        if (item is ContentControl) //GroupBox muss auch DIREKT geprüft werden (evtl nochmal)
                        {
                            this.toggleChildControlState((item as ContentControl).Content as DependencyObject, pEnabled);
                        }
                    }
                }
                else if (ui is Panel)
                {
                    this.toggleChildControlState(ui, pEnabled);
                }

                if (ui is ContentControl) //GroupBox muss auch DIREKT geprüft werden (evtl nochmal)
                {
                    this.toggleChildControlState((ui as ContentControl).Content as DependencyObject, pEnabled);
                }
            }
            #endregion
        }


        private void cmbMarker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Acts only on the loaded marker box while SelectedIndex reads 0. If the change
            // reports the first item removed and another added, for example item 0 removed and
            // item 3 added, the first item is selected again.
            if (sender== this.cmbMarker && this.cmbMarker.SelectedIndex == 0 && cmbMarker.IsLoaded)
            {
                if(e.RemovedItems.Count> 0 && e.AddedItems.Count> 0
                    && cmbMarker.Items.IndexOf(e.RemovedItems[0]) ==  0 && cmbMarker.Items.IndexOf(e.AddedItems[0]) !=  0)
                {
                    cmbMarker.SelectedItem = cmbMarker.Items[0];
                }    
            }
        }
        #endregion

    }
}
