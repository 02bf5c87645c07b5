using System.Data;
using log4net.Appender;

namespace Obbera.Model
{
    /// <summary>
    /// Model to access analysis data.
    /// </summary>
    public class ModelAnalyse : ModelBase
    {
        #region Required interface implementations

        /// <summary>
        /// Provide data.
        /// </summary>
        /// <returns>Resulting DataTable.</returns>
        public DataTable ProvideTableData()
        {
            // Each call returns a new, empty table named "Values", with no columns or rows.
            return new DataTable("Values");
        }
        #endregion
    }
}
