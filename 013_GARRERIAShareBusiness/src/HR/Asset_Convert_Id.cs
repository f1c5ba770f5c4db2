/*
 * Returns the two asset ID conversion directions as combobox items, each holding the direction's
 * code string and a localized caption.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.HR
{
    public class Asset_Convert_Id
    {
        public Asset_Convert_Id()
        {
        }
        public static string VT_TO_TS =  "AIT";
        public static string TS_TO_VT = "THIET_BI";

        public static List<ItemCombobox> Get_Asset_Convert_Id(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstStatus = new List<ItemCombobox>();
            // The key is the prefix plus the code, e.g. "MSG_ASSET_CONVERT_ID_1AIT", so renaming a
            // code also changes which message is looked up.
            lstStatus.Add(new ItemCombobox(VT_TO_TS, ftsmain.MsgManager.Localize("MSG_ASSET_CONVERT_ID_1" + VT_TO_TS)));
            lstStatus.Add(new ItemCombobox(TS_TO_VT, ftsmain.MsgManager.Localize("MSG_ASSET_CONVERT_ID_1" + TS_TO_VT)));
            return lstStatus;
        }
    }
}
