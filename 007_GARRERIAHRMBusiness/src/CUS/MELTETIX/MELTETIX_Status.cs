/*
 * Defines the status codes a record can carry and turns them into localized labels, looking each
 * one up in the "CUS" resource group through the main object's ResourceManager. GetAllStatus
 * builds the full list of options, and GetStatusById maps one stored code back to its label.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
   public static class MELTETIX_Status
    {
        public static string WAITTING = "WAITTING";
        public static string CHECK = "CHECK";
        /// <summary>
        /// The stored value is "APPROVE", not the field name, and the case label in GetStatusById
        /// must match it.
        /// </summary>
        public static string APPROVED = "APPROVE";
        public static string CANCEL = "CANCEL";
        public static string USER_CHECK = "USER_CHECK";

        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            // Entries follow declaration order: WAITTING, CHECK, APPROVE, CANCEL, USER_CHECK.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(WAITTING,ftsmain.ResourceManager.GetLocalizedText("CUS", WAITTING)),
                new ItemCombobox(CHECK, ftsmain.ResourceManager.GetLocalizedText("CUS", CHECK)),
                new ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText("CUS", APPROVED)),
                new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText("CUS", CANCEL)),
                new ItemCombobox(USER_CHECK, ftsmain.ResourceManager.GetLocalizedText("CUS", USER_CHECK)),
            };
        }

        public static string GetStatusById(string statusId, GARRERIAMain ftsmain)
        {
            string statusName = string.Empty;
            // The cases are string literals that mirror the fields, so changing a field's value
            // without changing its case makes that status return empty. Matching is
            // case-sensitive, and a null or unknown code falls to default and returns
            // string.Empty.
            switch (statusId)
            {
                case "WAITTING":
                    statusName = ftsmain.ResourceManager.GetLocalizedText("CUS", WAITTING);
                    break;
                case "CHECK":
                    statusName = ftsmain.ResourceManager.GetLocalizedText("CUS", CHECK);
                    break;
                case "APPROVE":
                    statusName = ftsmain.ResourceManager.GetLocalizedText("CUS", APPROVED);
                    break;
                case "CANCEL":
                    statusName = ftsmain.ResourceManager.GetLocalizedText("CUS", CANCEL);
                    break;
                case "USER_CHECK":
                    statusName = ftsmain.ResourceManager.GetLocalizedText("CUS", USER_CHECK);
                    break;
                default:
                    break;
            }

            return statusName;
        }
    }
}
