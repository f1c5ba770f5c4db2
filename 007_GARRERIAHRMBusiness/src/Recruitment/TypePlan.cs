/*
 * Supplies the two recruitment plan types as codes "1" and "2", together with a lookup table of
 * those codes and their English descriptions.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public static class TypePlan
    {
        public static string YearPlan = "1";
        public static string ArisePlan = "2";

        /// <summary>
        /// Builds a new table on every call, holding one row per plan type in key and description
        /// columns.
        /// </summary>
        public static DataTable GetTypePlan()
        {
            DataTable tb = new DataTable(Constant.TABLE_COMMON);
            DataColumn dc = new DataColumn(UnicodeUTF8.co_key, System.Type.GetType(UnicodeUTF8.m_string));
            tb.Columns.Add(dc);
            dc = new DataColumn(UnicodeUTF8.co_description, System.Type.GetType(UnicodeUTF8.m_string));
            tb.Columns.Add(dc);

            DataRow dr = tb.NewRow();
            dr[UnicodeUTF8.co_key] = YearPlan;
            dr[UnicodeUTF8.co_description] = "Year Plan";
            tb.Rows.Add(dr);

            dr = tb.NewRow();
            dr[UnicodeUTF8.co_key] = ArisePlan;
            dr[UnicodeUTF8.co_description] = "Arise Plan";
            tb.Rows.Add(dr);
            // Marks both rows as unchanged, so the table starts with no pending edits.
            tb.AcceptChanges();

            // Keying on the code column enables Rows.Find by code and rejects duplicate codes.
            tb.PrimaryKey = new DataColumn[] { tb.Columns[UnicodeUTF8.co_key] };
            return tb;
        }
    }
}
