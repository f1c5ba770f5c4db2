/*
 * Lists the three codes defined below as combo box items, each labelled by localizing a
 * StringTable prefix with the code appended.
 */
using System.Collections.Generic;
using System.Text;
using App.Messaging;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    public static class DepMethod
    {
        public static string BY_MONTH = "M";
        public static string BY_YEAR = "Y";
        public static string BY_RATIO = "R";
        
        public static List<ItemCombobox> GetDepMethodList(GARRERIAMain ftsmain)
        {
            // Each call builds a new list in the order month, year, ratio. Each item stores the
            // raw code as its value, e.g. "Y" for BY_YEAR.
            List<ItemCombobox> list = new List<ItemCombobox>();

            list.Add(new ItemCombobox(BY_MONTH, ftsmain.MsgManager.Localize(StringTable.GetString(165773) + BY_MONTH)));
            list.Add(new ItemCombobox(BY_YEAR, ftsmain.MsgManager.Localize(StringTable.GetString(165773) + BY_YEAR)));
            list.Add(new ItemCombobox(BY_RATIO, ftsmain.MsgManager.Localize(StringTable.GetString(165773) + BY_RATIO)));
            
            return list;
        }
     
    }
}
