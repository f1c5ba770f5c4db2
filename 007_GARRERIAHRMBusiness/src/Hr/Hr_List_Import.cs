/*
 * Lists the import targets offered for selection, each code labeled with localized text.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_List_Import
    {
        public Hr_List_Import() { }

        public static string HR_EMPLOYEE_TEMP_IMPORT = "Hr_Employee_Temp";
        public static string DM_PR_HR_ORGANIZATION_IMPORT = "PR_HR_ORGANIZATION";
        /// <summary>
        /// Returns the organization target first and then the employee temp table; each code is
        /// also the key passed to Localize for its label.
        /// </summary>
        public static List<ItemCombobox> GetListImport(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> { new ItemCombobox(DM_PR_HR_ORGANIZATION_IMPORT, ftsmain.MsgManager.Localize(DM_PR_HR_ORGANIZATION_IMPORT)),
                 new ItemCombobox(HR_EMPLOYEE_TEMP_IMPORT, ftsmain.MsgManager.Localize(HR_EMPLOYEE_TEMP_IMPORT)),

                 };
        }
    }
}
