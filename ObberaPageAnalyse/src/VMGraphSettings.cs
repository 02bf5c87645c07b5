/*
 * Per-channel graph settings that a chart view binds to: channel, legend, colour, line width, line
 * style, marker, limits and y-axis range. Most channel-related setters store the value and then
 * pass the whole object to Presenter.AddObberaGraphSettingsView_PropertyChanged instead of raising
 * PropertyChanged. For that reason Presenter must be assigned before any of those setters runs.
 * Combo-box positions are turned into drawing values inside the setters: width becomes index plus
 * one, line style becomes a DashStyle and marker becomes a MarkerType. The colour and y-axis range
 * properties raise PropertyChanged instead and never touch the presenter.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using SydaTia;

namespace Obbera.Page
{
    public class VMGraphSettings : ViewModelBase
    {
        /// <summary>
        /// Colour names handed out by GetPredefinedColor by position, so position 2 gives "Green".
        /// </summary>
        private static string[] _predefinedColors = { "Blue", "Red", "Green", "DarkOrange", "Orchid", "DarkSlateGray", "DarkKhaki", "DeepSkyBlue" };
        private Random aRandom = new Random();

        /// <summary>
        /// Set only by the constructor and exposed read-only through ID.
        /// </summary>
        private Guid _id;

        private string _selectedChannel;
        public IPresenterAnalyse Presenter { get; set; }
        public ObservableCollection<string> Channels { get; private set; }
        /// <summary>
        /// The setter calls Presenter without a null check, so setting it while Presenter is null
        /// throws NullReferenceException. The same holds for Legend, ChannelIsActivated, ShowLimits
        /// and the three index setters.
        /// </summary>
        public string SelectedChannel
        {
            get { return _selectedChannel; }
            set
            {
                _selectedChannel = value;
                Presenter.AddObberaGraphSettingsView_PropertyChanged(this);
            }
        }
        public int Index { get; set; }

        /// <summary>
        /// A System.Drawing colour that this class does not keep in step with C1ChartColor.
        /// </summary>
        public System.Drawing.Color ChartColor { get; set; }
        private Color _c1ChartColor;
        public Color C1ChartColor
        {
            get { return _c1ChartColor; }
            set {
                // Fully transparent black (all ARGB bytes zero, which is also default(Color)) is
                // read as "no colour". The setter then assigns a random opaque colour through the
                // property itself, so that colour is stored by the else branch and PropertyChanged
                // fires twice.
                if (value == System.Windows.Media.Color.FromArgb(0, 0, 0, 0))
                {
                    C1ChartColor = GetRandomColor();
                }
                else
                {
                    _c1ChartColor = value;
                }
                OnPropertyChanged("C1ChartColor");
            }
        }

        /// <summary>
        /// Only the upper bound is checked: index 8 or above returns an empty string, while a
        /// negative index reaches the array access and throws IndexOutOfRangeException.
        /// </summary>
        public string GetPredefinedColor(int index)
        {
            if (index < _predefinedColors.Length)
            {
                return _predefinedColors[index];
            }
            return "";
        }
        private Color GetRandomColor()
        {
            // Random.Next excludes its upper bound, so each channel is between 50 and 199. FromRgb
            // sets alpha to 255, so the result is never the transparent value that triggers
            // replacement.
            return Color.FromRgb((byte)aRandom.Next(50, 200), (byte)aRandom.Next(50, 200), (byte)aRandom.Next(50, 200));
        }

        private string _legend;

        public string Legend
        {
            get { return _legend; }
            set
            {
                _legend = value;
                Presenter.AddObberaGraphSettingsView_PropertyChanged(this);
            }
        }
        public string Titel { get; set; }
        public string Activated { get; set; }

        /// <summary>
        /// The field initializer bypasses the setter, so no presenter call happens at construction.
        /// </summary>
        private bool _channelIsActivated = true;
        public bool ChannelIsActivated
        {
            get { return _channelIsActivated; }
            set
            {
                _channelIsActivated = value;
                Presenter.AddObberaGraphSettingsView_PropertyChanged(this);
            }
        }

        public string TitelLegend { get; set; }
        public string TitelMarker { get; set; }
        public string TitelCheckbox { get; set; }

        public ObservableCollection<System.Windows.Shapes.Line> LinesWidth { get; private set; }
        private int _selectedLineWidthIndex;
        public int SelectedLineWidthIndex
        {
            get { return _selectedLineWidthIndex; }
            set
            {
                _selectedLineWidthIndex = value;
                // The width is set before the presenter is notified, so the presenter reads the
                // new value; index 0 gives width 1 and index 2 gives width 3.
                SelectedLineWidth = _selectedLineWidthIndex + 1;
                Presenter.AddObberaGraphSettingsView_PropertyChanged(this);
            }
        }

        public int SelectedLineWidth { get; set; }

        public ObservableCollection<System.Windows.Shapes.Line> LinesArt { get; private set; }
        private int _selectedLineArtIndex;
        public int SelectedLineArtIndex
        {
            get { return _selectedLineArtIndex; }
            set
            {
                _selectedLineArtIndex = value;
                // Positions 0 to 4 map to Solid, Dash, Dot, DashDot and DashDotDot. Any other
                // value falls back to Solid, while the raw index is still stored and returned by
                // the getter.
                switch (_selectedLineArtIndex)
                {
                    case 0:
                        SelectedLineArt = DashStyle.Solid;
                        break;
                    case 1:
                        SelectedLineArt = DashStyle.Dash;
                        break;
                    case 2:
                        SelectedLineArt = DashStyle.Dot;
                        break;
                    case 3:
                        SelectedLineArt = DashStyle.DashDot;
                        break;
                    case 4:
                        SelectedLineArt = DashStyle.DashDotDot;
                        break;
                    default:
                        SelectedLineArt = DashStyle.Solid;
                        break;
                }
                Presenter.AddObberaGraphSettingsView_PropertyChanged(this);
            }
        }
        public DashStyle SelectedLineArt { get; set; }


        private int _selectedMarkerIndex;
        public int SelectedMarkerIndex
        {
            get { return _selectedMarkerIndex; }
            set
            {
                _selectedMarkerIndex = value;
                // Positions 0 to 7 map to None, Dot, Square, Cross, Diamond, Star, Triangle and
                // Hexagon. Any other value gives None, and MarkerType is set before the presenter
                // call.
                switch (_selectedMarkerIndex)
                {
                    case 0:
                        MarkerType = MarkerType.None;
                        break;
                    case 1:
                        MarkerType = MarkerType.Dot;
                        break;
                    case 2:
                        MarkerType = MarkerType.Square;
                        break;
                    case 3:
                        MarkerType = MarkerType.Cross;
                        break;
                    case 4:
                        MarkerType = MarkerType.Diamond;
                        break;
                    case 5:
                        MarkerType = MarkerType.Star;
                        break;
                    case 6:
                        MarkerType = MarkerType.Triangle;
                        break;
                    case 7:
                        MarkerType = MarkerType.Hexagon;
                        break;
                    default:
                        MarkerType = MarkerType.None;
                        break;
                }
                Presenter.AddObberaGraphSettingsView_PropertyChanged(this);
            }
        }
        public MarkerType MarkerType { get; set; }

        private bool _showLimits;
        public bool ShowLimits
        {
            get { return _showLimits; }
            set
            {
                _showLimits = value;
                Presenter.AddObberaGraphSettingsView_PropertyChanged(this);
            }
        }

        public string YAxis { get; set; }
        public string AutomaticScaling { get; set; }
        public string MinValueText { get; set; }
        public string MaxValueText { get; set; }

        private bool _automatic;
        public bool Automatic
        {
            get { return _automatic; }
            set
            {
                // Manual is derived from the same field, so both names are raised; otherwise a
                // binding to Manual would keep its old value.
                _automatic = value;
                OnPropertyChanged("Automatic");
                OnPropertyChanged("Manual");
            }
        }
        public bool Manual
        {
            get { return !_automatic; }
        }

        private double _minValue;
        public double MinValue
        {
            get { return _minValue; }
            set
            {
                // The range limits are stored as given without comparing them to each other, and
                // they only raise PropertyChanged, so they can be set before Presenter exists.
                _minValue = value;
                OnPropertyChanged("MinValue");
            }
        }

        private double _maxValue;
        public double MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                OnPropertyChanged("MaxValue");
            }
        }


        /// <summary>
        /// Collections start empty. Automatic is set through its property, so Manual reads false
        /// and both notifications fire. No presenter-calling setter runs here, so construction
        /// works while Presenter is still null.
        /// </summary>
        public VMGraphSettings(Guid id)
        {
            _id = id;

            this.Channels = new ObservableCollection<string>();

            this.LinesWidth = new ObservableCollection<System.Windows.Shapes.Line>();
            this.LinesArt = new ObservableCollection<System.Windows.Shapes.Line>();

            Automatic = true;
        }

        public Guid ID { get { return _id; } }
    }
}
