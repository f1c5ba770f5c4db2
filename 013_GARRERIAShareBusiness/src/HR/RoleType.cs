/*
 * Defines ten role codes and turns them into combobox items that pair each code with a display
 * name. GetRoleTypeList builds the items in a fixed order and takes each name from GetName, so
 * both methods depend on the codes matching GetName's cases.
 */
using System.Collections.Generic;

using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.HR
{
    public static partial class RoleType
    {
        /// <summary>
        /// These are public, static and not readonly, so they can be reassigned. GetName matches
        /// literal strings, not these fields, so a changed value would no longer find its name.
        /// </summary>
        public static string Chairman = "Chairman";
        public static string Vice_Chairman = "Vice_Chairman";
        public static string President = "President";
        public static string Vice_President = "Vice_President";
        public static string Director = "Director";
        public static string Officer = "Officer";
        public static string Secretary = "Secretary";
        public static string Treasurer = "Treasurer";
        public static string Board_Member = "Board_Member";
        public static string Financial_Oversight = "Financial_Oversight";


        public static List<ItemCombobox> GetRoleTypeList()
        {
            List<ItemCombobox> roletypes = new List<ItemCombobox>();
            roletypes.Add(new ItemCombobox(Chairman, GetName(Chairman)));
            roletypes.Add(new ItemCombobox(Vice_Chairman, GetName(Vice_Chairman)));
            roletypes.Add(new ItemCombobox(President, GetName(President)));
            roletypes.Add(new ItemCombobox(Vice_President, GetName(Vice_President)));
            roletypes.Add(new ItemCombobox(Director, GetName(Director)));
            roletypes.Add(new ItemCombobox(Officer, GetName(Officer)));
            roletypes.Add(new ItemCombobox(Secretary, GetName(Secretary)));
            roletypes.Add(new ItemCombobox(Treasurer, GetName(Treasurer)));
            roletypes.Add(new ItemCombobox(Board_Member, GetName(Board_Member)));
            roletypes.Add(new ItemCombobox(Financial_Oversight, GetName(Financial_Oversight)));
            return roletypes;
        }

        /// <summary>
        /// The match is case-sensitive. Most codes return themselves, while Vice_Chairman,
        /// Vice_President and Financial_Oversight return Vietnamese labels. For example, "Director"
        /// gives "Director", but "director" gives an empty string.
        /// </summary>
        public static string GetName(string roletype)
        {
            switch (roletype)
            {
                case "Chairman":
                    return "Chairman";
                case "Vice_Chairman":
                    return "PCT.HĐQT";
                case "President":
                    return "President";
                case "Vice_President":
                    return "Phó Tổng giám đốc";
                case "Director":
                    return "Director";
                case "Officer":
                    return "Officer";
                case "Secretary":
                    return "Secretary";
                case "Treasurer":
                    return "Treasurer";
                case "Board_Member":
                    return "Board_Member";
                case "Financial_Oversight":
                    return "Kiểm soát viên tài chính";
                default:
                    break;
            }
            // Unknown codes and null fall through the default branch and end here, returning an
            // empty string rather than throwing.
            return string.Empty;
        }
    }
}
