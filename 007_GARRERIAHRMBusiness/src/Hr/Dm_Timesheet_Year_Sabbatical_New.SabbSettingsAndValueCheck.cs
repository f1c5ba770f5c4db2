// Members the other pieces of Dm_Timesheet_Year_Sabbatical_New use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical_New
    {
        private static bool isSabbLemanHR;
        private static bool isSabbDateStart;
        private static int sabbStartDay;
        private static int yearsPerCycle;
        private static int quyNam50;
        private static int sabbLimit;

        /// <summary>Whether the stored value differs from the computed one (compared as text).</summary>
        private static bool IsValueChanged(object stored, object computed)
        {
            return !string.Equals(System.Convert.ToString(stored), System.Convert.ToString(computed));
        }
    }
}
