// Names that Hr_Employee_Leave_About_New.SetRole.cs reads as CodeAbsentProperty.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CodeAbsentProperty
    {
        public const string HOC = "HOC";
        public const string KYHIEU = "KYHIEU";
        public const string NghiKhac = "NghiKhac";
    }
}
