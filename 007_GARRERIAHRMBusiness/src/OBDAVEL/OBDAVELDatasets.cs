/*
 * Defines two data objects over the temp_testing_detail_chemicals and temp_testing_detail_hc
 * tables, each built on ObjectBase and run through GARRERIAMain's database, field, table and id
 * managers. Each constructor either loads rows, skips loading, or wraps a DataSet the caller
 * supplies, and then builds the field list for the table's columns. The chemicals object builds
 * its own SELECT from a caller condition, an organization clause and an optional row id. After
 * both its full and empty loads, LoadOtherDm pulls lookup tables into the same DataSet. The HC
 * object only declares its fields and an organization lookup.
 */
namespace GARRERIA.HRMBusiness.OBDAVEL {
    using System;
    using System.Data;
    using DevExpress.Xpo;
    using System.Web.UI;
    using System.Collections.Generic;
    using GARRERIA.Base.Classes;
    using System.Reflection;
    using GARRERIA.Base.Systems;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Data object over temp_testing_detail_chemicals; its two query methods share the same
    /// thirteen-column select list and differ only in how the WHERE part is built.
    /// </summary>
    public class Temp_Testing_Detail_Chemicals : ObjectBase {
        
        /// <summary>
        /// Loads the rows first and only then fills FieldCollection, so the caller gets both data
        /// and fields.
        /// </summary>
        public Temp_Testing_Detail_Chemicals(GARRERIAMain ftsmain) : 
                base(ftsmain, "temp_testing_detail_chemicals") {
            this.LoadData();
            this.LoadFields();
        }
        
        /// <summary>
        /// With isempty true no query runs at all; only the field list is built.
        /// </summary>
        public Temp_Testing_Detail_Chemicals(GARRERIAMain ftsmain, bool isempty) : 
                base(ftsmain, "temp_testing_detail_chemicals") {
            if ((isempty == false)) {
                this.LoadData();
            }
            this.LoadFields();
        }
        
        /// <summary>
        /// The DataSet must already contain a temp_testing_detail_chemicals table, because its Rows
        /// are read while the base constructor call is being set up; the flag passed on is true
        /// only when that table has at least one row, for example false for an empty table.
        /// </summary>
        public Temp_Testing_Detail_Chemicals(GARRERIAMain ftsmain, DataSet ds) : 
                base(ftsmain, ds, "temp_testing_detail_chemicals", (ds.Tables["temp_testing_detail_chemicals"].Rows.Count > 0)) {
            this.LoadFields();
        }
        
        public override void LoadFields() {
            // A fresh list is created on every call, so calling LoadFields again replaces the
            // fields instead of adding duplicates. Every column gets the extra true argument
            // except description.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "row_id", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "temp_testing_detail_id", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ppm", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rec_order", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "deleted", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_created", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_created", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_updated", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_updated", System.Data.DbType.String, true));
            // Names the same thirteen columns as FieldCollection, each qualified with the table
            // name, in the same order.
            this.ExcludedFieldList = "temp_testing_detail_chemicals.row_id, temp_testing_detail_chemicals.temp_testing_d" +
                "etail_id, temp_testing_detail_chemicals.organization_id, temp_testing_detail_ch" +
                "emicals.name, temp_testing_detail_chemicals.ppm, temp_testing_detail_chemicals." +
                "description, temp_testing_detail_chemicals.status, temp_testing_detail_chemical" +
                "s.rec_order, temp_testing_detail_chemicals.deleted, temp_testing_detail_chemical" +
                "s.time_created, temp_testing_detail_chemicals.user_created, temp_testing_detail" +
                "_chemicals.time_updated, temp_testing_detail_chemicals.user_updated";
        }
        
        /// <summary>
        /// Adds no role setup for this table.
        /// </summary>
        public override void SetRole() {
        }
        
        public override void LoadEmptyData() {
            // The condition compares row_id with itself using <>, which no row satisfies, so the
            // query returns the column layout with zero rows and gives an empty table shaped like
            // the real one.
            string strsql = "SELECT temp_testing_detail_chemicals.row_id, temp_testing_detail_chemicals.te" +
                "mp_testing_detail_id, temp_testing_detail_chemicals.organization_id, temp_testin" +
                "g_detail_chemicals.name, temp_testing_detail_chemicals.ppm, temp_testing_detail" +
                "_chemicals.description, temp_testing_detail_chemicals.status, temp_testing_deta" +
                "il_chemicals.rec_order, temp_testing_detail_chemicals.deleted, temp_testing_det" +
                "ail_chemicals.time_created, temp_testing_detail_chemicals.user_created, temp_te" +
                "sting_detail_chemicals.time_updated, temp_testing_detail_chemicals.user_updated" +
                " \r\nFROM temp_testing_detail_chemicals temp_testing_detail_chemicals\r\nWHERE temp_" +
                "testing_detail_chemicals.row_id <> row_id";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        
        public override void LoadData() {
            string strsql = "SELECT temp_testing_detail_chemicals.row_id, temp_testing_detail_chemicals.te" +
                "mp_testing_detail_id, temp_testing_detail_chemicals.organization_id, temp_testin" +
                "g_detail_chemicals.name, temp_testing_detail_chemicals.ppm, temp_testing_detail" +
                "_chemicals.description, temp_testing_detail_chemicals.status, temp_testing_deta" +
                "il_chemicals.rec_order, temp_testing_detail_chemicals.deleted, temp_testing_det" +
                "ail_chemicals.time_created, temp_testing_detail_chemicals.user_created, temp_te" +
                "sting_detail_chemicals.time_updated, temp_testing_detail_chemicals.user_updated" +
                " \r\nFROM temp_testing_detail_chemicals temp_testing_detail_chemicals";
            // The WHERE part always carries an organization clause: GetOrganizationFilter when
            // IsOrganizationFilter is set, otherwise the IdManager string for TableNameOrig and
            // the user's OrganizationID. A non-empty Condittion goes in front of it with AND. For
            // example, Condittion "status = 1" with the filter on gives "... WHERE status = 1 AND
            // " followed by the organization filter.
            if ((this.Condittion.Length != 0)) {
                if (this.IsOrganizationFilter) {
                    string[] fields = new string[5];
                    fields[0] = strsql;
                    fields[1] = " \r\nWHERE ";
                    fields[2] = this.Condittion;
                    fields[3] = " AND ";
                    fields[4] = this.GetOrganizationFilter();
                    strsql = string.Concat(fields);
                }
                else {
                    string[] fields = new string[5];
                    fields[0] = strsql;
                    fields[1] = " \r\nWHERE ";
                    fields[2] = this.Condittion;
                    fields[3] = " AND ";
                    fields[4] = this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                    strsql = string.Concat(fields);
                }
            }
            else if (this.IsOrganizationFilter) {
                // With no condition, only the organization clause is handed over as the tail after
                // WHERE.
                strsql = FTSSQLTools.StringAppendTail(strsql, " \r\nWHERE ", this.GetOrganizationFilter());
            }
            else {
                strsql = FTSSQLTools.StringAppendTail(strsql, " \r\nWHERE ", this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID));
            }
            // A non-empty IdField narrows the result to one row_id, and the id text is appended as
            // given. The leading AND relies on each branch above having added a WHERE.
            if ((this.IdField.Length != 0)) {
                strsql = FTSSQLTools.StringAppendTail(strsql, " AND temp_testing_detail_chemicals.row_id = ", this.IdField);
            }
            // The existing table is emptied before the reload so it holds only what this query
            // returns; while DataTable is still null this step is skipped.
            if ((this.DataTable != null)) {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql), this.DataSet, this.TableName);
            // LoadOtherDm runs after both the full load and the empty load, so the lookups are
            // present either way.
            this.LoadOtherDm();
        }
        
        /// <summary>
        /// The temp_testing_detail lookup is added only when the DataSet does not already hold it;
        /// each other lookup table only when the DataSet does not already report it at an index
        /// of 1 or more. This lets a shared DataSet skip reloading tables another object already
        /// added.
        /// </summary>
        public override void LoadOtherDm() {
            if ((this.DataSet.Tables.IndexOf("temp_testing_detail") < 0)) {
                // temp_testing_detail and chemicals are read with a query that GetEmptyWhere
                // builds from the organization id string. organization and user_profile take every
                // row with a positive row_id.
                DataTable t = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "temp_testing_detail", "ShareBusinessTempTestingDetailList", GARRERIA.Base.SqlBuilder.GetEmptyWhere("temp_testing_detail", this.GARRERIAMain.IdManager.GetStringValue("temp_testing_detail", this.GARRERIAMain.UserInfo.OrganizationID)));
            }
            if ((this.DataSet.Tables.IndexOf("organization") < 1)) {
                DataTable t = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "organization", "GARRERIABaseOrganizationList", "SELECT * FROM organization WHERE row_id > 0");
            }
            if ((this.DataSet.Tables.IndexOf("chemicals") < 1)) {
                DataTable t = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "chemicals", "ShareBusinessChemicalsList", GARRERIA.Base.SqlBuilder.GetEmptyWhere("chemicals", this.GARRERIAMain.IdManager.GetStringValue("chemicals", this.GARRERIAMain.UserInfo.OrganizationID)));
            }
            if ((this.DataSet.Tables.IndexOf("user_profile") < 1)) {
                DataTable t = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "user_profile", "GARRERIABaseUserProfileList", "SELECT * FROM user_profile WHERE row_id > 0");
            }
            // increaseId is passed as the last argument when the filter table is loaded.
            string increaseId = "User";
            if ((this.DataSet.Tables.IndexOf("Temp_Testing_Detail_Chemicals_F") < 1)) {
                // handle numbers the filter table's rows in order: with three rows, GID becomes 0,
                // 1 and 2, since each row takes the value before the increment.
                int handle = 0;
                DataTable t = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Temp_Testing_Detail_Chemicals_F", "", "OBDAVEL_Temp_Testing_Detail_List_F", increaseId);
                foreach (DataRow record in this.DataSet.Tables["Temp_Testing_Detail_Chemicals_F"].Rows) {
                    record["GID"] = handle++;
                }
                // AcceptChanges marks the GID assignments as unchanged, so this numbering leaves
                // no pending edits in the table.
                this.DataSet.Tables["Temp_Testing_Detail_Chemicals_F"].AcceptChanges();
            }
        }
        
        /// <summary>
        /// No refresh work is done for this table.
        /// </summary>
        public override void RefreshDm() {
        }
    }
    
    /// <summary>
    /// Data object over temp_testing_detail_hc that keeps the same three constructor forms but
    /// declares only seven fields and no excluded field list.
    /// </summary>
    public class Temp_Testing_Detail_HC : ObjectBase {
        
        public Temp_Testing_Detail_HC(GARRERIAMain ftsmain) : 
                base(ftsmain, "temp_testing_detail_hc") {
            this.LoadData();
            this.LoadFields();
        }
        
        public Temp_Testing_Detail_HC(GARRERIAMain ftsmain, bool isempty) : 
                base(ftsmain, "temp_testing_detail_hc") {
            if ((isempty == false)) {
                this.LoadData();
            }
            this.LoadFields();
        }
        
        /// <summary>
        /// As with the chemicals object, the DataSet must already hold a temp_testing_detail_hc
        /// table, and the flag is true only when that table has rows.
        /// </summary>
        public Temp_Testing_Detail_HC(GARRERIAMain ftsmain, DataSet ds) : 
                base(ftsmain, ds, "temp_testing_detail_hc", (ds.Tables["temp_testing_detail_hc"].Rows.Count > 0)) {
            this.LoadFields();
        }
        
        public override void LoadFields() {
            // This list has no row_id field and starts at temp_testing_detail_hc_id; description
            // is again the only field without the true argument.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "temp_testing_detail_hc_id", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ppm", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rec_order", System.Data.DbType.Int32, true));
        }
        
        /// <summary>
        /// Adds no role setup for this table.
        /// </summary>
        public override void SetRole() {
        }
        
        /// <summary>
        /// Only the organization lookup is loaded. As in the chemicals object, it is skipped when
        /// the DataSet already reports that table at index 1 or more.
        /// </summary>
        public override void LoadOtherDm() {
            if ((this.DataSet.Tables.IndexOf("organization") < 1)) {
                DataTable t = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "organization", "GARRERIABaseOrganizationList", "SELECT * FROM organization WHERE row_id > 0");
            }
        }
        
        /// <summary>
        /// No refresh work is done for this table.
        /// </summary>
        public override void RefreshDm() {
        }
    }
}
