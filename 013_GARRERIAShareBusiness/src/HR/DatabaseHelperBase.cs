using System;
using System.IO;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// SQL that a text file next to the program may override.
    /// </summary>
    internal static class DatabaseHelperBase
    {
        /// <summary>
        /// The text of the file at path (relative to the program's folder, '\' separated) when
        /// it exists, else sql.
        /// </summary>
        public static string GetSqlFromStringResource(string sql, string path)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Replace('\\', Path.DirectorySeparatorChar));
            return File.Exists(file) ? File.ReadAllText(file) : sql;
        }
    }
}
