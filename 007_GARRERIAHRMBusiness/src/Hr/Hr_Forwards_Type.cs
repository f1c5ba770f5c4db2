/*
 * Offers two forwarding options as combobox items, with labels found through MsgManager.Localize
 * by "Item." plus each constant.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Forwards_Type
    {
        public Hr_Forwards_Type()
        {

        }
        /// <summary>
        /// Receive and Delivery hold the same literal texts as Hr_Education_Type's constants, so
        /// their items store identical values and labels.
        /// </summary>
        public static String Receive = "Bản Gốc";
        public static String Delivery = "Bản sao";

        public static List<ItemCombobox> GetForwardsType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> resut = new List<ItemCombobox>
            {
                new ItemCombobox(Receive, ftsmain.MsgManager.Localize(string.Format("Item.{0}", Receive))),
                new ItemCombobox(Delivery, ftsmain.MsgManager.Localize(string.Format("Item.{0}", Delivery))),
            };

            return resut;
        }
    }
}
