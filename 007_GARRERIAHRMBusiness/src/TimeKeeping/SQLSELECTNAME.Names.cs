// Names that Hr_Switch_Shift_Plan.cs reads as GARRERIA.HRMBusiness.SQLSELECTNAME.X.
namespace GARRERIA.HRMBusiness
{
    internal static class SQLSELECTNAME
    {
        public const string JOB_TRAN_CONFIG_EMPLOYEE_STEP = "JOB_TRAN_CONFIG_EMPLOYEE_STEP";
    }
}
