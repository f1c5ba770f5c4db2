/*
 * Defines string codes for added, modified and deleted row states and turns them into localized
 * combobox items.
 */
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Status_Row_State
    {
        public Status_Row_State() { }
        public static string Modifiled = "Modifiled";
        public static string Added = "Added";
        public static string Deleted = "Deleted";

        /// <summary>
        /// Returns a new list on each call, ordered Added, Modifiled, Deleted. Each code is also
        /// the resource key for its label.
        /// </summary>
        public static List<ItemCombobox> GetiItems(GARRERIAMain garreRiaMain)
        {
            return  new List<ItemCombobox>()
            {
                new ItemCombobox(Added,garreRiaMain.ResourceManager.GetLocalizedText(Added, "Thêm mới")),
                new ItemCombobox(Modifiled,garreRiaMain.ResourceManager.GetLocalizedText(Modifiled, "Chỉnh sửa")),
                new ItemCombobox(Deleted,garreRiaMain.ResourceManager.GetLocalizedText(Deleted, "Xóa")),
            };
        }
    }

}
