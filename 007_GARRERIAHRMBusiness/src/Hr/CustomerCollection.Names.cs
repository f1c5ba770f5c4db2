// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs, Hr_Employee_Manager_Temp.cs, Hr_Employee_Temp_Import.DataRulesImport.cs read as CustomerCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CustomerCollection
    {
        public const int A_LORVODEX = 0;
        public const int NORRODOR = 0;
        public const int SOLVABEX = 0;
    }
}
