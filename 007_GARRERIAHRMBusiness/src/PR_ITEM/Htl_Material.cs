/*
 * Supplies the fixed choices for where material is printed or embroidered: three codes, each
 * paired with a label from the resource manager that is always read in the Vietnamese culture.
 */
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Dùng cho vị trí in hoặc thêu vật liệu - liên quan đến phần chất liệu cho đồng phục.
    /// </summary>
    public class Htl_Material
    {
        /// <summary>
        /// These codes become the item values; the displayed text comes separately from resources.
        /// </summary>
        public const string Font = "FONT";
        public const string Font_Back = "FONT_BACK";
        public const string Back = "BACK";

        public static List<ItemCombobox> GetHtl_Material(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> x;

            // A new list is built on each call, ordered FONT, FONT_BACK, BACK.
            x = new List<ItemCombobox>
            {
                new ItemCombobox(Htl_Material.Font, ftsmain.ResourceManager.GetLocalizedText(Resource.VNFRONT, culture: Resource.cultureVI)),
                new ItemCombobox(Htl_Material.Font_Back, ftsmain.ResourceManager.GetLocalizedText(Resource.VNFRONTBACK, culture: Resource.cultureVI)),
                new ItemCombobox(Htl_Material.Back, ftsmain.ResourceManager.GetLocalizedText(Resource.VNBACK, culture: Resource.cultureVI))
            };

            return x;
        }
    }
}
