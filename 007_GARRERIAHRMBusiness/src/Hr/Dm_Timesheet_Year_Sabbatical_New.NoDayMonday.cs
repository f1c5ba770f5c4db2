// Members the other pieces of Dm_Timesheet_Year_Sabbatical_New use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical_New
    {
        private static int cce8c9c7b89c09aa49bfcf74543eda46d;
    }
}
