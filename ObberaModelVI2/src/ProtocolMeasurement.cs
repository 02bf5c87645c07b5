using Base = SydaTia;
namespace Obbera.Model
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    using Tcddka;
    using SydaTia;
    using TeldaNor;

    using NValidate.Framework;

    using log4net;

    /// <summary>
    /// Wraps one COM Protocol and caches its values, timestamps and non-numeric flags so reads do
    /// not go back to the COM object for each cell.
    /// </summary>
    public class ProtocolMeasurement : IMeasurement, IRefreshable
    {
        private static ILog Logger =
            LogManager.GetLogger(typeof(ProtocolMeasurement).FullName);

        /// <summary>
        /// Channels of the vi2-file
        /// </summary>
        private IList<Channel> _mChannels = null;

        /// <summary>
        /// Protocol by library
        /// </summary>
        private Protocol _mProtocol;

        /// <summary>
        /// Timestamps per row, converted to local time when the protocol stores UTC; filled by
        /// convertToLocalTimeArray.
        /// </summary>
        private DateTime[] _dateValueArray;

        /// <summary>
        /// Flat row-major values: the cell at row r, channel c is at index r * _numOfChannels + c.
        /// </summary>
        private double[] _measurementValueArray;

        /// <summary>
        /// Same layout as _measurementValueArray; true marks a cell whose value is not numeric.
        /// </summary>
        private bool[] _nonNumericArray;

        private int _numOfChannels;

        private int _numOfRows;
#region on demand measurement value calculations
        /// <summary>
        /// Contains measurement values seperated by channel
        /// (rows are represented as columns and columns as rows to speed up single channel reading).
        /// Outer list is equal to the number of channels, the inner arrays contain the number 
        /// of rows of this measurement. Nan is given to non-numeric values (see IsNonNumericArray).
        /// </summary>
        private List<double[]> _listMeasurementValueArrays;

        public DateTime[] DateArray
        {
            get { return this._dateValueArray; }
        }

        public double[] MeasurementValueArray
        {
            get { return this._measurementValueArray; }
        }
        
        /// <summary>
        /// delivers if a column at the given position contains a numeric or non numeric value.
        /// x values must be accessed like this:
        /// <example>
        ///      ProtocolMeasurement measurement = _modelIE.ImportFrom(fileName) as ProtocolMeasurement;
        ///      bool[] nonNumerics = measurement.IsNonNumericArray;
        ///      bool nonNumericNotInCol2 = nonNumerics[2 + o * measurement.NumberOfChannels];
        /// </example>
        /// </summary>
        public bool[] IsNonNumericArray
            { get { return this._nonNumericArray; } }

        /// <summary>
        /// Get the protocol, to which this ProtocolMeasurement points.
        /// </summary>
        public Protocol Protocol
        {
            get { return this._mProtocol; }
        }

        /// <summary>
        /// delivers all values in double representation in a convenient array
        /// </summary>
        public List<double[]> MeasurementValueArrayAsDoubleArrays
            { get { return this._listMeasurementValueArrays; } }


        /// <summary>
        /// Transposes the flat row-major array into one array per channel, rounded to 3 decimals.
        /// Example: with 2 channels and 3 rows, flat index 5 lands in channel 1, row 2.
        /// </summary>
        private void convertMeasurementValueArrayToDoubleArrays()
        {
            // Rebuilt on every call, so a Refresh replaces the arrays instead of reusing them.
            _listMeasurementValueArrays = new List<double[]>(_numOfChannels);
            for (int i = 0; i < _numOfChannels; i++)
            {
                // all channels have the same number of rows
                _listMeasurementValueArrays.Add(new double[_numOfRows]);
            }

            int resultArrayIndex = 0;

            // i steps by one whole row at a time, so i + j is the flat index of channel j in that
            // row.
            for (int i = 0; i < _numOfRows*_numOfChannels; i += _numOfChannels)
            {
                for (int j = 0; j < _numOfChannels; j++)
                {
                    // Non-numeric cells become NaN so callers can tell them apart from a real
                    // zero.
                    if (_nonNumericArray[i + j]) 
                    { 
                        _listMeasurementValueArrays[j][resultArrayIndex] = Double.NaN;
                    }
                    else
                    {
                        _listMeasurementValueArrays[j][resultArrayIndex] =  Math.Round(this._measurementValueArray[i + j], 3);
                    }
                }
                // resultArrayIndex counts rows and equals i / _numOfChannels.
                resultArrayIndex++;
            }
        }
        #endregion

        /// <summary>
        /// updates all values in the array in Date (in local time)
        /// </summary>
        private void convertToLocalTimeArray()
        {
            // Nothing is converted after DeleteProtocol has cleared the protocol.
            if (this._mProtocol != null)
            {
                this._dateValueArray = this._mProtocol.DateArray();
                // Only UTC protocols are shifted; local-time protocols keep the library values as
                // they are.
                if (this._mProtocol.IsUtc)
                {
                    if (this._dateValueArray != null)
                        for (int i = 0; i < this._dateValueArray.Length; i++)
                            this._dateValueArray[i] = this._dateValueArray[i].ToLocalTime();
                }
            }
        }
                


        #region IMeasurement Members

        /// <summary>
        /// Date and time of the first row in the protocol
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                // Empty protocols throw instead of reading row 0.
                if (this._mProtocol.NumRows > 0)
                {
                    var rawDate = this._mProtocol.get_Date(0);
                    // The raw library date is given the kind matching IsUtc but is not converted,
                    // unlike DateArray, so it can differ from DateArray[0].
                    return DateTime.SpecifyKind(rawDate, this._mProtocol.IsUtc ? DateTimeKind.Utc : DateTimeKind.Local);
                }
                else
                    throw new LoggerProtocolException("measurement seems to be empty");
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string DeliveryAdress
        {
            get
            {
                return this._mProtocol.DeliveryAdress;
            }
        }
        /// <summary>
        /// Date and time of the last row in the protocol
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                if (this._mProtocol.NumRows > 0)
                {
                    // Last row is NumRows - 1; the empty case is handled by the same check as
                    // StartTime.
                    var rawDate = this._mProtocol.get_Date(this._mProtocol.NumRows - 1);
                    return DateTime.SpecifyKind(rawDate, this._mProtocol.IsUtc ? DateTimeKind.Utc : DateTimeKind.Local);
                }
                else
                    throw new LoggerProtocolException("measurement seems to be empty");
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Device serial number
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return this._mProtocol.Ident;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public int NumberOfChannels
        {
            get { return this._numOfChannels; }
        }

        public int NumberOfRows
        {
            get { return this._numOfRows; }
        }

        #endregion

        /// <summary>
        /// Throws on a null protocol and loads all caches at once; InitChannels must still be
        /// called before GetMeasurand or GetChannel.
        /// </summary>
        public ProtocolMeasurement(Protocol protocol)
        {
            Demand.That(protocol,"protocol").IsNotNull();
            this._mProtocol = protocol;

            this.Refresh();
        }

        /// <summary>
        /// in case that something happens to the "measurement" - object in the library
        /// </summary>
        public void Refresh()
        {
            // Values are read before the dimensions; all caches must be refreshed together because
            // the index math depends on NumCols.
            this._measurementValueArray = this._mProtocol.ValArray();
            this.convertToLocalTimeArray();
            
            this._numOfChannels = this._mProtocol.NumCols;
            this._numOfRows = this._mProtocol.NumRows;
            this._nonNumericArray = this._mProtocol.IsNonNumericArray();

            // Must run last, since it needs the channel and row counts and the non-numeric flags
            // set just above.
            this.convertMeasurementValueArrayToDoubleArrays();
        }

        /// <summary>
        /// Read channel information from file header
        /// </summary>
        public void InitChannels()
        {
            // Replaces any earlier channel list; channel index i matches column i of the value
            // arrays.
            this._mChannels = new List<Channel>();

            for (short i = 0; i < this._mProtocol.NumCols; ++i)
            {
                string name = this._mProtocol.get_LongName(i);

                // Empty library names are shown as "no name".
                if (name.Equals(""))
                    name = "no name";

                Channel ch = new Channel
                    (
                      name
                    , typeof(ObberaDouble)
                    , Base.Unit.getUnitByOrdinal((int)this._mProtocol.get_UnitId(i))
                    , this._mProtocol.get_LimitsAreValid(i)
                    , this._mProtocol.get_LowerLimit(i)
                    , this._mProtocol.get_UpperLimit(i)
                    );

                // Precision is stored as a negative decimal count, e.g. 2 decimals gives -2.
                ch.Precision = -1 * this._mProtocol.get_NumDecimals(i);

                this._mChannels.Add(ch);
            }
        }

        /// <summary>
        /// row and channelID are not checked here; an out-of-range pair fails on array access. Note
        /// the value is rounded to 2 decimals, unlike the 3 used for the per-channel arrays.
        /// </summary>
        public IMeasurand GetMeasurand(int row, int channelID)
        {
        	//resolved to double, otherwise we might want to cast to SydaTia.ObberaDouble
            //testodouble is just a wrapper
            IObberaDouble value = 
                    this._nonNumericArray[row * this._numOfChannels + channelID] ? 
                        new ObberaDouble(Double.NaN) : 
                        new ObberaDouble(Math.Round(this._measurementValueArray[row * this._numOfChannels + channelID],2));

            // This time comes from DateArray, which is already local for UTC protocols, so it is
            // marked Local.
            DateTime time = DateTime.SpecifyKind(this._dateValueArray[row], DateTimeKind.Local);

            return new Measurand
                (
                  time
                , value
                , this._mChannels[channelID]
                , this._nonNumericArray[row * this._numOfChannels + channelID]
                );
        }

        public IChannel GetChannel(int channelID)
        {
            // Valid ids are 0 to NumCols - 1; with 1 column, only 0 is accepted.
            Demand.That(channelID,"channelID").IsInRange(0, this._mProtocol.NumCols - 1);
            // infrastructure and domain methods use int for ids, but vi2 uses short
            Demand.That(channelID, "channelID").IsLessThanOrEqualTo(short.MaxValue);

            return this._mChannels[channelID];
        }

        /// <summary>
        /// Represents the code to execute when underlying objects need to be released
        /// </summary>
        public Action DeleteProtocolCallback { get; set; }
        

        /// <summary>
        /// After this the instance cannot read the protocol; the callback lets the owner release
        /// its file handle.
        /// </summary>
        public void DeleteProtocol()
        {
            if (Marshal.IsComObject(this._mProtocol)) Marshal.ReleaseComObject(this._mProtocol);
            this._mProtocol = null;
            if (DeleteProtocolCallback != null) this.DeleteProtocolCallback();
        }

        /// <summary>
        /// Creates a new instance (row selection) for this protocol
        /// </summary>
        /// <param name="from">first row</param>
        /// <param name="to">last row</param>
        /// <returns>a copy of this measurement instance</returns>
        public ProtocolMeasurement Copy(int from, int to)
        {
            // Bounds may be given in either order; they are swapped so from <= to.
            if (from > to)
            {
                int tmp = from;
                from = to;
                to = tmp;
            }

            if (to >= this._mProtocol.NumRows)
                throw new ArgumentOutOfRangeException("to", "to exceeds number of rows");

            if (from < 0)
                throw new ArgumentOutOfRangeException("from", "must not be negative");
            
            // Copy relies on Select having marked the row range on the shared protocol first.
            if(this.Protocol.Select(from, to))
            {
                // The copy is a new protocol; its channels are initialised here, so the caller
                // does not need to do it.
                ProtocolMeasurement pm = new ProtocolMeasurement(this.Protocol.Copy() as Protocol);
                pm.InitChannels();

                return pm;
            }

            throw new Exception("Copy of protocol failed");
        }




        /// <summary>
        /// The default name of the messurements which were loaded by the datalogger.
        /// </summary>
        /// <returns>The default name of the channel.</returns>
        public string Name { get { return this._mProtocol.Title; } }

        /// <summary>
        /// Comment for this measurement.
        /// </summary>
        public string Comments
        {
            get
            {
                return this._mProtocol.Comments;
            }
        }
    }
}
