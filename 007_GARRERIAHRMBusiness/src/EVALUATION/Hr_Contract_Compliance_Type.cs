/*
 * Supplies the three contract compliance codes and builds combobox items that pair each code with
 * its localized label, looked up under the Contract_Compliance_Type resource group with the code
 * as the key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Contract_Compliance_Type
    {
        /// <summary>
        /// These codes serve as both the stored value and the resource key. The fields are mutable
        /// statics, so reassigning one changes both the value and the label lookup.
        /// </summary>
        public static string Compliance_OK = "OK";
        public static string Compliance_CC = "CC";
        public static string Compliance_NN = "NN";

        public Hr_Contract_Compliance_Type()
        {
        }

        public static List<ItemCombobox> GetContract_ComplianceType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> oPro = new List<ItemCombobox>
                {
                    new ItemCombobox(Compliance_OK,
                                     ftsmain.ResourceManager.GetLocalizedText("Contract_Compliance_Type", Compliance_OK)),
                    new ItemCombobox(Compliance_CC,
                                     ftsmain.ResourceManager.GetLocalizedText("Contract_Compliance_Type", Compliance_CC)),
                    new ItemCombobox(Compliance_NN,
                                     ftsmain.ResourceManager.GetLocalizedText("Contract_Compliance_Type", Compliance_NN))
                };

            return oPro;
        }
    }
}
