/*
 * Builds a fixed two-column DataTable that lists the family-member occupation codes, one row per
 * code. The six codes are added in a set order. Each row stores the code in the ID column and, in
 * the name column, the text the resource manager returns for that code. The column names come from
 * the Hr_Discipline_Name constants, so code that reads those two columns can also read this table.
 */
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Occupations of an employee's family members.
    /// </summary>
    public static class Family_Member
    {
        /// <summary>
        /// Each code is stored as-is in the ID column and also serves as the localization key for
        /// that row's display name.
        /// </summary>
        public static string FAMER = "FAMER";
        public static string WORKER = "WORKER";
        public static string OFFICIALS = "OFFICIALS";
        public static string BUSINESSMEN = "BUSINESSMEN";
        public static string SMALL_BUSINESS = "SMALL_BUSINESS";
        public static string OTHER = "OTHER";

        /// <summary>
        /// Gets the list of family member occupations.
        /// </summary>
        /// <param name="garreriaMain">The GARRERIA main.</param>
        /// <returns></returns>
        public static DataTable Get_Family_Member(GARRERIAMain garreriaMain)
        {
            // The table is named with the literal "TableName". It has only the two columns added
            // below, and no key or constraints.
            DataTable table = new DataTable("TableName");
            DataColumn cId = table.Columns.Add(Hr_Discipline_Name.COL_ID);
            DataColumn cName = table.Columns.Add(Hr_Discipline_Name.COL_NAME);
            // A separate row is created for each code because a DataRow can belong to a table only
            // once. Adding the same instance a second time throws instead of adding a new row.
            DataRow row = table.NewRow();

            row[Hr_Discipline_Name.COL_ID] = FAMER;
            // The second argument repeats the code text, so the name column depends on what
            // GetLocalizedText returns for that key in the current setup.
            row[Hr_Discipline_Name.COL_NAME] = garreriaMain.ResourceManager.GetLocalizedText(FAMER, "FAMER");
            table.Rows.Add(row);

            row = table.NewRow();
            row[Hr_Discipline_Name.COL_ID] = WORKER;
            row[Hr_Discipline_Name.COL_NAME] = garreriaMain.ResourceManager.GetLocalizedText(WORKER, "WORKER");
            table.Rows.Add(row);

            row = table.NewRow();
            row[Hr_Discipline_Name.COL_ID] = OFFICIALS;
            row[Hr_Discipline_Name.COL_NAME] = garreriaMain.ResourceManager.GetLocalizedText(OFFICIALS, "OFFICIALS");
            table.Rows.Add(row);

            row = table.NewRow();
            row[Hr_Discipline_Name.COL_ID] = BUSINESSMEN;
            row[Hr_Discipline_Name.COL_NAME] = garreriaMain.ResourceManager.GetLocalizedText(BUSINESSMEN, "BUSINESSMEN");
            table.Rows.Add(row);

            row = table.NewRow();
            row[Hr_Discipline_Name.COL_ID] = SMALL_BUSINESS;
            row[Hr_Discipline_Name.COL_NAME] = garreriaMain.ResourceManager.GetLocalizedText(SMALL_BUSINESS, "SMALL_BUSINESS");
            table.Rows.Add(row);

            row = table.NewRow();
            row[Hr_Discipline_Name.COL_ID] = OTHER;
            row[Hr_Discipline_Name.COL_NAME] = garreriaMain.ResourceManager.GetLocalizedText(OTHER, "OTHER");
            table.Rows.Add(row);

            return table;
        }
    }
}
