/*
 * Loads and saves temperature-testing detail rows of HRM_TEMP_TESTING_DETAIL on top of ObjectBase,
 * either in full, empty, or by parent FR_KEY, and keeps personnel and group-list lookup tables in
 * the same DataSet. UpdateItemsClassIdChanged adds one row per personnel record of a chosen group.
 * Each row gets the shared Machine value through AddNew and an organization from the group list,
 * and the method then saves. Saving copies each row's insert or delete into a
 * Temp_Testing_Detail_Pc object, writes that object, and then writes this table through the base
 * class.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
    public class Temp_Testing_Detail : ObjectBase
    {
        /// <summary>
        /// AddNew writes Machine into EMPLOYEE_ID. It is empty until UpdateItemsClassIdChanged sets
        /// it and then keeps that value for any later AddNew call.
        /// </summary>
        string Machine = "", my_result = "";

        public Temp_Testing_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "HRM_TEMP_TESTING_DETAIL")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Temp_Testing_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HRM_TEMP_TESTING_DETAIL")
        {
            // With isempty true there is no database read, and only the field list is prepared.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Works on an existing DataSet instead of querying, so only the field list is built.
        /// </summary>
        public Temp_Testing_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HRM_TEMP_TESTING_DETAIL", true)
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Row_No", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"FR_KEY", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TESTING_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MACHINE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PAY_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"INDEX_KEY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TESTING_TIME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TEMPERATURE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TESTING_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"STATUS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RESULT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EXCESS_VALUE", DbType.Double, false));

            ExcludedFieldList = "INDEX_KEY";
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 matches no row, so only the column schema lands in TableName, and
            // the lookup tables are then loaded as in LoadData.
            string s_sql = "SELECT * FROM HRM_TEMP_TESTING_DETAIL Where 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(s_sql), DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Clearing first makes the reloaded rows replace the previous ones instead of merging
            // with them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string s_sql = "SELECT * FROM HRM_TEMP_TESTING_DETAIL ";
            s_sql += "Where FR_KEY=" + GARRERIAMain.BuildParameterName("FR_KEY");

            // Ordering is added only when a table with an INDEX_KEY column is already loaded. On a
            // first call DataTable is null and rows arrive unordered. Unlike LoadData, this path
            // does not load the lookup tables.
            if (this.DataTable != null)
            {
                if (this.DataTable.Columns.IndexOf("INDEX_KEY") >= 0)
                    s_sql = s_sql + " ORDER BY INDEX_KEY";
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            // The key is sent as a parameter typed by IdFieldType, not spliced into the SQL text.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", IdFieldType, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }

        public override void LoadData()
        {
            string s_sql = "SELECT * FROM HRM_TEMP_TESTING_DETAIL";
            // The WHERE clause always carries an organization condition. For example, Condittion
            // "STATUS=1" without IsOrganizationFilter gives "SELECT ... Where STATUS=1 And "
            // followed by the IdManager value for the user's organization.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    s_sql = string.Concat(new string[]
                    {
                        s_sql,
                        " Where ",
                        Condittion,
                        " And ",
                        GetOrganizationFilter()
                    });
                }
                else
                {
                    s_sql = string.Concat(new string[]
                    {
                        s_sql,
                        " Where ",
                        Condittion,
                        " And ",
                        GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID)
                    });
                }
            }
            else if(IsOrganizationFilter)
            {
                s_sql = s_sql + " Where " + GetOrganizationFilter();
            }
            else
            {
                s_sql = s_sql + " Where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }

            // Rows are ordered by IdField only when one is set.
            if (this.IdField.Length > 0)
            {
                s_sql = s_sql + " ORDER BY " + this.IdField;
            }

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(s_sql), this.DataSet, this.TableName);
            this.LoadOtherDm();
        }

        public override void SetRole()
        {
        }

        /// <summary>
        /// Oid becomes Machine, so every row added here gets it as EMPLOYEE_ID. Each personnel row
        /// in group items_class_id is copied into a new detail row under fr_key, and all changes
        /// are then saved.
        /// </summary>
        public void UpdateItemsClassIdChanged(string items_class_id, double fr_key, string Oid, string ei)
        {
            my_result = ei;
            DataRow dr = null;
            this.Machine = Oid;
            // This reads the VIEW_HRM_PERSONNEL table that LoadOtherDm puts in the DataSet. With
            // zero matches no row is added, but UpdateData still runs.
            DataRow[] drr = DataSet.Tables["VIEW_HRM_PERSONNEL"].Select("GroupList_ID='" + items_class_id + "'");

            int i = 0;
            while(i < drr.Length)
            {
                DataRow sourcerow = drr[i];
                dr = AddNew();
                dr["MACHINE_ID"] = sourcerow["MACHINE_ID"];
                dr["PAY_CODE"] = sourcerow["PAY_CODE"];
                dr["RESULT"] = sourcerow["RESULT"];
                // OID takes the personnel ENROLL_NUMBER, not a newly generated key.
                dr["OID"]=sourcerow["ENROLL_NUMBER"];
                dr["FR_KEY"] = fr_key;
                // This has to follow the RESULT copy, because the organization lookup is keyed by
                // RESULT.
                GetItemChanged(dr);
                dr.EndEdit();
                i++;
            }
            this.UpdateData();
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it, so repeated loads reuse
            // it. RefreshDm reloads both unconditionally.
            if (DataSet.Tables.IndexOf("VIEW_HRM_PERSONNEL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_HRM_PERSONNEL", "VIEW_HRM_PERSONNEL", "Organization_ID=" + GARRERIAMain.IdManager.GetStringValue("VIEW_HRM_PERSONNEL", GARRERIAMain.UserInfo.OrganizationID));

            if (DataSet.Tables.IndexOf("VIEW_HRM_GROUPLIST") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_HRM_GROUPLIST", "VIEW_HRM_GROUPLIST", "Organization_ID=" + GARRERIAMain.IdManager.GetStringValue("HRM_GROUPLIST", GARRERIAMain.UserInfo.OrganizationID));
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_HRM_PERSONNEL", "VIEW_HRM_PERSONNEL", "Organization_ID=" + GARRERIAMain.IdManager.GetStringValue("VIEW_HRM_PERSONNEL", GARRERIAMain.UserInfo.OrganizationID));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_HRM_GROUPLIST", "VIEW_HRM_GROUPLIST", "Organization_ID=" + GARRERIAMain.IdManager.GetStringValue("VIEW_HRM_GROUPLIST", GARRERIAMain.UserInfo.OrganizationID));
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            newRow["EMPLOYEE_ID"] = (object)this.Machine;
            return newRow;
        }

        public void GetItemChanged(DataRow row)
        {
            // RESULT is matched as a GroupList_ID. If no group matches, ORGANIZATION_ID keeps its
            // current value.
            DataRow[] data = DataSet.Tables["VIEW_HRM_GROUPLIST"].Select("GroupList_ID='" + row["RESULT"].ToString() + "'");
            if (data.Length > 0)
            {
                row["ORGANIZATION_ID"] = data[0]["ORGANIZATION_ID"];
            }
        }

        public override void UpdateData()
        {
            // Built empty, this companion object only collects the mirrored rows that are saved
            // below.
            Temp_Testing_Detail_Pc hr_attd_actual_pc = new Temp_Testing_Detail_Pc(this.GARRERIAMain, true);
            DataRow row_new = null;
            bool removerow = false;
            bool removenew = true;
            foreach (DataRow row in DataTable.Rows)
            {
                // A companion row is created for every source row, whatever the source row's
                // state.
                row_new = hr_attd_actual_pc.AddNew();
                // A deleted row's current values cannot be read. RejectChanges restores them so
                // the copy below works, and row.Delete marks the row deleted again afterwards.
                if (row.RowState == DataRowState.Deleted)
                {
                    removerow = true;
                    row.RejectChanges();
                }
                row_new["FR_KEY"] = row["FR_KEY"];
                row_new["MACHINE_ID"] = row["MACHINE_ID"];
                row_new["PAY_CODE"] = row["PAY_CODE"];
                row_new["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                
                // removenew keeps the deletion flag after removerow is reset for the next row.
                removenew = removerow;
                if (removerow)
                {
                    removerow = false;
                    row.Delete();
                }
                // AcceptChanges makes the companion row Unchanged. It then becomes Deleted or
                // Added to match its source, and stays Unchanged for modified or unchanged
                // sources, so those are not written. For example, sources Added, Deleted and
                // Unchanged give companion rows in the states Added, Deleted and Unchanged.
                row_new.AcceptChanges();
                if (removenew)
                {
                    row_new.Delete();
                }
                else
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        row_new.SetAdded();
                    }
                }
            }
            // The companion rows are saved before this table's own rows.
            hr_attd_actual_pc.UpdateData();
            base.UpdateData();
        }
    }
}
