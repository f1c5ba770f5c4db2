/*
 * Describes one mapping from a JSON field to a table column. A list of these, read from the
 * column_mapping text, decides which values AddJsonDataToTargetTable writes into each row.
 */
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Common
{
    public class ColumnMappingConfig
    {
        public ColumnMappingConfig()
        {
        }

        /// <summary>
        /// With the default "#ROOT", the field is read directly from the top-level object. Any
        /// other value switches to a recursive search by field name.
        /// </summary>
        private string _jsonRootName = "#ROOT";

        public string JsonRootName
        {
            get { return _jsonRootName; }
            set { _jsonRootName = value; }
        }

        private string _jsonFieldName;

        public string JsonFieldName
        {
            get { return _jsonFieldName; }
            set { _jsonFieldName = value; }
        }

        private string _columnName;

        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }
    }
}
