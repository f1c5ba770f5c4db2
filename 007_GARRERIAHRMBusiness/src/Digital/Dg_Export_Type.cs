/*
 * Defines the fixed set of export-type codes and turns them into combobox items with localized
 * labels, or into a two-column DataTable. Dg_Export_Scheme_Detail uses that DataTable as its
 * Dm_Export_Type lookup.
 */
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Tools;



namespace GARRERIA.HRMBusiness.Digital
{
    public static class Dg_Export_Type
    {
      
        public static string XITEC = "XITEC";
        public static string WAGON = "WAGON";
        public static string SEA = "SEA";


        /// <summary>
        /// Always returns three items, in the order XITEC, WAGON, SEA. Each label is looked up by
        /// its code under the DM_EXPORT_TYPE resource group.
        /// </summary>
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> mylist = new List<ItemCombobox>() { new ItemCombobox(Dg_Export_Type.XITEC,ftsmain.ResourceManager.GetLocalizedText(Dg_Export_Type.XITEC,"DM_EXPORT_TYPE")),
            new ItemCombobox(Dg_Export_Type.WAGON,ftsmain.ResourceManager.GetLocalizedText(Dg_Export_Type.WAGON,"DM_EXPORT_TYPE")),
              new ItemCombobox(Dg_Export_Type.SEA,ftsmain.ResourceManager.GetLocalizedText(Dg_Export_Type.SEA,"DM_EXPORT_TYPE"))
            };
            return mylist;
        }




        /// <summary>
        /// Copies each item into one row of string columns, the ID into DM_ID and the label into
        /// DM_NAME, which gives three rows in the same order as GetAllStatus.
        /// </summary>
        public static DataTable Dg_Dm_Export(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> mylist = GetAllStatus(ftsmain);
            DataTable dt = new DataTable("Dm_Export_Type");

            DataColumn ColumnID = dt.Columns.Add("DM_ID");
            DataColumn ColumnName = dt.Columns.Add("DM_NAME");

            foreach (ItemCombobox item in mylist)
            {
                DataRow mydr = dt.NewRow();
                mydr["DM_ID"] = item.Id;
                mydr["DM_NAME"] = item.Name;
                dt.Rows.Add(mydr);
            }
            return dt;
        }




    }

    
}
