/*
 * Maps a logger family name to its configuration controls and wraps them in a new
 * ObberaPageConfiguration, so each call creates fresh controls. Families that share controls fall
 * through to the same case.
 */
using System;

namespace Obbera.Page
{
    /// <summary>
    /// The configuration view of a logger family holds that family's configuration controls;
    /// the 580 shares those of the 174, the 174-2024 those of the 174-2010.
    /// </summary>
    public class ObberaPageConfigurationFactory : IObberaPageConfigurationFactory
    {
        public IObberaPageConfiguration GetView(string deviceFamilyType)
        {
            IObberaTabItemDeviceOperation tabItem;
            switch (deviceFamilyType)
            {
                case "obbera 174":
                // The 580 gets the 174 controls; ObberaPageConfiguration still shows the
                // clear-memory button for it by its family name.
                case "obbera 580":
                    tabItem = new ObberaTabItemDeviceOperation_174();
                    break;
                case "obbera 174-2010":
                case "obbera 174-2024":
                    tabItem = new ObberaTabItemDeviceOperation_174_2010();
                    break;
                case "obbera 175/176":
                    tabItem = new ObberaTabItemDeviceOperation_175_176();
                    break;
                case "obbera 175/177":
                    tabItem = new ObberaTabItemDeviceOperation_175_177();
                    break;
                default:
                    // Any other name throws, null included; matching is exact and case-sensitive,
                    // so "Obbera 174" fails.
                    throw new ArgumentException("No configuration view for " + deviceFamilyType);
            }
            return new ObberaPageConfiguration(deviceFamilyType, tabItem);
        }
    }
}
