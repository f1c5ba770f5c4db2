/*
 * Defines three shipping-method codes and builds combo-box items that pair each code with its
 * label localized under SHIPPING_METHOD_TYPE_ plus the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public static class ShippingMethodType
    {
        #region ======================= Constanst ==========================
        /// <summary>
        /// Each value equals its field name. Because these are non-const static fields, they can't
        /// serve as switch case labels and can be reassigned at runtime.
        /// </summary>
        public static string CUSTOMER = "CUSTOMER";
        public static string COMPANY_VEHICLE = "COMPANY_VEHICLE";
        public static string THIRD_PARTY_VEHICLE = "THIRD_PARTY_VEHICLE";

        #endregion ==================== Constanst ==========================

        public static List<ItemCombobox> GetShippingMethodList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> collection = new List<ItemCombobox>();
            // Items appear in add order; for example, the key SHIPPING_METHOD_TYPE_CUSTOMER labels
            // the first one.
            collection.Add(new ItemCombobox(CUSTOMER, ftsmain.MsgManager.Localize("SHIPPING_METHOD_TYPE_" + CUSTOMER)));
            collection.Add(new ItemCombobox(COMPANY_VEHICLE, ftsmain.MsgManager.Localize("SHIPPING_METHOD_TYPE_" + COMPANY_VEHICLE)));
            collection.Add(new ItemCombobox(THIRD_PARTY_VEHICLE, ftsmain.MsgManager.Localize("SHIPPING_METHOD_TYPE_" + THIRD_PARTY_VEHICLE)));
            return collection;
        }
    }
}
