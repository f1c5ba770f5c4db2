/*
 * Builds the two add-type choices as combobox items, each pairing a fixed code, TYPE_01 or
 * TYPE_02, with a label looked up in the APP resource group, so the stored code stays the same
 * whatever language is shown.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public static class Pr_Item_Output_Kt_Add_List_Employee_Type
    {
        public const string TYPE_01 = "TYPE_01";
        public const string TYPE_02 = "TYPE_02";

        public static List<ItemCombobox> GetNameTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(TYPE_01, ftsmain.ResourceManager.GetLocalizedText("APP","Add_only")),
                new ItemCombobox(TYPE_02, ftsmain.ResourceManager.GetLocalizedText("APP","Add_and_cancel_the_rest"))
            };
        }
    }
}
