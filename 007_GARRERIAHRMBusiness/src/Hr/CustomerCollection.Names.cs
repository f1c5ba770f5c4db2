// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs, Hr_Employee_Manager_Temp.cs, Hr_Employee_Temp_Import.3.cs read as CustomerCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CustomerCollection
    {
        public const string A_LORVODEX = "A_LORVODEX";
        public const string NORRODOR = "NORRODOR";
        public const string SOLVABEX = "SOLVABEX";
    }
}
