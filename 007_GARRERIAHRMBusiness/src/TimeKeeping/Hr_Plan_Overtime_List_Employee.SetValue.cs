// Names that Hr_Plan_Overtime_List_Employee.cs reads as SetValue.X.Y. A nested class, because
// the name SetValue found first from this class is the inherited method ObjectBase.SetValue.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_Overtime_List_Employee
    {
        internal static new class SetValue
        {
            public static class Adm_Department
            {
                public const string TableName = "TableName";
            }
            public static class Bo_Hr_Plan_Overtime_List_Employee
            {
                public const string Create_By = "Create_By";
                public const string Create_Date = "Create_Date";
                public const string Employee_ID = "Employee_ID";
                public const string Employee_Level = "Employee_Level";
                public const string Employee_Name = "Employee_Name";
                public const string Organization_ID = "Organization_ID";
                public const string Page = "Page";
                public const string Perform_ID = "Perform_ID";
                public const string Role_ID = "Role_ID";
                public const string Row_ID = "Row_ID";
                public const string Status_ID = "Status_ID";
                public const string Stop_Reason = "Stop_Reason";
                public const string Time_In_Afternoon = "Time_In_Afternoon";
                public const string Time_In_Morning = "Time_In_Morning";
                public const string Time_Out_Afternoon = "Time_Out_Afternoon";
                public const string Time_Out_Morning = "Time_Out_Morning";
                public const string Total_Shift = "Total_Shift";
                public const string Total_Shift_OT = "Total_Shift_OT";
                public const string Update_By = "Update_By";
                public const string Update_Date = "Update_Date";
            }
            public static class Bo_Organization
            {
                public const string Organization_ID = "Organization_ID";
                public const string TableName = "TableName";
            }
            public static class Bo_Pb_Expense_Apply_Item
            {
                public const string Max_Total_Work = "Max_Total_Work";
                public const string Total_Work = "Total_Work";
            }
            public static class Bo_Position_Employee
            {
                public const string TableName = "TableName";
            }
            public static class Common
            {
                public const string And_Filter = "And_Filter";
                public const string LoadByEmployeeID = "LoadByEmployeeID";
                public const string Param_End_Date = "Param_End_Date";
                public const string Param_Start_Date = "Param_Start_Date";
                public const string Type_Boolean = "Type_Boolean";
                public const string Type_DateTime = "Type_DateTime";
                public const string Type_String = "Type_String";
            }
            public static class Hr_Employee
            {
                public const string Employee_Code = "Employee_Code";
                public const string TableName = "TableName";
            }
            public static class Hr_Employee_Type
            {
                public const string EmployeeTypeID = "EmployeeTypeID";
                public const string TableName = "TableName";
            }
            public static class Hr_Group_Employee
            {
                public const string Organization_Filter_End = "Organization_Filter_End";
                public const string TableName = "TableName";
            }
            public static class Hr_Organization
            {
                public const string Code = "Code";
                public const string TableName = "TableName";
            }
            public static class Hr_Plan_Overtime
            {
                public const string Approved = "Approved";
                public const string Create_Date = "Create_Date";
                public const string Day_Decided = "Day_Decided";
                public const string Day_End = "Day_End";
                public const string Day_Overtime = "Day_Overtime";
                public const string Day_Register = "Day_Register";
                public const string Day_Start = "Day_Start";
                public const string Decided_By = "Decided_By";
                public const string Decided_Date = "Decided_Date";
                public const string Description = "Description";
                public const string Is_Limit = "Is_Limit";
                public const string Is_Weekend = "Is_Weekend";
                public const string Limit_Night = "Limit_Night";
                public const string Limit_Night_Value = "Limit_Night_Value";
                public const string LoadByDayRegister = "LoadByDayRegister";
                public const string Max_Total_Shift = "Max_Total_Shift";
                public const string Max_Total_Work = "Max_Total_Work";
                public const double Minus = -1; // the day before (a shift past midnight)
                public const string Overtime_Detail_ID = "Overtime_Detail_ID";
                public const string Overtime_Time_Index = "Overtime_Time_Index";
                public const string Overtime_Type_Index = "Overtime_Type_Index";
                public const string Param_Day_Register = "Param_Day_Register";
                public const string Stop_Reason = "Stop_Reason";
                public const string Time_In_Afternoon = "Time_In_Afternoon";
                public const string Time_In_Afternoon_Val = "Time_In_Afternoon_Val";
                public const string Time_In_Morning = "Time_In_Morning";
                public const string Time_In_Morning_Val = "Time_In_Morning_Val";
                public const string Time_Out_Afternoon = "Time_Out_Afternoon";
                public const string Time_Out_Afternoon_Val = "Time_Out_Afternoon_Val";
                public const string Time_Out_Morning = "Time_Out_Morning";
                public const string Time_Out_Morning_Val = "Time_Out_Morning_Val";
                public const string Total_Shift = "Total_Shift";
                public const string Total_Work = "Total_Work";
                public const string User_Register = "User_Register";
                public const string Weekend_Acreage = "Weekend_Acreage";
                public const int Will_Round = 2; // decimals the hours are rounded to
                public const decimal Work_Number_hours = 8; // hours of one work day
            }
            public static class Hr_Plan_Overtime_List_Employee
            {
                public const string LoadByDay_OT = "LoadByDay_OT";
                public const string LoadByDay_OT_Part2 = "LoadByDay_OT_Part2";
                public const string LoadByDay_OT_Part3 = "LoadByDay_OT_Part3";
                public const string LoadByDay_OT_Part4 = "LoadByDay_OT_Part4";
                public const string LoadByDay_OT_Part5 = "LoadByDay_OT_Part5";
                public const string LoadByDay_OT_Part6 = "LoadByDay_OT_Part6";
                public const string LoadByDay_OT_Part7 = "LoadByDay_OT_Part7";
                public const string LoadByDay_OT_Part8 = "LoadByDay_OT_Part8";
                public const string LoadByDay_OT_Part9 = "LoadByDay_OT_Part9";
                public const string LoadByEmployee_OT = "LoadByEmployee_OT";
                public const string LoadByEmployee_OT_Part2 = "LoadByEmployee_OT_Part2";
                public const string LoadByEmployee_OT_Part3 = "LoadByEmployee_OT_Part3";
                public const string LoadEmpty = "LoadEmpty";
                public const double Minus = -1; // the day before (a shift past midnight)
                public const string Overtime_Type_Index = "Overtime_Type_Index";
                public const string Param_Day_Overtime = "Param_Day_Overtime";
                public const string TableName = "TableName";
                public const string Tc_TB = "Tc_TB";
                public const int Will_Round = 2; // decimals the hours are rounded to
                public const decimal Work_Number_hours = 8; // hours of one work day
            }
            public static class Hr_Plan_Overtime_Setting
            {
                public const string Hr_Plan_Overtime_Setting_ID = "Hr_Plan_Overtime_Setting_ID";
                public const string TableName = "TableName";
            }
            public static class Hr_Position_Employee
            {
                public const string Position_Employee_ID = "Position_Employee_ID";
                public const string TableName = "TableName";
            }
            public static class Organization_Leadership
            {
                public const string Organization_ID = "Organization_ID";
            }
        }
    }
}
