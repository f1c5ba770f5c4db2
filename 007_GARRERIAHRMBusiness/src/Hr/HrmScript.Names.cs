// Names that Hr_Employee_EContract.cs reads as HrmScript.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrmScript
    {
        public const string SP_LOAD_LIST_EMPLOYEE_NOTIFY_ECONTRACT = "SP_LOAD_LIST_EMPLOYEE_NOTIFY_ECONTRACT";
        public const string SP_UPDATE_EMPLOYEE_ECONTRACT_NOTIFY = "";
    }
}
