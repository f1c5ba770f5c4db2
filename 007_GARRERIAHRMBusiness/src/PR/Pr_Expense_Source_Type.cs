/*
 * Defines three expense source codes and turns them into localized combo box items pairing each
 * code with its display text.
 */
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Expense_Source_Type
    {
        public Pr_Expense_Source_Type() { }
        /// <summary>
        /// Each code string is both the item value and part of the resource key, so changing one
        /// changes both.
        /// </summary>
        public static string USER_EXPENSE = "USER_EXPENSE";
        public static string SA_EXPENSE = "SA_EXPENSE";
        public static string EV_EXPENSE = "EV_EXPENSE";
        /// <summary>
        /// Builds a new list on each call, in user, SA, EV order, with the fixed Vietnamese text
        /// passed as each label's default.
        /// </summary>
        public static List<ItemCombobox> GetExpenseSourceType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(USER_EXPENSE, ftsmain.ResourceManager.GetLocalizedText(GARRERIAString.GetString(nameof(Pr_Expense_Source_Type), USER_EXPENSE), "Tạm ứng")),
                new ItemCombobox(SA_EXPENSE, ftsmain.ResourceManager.GetLocalizedText(GARRERIAString.GetString(nameof(Pr_Expense_Source_Type), SA_EXPENSE), "Lương KT")),
                new ItemCombobox(EV_EXPENSE, ftsmain.ResourceManager.GetLocalizedText(GARRERIAString.GetString(nameof(Pr_Expense_Source_Type), EV_EXPENSE), "Đánh giá")),
            };
        }

    }
}
