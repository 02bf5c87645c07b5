/*
 * Shows a progress window that background work drives through IProgressContext. Each progress,
 * status and close request is marshalled onto the window's dispatcher, and callers poll Canceled
 * to learn that Cancel was clicked. Clicking Cancel only sets a flag and disables the button.
 * Hiding the window resets the flag, the button, the bar value and any running animation, so the
 * same dialog can be shown again. IsSelfIncreasing replaces reported values with an endless
 * back-and-forth animation.
 */
using System;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using SydaTia;
using ObberaControlLibrary;

namespace Obbera.Page
{
   /// <summary>
   /// Interaktionslogik für progressDialog1.xaml
   /// </summary>
   public partial class progressDialog1 : ObberaWindow, IProgressContext
   {
      private bool _canceled;
      /// <summary>
      /// The timer starts disabled, and its Elapsed handler adds one to the bar value through the
      /// dispatcher.
      /// </summary>
      private System.Timers.Timer _timer = new System.Timers.Timer ();
      private bool _selfIncreasing;

      public progressDialog1 ()
      {
         InitializeComponent ( );
         btnCancel.Content = Localize.GetText ( "Cancel" );
         btnCancel.Click += new RoutedEventHandler ( CancelButton_Click );
         IsVisibleChanged += new DependencyPropertyChangedEventHandler ( progressDialog1_IsVisibleChanged );
         _timer.Enabled = false;
         _timer.Elapsed += new ElapsedEventHandler ( _timer_Elapsed );
      }

      public bool Canceled
      {
         get
         {
            return _canceled;
         }
      }

      public bool IsCancelButtonVisible
      {
         get { return btnCancel.IsVisible; }
         // Hidden rather than Collapsed keeps the button's layout space reserved.
         set { if ( value ) btnCancel.Visibility = Visibility.Visible; else btnCancel.Visibility = Visibility.Hidden; }
      }

      public bool IsSelfIncreasing
      {
         get { return _selfIncreasing; }
         set
         {
            _selfIncreasing = value;
            if ( value )
            {
               // Animates Value from 0 to 100 over two seconds, then back down because AutoReverse
               // is set, repeating forever.
               var anim = new DoubleAnimation (
                  0, 100, TimeSpan.FromSeconds ( 2 ) );
               anim.RepeatBehavior = RepeatBehavior.Forever;
               anim.AutoReverse = true;
               progressBar1.BeginAnimation ( ProgressBar.ValueProperty, anim );
            }
            else
            {
               // Passing null removes the animation, so later local assignments to Value take
               // effect again.
               progressBar1.BeginAnimation( ProgressBar.ValueProperty, null );
            }
         }
      }

      void progressDialog1_IsVisibleChanged ( object sender, DependencyPropertyChangedEventArgs e )
      {
         // Only the change to invisible resets state; becoming visible leaves it untouched.
         if ( !(bool)e.NewValue )
         {
            btnCancel.IsEnabled = true;
            _canceled = false;
            progressBar1.Value = 0;
            IsSelfIncreasing = false;
         }
      }

      private void CancelButton_Click ( object sender, RoutedEventArgs e )
      {
         // The flag is only exposed through Canceled, and nothing here stops the running work.
         _canceled = true;
         btnCancel.IsEnabled = false;
      }

      #region IProgressContext Members

      public void UpdateProgress ( double progress )
      {
         // The value is queued asynchronously, and the following Invoke at the same priority runs
         // after it. The caller then blocks until that layout pass has run, which lets the bar
         // repaint before the work continues.
         Dispatcher.BeginInvoke ( DispatcherPriority.Input,
            new SendOrPostCallback ( delegate ( object param )
            {
               progressBar1.SetValue ( ProgressBar.ValueProperty, progress );
            } ), null );
         Dispatcher.Invoke ( DispatcherPriority.Input, new SendOrPostCallback ( delegate ( object param )
         {
            UpdateLayout();
         } ), null );
      }

      public void UpdateProgressBackground(double progress)
      {
         Dispatcher.BeginInvoke ( DispatcherPriority.Input,
           new SendOrPostCallback ( delegate ( object param )
           {
              progressBar1.SetValue ( ProgressBar.ValueProperty, progress );
           } ), null );
         // Unlike UpdateProgress, both calls are queued and the caller never waits. The layout
         // pass at Send priority may run before the value change queued at Input.
         Dispatcher.BeginInvoke ( DispatcherPriority.Send, new SendOrPostCallback ( delegate ( object param )
         {
            UpdateLayout ( );
         } ), null );
      }

      public void UpdateStatus ( string status )
      {
         Dispatcher.BeginInvoke ( DispatcherPriority.Input,
            new SendOrPostCallback ( delegate ( object param )
            {
               StatusText.SetValue ( TextBlock.TextProperty, status );
            } ), null );
      }

      public void Finish ()
      {
         // Background priority lets pending Input-priority progress and status updates run before
         // the window closes.
         Dispatcher.BeginInvoke ( DispatcherPriority.Background, new System.Threading.SendOrPostCallback ( delegate ( object param )
         {
            Close();
         } ), null );
      }

      #endregion

      private void ObberaWindow_Activated ( object sender, EventArgs e )
      {
         // Owner must be set. For example, owner Left 100 and Width 800 with a dialog Width of 400
         // gives Left 100 + 400 - 100 = 400, and Top lands two thirds down the owner.
         Left = Owner.Left + (Owner.Width / 2) - (Width / 4);
         Top = Owner.Top + (Owner.Height / 1.5);
         progressBar1.Value = 0;
         BringIntoView();
      }

      void _timer_Elapsed ( object sender, ElapsedEventArgs e )
      {
         Dispatcher.Invoke( DispatcherPriority.Input, new SendOrPostCallback( delegate ( object param )
         {
            // Runs on the UI thread, so reading the bar value and passing that value plus one is
            // consistent.
            UpdateProgress ( progressBar1.Value + 1 );
         } ), null );
      }
   }
}
