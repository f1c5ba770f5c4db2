// Names that Hr_Time_Work_V3.UpdateHrPlans.cs read as Hr_Time_Work_V3_Fields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work_V3_Fields
    {
        public const string Amount_Stop = "Amount_Stop";
        public const string Att_Date = "Att_Date";
        public const string CX = "CX";
        public const string Cost_Stop = "Cost_Stop";
        public const string Creater = "Creater";
        public const string Emp_Code = "Emp_Code";
        public const string Emp_Shift_Id = "Emp_Shift_Id";
        public const string NStop = "NStop";
        public const string Overtime_Type = "Overtime_Type";
        public const string Pay_Code = "Pay_Code";
        public const string Plan_Date = "Plan_Date";
        public const string Shift_Id = "Shift_Id";
        public const string Updater = "";
        public const string Work_Date = "Work_Date";
        public const string Work_Hours = "Work_Hours";
    }
}
