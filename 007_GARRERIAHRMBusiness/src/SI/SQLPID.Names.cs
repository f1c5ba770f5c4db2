// Names that Hr_Employee_Payment_Ins.cs read as SQLPID.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SQLPID
    {
        public const string SIPID001 = "SIPID001";
    }
}
