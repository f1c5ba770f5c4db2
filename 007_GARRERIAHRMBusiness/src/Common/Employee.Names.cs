// Names that BI_Data.LoadDataBiHrmSummary.cs reads as Employee.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Employee
    {
        public const string Edu_Level = "Edu_Level";
        public const string Org_Name_Key = "Org_Name_Key";
        public const string Result_Number = "Result_Number";
        public const string Row_Name = "Row_Name";
        public const string SORT_COLUMN = "SORT_COLUMN";
        public const string Sex = "Sex";
        public const string Status = "Status";
        public const string Total_Number = "Total_Number";
        public const string Total_Work = "Total_Work";
        public const string Total_Work_Not = "Total_Work_Not";
        public const string Welfare_Rate = "Welfare_Rate";
    }
}
