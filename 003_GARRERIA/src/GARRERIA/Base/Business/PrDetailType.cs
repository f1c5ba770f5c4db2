/*
 * Two-digit string codes for partner detail types, plus a builder for combo box items that pair
 * each code with a label. Each label is localized from the key PR_DETAIL_TYPE_ plus the code.
 */
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Business
{
    public static class PrDetailType
    {
        #region properties
        /// <summary>
        /// These fields are public, static and writable. The list below reads them when it is
        /// called, so reassigning a field changes both the item code and its label key.
        /// </summary>
        public static string VENDOR = "01";
        public static string CUSTOMER = "00";
        public static string EMPLOYEE = "04";
        public static string DEPARTMENT = "03";
        public static string OTHER = "05";
        public static string DEALER = "02";
        public static string GUEST = "06";
        public static string PARTNER="07";
        public static string TAX_OFFICE = "08";
        public static string BROKER = "09";
        //Tao them loai
        public static string MEMBER = "10";
        public static string STUDENT = "11";
        #endregion

        /// <summary>
        /// Items come in declaration order, not code order: the vendor code "01" comes first and
        /// produces the label key PR_DETAIL_TYPE_01. All twelve codes are always included.
        /// </summary>
        public static List<ItemCombobox> GetPrDetailTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(VENDOR,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + VENDOR)),
                new ItemCombobox(CUSTOMER,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + CUSTOMER)),
                new ItemCombobox(EMPLOYEE,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + EMPLOYEE)),
                new ItemCombobox(DEPARTMENT,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + DEPARTMENT)),
                new ItemCombobox(OTHER,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + OTHER)),
                new ItemCombobox(DEALER,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + DEALER)),
                new ItemCombobox(GUEST,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + GUEST)),
                new ItemCombobox(PARTNER,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + PARTNER)),
                new ItemCombobox(TAX_OFFICE,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + TAX_OFFICE)),
                new ItemCombobox(BROKER,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + BROKER)),
                new ItemCombobox(MEMBER,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + MEMBER)),
                new ItemCombobox(STUDENT,ftsmain.MsgManager.Localize("PR_DETAIL_TYPE_" + STUDENT))
            };
        }
    }
}
