// Names that Hr_Plan_OT_Item_JT.cs read as Define.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Define
    {
        public const string HR_Division_Id = "HR_Division_Id";
        public const string HR_PLAN_OT_ITEM_ID = "HR_PLAN_OT_ITEM_ID";
        public const string Pr_Employee_LookupEdit_Employee_Id = "Pr_Employee_LookupEdit_Employee_Id";
        public const string Pr_Organization_V_Pr_Department_Division = "Pr_Organization_V_Pr_Department_Division";
        public const string Pr_Organization_V_Pr_Organization_Id_Division = "Pr_Organization_V_Pr_Organization_Id_Division";
    }
}
