// Names that Hr_Notification.cs reads as CustomVar.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CustomVar
    {
        public const string CONDITION = "CONDITION";
        public const string FromDate = "FromDate";
        public const string ListPrKey = "ListPrKey";
        public const string PR_KEY = "PR_KEY";
        public const string Posittion_Id = "Posittion_Id";
        public const string Pr_Org_Id = "Pr_Org_Id";
        public const string Step_Employee_Id = "Step_Employee_Id";
        public const string ToDate = "ToDate";
        public const string mDay_End = "";
    }
}
