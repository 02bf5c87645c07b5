/*
 * Holds an editable copy of each channel's start formula and the rule that combines them.
 * AddFormulaSettings fills the list from ChannelSettings one channel at a time, and
 * StoreFormulaSettings writes an entry back into a ChannelSettings matched by channel number. Copy
 * and the copy constructor build a duplicate whose channel entries are separate objects, so
 * editing one copy leaves the other unchanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SydaTia;

namespace Obbera.Page
{
    /// <summary>
    /// The start formulas of the channels and how they combine (FormulaCombinationSelectedIndex:
    /// 0 all must hold, 1 any one).
    /// </summary>
    public class VMFormulaSettings
    {
        public VMFormulaSettings()
        {
            VmFormulaChannelSettings = new ObservableCollection<VMFormulaChannelSettings>();
        }

        public VMFormulaSettings(VMFormulaSettings source)
            : this()
        {
            // Copy clears the list before filling it, so it relies on this() having created the
            // list first.
            Copy(source);
        }

        public IList<VMFormulaChannelSettings> VmFormulaChannelSettings { get; private set; }

        public int FormulaCombinationSelectedIndex { get; set; }

        public void ClearFormulaSettings()
        {
            VmFormulaChannelSettings.Clear();
        }

        /// <summary>
        /// FormulaUnit is taken from the channel unit rather than cs.FormulaUnit, and DisplayNumber
        /// stays 0. Adding the same channel number twice makes two entries, and
        /// StoreFormulaSettings then uses the first of them.
        /// </summary>
        public void AddFormulaSettings(ChannelSettings cs, int channelNumber)
        {
            VmFormulaChannelSettings.Add(new VMFormulaChannelSettings()
            {
                IsAvailable = cs.Active,
                Number = channelNumber,
                Name = cs.Name,
                FormulaIsEnabled = cs.FormulaIsEnabled,
                FormulaOperatorSelectedIndex = cs.FormulaOperatorSelectedIndex,
                FormulaValue = cs.FormulaValue,
                FormulaUnit = cs.ChannelUnit
            });
        }

        /// <summary>
        /// Writes the formula of channel channelNumber into cs; a channel without one is left as
        /// it is.
        /// </summary>
        public void StoreFormulaSettings(ChannelSettings cs, int channelNumber)
        {
            VMFormulaChannelSettings fcs = VmFormulaChannelSettings.FirstOrDefault(a => a.Number == channelNumber);
            if (fcs != null)
            {
                // Marks the formula as defined in cs, even when cs had no formula before this
                // call.
                cs.FormulaIsDefined = true;
                cs.FormulaIsEnabled = fcs.FormulaIsEnabled;
                cs.FormulaOperatorSelectedIndex = fcs.FormulaOperatorSelectedIndex;
                cs.FormulaValue = fcs.FormulaValue;
                cs.FormulaUnit = fcs.FormulaUnit;
            }
        }

        public void Copy(VMFormulaSettings source)
        {
            FormulaCombinationSelectedIndex = source.FormulaCombinationSelectedIndex;
            // Clearing first means a repeated Copy replaces the entries instead of appending to
            // them.
            VmFormulaChannelSettings.Clear();
            foreach (VMFormulaChannelSettings fcs in source.VmFormulaChannelSettings)
            {
                VmFormulaChannelSettings.Add(fcs.Copy());
            }
        }
    }
}
