/*
 * Defines four call-type codes, "0" to "3", and their display names for combo boxes and lookups.
 * Each name comes from GetLocalizedText with the key "Type_Call_" plus the code, and the
 * Vietnamese text is the fallback: all, incoming, outgoing and missed calls.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSBusiness.Sale
{
    public static class Type_Call
    {
        /// <summary>
        /// The list is built from these fields, but GetNameType_Call switches on literal codes, so
        /// the two must be kept in step.
        /// </summary>
        public static string _0 = "0";
        public static string _1 = "1";
        public static string _2 = "2";
        public static string _3 = "3";
        /// <summary>
        /// Returns a new list on each call, in the order 0, 1, 2, 3, with "all" first.
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetType_CallList(GARRERIAMain ftsmain)
        {
            return new List<GARRERIA.Base.Classes.ItemCombobox>()
            {
                new GARRERIA.Base.Classes.ItemCombobox(_0,ftsmain.ResourceManager.GetLocalizedText("Type_Call_" + _0,"Tất cả")),
                new GARRERIA.Base.Classes.ItemCombobox(_1,ftsmain.ResourceManager.GetLocalizedText("Type_Call_" + _1,"Gọi đến")),
                new GARRERIA.Base.Classes.ItemCombobox(_2,ftsmain.ResourceManager.GetLocalizedText("Type_Call_" + _2,"Gọi đi")),
                new GARRERIA.Base.Classes.ItemCombobox(_3,ftsmain.ResourceManager.GetLocalizedText("Type_Call_" + _3,"Gọi nhỡ"))
            };
        }
        /// <summary>
        /// Maps a code to its localized name. Any other value, including null or " 1", returns an
        /// empty string, because a C# string switch sends null to default and matches exactly.
        /// </summary>
        public static string GetNameType_Call(GARRERIAMain ftsmain, string type_id)
        {
            switch (type_id)
            {
                case "1":
                    return ftsmain.ResourceManager.GetLocalizedText("Type_Call_" + _1, "Gọi đến");
                case "2":
                    return ftsmain.ResourceManager.GetLocalizedText("Type_Call_" + _2, "Gọi đi");
                case "3":
                    return ftsmain.ResourceManager.GetLocalizedText("Type_Call_" + _3, "Gọi nhỡ");
                case "0":
                    return ftsmain.ResourceManager.GetLocalizedText("Type_Call_" + _0, "Tất cả");
                default:
                    return string.Empty;
            }
        }
    }
}
