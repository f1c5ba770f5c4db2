using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{   /* Chọn loại Cấp phát TS
 *  Thêm kiểu cấp phát loại "cấp phát cho cá nhân" , "cấp phát cho bộ phận"
 */
    public class Asm_Request_Type_Assets
    {
        /// <summary>
        /// Allocation request types, personal or department. The codes are zero-padded strings and
        /// serve as resource keys.
        /// </summary>
        public readonly static String Request_Type_Personal = "00312";
        public readonly static String Request_Type_Pr_Org = "00347";
       
        /// <summary>
        /// Returns only the list; no DataTable form exists for this type.
        /// </summary>
        public static List<ItemCombobox> Get_Request_Type_Assets(GARRERIAMain garreriaMain)
        {

            // Personal comes first, so it is the first entry in the control.
            List<ItemCombobox> list = new List<ItemCombobox>()
            {
                new ItemCombobox((Request_Type_Personal), garreriaMain.ResourceManager.GetLocalizedText(Request_Type_Personal, "Cấp phát cho cá nhân")),
                new ItemCombobox(Request_Type_Pr_Org, garreriaMain.ResourceManager.GetLocalizedText(Request_Type_Pr_Org, "Cấp phát cho bộ phận")),
            };
            return list;
        }
    }
}
