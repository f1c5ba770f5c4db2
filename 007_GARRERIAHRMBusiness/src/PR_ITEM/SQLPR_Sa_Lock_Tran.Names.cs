// Names that Pr_Sa_Qty_Plan.cs read as SQLPR_Sa_Lock_Tran.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class SQLPR_Sa_Lock_Tran
    {
        public const string CHECKAPPROVED_PR_SA_QTY_PLAN = "CHECKAPPROVED_PR_SA_QTY_PLAN";
    }
}
