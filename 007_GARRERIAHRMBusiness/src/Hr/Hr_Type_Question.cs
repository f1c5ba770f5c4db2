/*
 * Supplies the three question types as fixed codes paired with localized display names, either as
 * a combobox list or as a DataTable. Dm_Type_Vote builds its table from GetTypeVote, so both give
 * the same codes, texts and order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.HR
{
    public static class Hr_Type_Question
    {
        #region "Khai báo hằng số"
        
        /// <summary>
        /// Each code is also a lookup key, appended to Get_Properties_Names.Hr_Type_Question_Object
        /// to fetch its localized name.
        /// </summary>
        public static string ONE = "ONE";
        public static string MANY = "MANY";
        public static string WRITE = "WRITE";

        #endregion

        public static List<ItemCombobox> GetTypeVote(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new  ItemCombobox(ONE , garreriaMain.ResourceManager.GetLocalizedText
                (Get_Properties_Names.Hr_Type_Question_Object + ONE, "Một"))
                 , new  ItemCombobox(MANY , garreriaMain.ResourceManager.GetLocalizedText
                (Get_Properties_Names.Hr_Type_Question_Object + MANY, "Nhiều"))
                 , new  ItemCombobox(WRITE , garreriaMain.ResourceManager.GetLocalizedText
                (Get_Properties_Names.Hr_Type_Question_Object + WRITE, "Viết"))
            };
        }

        public static DataTable Dm_Type_Vote(GARRERIAMain ftsmain)
        {
            var lst = GetTypeVote(ftsmain);
            // Both columns hold strings, since Columns.Add with only a name defaults to string;
            // rows follow list order: ONE, MANY, WRITE.
            DataTable dt = new DataTable("Type_Question");
            var c1= dt.Columns.Add("Id");
            var c2 = dt.Columns.Add("Name");
            
            foreach (var item in lst)
            {
                var dr = dt.NewRow();
                dr["Id"] = item.Id;
                dr["Name"] = item.Name;
                dt.Rows.Add(dr);
            }

            return dt;
        } 
    }
}
