// Names that Pr_Bugdet_Salary.cs read as FieldColumn.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FieldColumn
    {
        public const string ColumnSource = "ColumnSource";
        public const string Day_End = "Day_End";
        public const string Day_Start = "Day_Start";
        public const string Description_Reward_And_Punish = "Description_Reward_And_Punish";
        public const string Employee_Id = "Employee_Id";
        public const string Employee_Name = "Employee_Name";
        public const string List_Employee_Id = "List_Employee_Id";
        public const string ORGANIZATION_NAME = "ORGANIZATION_NAME";
        public const string Pr_Bugdet_Salary_Id = "Pr_Bugdet_Salary_Id";
        public const string Pr_Organization_Id = "Pr_Organization_Id";
        public const string ROW_AUTO_ID = "ROW_AUTO_ID";
        public const string STEEL_BOW_FUNCTION = "STEEL_BOW_FUNCTION";
        public const string STEEL_BOW_NAME = "STEEL_BOW_NAME";
        public const string TDV = "TDV";
        public const string TITLE_CODE = "TITLE_CODE";
        public const string TITLE_NAME = "TITLE_NAME";
        public const string TOTAL_POINT = "TOTAL_POINT";
        public const string TYPE_DATA = "TYPE_DATA";
        public const string User_Employee_Id = "User_Employee_Id";
    }
}
