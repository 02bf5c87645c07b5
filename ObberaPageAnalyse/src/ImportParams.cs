using System;
using Obbera.Model;

namespace Obbera.Page
{
    /// <summary>
    /// Carries the settings of one import, from the parsed package file name to the logger model it
    /// contains.
    /// </summary>
    public class ImportParams
    {
        /// <summary>
		/// Ganzer Dateiname nach WindowsBase.PackageFileName geparst (nur ID und mime type)
		/// </summary>
		public string FileName { get; set; }

        /// <summary>
		/// Logger-Model das als xml-Package importiert wurde
		/// </summary>
		public ModelLogger Model { get; set; }

        /// <summary>
        /// Model das ausgewählt wurde um importiert zu werden das aber nicht so aussieht wie das was im Package ist
        /// </summary>
        public ModelIEBase ImportModel { get; set; }

        /// <summary>
		/// ID für das Model des Loggers im Package
		/// </summary>
		public Guid ID { get; set; }
    }
}
