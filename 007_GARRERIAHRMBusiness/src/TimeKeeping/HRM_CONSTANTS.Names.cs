// Names that Hr_Shift_Plan_V2.ShiftUpdateAndImport.cs read as HRM_CONSTANTS.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRM_CONSTANTS
    {
        public const string Add_Hr_Shift_Plan = "Add_Hr_Shift_Plan";
        public const string Back_Color_Object_Name = "Back_Color_Object_Name";
        public const string Day = "Day";
        public const string Day_work = "Day_work";
        public const string Days = "Days";
        public const string Employee_id = "Employee_id";
        public const string Hr_Shift_Plan = "Hr_Shift_Plan";
        public const string Hr_Shift_Plan_Period_Id_S01 = "Hr_Shift_Plan_Period_Id_S01";
        public const string Override_Day_work = "Override_Day_work";
        public const string Table_01 = "Table_01";
        public const string Table_02 = "Table_02";
        public const string Table_10 = "Table_10";
        public const string Working_Day_01 = "Working_Day_01";
        public const string Working_Day_Code_V2 = "Working_Day_Code_V2";
        public const string Working_Day_Lunch = "Working_Day_Lunch";
        public const string date_from = "date_from";
        public const string date_to = "date_to";
    }
}
