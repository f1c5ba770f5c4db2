/*
 * Builds a fixed set of purpose codes, each paired with a localized display name and tagged IMPORT
 * or EXPORT, and turns them into a DataTable filtered by that tag. GetAllStatus creates the item
 * list, looking up each name through the main object's ResourceManager. Dg_Purpose calls it and
 * copies the matching items into a three-column table. Nothing is cached between calls, so each
 * call repeats the resource lookups.
 */
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Dm_Purpose
    {
        public Dg_Dm_Purpose()
        {

        }
        /// <summary>
        /// Each code is used both as the item Id and as the resource key for its display name; the
        /// IM_ codes are tagged IMPORT in GetAllStatus.
        /// </summary>
        public static string IM_PIPE = "IM_PIPE";
        public static string ENDIM_PIPE = "ENDIM_PIPE";
        public static string IM_SEA = "IM_SEA";
        public static string ENDIM_SEA = "ENDIM_SEA";
        public static string IM_XITEC = "IM_XITEC";
        public static string ENDIM_XITEC = "ENDIM_XITEC";

        /// <summary>
        /// IMPORT and EXPORT are not items themselves; they are the tag values that Dg_Purpose
        /// compares against its PurposeType argument.
        /// </summary>
        public static string IMPORT = "IMPORT";
        public static string EXPORT = "EXPORT";
        public static string EX_WAGON = "EX_WAGON";
        public static string ENDEX_WAGON = "ENDEX_WAGON";
        public static string EX_XITEC = "EX_XITEC";
        public static string ENDEX_XITEC = "ENDEX_XITEC";

        public static string EX_CHANGE_TANK = "EX_CHANGE_TANK";
        public static string ENDEX_CHANGE_TANK = "ENDEX_CHANGE_TANK";

        /// <summary>
        /// Returns twelve items in a fixed order, the six IMPORT-tagged codes first and then the
        /// six EXPORT-tagged ones; a new list is built on every call.
        /// </summary>
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> cboItems = new List<ItemCombobox>()
            {
                new ItemCombobox (IM_PIPE,ftsmain.ResourceManager.GetString(IM_PIPE), IMPORT) ,
                new ItemCombobox (ENDIM_PIPE,ftsmain.ResourceManager.GetString(ENDIM_PIPE), IMPORT) ,
                new ItemCombobox (IM_SEA,ftsmain.ResourceManager.GetString(IM_SEA), IMPORT) ,
                new ItemCombobox (ENDIM_SEA,ftsmain.ResourceManager.GetString(ENDIM_SEA), IMPORT) ,
                new ItemCombobox (IM_XITEC,ftsmain.ResourceManager.GetString(IM_XITEC), IMPORT) ,
                new ItemCombobox (ENDIM_XITEC,ftsmain.ResourceManager.GetString(ENDIM_XITEC), IMPORT) ,
                
                new ItemCombobox (EX_WAGON,ftsmain.ResourceManager.GetString(EX_WAGON), EXPORT) ,
                new ItemCombobox (ENDEX_WAGON,ftsmain.ResourceManager.GetString(ENDEX_WAGON), EXPORT) ,
                new ItemCombobox (EX_XITEC,ftsmain.ResourceManager.GetString(EX_XITEC), EXPORT) ,
                new ItemCombobox (ENDEX_XITEC,ftsmain.ResourceManager.GetString(ENDEX_XITEC), EXPORT) ,
                 new ItemCombobox (EX_CHANGE_TANK,ftsmain.ResourceManager.GetString(EX_CHANGE_TANK), EXPORT) ,
                new ItemCombobox (ENDEX_CHANGE_TANK,ftsmain.ResourceManager.GetString(ENDEX_CHANGE_TANK), EXPORT) ,
            };
            return cboItems;
        }

        /// <summary>
        /// Columns added by name only are string columns, and rows keep the order of GetAllStatus;
        /// the table is named "Temp".
        /// </summary>
        public static DataTable Dg_Purpose(GARRERIAMain ftsmain, string PurposeType)
        {
            var cboitem = GetAllStatus(ftsmain);
            DataTable dt1 = new DataTable("Temp");
            DataColumn Id = dt1.Columns.Add("Id");
            DataColumn Name = dt1.Columns.Add("Name");
            DataColumn Tag = dt1.Columns.Add("Tag");
            foreach (ItemCombobox item in cboitem)
            {
                // Matching is exact and case-sensitive: "EXPORT" yields the six export rows,
                // "export" yields none. A null PurposeType matches neither branch, so the table
                // comes back empty.
                if (item.Tag.ToString() == PurposeType)
                {
                    DataRow r = dt1.NewRow();
                    r["Id"] = item.Id;
                    r["Name"] = item.Name;
                    r["Tag"] = item.Tag;
                    dt1.Rows.Add(r);
                }
                else if (PurposeType == string.Empty)
                {
                    DataRow r = dt1.NewRow();
                    r["Id"] = item.Id;
                    r["Name"] = item.Name;
                    r["Tag"] = item.Tag;
                    dt1.Rows.Add(r);
                }
            }
            return dt1;

        }
    }
}
