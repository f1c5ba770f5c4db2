// Members the other pieces of Dm_Timesheet_Year_Sabbatical_New use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical_New
    {
        private bool isSabbLemanHR;
        private bool isSabbDateStart;
        private int sabbStartDay;
        private int yearsPerCycle;
        private int quyNam50;
        private int sabbLimit;

        /// <summary>Whether the stored value differs from the computed one (compared as text).</summary>
        private static bool IsValueChanged(object stored, object computed)
        {
            return !string.Equals(System.Convert.ToString(stored), System.Convert.ToString(computed));
        }
    }
}
