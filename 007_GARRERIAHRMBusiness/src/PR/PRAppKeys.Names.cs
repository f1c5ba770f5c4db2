// Names that Pr_Employee_Salary_New_Day.TransferDataToACC.cs read as PRAppKeys.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PRAppKeys
    {
        public const string SYS_WEBSERVICE_API_ACCESURL = "SYS_WEBSERVICE_API_ACCESURL";
    }
}
