/*
 * Detail object for the item lines of a shift in POS_SHIFT_ITEM. Each line holds a pump, item and
 * unit with opening, received, issued and ending quantities. It works over a shared DataSet, and
 * its load queries left-join DM_ITEM for ITEM_NAME. CheckBusinessRules validates each live row
 * against the DM_PUMP, DM_ITEM and DM_UNIT tables that must already be in that DataSet, then
 * rejects a repeated pump/item/unit combination.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using System.Data.Common;
using System.Collections;

namespace GARRERIA.POSBusiness.Shift
{
    public class Pos_Shift_Item : ObjectBase
    {
        public Pos_Shift_Item(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_SHIFT_ITEM", true)
        {
            LoadFields();
        }

       

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
                              	{
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PUMP_ID", DbType.String, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false),
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OPENING_BALANCE", DbType.Currency, false),
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_QUANTITY", DbType.Currency, false),
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSUE_QUANTITY", DbType.Currency, false),
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENDING_BALANCE", DbType.Currency, false),
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, false),
								};

            // ITEM_NAME is both declared as a field and listed as excluded; on load its value
            // comes from the DM_ITEM join.
            ExcludedFieldList = "ITEM_NAME";
        }

        public override void LoadData()
        {
            string query = "SELECT " + this.TableNameOrig + ".*, DM_ITEM.ITEM_NAME  FROM " + this.TableNameOrig + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query); LoadDataByCommand(cmd);
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 yields the joined column layout with no rows.
            string query = "SELECT " + this.TableNameOrig + ".*, DM_ITEM.ITEM_NAME  FROM " + this.TableNameOrig + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query); LoadDataByCommand(cmd);
        }
        public override void LoadDataByID(object idvalue)
        {
            // The id is bound as a parameter typed by IdFieldType; only the parameter name is
            // built into the SQL text.
            string query = "SELECT " + this.TableNameOrig + ".*, DM_ITEM.ITEM_NAME  FROM " + this.TableNameOrig + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID " + " WHERE " + this.IdField + "=" + GARRERIAMain.BuildParameterName(this.IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, IdFieldType, idvalue);

            LoadDataByCommand(cmd);
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Fetches every item line of one parent shift by its Guid FR_KEY.
            string query = "SELECT " + this.TableNameOrig + ".*, DM_ITEM.ITEM_NAME  FROM " + this.TableNameOrig + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID " + " WHERE FR_KEY =" + GARRERIAMain.BuildParameterName("FR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, fr_key);
            LoadDataByCommand(cmd);
        }

       

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // count is the row position and advances for deleted rows too, so errors point at the
            // right index in DataTable.Rows.
            Int32 count = 0;
            // Holds the pump+item+unit keys already seen among non-deleted rows.
            Hashtable ht = new Hashtable();
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // PUMP_ID and ITEM_ID may be blank, but when filled they must be found by
                    // primary key in DM_PUMP and DM_ITEM.
                    if (row["PUMP_ID"].ToString().Trim() != "" && DataSet.Tables["DM_PUMP"].Rows.Find(row["PUMP_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PUMP_ID", TableName, "PUMP_ID", count);
                    }
                    if (row["ITEM_ID"].ToString().Trim() != "" && DataSet.Tables["DM_ITEM"].Rows.Find(row["ITEM_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", TableName, "ITEM_ID", count);
                    }
                    // Unlike the other two, UNIT_ID is required: a blank or unknown unit fails.
                    if (row["UNIT_ID"].ToString().Trim() == "" || DataSet.Tables["DM_UNIT"].Rows.Find(row["UNIT_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID", TableName, "UNIT_ID", count);
                    }
                    else
                    {
                        // The key is the three trimmed IDs joined with no separator. For example,
                        // pump "P1", item "GAS" and unit "KG" give "P1GASKG"; a second live row
                        // with those same values throws, reported against ITEM_ID.
                        if (ht.ContainsKey(row["PUMP_ID"].ToString().Trim() + row["ITEM_ID"].ToString().Trim() + row["UNIT_ID"].ToString().Trim()))
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID_UNIT_ID", TableName, "ITEM_ID", count);
                        }
                        // Only the key matters; the stored value is the same string.
                        ht.Add(row["PUMP_ID"].ToString().Trim() + row["ITEM_ID"].ToString().Trim() + row["UNIT_ID"].ToString().Trim(), row["PUMP_ID"].ToString().Trim() + row["ITEM_ID"].ToString().Trim() + row["UNIT_ID"].ToString().Trim());
                    }
                }
                count = count + 1;
            }
        }

    }
}
