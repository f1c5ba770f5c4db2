// Names that Hr_Employee_Position.cs reads as BDConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class BDConstant
    {
        public const string BEGIN_SQLCOMMAND = "";
        public const string EXECUTE_SQLCOMMAND = "";
    }
}
