// Names that Rpt_Hr_Employee_Leave_About_Print.cs reads as Hr_KindContract_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_KindContract_Table
    {
        public const string PRODECURECODE = "PRODECURECODE";
    }
}
