/*
 * Loads, edits and saves the total-configuration rows of one report, filtered to the user's
 * organization, and keeps two lookup tables of data tables and fields in the same DataSet.
 * Constructors run LoadData, unless asked for an empty object, and then LoadFields; LoadData ends
 * by calling LoadOtherDm. Deleting a saved row also loads and marks its detail rows through a
 * Sys_Report_Total_Config_Detail object held in a field. UpdateData saves the master rows first
 * and then that detail object, so detail deletions reach the database only when UpdateData runs
 * after DeleteRow.
 */
namespace GARRERIA.ReportBase
{
    using GARRERIA.Base;
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Sys_Report_Total_Config : ObjectBase
    {
        /// <summary>
        /// Created on the first DeleteRow of a saved row with non-blank keys, then reused for later
        /// deletes; stays null until then, so UpdateData skips it.
        /// </summary>
        private Sys_Report_Total_Config_Detail _Dt_Sys_Report_Total_Config_Detail;
        public string ReportID = string.Empty;
        private string _Row_ID = string.Empty;

        /// <summary>
        /// Data is loaded before the field list is built, and the query uses the report ID given
        /// here.
        /// </summary>
        public Sys_Report_Total_Config(GARRERIAMain ftsmain, string reportID) : base(ftsmain, "Sys_Report_Total_Config")
        {
            this.ReportID = reportID;
            this.LoadData();
            this.LoadFields();
        }

        public Sys_Report_Total_Config(GARRERIAMain ftsmain) : this(ftsmain, string.Empty)
        {
        }

        /// <summary>
        /// When isempty is true nothing is queried and ReportID stays empty, so AddNew stamps an
        /// empty Report_ID.
        /// </summary>
        public Sys_Report_Total_Config(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Sys_Report_Total_Config")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet supplied by the caller; no query runs and no primary key is set here.
        /// </summary>
        public Sys_Report_Total_Config(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Sys_Report_Total_Config")
        {
            this.LoadFields();
        }

        public string Row_ID
        {
            get
            {
                return this._Row_ID;
            }
            set
            {
                this._Row_ID = value;
            }
        }

        /// <summary>
        /// The list is replaced on every call, with each column's metadata looked up by table and
        /// column name; only Createdate and Updatedate are DateTime.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Report_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Row_Del", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Row_Key", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Dtb_Key", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fld_Key", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Over_Key", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Over_Table_Key", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Over_Field_Key", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Over_Val", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Org_Key", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Createby", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Createdate", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Updateby", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Updatedate", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Org_Id_Wrk", DbType.String, false));
        }

        public override void LoadData()
        {
            try
            {
                // Both branches append the same filters: Org_Key within the organization filter,
                // the bound report ID, and Org_Id_Wrk limited by the id and org managers for the
                // current user.
                string sqlLoadAll = base.GARRERIAMain.QueryManager.GetSqlLoadAll("Select", base.TableName);
                if (base.Condittion.Length > 0)
                {
                    // A non-empty base Condittion is placed first and joined to the fixed filters
                    // with "and".
                    string[] args = new string[] { sqlLoadAll, "Where", base.Condittion, "and", " Org_Key in( ", this.GetOrganizationFilter(), ") and Report_ID = @Report_ID  and Org_Id_Wrk = ", base.GARRERIAMain.IdManager.GetStringValue(base.TableName, base.GARRERIAMain.UserInfo.OrganizationID), " and Org_Id_Wrk in( ", base.GARRERIAMain.OrgManager.GetCodeValue(base.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID), ")" };
                    sqlLoadAll = string.Concat(args);
                }
                else
                {
                    string[] strArray2 = new string[] { sqlLoadAll, "Where", " Org_Key in( ", this.GetOrganizationFilter(), ") and Report_ID = @Report_ID  and Org_Id_Wrk = ", base.GARRERIAMain.IdManager.GetStringValue(base.TableName, base.GARRERIAMain.UserInfo.OrganizationID), " and Org_Id_Wrk in( ", base.GARRERIAMain.OrgManager.GetCodeValue(base.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID), ")" };
                    sqlLoadAll = string.Concat(strArray2);
                }
                // Clears rows from an earlier load so a reload does not keep them beside the newly
                // fetched ones.
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }
                DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlLoadAll);
                // The report ID goes in as a parameter rather than being concatenated into the SQL
                // text.
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Report_ID", DbType.String, this.ReportID);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
                base.DataTable = base.DataSet.Tables[base.TableName];
                // Report_ID plus Row_Key form the key, so a second row with the same pair is
                // rejected by the DataTable.
                base.DataTable.PrimaryKey = new DataColumn[] { base.DataTable.Columns["Report_ID"], base.DataTable.Columns["Row_Key"] };
                this.LoadOtherDm();
            }
            catch (Exception exception)
            {
                // Logs under the name passed here and rethrows, so callers still see the failure.
                ExceptionManager.SaveLogError("Sys_Report_Table.LoadData", exception);
                throw exception;
            }
        }

        /// <summary>
        /// Loads the table through the empty-data query with no parameters and sets no primary key,
        /// then ensures the lookup tables exist.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlLoadEmptyData = base.GARRERIAMain.DbMain.GetSqlLoadEmptyData("Select", base.TableName, "Distinct * From");
            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlLoadEmptyData), base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Ties each new row to this object's report before handing it to the caller.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["Report_ID"] = this.ReportID;
            return row;
        }

        public override void SetRole()
        {
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so repeated LoadData calls do
        /// not query it again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf("Dm_Datatable") < 0)
            {
                // Data tables are limited to the user's organization and to types other than
                // 'System'.
                string condittion = Dm_Organization.GetOrganizationFilter(base.GARRERIAMain, null, Functions.GetOrganizationIdUser(base.GARRERIAMain)) + " and dtb_type <> 'System'";
                DataTable table = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Dm_Datatable", "Dm_Datatable", "dtb_name", condittion);
            }
            if (base.DataSet.Tables.IndexOf("Fld_Fields") < 0)
            {
                // Unlike the first lookup, this condition text begins with the table name and
                // "where" before the organization filter.
                string condittion = "Fld_Fields where " + Dm_Organization.GetOrganizationFilter(base.GARRERIAMain, null, Functions.GetOrganizationIdUser(base.GARRERIAMain));
                DataTable table2 = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Fld_Fields", "Fld_Key", "fld_name", condittion);
            }
        }

        /// <summary>
        /// Reloads the localized lookups on every call; here Dm_Datatable is filtered only by type,
        /// while Fld_Fields keeps the organization filter.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable table = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_Datatable", "Dm_Datatable", "dtb_type <> 'System'");
            DataTable table2 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Fld_Fields", "Fld_Key", Dm_Organization.GetOrganizationFilter(base.GARRERIAMain, null, Functions.GetOrganizationIdUser(base.GARRERIAMain)));
        }

        /// <summary>
        /// Rows in the Added state were never saved, so they have no stored details to remove; rows
        /// with a blank Report_ID or Row_Key also skip detail cleanup but are still deleted.
        /// </summary>
        public override void DeleteRow(DataRow row)
        {
            if ((row != null) && (row.RowState != DataRowState.Added))
            {
                if ((this._Dt_Sys_Report_Total_Config_Detail == null) && ((row["Row_Key"].ToString().Trim() != string.Empty) && (row["Report_ID"].ToString().Trim() != string.Empty)))
                {
                    // Built once and kept, so later deletes in the same session add to the same
                    // pending detail changes.
                    this._Dt_Sys_Report_Total_Config_Detail = new Sys_Report_Total_Config_Detail(base.GARRERIAMain, true, string.Empty);
                    this._Dt_Sys_Report_Total_Config_Detail.Row_Del = row["Row_Key"].ToString().Trim();
                    this._Dt_Sys_Report_Total_Config_Detail.Report_ID = row["Report_ID"].ToString().Trim();
                    // Loads the detail rows for the Row_Del and Report_ID just assigned; DeleteAll
                    // runs only when some were found.
                    this._Dt_Sys_Report_Total_Config_Detail.LoadDataDelete();
                    if (this._Dt_Sys_Report_Total_Config_Detail.DataTable.Rows.Count > 0)
                    {
                        this._Dt_Sys_Report_Total_Config_Detail.DeleteAll();
                    }
                }
                else if (((this._Dt_Sys_Report_Total_Config_Detail != null) && (row["Report_ID"].ToString().Trim() != string.Empty)) && (row["Row_Key"].ToString().Trim() != string.Empty))
                {
                    this._Dt_Sys_Report_Total_Config_Detail.Report_ID = row["Report_ID"].ToString().Trim();
                    this._Dt_Sys_Report_Total_Config_Detail.Row_Del = row["Row_Key"].ToString().Trim();
                    this._Dt_Sys_Report_Total_Config_Detail.LoadDataDelete();
                    if (this._Dt_Sys_Report_Total_Config_Detail.DataTable.Rows.Count > 0)
                    {
                        this._Dt_Sys_Report_Total_Config_Detail.DeleteAll();
                    }
                }
            }
            // The master row is deleted after its details are marked, and also when it is null,
            // Added or has blank keys.
            base.DeleteRow(row);
        }

        /// <summary>
        /// For example, after deleting saved row "R1" the master delete is written first, then the
        /// detail deletions for "R1", if the detail object reports changes.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
            if ((this._Dt_Sys_Report_Total_Config_Detail != null) && this._Dt_Sys_Report_Total_Config_Detail.HasChanged())
            {
                this._Dt_Sys_Report_Total_Config_Detail.UpdateData();
            }
        }
    }
}
