/*
 * Builds the fixed set of reward-type choices, each pairing a short code with a localized label,
 * and can copy that set into a two-column table for binding. GetPerRewardType supplies the items,
 * and Dm_Per_Reward_Type turns them into rows in the same order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.MES
{
    public static class Mes_Emp_Per_Reward_Type
    {
        /// <summary>
        /// These codes serve both as the item ids and as the suffix of each label's resource key.
        /// </summary>
        public static string EMPLOYEE = "DB";
        public static string DEPARTMENT = "PB";
        public static string ORGANIZATION = "TC";
        /// <summary>
        /// Each label's resource key is the code with "PER_REWARD_TYPE_" in front, so EMPLOYEE
        /// looks up "PER_REWARD_TYPE_DB"; the second argument is the built-in default text.
        /// </summary>
        public static List<ItemCombobox> GetPerRewardType(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
                {
                    new ItemCombobox(EMPLOYEE, garreriaMain.ResourceManager.GetLocalizedText("PER_REWARD_TYPE_" + EMPLOYEE, "CÁ NHÂN" )),
                    new ItemCombobox(DEPARTMENT, garreriaMain.ResourceManager.GetLocalizedText("PER_REWARD_TYPE_" + DEPARTMENT, "PHÒNG BAN" )),
                    new ItemCombobox(ORGANIZATION, garreriaMain.ResourceManager.GetLocalizedText("PER_REWARD_TYPE_" + ORGANIZATION, "TẬP THỂ" ))
                };
        }

        /// <summary>
        /// Builds a new table on every call; Columns.Add with only a name creates string columns,
        /// and each item becomes one ID/NAME row.
        /// </summary>
        public static DataTable Dm_Per_Reward_Type(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstCbo = GetPerRewardType(ftsmain);
            DataTable dt = new DataTable("DM_PER_REWARD_TYPE");
            DataColumn DC_ID = dt.Columns.Add("ID");
            DataColumn DC_NAME = dt.Columns.Add("NAME");

            foreach (ItemCombobox item in lstCbo)
            {
                DataRow drNew = dt.NewRow();
                drNew["ID"] = item.Id;
                drNew["NAME"] = item.Name;
                dt.Rows.Add(drNew);
            }
            return dt;
        }
    }
}
