/*
 * Supplies the staff and worker evaluation type codes as combobox items, each labelled with
 * localized text looked up by its code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Contract_EvaluationType
    {
        public static string EVALUATION_STAFF = "STAFF";
        public static string EVALUATION_WORKER = "WORKER";

        public Hr_Contract_EvaluationType()
        {
        }

        public static List<ItemCombobox> GetContract_EvaluationType(GARRERIAMain ftsmain)
        {
            // Labels are read from the ContractSalaryType resource group rather than one named
            // after this class, so editing those resources changes this list's text.
            List<ItemCombobox> oPro = new List<ItemCombobox>
                {
                    new ItemCombobox(EVALUATION_STAFF,
                                     ftsmain.ResourceManager.GetLocalizedText("ContractSalaryType", EVALUATION_STAFF)),
                    new ItemCombobox(EVALUATION_WORKER,
                                     ftsmain.ResourceManager.GetLocalizedText("ContractSalaryType", EVALUATION_WORKER))
                };

            return oPro;
        }
    }
}
