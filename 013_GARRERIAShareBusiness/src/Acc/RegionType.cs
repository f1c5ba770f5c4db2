/*
 * Defines two region-type codes and builds a combo-box list that pairs each code with a label
 * localized under REGION_TYPE_ plus the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public static class RegionType
    {
        #region ======================= Constanst ==========================
        /// <summary>
        /// These are plain static fields, not constants, so reassigning one also changes the
        /// localization key built from it.
        /// </summary>
        public static string ND = "CD_NSP";
        public static string QT = "CD_KHACH";

        #endregion ==================== Constanst ==========================

        public static List<ItemCombobox> GetRegionList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> collection = new List<ItemCombobox>();
            collection.Add(new ItemCombobox(ND, ftsmain.MsgManager.Localize("REGION_TYPE_" + ND)));
            collection.Add(new ItemCombobox(QT, ftsmain.MsgManager.Localize("REGION_TYPE_" + QT)));
            return collection;
        }
    }
}
