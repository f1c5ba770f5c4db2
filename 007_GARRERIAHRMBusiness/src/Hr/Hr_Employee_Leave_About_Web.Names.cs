// Names that callers read as Hr_Employee_Leave_About_Web.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_Web
    {
        public static class Fields
        {
            public static class IsAfter_Last_Date
            {
                public const string ColumnName = "IsAfter_Last_Date";
            }
            public static class IsBefore_First_Date
            {
                public const string ColumnName = "IsBefore_First_Date";
            }
            public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
            public const string FULL_NAME = "FULL_NAME";
            public const string OLDCODE = "OLDCODE";
            public const string DEPARTMENT_NAME = "DEPARTMENT_NAME";
            public const string JOIN_DATE = "JOIN_DATE";
            public const string THROW_DATE = "THROW_DATE";
            public static class Apv_Status
            {
                public const string ColumnName = "Apv_Status";
            }
            public static class Emp_Code
            {
                public const string ColumnName = "Emp_Code";
            }
            public static class Emp_F_Name
            {
                public const string ColumnName = "Emp_F_Name";
            }
            public static class Emp_L_Name
            {
                public const string ColumnName = "Emp_L_Name";
            }
            public static class Emp_Lv_Id
            {
                public const string ColumnName = "Emp_Lv_Id";
            }
            public static class Emp_Nickname
            {
                public const string ColumnName = "Emp_Nickname";
            }
            public static class Emp_State
            {
                public const string ColumnName = "Emp_State";
            }
            public static class Leave_Date_E
            {
                public const string ColumnName = "Leave_Date_E";
            }
            public static class Leave_Date_S
            {
                public const string ColumnName = "Leave_Date_S";
            }
            public static class Leave_Reason
            {
                public const string ColumnName = "Leave_Reason";
            }
            public static class Leave_Upload_FileName
            {
                public const string ColumnName = "Leave_Upload_FileName";
            }
            public static class Org_Name
            {
                public const string ColumnName = "Org_Name";
            }
            public static class Pos_Name
            {
                public const string ColumnName = "Pos_Name";
            }
        }
    }
}
