// Names that Hr_Insurance_View.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Constants
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string HR_INSURANCE_FULL_QUERY_STRING = "";
        public const string HR_STATUS = "HR_STATUS";
        public const string INS_PERIOD_ID = "INS_PERIOD_ID";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string TRAN_TYPE = "TRAN_TYPE";
    }
}
