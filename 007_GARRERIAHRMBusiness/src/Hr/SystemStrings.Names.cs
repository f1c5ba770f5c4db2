// Names that Rpt_Hr_Employee_Leave_About_Print.cs reads as SystemStrings.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemStrings
    {
        public const string COLUMN_CODE = "CODE";
        public const string COLUMN_NAME = "NAME";
        public const string RELATION_NAME = "RELATION_NAME";
    }
}
