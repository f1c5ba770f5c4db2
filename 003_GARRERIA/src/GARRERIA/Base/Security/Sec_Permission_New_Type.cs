/*
 * Holds the permission type codes as static strings and builds a combobox list that pairs a code
 * with its localized display text.
 */
using System.Collections.Generic;
using System.Text;

namespace GARRERIA.Base.Security
{
    public static class Sec_Permission_New_Type
    {
        public static string WIN = "WIN";
        public static string WEB = "WEB";
        public static string SYS = "SYS";
        public static string TMP = "TMP";

        public static List<Classes.ItemCombobox> GetSecPermissionNewTypeList(Systems.GARRERIAMain ftsmain)
        {
            List<Classes.ItemCombobox> lst = new List<Classes.ItemCombobox>();
            // The localization key is the Sec_Permission_New_Type base-info key, a hyphen and the
            // code, with an English fallback; only WIN and WEB are added.
            lst.Add(new Classes.ItemCombobox(WIN, ftsmain.ResourceManager.GetLocalizedText(Global.BaseInfo.Sec_Permission_New_Type + "-" + WIN, "Windows")));
            lst.Add(new Classes.ItemCombobox(WEB, ftsmain.ResourceManager.GetLocalizedText(Global.BaseInfo.Sec_Permission_New_Type + "-" + WEB, "Web")));
            return lst;
        }
    }
}
