// Names that Rpt_Hr_Employee_Leave_About_Print.cs reads as Hr_Employee_Department_View_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Department_View_Table
    {
        public const string POSITION_ID = "POSITION_ID";
    }
}
