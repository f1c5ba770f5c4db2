/*
 * Relationship_Tax holds four string codes, "0" to "3", and builds a combobox list from them in
 * that order. Each item's value is the code, and its text comes from the resource manager under
 * the key "dm_hr_relationship" followed by the code. A Vietnamese text is passed as the second
 * argument with each key.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Relationship_Tax
    {
        public Relationship_Tax()
        {
        }
        /// <summary>
        /// These codes are public static fields that are not readonly, so GetRelationShipTax uses
        /// whatever values they hold when it runs.
        /// </summary>
        public static string CON = "0";
        public static string CHONGVO = "1";
        public static string CHAME = "2";
        public static string KHAC = "3";
        public static List<ItemCombobox> GetRelationShipTax(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstItem = new List<ItemCombobox>();
            // For the code "0", the lookup key is "dm_hr_relationship0"; the other three items
            // follow the same concatenation with their own codes.
            lstItem.Add(new ItemCombobox(CON, ftsmain.ResourceManager.GetLocalizedText("dm_hr_relationship" + CON, "Con")));
            lstItem.Add(new ItemCombobox(CHONGVO, ftsmain.ResourceManager.GetLocalizedText("dm_hr_relationship" + CHONGVO, "Chồng/Vợ")));
            lstItem.Add(new ItemCombobox(CHAME, ftsmain.ResourceManager.GetLocalizedText("dm_hr_relationship" + CHAME, "Cha mẹ")));
            lstItem.Add(new ItemCombobox(KHAC, ftsmain.ResourceManager.GetLocalizedText("dm_hr_relationship" + KHAC, "Khác")));
            return lstItem;
        }
    }
}
