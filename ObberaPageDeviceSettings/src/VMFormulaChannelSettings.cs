namespace Obbera.Page
{
    /// <summary>
    /// The start formula of one channel: start when the value is below (operator 0) or above
    /// (operator 1) FormulaValue.
    /// </summary>
    public class VMFormulaChannelSettings
    {
        public bool IsAvailable { get; set; }
        public int Number { get; set; }
        public string Name { get; set; }
        public bool FormulaIsEnabled { get; set; }
        public int FormulaOperatorSelectedIndex { get; set; }
        public double FormulaValue { get; set; }
        public string FormulaUnit { get; set; }
        public int DisplayNumber { get; set; }

        public VMFormulaChannelSettings Copy()
        {
            return (VMFormulaChannelSettings)MemberwiseClone();
        }
    }
}
