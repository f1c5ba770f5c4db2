/*
 * Supplies the speed command items, here a single entry that pairs the SC1152 code with a
 * localized caption; GetSpeedCom builds a new list on each call.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Dm_Speed_Com_List
    {
        public Dm_Speed_Com_List()
        {
        }
        public static string SC1152 = "SC1152";//Thêm mới số quyết định
        public static List<ItemCombobox> GetSpeedCom(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(SC1152, ftsmain.MsgManager.Localize("clsempcontact.Btnaddnewnumber")));

            return list;
        }
    }
}
