/*
 * Supplies the two barcode type codes and a combo box list of them, built fresh on each call. Each
 * item is labeled by the message found under "String" plus the code, for example "StringEAN13".
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
   public static class BarcodeType
    {
        public static string EAN13 = "EAN13";
        public static string EAN8 = "EAN8";

        public static List<ItemCombobox> GetBarcodeTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(EAN13, ftsmain.MsgManager.Localize("String" + EAN13)));
            list.Add(new ItemCombobox(EAN8, ftsmain.MsgManager.Localize("String" + EAN8)));
            return list;
        }
    }
}
