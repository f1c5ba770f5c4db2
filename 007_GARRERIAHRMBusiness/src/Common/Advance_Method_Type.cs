/*
 * Holds the two advance method codes and builds one combo box item per code, pairing the code with
 * a caption looked up as localized text.
 */
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Common
{
    #region AdvanceMethodType
    public class Advance_Method_Type
    {
        public static string Type_Unit_Day = "UNIT_DAY";
        public static string Type_Percent = "PERCENT";
        
        public static List<ItemCombobox> GetListAdvanceMethodType(GARRERIAMain garreRiaMain)
        {
            // The resource key is a fixed prefix plus the code, e.g.
            // HRM_DM_ADVANCE_METHOD_TYPE_ENUM_PERCENT, with Unit Day or Percent as the fallback
            // text.
            return new List<ItemCombobox>
            {
                new ItemCombobox(Type_Unit_Day, garreRiaMain.ResourceManager.GetLocalizedText("HRM_DM_ADVANCE_METHOD_TYPE_ENUM_"+Type_Unit_Day,"Unit Day")),
                new ItemCombobox(Type_Percent, garreRiaMain.ResourceManager.GetLocalizedText("HRM_DM_ADVANCE_METHOD_TYPE_ENUM_"+Type_Percent,"Percent"))
            };
        }
    }
    #endregion
}
