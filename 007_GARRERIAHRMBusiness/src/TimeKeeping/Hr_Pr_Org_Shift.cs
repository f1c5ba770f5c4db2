/*
 * Business object for the hr_pr_org_shift table, which assigns shifts to organization units with
 * effective and end dates, built on ObjectBase. The constructors decide how much is loaded: the
 * plain one queries rows, the DataSet variants work on data already held, and all but the
 * table-name variant also load lookup tables through LoadOtherDm. LoadData adds organization
 * display columns and, in multi-organization mode, limits rows to the user's organizations.
 * CheckBusinessRules requires the key columns before a save, and ImportData merges spreadsheet
 * rows into the table. Two static helpers serve shift lookups: one reads shift rows in force on a
 * date and collects their organization ids, the other picks a shift id for a list of parent
 * organizations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Pr_Org_Shift : ObjectBase
    {
        /// <summary>
        /// Holds the organization filter text built by the latest LoadData, already rewritten to
        /// use organization_id so it fits the joined query.
        /// </summary>
        public string view_organization_id = string.Empty;
        #region Constructor

        /// <summary>
        /// Full load: queries the rows, then the field list, then the lookup tables that the status
        /// and organization columns depend on.
        /// </summary>
        public Hr_Pr_Org_Shift(GARRERIAMain ftsmain) : base(ftsmain, "hr_pr_org_shift")
        {
            this.LoadData();
            this.LoadFields();
            this.LoadOtherDm();
        }

        /// <summary>
        /// With isempty true no rows are queried, but fields and lookup tables are still prepared,
        /// so an empty form can show its dropdowns.
        /// </summary>
        public Hr_Pr_Org_Shift(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hr_pr_org_shift")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
            this.LoadOtherDm();
        }

        /// <summary>
        /// Uses the rows already present in the supplied DataSet instead of querying them.
        /// </summary>
        public Hr_Pr_Org_Shift(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "hr_pr_org_shift")
        {
            this.LoadFields();
            this.LoadOtherDm();
        }

        /// <summary>
        /// Lighter variant for a named table inside a shared DataSet: only the field list is built,
        /// and LoadOtherDm is not called, so the lookup tables must already be there if they are
        /// needed.
        /// </summary>
        public Hr_Pr_Org_Shift(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "hr_pr_org_shift")
        {
            this.LoadFields();
        }

        #endregion
        
        #region Cac ham luu tru thong tin bien doi dm

        /// <summary>
        /// Registers the column names and DbTypes used for this table; listview is the alias of
        /// pr_org_id produced by the LoadData query.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "listview", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_id", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_id", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_code", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_name", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_symbol", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_eff", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_end", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_calc", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "flag", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "isdefault", DbType.Boolean, false));

            this.ExcludedFieldList = "";
        }

        /// <summary>
        /// Picks the permission entry that matches the security mode currently active, so only one
        /// of the two function fields is set.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PR_ORG_SHIFT;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_PR_ORG_SHIFT;
            }
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is added only when it is absent by name, so calling this again
            // after a reload does not duplicate tables in the DataSet.
            if (this.DataSet.Tables.IndexOf("hr_pr_organization") < 0)
            {
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (this.DataSet.Tables.IndexOf("table_status") < 0)
            {
                // Builds the status lookup: one row for ACTIVE and one for INACTIVE, each mapping
                // the sys_tag value to an English and a Vietnamese label.
                string cmd = String.Format(@"select tag_value as flag, 'ACTIVE' as status_name, 'Hoạt động' as status_name_vn from sys_tag where tag_name = 'ACTIVE' and locale_id = 'vi-VN' 
                    union all select tag_value as flag, 'INACTIVE' as status_name, 'Ngưng hoạt động' as status_name_vn from sys_tag where tag_name = 'INACTIVE' and locale_id = 'vi-VN'");

                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "table_status");
                DataTable dt = this.DataSet.Tables["table_status"];
                // A key on flag lets callers find a status row by the stored flag value with
                // Rows.Find.
                dt.PrimaryKey = new DataColumn[] { this.DataSet.Tables["table_status"].Columns["flag"] };
            }

            if (this.DataSet.Tables.IndexOf("org_shift_history") < 0)
            {
                // Loads assignment history still open at the effective date, leaving out rows
                // whose useradd is TIMCONG.
                string query = "select * from hr_pr_org_shift_his where date_end >= @date_eff and useradd <> 'TIMCONG'";
                DataTable dtHistory = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "org_shift_history", this.TableName, query);
            }
        }

        /// <summary>
        /// Reloads the status lookup through the localized table loader, even when the table
        /// already exists, so labels pick up changes in sys_tag; the organization table is still
        /// added only when missing.
        /// </summary>
        public override void RefreshDm()
        {
            string cmd = string.Empty;
            if (this.DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());

            cmd = String.Format(@"
                select tag_value as flag, 'ACTIVE' as status_name, 'Hoạt động' as status_name_vn from sys_tag where tag_name = 'ACTIVE' and locale_id = 'vi-VN' 
                union all select tag_value as flag, 'INACTIVE' as status_name, 'Ngưng hoạt động' as status_name_vn from sys_tag where tag_name = 'INACTIVE' and locale_id = 'vi-VN'
                ");
            
            DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "table_status", this.TableName, cmd);
        }

        #endregion

        #region Cac ham quan ly thong tin dm

        /// <summary>
        /// The new row is taken out of edit mode at once, so the defaults from the base class count
        /// as a proposed row change before any field is typed in.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row.EndEdit();
            return row;
        }

        public override void LoadData()
        {
            try
            {
                // The filter text names pr_org_id, but in the joined query the organization key is
                // hr_pr_organization.organization_id, so the name is swapped before use.
                this.view_organization_id = this.GetOrganizationFilter();
                this.view_organization_id = view_organization_id.Replace("pr_org_id", "organization_id");
                if (this.DataTable != null)
                {
                    // Clearing first makes LoadDataSet refill the table instead of merging with
                    // rows from the previous load.
                    this.DataTable.Clear();
                }
                // pr_org_name shows code and name for nested units: code KT, name Accounting and
                // v_level 2 give KT-Accounting, while v_level 0 or null gives just Accounting.
                string cmd = $@"
                                select hr_pr_org_shift.*, hr_pr_organization.code as pr_org_code, hr_pr_organization.v_level, hr_pr_org_shift.code as shift_code, hr_pr_org_shift.pr_org_id as listview, 
(case when hr_pr_organization.v_level <> 0 and hr_pr_organization.v_level is not null then hr_pr_organization.code+'-'+hr_pr_organization.name else hr_pr_organization.name end) as pr_org_name
                                from hr_pr_org_shift 
                                left join hr_pr_organization on hr_pr_organization.organization_id=hr_pr_org_shift.pr_org_id 
                                left join hr_pr_org_shift_his on hr_pr_org_shift_his.pr_org_id = hr_pr_org_shift.pr_org_id and hr_pr_org_shift_his.shift_id = hr_pr_org_shift.shift_id and hr_pr_org_shift.date_eff = hr_pr_org_shift_his.date_eff ";

                // The organization filter is applied only in multi-organization mode; otherwise
                // every assignment row is loaded.
                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    cmd = StringProcess.Instance.AddString(cmd, "where", this.view_organization_id);
                }
                cmd = cmd + CommonProc.DefaultOrder("hr_pr_org_shift");

                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void LoadEmptyData()
        {
            // The 0=1 condition returns the table's columns with no rows, giving an empty table
            // with the right schema for new entries.
            string cmd = @"select * from hr_pr_org_shift where 0=1";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // One-based position reported in errors; it advances for deleted rows too, so it
            // matches the row's index in the table, not its order among live rows.
            int temp_row = 1;

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // A row with blank pr_org_id, date_eff or shift_id stops validation at the
                    // first such row with an error naming the column and position, for example the
                    // third row with no shift gives shift_id and 3.
                    if (MConvert.ToString(row["pr_org_id"].ToString().Trim()).Equals(""))
                    {
                        throw new GARRERIAException(null, ExceptionList.UndefinedError, this.TableName, "pr_org_id", temp_row);
                    }
                    if (MConvert.ToString(row["date_eff"].ToString().Trim()).Equals(""))
                    {
                        throw new GARRERIAException(null, ExceptionList.UndefinedError, this.TableName, "date_eff", temp_row);
                    }
                    if (MConvert.ToString(row["shift_id"].ToString().Trim()).Equals(""))
                    {
                        throw new GARRERIAException(null, ExceptionList.UndefinedError, this.TableName, "shift_id", temp_row);
                    }

                    if (!Convert.ToBoolean(row["isdefault"]))
                    {
                        row["date_end"] = 0;
                        row["description"] = 0;
                        row.EndEdit();
                    }
                }

                temp_row = temp_row + 1;
            }
        }

        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // The current key is saved and replaced by the id column only for the lookups during
            // import, then restored at the end.
            DataColumn[] keys = this.DataTable.PrimaryKey;
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[this.IdField] };
            List<DataRow> listDelete = new List<DataRow>();
            foreach (DataRow excelRow in excelData.Rows)
            {
                if (this.IsValidExcelData(excelRow, dm_template_detail))
                {
                    // When the spreadsheet carries the id column, rows whose id already exists are
                    // skipped, so re-importing the same file does not duplicate records.
                    if (excelData.Columns.IndexOf(this.IdField) >= 0)
                    {
                        // String ids are compared upper-cased and trimmed, so a spreadsheet id of
                        // " ab1 " matches an existing AB1.
                        if (this.DataTable.Rows.Find(this.IdFieldType == DbType.AnsiString ? excelRow[this.IdField].ToString().ToUpper().Trim() : excelRow[this.IdField]) == null)
                        {
                            DataRow newRow = this.AddNew();
                            foreach (DataColumn col in excelData.Columns)
                            {
                                if (this.DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                                {
                                    newRow[col.ColumnName] = excelRow[col.ColumnName];
                                }
                            }
                            // String ids are upper-cased and trimmed, as in the lookup above.
                            if (this.IdFieldType == DbType.AnsiString)
                            {
                                newRow[this.IdField] = newRow[this.IdField].ToString().ToUpper().Trim();
                            }
                            newRow.EndEdit();
                            listDelete.Add(excelRow);
                        }

                    }
                    else
                    {
                        // Without an id column every valid row is added as new, and ids are left
                        // to AddNew and the base class.
                        DataRow newRow = this.AddNew();

                        foreach (DataColumn col in excelData.Columns)
                        {
                            if (this.DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                            {
                                newRow[col.ColumnName] = excelRow[col.ColumnName];
                            }
                        }
                        newRow.EndEdit();
                        listDelete.Add(excelRow);
                    }
                }
            }
            // Imported rows are removed after the loop, because deleting them inside the foreach
            // would change the collection being enumerated.
            foreach (DataRow row in listDelete)
            {
                row.Delete();
            }
            // AcceptChanges drops the deleted rows, so excelData is left holding only rows that
            // were not imported: invalid ones or ones with an existing id.
            excelData.AcceptChanges();
            this.DataTable.PrimaryKey = keys;
        }

        #endregion
        #region Cac ham xu ly ca lam viec theo bo phan

        /// <summary>
        /// Returns shift rows in force on date_eff, where date_eff falls between the row's date_eff
        /// and its date_end, or with no date_end, and fills listOrg with their organization ids;
        /// returns null when nothing is found.
        /// </summary>
        public static DataTable GetOrg_Is_Multiple_Shift(GARRERIAMain ftsmain, DateTime date_eff, ref string listOrg)
        {
            try
            {
                // listOrg is reset first, so on a null result the caller sees an empty list rather
                // than the value it passed in.
                listOrg = string.Empty;
                
                string cmd = string.Empty;
                DataTable dt = null;
                cmd = StringProcess.Instance.AddString("select", ftsmain.BuildParameterName("date_eff"), @" = useradd, listview = pr_org_id,
pr_org_id = pr_org_id, shift_id = shift_id, shift_code = shift_code, shift_name = shift_name, shift_symbol = shift_symbol, 
date_eff = date_eff, date_end = date_end, shift_calc = shift_calc, description = description, flag = flag, 
isdefault = isdefault from	hr_pr_org_shift 
where	date_eff <= @date_eff and (date_end is null or (date_end is not null and date_end >= @date_eff))
having	count(pr_org_id) > 1 order by pr_org_id ");

                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(cmd);
                // Binds the date used by both bounds of the validity condition.
                ftsmain.DbMain.AddInParameter(dbCommand, "date_eff", DbType.DateTime, date_eff);
                if (dt != null)
                {
                    dt.Clear();
                }
                dt = ftsmain.DbMain.LoadDataTable(dbCommand, "org_is_multiple_shift_tmp_data");
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        string pr_org_id = string.Empty;
                        foreach (DataRow row in dt.Rows)
                        {
                            // Because the query orders by pr_org_id, repeated ids are adjacent; an
                            // id is appended only when it differs from the previous row, so rows
                            // A, A, B add A once and B once.
                            if (MConvert.ToString(row["pr_org_id"].ToString().Trim()) != pr_org_id)
                            {
                                listOrg = StringProcess.Instance.AddString(listOrg, row["pr_org_id"].ToString().Trim(), ",");
                                pr_org_id = row["pr_org_id"].ToString().Trim();

                            }
                        }
                        return dt;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the shift_id of the first row found for the parent organization ids tried in
        /// list order, or an empty string when the list is null, empty or nothing matches.
        /// </summary>
        public static string GetShift_Id_Of_Org_One_Shift(DataTable hr_pr_org_shift, string list_parent_pr_org_id)
        {
            try
            {
                DataView dv = null;
                if (list_parent_pr_org_id != null)
                {
                    if (list_parent_pr_org_id.Length > 0)
                    {
                        string parentOrganizationIds = list_parent_pr_org_id;

                        string[] arrOrganizationId = parentOrganizationIds.Split(Convert.ToChar(","));
                        // The loop stops before the last element, so for "A,B," the ids A and B
                        // are tried and the trailing empty part is not.
                        for (int index = 0; index < arrOrganizationId.Length - 1; index++)
                        {
                            // A fresh view over the whole table is filtered for each id in turn.
                            dv = new DataView(hr_pr_org_shift);
                            dv.RowFilter = StringProcess.Instance.AddString("name", arrOrganizationId[index], @" <> ''");
                            if (dv.Count > 0)
                            {
                                // The first id with any matching row wins, and the first row of
                                // that view supplies the shift, so the order of ids in the list
                                // decides the result.
                                return dv[0]["shift_id"].ToString();
                            }
                        }
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        #endregion
    }
}
