// Names that Pr_Item_Output_New.cs read as Columns.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Columns
    {
        public const string COL_STEP_ITEM = "COL_STEP_ITEM";
        public const string DATE_UPDATE = "";
        public const string DATE_WORK = "DATE_WORK";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string HOUR_CALCULATION_1 = "HOUR_CALCULATION_1";
        public const string HOUR_CALCULATION_2 = "HOUR_CALCULATION_2";
        public const string HOUR_CALCULATION_3 = "HOUR_CALCULATION_3";
        public const string HOUR_CALCULATION_4 = "HOUR_CALCULATION_4";
        public const string HOUR_CALCULATION_5 = "HOUR_CALCULATION_5";
        public const string HOUR_CALCULATION_6 = "HOUR_CALCULATION_6";
        public const string HOUR_CALCULATION_FILOT_1 = "HOUR_CALCULATION_FILOT_1";
        public const string HOUR_CALCULATION_FILOT_2 = "HOUR_CALCULATION_FILOT_2";
        public const string HOUR_CALCULATION_FILOT_3 = "HOUR_CALCULATION_FILOT_3";
        public const string HOUR_CALCULATION_FILOT_4 = "HOUR_CALCULATION_FILOT_4";
        public const string HOUR_CALCULATION_FILOT_5 = "HOUR_CALCULATION_FILOT_5";
        public const string HOUR_CALCULATION_FILOT_6 = "HOUR_CALCULATION_FILOT_6";
        public const string HOUR_CALCULATION_HOLIDAY_1 = "HOUR_CALCULATION_HOLIDAY_1";
        public const string HOUR_CALCULATION_HOLIDAY_2 = "HOUR_CALCULATION_HOLIDAY_2";
        public const string HOUR_CALCULATION_HOLIDAY_3 = "HOUR_CALCULATION_HOLIDAY_3";
        public const string HOUR_CALCULATION_HOLIDAY_4 = "HOUR_CALCULATION_HOLIDAY_4";
        public const string HOUR_CALCULATION_HOLIDAY_5 = "HOUR_CALCULATION_HOLIDAY_5";
        public const string HOUR_CALCULATION_HOLIDAY_6 = "HOUR_CALCULATION_HOLIDAY_6";
        public const string HOUR_CALCULATION_HOLIDAY_FILOT_1 = "HOUR_CALCULATION_HOLIDAY_FILOT_1";
        public const string HOUR_CALCULATION_HOLIDAY_FILOT_2 = "HOUR_CALCULATION_HOLIDAY_FILOT_2";
        public const string HOUR_CALCULATION_HOLIDAY_FILOT_3 = "HOUR_CALCULATION_HOLIDAY_FILOT_3";
        public const string HOUR_CALCULATION_HOLIDAY_FILOT_4 = "HOUR_CALCULATION_HOLIDAY_FILOT_4";
        public const string HOUR_CALCULATION_HOLIDAY_FILOT_5 = "HOUR_CALCULATION_HOLIDAY_FILOT_5";
        public const string HOUR_CALCULATION_HOLIDAY_FILOT_6 = "HOUR_CALCULATION_HOLIDAY_FILOT_6";
        public const string HOUR_CALCULATION_SUNDAY_1 = "HOUR_CALCULATION_SUNDAY_1";
        public const string HOUR_CALCULATION_SUNDAY_2 = "HOUR_CALCULATION_SUNDAY_2";
        public const string HOUR_CALCULATION_SUNDAY_3 = "HOUR_CALCULATION_SUNDAY_3";
        public const string HOUR_CALCULATION_SUNDAY_4 = "HOUR_CALCULATION_SUNDAY_4";
        public const string HOUR_CALCULATION_SUNDAY_5 = "HOUR_CALCULATION_SUNDAY_5";
        public const string HOUR_CALCULATION_SUNDAY_6 = "HOUR_CALCULATION_SUNDAY_6";
        public const string HOUR_CALCULATION_SUNDAY_FILOT_1 = "HOUR_CALCULATION_SUNDAY_FILOT_1";
        public const string HOUR_CALCULATION_SUNDAY_FILOT_2 = "HOUR_CALCULATION_SUNDAY_FILOT_2";
        public const string HOUR_CALCULATION_SUNDAY_FILOT_3 = "HOUR_CALCULATION_SUNDAY_FILOT_3";
        public const string HOUR_CALCULATION_SUNDAY_FILOT_4 = "HOUR_CALCULATION_SUNDAY_FILOT_4";
        public const string HOUR_CALCULATION_SUNDAY_FILOT_5 = "HOUR_CALCULATION_SUNDAY_FILOT_5";
        public const string HOUR_CALCULATION_SUNDAY_FILOT_6 = "HOUR_CALCULATION_SUNDAY_FILOT_6";
        public const string INPUT_ID = "INPUT_ID";
        public const string INPUT_ID_OLD = "INPUT_ID_OLD";
        public const string IS_NHAY_KHAU = "IS_NHAY_KHAU";
        public const string ITEM_ID = "ITEM_ID";
        public const string ITEM_PRICE = "ITEM_PRICE";
        public const string LOAD_EMPTY = "LOAD_EMPTY";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PR_ORGANIZATION_ID_OLD = "PR_ORGANIZATION_ID_OLD";
        public const string PR_STEP_ITEM_ID = "PR_STEP_ITEM_ID";
        public const string PR_STEP_ITEM_PRICE_ID = "PR_STEP_ITEM_PRICE_ID";
        public const string QUANTITY = "QUANTITY";
        public const string SHIFT_ID = "SHIFT_ID";
        public const string SORT_INDEX = "SORT_INDEX";
        public const string STATUS = "STATUS";
        public const string TIME_KEEPING_TYPE = "TIME_KEEPING_TYPE";
        public const string TOTAL_AMOUNT = "TOTAL_AMOUNT";
        public const string TOTAL_QUANTITY = "TOTAL_QUANTITY";
        public const string USERNAME_UPDATE = "";
    }
}
