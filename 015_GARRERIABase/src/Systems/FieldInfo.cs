/*
 * Carries one column's description (name, display text, data type, length, and key, name, bound,
 * nullability, required and format settings) as public serializable fields that callers fill
 * through either constructor and then read or set directly.
 */
using System;

namespace GARRERIA.Base.Systems
{
    /// <summary>
    /// 数据库的基本信息
    /// </summary>
    [Serializable]
    public partial class FieldInfo
    {       
        public String    FieldName;
        public String      DisplayName;
        public System.Data.DbType FieldType;
        public bool IsPrkey;
        public bool IsName;
        public bool IsBound;
        public bool AllowDbNull;
        public int MaxLength;
        public bool IsRequired;
        /// <summary>Display format of the column's values; null for the default format.</summary>
        public string FormatString;

        /// <summary>
        /// Sets every field except DisplayName, IsName and FormatString, which stay null or false.
        /// </summary>
        public FieldInfo(string fieldName, System.Data.DbType t, int maxlength
             , bool isprkey, bool bound, bool allowdbnull, bool required)
        {
            FieldName = fieldName;
            FieldType = t;
            IsPrkey = isprkey;
            IsBound = bound;
            MaxLength = maxlength;
            AllowDbNull = allowdbnull;
            IsRequired = required;
        }

        /// <summary>
        /// Leaves MaxLength at 0, AllowDbNull, IsRequired and IsName false, and DisplayName and
        /// FormatString null.
        /// </summary>
        public FieldInfo(string fieldName, System.Data.DbType t , bool isprkey, bool bound)
        {
            FieldName = fieldName;
            FieldType = t;           
            IsPrkey = isprkey;
            IsBound = bound;
        }       
    }
}
