// Names that Si_Ins_Employee_V1.cs read as IReportConstant.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class IReportConstant
    {
        public const string MVIEW_PR_ORGANIZATION = "MVIEW_PR_ORGANIZATION";
        public const string PR_ORGANIZATION = "PR_ORGANIZATION";
        public const string SQL_AND = "";
    }
}
