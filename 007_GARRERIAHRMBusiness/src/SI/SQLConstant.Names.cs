// Names that Hr_Employee_Payment_Ins.cs read as SQLConstant.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SQLConstant
    {
        public const string P_SI_EMPLOYEE_PAYMENT_INS = "P_SI_EMPLOYEE_PAYMENT_INS";
    }
}
