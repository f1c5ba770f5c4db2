// Names that Hr_Employee_Leave_About_Web.CheckSabbaticalNew.cs reads as ConstFieldNames.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstFieldNames
    {
        public const string DATA_TIME = "DATA_TIME";
        public const string EXCEPTION_MESSAGE = "EXCEPTION_MESSAGE";
        public const string LEAVE_REASON_CODE = "LEAVE_REASON_CODE";
        public const string STATUS1 = "STATUS1";
    }
}
