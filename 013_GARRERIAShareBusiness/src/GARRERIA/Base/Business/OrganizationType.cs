using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// ORGANIZATION_TYPE of DM_ORGANIZATION. A corporation and a company keep their own books
    /// (independent organizations); a branch keeps its books within the company above it.
    /// </summary>
    public static class OrganizationType
    {
        public const string CORP = "CORP";
        public const string COMPANY = "COMPANY";
        public const string BRANCH = "BRANCH";

        public static List<ItemCombobox> GetOrganizationTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            foreach (string code in new string[] { CORP, COMPANY, BRANCH })
                list.Add(new ItemCombobox(code, ftsmain.ResourceManager, "OrganizationType." + code, code));
            return list;
        }

        /// <summary>
        /// Whether an organization of this type keeps its own books.
        /// </summary>
        public static bool IsIndependent(string type)
        {
            return type == CORP || type == COMPANY;
        }
    }
}
