/*
 * Combo box whose GraphicWidth dependency property follows its actual width less 35
 * device-independent pixels. The value is recalculated on resize and when the drop-down opens or
 * closes, and PropertyChanged is raised for each change made through the property wrapper.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Obbera.Page
{
    public class ObberaComboBoxWitGraphic : ComboBox, INotifyPropertyChanged
    {
        /// <summary>
        /// Only assignments through this setter raise PropertyChanged. Values written to
        /// GraphicWidthProperty directly, for example by a binding, do not.
        /// </summary>
        public double GraphicWidth
        {
            get { return (double)GetValue(GraphicWidthProperty); }
            set
            {
                SetValue(GraphicWidthProperty, value);
                OnControlPropertyChanged("GraphicWidth");
            }
        }

        public static readonly DependencyProperty GraphicWidthProperty = DependencyProperty.Register("GraphicWidth", typeof(double), typeof(ObberaComboBoxWitGraphic), null); 


        public ObberaComboBoxWitGraphic()
        {
            // Before the first layout pass ActualWidth is 0, so the value starts at 0.
            GraphicWidth = this.ActualWidth;

            this.SizeChanged += (o, arg) =>
            {
                // Resizes while the list is open are ignored until it opens or closes again. A
                // width of 200 gives 165.
                if (this.IsDropDownOpen) return;

                GraphicWidth = this.ActualWidth - 35;
            };

            this.DropDownOpened += (o, arg) =>
            {
                GraphicWidth = this.ActualWidth - 35;
            };

            this.DropDownClosed += (o, arg) =>
            {
                GraphicWidth = this.ActualWidth - 35;
            };

        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnControlPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
