// Names that Rpt_Hr_Employee_Leave_About_Print.cs reads as SystemStrings.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemStrings
    {
        public const string COLUMN_CODE = "COLUMN_CODE";
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string RELATION_NAME = "RELATION_NAME";
    }
}
