/*
 * Defines four organization type codes and exposes them either as a combobox list or as a keyed
 * DataTable. Both are localized through the main object's MsgManager, with the core module prefix,
 * a dot and the code as the key, and both list the four codes in the same order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.Base.Business
{
    public class Hr_Organization_Type
    {
        #region Name
        public static string Direct = "Direct";
        public static string InDirect = "InDirect";
        public static string InDirectVP = "InDirectVP";
        public static string None = "None";
        #endregion

        public static List<ItemCombobox> GetOrganizationTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(Direct, ftsmain.MsgManager.Localize(BussinessConstants.MODULE_CORE + "." + Direct)));
            list.Add(new ItemCombobox(InDirect, ftsmain.MsgManager.Localize(BussinessConstants.MODULE_CORE + "." + InDirect)));
            list.Add(new ItemCombobox(InDirectVP, ftsmain.MsgManager.Localize(BussinessConstants.MODULE_CORE + "." + InDirectVP)));
            list.Add(new ItemCombobox(None, ftsmain.MsgManager.Localize(BussinessConstants.MODULE_CORE + "." + None)));
            return list;
        }

        public static DataTable GetDataTable(GARRERIAMain ftsmain)
        {
            // ORG_TYPE_ID holds the code and ORG_TYPE_NAME holds its localized label, both as
            // strings.
            DataTable dt = new DataTable("MH_ORG_TYPE");
            DataColumn itemskey = dt.Columns.Add("ORG_TYPE_ID", typeof(String));
            DataColumn itemname = dt.Columns.Add("ORG_TYPE_NAME", typeof(String));
            DataRow row = dt.Rows.Add(Direct, ftsmain.MsgManager.Localize(BussinessConstants.MODULE_CORE + "." + Direct));
            DataRow row1 = dt.Rows.Add(InDirect, ftsmain.MsgManager.Localize(BussinessConstants.MODULE_CORE + "." + InDirect));
            DataRow row2 = dt.Rows.Add(InDirectVP, ftsmain.MsgManager.Localize(BussinessConstants.MODULE_CORE + "." + InDirectVP));
            DataRow row3 = dt.Rows.Add(None, ftsmain.MsgManager.Localize(BussinessConstants.MODULE_CORE + "." + None));
            // AcceptChanges marks the rows as unchanged rather than added. The primary key on
            // ORG_TYPE_ID then lets callers find a row by its code with Rows.Find, and setting it
            // would fail if two codes shared a value.
            dt.AcceptChanges();
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ORG_TYPE_ID"] };
            return dt;
        }
    }
}
