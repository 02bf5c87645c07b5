/*
 * Holds one channel's description: name, precision, value type, unit and a lower/upper limit pair
 * with a validity flag. The Type and Unit setters demand non-null values, and the constructor
 * assigns through those setters, so their checks also apply on construction.
 */
using System;
using log4net;
using NValidate.Framework;
using SydaTia;

namespace TeldaNor
{
    public class Channel : IChannel
    {
        private string mName;

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        private int mPrecision;

        public int Precision
        {
            get { return mPrecision; }
            set { mPrecision = value; }
        }

        private Type mType;

        public Type Type
        {
            get { return mType; }
            set
            {
                Demand.That(value, "value for Type").IsNotNull();
                mType = value;
            }
        }

        private Unit mUnit;

        public Unit Unit
        {
            get { return mUnit; }
            set
            {
                Demand.That(value, "value for Unit").IsNotNull();
                mUnit = value;
            }
        }

        public bool LimitsAreValid { get; set; }

        public double LowerLimit { get; set; }

        public double UpperLimit { get; set; }

        /// <summary>
        /// Precision always starts at 0. Name and limits are stored without checks, and
        /// LimitsAreValid is kept as passed rather than derived from the bounds.
        /// </summary>
        public Channel(string name, Type type, Unit unit, bool limitsAreValid, double lowerLimit, double upperLimit)
        {
            Demand.That(type, "type").IsNotNull();
            Name = name;
            Type = type;
            Unit = unit;
            Precision = 0;
            LimitsAreValid = limitsAreValid;
            LowerLimit = lowerLimit;
            UpperLimit = upperLimit;
        }
    }
}
