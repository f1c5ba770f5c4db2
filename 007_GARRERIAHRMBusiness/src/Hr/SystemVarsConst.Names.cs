// Names that Hr_Employee_Leave_About_Web.SetJobTran.cs reads as SystemVarsConst.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemVarsConst
    {
        public const string MINHALFTIME = "MINHALFTIME";
        public const string MINWORKTIME = "MINWORKTIME";
    }
}
