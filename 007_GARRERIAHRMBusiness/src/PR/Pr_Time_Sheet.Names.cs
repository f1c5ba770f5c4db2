// Names that Pr_Employee_Salary_New.LoadOtherDm.cs read as Pr_Time_Sheet.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Time_Sheet
    {
        public const string _F_Date = "_F_Date";
        public const string _F_Employee_ID = "_F_Employee_ID";
        public const string _F_ObjectID = "_F_ObjectID";
        public const string _F_Total_Regime_Insurance = "_F_Total_Regime_Insurance";
        public const string _F_Total_Time_Paid_Leave_PH = "_F_Total_Time_Paid_Leave_PH";
        public const string _F_Total_Time_Sunday_Holiday = "_F_Total_Time_Sunday_Holiday";
        public const string __TableName = "__TableName";
        public const string __View = "__View";
    }
}
