/*
 * Converts between logger-side values and view-model values for channel settings: unit codes,
 * threshold clamping, an input mask derived from a threshold range, and whole channel settings in
 * both directions. ReadChannelSettings builds a VMChannelSettings from a ChannelSettings using the
 * clamp and mask helpers. StoreChannelSettings copies the edited values back into a new
 * ChannelSettings.
 */
using System;
using SydaTia;
using Obbera.Model;

namespace Obbera.Page
{
    public static class PresenterConverter
    {
        /// <summary>
        /// Converts a <see cref="Unit"/> to the corresponding int value
        /// in the logger.
        /// </summary>
        public static int TemperatureUnitToInt(Unit unit)
        {
            // Units are compared by Ordinal. Only Celsius (0) and Fahrenheit (1) map, and any
            // other unit throws ArgumentException.
            if (unit.Ordinal == Unit.DegreeCelsius.Ordinal)
            {
                return 0;
            }
            else if (unit.Ordinal == Unit.DegreeFahrenheit.Ordinal)
            {
                return 1;
            }
            else throw new ArgumentException();
        }

        /// <summary>
        /// Converts an int value corresponding to the IntUnit in the
        /// logger api to the corresponding <see cref="Unit"/>.
        /// </summary>
        public static Unit IntToTemperatureUnit(int loggerValue)
        {
            // Inverse of TemperatureUnitToInt; any value other than 0 or 1 throws.
            if (loggerValue == 0)
            {
                return Unit.DegreeCelsius;
            }
            else if (loggerValue == 1)
            {
                return Unit.DegreeFahrenheit;
            }
            else throw new ArgumentException();
        }

        private static int HumidityUnitToInt(HumidityUnit hum)
        {
            // Maps to 0, 1 or 2, and an unmatched value falls back to 0 instead of throwing.
            if (hum == HumidityUnit.RelativeHumidity)
            {
                return 0;
            } 
            else if (hum == HumidityUnit.AbsoluteHumidity)
            {
                return 1;
            }
            else if (hum == HumidityUnit.DewPoint)
            {
                return 2;
            }
            return 0;
        }

        private static int IntToHumidityUnit(int intUnit)
        {
            // Returns the enum's int value rather than the enum. Codes outside 0..2 fall back to
            // RelativeHumidity.
            if (intUnit == 0)
            {
                return (int)HumidityUnit.RelativeHumidity;
            }
            else if (intUnit == 1)
            {
                return (int)HumidityUnit.AbsoluteHumidity;
            }
            else if (intUnit == 2)
            {
                return (int)HumidityUnit.DewPoint;
            }
            return (int)HumidityUnit.RelativeHumidity;
        }

        /// <summary>
        /// checks if the <code>valueToCheck</code> is within the valid range
        /// specified by <code>minValue</code> and <code>maxValue</code>.
        /// </summary>
        /// <param name="valueToCheck">the value to check</param>
        /// <param name="minValue">the minimal valid value</param>
        /// <param name="maxValue">the maximal valid value</param>
        /// <returns>the valueToCheck if it is valid, the corresponding minValue or maxValue if the valueToCheck is out of range.</returns>
        public static double restrictValueToMinMax(double valueToCheck, double minValue, double maxValue)
        {
            // Example: (120, 0, 100) returns 100 and (-5, 0, 100) returns 0. If minValue exceeds
            // maxValue, the min check wins. A NaN input fails both checks and comes back
            // unchanged.
            if (valueToCheck < minValue)
            {
                return minValue;
            }
            else if (valueToCheck > maxValue)
            {
                return maxValue;
            }
            else
            {
                return valueToCheck;
            }
        }


        /// <summary>
        /// Initialize the (configurable) fields of the VMChannel with data from the logger api.
        /// </summary>
        /// <param name="channelSettings">the channel settings to copy to the view model</param>
        /// <param name="number">the number of the channel</param>
        /// <param name="tempIsC">whether temperatures are shown in degree Celsius</param>
        public static VMChannelSettings ReadChannelSettings(ChannelSettings channelSettings, int number, bool tempIsC)
        {
            VMChannelSettings channelVM = new VMChannelSettings();
            channelVM.TemperatureIsC = tempIsC;
            channelVM.Number = number;
            //Setting mean values
            channelVM.Name = channelSettings.Name;
            channelVM.NameText = Localize.GetText("ChannelName");

            // The editable bounds default to the channel's own range. Units whose text equals
            // either localized resource below are limited to 0..100 instead.
            double minValue = channelSettings.MinThreshold;
            double maxValue = channelSettings.MaxThreshold;
            if (channelSettings.ChannelUnit == Localize.GetText("unit_129"))
            {
                //Humidity unit:%
                minValue = 0;
                maxValue = 100;
            }
            else if (channelSettings.ChannelUnit == Localize.GetText("unit_3"))
            {
                //Humidity unit:%
                minValue = 0;
                maxValue = 100;
            }

            // Edit controls are reduced only for the unit matching this resource text.
            channelVM.ShowAllEditControls = channelSettings.ChannelUnit
                != Localize.GetText("unit_15");

            // Stored thresholds outside the bounds are pulled back in. For example, an upper
            // threshold of 150 on a 0..100 channel becomes 100.
            channelVM.UpperThreshold =
                restrictValueToMinMax((double)channelSettings.UpperThreshold, minValue, maxValue);
            channelVM.UpperThresholdText = Localize.GetText("UpperThreshold");
            channelVM.LowerThreshold =
                restrictValueToMinMax((double)channelSettings.LowerThreshold, minValue, maxValue);
            channelVM.LowerThresholdText = Localize.GetText("LowerThreshold");

            // The mask is derived from the channel's raw range, and then the next two lines
            // overwrite the bounds this call just set. A 0..100 channel therefore keeps the mask
            // of its raw range. Swapping this order would lose the 0..100 limits.
            SetTresholdMinMaxValues((float)channelSettings.MinThreshold, (float)channelSettings.MaxThreshold, 1, channelVM);
            channelVM.MaxThreshold = maxValue;
            channelVM.MinThreshold =  minValue;

            channelVM.IsTemperatureChannel = channelSettings.IsTemperatureChannel;
            channelVM.IsPressureChannel = channelSettings.IsPressureChannel;
            channelVM.ChannelUnit = channelSettings.ChannelUnit;
            channelVM.ProbeTypeText = Localize.GetText("ProbeType");

            channelVM.ProbeTempRangeInfos = channelSettings.ProbeTempRangeInfos;

            //Setting Probe Types
            channelSettings.ProbeType.ForEach(delegate(String s)
            {
                // Probe names are appended to the view model's existing list.
                channelVM.ProbeTypes.Add(s);
            });

            int i = 0;
            String abgeschaltet = Localize.GetText("switched_off");
            foreach (string s in channelSettings.ProbeType)
            {
                // The last matching probe sets the index. The localized switched-off entry also
                // matches when the active type holds the untranslated literal. With no match,
                // SelectedProbeTypeIndex keeps its previous value.
                if (s == channelSettings.ActiveProbeType || (s.Equals(abgeschaltet) && channelSettings.ActiveProbeType.Equals("abgeschaltet")))
                {
                    channelVM.SelectedProbeTypeIndex = i;
                }
                i++;
            }

            /// Channel-Active-State
            channelVM.Active = channelSettings.Active;

            return channelVM;
        }

        /// <summary>
        /// Stores the bounds and builds a mask whose first number is one more than the integer
        /// digits of the larger absolute bound, at most 11. A leading minus is added when the
        /// minimum is negative.
        /// </summary>
        public static void SetTresholdMinMaxValues(float minValue, float maxValue, int decimalPlaces, VMChannelSettings channelSettings)
        {
            channelSettings.MinThreshold = minValue;
            channelSettings.MaxThreshold = maxValue;

            var absMaxValue = Math.Max(Math.Abs(minValue), Math.Abs(maxValue));
            var mask = 1;
            // Example: for -40..125 the value goes 125 → 12.5 (mask 2) → 1.25 (3) → 0.125 (4). The
            // negative branch then yields "{double:-4.1:c}" for one decimal place.
            for (int i = 0; i < 10; i++)
            {
                mask++;
                absMaxValue = absMaxValue / 10;
                if (absMaxValue < 1)
                    break;
            }
            if (minValue >= 0)
                channelSettings.ThresholdMask = String.Format("{{double:{0}.{1}:c}}", mask, decimalPlaces);
            else
                channelSettings.ThresholdMask = String.Format("{{double:-{0}.{1}:c}}", mask, decimalPlaces);
        }

        /// <summary>
        /// Store the data from the <code>VMChannel</code> to its corresponding <code>Channel</code> in the logger.
        /// </summary>
        /// <param name="vmChannelSettings">the channel viewmodel.</param>
        public static ChannelSettings StoreChannelSettings(VMChannelSettings vmChannelSettings)
        {
            // Values are copied into a new object rather than into an existing one.
            ChannelSettings channelSettings = new ChannelSettings();

            channelSettings.Name = vmChannelSettings.Name;
            channelSettings.UpperThreshold = (float)vmChannelSettings.UpperThreshold;
            channelSettings.LowerThreshold = (float)vmChannelSettings.LowerThreshold;
            channelSettings.MaxThreshold = vmChannelSettings.MaxThreshold;
            channelSettings.MinThreshold = vmChannelSettings.MinThreshold;
            channelSettings.IsTemperatureChannel = vmChannelSettings.IsTemperatureChannel;

            channelSettings.ChannelUnit = vmChannelSettings.ChannelUnit;
            channelSettings.Active = vmChannelSettings.Active;

            /// Storing Probes
            if (vmChannelSettings.ProbeTypes.Count > 0)
            {
                // SelectedProbeTypeIndex must lie within ProbeTypes here, or the indexer throws.
                // With an empty list no probe data is written at all.
                channelSettings.ActiveProbeType = vmChannelSettings.ProbeTypes[vmChannelSettings.SelectedProbeTypeIndex];

                foreach (String s in vmChannelSettings.ProbeTypes)
                {
                    channelSettings.ProbeType.Add(s);
                }
            }

            return channelSettings;

        }

    }
}
