using System;
using System.Globalization;
using System.Windows.Data;

namespace Obbera.Page
{
    /// <summary>
    /// Binds a radio button's IsChecked to an enum property: checked when the property holds the
    /// value named by the parameter; checking it writes that value.
    /// </summary>
    public class EnumMatchConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && Enum.Parse(value.GetType(), (string)parameter).Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true.Equals(value) ? Enum.Parse(targetType, (string)parameter) : Binding.DoNothing;
        }
    }

    /// <summary>
    /// Binds a radio group's CheckedIndex to an enum property. The parameter names the values in
    /// button order, comma separated; "A|B" lets several values check one button, of which the
    /// first is written back.
    /// </summary>
    public class IndexToEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string[] items = ((string)parameter).Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                foreach (string name in items[i].Split('|'))
                {
                    if (Enum.Parse(value.GetType(), name).Equals(value))
                        return i;
                }
            }
            return -1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string[] items = ((string)parameter).Split(',');
            int index = (int)value;
            if (index < 0 || index >= items.Length)
                return Binding.DoNothing;
            return Enum.Parse(targetType, items[index].Split('|')[0]);
        }
    }
}
