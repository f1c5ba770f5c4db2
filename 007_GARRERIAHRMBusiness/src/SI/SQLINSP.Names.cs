// Names that Hr_Employee_Payment_Ins.cs read as SQLINSP.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SQLINSP
    {
        public const string CHECK_INS_PERIOD = "CHECK_INS_PERIOD";
    }
}
