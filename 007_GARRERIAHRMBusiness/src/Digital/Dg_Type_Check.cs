/*
 * Defines eight pairs of check-result codes, each a base code followed by its NO_ counterpart. It
 * exposes them as one list of code and caption items and as a DataTable made from that list. Both
 * methods return all sixteen codes together, and they are not split by pair. Every call builds a
 * new list and a new table and looks up every caption again.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public static class Dg_Type_Check
    {
        /// <summary>
        /// The pair pattern starts here: each base code has a partner named by prefixing NO_, and
        /// the partner is listed right after it.
        /// </summary>
        public static String SEFE = "SEFE";
        public static String NO_SEFE = "NO_SEFE";

        //response
        public static String RESPONSE = "RESPONSE";
        public static String NO_RESPONSE = "NO_RESPONSE";

        //Mixed
        public static String MIXED = "MIXED";
        public static String NO_MIXED = "NO_MIXED";

        //Processing
        public static String PROCESSING = "PROCESSING";
        public static String NO_PROCESSING = "NO_PROCESSING";

        //Enough
        public static String ENOUGH = "ENOUGH";
        public static String NO_ENOUGH = "NO_ENOUGH";

        //True
        public static String TRUE = "TRUE";
        public static String NO_TRUE = "NO_TRUE";

        //Correct
        public static String CORRECT = "CORRECT";
        public static String NO_CORRECT = "NO_CORRECT";

        //Yes or no
        public static String YES = "YES";
        /// <summary>
        /// The negative of YES is named NO_YES, not NO, so it follows the same prefix rule as the
        /// other pairs.
        /// </summary>
        public static String NO_YES = "NO_YES";

        /// <summary>
        /// Despite its name, this method returns all sixteen check codes. They come in pair order:
        /// SEFE and NO_SEFE first, YES and NO_YES last. Each code is paired with the caption looked
        /// up under that code, and each lookup has its own Vietnamese default text.
        /// </summary>
        public static System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> GetListSizeRange(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list_result = new System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> { new GARRERIA.Base.Classes.ItemCombobox(SEFE, garreRiaMain.ResourceManager.GetLocalizedText(SEFE, "SEFE không kèm theo")),
            new GARRERIA.Base.Classes.ItemCombobox(NO_SEFE, garreRiaMain.ResourceManager.GetLocalizedText(NO_SEFE, "SEFE kèm theo")),
            new GARRERIA.Base.Classes.ItemCombobox(RESPONSE, garreRiaMain.ResourceManager.GetLocalizedText(RESPONSE, "Trả lời")),
            new GARRERIA.Base.Classes.ItemCombobox(NO_RESPONSE, garreRiaMain.ResourceManager.GetLocalizedText(NO_RESPONSE, "Không trả lời")),
            new GARRERIA.Base.Classes.ItemCombobox(MIXED, garreRiaMain.ResourceManager.GetLocalizedText(MIXED, "Hỗn hợp")),
            new GARRERIA.Base.Classes.ItemCombobox(NO_MIXED, garreRiaMain.ResourceManager.GetLocalizedText(NO_MIXED, "Không Hỗn hợp")),
            new GARRERIA.Base.Classes.ItemCombobox(PROCESSING,garreRiaMain.ResourceManager.GetLocalizedText(PROCESSING, "Xử lý")),
            new GARRERIA.Base.Classes.ItemCombobox(NO_PROCESSING,garreRiaMain.ResourceManager.GetLocalizedText(NO_PROCESSING, "Không Xử lý")),
            new GARRERIA.Base.Classes.ItemCombobox(ENOUGH, garreRiaMain.ResourceManager.GetLocalizedText(ENOUGH, "Đầy đủ")),
            new GARRERIA.Base.Classes.ItemCombobox(NO_ENOUGH, garreRiaMain.ResourceManager.GetLocalizedText(NO_ENOUGH, "Không đầy đủ")),
            new GARRERIA.Base.Classes.ItemCombobox(TRUE, garreRiaMain.ResourceManager.GetLocalizedText(TRUE, "Đúng")),
            new GARRERIA.Base.Classes.ItemCombobox(NO_TRUE, garreRiaMain.ResourceManager.GetLocalizedText(NO_TRUE, "Không đúng")),
            new GARRERIA.Base.Classes.ItemCombobox(CORRECT, garreRiaMain.ResourceManager.GetLocalizedText(CORRECT, "Chính xác")),
            new GARRERIA.Base.Classes.ItemCombobox(NO_CORRECT, garreRiaMain.ResourceManager.GetLocalizedText(NO_CORRECT, "Không Chính xác")),
            new GARRERIA.Base.Classes.ItemCombobox(YES, garreRiaMain.ResourceManager.GetLocalizedText(YES, "Có")),
            new GARRERIA.Base.Classes.ItemCombobox(NO_YES, garreRiaMain.ResourceManager.GetLocalizedText(NO_YES, "Không")),
            };
            return list_result;
        }

        /// <summary>
        /// Fills a table named DG_DM_TYPE_CHECK from GetListSizeRange, one row per item, giving
        /// sixteen rows. Row 0 has ID "SEFE" and row 15 has ID "NO_YES". Since ID and NAME get no
        /// type, they default to string.
        /// </summary>
        public static System.Data.DataTable DG_DM_TYPE_CHECK(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list = GetListSizeRange(garreRiaMain);
            var dtTable = new System.Data.DataTable("DG_DM_TYPE_CHECK");
            var dtFieldCode = dtTable.Columns.Add("ID");
            var dtFieldName = dtTable.Columns.Add("NAME");
            foreach (var item in list)
            {
                System.Data.DataRow row = dtTable.NewRow();
                row["ID"] = item.Id;
                row["NAME"] = item.Name;
                dtTable.Rows.Add(row);
            }
            return dtTable;
        }
    }
}
