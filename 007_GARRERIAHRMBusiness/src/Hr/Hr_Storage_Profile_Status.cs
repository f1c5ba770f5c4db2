/*
 * Defines the two storage profile status codes and turns them into combobox items with localized
 * display text.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Storage_Profile_Status
    {
        public Hr_Storage_Profile_Status()
        {

        }

        #region ===Biến===
        public static string Lend = "LEND";
        public static string Not_Lend = "NOTLEND";
        #endregion

        public static List<ItemCombobox> GetStorageProfileStatus(GARRERIAMain ftsmain) {
            // Each label is looked up under the key "StorageProfile_Status_" plus the code, for
            // example "StorageProfile_Status_LEND".
            return new List<ItemCombobox>() { new ItemCombobox(Lend, ftsmain.MsgManager.Localize("StorageProfile_Status_" + Lend)), new ItemCombobox(Not_Lend, ftsmain.MsgManager.Localize("StorageProfile_Status_" + Not_Lend))};
        }
	}
}
