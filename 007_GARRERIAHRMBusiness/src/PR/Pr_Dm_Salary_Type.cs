/*
 * Wraps the salary type catalogue table in an ObjectBase record object and offers static lookups
 * against it. The constructors decide whether rows are fetched up front, and each one ends by
 * calling LoadFields to describe the columns with their DbTypes. LoadOtherDm fills the shared
 * DataSet with the catalogue, ordered by M_ORDER, plus three lookup tables whose names are
 * TableName with a suffix. RefreshDm reloads all four tables whatever is already there. Each
 * static method runs its own parameterised query and falls back to an empty string, 0 or false
 * when no row matches. GetSalaryMethodDetail instead reads the already loaded _SALARYMETHOD table,
 * so one of the two loaders must have run first.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Dm_Salary_Type : GARRERIA.Base.Classes.ObjectBase
    {
        #region "Constructor"
        /// <summary>
        /// Runs LoadData before LoadFields, so rows are fetched as part of construction.
        /// </summary>
        public Pr_Dm_Salary_Type(GARRERIAMain ftsmain)
            : base(ftsmain, TableName)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped and only the field list is built; false
        /// behaves like the one-argument constructor.
        /// </summary>
        public Pr_Dm_Salary_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TableName)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Hands an existing DataSet to the base constructor and never calls LoadData, so the rows
        /// come only from ds.
        /// </summary>
        public Pr_Dm_Salary_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, TableName)
        {
            this.LoadFields();
        }
        #endregion

        #region "Override Method"

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it again does not
        /// duplicate entries. Each entry pairs a column name constant with the DbType used for it,
        /// and the date columns are registered as DbType.Object.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, salary_type_id, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, salary_type_shortname, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, salary_type_description, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, boundary_poa, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, si, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, si_extra, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, formular, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, m_boundary_poa_auto, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, m_order, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, count_check, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, m_rate, DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, m_show_tax, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, m_is_de_supplement, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, record_status, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, note, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, creator, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, created_date, DbType.Object, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, modifier, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, modified_date, DbType.Object, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, m_salarymethod, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, org_id, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, si_employer, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, si_labour, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, inactive, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, inactive_date, DbType.Object, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, bhxh, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, bhtn, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, bhyt, DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, tncntt, DbType.Boolean, false));
        }

        /// <summary>
        /// Sets numeric and flag columns to 0 and org_id to the current user's organisation, then
        /// calls EndEdit so the defaults are committed before the row is returned. Columns not set
        /// here, such as si, si_extra, bhyt, tncntt and formular, keep whatever base.AddNew gave
        /// them.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr[record_status] = 0;
            dr[m_rate] = 0;
            dr[m_order] = 0;
            dr[si_employer] = 0;
            dr[bhtn] = 0;
            dr[si_labour] = 0;
            dr[inactive] = 0;
            dr[m_show_tax] = 0;
            dr[m_is_de_supplement] = 0;
            dr[org_id] = GARRERIAMain.UserInfo.OrganizationID;
            dr[bhxh] = 0;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// The IsCheckSecurityNew flag picks the permission scheme: the new scheme gets the CRUD
        /// salary type function and the other gets the plain salary type function. Only one of the
        /// two fields is assigned per call.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_SALARY_TYPE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_SALARY_TYPE;
            }            
        }

        /// <summary>
        /// Loads each of the four tables only when the DataSet lacks it, so repeated calls reuse
        /// the cached data; RefreshDm is the way to force a reload.
        /// </summary>
        public override void LoadOtherDm()
        {
            // The table is absent inside this branch, so the lookup below returns null and the
            // Clear is skipped. The query orders rows by M_ORDER, so the table's rows follow that
            // column.
            if (DataSet.Tables.IndexOf(TableName) < 0)
            {
                DataTable tbl = this.DataSet.Tables[TableName];
                if (tbl != null) { tbl.Clear(); }
                string SQL = "SELECT * FROM GARRERIA_PR_DM_SALARY_TYPE ORDER BY M_ORDER";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                tbl = this.DataSet.Tables[TableName];
                // AcceptChanges marks the freshly loaded rows as unchanged, so change tracking
                // does not report them as Added. The primary key set next, taken from the
                // TableManager key column, is what lets Rows.Find work on this table.
                tbl.AcceptChanges();
                tbl.PrimaryKey = new DataColumn[] { tbl.Columns[GARRERIAMain.TableManager.GetKeyColumn(TableName)] };
            }
            // TableManager builds the salary method, salary item and SI type lookup tables from a
            // flag column and a name column, plus a caption for the first two. The IndexOf checks
            // depend on these tables being added to this.DataSet under these names.
            if (DataSet.Tables.IndexOf(TableName + "_SALARYMETHOD") < 0)
            {
                var dt = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, TableName + "_SALARYMETHOD", "SALARYMETHOD_FLAG", "SALARYMETHOD_NAME", "Phương Pháp Chi Trả");
            }
            if (DataSet.Tables.IndexOf(TableName + "_SALARY_ITEMS") < 0)
            {
                var dt = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, TableName + "_SALARY_ITEMS", "ITEM_FLAG", "ITEM_NAME", "Thành Phần Lương");
            }
            if (DataSet.Tables.IndexOf(TableName + "_SITYPE_AUTO") < 0)
            {
                var dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName + "_SITYPE_AUTO", "SITYPE_AUTO_ID", "SITYPE_NAME");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads all four tables unconditionally. The catalogue table is
        /// cleared first so the reloaded rows replace the old ones, then AcceptChanges and the
        /// primary key are applied exactly as in LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tbl = this.DataSet.Tables[TableName];
            if (tbl != null) { tbl.Clear(); }
            string SQL = "SELECT * FROM GARRERIA_PR_DM_SALARY_TYPE ORDER BY M_ORDER";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            tbl = this.DataSet.Tables[TableName];
            tbl.AcceptChanges();
            tbl.PrimaryKey = new DataColumn[] { tbl.Columns[GARRERIAMain.TableManager.GetKeyColumn(TableName)] };

            // The lookup tables are rebuilt on every refresh, whether or not they already exist;
            // the returned references are not used.
            var dt = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, TableName + "_SALARYMETHOD", "SALARYMETHOD_FLAG", "SALARYMETHOD_NAME", "Phương Pháp Chi Trả");
            var dt1 = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, TableName + "_SALARY_ITEMS", "ITEM_FLAG", "ITEM_NAME", "Thành Phần Lương");
            var dt2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName + "_SITYPE_AUTO", "SITYPE_AUTO_ID", "SITYPE_NAME");
        }
        #endregion

        #region "Static Method"
        /// <summary>
        /// Returns the salary_type_shortname value of the first matching row, or an empty string
        /// when no row matches. Unlike the lookups below, it does not filter on INACTIVE, so
        /// inactive types are still found.
        /// </summary>
        public static string GetSalaryType_Name(GARRERIAMain ftsmain, string salary_type_id)
        {
            string r = string.Empty;
            // The placeholder comes from BuildParameterName and the value is bound with
            // AddInParameter under the same name, so the ID never becomes part of the SQL text.
            string SQL = string.Format("SELECT SALARY_TYPE_NAME FROM {0} WHERE SALARY_TYPE_ID = {1}",
                                                                                    Pr_Dm_Salary_Type.TableName,
                                                                                    ftsmain.BuildParameterName(Pr_Dm_Salary_Type.salary_type_id));

            var cmd = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(cmd, Pr_Dm_Salary_Type.salary_type_id, DbType.String, salary_type_id);

            var dt = ftsmain.DbMain.LoadDataTable(cmd, Pr_Dm_Salary_Type.TableName);
            if (dt.Rows.Count > 0)
            {
                r = dt.Rows[0][Pr_Dm_Salary_Type.salary_type_shortname].ToString();
            }
            return r;
        }

        /// <summary>
        /// Reads BOUNDARY_POA for an active salary type and converts it to short. It returns 0 both
        /// when the type is missing and when it is inactive, so callers cannot tell either case
        /// from a stored 0.
        /// </summary>
        public static short GetSalaryType_POA(GARRERIAMain ftsmain, string salary_type_id)
        {
            short r = 0;
            string SQL = string.Format("SELECT BOUNDARY_POA FROM {0} WHERE SALARY_TYPE_ID = {1} AND INACTIVE = 0",
                                                                                    Pr_Dm_Salary_Type.TableName,
                                                                                    ftsmain.BuildParameterName(Pr_Dm_Salary_Type.salary_type_id));

            var cmd = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(cmd, Pr_Dm_Salary_Type.salary_type_id, DbType.String, salary_type_id);

            var dt = ftsmain.DbMain.LoadDataTable(cmd, Pr_Dm_Salary_Type.TableName);
            if (dt.Rows.Count > 0)
            {
                r = Convert.ToInt16(dt.Rows[0][Pr_Dm_Salary_Type.boundary_poa]);
            }
            return r;
        }

        /// <summary>
        /// Returns the SI flag of an active salary type, or false when no active row matches.
        /// </summary>
        public static bool SalaryType_Is_SI(GARRERIAMain ftsmain, string salary_type_id)
        {
            bool r = false;
            // The placeholder is written as a literal @ plus the column name instead of going
            // through BuildParameterName, so this query assumes @-style named parameters.
            string SQL = string.Format("SELECT SI FROM {0} WHERE SALARY_TYPE_ID = @{1} AND INACTIVE = 0",
                                                                                    Pr_Dm_Salary_Type.TableName,
                                                                                    Pr_Dm_Salary_Type.salary_type_id);

            var cmd = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(cmd, Pr_Dm_Salary_Type.salary_type_id, DbType.String, salary_type_id);

            var dt = ftsmain.DbMain.LoadDataTable(cmd, Pr_Dm_Salary_Type.TableName);
            if (dt.Rows.Count > 0)
            {
                r = Convert.ToBoolean(dt.Rows[0][Pr_Dm_Salary_Type.si]);
            }
            return r;
        }

        /// <summary>
        /// Same lookup as SalaryType_Is_SI but for the SI_EXTRA flag; false also covers missing or
        /// inactive types.
        /// </summary>
        public static bool SalaryType_Is_SI_Extra(GARRERIAMain ftsmain, string salary_type_id)
        {
            bool r = false;
            string SQL = string.Format("SELECT SI_EXTRA FROM {0} WHERE SALARY_TYPE_ID = @{1} AND INACTIVE = 0",
                                                                                    Pr_Dm_Salary_Type.TableName,
                                                                                    Pr_Dm_Salary_Type.salary_type_id);

            var cmd = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(cmd, Pr_Dm_Salary_Type.salary_type_id, DbType.String, salary_type_id);

            var dt = ftsmain.DbMain.LoadDataTable(cmd, Pr_Dm_Salary_Type.TableName);
            if (dt.Rows.Count > 0)
            {
                r = Convert.ToBoolean(dt.Rows[0][Pr_Dm_Salary_Type.si_extra]);
            }
            return r;
        }
        

        /// <summary>
        /// Takes no ID and returns the ID of an active salary type with SI_EXTRA set, or an empty
        /// string if there is none. If several types match, the query has no ORDER BY, so the
        /// database decides which one comes first.
        /// </summary>
        public static string GetSalaryType_SI_Extra(GARRERIAMain ftsmain)
        {
            string SQL = string.Format("SELECT SALARY_TYPE_ID FROM {0} WHERE SI_EXTRA = 1 AND INACTIVE = 0", Pr_Dm_Salary_Type.TableName);
            var cmd = ftsmain.DbMain.GetSqlStringCommand(SQL);
            var dt = ftsmain.DbMain.LoadDataTable(cmd, Pr_Dm_Salary_Type.TableName);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][Pr_Dm_Salary_Type.salary_type_id].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns M_RATE for an active salary type as a decimal, defaulting to 0.00 when no active
        /// row matches.
        /// </summary>
        public static decimal GetSalaryRate(GARRERIAMain ftsmain, string salary_type_id)
        {
            decimal r = 0.00m;
            string SQL = string.Format("SELECT M_RATE FROM {0} WHERE SALARY_TYPE_ID = {1} AND INACTIVE = 0",
                                                                                    Pr_Dm_Salary_Type.TableName,
                                                                                    ftsmain.BuildParameterName(Pr_Dm_Salary_Type.salary_type_id));

            var cmd = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(cmd, Pr_Dm_Salary_Type.salary_type_id, DbType.String, salary_type_id);

            var dt = ftsmain.DbMain.LoadDataTable(cmd, Pr_Dm_Salary_Type.TableName);
            if (dt.Rows.Count > 0)
            {
                r = Convert.ToDecimal(dt.Rows[0][Pr_Dm_Salary_Type.m_rate]);
            }
            return r;
        }

        /// <summary>
        /// Finds a row in the cached _SALARYMETHOD table by its primary key value and returns its
        /// SALARYMETHOD_DETAIL text, or an empty string if no row has that key. The table must
        /// already be in this.DataSet through LoadOtherDm or RefreshDm, and Rows.Find needs it to
        /// have a primary key. The argument is matched against that key, whichever column it is.
        /// </summary>
        public string GetSalaryMethodDetail(string salarymethod_name)
        {
            String r = "";
            DataRow drr = this.DataSet.Tables[TableName + "_SALARYMETHOD"].Rows.Find(salarymethod_name);
            if (drr != null)
            {
                r = drr["SALARYMETHOD_DETAIL"].ToString();
            }
            return r;
        }
        #endregion
    }
}
