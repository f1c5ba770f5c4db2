/*
 * Builds the fixed list of employee sex choices in several shapes for binding: combobox items,
 * ObjectInfo items and two DataTables. The first three shapes use the same static codes and get
 * display text from the main object's message manager, so they stay in step. DM_SEX stands apart,
 * with codes "1" to "3" and fixed Vietnamese and English names.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Hr_Employee_Sex
    {
        public Hr_Employee_Sex() { }
        #region Constant Values
        /// <summary>
        /// Each value is both the stored code and the suffix of its localization key, so Male is
        /// looked up as "HR_Male".
        /// </summary>
        public static string Male = "Male";
        public static string Female = "Female";
        public static string Other = "Other";
        #endregion
        public static List<ItemCombobox> GetEmployeeSexList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            // Items are added in the order Male, Female, Other, which is the order a bound control
            // shows them.
            list.Add(new ItemCombobox(Male, ftsmain.MsgManager.Localize("HR_" + Male)));
            list.Add(new ItemCombobox(Female, ftsmain.MsgManager.Localize("HR_" + Female)));
            list.Add(new ItemCombobox(Other, ftsmain.MsgManager.Localize("HR_" + Other)));
            return list;
        }

        public static List<ObjectInfo> GetEmployeeSexListbyObject(GARRERIAMain ftsmain)
        {
            List<ObjectInfo> list = new List<ObjectInfo>();
            list.Add(new ObjectInfo(Male, ftsmain.MsgManager.Localize("HR_" + Male)));
            list.Add(new ObjectInfo(Female, ftsmain.MsgManager.Localize("HR_" + Female)));
            list.Add(new ObjectInfo(Other, ftsmain.MsgManager.Localize("HR_" + Other)));
            return list;
        }
        #region Tools
        public static DataTable Dm_Sex(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable("Dm_Sex");
            DataColumn colCode = dt.Columns.Add("Code", typeof(string));
            DataColumn colName = dt.Columns.Add("Name", typeof(string));

            // The key on Code lets callers look a row up with Rows.Find. Because it is set before
            // the rows are added, a repeated code would throw on Add.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Code"] };

            // Data
            dt.Rows.Add(new object[] { Male, ftsmain.MsgManager.Localize("HR_" + Male) });
            dt.Rows.Add(new object[] { Female, ftsmain.MsgManager.Localize("HR_" + Female) });
            dt.Rows.Add(new object[] { Other, ftsmain.MsgManager.Localize("HR_" + Other) });
            return dt;
        }


        /// <summary>
        /// The codes here ("1", "2", "3") do not match Dm_Sex's "Male"/"Female"/"Other", so values
        /// from the two tables cannot be swapped.
        /// </summary>
        public static DataTable DM_SEX(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable("Dm_Sex");
            DataColumn dcCode = new DataColumn("Code", System.Type.GetType("System.String"));
            dt.Columns.Add(dcCode);
            dcCode = new DataColumn("Name", System.Type.GetType("System.String"));
            dt.Columns.Add(dcCode);
            dcCode = new DataColumn("Name_En", System.Type.GetType("System.String"));
            dt.Columns.Add(dcCode);

            DataRow drEach = dt.NewRow();
            drEach["Code"] = "1";
            drEach["Name"] = "Nam";
            drEach["Name_En"] = "Male";
            dt.Rows.Add(drEach);

            drEach = dt.NewRow();
            drEach["Code"] = "2";
            drEach["Name"] = "Nữ";
            drEach["Name_En"] = "Female";
            dt.Rows.Add(drEach);

            drEach = dt.NewRow();
            drEach["Code"] = "3";
            drEach["Name"] = "Không xác định";
            drEach["Name_En"] = "Unassigned";
            dt.Rows.Add(drEach);
            // The key is set after filling the table, so a repeated code would throw here rather
            // than on Add.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Code"] };
            return dt;
        }
        #endregion
    }
}
