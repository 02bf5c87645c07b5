/*
 * Defines value-type records that group everything describing an emulated logger: program,
 * configuration and instrument data, five sockets and five formulas. Being structs, they are
 * copied on assignment, so changing a nested field through a copy leaves the source unchanged.
 */
using System;

namespace HAL_Logger
{
    /// <summary>
    /// Sockets and formulas each sit in five fixed named fields numbered 0 to 4, so code reaching
    /// one by index has to map the number to the field itself.
    /// </summary>
    public struct EmulationInfoStruct
    {
        /// <summary>
        /// Left unset, this and the other string fields default to null, not empty.
        /// </summary>
        public string DeviceTypesHint;
        public structProg Prog;
        public structConf Conf;
        public structInstrument Instrument;
        public structSocket Socket0;
        public structSocket Socket1;
        public structSocket Socket2;
        public structSocket Socket3;
        public structSocket Socket4;
        public structFormula Formula0;
        public structFormula Formula1;
        public structFormula Formula2;
        public structFormula Formula3;
        public structFormula Formula4;
    }

    public struct structProg
    {
        public string ChannelName;
        public string Comments;
        public string DeliveryAdress;
        /// <summary>
        /// Formulas, like several object fields below, is untyped, so readers must cast to whatever
        /// the filling code stored.
        /// </summary>
        public object Formulas;
        public int FormulaAllAndorOr;
        public int FormulaCount;
        public int HasInterval2;
        public int Interval;
        public int Interval2;
        public float LowerLimit;
        public int LowerLimitSet;
        public short MaxChannelNameLen;
        public short MaxCommentsLen;
        public short MaxDeliveryAdressLen;
        public short MaxTitleLen;
        public int MeasInterval;
        public int NrOfReadings;
        public T177ALib._TStartCond StartCondition;
        /// <summary>
        /// A default-initialized struct holds DateTime.MinValue here.
        /// </summary>
        public DateTime StartTime;
        public T177ALib._TStopCond StopCondition;
        public string Title;
        public float UpperLimit;
        public int UpperLimitSet;

    }

    public struct structConf
    {
        public short BatType;
        public int Display;
        public short HumUnit;
        public int LedAlert;
        public int LedOn;
        public short PresUnit;
        public int TempCorF;
    }

    public struct structInstrument
    {
        public int ActivateMeasureMode;
        public int ActMemCount;
        public int BatIsChanged;
        public short BatRemaining;
        public string BatType;
        public object ChannelAdjustments;
        public object Configuration;
        public int HumRForRH;
        public int IsScaled;
        public short MaxPasswordLen;
        public int MemMax;
        public int Mode;
        public short NumAltBatTypes;
        public short NumAltOpTemps;
        public string Password;
        public object Program;
        public object Sockets;
        public int TempCorF;
        public DateTime Time;
        public string Type;
        public string VerFw;
    }

    public struct structSocket
    {
        public string CurrentProbe;
        public float LowerLimit;
        public short MaxNameLen;
        public string Name;
        public int NumAltProbes;
        public int Number;
        public int ScaledNumDecimals;
        public int ScaledUnitId;
        public double ScalingGradient;
        public double ScalingOffset;
        public int TypeCode;
        public float UpperLimit;
    }

    public struct structFormula
    {
        /// <summary>
        /// Held as free text, so no set of allowed comparators is enforced by this struct.
        /// </summary>
        public string Comparator;
        public int Enabled;
        public short Number;
        public float Value;
    }
}
