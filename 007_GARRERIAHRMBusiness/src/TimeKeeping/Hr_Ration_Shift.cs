/*
 * Loads, shapes and saves rows of the Hr_Ration_Shift table, which ties an organization unit and a
 * shift to hour figures and a corresponding ratio. It also offers a lookup that finds the ratio
 * row for a shift along a list of organization ids. The main constructor first runs LoadData to
 * fill the class's DataTable from a query that joins each row to its team and parent organization.
 * It then runs LoadFields to describe the columns, and LoadOtherDm to put the organization and
 * PR_SHIFT lookup tables into the same DataSet. Before saving, UpdateData recomputes the ratio of
 * each added or modified row from its four hour columns and then defers to the base save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Ration_Shift : ObjectBase
    {
        /// <summary>
        /// Holds the organization filter text from the last LoadData call, with its column
        /// qualified as log.ORG_ORGANIZATION_ID, and is appended as-is to the query's WHERE clause.
        /// </summary>
        public string view_organization_id = string.Empty;
        #region Constructor
        public Hr_Ration_Shift(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Ration_Shift")
        {
            this.LoadData();
            this.LoadFields();
            this.LoadOtherDm();
        }

        /// <summary>
        /// With isempty true no rows are queried, but the field list and lookup tables are still
        /// set up.
        /// </summary>
        public Hr_Ration_Shift(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Ration_Shift")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
            this.LoadOtherDm();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller instead of querying; only the field list and
        /// lookup tables are prepared.
        /// </summary>
        public Hr_Ration_Shift(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Ration_Shift")
        {
            this.LoadFields();
            this.LoadOtherDm();
        }

        /// <summary>
        /// Unlike the other constructors, LoadOtherDm is not called here, so no organization or
        /// PR_SHIFT table is added to the caller's DataSet.
        /// </summary>
        public Hr_Ration_Shift(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Ration_Shift")
        {
            this.LoadFields();
        }
        #endregion
        #region ObjectBase impletetion

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Every column is registered against this.TableName; only corresponding_ratio is typed
            // as Int32, while the hour columns are fixed-length strings that UpdateData converts
            // to numbers.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_organization_id", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_code", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_org_name", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_parent_id", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Team_name", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Definition_id", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Definition_name", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "org_organization_id", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "List_pr_org_id", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_shift_id", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_shift_code", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_id", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_code", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_name", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "corresponding_ratio", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hn_time_hour", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hn_datetime_string", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hcm_time_hour", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hcm_datetime_string", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dn_time_hour", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dn_datetime_string", DbType.AnsiStringFixedLength, false));
            // Names columns describing the team and its parent definition, which come from the
            // organization rows rather than from Hr_Ration_Shift itself.
            this.ExcludedFieldList = "pr_org_code,Pr_org_name,pr_org_parent_id,Team_name,Definition_id,Definition_name";
        }


        public override void SetRole()
        {
        }

        public override void LoadOtherDm()
        {
            // The add is skipped when the table is already present, so repeated calls keep a
            // single copy; Copy is needed because a DataTable can belong to only one DataSet, and
            // adding the shared main table itself would throw.
            if (this.DataSet.Tables.IndexOf("Pr_Org_Team") < 0)
            {
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            // PR_SHIFT is loaded with the SH filter only when the DataSet lacks it, so later calls
            // reuse the shifts already loaded.
            if (this.DataSet.Tables.IndexOf("PR_SHIFT") < 0)
            {
                DataTable shift = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_SHIFT", "SH");
            }

        }

        /// <summary>
        /// Unlike LoadOtherDm, this always reloads PR_SHIFT, while the organization copy is still
        /// added only when a table of that name is missing, so existing organization data is not
        /// refreshed.
        /// </summary>
        public override void RefreshDm()
        {
            if (this.DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            DataTable shift = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_SHIFT", "SH");
        }

        public override void LoadData()
        {
            try
            {
                // The returned filter is rewritten so its ORG_ORGANIZATION_ID column is qualified
                // as log.ORG_ORGANIZATION_ID before being appended below.
                view_organization_id = GetOrganizationFilter();
                view_organization_id = view_organization_id.Replace("ORG_ORGANIZATION_ID", "log.ORG_ORGANIZATION_ID");
                // Existing rows are cleared so the reload doesn't keep rows from an earlier call.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }

                // {0} is filled with the definition_organization_id column; the whole select is
                // wrapped as temp so the appended filter can refer to the aliased columns by name.
                string sql = "select * from( Select rt.*,t1.Pr_org_code,t1.pr_org_name Team_name,t1.Pr_organization_id,t1.pr_org_parent_id,t2.pr_org_code Definition_code,t2.pr_org_name Definition_name,{0} ";
                // In multi-organization mode rows are kept when the parent definition (t2) belongs
                // to @organization_id; otherwise the team's own org_organization_id (t1) must
                // match. In both modes the inner join on pr_worksheet keeps only units having a
                // worksheet with hn_status = 1, and a unit with several such worksheets yields one
                // row per worksheet.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    sql = string.Format(sql, "t2.organization_id definition_organization_id");
                    sql += " from [Hr_Ration_Shift] rt ";
                    sql += " join PR_Organization t1 on rt.Pr_organization_id = t1.pr_organization_id  ";
                    sql += " join PR_Organization t2 on t1.pr_org_parent_id = t2.pr_organization_id ";
                    sql += " join pr_worksheet ws on ws.Pr_organization_id = rt.Pr_organization_id ";
                    sql += " and ws.hn_status = 1 and t2.organization_id = @organization_id ";
                    sql += " join org_organization o on o.org_organization_id = t1.org_organization_id ";
                }
                else
                {
                    // Without multiple organizations the column is the constant 1, so the outer
                    // query sees the same column set in both modes.
                    sql = string.Format(sql, "1 definition_organization_id");
                    sql += " from [Hr_Ration_Shift] rt ";
                    sql += " join PR_Organization t1 on rt.Pr_organization_id = t1.pr_organization_id  ";
                    sql += " join pr_worksheet ws on ws.Pr_organization_id = rt.Pr_organization_id ";
                    sql += " join PR_Organization t2 on t1.pr_org_parent_id = t2.pr_organization_id ";
                    sql += " and ws.hn_status = 1 and t1.org_organization_id = @organization_id ";
                }
                // where 1=1 keeps the clause valid whatever the appended filter holds, including
                // an empty string.
                sql += " ) temp where 1=1 " + view_organization_id;
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The same parameter serves both branches; GetOrganizationID supplies its value as
                // a string.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@organization_id", DbType.String, this.GetOrganizationID());

                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                // DataTable is re-read from the DataSet so it points to the table LoadDataSet just
                // filled.
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void LoadEmptyData()
        {
            // 1 <> 1 matches no row, so only the table's schema is loaded; LoadOtherDm then adds
            // the lookup tables.
            string sql = @"select * from Hr_Ration_Shift Where 1 <> 1";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void UpdateData()
        {
            int sum_Corresponding_ratio = 0;
            // Deleted rows are skipped because reading their current values throws; unchanged rows
            // keep their stored ratio.
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                    { 
                        // Corresponding_ratio is the sum of the four hour columns, for example 4 +
                        // 2 + 1 + 1 = 8. Each value goes through Convert.ToInt16, so a DBNull,
                        // non-numeric or out-of-range value throws and stops the save before
                        // base.UpdateData runs.
                        sum_Corresponding_ratio = Convert.ToInt16(row["hn_time_hour"]) + Convert.ToInt16(row["hcm_time_hour"]) + Convert.ToInt16(row["dn_time_hour"]) + Convert.ToInt16(row["other_time_hour"]);
                        // The ratio is written only when it is missing or differs from the sum, so
                        // a correct stored value is left as it is.
                        if (row["Corresponding_ratio"] == DBNull.Value || Convert.ToInt32(row["Corresponding_ratio"]) != sum_Corresponding_ratio)
                        { 
                            row["Corresponding_ratio"] = sum_Corresponding_ratio;
                            row.EndEdit();
                        }
                    }
                }
            }
            // The base save runs only after every added or modified row has its ratio set.
            base.UpdateData();
        }
        /// <summary>
        /// Returns the first row with Is_delete = 0 for shift_id, trying the organization ids in
        /// list order, so an earlier id wins: for "A,B" with no row for A but one for B, B's row
        /// comes back. Returns null when the list is null or empty or when no id matches. The table
        /// must have Is_delete, Pr_organization_id and shift_id columns.
        /// </summary>
        public static DataRow GetRation_Of_Shift(DataTable hr_ration_shift, string list_parent_pr_org_id, string shift_id)
        { 
            try
            {
                DataView tem = null;
                if (list_parent_pr_org_id != null && list_parent_pr_org_id.Length > 0)
                {
                    string[] arr_org_id = list_parent_pr_org_id.Split(',');
                    // Every entry is searched, including the one after the last comma, so a
                    // list with a single id and no comma is also matched.
                    for (int index = 0; index < arr_org_id.Length; index++)
                    { 
                        tem = new DataView(hr_ration_shift);
                        tem.RowFilter = "Is_delete = 0 and Pr_organization_id = '" + arr_org_id[index] + "' and shift_id = '" + shift_id + "'";
                        if (tem.Count > 0)
                        { 
                            // ToTable builds a new table, so the returned row belongs to that copy
                            // and changes to it don't reach hr_ration_shift.
                            return tem.ToTable().Rows[0];
                        }
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
