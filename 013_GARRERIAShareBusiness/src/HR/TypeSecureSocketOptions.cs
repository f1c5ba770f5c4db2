/*
 * Builds the choice list for a secure socket option drop-down, pairing each option's stored value
 * with display text from the main object's resource manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.HR
{
    public static class TypeSecureSocketOptions
    {
        /// <summary>
        /// Each value is both what a selection stores and the resource key suffix, so renaming one
        /// changes which text is looked up.
        /// </summary>
        public static string SSL = "Ssl";
        public static string STARTTLS = "StartTls";
        public static string STARTTLS_WHEN = "StartTlsWhenAvailable";
        public static string AUTO = "Auto";
        public static string NONE = "None";


        /// <summary>
        /// Returns a new list on each call, always in the order Ssl, StartTls,
        /// StartTlsWhenAvailable, Auto, None.
        /// </summary>
        public static List<ItemCombobox> GetTypeSecureSocketOptions(GARRERIAMain ftsmain)
        {
            var items = new List<ItemCombobox>();

            // The key joins prefix and value with no separator, e.g.
            // "Rsx.SharedBusiness.DropDownSsl".
            items.Add(new ItemCombobox(SSL, ftsmain.ResourceManager.GetLocalizedText("Rsx.SharedBusiness.DropDown"
                + SSL, "Ssl"
                )));

            items.Add(new ItemCombobox(STARTTLS, ftsmain.ResourceManager.GetLocalizedText("Rsx.SharedBusiness.DropDown"
                + STARTTLS, "StartTls"
                )));

            items.Add(new ItemCombobox(STARTTLS_WHEN, ftsmain.ResourceManager.GetLocalizedText("Rsx.SharedBusiness.DropDown"
                + STARTTLS_WHEN, "StartTlsWhenAvailable"
                )));

            items.Add(new ItemCombobox(AUTO, ftsmain.ResourceManager.GetLocalizedText("Rsx.SharedBusiness.DropDown"
                + AUTO, "Auto"
                )));

            items.Add(new ItemCombobox(NONE, ftsmain.ResourceManager.GetLocalizedText("Rsx.SharedBusiness.DropDown"
                + NONE, "None"
                )));

            return items;
        }
    }
}
