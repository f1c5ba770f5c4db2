/*
 * Wraps the DM_EVALUATION_KPI table in an ObjectBase business object that loads, validates, audits
 * and saves KPI rows. Each constructor either queries rows at once or adopts a supplied DataSet,
 * and then registers field metadata. LoadEmptyData and LoadDataByID fill the table joined to
 * HRE_DM_KPI_MASTER, reassign DataTable and then pull lookup tables through LoadOtherDm. On save,
 * CheckBusinessRules replaces the literal alias "CODE" on new rows with a generated key.
 * UpdateData then writes one audit entry per row before handing persistence to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Dm_Evaluation_Kpi : ObjectBase
    {
        /// <summary>
        /// Loads every row the organization filter allows while the object is being built, before
        /// field metadata is registered.
        /// </summary>
        public Dm_Evaluation_Kpi(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIATables.DM_EVALUATION_KPI)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs, so only the field metadata is set up; a later
        /// LoadEmptyData or LoadDataByID must fill the table.
        /// </summary>
        public Dm_Evaluation_Kpi(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIATables.DM_EVALUATION_KPI)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// The NoDanhMuc flag goes to the base constructor; LoadOtherDm reads a NoDanhmuc member to
        /// decide whether lookup tables are loaded.
        /// </summary>
        public Dm_Evaluation_Kpi(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, GARRERIATables.DM_EVALUATION_KPI, NoDanhMuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Adopts the caller's DataSet without querying the database.
        /// </summary>
        public Dm_Evaluation_Kpi(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIATables.DM_EVALUATION_KPI)
        {
            this.LoadFields();
        }

        /// <summary>
        /// tablename names the table inside ds that this object works on.
        /// </summary>
        public Dm_Evaluation_Kpi(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GARRERIATables.DM_EVALUATION_KPI)
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again does not
            // duplicate entries. Only CODE and KPI_LEVEL_ID are registered with the last argument
            // true.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.ALIAS_, DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.CODE, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.MA_QUAN_TRI, DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.TEN_QUAN_TRI, DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.YEAR_ID, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.REGION_ID, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.BRANCH_ID, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.PK_KPI_MASTER, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.GHI_CHU, DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.KPI_LEVEL_ID, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.PARENT_ID, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.STT, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.UNIT_ID, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.WEIGHT, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.IS_DEFAULT, DbType.Byte, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.UNIT_NAME, DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.MUC_TIEU, DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.NAM, DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.THANG, DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.NGAY, DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.ID_FLOW, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldInfo.CALC_FORMULA, DbType.AnsiString, false));
            // These aliased columns are added to the select list of LoadEmptyData. MA_CHI_TIEU and
            // TEN_CHI_TIEU must keep the same names that LoadDataByID produces, so bound columns
            // exist in both cases.
            this.ExcludedFieldList = GARRERIATables.DM_EVALUATION_KPI + ".KPI_POINT,HRE_DM_KPI_PP.CODE AS MA_PP,HRE_DM_KPI_PP.ALIAS AS TEN_PP,HRE_DM_KPI_PP.PK_KPI_PP AS PK_PP,HRE_DM_KPI_MASTER.CODE AS MA_CHI_TIEU,HRE_DM_KPI_MASTER.ALIAS AS TEN_CHI_TIEU";
        }

        /// <summary>
        /// Returns the schema with no rows: the INNER JOIN needs PK_KPI_MASTER to equal a master
        /// key, while the WHERE needs it to be NULL, and a NULL never matches. The join to
        /// HRE_DM_KPI_PP adds the MA_PP, TEN_PP and PK_PP columns from ExcludedFieldList.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Pieces joined with + form a single array element, so the concatenated SQL is the
            // same as if each piece were a separate element.
            var arr = new string[] { 
                "SELECT ", TableNameOrig, ".*, ", this.ExcludedFieldList,
                " FROM ", TableNameOrig, " WITH(NOLOCK)" +
                    " INNER JOIN HRE_DM_KPI_PP WITH(NOLOCK) ON HRE_DM_KPI_PP.CODE = " + TableNameOrig + ".MA_PP" +
                    " INNER JOIN HRE_DM_KPI_MASTER WITH(NOLOCK) ON HRE_DM_KPI_MASTER.PK_KPI_MASTER = " + TableNameOrig + ".PK_KPI_MASTER" +
                    " WHERE ", TableNameOrig, ".", FieldInfo.PK_KPI_MASTER, " IS NULL"
            };
            var sqlString = string.Concat(arr);

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString), this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Every branch appends a WHERE, so the query is always limited by organization. Example:
        /// with Condittion "X=1" and IsOrganizationFilter false, the result is "SELECT * FROM
        /// &lt;table&gt; WHERE X=1 AND " followed by the IdManager string. Unlike LoadDataByID,
        /// this method neither reassigns DataTable nor calls LoadOtherDm.
        /// </summary>
        public override void LoadData()
        {
            string sqlString = "SELECT * FROM " + TableNameOrig;
            if (this.FieldList.Length > 0)
            {
                // A non-empty FieldList replaces the * column list.
                sqlString = "SELECT " + this.FieldList + " FROM " + TableNameOrig;
            }

            if (this.Condittion.Length > 0)
            {
                if (this.IsOrganizationFilter)
                {
                    sqlString = string.Concat(new string[] { sqlString, " WHERE ", this.Condittion, " AND ", this.GetOrganizationFilter() });
                }
                else
                {
                    sqlString = string.Concat(new string[] { sqlString, " WHERE ", this.Condittion, " AND ", GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) });
                }
            }
            else if (this.IsOrganizationFilter)
            {
                sqlString = sqlString + " WHERE " + this.GetOrganizationFilter();
            }
            else
            {
                sqlString = sqlString + " WHERE " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }

            // Rows are ordered by the id column only when IdField is set.
            if (this.IdField.Length > 0) sqlString += " ORDER BY " + this.IdField;
            // Clearing first makes a reload replace the current rows instead of merging into them.
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString), this.DataSet, this.TableName);
        }

        /// <summary>
        /// Fetches one row by id through a bound parameter. The INNER JOIN drops a row whose
        /// PK_KPI_MASTER has no master record and adds MA_CHI_TIEU and TEN_CHI_TIEU. This path does
        /// not join HRE_DM_KPI_PP, so the MA_PP, TEN_PP and PK_PP columns are absent here.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            var sqlParts = new string[] {
                "SELECT ", TableNameOrig,
                ".*, HRE_DM_KPI_MASTER.CODE AS MA_CHI_TIEU, HRE_DM_KPI_MASTER.ALIAS AS TEN_CHI_TIEU FROM ", TableNameOrig,
                " WITH(NOLOCK) INNER JOIN HRE_DM_KPI_MASTER WITH(NOLOCK) ON HRE_DM_KPI_MASTER.PK_KPI_MASTER = " + TableNameOrig + ".PK_KPI_MASTER WHERE ",
                this.IdField, " = ", this.GARRERIAMain.BuildParameterName(this.IdField)
            };
            string sqlString = string.Concat(sqlParts);

            if (this.DataTable != null) this.DataTable.Clear();

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // The parameter name matches the one BuildParameterName put into the SQL text, and
            // IdFieldType sets its database type.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, idvalue);

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Each lookup table is added to the DataSet at most once. The IndexOf check skips tables
        /// already present, because adding a second table with the same name to DataTableCollection
        /// throws. DM_COMPANY is localized by Name and the other two by Code.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("DM_COMPANY") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_COMPANY", GARRERIATables.DM_COMPANY, GlobalEnums.NameOrAlias.Name);
                }
                if (this.DataSet.Tables.IndexOf("PERIOD_EVALUATION") < 0)
                {
                    // The period table is built by Evaluation_Type_Id.Dm_Evaluation_Period rather
                    // than by TableManager, and is added as returned.
                    this.DataSet.Tables.Add(Evaluation_Type_Id.Dm_Evaluation_Period(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("DM_STRUCTURE_SALARY") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_STRUCTURE_SALARY", GARRERIATables.DM_STRUCTURE_SALARY, GlobalEnums.NameOrAlias.Code);
                }

                if (this.DataSet.Tables.IndexOf("HRE_BRIEF_UNIT") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRE_BRIEF_UNIT", GARRERIATables.HRE_BRIEF_UNIT, GlobalEnums.NameOrAlias.Code);
                }

            }
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // New rows start with PARENT_ID 0. EndEdit commits that value so the row leaves edit
            // mode before it is returned.
            newRow[FieldInfo.PARENT_ID] = 0;
            newRow.EndEdit();
            return newRow;
        }

        public override void SetRole()
        {
            // IsCheckSecurityNew chooses which permission scheme guards this object; only one of
            // the two function fields is set.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_EVALUATION_KPI;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_EVALUATION_KPI;
            }
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first, and then only rows in the Added state are examined.
            base.CheckBusinessRules();

            foreach (DataRow kpiRow in this.DataTable.Rows)
            {
                if (kpiRow.RowState == DataRowState.Added)
                {
                    switch (kpiRow[FieldInfo.ALIAS_].ToString())
                    {
                        case "CODE":

                            // Builds the alias from a key formatted with the custom pattern
                            // "KPI0000", where KPI is literal text and 0000 pads to four digits,
                            // so 12 becomes "KPI0012". A 12-digit ddMMyyHHmmss timestamp follows.
                            // Keys under 10000 give a 19-character alias.
                            kpiRow[FieldInfo.ALIAS_] = Functions.GetPr_key(GARRERIATables.DM_EVALUATION_KPI, GARRERIAMain).ToString("KPI0000") + DateTime.Now.ToString("ddMMyyHHmmss");
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        public override void UpdateData()
        {
            // Logging must come first because it reads RowState and Original row versions, which
            // describe the pending changes the save will apply.
            LogForDataTable();
            base.UpdateData();
        }

        /// <summary>
        /// Fields are concatenated with no separators. Example: table T, alias KPI0012 and code C1
        /// give "TIDKPI0012C1". Added rows log current values. Modified rows log Original values
        /// plus KPI_LEVEL_ID and PARENT_ID, so the new values are not recorded.
        /// </summary>
        private void LogForDataTable()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow rootRow in DataTable.Rows)
                {
                    if (IsValidRow(rootRow))
                    {
                        if (rootRow.RowState == DataRowState.Added)
                        {
                            GARRERIA.Base.Security.Logging.Log(GARRERIAMain, ActionType.ADD,
                                string.Concat(new[]
                                {
                                    TableName, "ID", rootRow[FieldInfo.ALIAS_].ToString(), "", rootRow[FieldInfo.CODE].ToString()
                                }), true);
                        }
                        else if (rootRow.RowState == DataRowState.Modified)
                        {
                            GARRERIA.Base.Security.Logging.Log(GARRERIAMain, ActionType.EDIT,
                                string.Concat(new[]
                                {
                                    TableName, "ID", rootRow[FieldInfo.ALIAS_, DataRowVersion.Original].ToString(), "", rootRow[FieldInfo.CODE, DataRowVersion.Original].ToString(),
                                    "KPI_LEVEL_ID", rootRow[FieldInfo.KPI_LEVEL_ID, DataRowVersion.Original].ToString(),
                                    "PARENT_ID", rootRow[FieldInfo.PARENT_ID, DataRowVersion.Original].ToString()
                                }), true);
                        }
                    }
                    else
                    {
                        // Rows that fail IsValidRow are logged as deletions from their Original
                        // version, because a deleted DataRow only exposes that version.
                        GARRERIA.Base.Security.Logging.Log(GARRERIAMain, ActionType.DELETE,
                            string.Concat(new[]
                            {
                                TableName, "ID", rootRow[FieldInfo.ALIAS_, DataRowVersion.Original].ToString(), "", rootRow[FieldInfo.CODE, DataRowVersion.Original].ToString(),
                                "KPI_LEVEL_ID", rootRow[FieldInfo.KPI_LEVEL_ID, DataRowVersion.Original].ToString(),
                                "PARENT_ID", rootRow[FieldInfo.PARENT_ID, DataRowVersion.Original].ToString()
                            }), true);
                    }
                }
            }
        }
    }
}
