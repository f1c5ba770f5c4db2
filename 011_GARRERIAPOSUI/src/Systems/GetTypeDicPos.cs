/*
 * Maps a table name to the form type for one of three views: a list, an editable list or a detail
 * editor. Two table names resolve to forms in the Sale namespace, and every other name goes on to
 * the shared GetTypeDic lookup for the same view.
 */
using System;

namespace GARRERIA.POSUI.Systems
{
    public class GetTypeDicPos
    {
        public static Type GetTypeList(string tablename)
        {
            // Lowercasing makes the match case-insensitive, so "DM_Construction" still returns
            // FrmDm_Construction_List. A null name throws here before any fallback is tried.
            switch (tablename.ToLower())
            {
                case "dm_categories_test": return typeof(GARRERIA.POSUI.Sale.FrmDm_Categories_Test_List);
                case "dm_construction": return typeof(GARRERIA.POSUI.Sale.FrmDm_Construction_List);
                // The name is forwarded with its original casing, not lowercased.
                default: return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
            }
        }

        public static Type GetTypeEditList(string tablename)
        {
            switch (tablename.ToLower())
            {
                case "dm_categories_test": return typeof(GARRERIA.POSUI.Sale.FrmDm_Categories_Test_EditList);
                case "dm_construction": return typeof(GARRERIA.POSUI.Sale.FrmDm_Construction_EditList);
                default: return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
            }
        }

        /// <summary>
        /// Uses the same two local cases and the same fallback as the list lookups.
        /// </summary>
        public static Type GetTypeEditDetail(string tablename)
        {
            switch (tablename.ToLower())
            {
                case "dm_categories_test": return typeof(GARRERIA.POSUI.Sale.FrmDm_Categories_Test_EditDetail);
                case "dm_construction": return typeof(GARRERIA.POSUI.Sale.FrmDm_Construction_EditDetail);
                default: return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
            }
        }
    }
}
