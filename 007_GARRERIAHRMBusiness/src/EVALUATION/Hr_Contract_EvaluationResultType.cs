/*
 * Supplies the two evaluation result codes and turns them into combobox items. Each item's text is
 * the localized label from the EvaluationResultType resource group, keyed by the code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Contract_EvaluationResultType
    {
        public static string EvaluationResultType_OK = "OK";
        public static string EvaluationResultType_NG = "NG";

        public Hr_Contract_EvaluationResultType()
        {
        }

        public static List<ItemCombobox> GetContract_EvaluationResultType(GARRERIAMain ftsmain)
        {
            // List order sets the display order, OK first and then NG, and each item's value is
            // the raw code.
            List<ItemCombobox> oPro = new List<ItemCombobox>
                {
                    new ItemCombobox(EvaluationResultType_OK,
                                     ftsmain.ResourceManager.GetLocalizedText("EvaluationResultType", EvaluationResultType_OK)),
                    new ItemCombobox(EvaluationResultType_NG,
                                     ftsmain.ResourceManager.GetLocalizedText("EvaluationResultType", EvaluationResultType_NG))
                };

            return oPro;
        }
    }
}
