/*
 * Holds the four item type codes and builds a combobox list of them with localized captions.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Acc
{
   public static partial class ItemType
    {
        public static string GOODS = "GOODS";
        public static string PRODUCT = "PRODUCT";
        public static string MATERIAL = "MATERIAL";
        public static string TOOL = "TOOL";

       /// <summary>
       /// Returns a fresh list on each call, in the order GOODS, PRODUCT, MATERIAL, TOOL. The
       /// caption for TOOL, for example, is looked up under "ItemType.TOOL", and the code itself is
       /// the item value.
       /// </summary>
       public static List<Base.Classes.ItemCombobox> GetItemTypeList(GARRERIAMain ftsmain)
        {
            List<Base.Classes.ItemCombobox> ret = new List<Base.Classes.ItemCombobox>();

            ret.Add(new Base.Classes.ItemCombobox(ItemType.GOODS, ftsmain.MsgManager.Localize(string.Concat("ItemType.", ItemType.GOODS))));
            ret.Add(new Base.Classes.ItemCombobox(ItemType.PRODUCT, ftsmain.MsgManager.Localize(string.Concat("ItemType.", ItemType.PRODUCT))));
            ret.Add(new Base.Classes.ItemCombobox(ItemType.MATERIAL, ftsmain.MsgManager.Localize(string.Concat("ItemType.", ItemType.MATERIAL))));
            ret.Add(new Base.Classes.ItemCombobox(ItemType.TOOL, ftsmain.MsgManager.Localize(string.Concat("ItemType.", ItemType.TOOL))));

            return ret;
        }

    }

}
