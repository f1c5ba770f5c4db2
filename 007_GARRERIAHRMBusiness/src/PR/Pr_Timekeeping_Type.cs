/*
 * Manages timekeeping-type records and builds the SQL WHERE fragments that decide which employees
 * and which overtime, trip and leave entries each type covers. The constructors bind the object to
 * the PR_TIMEKEEPING_TYPE table and always register its field list. They load rows only when
 * asked. CheckBusinessRules vets added or modified rows before saving, and it delegates custom
 * WHERE text to CheckSQLWhere, which test-runs it against an employee query. Both
 * Get_Filter_From_TimeKeeping_Type variants assemble the filter from comma-separated lists stored
 * on the matching row. The static variant queries the database, while the instance variant reads
 * the rows already loaded into DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using System.Xml.XPath;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Business object for one table. Field metadata lives in FieldCollection and rows live in the
    /// inherited DataTable, so LoadFields must run before validation.
    /// </summary>
    public class Pr_Timekeeping_Type : ObjectBase
    {
        /// <summary>
        /// Loads the table's rows and then its field metadata, so the object is ready for editing
        /// or for the instance filter builder.
        /// </summary>
        public Pr_Timekeeping_Type(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.Base.Define.TableName.PR_TIMEKEEPING_TYPE)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the row load and leaves an object with field metadata
        /// only, for example to add new rows. LoadFields runs in both cases.
        /// </summary>
        public Pr_Timekeeping_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIA.Base.Define.TableName.PR_TIMEKEEPING_TYPE)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds instead of querying, so only field metadata is
        /// set up here.
        /// </summary>
        public Pr_Timekeeping_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIA.Base.Define.TableName.PR_TIMEKEEPING_TYPE)
        {
            LoadFields();
        }

        /// <summary>
        /// Like the DataSet constructor, but the rows come from the named table inside the DataSet
        /// while the metadata still targets PR_TIMEKEEPING_TYPE.
        /// </summary>
        public Pr_Timekeeping_Type(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GARRERIA.Base.Define.TableName.PR_TIMEKEEPING_TYPE)
        {
            LoadFields();
        }

        #region Check_User_Temp
        /// <summary>
        /// Finds the first timekeeping type that the current user may use. It returns true and sets
        /// tmp_type to that type's id on the first row accepted by Functions.CheckUserExist. The
        /// caller's dt is always replaced by the loaded table, so the caller sees every candidate
        /// row even on a false result.
        /// </summary>
        public static bool Check_User_Temp(GARRERIAMain frmMain, out String tmp_type, ref DataTable dt)
        {
            dt = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand(Define.TIMEKEEPING.CHECK_TIMEKEEPING_USER_TEMP), GARRERIA.Base.Define.TableName.PR_TIMEKEEPING_TYPE);
            // Set before any early return so the out value is empty whenever the method returns
            // false, whether the table is null, has no rows, or has no matching row.
            tmp_type = string.Empty;
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Rows are checked in the order the query returns them, and the first
                        // accepted row wins. A user allowed on several types therefore gets
                        // whichever comes first.
                        if (Functions.CheckUserExist(dr[Define.TABLE_COLUMN.LIMI_USER_TMP].ToString(), frmMain.UserInfo.UserID))
                        {
                            tmp_type = dr[Define.TABLE_COLUMN.TIMEKEEPING_TYPE_ID].ToString();
                            return true;
                        }
                    }
                    return false;
                }
            }
            return false;
        }
        #endregion
        #region Get_Filter_From_TimeKeeping_Type
        /// <summary>
        /// Builds the employee filter for one timekeeping type straight from the database, and also
        /// returns the type's salary-base and time-template ids through the out parameters. If no
        /// row matches TimeKeeping_Type, the result and both out values are empty strings.
        /// </summary>
        public static string Get_Filter_From_TimeKeeping_Type(GARRERIAMain frmMain, String TimeKeeping_Type,
            out string type_sa_base, out string time_tmp)
        {
            string sqlWhere = string.Empty;
            type_sa_base = string.Empty;
            time_tmp = string.Empty;
            // The organization table is loaded up front because each entry in ORGANIZATION_LIST is
            // expanded into its child organizations against it.
            DataTable dt = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand(Define.TIMEKEEPING.SELECT_ORGANIZATION_HR), GARRERIA.Base.Define.TableName.HR_ORGANIZATION);
            DataTable dtp = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand(Define.TIMEKEEPING.CHECK_TIMEKEEPING_USER_TEMP), GARRERIA.Base.Define.TableName.PR_TIMEKEEPING_TYPE);
            if (dtp != null)
            {
                if (dtp.Rows.Count > 0)
                {
                    foreach (DataRow rdp in dtp.Rows)
                    {
                        // Ordinal, case-sensitive match on the type id. Only the first matching
                        // row is used, because every path inside returns.
                        if (rdp[Define.TABLE_COLUMN.TIMEKEEPING_TYPE_ID].ToString().Equals(TimeKeeping_Type))
                        {
                            type_sa_base = rdp[Define.TABLE_COLUMN.TYPE_SALARY_BASE].ToString();
                            time_tmp = rdp[Define.TABLE_COLUMN.TIME_TEMPLATE_ID].ToString();
                            // A non-empty FIELD_WHERE_ADV is returned as-is and overrides every
                            // list below. The out values have already been filled at this point.
                            if (rdp[Define.TABLE_COLUMN.FIELD_WHERE_ADV].ToString().Trim().Length > 0)
                            {
                                return rdp[Define.TABLE_COLUMN.FIELD_WHERE_ADV].ToString().Trim();
                            }

                            // The flag is compared upper-cased on both sides, so its stored casing
                            // does not matter. Any value other than the two known constants adds
                            // no time-work condition.
                            string check_time = rdp[Define.TABLE_COLUMN.IS_CHECK_TIMEWORK].ToString().Trim().ToUpper();
                            if (check_time.Equals(Pr_Check_TimeWork_Type.IS_CHECK_TIMEWORK.ToUpper()))
                                sqlWhere += Define.TIMEKEEPING.CONDITION_IS_CHECK_TIMEWKER;
                            else if (check_time.Equals(Pr_Check_TimeWork_Type.IS_NOT_CHECK_TIMEWORK.ToUpper()))
                                sqlWhere += Define.TIMEKEEPING.CONDITION_IS_NOT_CHECK_TIMEWKER;

                            // Example: "A, ,B" splits into "A", " " and "B". The blank entry is
                            // skipped, and A and B are each upper-cased, trimmed and expanded into
                            // their child organizations.
                            string org_list = rdp[Define.TABLE_COLUMN.ORGANIZATION_LIST].ToString();
                            string[] ss = org_list.Split(new char[] { ',' });
                            string condition_org = string.Empty;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (ss[i].Trim().Length > 0)
                                {
                                    string child_state = Dm_HR_Organization.GetChildOrganization_HR(dt, ss[i].ToUpper().Trim());
                                    if (!child_state.Equals(string.Empty))
                                    {
                                        // Organizations whose expansion yields an empty string
                                        // contribute nothing, so a list of only unknown codes
                                        // leaves condition_org empty.
                                        condition_org += Define.TIMEKEEPING.SQL_GET_GEN_ID + child_state;
                                    }
                                }
                            }
                            if (condition_org.Length > 0)
                            {
                                // This is a plain assignment, so when an organization condition
                                // exists it replaces any time-work condition appended above rather
                                // than joining it. Substring(1) drops the first character of the
                                // accumulated list before it is wrapped in the prefix and the
                                // closing parenthesis.
                                sqlWhere = Define.TIMEKEEPING.SQL_TEMP_EDEPT + condition_org.Substring(1) + ")";
                            }

                            // Example: "ot1, ot2" gives two fragments, SQL_GET_GEN_ID2 + "OT1'"
                            // and SQL_GET_GEN_ID2 + "OT2'". Embedded single quotes are doubled
                            // first, so each value stays one SQL string literal.
                            string ot_have_type_list = rdp[Define.TABLE_COLUMN.TYPE_OT_HAVE_LIST].ToString();
                            ss = ot_have_type_list.Split(new char[] { ',' });
                            string condition_ot = string.Empty;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (ss[i].Trim().Length > 0)
                                {
                                    condition_ot += Define.TIMEKEEPING.SQL_GET_GEN_ID2 + ss[i].ToUpper().Trim().Replace("'", "''") + "'";
                                }
                            }
                            // The _ADV prefix is used when something is already in sqlWhere and
                            // the plain prefix when the overtime clause would be the first one.
                            // The trip and leave blocks below follow the same pattern.
                            if (condition_ot.Length > 0)
                            {
                                if (sqlWhere.Length > 0)
                                {
                                    sqlWhere += Define.TIMEKEEPING.SQL_TEMP_OT_ADV + condition_ot.Substring(1) + ")";
                                }
                                else
                                {
                                    sqlWhere += Define.TIMEKEEPING.SQL_TEMP_OT + condition_ot.Substring(1) + ")";
                                }
                            }

                            // Trip types are parsed exactly like the overtime list: split on
                            // commas, blanks skipped, values upper-cased, trimmed and
                            // quote-escaped.
                            string type_trip_list = rdp[Define.TABLE_COLUMN.TYPE_TRIP_LIST].ToString();
                            ss = type_trip_list.Split(new char[] { ',' });
                            string condition_trip = string.Empty;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (ss[i].Trim().Length > 0)
                                {
                                    condition_trip += Define.TIMEKEEPING.SQL_GET_GEN_ID2 + ss[i].ToUpper().Trim().Replace("'", "''") + "'";
                                }
                            }
                            if (condition_trip.Length > 0)
                            {
                                if (sqlWhere.Length > 0)
                                {
                                    sqlWhere += Define.TIMEKEEPING.SQL_TEMP_TRIP_ADV + condition_trip.Substring(1) + ")";
                                }
                                else
                                {
                                    sqlWhere += Define.TIMEKEEPING.SQL_TEMP_TRIP + condition_trip.Substring(1) + ")";
                                }
                            }
                            // ENTER is appended only when an organization or overtime condition
                            // exists. A filter made only of a trip condition gets no ENTER before
                            // the leave clause.
                            if (condition_org.Length > 0 || condition_ot.Length > 0)
                            {
                                sqlWhere += Define.TIMEKEEPING.ENTER;
                            }

                            // Leave types follow the same parsing as overtime and trips.
                            string type_leave_list = rdp[Define.TABLE_COLUMN.TYPE_LEAVE_LIST].ToString();
                            ss = type_leave_list.Split(new char[] { ',' });
                            string condition_leave = string.Empty;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (ss[i].Trim().Length > 0)
                                {
                                    condition_leave += Define.TIMEKEEPING.SQL_GET_GEN_ID2 + ss[i].ToUpper().Trim().Replace("'", "''") + "'";
                                }
                            }
                            if (condition_leave.Length > 0)
                            {
                                // The leave clause always uses the _ADV prefix, even when sqlWhere
                                // is still empty at this point.
                                sqlWhere += Define.TIMEKEEPING.SQL_TEMP_LEAVE_ADV + condition_leave.Substring(1) + ")";
                            }
                            return sqlWhere;
                        }
                    }
                    return string.Empty;
                }
            }
            return string.Empty;
        }
        #endregion
        #region Check_TimeKeeping_Type_Existing
        /// <summary>
        /// Returns true when the CHECK_A_USER_TEMP query, formatted with this id, returns at least
        /// one row. A null id is treated as an empty string, and single quotes are doubled before
        /// the id is placed into the SQL text.
        /// </summary>
        public bool Check_TimeKeeping_Type_Existing(String id)
        {
            String query = String.Format(Define.TIMEKEEPING.CHECK_A_USER_TEMP, (id ?? string.Empty).Replace("'", "''"));
            if (GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), Define.TableName.PR_TIMEKEEPING_TYPE).Rows.Count > 0)
                return true;
            return false;
        }
        #endregion
        #region CheckBusinessRules
        /// <summary>
        /// Validates pending changes row by row before saving and stops at the first problem by
        /// throwing GARRERIAException with the table, the column and a 1-based row number.
        /// </summary>
        public override void CheckBusinessRules()
        {
            bool isVersioning = false;
            if (IdField.Length != 0)
            {
                if (IdFieldType == Define.FIELD_TYPE.AUTOINCREMENT)
                    isVersioning = false;
            }
            // The counter advances for every row in both branches, so the reported number is the
            // row's position in DataTable.Rows, not a count of the rows validated.
            int i = 1;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    // Only added or modified rows are checked. Unchanged rows pass through
                    // untouched.
                    if ((dr.RowState.Equals(DataRowState.Added)) || (dr.RowState.Equals(DataRowState.Modified)))
                    {
                        foreach (FieldInfo fi in FieldCollection)
                        {
                            // The required check only applies when the column exists in the table.
                            // A DBNull value converts to an empty string, so a missing value fails
                            // the same way as whitespace.
                            if (fi.IsRequired)
                            {
                                if (DataTable.Columns.IndexOf(fi.FieldName) >= 0)
                                {
                                    if (dr[fi.FieldName].ToString().Trim().Length == 0)
                                        throw new GARRERIAException((Exception)null, GARRERIA.Base.Define.ExceptionID.REQUIRED_DATA, TableNameOrig, fi.FieldName, i);
                                }
                            }
                            if (dr.Table.Columns.IndexOf(fi.FieldName) >= 0)
                            {
                                // Range checking covers non-null NUMBER fields only. Values below
                                // 0 or above 9E12, as judged by Functions.LessThan and
                                // GreaterThan, raise NUMBER_RANGE. A value that cannot convert to
                                // decimal raises the conversion exception instead.
                                if ((dr[fi.FieldName] != System.DBNull.Value) && (fi.FieldType == Define.FIELD_TYPE.NUMBER))
                                {
                                    if (DataTable.Columns.IndexOf(fi.FieldName) >= 0)
                                    {
                                        try
                                        {
                                            if ((Functions.LessThan(Convert.ToDecimal(dr[fi.FieldName]), 0.0M)) || (Functions.GreaterThan(Convert.ToDecimal(dr[fi.FieldName]), 9E12M)))
                                                throw new GARRERIAException((Exception)null, Define.ExceptionID.NUMBER_RANGE, TableNameOrig, fi.FieldName, i);
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                        if (isVersioning)
                        {
                            if ((dr.RowState.Equals(DataRowState.Added)) || (dr.RowState.Equals(DataRowState.Modified)))
                            {
                                string voucher = dr[IdField].ToString().Replace(Define.SYMBOY.UP_HOOK, string.Empty);
                                if (!dr[IdField].ToString().Equals(voucher))
                                {
                                    dr[IdField] = voucher;
                                    dr.EndEdit();
                                }
                                //Check null
                                if (!NameField.Equals(string.Empty))
                                {
                                    if (dr[NameField].ToString().Equals(string.Empty))
                                        throw new GARRERIAException((Exception)null, GARRERIA.Base.Define.ExceptionID.REQUIRED_NAME, TableNameOrig, NameField, i);
                                }
                                //Check for vietnamese
                                if (Functions.IsTiengViet(dr[IdField].ToString()))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(dr[IdField].ToString());
                                    throw new GARRERIAException((Exception)null, GARRERIA.Base.Define.ExceptionID.VIETNAMED_FOUND, this.TableNameOrig, IdField, i);
                                }
                                try
                                {
                                    if (CheckIdStruct)
                                    {
                                        if (dr.RowState.Equals(DataRowState.Added))
                                            GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, Convert.ToString(dr[IdField]));
                                        else
                                            GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, Convert.ToString(dr[IdField, DataRowVersion.Original]));
                                    }
                                }
                                catch (GARRERIAException ex)
                                {
                                    throw new GARRERIAException((Exception)null, ex.ExceptionID, TableNameOrig, IdField, i);
                                }
                            }

                        }
                        // A row whose id equals Define.TIMEKEEPING_TYPE.ABSENT or FREE is rejected
                        // with INVALID_VALUE, so user-defined types cannot take those ids.
                        if (dr[Define.TABLE_COLUMN.TIMEKEEPING_TYPE_ID].ToString().Equals(Define.TIMEKEEPING_TYPE.ABSENT) || 
                            dr[Define.TABLE_COLUMN.TIMEKEEPING_TYPE_ID].ToString().Equals(Define.TIMEKEEPING_TYPE.FREE))
                        {
                            throw new GARRERIAException((Exception)null, GARRERIA.Base.Define.ExceptionID.INVALID_VALUE, TableName, Define.TABLE_COLUMN.TIMEKEEPING_TYPE_ID, i);
                        }
                        // Custom WHERE text is test-run before saving, because
                        // Get_Filter_From_TimeKeeping_Type returns it unchanged as the whole
                        // filter. Blank text skips the check.
                        if (dr[Define.TABLE_COLUMN.FIELD_WHERE_ADV].ToString().Trim().Length > 0)
                        {
                            if (!CheckSQLWhere(GARRERIAMain, dr[Define.TABLE_COLUMN.FIELD_WHERE_ADV].ToString().Trim()))
                                throw new GARRERIAException((Exception)null, GARRERIA.Base.Define.ExceptionID.INVALID_SQL_WHERE, TableName, Define.TABLE_COLUMN.FIELD_WHERE_ADV, i);
                        }
                    }
                    i++;
                }
                else
                {
                    if (isVersioning)
                    {
                        if (dr.RowState.Equals(DataRowState.Deleted))
                        {
                            try
                            {
                                if (CheckIdStruct)
                                {
                                    GARRERIAMain.IdManager.ValidateDelete(DataTable, TableNameOrig, Convert.ToString(dr[IdField, DataRowVersion.Original]));
                                }
                            }
                            catch (GARRERIAException ex)
                            {
                                throw new GARRERIAException((Exception)null, ex.ExceptionID, TableNameOrig, IdField, i);
                            }
                        }
                    }
                    i++;
                }
            }
        }
        #endregion

        #region Override
        /// <summary>
        /// Delegates to the base class unchanged.
        /// </summary>
        public override void DeleteInData(object id)
        {
            base.DeleteInData(id);
        }
        #region Get_Filter_From_TimeKeeping_Type
        /// <summary>
        /// Instance variant of the filter builder. It scans the rows already loaded in DataTable
        /// instead of querying, ignores FIELD_WHERE_ADV, returns no salary-base or time-template
        /// ids, and uses the SQL_TYPE_* prefixes instead of SQL_TEMP_*. An empty result means no
        /// rows are loaded or none matches.
        /// </summary>
        public string Get_Filter_From_TimeKeeping_Type(GARRERIAMain frmMain, String TimeKeeping_Type)
        {
            string sqlWhere = string.Empty;
            DataTable dt = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand(Define.TIMEKEEPING.SELECT_ORGANIZATION_HR), GARRERIA.Base.Define.TableName.HR_ORGANIZATION);
            // The organization table is still queried even when DataTable is null or empty and the
            // method then returns an empty string.
            if (DataTable != null)
            {
                if (DataTable.Rows.Count > 0)
                {
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        // The first row whose id matches exactly is used. The clause order below
                        // is the same as in the static variant: time-work, organizations,
                        // overtime, trips, ENTER, leave.
                        if (dr[Define.TABLE_COLUMN.TIMEKEEPING_TYPE_ID].ToString().Equals(TimeKeeping_Type))
                        {
                            string check_time = dr[Define.TABLE_COLUMN.IS_CHECK_TIMEWORK].ToString().Trim().ToUpper();
                            if (check_time.Equals(Pr_Check_TimeWork_Type.IS_CHECK_TIMEWORK.ToUpper()))
                                sqlWhere += Define.TIMEKEEPING.CONDITION_IS_CHECK_TIMEWKER;
                            else if (check_time.Equals(Pr_Check_TimeWork_Type.IS_NOT_CHECK_TIMEWORK.ToUpper()))
                                sqlWhere += Define.TIMEKEEPING.CONDITION_IS_NOT_CHECK_TIMEWKER;

                            string org_list = dr[Define.TABLE_COLUMN.ORGANIZATION_LIST].ToString();
                            string[] ss = org_list.Split(new char[] { ',' });
                            string condition_org = string.Empty;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (ss[i].Trim().Length > 0)
                                {
                                    string child_state = Dm_HR_Organization.GetChildOrganization_HR(dt, ss[i].ToUpper().Trim());
                                    if (!child_state.Equals(string.Empty))
                                    {
                                        condition_org += Define.TIMEKEEPING.SQL_GET_GEN_ID + child_state;
                                    }
                                }
                            }
                            if (condition_org.Length > 0)
                            {
                                // As in the static variant, this assignment replaces any time-work
                                // condition already in sqlWhere.
                                sqlWhere = Define.TIMEKEEPING.SQL_TYPE_EDEPT + condition_org.Substring(1) + ")";
                            }

                            string ot_have_type_list = dr[Define.TABLE_COLUMN.TYPE_OT_HAVE_LIST].ToString();
                            ss = ot_have_type_list.Split(new char[] { ',' });
                            string condition_ot = string.Empty;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (ss[i].Trim().Length > 0)
                                {
                                    condition_ot += Define.TIMEKEEPING.SQL_GET_GEN_ID2 + ss[i].ToUpper().Trim().Replace("'", "''") + "'";
                                }
                            }
                            if (condition_ot.Length > 0)
                            {
                                if (sqlWhere.Length > 0)
                                {
                                    sqlWhere += Define.TIMEKEEPING.SQL_TYPE_OT_ADV + condition_ot.Substring(1) + ")";
                                }
                                else
                                {
                                    sqlWhere += Define.TIMEKEEPING.SQL_TYPE_OT + condition_ot.Substring(1) + ")";
                                }
                            }

                            string type_trip_list = dr[Define.TABLE_COLUMN.TYPE_TRIP_LIST].ToString();
                            ss = type_trip_list.Split(new char[] { ',' });
                            string condition_trip = string.Empty;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (ss[i].Trim().Length > 0)
                                {
                                    condition_trip += Define.TIMEKEEPING.SQL_GET_GEN_ID2 + ss[i].ToUpper().Trim().Replace("'", "''") + "'";
                                }
                            }
                            if (condition_trip.Length > 0)
                            {
                                if (sqlWhere.Length > 0)
                                {
                                    sqlWhere += Define.TIMEKEEPING.SQL_TYPE_TRIP_ADV + condition_trip.Substring(1) + ")";
                                }
                                else
                                {
                                    sqlWhere += Define.TIMEKEEPING.SQL_TYPE_TRIP + condition_trip.Substring(1) + ")";
                                }
                            }
                            // ENTER depends only on the organization and overtime conditions, not
                            // on trips.
                            if (condition_org.Length > 0 || condition_ot.Length > 0)
                            {
                                sqlWhere += Define.TIMEKEEPING.ENTER;
                            }

                            string type_leave_list = dr[Define.TABLE_COLUMN.TYPE_LEAVE_LIST].ToString();
                            ss = type_leave_list.Split(new char[] { ',' });
                            string condition_leave = string.Empty;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (ss[i].Trim().Length > 0)
                                {
                                    condition_leave += Define.TIMEKEEPING.SQL_GET_GEN_ID2 + ss[i].ToUpper().Trim().Replace("'", "''") + "'";
                                }
                            }
                            if (condition_leave.Length > 0)
                            {
                                // The leave clause is appended with the _ADV prefix whether or not
                                // earlier clauses exist.
                                sqlWhere += Define.TIMEKEEPING.SQL_TYPE_LEAVE_ADV + condition_leave.Substring(1) + ")";
                            }

                            return sqlWhere;
                        }
                    }
                }
            }
            return string.Empty;
        }
        #endregion
        #region LoadDataByID
        /// <summary>
        /// Delegates to the base class unchanged.
        /// </summary>
        public override void LoadDataByID(object idvalue)
		{
			base.LoadDataByID(idvalue);
		}
		#endregion
		#region LoadFields
		/// <summary>
		/// Rebuilds the field list from scratch on each call, so calling it again does not
		/// duplicate entries. The fourth argument to GetFieldInfo is true only for
		/// TIMEKEEPING_TYPE_ID.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.TIMEKEEPING_TYPE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.TIMEKEEPING_TYPE_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.SALARY_INPUTER, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.ORGANIZATION_LIST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.IS_CHECK_TIMEWORK, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.EMP_TYPE_SQL, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.TYPE_TRIP_LIST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.FIELD_WHERE_ADV, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.TEMP_BASE_COPY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.CONDITION_NV, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.CONDITION_TU, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.CONDITION_DEL, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.IS_RESET_DI_LATE_EARLY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.IS_RESET_OT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.IS_RESET_TRIP, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.IS_RESET_LEAVE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.TYPE_SALARY_BASE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Define.TABLE_COLUMN.TYPE_OT_HAVE_LIST, DbType.String, false));
		}
		#endregion
        #region LoadOtherData
        /// <summary>
        /// Loads the lookup tables this object works with into the shared DataSet. Each table is
        /// skipped when the DataSet already contains it, so repeated calls or a shared DataSet do
        /// not reload it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Define.TableName.GARRERIA_USER) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIA.Base.Define.TableName.GARRERIA_USER, Define.TableNameTem.DefaultTemp);
            }
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Define.TableName.HR_ORGANIZATION) < 0)
            {
                DataTable dtm1 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIA.Base.Define.TableName.HR_ORGANIZATION, Define.TableNameTem.DefaultTemp);
            }
            if (DataSet.Tables.IndexOf(GARRERIA.Base.Define.TableName.HR_TYPE_ASSET) < 0)
            {
                DataTable dtm3 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIA.Base.Define.TableName.HR_TYPE_ASSET, Define.TableNameTem.DefaultTemp);
            }
            if (DataSet.Tables.IndexOf(Define.TableName.PR_SALARY_BASE) < 0)
            {
                DataTable dtnc = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Define.TableName.PR_SALARY_BASE, Define.TableNameTem.DefaultTemp);
            }
            if (DataSet.Tables.IndexOf(Define.TableName.PR_ABSENT_TYPE) < 0)
            {
                DataTable dtnc = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Define.TableName.PR_ABSENT_TYPE, Define.TableNameTem.AbsentTypeTemp);
            }
            if (DataSet.Tables.IndexOf(Define.TableName.PR_CATEGORY) < 0)
            {
                // The category table is loaded through a command filtered by CATEGORY_CONDITION
                // rather than the default filter used for the other lookups.
                string condition = Define.TIMEKEEPING.CATEGORY_CONDITION;
                DataTable dtnc = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Define.TableName.PR_CATEGORY, Define.TableNameTem.CategoryTemp, Define.TableNameTem.DefaultTemp, condition);
            }
        }
        #endregion
		#region SetRole
		/// <summary>
		/// Chooses the permission identifier for this table. The MIRORIA CRUD entry is used when
		/// IsCheckSecurityNew is set, and the older GARRERIA function entry otherwise, so only one
		/// of the two fields is assigned.
		/// </summary>
		public override void SetRole()
		{
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_TIMEKEEPING_TYPE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_TIMEKEEPING_TYPE;
            }
        }
		#endregion
        #endregion
        #region Check And Execute Where Clause
        /// <summary>
        /// Tests a WHERE fragment by appending it to the employee selection statement and running
        /// Functions.CheckSyntaxConditionSQL. It returns false when that check fails or when it
        /// throws, in which case the exception is logged rather than propagated.
        /// </summary>
        public static Boolean CheckSQLWhere(GARRERIAMain garreriaMain, String sqlWhere)
        {
            try
            {
                // The fragment is concatenated directly after SELECT_EMPLOYEE_MAX, so it must
                // begin with whatever that statement expects next.
                string sqlString = PR_EMPLOYEE.SELECT_EMPLOYEE_MAX + sqlWhere;
                if (!Functions.CheckSyntaxConditionSQL(sqlWhere, garreriaMain, sqlString))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Câu lệnh điều kiện WHERE vẫn thiếu, sai: ", ex);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Asks the database, through SELECT_COUNT_APPROVED formatted with this type, whether
        /// approved data exists. Any failure yields false.
        /// </summary>
        public static Boolean CheckSendApproved(GARRERIAMain garreRiaMain, String type_data)
        {
            bool result = false;
            try
            {
                // The type value has its quotes doubled and fills slot 0. A literal single quote
                // is passed as slot 1 for the format string to place.
                string str = string.Format(Define.SQL_HR_TBL_BANGCHAMCONG.SELECT_COUNT_APPROVED, (type_data ?? string.Empty).Replace("'", "''"), "'");
                DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(str);
                // Convert.ToBoolean maps a non-zero scalar to true and zero or null to false. A
                // DBNull or non-numeric result throws, and the catch turns that into false.
                result = Convert.ToBoolean(garreRiaMain.DbMain.ExecuteScalar(cmd));
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Same pattern as CheckSendApproved but with the CHECK_COUNT_SALARY query. It returns true
        /// only when the scalar converts to true, and false on any error.
        /// </summary>
        public static Boolean Is_Salary_Accounting(GARRERIAMain ftsmain, String type_data)
        {
            bool result = false;
            try
            {
                // Quotes in type_data are doubled and a null type becomes an empty string before
                // formatting, with a single quote passed as the second format argument.
                string str = string.Format(Define.SQL_HR_TBL_BANGCHAMCONG.CHECK_COUNT_SALARY, (type_data ?? string.Empty).Replace("'", "''"), "'");
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(str);
                result = Convert.ToBoolean(ftsmain.DbMain.ExecuteScalar(cmd));
            }
            catch (Exception)
            {
            }
            return result;
        }

    }
}
