/*
 * Supplies a fixed two-row lookup of education types, each row holding a code and a localized
 * label, built fresh by GetType_Education.
 */
using System.Data;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareBusiness.HR
{
    public static class Type_Education
    {
        /// <summary>
        /// Each constant is both the stored value and the resource key for its label.
        /// </summary>
        public static string ACADEMIC = "ACADEMIC";
        public static string ACADEMIC_LEVEL = "ACADEMIC_LEVEL";

        public static DataTable GetType_Education(GARRERIAMain garreriaMain)
        {
            // A new table is returned on each call, so a caller may modify it without affecting
            // others.
            DataTable dtReturn = new DataTable("type_education");
            // Columns are added by name only, so both hold strings.
            DataColumn true_value = dtReturn.Columns.Add(SqlTabel.Dm_type_education.Fields.True_value);
            DataColumn display_text = dtReturn.Columns.Add(SqlTabel.Dm_type_education.Fields.Display_text);

            DataRow newrow = dtReturn.NewRow();
            newrow[SqlTabel.Dm_type_education.Fields.True_value] = ACADEMIC;
            // The label is looked up with the same constant written into the value column, which
            // keeps code and text paired.
            newrow[SqlTabel.Dm_type_education.Fields.Display_text] = garreriaMain.ResourceManager.GetLocalizedText(Type_Education.ACADEMIC, "Học vấn");
            dtReturn.Rows.Add(newrow);

            newrow = dtReturn.NewRow();
            newrow[SqlTabel.Dm_type_education.Fields.True_value] = ACADEMIC_LEVEL;
            newrow[SqlTabel.Dm_type_education.Fields.Display_text] = garreriaMain.ResourceManager.GetLocalizedText(Type_Education.ACADEMIC_LEVEL, "Học lực");
            dtReturn.Rows.Add(newrow);

            return dtReturn;
        }
    }
}
