// Names that Hr_Insurance_History_View.cs read as HRMSharedTable.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class HRMSharedTable
    {
        public const string HR_INSURANCE_CONTRIBUTION_HISTORY = "HR_INSURANCE_CONTRIBUTION_HISTORY";
        public const string HR_INSURANCE_INFO = "HR_INSURANCE_INFO";
        public const string HR_INSURANCE_TRAN_TYPE = "HR_INSURANCE_TRAN_TYPE";
        public const string SI_REASON_TYPE = "SI_REASON_TYPE";
    }
}
