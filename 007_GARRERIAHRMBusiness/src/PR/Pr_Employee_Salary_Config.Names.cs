// Names that the callers read as Pr_Employee_Salary_Config.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Config
    {
        /// <summary>Columns of the config rows that Pr_Employee_Salary_Year reads by the member's name (ToString()).</summary>
        public enum COL
        {
            COLUMN_CalPosType,
            FIELDS
        }

        /// <summary>The config with its rows loaded (Pr_Employee_Salary_12_Month creates it this way).</summary>
        public Pr_Employee_Salary_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : this(ftsmain, false)
        {
        }

        public const string COLUMN_COUNT = "COLUMN_COUNT";
        public const string COLUMN_INDEX = "COLUMN_INDEX";
        public const string COLUMN_TMP_SUFFIX = "COLUMN_TMP_SUFFIX";
        public const string COL_COLUMN_CHECK = "COL_COLUMN_CHECK";
        public const string COL_STATUS_HIDDEN_TMP = "COL_STATUS_HIDDEN_TMP";
        public const string CONST_DECIMAL_NUMBER = "CONST_DECIMAL_NUMBER";
        public const string CONST_DISPLAY_DECIMAL_NUMBER = "CONST_DISPLAY_DECIMAL_NUMBER";
        public const string CONST_FIELD_CODE = "CONST_FIELD_CODE";
        public const string CONST_FIELD_ID = "CONST_FIELD_ID";
        public const string CONST_LENGTH = "CONST_LENGTH";
        public const string DECIMAL_PLACES = "DECIMAL_PLACES";
        public const string EXPRESSION = "EXPRESSION";
        public const string HIDDEN_COL_DATE = "HIDDEN_COL_DATE";
        public const string HIDDEN_COL_DATETIME = "HIDDEN_COL_DATETIME";
        public const string HIDDEN_COL_DECIMAL = "HIDDEN_COL_DECIMAL";
        public const string HIDDEN_COL_INT16 = "HIDDEN_COL_INT16";
        public const string HIDDEN_COL_INT32 = "HIDDEN_COL_INT32";
        public const string HIDDEN_COL_STRING = "HIDDEN_COL_STRING";
        public const string POSITION_TYPE = "POSITION_TYPE";
        public const string TABLE_VIEW_NAME_PR = "TABLE_VIEW_NAME_PR";
        public const string TYPE = "TYPE";
        public const string TYPES_HIDDEN_COL_TYPES_DATA = "TYPES_HIDDEN_COL_TYPES_DATA";
        public const string ZERO_VALUE_INT16 = "ZERO_VALUE_INT16";
        public const string ZERO_VALUE_INT32 = "ZERO_VALUE_INT32";
    }
}
