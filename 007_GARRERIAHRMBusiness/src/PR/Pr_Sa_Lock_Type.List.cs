// The lock-type list FrmPr_Sa_Lock.cs and FrmPr_Sa_Lock_EditList.cs (part 008) fill their combo with:
// the lock types of this class, each shown by its own name as resource key.
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Sa_Lock_Type
    {
        public static ArrayList GetSaLockList(GARRERIAMain ftsmain)
        {
            ArrayList lockTypeItems = new ArrayList();
            foreach (string id in new string[] { PR_SALARY, PR_SALARY_EVA, PR_SALARY_EVA_N, PR_SALARY_YEAR, PR_PIT_DATA, PR_EXPENSE_TOTAL, HR_TIME_WORK, HR_SHIFT_PLAN, HR_INS_SA, HR_SG_INYEAR_PLAN })
                lockTypeItems.Add(new ItemCombobox(id, ftsmain.ResourceManager, id, id));
            return lockTypeItems;
        }
    }
}
