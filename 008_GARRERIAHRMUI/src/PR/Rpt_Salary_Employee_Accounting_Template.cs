/*
 * Builds the list of salary accounting report template choices for a combo box. The first entry
 * comes from the caller's transaction id and the other two from fixed codes. Each name is fetched
 * from the main object's resource manager along with Vietnamese default text.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PR
{
    public class Rpt_Salary_Employee_Accounting_Template
    {
        public Rpt_Salary_Employee_Accounting_Template()
        {

        }

        /// <summary>
        /// Each code serves as both the item id and the localization key below.
        /// </summary>
        public static string TEMP_SALARY_ACC_DETAIL = "SOR";

        public static string TEMP_SALARY_ACC_SA_FRINGES = "SAF";
        /// <summary>
        /// Calls ToUpper on tranid, so it must not be null. For example, tranid "pr01" gives id
        /// PR01 and key PR01_MESSAGE.
        /// </summary>
        public static List<ItemCombobox> GetSalary_Employee_Accounting_Template(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(
                    id: tranid.ToUpper(),
                    name: ftsmain.ResourceManager.GetLocalizedText($"{tranid.ToUpper()}_MESSAGE", $"Template chi tiết theo loại ({tranid.ToUpper()})")),
                new ItemCombobox(
                    id: TEMP_SALARY_ACC_DETAIL,
                    name: ftsmain.ResourceManager.GetLocalizedText(TEMP_SALARY_ACC_DETAIL, $"Template chi tiết theo Số tham chiếu, thành phần lương")),
                new ItemCombobox(
                    id: TEMP_SALARY_ACC_SA_FRINGES,
                    name: ftsmain.ResourceManager.GetLocalizedText(TEMP_SALARY_ACC_SA_FRINGES, $"Template chi tiết theo thành phần lương, loại nhân sự"))
            };
        }
    }
}
