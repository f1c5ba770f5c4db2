/*
 * Loads employee payment rows for a payment order over a date range and a set of organizations,
 * shaping each row into account, bank, branch, amount and organization columns. The constructor
 * stores the filter values and runs LoadData right away. LoadData picks one of six SQL texts by
 * the default-bank flag and the type string, binds the dates (and the bank id when needed) as
 * parameters, and fills the DataSet table named by TableName. LoadFields then registers field
 * metadata for the query's column aliases. The properties only store new filter values, so
 * LoadData must be called again for them to take effect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_PaymentOrder : ObjectBase
    {
        #region "Field"
        DateTime _daystart;
        DateTime _dayend;
        /// <summary>
        /// Inserted verbatim between the parentheses of the SQL IN ( ) filter, so it must already
        /// be a comma-separated list of SQL values for ORGANIZATION_ID. If it is empty, LoadData
        /// runs no query.
        /// </summary>
        string _listorg;
        /// <summary>
        /// Read only when _is_bank_default is false; it is the value that EMPLOYEE.BANK_ACCOUNT_1
        /// must equal.
        /// </summary>
        string _bankid;
        /// <summary>
        /// "TIENMAT" and "BCN" select queries with blank bank columns; "BCN" reads amounts from
        /// PR_MAP_EXEMP_RSLT instead of PR_EXCHANGE_MAP_EMP_RSLT. Any other value selects the
        /// queries that join the bank and branch tables.
        /// </summary>
        string _type;

        /// <summary>
        /// When true, the BANK_ENG value of each loaded row is passed through
        /// Functions.ConvertStringVNtoEN after the query runs.
        /// </summary>
        bool _nosign;
        /// <summary>
        /// True lists every employee of the given organizations whatever their bank. False keeps
        /// only employees whose BANK_ACCOUNT_1 equals _bankid.
        /// </summary>
        bool _is_bank_default;
        #endregion
        #region "Init"
        /// <summary>
        /// The fields are assigned before LoadData because LoadData reads every one of them to
        /// choose and parameterize its query. LoadFields runs afterwards.
        /// </summary>
        public Pr_PaymentOrder(GARRERIAMain ftsmain, DateTime daystart, DateTime dayend, string listorg, bool is_bank_default, string bankid, bool nosign, string typedata)
            : base(ftsmain, "Pr_PaymentOrder")
        {
            _listorg = listorg;
            _bankid = bankid;
            _is_bank_default = is_bank_default;
            _type = typedata;
            _daystart = daystart;
            _dayend = dayend;
            _nosign = nosign;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// This setter, like the other property setters, only stores the value. Rows already loaded
        /// keep the old filter until LoadData runs again.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return _daystart;
            }
            set
            {
                _daystart = value;
            }
        }
        public DateTime Day_End
        {
            get
            {
                return _dayend;
            }
            set { _dayend = value; }
        }
        public string TYPE_DATA
        {
            get { return _type; }
            set
            {
                _type = value;
            }
        }
        public string BANK_ID
        {
            get { return _bankid; }
            set
            {
                _bankid = value;
            }
        }
        public string LIST_ORGANIZATION_ID
        {
            get { return _listorg; }
            set { _listorg = value; }
        }

        /// <summary>
        /// Rebuilds the list on each call. Each entry is named after a column alias produced by the
        /// LoadData queries, so the metadata lines up with the loaded columns.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ENG_HRM", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_NO", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_STR", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_ENG", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_BRANCH_NO", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_BRANCH_NAME", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HRM_BANK_CODE", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGION", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CAUSE_CURRENCY", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_BY_NUMBER", System.Data.DbType.Int16, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_BY_CHAR_VNM", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_BY_CHAR_ENG", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NO", System.Data.DbType.Int16, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, OrganizationAttributes.ORG_NAME, System.Data.DbType.Int16, true));
        }
        public override void LoadEmptyData()
        {
            // The condition 1=2 is false for every row, so this returns only the PR_PAYMENT_ORDER
            // column schema and no data.
            string strSQL = @"SELECT * FROM PR_PAYMENT_ORDER WHERE 1=2";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The existing table is cleared first so LoadDataSet does not add to rows left from an
            // earlier load.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Builds the SQL text by concatenating string fragments, creates the command, binds the
        /// parameters and fills the table. The bank-id filter and the join type on the result table
        /// depend on _is_bank_default, and the bank columns and result table depend on _type.
        /// </summary>
        public override void LoadData()
        {
            // Clearing first means an empty _listorg leaves an empty table rather than rows from
            // the previous filter.
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }
            string strSql = string.Empty;

            // A null _listorg throws here. An empty one skips the query entirely.
            if (this._listorg.Length > 0)
            {

                DbCommand oCommand = PrBankCol.mDbDBCommand;
                // Default-bank queries use a LEFT JOIN to the result table, so every employee of
                // the listed organizations appears. Employees without a matching result get a null
                // AMOUNT_BY_NUMBER.
                if (this._is_bank_default)
                {
                    if (_type == "TIENMAT")
                    {
                        // Each fragment ending in a quote is followed by one starting with a
                        // quote, which produces an empty literal. For example "..., '" followed by
                        // "'  AS BANK_STR" gives ''  AS BANK_STR, so bank columns and both
                        // AMOUNT_BY_CHAR columns come back blank.
                        string[] arrayorder = new string[]{ @" SELECT * FROM (SELECT EMPLOYEE.NAME_VN AS ENG_HRM,  EMPLOYEE.BANK_ACCOUNT_NO AS ACCOUNT_NO, '"
                                        , "'  AS BANK_STR, '"
                                        , "'  AS BANK_ENG, "

                                        , "    ''  AS BANK_BRANCH_NO, "
                                        , "   ''  AS BANK_BRANCH_NAME, "

                                        , "   ''   AS HRM_BANK_CODE, "
                                        , "   ''  AS REGION, "
                                        , "   'VND' AS CAUSE_CURRENCY, "
                                        , "   PR_EXCHANGE_RSLT.NET_AFTER_EXCHG AS AMOUNT_BY_NUMBER, "
                                        , "      EMPLOYEE.ORGANIZATION_ID AS ORGANIZATION_ID, '"
                                        , "'AS AMOUNT_BY_CHAR_VNM, '"
                                        , "' AS AMOUNT_BY_CHAR_ENG, "
                                        , "'01' AS ITEM_NO , "
                                        , " ORGANIZATION.ORG_NAME  AS ORG_NAME "
                                        , " ,  EMPLOYEE.ANALYTIC_NO_1 AS ANALYTIC_NO_1  "
                                        , ""
                                        , " FROM HR_EMPLOYEE EMPLOYEE LEFT JOIN PR_EXCHANGE_MAP_EMP_RSLT PR_EXCHANGE_RSLT ON (EMPLOYEE.EMPLOYEE_ID=PR_EXCHANGE_RSLT.EMPLOYEE_ID "
                                        , " AND PR_EXCHANGE_RSLT.day_start >= "
                                        , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_START)
                                        , " AND PR_EXCHANGE_RSLT.day_end <= "
                                        , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_END)
                                        , " ) LEFT JOIN HR_ORGANIZATION ORGANIZATION ON EMPLOYEE.ORGANIZATION_ID = ORGANIZATION.ORGANIZATION_ID "
                                        , ""
                                        , " WHERE"
                                        , " EMPLOYEE.ORGANIZATION_ID IN ( "
                                        , this._listorg
                                        , ")) THGT"
                                        , " ORDER BY THGT.ENG_HRM"
                        };
                        strSql = string.Concat(arrayorder);
                    }
                    else if (_type == "BCN")
                    {
                        // Identical to the TIENMAT text except that amounts are joined from
                        // PR_MAP_EXEMP_RSLT.
                        string[] arrayorder = new string[]{ @" SELECT * FROM (SELECT EMPLOYEE.NAME_VN AS ENG_HRM,  EMPLOYEE.BANK_ACCOUNT_NO AS ACCOUNT_NO, '"
                                        , "'  AS BANK_STR, '"
                                        , "'  AS BANK_ENG, "

                                        , "    ''  AS BANK_BRANCH_NO, "
                                        , "   ''  AS BANK_BRANCH_NAME, "

                                        , "   ''   AS HRM_BANK_CODE, "
                                        , "   ''  AS REGION, "
                                        , "   'VND' AS CAUSE_CURRENCY, "
                                        , "   PR_EXCHANGE_RSLT.NET_AFTER_EXCHG AS AMOUNT_BY_NUMBER, "
                                        , "      EMPLOYEE.ORGANIZATION_ID AS ORGANIZATION_ID, '"
                                        , "'AS AMOUNT_BY_CHAR_VNM, '"
                                        , "' AS AMOUNT_BY_CHAR_ENG, "
                                        , "'01' AS ITEM_NO , "
                                        , " ORGANIZATION.ORG_NAME  AS ORG_NAME "
                                        , " ,  EMPLOYEE.ANALYTIC_NO_1 AS ANALYTIC_NO_1  "
                                        , ""
                                        , " FROM HR_EMPLOYEE EMPLOYEE LEFT JOIN PR_MAP_EXEMP_RSLT PR_EXCHANGE_RSLT ON (EMPLOYEE.EMPLOYEE_ID=PR_EXCHANGE_RSLT.EMPLOYEE_ID "
                                        , " AND PR_EXCHANGE_RSLT.day_start >= "
                                        , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_START)
                                        , " AND PR_EXCHANGE_RSLT.day_end <= "
                                        , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_END)
                                        , " ) LEFT JOIN HR_ORGANIZATION ORGANIZATION ON EMPLOYEE.ORGANIZATION_ID = ORGANIZATION.ORGANIZATION_ID "
                                        , ""
                                        , " WHERE"
                                        , " EMPLOYEE.ORGANIZATION_ID IN ( "
                                        , this._listorg
                                        , ")) THGT"
                                        , " ORDER BY THGT.ENG_HRM"
                        };
                        strSql = string.Concat(arrayorder);
                    }
                    else
                    {
                        // Bank and branch names come from PR_BANK and PR_BANK_BRANCH, matched on
                        // the employee's BANK_ACCOUNT_1 and BANK_BRANCH_ACCOUNT_1. Because both
                        // are LEFT JOINs, an employee with no matching bank still appears with
                        // null bank columns.
                        string[] arrayorder = new string[]{ @" SELECT * FROM (SELECT EMPLOYEE.NAME_VN AS ENG_HRM,  EMPLOYEE.BANK_ACCOUNT_NO AS ACCOUNT_NO, PR_BANK."
                        , PR_BankAttributes.ENG_NAME + @"  AS BANK_STR, PR_BANK."
                        , PR_BankAttributes.VIE_NAME + @"  AS BANK_ENG, "

                        , @"   PR_BANK_BRANCH.BRANCH_NO AS BANK_BRANCH_NO, "
                        , @"   PR_BANK_BRANCH.BRANCH_NAME AS BANK_BRANCH_NAME, "

                        , @"   PR_BANK.BANK_SET_ID AS HRM_BANK_CODE, "
                        , @"   PR_BANK.REGION AS REGION, "
                        , @"   'VND' AS CAUSE_CURRENCY, "
                        , @"   PR_EXCHANGE_RSLT.NET_AFTER_EXCHG AS AMOUNT_BY_NUMBER, "
                        , @"      EMPLOYEE.ORGANIZATION_ID AS ORGANIZATION_ID, '"
                        , @"'AS AMOUNT_BY_CHAR_VNM, '"
                        , @"' AS AMOUNT_BY_CHAR_ENG, "
                        , @"'01' AS ITEM_NO , "
                        , " ORGANIZATION.ORG_NAME  AS ORG_NAME "
                        , " ,  EMPLOYEE.ANALYTIC_NO_1 AS ANALYTIC_NO_1  "
                        , ""
                        , " FROM HR_EMPLOYEE EMPLOYEE LEFT JOIN PR_EXCHANGE_MAP_EMP_RSLT PR_EXCHANGE_RSLT ON (EMPLOYEE.EMPLOYEE_ID=PR_EXCHANGE_RSLT.EMPLOYEE_ID "
                        , " AND PR_EXCHANGE_RSLT.day_start >= "
                        , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_START)
                        , " AND PR_EXCHANGE_RSLT.day_end <= "
                        , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_END)
                        , ") LEFT JOIN HR_ORGANIZATION ORGANIZATION ON EMPLOYEE.ORGANIZATION_ID = ORGANIZATION.ORGANIZATION_ID "
                        , " LEFT JOIN PR_BANK  ON (EMPLOYEE.BANK_ACCOUNT_1=PR_BANK.BANK_ID) LEFT JOIN PR_BANK_BRANCH ON (EMPLOYEE.BANK_BRANCH_ACCOUNT_1=PR_BANK_BRANCH.BRANCH_ID) "
                        , " WHERE"
                        , " EMPLOYEE.ORGANIZATION_ID IN ( "
                        , this._listorg
                        , ")) THGT"
                        , " ORDER BY THGT.ENG_HRM"
                    };
                        strSql = string.Concat(arrayorder);
                    }
                    // The placeholder names built by BuildParameterName and the names given to
                    // AddInParameter come from the same attribute constants, so they match. No
                    // bank parameter is added here because these texts have none.
                    oCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    this.GARRERIAMain.DbMain.AddInParameter(oCommand, PrMapExempRsltAttributes.DAY_START, DbType.Date, this._daystart);
                    this.GARRERIAMain.DbMain.AddInParameter(oCommand, PrMapExempRsltAttributes.DAY_END, DbType.Date, this._dayend);
                }
                else
                {
                    // These queries use an inner JOIN to the result table, so employees without a
                    // result in the date range are dropped. They also add the BANK_ACCOUNT_1
                    // equality filter.
                    if (_type == "TIENMAT")
                    {
                        string[] arrayorder = new string[]{ @" SELECT * FROM (SELECT EMPLOYEE.NAME_VN AS ENG_HRM,  EMPLOYEE.BANK_ACCOUNT_NO AS ACCOUNT_NO, '"
                            , "'  AS BANK_STR, '"
                            , "'   AS BANK_ENG, "

                            , "    ''  AS BANK_BRANCH_NO, "
                            , "   ''  AS BANK_BRANCH_NAME, "

                            , "   ''   AS HRM_BANK_CODE, "
                            , "   ''  AS REGION, "
                            , "   'VND' AS CAUSE_CURRENCY, "
                            , "   PR_EXCHANGE_RSLT.NET_AFTER_EXCHG AS AMOUNT_BY_NUMBER, "
                            , "      EMPLOYEE.ORGANIZATION_ID AS ORGANIZATION_ID, '"
                            , "'AS AMOUNT_BY_CHAR_VNM, '"
                            , "' AS AMOUNT_BY_CHAR_ENG, "
                            , "'01' AS ITEM_NO , "
                            , " ORGANIZATION.ORG_NAME  AS ORG_NAME "
                            , " ,  EMPLOYEE.ANALYTIC_NO_1 AS ANALYTIC_NO_1  "
                            , ""

                            , " FROM (HR_EMPLOYEE EMPLOYEE JOIN PR_EXCHANGE_MAP_EMP_RSLT PR_EXCHANGE_RSLT ON (EMPLOYEE.EMPLOYEE_ID=PR_EXCHANGE_RSLT.EMPLOYEE_ID "
                            , " AND PR_EXCHANGE_RSLT.day_start >= "
                            , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_START)
                            , " AND PR_EXCHANGE_RSLT.day_end <= "
                            , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_END)
                            , ")) LEFT JOIN HR_ORGANIZATION ORGANIZATION ON EMPLOYEE.ORGANIZATION_ID = ORGANIZATION.ORGANIZATION_ID "
                            , " WHERE"
                            , " EMPLOYEE.ORGANIZATION_ID IN ( "
                            , this._listorg
                            , ") AND EMPLOYEE.BANK_ACCOUNT_1 = "
                            , this.GARRERIAMain.BuildParameterName(BankAttributes.BANK_ID)
                            , ") THGT"
                            , " ORDER BY THGT.ENG_HRM"
                };
                        strSql = string.Concat(arrayorder);
                    }
                    else if (_type == "BCN")
                    {
                        // Same as the TIENMAT text just above, with amounts taken from
                        // PR_MAP_EXEMP_RSLT.
                        string[] arrayorder = new string[]{ @" SELECT * FROM (SELECT EMPLOYEE.NAME_VN AS ENG_HRM,  EMPLOYEE.BANK_ACCOUNT_NO AS ACCOUNT_NO, '"
                            , "'  AS BANK_STR, '"
                            , "'   AS BANK_ENG, "

                            , "    ''  AS BANK_BRANCH_NO, "
                            , "   ''  AS BANK_BRANCH_NAME, "

                            , "   ''   AS HRM_BANK_CODE, "
                            , "   ''  AS REGION, "
                            , "   'VND' AS CAUSE_CURRENCY, "
                            , "   PR_EXCHANGE_RSLT.NET_AFTER_EXCHG AS AMOUNT_BY_NUMBER, "
                            , "      EMPLOYEE.ORGANIZATION_ID AS ORGANIZATION_ID, '"
                            , "'AS AMOUNT_BY_CHAR_VNM, '"
                            , "' AS AMOUNT_BY_CHAR_ENG, "
                            , "'01' AS ITEM_NO , "
                            , " ORGANIZATION.ORG_NAME  AS ORG_NAME "
                            , " ,  EMPLOYEE.ANALYTIC_NO_1 AS ANALYTIC_NO_1  "
                            , ""

                            , " FROM (HR_EMPLOYEE EMPLOYEE JOIN PR_MAP_EXEMP_RSLT PR_EXCHANGE_RSLT ON (EMPLOYEE.EMPLOYEE_ID=PR_EXCHANGE_RSLT.EMPLOYEE_ID "
                            , " AND PR_EXCHANGE_RSLT.day_start >= "
                            , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_START)
                            , " AND PR_EXCHANGE_RSLT.day_end <= "
                            , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_END)
                            , ")) LEFT JOIN HR_ORGANIZATION ORGANIZATION ON EMPLOYEE.ORGANIZATION_ID = ORGANIZATION.ORGANIZATION_ID "
                            , " WHERE"
                            , " EMPLOYEE.ORGANIZATION_ID IN ( "
                            , this._listorg
                            , ") AND EMPLOYEE.BANK_ACCOUNT_1 = "
                            , this.GARRERIAMain.BuildParameterName(BankAttributes.BANK_ID)
                            , ") THGT"
                            , " ORDER BY THGT.ENG_HRM"
                };
                        strSql = string.Concat(arrayorder);
                    }
                    else
                    {
                        // PR_BANK is joined with INNER JOIN here, so an employee whose
                        // BANK_ACCOUNT_1 has no PR_BANK row is also dropped. The branch join stays
                        // a LEFT JOIN.
                        string[] arrayorder = new string[]{ @" SELECT * FROM (SELECT EMPLOYEE.NAME_VN AS ENG_HRM,  EMPLOYEE.BANK_ACCOUNT_NO AS ACCOUNT_NO, PR_BANK."
                            , PR_BankAttributes.ENG_NAME + @"  AS BANK_STR, PR_BANK."
                            , PR_BankAttributes.VIE_NAME + @"   AS BANK_ENG, "

                            , @"   PR_BANK_BRANCH.BRANCH_NO AS BANK_BRANCH_NO, "
                            , @"   PR_BANK_BRANCH.BRANCH_NAME AS BANK_BRANCH_NAME, "

                            , @"   PR_BANK.BANK_SET_ID AS HRM_BANK_CODE, "
                            , @"   PR_BANK.REGION AS REGION, "
                            , @"   'VND' AS CAUSE_CURRENCY, "
                            , @"   PR_EXCHANGE_RSLT.NET_AFTER_EXCHG AS AMOUNT_BY_NUMBER, "
                            , @"      EMPLOYEE.ORGANIZATION_ID AS ORGANIZATION_ID, '"
                            , @"'AS AMOUNT_BY_CHAR_VNM, '"
                            , @"' AS AMOUNT_BY_CHAR_ENG, "
                            , @"'01' AS ITEM_NO , "
                            , " ORGANIZATION.ORG_NAME  AS ORG_NAME "
                            , " ,  EMPLOYEE.ANALYTIC_NO_1 AS ANALYTIC_NO_1  "
                            , ""

                            , " FROM ((HR_EMPLOYEE EMPLOYEE JOIN PR_EXCHANGE_MAP_EMP_RSLT PR_EXCHANGE_RSLT ON (EMPLOYEE.EMPLOYEE_ID=PR_EXCHANGE_RSLT.EMPLOYEE_ID "
                            , " AND PR_EXCHANGE_RSLT.day_start >= "
                            , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_START)
                            , " AND PR_EXCHANGE_RSLT.day_end <= "
                            , this.GARRERIAMain.BuildParameterName(PrMapExempRsltAttributes.DAY_END)
                            , ")) LEFT JOIN HR_ORGANIZATION ORGANIZATION ON EMPLOYEE.ORGANIZATION_ID = ORGANIZATION.ORGANIZATION_ID) "
                            , " INNER JOIN PR_BANK ON (EMPLOYEE.BANK_ACCOUNT_1=PR_BANK.BANK_ID) LEFT JOIN PR_BANK_BRANCH ON (EMPLOYEE.BANK_BRANCH_ACCOUNT_1=PR_BANK_BRANCH.BRANCH_ID) WHERE"
                            , " EMPLOYEE.ORGANIZATION_ID IN ( "
                            , this._listorg
                            , ") AND EMPLOYEE.BANK_ACCOUNT_1 = "
                            , this.GARRERIAMain.BuildParameterName(BankAttributes.BANK_ID)
                            , ") THGT"
                            , " ORDER BY THGT.ENG_HRM"
                };
                        strSql = string.Concat(arrayorder);
                    }
                    oCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    this.GARRERIAMain.DbMain.AddInParameter(oCommand, PrMapExempRsltAttributes.DAY_START, DbType.Date, this._daystart);
                    this.GARRERIAMain.DbMain.AddInParameter(oCommand, PrMapExempRsltAttributes.DAY_END, DbType.Date, this._dayend);
                    // The bank value is bound only in this branch, since only these three texts
                    // contain the bank placeholder.
                    this.GARRERIAMain.DbMain.AddInParameter(oCommand, BankAttributes.BANK_ID, DbType.String, this.BANK_ID);
                }

                if (strSql.Length > 0)
                {
                    if (this.DataSet.Tables[this.TableName] != null)
                    {
                        this.DataSet.Tables[this.TableName].Clear();
                    }
                    // LoadDataSet fills the table keyed by TableName, and DataTable is re-pointed
                    // at it so later code sees the freshly loaded rows.
                    this.GARRERIAMain.DbMain.LoadDataSet(oCommand, this.DataSet, this.TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];

                    // Update and convert ENG names
                    foreach (DataRow row in DataTable.Rows)
                    {
                        // Deleted rows are skipped because reading field values of a deleted
                        // DataRow throws.
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (this._nosign)
                            {
                                // Only BANK_ENG is converted. In the TIENMAT and BCN queries it is
                                // an empty literal, so the conversion receives an empty string.
                                row["BANK_ENG"] = Functions.ConvertStringVNtoEN(row["BANK_ENG"].ToString());
                            }
                            // EndEdit is called for every non-deleted row, whether or not _nosign
                            // changed anything.
                            row.EndEdit();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The function code assigned here depends on GARRERIAMain.IsCheckSecurityNew. One branch
        /// fills mMIRORIAFunction and the other fills GARRERIAFunction, so only one of the two is
        /// set on any call.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY;
            }
        }
        /// <summary>
        /// Nothing extra is loaded; all rows come from LoadData.
        /// </summary>
        public override void LoadOtherDm()
        {
        }
        /// <summary>
        /// Left empty, so refreshing does not reload; the data changes only when LoadData is
        /// called.
        /// </summary>
        public override void RefreshDm()
        {
        }
        #endregion
    }
}
