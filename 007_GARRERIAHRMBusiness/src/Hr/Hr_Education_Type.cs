/*
 * Lists the two education-document copy kinds as combobox items: the value is the constant string,
 * and the label is localized from "Item." plus that string.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{ 
    public class Hr_Education_Type
    {
        public Hr_Education_Type()
        {

        }
        public static String ORIGIN = "Bản Gốc";
        public static String NOTARIZE = "Bản sao";

        /// <summary>
        /// Each call builds a new two-item list, ORIGIN first and then NOTARIZE.
        /// </summary>
        public static List<ItemCombobox> GetEducationType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> resut = new List<ItemCombobox>
            {
                new ItemCombobox(ORIGIN, ftsmain.MsgManager.Localize(string.Format("Item.{0}", ORIGIN))),
                new ItemCombobox(NOTARIZE, ftsmain.MsgManager.Localize(string.Format("Item.{0}", NOTARIZE))),
            };

            return resut;
        }
    }
}
