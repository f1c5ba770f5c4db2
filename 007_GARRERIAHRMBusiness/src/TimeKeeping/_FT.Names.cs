// Names that Hr_Plan_Overtime_Temp.cs read as _FT.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _FT
    {
        public static class CHARS
        {
            public const string AT = "";
            public const string EQUAL = "";
            public const string QUOTE = "";
            public const string STAR = "";
        }
        public static class COLLECTION
        {
            public const string Hr_Plan_Overtime_Temp = "Hr_Plan_Overtime_Temp";
            public const string Pr_employee = "Pr_employee";
        }
        public static partial class CONFIG
        {
            public static readonly char[] COMMA_AND_SEMI_COLON = { ',', ';' };
        }
        public static class FIELD
        {
            public const string Approved_Date = "Approved_Date";
            public const string Approver = "Approver";
            public const string Arrange_Date = "Arrange_Date";
            public const string Audited_Date = "Audited_Date";
            public const string Auditor = "Auditor";
            public const string Cancel_Date = "Cancel_Date";
            public const string Cancel_Reason = "Cancel_Reason";
            public const string Cancel_User = "Cancel_User";
            public const string Child_pr_org = "Child_pr_org";
            public const string Dataseqn = "Dataseqn";
            public const string Department_Id = "Department_Id";
            public const string Employee_id = "Employee_id";
            public const string End_Date = "End_Date";
            public const string Executed_Date = "";
            public const string Executor = "";
            public const string List_Parent_Org_Id_FORMULA = "List_Parent_Org_Id_FORMULA";
            public const string Order_ID = "Order_ID";
            public const string Order_Type = "Order_Type";
            public const string OverType = "OverType";
            public const string Overtime_ = "Overtime_";
            public const string Overtime_1 = "Overtime_1";
            public const string Overtime_10 = "Overtime_10";
            public const string Overtime_11 = "Overtime_11";
            public const string Overtime_12 = "Overtime_12";
            public const string Overtime_13 = "Overtime_13";
            public const string Overtime_14 = "Overtime_14";
            public const string Overtime_15 = "Overtime_15";
            public const string Overtime_16 = "Overtime_16";
            public const string Overtime_17 = "Overtime_17";
            public const string Overtime_18 = "Overtime_18";
            public const string Overtime_19 = "Overtime_19";
            public const string Overtime_2 = "Overtime_2";
            public const string Overtime_20 = "Overtime_20";
            public const string Overtime_21 = "Overtime_21";
            public const string Overtime_22 = "Overtime_22";
            public const string Overtime_23 = "Overtime_23";
            public const string Overtime_24 = "Overtime_24";
            public const string Overtime_25 = "Overtime_25";
            public const string Overtime_26 = "Overtime_26";
            public const string Overtime_27 = "Overtime_27";
            public const string Overtime_28 = "Overtime_28";
            public const string Overtime_29 = "Overtime_29";
            public const string Overtime_3 = "Overtime_3";
            public const string Overtime_30 = "Overtime_30";
            public const string Overtime_31 = "Overtime_31";
            public const string Overtime_4 = "Overtime_4";
            public const string Overtime_5 = "Overtime_5";
            public const string Overtime_6 = "Overtime_6";
            public const string Overtime_7 = "Overtime_7";
            public const string Overtime_8 = "Overtime_8";
            public const string Overtime_9 = "Overtime_9";
            public const string Period_type = "Period_type";
            public const string Period_value_1 = "Period_value_1";
            public const string Period_value_2 = "Period_value_2";
            public const string Period_value_3 = "Period_value_3";
            public const string Period_value_4 = "Period_value_4";
            public const string Period_value_5 = "Period_value_5";
            public const string Period_value_6 = "Period_value_6";
            public const string Period_value_7 = "Period_value_7";
            public const string Period_value_8 = "Period_value_8";
            public const string Pr_organization_id = "Pr_organization_id";
            public const string Record_Status = "Record_Status";
            public const string Remarks = "Remarks";
            public const string SHIFT_ID01 = "SHIFT_ID01";
            public const string SHIFT_ID02 = "SHIFT_ID02";
            public const string Start_Date = "Start_Date";
            public const string Start_day = "Start_day";
            public const string Time_End = "Time_End";
            public const string Time_Start = "Time_Start";
            public const string Tmp_day = "Tmp_day";
            public const string Tmp_month = "Tmp_month";
            public const string Tmp_quarter = "Tmp_quarter";
            public const string Tmp_type = "Tmp_type";
            public const string Tmp_year = "Tmp_year";
            public const string Total_Time = "Total_Time";
        }
        public static class ObjectRight
        {
            public const bool ABLE_EDIT = false;
        }
        public static class PROCEDURES
        {
            public const string spSystemTables = "spSystemTables";
        }
        public static class QUERIES
        {
            public const string AND = "";
            public const string BETWEEN = "";
            public const string FROM = "";
            public const string Hr_Plan_Overtime_Temp_Empty = "";
            public const string ORDER_BY = "";
            public const string SELECT = "";
            public const string WHERE = "";
        }
        public static class SORT
        {
            public const string Pr_organization_id = "Pr_organization_id";
        }
        public static class VIEW
        {
            public const string hr_plan_overtime_org = "hr_plan_overtime_org";
            public const string hr_plan_pay = "hr_plan_pay";
            public const string pr_employee_saupgrade = "pr_employee_saupgrade";
            public const string pr_organization_parent = "pr_organization_parent";
        }
    }
}
