namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Tables and columns of the employee level and education lists: SqlTabel.Table.TableName
    /// and SqlTabel.Table.Fields.COLUMN.
    /// </summary>
    internal static class SqlTabel
    {
        internal static class Dm_type_education
        {
            public const string TableName = "DM_TYPE_EDUCATION";

            internal static class Fields
            {
                public const string Display_text = "DISPLAY_TEXT";
                public const string True_value = "TRUE_VALUE";
            }
        }

        internal static class Dm_EMPLOYEE_LEVEL
        {
            public const string TableName = "DM_EMPLOYEE_LEVEL";

            internal static class Fields
            {
                public const string BEGINDATE = "BEGINDATE";
                public const string EMPLOYEE_LEVEL_CODE = "EMPLOYEE_LEVEL_CODE";
                public const string EMPLOYEE_LEVEL_NAME = "EMPLOYEE_LEVEL_NAME";
                public const string EMPLOYEE_TYPE = "EMPLOYEE_TYPE";
                public const string ENDDATE = "ENDDATE";
            }
        }

        internal static class Dm_CCOST
        {
            public const string TableName = "DM_CCOST";

            internal static class Fields
            {
                public const string COSTCODE = "COSTCODE";
                public const string COSTNAME = "COSTNAME";
                public const string TEAMCODE = "TEAMCODE";
            }
        }

        internal static class Dm_EMPLOYEE_LEVEL_SALARY
        {
            public const string TableName = "DM_EMPLOYEE_LEVEL_SALARY";

            internal static class Fields
            {
                public const string COSTCODE = "COSTCODE";
                public const string DECISION_DATE = "DECISION_DATE";
                public const string DECISION_NO = "DECISION_NO";
                public const string EFFECT_DATE = "EFFECT_DATE";
                public const string EMPLOYEE_LEVEL_CODE = "EMPLOYEE_LEVEL_CODE";
                public const string FIX_MONEY = "FIX_MONEY";
                public const string LAST_EFFECT_DATE = "LAST_EFFECT_DATE";
                public const string NOTE = "NOTE";
                public const string TEAMCODE = "TEAMCODE";
                public const string TRUE_MONEY = "TRUE_MONEY";
            }
        }

        internal static class Dm_EMPLOYEE
        {
            public const string TableName = "DM_EMPLOYEE";

            internal static class Fields
            {
                public const string EMPLOYEE_ID = "EMPLOYEE_ID";
            }
        }
    }
}
