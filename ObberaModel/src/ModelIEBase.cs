using System;
using System.Collections.Generic;
using TeldaNor;

namespace Obbera.Model
{
    /// <summary>
    /// Model for import and export. Use FileTypeName and FileExtension in derived classes to specify the import and export
    /// details. These public properties will be evaluated in the user interface to list the possible file types.
    /// </summary>
    public abstract class ModelIEBase : ModelBase
    {
        #region Abstract properties
        /// <summary>
        /// Provide the name for the fly to appear in progam's file dialogue.
        /// <example>
        /// <code>
        /// return "Excel File";
        /// </code>
        /// </example>
        /// </summary>
        public abstract string FileTypeName { get; }

        /// <summary>
        /// Provide the extension for the fly to appear in progam's file dialogue.
        /// <example>
        /// <code>
        /// return "xls";
        /// </code>
        /// </example>
        /// </summary>
        public abstract string FileExtension { get; }
        #endregion

        #region Abstract constructor, methods, properties
        /// <summary>
        /// FileTypeName is an abstract property read here, before the derived constructor body
        /// runs, so its value must not depend on fields that constructor sets.
        /// </summary>
        public ModelIEBase()
        {
            // A name containing "(" is rejected with FormatException. BuildFilterString appends
            // its own " (*.ext)" after the name.
            if (FileTypeName.Contains("("))
            {
                throw new FormatException("The sign '(' is not allowed for FileTypeName ");
            }
        }

        /// <summary>
        /// Export the given measurement to the given file path
        /// </summary>
        /// <param name="fileName">Complete path and file name for multiple destination files</param>
        public abstract void ExportTo(string fileName, IMeasurement measurement);

        /// <summary>
        /// Import measurement data from an exportable file
        /// </summary>
        /// <param name="fileName">Complete path and file name of the file to import</param>
        /// <returns>Returns a measurement containing the measured data</returns>
        public abstract IMeasurement ImportFrom(string fileName);

        /// <summary>
        /// Provide an open event to the driver to have a chance for reopening the file, e.g.
        /// </summary>
        /// <param name="fileName"></param>
        public virtual void DisposeFileResources(string fileName)
        {
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Build a string for a file dialogue which contains all export file types for
        /// a save dialogue or open file dialogue.
        /// </summary>
        /// <param name="ieModels">The registered import / export models.</param>
        /// <returns></returns>
        public static string BuildFilterString(IList<ModelIEBase> ieModels)
        {
            // Empty or all-"fak" input yields an empty string. Two models such as ("Excel
            // File","xls") and ("CSV","csv") yield "Excel File (*.xls)|*.xls|CSV (*.csv)|*.csv".
            string result = string.Empty;
            foreach (ModelIEBase ieModel in ieModels)
            {
                // Models with extension "fak" never appear in dialog filters, but GetModel still
                // finds them.
                if (ieModel.FileExtension == "fak")
                    continue;
                if (result != string.Empty)
                    result += "|";
                // Extensions are given without a leading dot, since "*." is prepended here.
                result += ieModel.FileTypeName + " (*." + ieModel.FileExtension + ")|*." + ieModel.FileExtension;
            }
            return result;
        }

        /// <summary>
        /// Provides the model for a file extension.
        /// </summary>
        /// <param name="ieModels">The registered import / export models.</param>
        /// <param name="modelExtension">Extension the hole model is searched for</param>
        /// <returns></returns>
        public static ModelIEBase GetModel(IList<ModelIEBase> ieModels, string modelExtension)
        {
            foreach (ModelIEBase ieModel in ieModels)
            {
                // Exact, case-sensitive match without a dot. If several models share an extension,
                // the first in list order wins.
                if (ieModel.FileExtension == modelExtension)
                    return ieModel;
            }
            // Returns null when no model matches, so callers must check.
            return null;
        }
        #endregion
    }
}
