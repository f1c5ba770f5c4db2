/*
 * Builds a fixed two-entry size range choice list, Material and Unisex, each paired with its
 * localized label, returned either as combobox items or copied into a DataTable with Id and Name
 * columns.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.MES
{
    public static class Mes_Size_Range
    {
        #region Properties
        /// <summary>
        /// The raw key serves both as the item Id and as the key passed to Localize.
        /// </summary>
        public static string MATERIAL = "Material";
        public static string UNISEX = "Unisex";
        #endregion
        #region Functions
        public static List<ItemCombobox> GetListSizeRange(GARRERIAMain garreRiaMain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>()
            {
                new ItemCombobox(MATERIAL, garreRiaMain.MsgManager.Localize(MATERIAL)),
                new ItemCombobox(UNISEX, garreRiaMain.MsgManager.Localize(UNISEX))
            };
            return list;
        }

        /// <summary>
        /// Calls GetListSizeRange on each call and copies each item, in list order, into one row:
        /// Id takes the raw key and Name the localized label.
        /// </summary>
        public static DataTable DM_SIZE_RANGE(GARRERIAMain garreRiaMain)
        {
            List<ItemCombobox> list = GetListSizeRange(garreRiaMain);
            DataTable dt = new DataTable("SizeRange");
            DataColumn colId = dt.Columns.Add("Id");
            DataColumn colName = dt.Columns.Add("Name");
            foreach (ItemCombobox it in list)
            {
                DataRow row = dt.NewRow();
                row["Id"] = it.Id;
                row["Name"] = it.Name;
                dt.Rows.Add(row);
            }
            return dt;
        }
        #endregion
    }

}
