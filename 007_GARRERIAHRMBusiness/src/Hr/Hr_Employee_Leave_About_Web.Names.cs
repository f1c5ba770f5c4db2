// Names that callers read as Hr_Employee_Leave_About_Web.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_Web
    {
        public static class Fields
        {
            public static class Apv_Status
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Emp_Code
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Emp_F_Name
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Emp_L_Name
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Emp_Lv_Id
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Emp_Nickname
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Emp_State
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Leave_Date_E
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Leave_Date_S
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Leave_Reason
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Leave_Upload_FileName
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Org_Name
            {
                public const string ColumnName = "ColumnName";
            }
            public static class Pos_Name
            {
                public const string ColumnName = "ColumnName";
            }
        }
    }
}
