/*
 * Provides the two work-wage type codes and a combobox list pairing each code with its localized
 * label.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public static class Type_Job_Work
    {

        public const string DAILY_WAGE = "DAILY_WAGE";
        public const string CONTRACTUAL_WAGES = "CONTRACTUAL_WAGES";
        public static List<ItemCombobox> GetTypeJobWorkList(GARRERIAMain ftsmain)
        {
            // Each item stores the constant code as its value and shows localized text, with the
            // code itself as the fallback label.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(DAILY_WAGE, ftsmain.ResourceManager.GetLocalizedText("PR_ITEM.Type_Job_Work.DAILY_WAGE", "DAILY_WAGE")),
                new ItemCombobox(CONTRACTUAL_WAGES, ftsmain.ResourceManager.GetLocalizedText("PR_ITEM.Type_Job_Work.CONTRACTUAL_WAGES", "CONTRACTUAL_WAGES"))
             
            };
        }
    }
}
