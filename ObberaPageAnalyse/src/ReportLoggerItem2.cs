/*
 * Exposes the first six columns of a DataRow, by position, as typed read-only properties: an int
 * ID, a date and four ObberaDouble channels. Each getter casts the stored value directly, so a
 * column with a different type throws when it is read.
 */
using System;
using System.Data;
using SydaTia;
using System.Runtime.InteropServices;

namespace Obbera.Page
{
    public class ReportLoggerItem2
    {
        /// <summary>
        /// Values are read from the row on every access, not copied when the object is built.
        /// </summary>
        DataRow _row;

        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString", SetLastError = false)]private static extern void OutputDebugString([MarshalAs(UnmanagedType.LPStr)]string lpOutputString);

        public ReportLoggerItem2(DataRow row)
        {
            _row = row;
        }

        public int ID
        {
            get 
            { 
                // Each read of ID also writes the value to the Windows debug output through
                // OutputDebugString.
                OutputDebugString(((int)_row[0]).ToString());
                return (int)_row[0]; 
            }
        }

        public DateTime Date
        {
            get { return (DateTime)_row[1]; }
        }

        public ObberaDouble Channel1
        {
            get { return (ObberaDouble)_row[2]; }
        }

        public ObberaDouble Channel2
        {
            get { return (ObberaDouble)_row[3]; }
        }

        public ObberaDouble Channel3
        {
            get { return (ObberaDouble)_row[4]; }
        }

        public ObberaDouble Channel4
        {
            get { return (ObberaDouble)_row[5]; }
        }
    }
}
