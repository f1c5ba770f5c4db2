/*
 * Manages per-organization shift assignments held in the Hr_Manage_Shift_Plan table, built on the
 * ObjectBase data-object base class. LoadFields declares the columns and LoadData fills DataTable
 * with either a single organization's rows or all rows the user's organization filter allows.
 * LoadEmptyData and LoadOtherDm prepare an empty table plus the organization, code and shift-type
 * lookup tables in the same DataSet. UpdateData writes an audit log entry for each pending add,
 * edit or delete before handing the save to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Org_Manage_Shift_Plan : GARRERIA.Base.Classes.ObjectBase
    {
        public string pOrg_Id = string.Empty;
        public string view_organization_id = string.Empty;

        /// <summary>
        /// When isempty is true no query runs, but LoadFields still runs, so the field metadata is
        /// always set.
        /// </summary>
        public Hr_Org_Manage_Shift_Plan(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Manage_Shift_Plan")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        public Hr_Org_Manage_Shift_Plan(GARRERIAMain ftsmain, string org_id)
            : base(ftsmain, "Hr_Manage_Shift_Plan")
        {
            pOrg_Id = org_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Unlike the other constructors, LoadFields runs before LoadData here, and the rows go
        /// into the DataSet supplied by the caller.
        /// </summary>
        public Hr_Org_Manage_Shift_Plan(GARRERIAMain ftsmain, DataSet ds, string org_id)
            : base(ftsmain, ds, "Hr_Manage_Shift_Plan")
        {
            pOrg_Id = org_id;
            LoadFields();
            LoadData();
        }

        public string Org_Id
        {
            get { return pOrg_Id; }
            set { pOrg_Id = value; }
        }
        /// <summary>
        /// FieldCollection is rebuilt on every call, so calling it again replaces the list rather
        /// than adding to it.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_DisplayCode", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Index", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Time", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_Time", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Id", DbType.String, true));

            // The list is semicolon-separated and leaves out only Organization_Id and Shift_Id,
            // the two key columns.
            this.ExcludedFieldList = "Shift_Name;Shift_DisplayCode;Shift_Code;Shift_Index;Start_Time;End_Time;Status_Id";
        }
        /// <summary>
        /// Which permission constant guards this object depends on the IsCheckSecurityNew flag,
        /// using the newer CRUD function or the older function.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_ORG_MANAGE_SHIFT_PLAN;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_ORG_MANAGE_SHIFT_PLAN;
            }
        }

        /// <summary>
        /// view_organization_id is stored on the instance as a side effect and holds the filter
        /// used for this load.
        /// </summary>
        public override void LoadData()
        {
            view_organization_id = this.GetOrganizationFilter();

            string sSql = string.Empty;
            DbCommand dbSelectCmd = null;
            // A non-empty pOrg_Id selects the stored SQL object named "Sp_LoadAll_" plus the table
            // name, with pOrg_Id bound as its single input parameter. An empty pOrg_Id falls back
            // to a filtered SELECT.
            if (pOrg_Id.Length > 0)
            {
                sSql = GARRERIAMain.SqlManager.GetSqlObject("Sp_LoadAll_" + this.TableName);
                dbSelectCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(dbSelectCmd, "Shift_Id", DbType.String, pOrg_Id);
            }
            else
            {
                // The organization filter is inserted as raw SQL text into the WHERE clause.
                // Ordering by organization and then shift keeps each organization's shifts
                // together.
                sSql = "SELECT * FROM " + this.TableName + " where " + view_organization_id + " ORDER BY Organization_ID, Shift_Id";
                dbSelectCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            }
            // Clearing first stops rows from an earlier load from staying next to the new result
            // when LoadDataSet fills the same table again.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbSelectCmd, this.DataSet, this.TableName);

            DataTable = DataSet.Tables[TableName];
            // The key is composite, so a shift can appear once per organization. For example,
            // shift S1 in organizations A and B is allowed, but a second S1 row for A breaks the
            // constraint. The key also makes Rows.Find work on both values.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Shift_Id"], DataTable.Columns["Organization_Id"] };
        }

        public override void LoadEmptyData()
        {
            // 1=2 is never true, so only the column schema comes back. This gives an empty table
            // ready for new rows.
            string sSql = "SELECT * FROM " + this.TableName + " where 1=2 ";
            DbCommand dbSelectCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(dbSelectCmd, this.DataSet, this.TableName);

            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Shift_Id"], DataTable.Columns["Organization_Id"] };
            LoadOtherDm();
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already contain it, so repeated
        /// calls reuse tables that are already loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            //dmHr_Organization_Unit
            if (this.DataSet.Tables.IndexOf("Hr_Organization_Unit") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Organization_Unit", "Organization_Id", this.GetOrganizationFilter());
            }

            if (this.DataSet.Tables.IndexOf("Hr_Code") < 0)
            {
                string sfilter;
                // In multi-organization mode a top-level user gets Hr_Code rows filtered by the
                // result of a query over usable organizations. Every other case,
                // single-organization mode included, loads only codes belonging to TOP_LEVEL.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    if (GARRERIAMain.UserInfo.OrganizationID == GARRERIAObject.TOP_LEVEL)
                    {
                        sfilter = this.GARRERIAMain.QueryManager.QueryObject(GARRERIAQuery.REQUEST_CAN_USE, new DataTable("temp"), this.GetOrganizationFilter(), "Organization_ID");
                        GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Code", "Organization_Id", this.GetOrganizationFilter(), sfilter);
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Code", "Organization_Id", this.GetOrganizationFilter(), "Organization_Id='TOP_LEVEL'");
                    }
                }
                else
                {
                    GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Code", "Organization_Id", this.GetOrganizationFilter(), "Organization_Id='TOP_LEVEL'");
                }
            }

            //loai ca
            if (this.DataSet.Tables.IndexOf("Hr_Code_Shift_Type") < 0)
            {
                // Only shift-type codes whose Shift_Type_Code matches the given literal are loaded
                // into this lookup.
                GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Code_Shift_Type", "Organization_Id", this.GetOrganizationFilter(), "Shift_Type_Code='CALAMVIEC_LOAI'");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads Hr_Code_Shift_Type without checking whether it exists,
        /// and filters by Status_Id instead of Shift_Type_Code.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Code_Shift_Type", "Organization_Id", this.GetOrganizationFilter(),"Status_Id='HIEULUC'");
        }

        public override DataRow AddNew()
        {
            return base.AddNew();
        }

        /// <summary>
        /// Logging reads each row's RowState and original values, so it must run before
        /// base.UpdateData saves the changes.
        /// </summary>
        public override void UpdateData()
        {
            SaveToLog();
            base.UpdateData();
        }

        #region Log
        /// <summary>
        /// Writes one audit entry per changed row. The entry passes the table name, a message
        /// label, the organization and shift keys with their field labels, the user id, an action
        /// label and the client machine name.
        /// </summary>
        private void SaveToLog()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (IsValidRow(row))
                    {
                        // Rows that pass IsValidRow but are Unchanged produce no log entry.
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(this.GARRERIAMain,
                                ActionType.ADD,
                                new string[] { this.TableName, global::GARRERIA.Base.MessageManager.MessageTable.HrCodeShiftPlan, row["Organization_Id"].ToString(), global::GARRERIA.Base.MessageManager.MessageField.HrOrganizationId, row["Shift_Id"].ToString(), global::GARRERIA.Base.MessageManager.MessageField.HrCodeShiftId, this.GARRERIAMain.UserInfo.UserID, global::GARRERIA.Base.MessageManager.MessageLabel.CREATE, this.GARRERIAMain.UserInfo.ClientMachineName });
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            Logging.Log(this.GARRERIAMain,
                                ActionType.EDIT,
                                new string[] { this.TableName, global::GARRERIA.Base.MessageManager.MessageTable.HrCodeShiftPlan, row["Organization_Id"].ToString(), global::GARRERIA.Base.MessageManager.MessageField.HrOrganizationId, row["Shift_Id"].ToString(), global::GARRERIA.Base.MessageManager.MessageField.HrCodeShiftId, this.GARRERIAMain.UserInfo.UserID, global::GARRERIA.Base.MessageManager.MessageLabel.EDIT, this.GARRERIAMain.UserInfo.ClientMachineName });
                        }
                    }
                    else
                    {
                        // Rows that fail IsValidRow are logged as deletions. Their keys come from
                        // DataRowVersion.Original, the only version a deleted row still exposes.
                        Logging.Log(this.GARRERIAMain,
                            ActionType.DELETE,
                            new string[] { this.TableName, global::GARRERIA.Base.MessageManager.MessageTable.HrCodeShiftPlan, row["Organization_Id", DataRowVersion.Original].ToString(), global::GARRERIA.Base.MessageManager.MessageField.HrOrganizationId, row["Shift_Id", DataRowVersion.Original].ToString(), global::GARRERIA.Base.MessageManager.MessageField.HrCodeShiftId, this.GARRERIAMain.UserInfo.UserID, global::GARRERIA.Base.MessageManager.MessageLabel.DELETE, this.GARRERIAMain.UserInfo.ClientMachineName });
                    }
                }
            }
        }
        #endregion
    }
}
