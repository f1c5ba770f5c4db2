/*
 * Holds thirteen fixed organization-type labels for salary setup and serves them as two lists in
 * the same order: combobox items whose value is the label and whose display text is localized, and
 * a plain list of the label strings.
 */
using System.Collections.Generic;
using System.Text;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Salary_Org_Type
    {
        public Salary_Org_Type()
        {
        }

        /// <summary>
        /// Each label is both the value stored with a combobox item and the resource key for its
        /// localized text, so editing a label changes both at once. The fields are static but not
        /// readonly, and GetSalary_Org_Type reads them on each call.
        /// </summary>
        public static string FACTORY = "Dn. Xưởng";
        public static string ORG_SALE = "BP. Kinh Doanh";
        public static string OFFICE = "Dn. Văn phòng";
        public static string V1 = "Dn. Chính thức";

        public static string V2 = "Dn. Công Nghiệp";
        public static string V3 = "Dn. Thời Vụ";
        public static string V4 = "BP. Kế Toán";
        public static string V5 = "BP. Mua Hàng";


        public static string V6 = "BP. Hành Chánh";
        public static string V7 = "BP. Nhân sự";
        public static string V8 = "BP. Quảng Cáo";
        public static string V9 = "BP Máy Tính";
        public static string V10 = "BP. HT.SX";

        /// <summary>
        /// Builds a new list on each call, one item per field in declaration order, passing the
        /// field as key and a short default text to GetLocalizedText. ftsmain is dereferenced for
        /// every item, so a null argument throws.
        /// </summary>
        public static System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> GetSalary_Org_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<GARRERIA.Base.Classes.ItemCombobox>
            {
                new GARRERIA.Base.Classes.ItemCombobox(FACTORY,ftsmain.ResourceManager.GetLocalizedText(FACTORY, "Xưởng")),
                new GARRERIA.Base.Classes.ItemCombobox(ORG_SALE,ftsmain.ResourceManager.GetLocalizedText(ORG_SALE, "Kinh Doanh")),
                new GARRERIA.Base.Classes.ItemCombobox(OFFICE,ftsmain.ResourceManager.GetLocalizedText(OFFICE, "Văn phòng")),
                new GARRERIA.Base.Classes.ItemCombobox(V1,ftsmain.ResourceManager.GetLocalizedText(V1, "Chính thức")),
                new GARRERIA.Base.Classes.ItemCombobox(V2,ftsmain.ResourceManager.GetLocalizedText(V2, "Công Nghiệp")),
                new GARRERIA.Base.Classes.ItemCombobox(V3,ftsmain.ResourceManager.GetLocalizedText(V3, "Thời Vụ")),
                new GARRERIA.Base.Classes.ItemCombobox(V4,ftsmain.ResourceManager.GetLocalizedText(V4, "Kế Toán")),
                new GARRERIA.Base.Classes.ItemCombobox(V5,ftsmain.ResourceManager.GetLocalizedText(V5, "Mua Hàng")),
                new GARRERIA.Base.Classes.ItemCombobox(V6,ftsmain.ResourceManager.GetLocalizedText(V6, "Hành Chánh")),
                new GARRERIA.Base.Classes.ItemCombobox(V7,ftsmain.ResourceManager.GetLocalizedText(V7, "Nhân sự")),
                new GARRERIA.Base.Classes.ItemCombobox(V8,ftsmain.ResourceManager.GetLocalizedText(V8, "Quảng Cáo")),
                new GARRERIA.Base.Classes.ItemCombobox(V9,ftsmain.ResourceManager.GetLocalizedText(V9, "Máy Tính")),
                new GARRERIA.Base.Classes.ItemCombobox(V10,ftsmain.ResourceManager.GetLocalizedText(V10, "HT.SX")),
            };
        }

        public static System.Collections.Generic.List<string> GetSalary_Org_Type_String()
        {
            // Repeats the labels as literals instead of reading the fields, so this list matches
            // GetSalary_Org_Type only while its text and order are kept identical to the fields
            // above.
            return new List<string>
            {
                "Dn. Xưởng",
                "BP. Kinh Doanh",
                "Dn. Văn phòng",
                "Dn. Chính thức",
                "Dn. Công Nghiệp",
                "Dn. Thời Vụ",
                "BP. Kế Toán",
                "BP. Mua Hàng",
                "BP. Hành Chánh",
                "BP. Nhân sự",
                "BP. Quảng Cáo",
                "BP Máy Tính",
                "BP. HT.SX",

            };
        }
    }
}
