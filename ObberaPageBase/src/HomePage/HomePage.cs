/*
 * Home page of the application, a WeltaVia that hands itself to HomeModule during Init; the
 * PresenterHome built there calls back SetModel and SetPresenter and fills the localized button
 * captions. AddShortcuts stores each shortcut button's target page in its Tag by looking the page
 * up through PageManager. Hovering a tagged button previews that page in FramePreview with a
 * grow-and-fade animation, clicking shows it, and loading the page or leaving any shortcut button
 * puts one shared InnerHomePage back into the preview frame.
 */
using Base = SydaTia;
using SydaTia;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Windows.Media.Animation;

namespace Obbera.Page.HomePage
{
    /// <summary>
    /// Interaktionslogik für HomePage.xaml
    /// </summary>
    public partial class HomePage : WeltaVia, IHomePage
    {
        private InnerHomePage _innerHomepage;
        private Frame appFrame;
        private IPresenterHome _presenter;
        private PreviewAnimation previewAnimation;

        public override string PageName
        {
            get
            {
                return "Homepage";
            }
        }
        public override string LocalizedName
        {
            get
            {
                return Base.Localize.GetText("ButtonHome");
            }
        }
        public override CategoryName CategoryName
        {
            get { return CategoryName.System; }
        }

        public System.Windows.Controls.Frame AppFrame
        {
            get { return appFrame; }
            set { appFrame = value; }
        }

        public override bool IsAbstract
        {
            get { return false; }
        }

        /// <summary>
        /// Calls SetView whatever base.Init returned, so the presenter and view model exist even
        /// when the page ends up not being added; PageManager sets this page's PageManager only
        /// after Init succeeds, so shortcut lookups cannot happen here.
        /// </summary>
        public override bool Init()
        {
            bool returnvalue;
            returnvalue = base.Init();
            Page.HomeModule.GetInstance().SetView(this);
            return returnvalue;
        }

        public override void Show()
        {
            base.Show();
            this.VerticalAlignment = VerticalAlignment.Stretch;
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
        }

        public HomePage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates PreviewViewBox and CanvasPreview that
            // the animation holds for the page's lifetime.
            previewAnimation = new PreviewAnimation(this.PreviewViewBox,this.CanvasPreview);
        }

        /// <summary>
        /// Needs PageManager set and the named pages already loaded; the first name that is not
        /// found throws, and the buttons after it keep a null Tag and stay inert.
        /// </summary>
        public void AddShortcuts()
        {
            AttachPage(ButtonDeviceConnect, "ConnectDevice");
            AttachPage(ButtonSettingsStatus, "Status");
            AttachPage(ButtonAnalyzeImport, "Import");
            AttachPage(ButtonDeviceSettings, "Configuration");
        }

        private void AttachPage(ObberaControlLibrary.ObberaMainPageButton button, string pageName)
        {
            WeltaVia page = PageManager.Page(pageName);
            if (page != null)
                button.Tag = page;
            else
                throw new PageNotFoundException(pageName);
        }

        /// <summary>
        /// Buttons whose Tag was never set do nothing; otherwise the tagged page previews itself
        /// into FramePreview's navigation service before the viewbox animation restarts.
        /// </summary>
        private void button_MouseEnter(object sender, RoutedEventArgs e)
        {
            if (((Button)sender).Tag == null)
                return;

            ((WeltaVia)((Button)sender).Tag).Preview(FramePreview.NavigationService);
            previewAnimation.DoAnimate();
        }

        /// <summary>
        /// An untagged button does nothing on click, the same rule the hover handler keeps.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
                return;
            if (((Button)sender).Tag == null)
                return;

            ((WeltaVia)((Button)sender).Tag).Show();
        }

        /// <summary>
        /// Creates the InnerHomePage only once, shared with HomePage_Loaded; its DataContext is
        /// copied at creation, so a later SetModel does not reach it.
        /// </summary>
        private void buttonAll_MouseLeave(object sender, RoutedEventArgs e)
        {
            if (_innerHomepage == null)
            {
                _innerHomepage = new InnerHomePage();     
                _innerHomepage.DataContext = DataContext;
            }
            FramePreview.NavigationService.Navigate(_innerHomepage);
        }

        private void HomePage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_innerHomepage == null)
                {
                    _innerHomepage = new InnerHomePage();
                    _innerHomepage.DataContext = DataContext;
                }
                FramePreview.NavigationService.Navigate(_innerHomepage);
            }
            catch (Exception)
            {
                // Rethrows the same exception with its original stack trace, so the try block
                // changes no behaviour.
                throw;

            }
        }

        /// <summary>
        /// Called by PresenterHome with its VMHome, so the XAML bindings on this page read the
        /// localized captions.
        /// </summary>
        public void SetModel(IViewModel model)
        {
            this.DataContext = model;
        }

        public void SetPresenter(IPresenter presenter)
        {
            _presenter = (IPresenterHome)presenter;
        }

        private class PreviewAnimation
        {
            private Grid ContainerGrid;
            private Viewbox AnimatedViewbox;
            private DoubleAnimation widthAnimation = new DoubleAnimation();
            private DoubleAnimation heightAnimation = new DoubleAnimation();
            private DoubleAnimation opacityAnimation = new DoubleAnimation();

            internal PreviewAnimation(Viewbox viewbox, Grid grid)
            {
                AnimatedViewbox = viewbox;
                ContainerGrid = grid;
            }

            /// <summary>
            /// Each call restarts width and height from 0 to the grid's current size and opacity
            /// from 0 to 1 over 0.3 s, replacing any animation still running; for a 400 by 300 grid
            /// the viewbox grows from 0 by 0 to 400 by 300. Before layout ActualWidth and
            /// ActualHeight are 0, so the viewbox stays empty.
            /// </summary>
            internal void DoAnimate()
            {
                widthAnimation.From = heightAnimation.From = opacityAnimation.From = 0.0;
                widthAnimation.Duration = heightAnimation.Duration = opacityAnimation.Duration = new Duration(TimeSpan.Parse("0:0:0.3"));

                // Grows to the grid's laid-out size; the grid sets no Width or Height of its own.
                widthAnimation.To = ContainerGrid.ActualWidth;
                heightAnimation.To = ContainerGrid.ActualHeight;
                opacityAnimation.To = 1.0;

                AnimatedViewbox.BeginAnimation(Viewbox.WidthProperty, widthAnimation);
                AnimatedViewbox.BeginAnimation(Viewbox.HeightProperty, heightAnimation);
                AnimatedViewbox.BeginAnimation(Viewbox.OpacityProperty, opacityAnimation);
            }
        }
    }
}
