/*
 * Names the kinds of detail record, such as vendors, customers and employees, and offers them all
 * as localized combobox items. The string values double as data: Organization_Mapping filters
 * Dm_Detail_Employee with Detail_Type equal to EMPLOYEE, so the text of that constant has to match
 * what is stored in the column.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public static partial class PrDetailType
    {
        /// <summary>
        /// Each value equals its field name, and that text is what list items carry and what
        /// filters compare against.
        /// </summary>
        public static string VENDOR = "VENDOR";
        public static string CUSTOMER = "CUSTOMER";
        public static string EMPLOYEE = "EMPLOYEE";
        public static string DEPARTMENT = "DEPARTMENT";
        public static string OTHER = "OTHER";
        public static string DEALER = "DEALER";
        public static string GUEST = "GUEST";
        public static string PARTNER = "PARTNER";
        public static string TAX_OFFICE = "TAX_OFFICE";
        public static string BROKER = "BROKER";
        public static string MEMBER = "MEMBER";

        /// <summary>
        /// Returns all eleven types in declaration order, VENDOR first and MEMBER last. Captions
        /// come from keys such as "PrDetailType.TAX_OFFICE", and a new list is built on every call.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetPrDetailTypeList(GARRERIAMain ftsmain)
        {
            List<Base.Classes.ItemCombobox> ret = new List<Base.Classes.ItemCombobox>();

            // The combobox value is the raw code, not the localized text, so a selection can be
            // compared with these constants directly.
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.VENDOR, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.VENDOR))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.CUSTOMER, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.CUSTOMER))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.EMPLOYEE, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.EMPLOYEE))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.DEPARTMENT, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.DEPARTMENT))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.OTHER, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.OTHER))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.DEALER, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.DEALER))));

            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.GUEST, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.GUEST))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.PARTNER, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.PARTNER))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.TAX_OFFICE, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.TAX_OFFICE))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.BROKER, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.BROKER))));
            ret.Add(new Base.Classes.ItemCombobox(PrDetailType.MEMBER, ftsmain.MsgManager.Localize(string.Concat("PrDetailType.", PrDetailType.MEMBER))));

            return ret;           
        }

     
    }
}
