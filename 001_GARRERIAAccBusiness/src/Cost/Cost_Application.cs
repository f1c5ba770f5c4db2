/*
 * Holds cost-application rules, one row per rule, and turns a rule plus a date range into a table
 * of per-job or per-account amounts to allocate costs by. The constructors load the rule rows and
 * the field list, and LoadOtherDm fills lookup tables that the query builders read later,
 * DM_ORGANIZATION in particular. Six flag columns, cleared together by SetApplicationMethod, pick
 * the method; GetData reads them and dispatches to the ledger, ratio or item-ratio query.
 * GetDataItem, GetDataTelraVan and GetDataTPOrder are called directly with a rule row. Every query
 * builder first clears the COST_APPLICATION_DATA table in this object's DataSet, and each one
 * returns a table of that name with an AMOUNT column per job or account.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic; 
using GARRERIA.Base.Classes; 
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Cost
{
    public partial class Cost_Application : ObjectBase
    {
        /// <summary>
        /// Loads the stored rule rows and then builds the field list; the other two constructors
        /// differ only in where the rows come from.
        /// </summary>
        public Cost_Application(GARRERIAMain ftsmain) : base(ftsmain, "Cost_Application")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are read, which leaves an empty table, for example before
        /// AddNew; the field list is built in every case.
        /// </summary>
        public Cost_Application(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Cost_Application")
        {
            if(!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// LoadData is not called here, so the rule rows come only from the given ds; only the
        /// field list is built.
        /// </summary>
        public Cost_Application(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Cost_Application")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one on each call. Only COST_APPLICATION_ID is passed
            // true as the last argument; every other field passes false. Flag fields are declared
            // as DbType.Boolean, while the getters in this class read them as short values.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_APPLICATION_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_APPLICATION_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DES_ACCOUNT_ID", DbType.String, false));
            // BY_TRANSFER through BY_ITEM, together with BY_TP_ORDER further down, are the method
            // flags that SetApplicationMethod writes and GetApplicationMethod reads.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_TRANSFER", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_ACCOUNT", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_RATIO", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_ITEM_RATIO", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_ITEM", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBIT_CREDIT", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_OR_SUB_ACCOUNT", DbType.String, false));
            // The *_LIST fields hold the filter lists that the query builders pass to
            // Functions.PopulateString or PopulateStringWithParentValue; a list that is blank
            // after trimming adds no condition.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CLASS_ID_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_CLASS_ID_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_LEDGER", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            // RATIO_BY_ACCOUNT and RATIO_BY_ORGANIZATION must both be 1 for GetDataRatio to use
            // its quantity-weighted ratio query; SAME_ORG_JOB and SAME_ORG_JOB_SUB then choose
            // that query's organization filter.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATIO_BY_ACCOUNT", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATIO_BY_ORGANIZATION", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SAME_ORG_JOB", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SAME_ORG_JOB_SUB", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATIO_ORGANIZATION_ID_LIST", DbType.String, false));
            // BY_QUANTITY switches GetData and GetDataItem from summing amounts to summing
            // quantities.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_QUANTITY", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_TP_ORDER", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_ITEM", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS1_ID_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID_LIST", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_STATUS_ID_LIST", DbType.String, false));
            // IS_SUB_ORG makes GetDataItem use the sub-organization filter built from
            // DM_ORGANIZATION instead of its two-parameter organization match.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SUB_ORG", DbType.Boolean, false));
            
        }

        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            // JOB makes GetData group by job rather than by account, and DEB makes GetDataItem
            // select receipts rather than issues, so a new rule starts as a job-level debit rule.
            newrow["JOB_OR_SUB_ACCOUNT"] = "JOB";
            newrow["DEBIT_CREDIT"] = GARRERIA.ShareBusiness.Acc.DebitCredit.DEB;
            return newrow;
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when its table is not yet in the DataSet, so repeated
            // calls keep the first copy. All of them are limited to ACTIVE=1 rows.
            if (this.DataSet.Tables.IndexOf("DM_EXPENSE_CLASS") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE_CLASS", "EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_JOB_CLASS") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB_CLASS", "JOB_CLASS_ID,JOB_CLASS_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // DM_ORGANIZATION also brings PARENT_ORGANIZATION_ID. GetDataRatio reads this
                // table through GetDm, and GetDataItem reads it straight from this DataSet when it
                // builds sub-organization filters.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            // Reloads five lookups without first checking whether they exist, unlike LoadOtherDm.
            // DM_ORGANIZATION is not among them, so the query builders keep using the copy loaded
            // by LoadOtherDm.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE_CLASS", "EXPENSE_CLASS_ID,EXPENSE_CLASS_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB_CLASS", "JOB_CLASS_ID,JOB_CLASS_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
        }

        /// <summary>
        /// Set cách phân bổ chi phí
        /// </summary>
        /// <param name="method">Cách phân bổ chi phí</param>
        public void SetApplicationMethod(CostApplicationMethod method)
        {
            // Sets the chosen flag to 1 and the other five to 0, so after any call exactly one of
            // the six flags is 1. BY_QUANTITY and the RATIO_* flags are left as they are.
            switch(method)
            {
                case CostApplicationMethod.ByTransfer:
                    this.SetValue("BY_TRANSFER", 1);
                    this.SetValue("BY_ACCOUNT", 0);
                    this.SetValue("BY_RATIO", 0);
                    this.SetValue("BY_ITEM_RATIO", 0);
                    this.SetValue("BY_ITEM", 0);
                    this.SetValue("BY_TP_ORDER", 0);
                    break;
                case CostApplicationMethod.ByAccount:
                    this.SetValue("BY_TRANSFER", 0);
                    this.SetValue("BY_ACCOUNT", 1);
                    this.SetValue("BY_RATIO", 0);
                    this.SetValue("BY_ITEM_RATIO", 0);
                    this.SetValue("BY_ITEM", 0);
                    this.SetValue("BY_TP_ORDER", 0);
                    break;
                case CostApplicationMethod.ByRatio:
                    this.SetValue("BY_TRANSFER", 0);
                    this.SetValue("BY_ACCOUNT", 0);
                    this.SetValue("BY_RATIO", 1);
                    this.SetValue("BY_ITEM_RATIO", 0);
                    this.SetValue("BY_ITEM", 0);
                    this.SetValue("BY_TP_ORDER", 0);
                    break;
                case CostApplicationMethod.ByItemRatio:
                    this.SetValue("BY_TRANSFER", 0);
                    this.SetValue("BY_ACCOUNT", 0);
                    this.SetValue("BY_RATIO", 0);
                    this.SetValue("BY_ITEM_RATIO", 1);
                    this.SetValue("BY_ITEM", 0);
                    this.SetValue("BY_TP_ORDER", 0);
                    break;
                case CostApplicationMethod.ByItem:
                    this.SetValue("BY_TRANSFER", 0);
                    this.SetValue("BY_ACCOUNT", 0);
                    this.SetValue("BY_RATIO", 0);
                    this.SetValue("BY_ITEM_RATIO", 0);
                    this.SetValue("BY_ITEM", 1);
                    this.SetValue("BY_TP_ORDER", 0);
                    break;
                    case CostApplicationMethod.ByTPOrder:
                    this.SetValue("BY_TRANSFER", 0);
                    this.SetValue("BY_ACCOUNT", 0);
                    this.SetValue("BY_RATIO", 0);
                    this.SetValue("BY_ITEM_RATIO", 0);
                    this.SetValue("BY_ITEM", 0);
                    this.SetValue("BY_TP_ORDER", 1);
                    break;
                // Any value outside the six named cases is stored as ByTransfer.
                default:
                    this.SetValue("BY_TRANSFER", 1);
                    this.SetValue("BY_ACCOUNT", 0);
                    this.SetValue("BY_RATIO", 0);
                    this.SetValue("BY_ITEM_RATIO", 0);
                    this.SetValue("BY_ITEM", 0);
                    this.SetValue("BY_TP_ORDER", 0);
                    break;
            }
        }

        /// <summary>
        /// Lấy cách phân bổ
        /// </summary>
        /// <returns>CostApplicationMethod</returns>
        public CostApplicationMethod GetApplicationMethod()
        {
            // Checks the flags in a fixed order and returns the first one that is 1, so a row with
            // both BY_RATIO and BY_ITEM at 1 reads back as ByRatio. When no flag is 1 the result
            // is ByAccount. Each value is unboxed as short, so the columns must hold Int16 values;
            // a DBNull or an Int32 value makes the cast throw InvalidCastException.
            if((short)this.GetValue("BY_TRANSFER") == 1)
                return CostApplicationMethod.ByTransfer;
            if((short)this.GetValue("BY_ACCOUNT") == 1)
                return CostApplicationMethod.ByAccount;
            if((short)this.GetValue("BY_RATIO") == 1)
                return CostApplicationMethod.ByRatio;
            if((short)this.GetValue("BY_ITEM_RATIO") == 1)
                return CostApplicationMethod.ByItemRatio;
            if((short)this.GetValue("BY_ITEM") == 1)
                return CostApplicationMethod.ByItem;
            if((short)this.GetValue("BY_TP_ORDER") == 1)
                return CostApplicationMethod.ByTPOrder;
            return CostApplicationMethod.ByAccount;
        }

        /// <summary>
        /// Set Debit_Credit
        /// </summary>
        /// <param name="debitcredit">Debit_Credit</param>
        public void SetDebitCredit(string debitcredit)
        {
            // Writes only when the stored text differs from the argument, so setting the same
            // value again leaves the row unchanged.
            if(this.GetValue("DEBIT_CREDIT").ToString()!=debitcredit)
                this.SetValue("Debit_Credit", debitcredit);
        }

        /// <summary>
        /// Lấy Debit_Credit
        /// </summary>
        /// <returns>Debit_Credit</returns>
        public string GetDebitCredit()
        {
            // Returns the stored text; a DBNull value comes back as an empty string.
            return this.GetValue("Debit_Credit").ToString();
        }

         /// <summary>
        /// Set JOB_OR_SUB_ACCOUNT
        /// </summary>
        /// <param name="value">JOB_OR_SUB_ACCOUNT</param>
        public void SetJobOrSubAccount(string value)
        {
            // Same compare-before-write pattern as SetDebitCredit. GetData groups by job only when
            // this field holds exactly JOB.
            if(this.GetValue("JOB_OR_SUB_ACCOUNT").ToString()!=value)
                this.SetValue("JOB_OR_SUB_ACCOUNT", value);
        }

        /// <summary>
        /// Lấy JOB_OR_SUB_ACCOUNT
        /// </summary>
        /// <returns>JOB_OR_SUB_ACCOUNT</returns>
        public string GetJobOrSubAccount()
        {
            // Any text other than JOB, including an empty string, sends GetData down its
            // per-account branch.
            return this.GetValue("JOB_OR_SUB_ACCOUNT").ToString();
        }

        /// <summary>
        /// Lấy số liệu phân bổ
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetData(DateTime daystart, DateTime dayend )
        {
            // A rule with unsaved changes is not queried: the localized message is shown and null
            // is returned.
            if (HasChanged())
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("MSG_CHANGE_NOT_SAVED"));
                return null;
            } 
            // Only the first row is dispatched. ByAccount, ByRatio and ByItemRatio are handled
            // here; ByTransfer, ByItem, ByTPOrder and an invalid row 0 all return null. The ratio
            // call passes no expense row and an empty account ID. GetDataRatio therefore filters
            // by the user's organization and, in its combined ratio branch, matches only CA_RATIO
            // rows whose ACCOUNT_ID and JOB_ID are empty.
            if (this.IsValidRow(0))
            {
                if (GetApplicationMethod() == CostApplicationMethod.ByAccount)
                    return GetData(this.DataTable.Rows[0],daystart,dayend);
                else if (GetApplicationMethod() == CostApplicationMethod.ByRatio)
                    return GetDataRatio(this.DataTable.Rows[0], null,string.Empty,daystart, dayend);
                else if (GetApplicationMethod() == CostApplicationMethod.ByItemRatio)
                    return GetDataItemRatio(this.DataTable.Rows[0],daystart,dayend);
            }
            return null;
        }

         /// <summary>
        /// Lấy số liệu phân bổ
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetData(DataRow row,DateTime daystart, DateTime dayend)
        {   
            // Builds one ledger query from the rule row. All four forms share the same WHERE core:
            // booked rows only, DEBIT_CREDIT bound as a parameter, TRAN_DATE between daystart and
            // dayend with both ends included, ACCOUNT_ID in the rule's account list, and the
            // inherited organization filter. The account list is always applied, which is why
            // CheckBusinessRules rejects an empty list for ByAccount rules.
            string orgfilter=GetOrganizationFilter();
            // Clears rows left in this object's COST_APPLICATION_DATA table by an earlier call;
            // the result itself comes from LoadDataTable.
            if(this.DataSet.Tables["COST_APPLICATION_DATA"]!=null)
                this.DataSet.Tables["COST_APPLICATION_DATA"].Clear();
            string strsql;
            // BY_QUANTITY 0 sums AMOUNT and any other value sums QUANTITY. The sum is aliased
            // AMOUNT in both cases, so callers read one column name. The value must be a boxed
            // short for this cast.
            if((short)row["BY_QUANTITY"]==0)
            {
                // JOB mode returns a blank ACCOUNT_ID and one row per job. The name comes from a
                // left join, so a ledger job missing from DM_JOB still appears, with a null name.
                // The other mode returns one row per account with blank job columns. All four
                // forms give the same four columns.
                if(row["JOB_OR_SUB_ACCOUNT"].ToString()=="JOB"){
                    strsql="select '' AS ACCOUNT_ID,LEDGER_VIEW.JOB_ID,DM_JOB.JOB_NAME,SUM(LEDGER_VIEW.AMOUNT) as AMOUNT FROM LEDGER_VIEW LEFT JOIN DM_JOB ON LEDGER_VIEW.JOB_ID=DM_JOB.JOB_ID  WHERE IS_BOOKED = 1 AND DEBIT_CREDIT = " + GARRERIAMain.BuildParameterName("DEBIT_CREDIT") + 
                        " AND LEDGER_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart)  + " AND LEDGER_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                        " AND ACCOUNT_ID in " + Functions.PopulateString(row["ACCOUNT_ID_LIST"].ToString()) + 
                        " AND " + orgfilter;
                }
                else
                {
                    strsql="select LEDGER_VIEW.ACCOUNT_ID,'' AS JOB_ID, '' AS JOB_NAME,SUM(LEDGER_VIEW.AMOUNT) as AMOUNT FROM LEDGER_VIEW  WHERE IS_BOOKED = 1 AND DEBIT_CREDIT = " + GARRERIAMain.BuildParameterName("DEBIT_CREDIT") + 
                        " AND LEDGER_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart)  + " AND LEDGER_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                        " AND ACCOUNT_ID in " + Functions.PopulateString(row["ACCOUNT_ID_LIST"].ToString()) + 
                        " AND " + orgfilter;
                }
            }
            else
            {
                  if(row["JOB_OR_SUB_ACCOUNT"].ToString()=="JOB")
                  {
                      // With BY_QUANTITY set, the same two shapes sum LEDGER_VIEW.QUANTITY instead
                      // of AMOUNT.
                      strsql="select '' AS ACCOUNT_ID,LEDGER_VIEW.JOB_ID,DM_JOB.JOB_NAME,SUM(LEDGER_VIEW.QUANTITY) as AMOUNT FROM LEDGER_VIEW LEFT JOIN DM_JOB ON LEDGER_VIEW.JOB_ID=DM_JOB.JOB_ID  WHERE IS_BOOKED = 1 AND DEBIT_CREDIT = " + GARRERIAMain.BuildParameterName("DEBIT_CREDIT") + 
                          " AND LEDGER_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart)  + " AND LEDGER_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                          " AND ACCOUNT_ID in " + Functions.PopulateString(row["ACCOUNT_ID_LIST"].ToString()) + 
                          " AND " + orgfilter;
                  }
                  else
                  {
                      strsql="select LEDGER_VIEW.ACCOUNT_ID,'' AS JOB_ID, '' AS JOB_NAME,SUM(LEDGER_VIEW.QUANTITY) as AMOUNT FROM LEDGER_VIEW  WHERE IS_BOOKED = 1 AND DEBIT_CREDIT = " + GARRERIAMain.BuildParameterName("DEBIT_CREDIT") + 
                          " AND LEDGER_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart)  + " AND LEDGER_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                          " AND ACCOUNT_ID in " + Functions.PopulateString(row["ACCOUNT_ID_LIST"].ToString()) + 
                          " AND " + orgfilter;
                  }
            }
            // Each optional filter is added only when its list is non-blank after trimming. For
            // example, a blank EXPENSE_ID_LIST with a JOB_ID_LIST holding one job adds only the
            // JOB_ID condition.
            if(row["ACCOUNT_ID_CONTRA_LIST"].ToString().Trim().Length>0)
                strsql+=" AND ACCOUNT_ID_CONTRA in "+Functions.PopulateString(row["ACCOUNT_ID_CONTRA_LIST"].ToString());
            
            //chi phí
            if(row["EXPENSE_ID_LIST"].ToString().Trim().Length>0)
                strsql+=" AND EXPENSE_ID in "+Functions.PopulateString(row["EXPENSE_ID_LIST"].ToString());
            if(row["EXPENSE_CLASS_ID_LIST"].ToString().Trim().Length>0)
                strsql+=" AND EXPENSE_CLASS_ID in "+Functions.PopulateString(row["EXPENSE_CLASS_ID_LIST"].ToString());
            //công trình
            if(row["JOB_ID_LIST"].ToString().Trim().Length>0)
                strsql+=" AND LEDGER_VIEW.JOB_ID in "+Functions.PopulateString(row["JOB_ID_LIST"].ToString());
            if(row["JOB_CLASS_ID_LIST"].ToString().Trim().Length>0)
                strsql+=" AND LEDGER_VIEW.JOB_CLASS_ID in "+Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());
            
            // The GROUP BY must match the branch chosen above. The job form selects
            // DM_JOB.JOB_NAME, so it groups by both job columns, while the account form groups by
            // ACCOUNT_ID alone.
            if(row["JOB_OR_SUB_ACCOUNT"].ToString()=="JOB")
                strsql+=" group by LEDGER_VIEW.JOB_ID,DM_JOB.JOB_NAME";
            else
               strsql+=" group by LEDGER_VIEW.ACCOUNT_ID";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // The parameter value is the rule's own debit/credit code, so only ledger lines on the
            // same side as the rule are summed.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DEBIT_CREDIT", DbType.String, row["debit_credit"]);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "COST_APPLICATION_DATA"); 
        }

         /// <summary>
        /// Lấy số liệu phân bổ theo tỉ lệ khoán sản phẩm
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataRatio(DataRow row, DataRow expenserow, string accountid, DateTime daystart, DateTime dayend)
        {   
            // Starts from the user's organization; when an expense row is given, its organization
            // is used instead. vorgid feeds the fallback organization filter in the combined ratio
            // branch below.
            string vorgid = this.GARRERIAMain.UserInfo.OrganizationID;
            string vorgjob = this.GARRERIAMain.UserInfo.OrganizationID;
            if (expenserow != null)
            {
                vorgid = expenserow["ORGANIZATION_ID"].ToString();
                // Under IS_PRIRONOR the job organization comes from the first six characters of the
                // expense job ID. A job ID shorter than six characters falls back to the expense organization.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_PRIRONOR"))
                    vorgjob = expenserow["JOB_ID"].ToString().Length >= 6 ? expenserow["JOB_ID"].ToString().Substring(0, 6) : vorgid;
                else
                    vorgjob = expenserow["ORGANIZATION_ID"].ToString();
            }
            if (this.DataSet.Tables["COST_APPLICATION_DATA"] != null)
                this.DataSet.Tables["COST_APPLICATION_DATA"].Clear();
            string strsql;
            
            // With JOB_RATIO_BY_MONTH on, the result is the per-period ratio sum and the rule's
            // RATIO_* flags are not consulted. CA_RATIO rows count only when DAY_START and DAY_END
            // equal the given dates exactly, and the inner join drops ratios whose job is not in
            // DM_JOB. Example: two rows for one job in that period, with ratios 0.25 and 0.5, give
            // AMOUNT 0.75.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("JOB_RATIO_BY_MONTH"))
            {
                strsql = "select CA_RATIO.JOB_ID,DM_JOB.JOB_NAME,SUM(RATIO) AS AMOUNT FROM CA_RATIO INNER JOIN DM_JOB ON CA_RATIO.JOB_ID=DM_JOB.JOB_ID WHERE 1=1 "
                        + " AND CA_RATIO.DAY_START = " + Functions.ParseDate(daystart) + " AND CA_RATIO.DAY_END = " + Functions.ParseDate(dayend) + " ";
                // The job and job-class lists narrow the result only when non-blank. The class
                // filter uses DM_JOB.JOB_CLASS_ID, which the join to DM_JOB makes available.
                if (row["JOB_ID_LIST"].ToString().Trim().Length > 0)
                    strsql = strsql + " AND CA_RATIO.JOB_ID in " + Functions.PopulateString(row["JOB_ID_LIST"].ToString());
                if (row["JOB_CLASS_ID_LIST"].ToString().Trim().Length > 0)
                    strsql = strsql + " AND DM_JOB.JOB_CLASS_ID in " + Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());
                strsql = strsql + " GROUP BY CA_RATIO.JOB_ID,DM_JOB.JOB_NAME";
                DbCommand dbCommand1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand1, "COST_APPLICATION_DATA");
            }
            // The quantity-weighted branch runs only when both ratio flags are 1. Each
            // SANLUONGPHANBO_VIEW row joins to the CA_RATIO rows with the same organization and
            // ITEM_CLASS1_ID and adds RATIO times QUANTITY. The results are summed per job, with
            // JOB_NAME left blank.
            if ((short)row["RATIO_BY_ACCOUNT"] == 1 && (short)row["RATIO_BY_ORGANIZATION"] == 1)
            {
                // A CA_RATIO row applies when the account ID starts with its ACCOUNT_ID and its
                // JOB_ID is either empty or also a prefix of the account ID. Example: account ID
                // ABC12 matches ACCOUNT_ID ABC with JOB_ID AB or empty, but not ACCOUNT_ID ABD. An
                // empty account ID matches only rows whose ACCOUNT_ID and JOB_ID are both empty.
                strsql = "select SANLUONGPHANBO_VIEW.JOB_ID,'' as JOB_NAME,SUM(CA_RATIO.RATIO * SANLUONGPHANBO_VIEW.QUANTITY) AS AMOUNT FROM SANLUONGPHANBO_VIEW \r\n" +
                    " INNER JOIN CA_RATIO ON SANLUONGPHANBO_VIEW.ORGANIZATION_ID = CA_RATIO.ORGANIZATION_ID\r\n" +
                    " AND SANLUONGPHANBO_VIEW.ITEM_CLASS1_ID = CA_RATIO.ITEM_CLASS1_ID\r\n" +
                    " WHERE   (CA_RATIO.JOB_ID='' OR " + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " LIKE CA_RATIO.JOB_ID + '%') AND  " + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " LIKE CA_RATIO.ACCOUNT_ID + '%' AND SANLUONGPHANBO_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND SANLUONGPHANBO_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend);
                if (row["JOB_ID_LIST"].ToString().Trim().Length > 0)
                    strsql = strsql + " AND SANLUONGPHANBO_VIEW.JOB_ID in " + Functions.PopulateString(row["JOB_ID_LIST"].ToString());
                // The operation, status and item-class lists filter SANLUONGPHANBO_VIEW columns
                // only when non-blank.
                if (row["ITEM_OP_ID_LIST"].ToString().Trim().Length > 0)
                    strsql = strsql + " AND SANLUONGPHANBO_VIEW.ITEM_OP_ID in " + Functions.PopulateString(row["ITEM_OP_ID_LIST"].ToString());
                if (row["ITEM_STATUS_ID_LIST"].ToString().Trim().Length > 0)
                    strsql = strsql + " AND SANLUONGPHANBO_VIEW.ITEM_STATUS_ID in " + Functions.PopulateString(row["ITEM_STATUS_ID_LIST"].ToString());
                if (row["ITEM_CLASS1_ID_LIST"].ToString().Trim().Length > 0)
                    strsql = strsql + " AND SANLUONGPHANBO_VIEW.ITEM_CLASS1_ID in " + Functions.PopulateString(row["ITEM_CLASS1_ID_LIST"].ToString());
                // The organization list is wrapped in parentheses and ANDed with the organization
                // filter chosen below, so a row must pass both.
                if (row["RATIO_ORGANIZATION_ID_LIST"].ToString().Trim().Length > 0)
                    strsql = strsql + " AND (SANLUONGPHANBO_VIEW.ORGANIZATION_ID in " + Functions.PopulateString(row["RATIO_ORGANIZATION_ID_LIST"].ToString()) + ")";
                // When SAME_ORG_JOB is set and the expense row's job ID has at least six
                // characters, the first six characters of that job ID are used as the
                // organization. Otherwise the filter falls back to the expense row's own
                // organization, or the user's when there is no expense row, and its
                // sub-organizations are resolved from DM_ORGANIZATION.
                if ((short)row["SAME_ORG_JOB"] == 1 && expenserow != null && expenserow["JOB_ID"].ToString().Length >= 6)
                {
                    // With SAME_ORG_JOB_SUB, the filter is the sub-organization filter built from
                    // DM_ORGANIZATION for the job's six-character prefix. Otherwise only an exact
                    // match on that prefix, bound as JOB_ORG_ID, is accepted. Replace qualifies
                    // ORGANIZATION_ID with the view name, because CA_RATIO has a column of the
                    // same name.
                    if ((short)row["SAME_ORG_JOB_SUB"] == 1 && expenserow["JOB_ID"].ToString().Length >= 6)
                        strsql = strsql + " AND " + GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), expenserow["JOB_ID"].ToString().Substring(0, 6)).Replace("ORGANIZATION_ID", "SANLUONGPHANBO_VIEW.ORGANIZATION_ID");
                    else
                        strsql = strsql + " AND (SANLUONGPHANBO_VIEW.ORGANIZATION_ID = " + GARRERIAMain.BuildParameterName("JOB_ORG_ID") + ")";
                }
                else
                    strsql = strsql + " AND " + GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), vorgid).Replace("ORGANIZATION_ID", "SANLUONGPHANBO_VIEW.ORGANIZATION_ID");

                // Grouping is by JOB_ID alone, since JOB_NAME is a blank literal in the select.
                strsql = strsql + " GROUP BY SANLUONGPHANBO_VIEW.JOB_ID";
                DbCommand dbCommand1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                // A null accountid is bound as empty text.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand1, "ACCOUNT_ID", DbType.String, accountid ?? string.Empty);
                // This condition must stay equal to the one that chose the exact-match filter
                // above, because JOB_ORG_ID is bound only when the query text contains that
                // parameter.
                if ((short)row["SAME_ORG_JOB"] == 1 && expenserow != null && expenserow["JOB_ID"].ToString().Length >= 6 && (short)row["SAME_ORG_JOB_SUB"] != 1)
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand1, "JOB_ORG_ID", DbType.String, expenserow["JOB_ID"].ToString().Substring(0, 6));
                // The table from LoadDataTable is placed in a new DataSet and a copy is returned.
                // The caller gets a table with the same rows that belongs to no DataSet.
                DataTable dtrs1 = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand1, "COST_APPLICATION_DATA");
                DataSet ds1 = new DataSet();
                ds1.Tables.Add(dtrs1);
                
                return ds1.Tables["COST_APPLICATION_DATA"].Copy();
            }
            // Fallback when neither JOB_RATIO_BY_MONTH nor both ratio flags apply. It is the same
            // per-job ratio sum as the monthly branch but with no date condition, so every
            // CA_RATIO row for the job is added whatever its period, and daystart and dayend go
            // unused.
            strsql = "select CA_RATIO.JOB_ID,DM_JOB.JOB_NAME,SUM(RATIO) AS AMOUNT FROM CA_RATIO INNER JOIN DM_JOB ON CA_RATIO.JOB_ID=DM_JOB.JOB_ID WHERE 1=1 ";
            if (row["JOB_ID_LIST"].ToString().Trim().Length > 0)
                strsql = strsql + " AND CA_RATIO.JOB_ID in " + Functions.PopulateString(row["JOB_ID_LIST"].ToString());
            if (row["JOB_CLASS_ID_LIST"].ToString().Trim().Length > 0)
                strsql = strsql + " AND DM_JOB.JOB_CLASS_ID in " + Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());
            strsql = strsql + " GROUP BY CA_RATIO.JOB_ID,DM_JOB.JOB_NAME";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "COST_APPLICATION_DATA");
        }

        /// <summary>
        /// Lấy số liệu phân bổ theo tỉ lệ khoán định mức
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataItemRatio(DataRow row, DateTime daystart, DateTime dayend)
        {
            // Clears earlier result rows, then for each job sums DM_JOB_ITEM.RATIO times the
            // finished quantity of the same job and item for the exact period. Example: items with
            // ratios 2 and 0.5 and finished quantities 10 and 4 give the job an AMOUNT of 2×10 +
            // 0.5×4 = 22. Jobs with no finished quantity for that period, or no DM_JOB row, yield
            // no row.
            if(this.DataSet.Tables["COST_APPLICATION_DATA"]!=null)
                this.DataSet.Tables["COST_APPLICATION_DATA"].Clear();
            string orgfilter=GetOrganizationFilter();
            string strsql="select DM_JOB_ITEM.JOB_ID,DM_JOB.JOB_NAME,SUM(DM_JOB_ITEM.RATIO * CA_FINISHED_QUANTITY.QUANTITY) AS AMOUNT FROM DM_JOB_ITEM,DM_JOB,CA_FINISHED_QUANTITY WHERE DM_JOB_ITEM.JOB_ID=DM_JOB.JOB_ID AND DM_JOB_ITEM.JOB_ID=CA_FINISHED_QUANTITY.JOB_ID AND DM_JOB_ITEM.ITEM_ID=CA_FINISHED_QUANTITY.ITEM_ID " +
                " AND CA_FINISHED_QUANTITY.DAY_START = " + Functions.ParseDate(daystart)  + " AND CA_FINISHED_QUANTITY.DAY_END = " + Functions.ParseDate(dayend) +
                " AND " + orgfilter;

            // The job and job-class filters are optional and only narrow the result.
            if(row["JOB_ID_LIST"].ToString().Trim().Length>0)
                strsql=strsql+" AND DM_JOB_ITEM.JOB_ID in "+Functions.PopulateString(row["JOB_ID_LIST"].ToString());
            if(row["JOB_CLASS_ID_LIST"].ToString().Trim().Length>0)
                strsql=strsql+" AND DM_JOB.JOB_CLASS_ID in "+Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());
                
            strsql=strsql+" GROUP BY DM_JOB_ITEM.JOB_ID,DM_JOB.JOB_NAME";
           
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "COST_APPLICATION_DATA" );
        }

         /// <summary>
        /// Kiểm tra
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Runs the base checks first, then throws on the first valid row whose BY_ACCOUNT is 1
            // and whose account list is blank, because GetData always filters ACCOUNT_ID by that
            // list. The counter advances for every row, valid or not, so the index passed with the
            // exception is the row's position in DataTable.Rows. Convert.ToInt16 accepts any
            // convertible numeric type, unlike the short casts elsewhere.
            base.CheckBusinessRules();
            int i=0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if(this.IsValidRow(row) && Convert.ToInt16(row["BY_ACCOUNT"])==1 && row["ACCOUNT_ID_LIST"].ToString().Trim()==string.Empty)
                    throw new GARRERIAException("MSG_INVALID_ACCOUNT_LIST", "ACCOUNT_ID_LIST", i);
                i++;
            }
        }

        /// <summary>
        /// Lấy số liệu phân bổ theo tỉ lệ khối lượng
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataTelraVan(DataRow row, DateTime daystart, DateTime dayend)
        {
            // Collects two weighted sums per job into COST_APPLICATION_DATA of a fresh DataSet.
            // The first is 4/10 of RATIO times the finished quantity for the exact period; the
            // second is 6/10 of RATIO times SALE.CA_JOB_QTY for sales dated within the range.
            // Example: RATIO 2 with finished quantity 5 gives 2×5×4/10 = 4, and the same ratio
            // with a sold quantity of 5 gives 2×5×6/10 = 6.
            if(this.DataSet.Tables["COST_APPLICATION_DATA"]!=null)
                this.DataSet.Tables["COST_APPLICATION_DATA"].Clear();
            DataSet ds=new DataSet();
            string orgfilter=GetOrganizationFilter();
            string strsql="select DM_JOB_ITEM.JOB_ID,DM_JOB.JOB_NAME,SUM(DM_JOB_ITEM.RATIO * CA_FINISHED_QUANTITY.QUANTITY * 4/10) AS AMOUNT FROM DM_JOB_ITEM,DM_JOB,CA_FINISHED_QUANTITY WHERE DM_JOB_ITEM.JOB_ID=DM_JOB.JOB_ID AND DM_JOB_ITEM.JOB_ID=CA_FINISHED_QUANTITY.JOB_ID AND DM_JOB_ITEM.ITEM_ID=CA_FINISHED_QUANTITY.ITEM_ID " +
                " AND CA_FINISHED_QUANTITY.DAY_START = " + Functions.ParseDate(daystart)  + " AND CA_FINISHED_QUANTITY.DAY_END = " + Functions.ParseDate(dayend) +
                " AND " + orgfilter;

            if(row["JOB_ID_LIST"].ToString().Trim().Length>0)
                strsql=strsql+" AND DM_JOB_ITEM.JOB_ID in "+Functions.PopulateString(row["JOB_ID_LIST"].ToString());
            if(row["JOB_CLASS_ID_LIST"].ToString().Trim().Length>0)
                strsql=strsql+" AND DM_JOB.JOB_CLASS_ID in "+Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());
                
            strsql=strsql+" GROUP BY DM_JOB_ITEM.JOB_ID,DM_JOB.JOB_NAME";
           
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "COST_APPLICATION_DATA" );
            
            //lay ti le theo san luong th quy
            strsql="select DM_JOB_ITEM.JOB_ID ,DM_JOB.JOB_NAME,SUM(DM_JOB_ITEM.RATIO * SALE.CA_JOB_QTY * 6/10) AS AMOUNT FROM DM_JOB_ITEM,DM_JOB,SALE WHERE DM_JOB_ITEM.JOB_ID=DM_JOB.JOB_ID AND DM_JOB_ITEM.JOB_ID=SALE.CA_JOB_ID " +
                " AND SALE.TRAN_DATE >= " + Functions.ParseDate(daystart)  + " AND SALE.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                " AND " + orgfilter;

            if(row["JOB_ID_LIST"].ToString().Trim().Length>0)
                strsql=strsql+" AND DM_JOB_ITEM.JOB_ID in "+Functions.PopulateString(row["JOB_ID_LIST"].ToString());
            if(row["JOB_CLASS_ID_LIST"].ToString().Trim().Length>0)
                strsql=strsql+" AND DM_JOB.JOB_CLASS_ID in "+Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());
                
            strsql=strsql+" GROUP BY DM_JOB_ITEM.JOB_ID,DM_JOB.JOB_NAME";
           
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // The second query is loaded into the same ds under the same table name as the first,
            // so both sets of rows are there for the grouping step.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand,ds, "COST_APPLICATION_DATA");

            // GroupTable is given JOB_ID,JOB_NAME as the grouping columns and AMOUNT as the column
            // to add up, and it writes back under the same table name.
            Functions.GroupTable(ds, "COST_APPLICATION_DATA", "COST_APPLICATION_DATA", "JOB_ID,JOB_NAME", "AMOUNT");
            
            
            //tính tỷ lệ
            strsql="SELECT JOB_ID,SUM(QUANTITY) AS QUANTITY FROM CA_FINISHED_QUANTITY WHERE  CA_FINISHED_QUANTITY.DAY_START = " + Functions.ParseDate(daystart)  + " AND CA_FINISHED_QUANTITY.DAY_END = " + Functions.ParseDate(dayend) +
                " AND " + orgfilter + " GROUP BY JOB_ID";

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            DataTable dt=this.GARRERIAMain.DbMain.LoadDataTable(dbCommand,"qty");
            // Rows.Find below needs this primary key and throws MissingPrimaryKeyException without
            // it. GROUP BY JOB_ID in the query keeps the key values unique, which setting the key
            // requires.
            dt.PrimaryKey=new DataColumn[]{dt.Columns["JOB_ID"]};
            
            decimal tong;
            tong=0;
            // tong is the total of all grouped amounts. Each job's AMOUNT is then replaced by that
            // job's finished quantity divided by tong, or by 0 when the job has no quantity row or
            // tong is 0. Example: amounts 40 and 60 give a tong of 100; a job with quantity 30
            // gets 0.3, and a job missing from the quantity table gets 0. The decimal casts need
            // AMOUNT and QUANTITY to come back as decimal columns.
            foreach(DataRow row1 in ds.Tables["COST_APPLICATION_DATA"].Rows)
                tong+=(decimal)row1["AMOUNT"];
            foreach(DataRow row1 in ds.Tables["COST_APPLICATION_DATA"].Rows)
            {
                 DataRow row2=dt.Rows.Find(row1["JOB_ID"]);
                     
                 if(row2!=null && tong !=0)
                     row1["AMOUNT"]= (decimal)row2["QUANTITY"]/tong;
                 else
                     row1["AMOUNT"] = 0;
                
            }
            // Returns a copy that belongs to no DataSet, leaving ds and the qty table behind.
            return ds.Tables["COST_APPLICATION_DATA"].Copy();
        }

        /// <summary>
        /// Lấy số liệu phân bổ theo khối lượng
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataItem(DataRow row, DataRow expenserow, DateTime daystart, DateTime dayend)
        {
            // A job ID shorter than six characters falls back to the expense organization. The
            // method also needs a non-null expense row.
            string orgid = expenserow["ORGANIZATION_ID"]?.ToString();
            // Takes the first six characters of the expense row's JOB_ID; for example, JOB_ID
            // ABCDEF123 gives ABCDEF.
            string joborgid = expenserow["JOB_ID"].ToString().Length >= 6 ? expenserow["JOB_ID"].ToString().Substring(0, 6) : orgid;
            // By default a warehouse row passes when its ORGANIZATION_ID equals either the expense
            // organization or the job organization; both are bound later through
            // AddOrgFilterParameters. orgparams records whether those two parameters appear in the
            // text.
            string orgfilter="(ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORG_ID") + " OR ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("JOB_ORG_ID") + ")";
            bool orgparams = true;
            // IS_SUB_ORG replaces that filter with the sub-organization filter for the expense
            // organization. It is built from the DM_ORGANIZATION table in this object's DataSet,
            // which LoadOtherDm loads. This filter carries no parameters, so orgparams becomes
            // false.
            if ((short)row["IS_SUB_ORG"] == 1)
            {
                orgfilter= GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], expenserow["ORGANIZATION_ID"].ToString()); 
                orgparams = false;
            }
                
            if(this.DataSet.Tables["COST_APPLICATION_DATA"]!=null)
                this.DataSet.Tables["COST_APPLICATION_DATA"].Clear();
            string strsql;
            // BY_QUANTITY 0 sums warehouse AMOUNT per job; any other value takes the
            // weighted-quantity paths below.
            if((short)row["BY_QUANTITY"]==0)
            {
                strsql="select '' AS ACCOUNT_ID,WAREHOUSE_VIEW.JOB_ID,DM_JOB.JOB_NAME,SUM(WAREHOUSE_VIEW.AMOUNT) as AMOUNT FROM WAREHOUSE_VIEW LEFT JOIN DM_JOB ON WAREHOUSE_VIEW.JOB_ID=DM_JOB.JOB_ID  WHERE ISSUE_RECEIVE = " + GARRERIAMain.BuildParameterName("ISSUE_RECEIVE") + 
                    " AND WAREHOUSE_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart)  + " AND WAREHOUSE_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                    " AND " + orgfilter;
                // The item and job lists go through PopulateStringWithParentValue with DM_ITEM and
                // DM_JOB, while the operation, status and job-class lists use plain
                // PopulateString. Blank lists add no condition.
                if(row["ITEM_ID_LIST"].ToString().Trim().Length>0)
                    strsql=strsql+" AND WAREHOUSE_VIEW.ITEM_ID in "+Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_ITEM", row["ITEM_ID_LIST"].ToString());
                if(row["ITEM_OP_ID_LIST"].ToString().Trim().Length>0)
                    strsql=strsql+" AND ITEM_OP_ID in "+Functions.PopulateString(row["ITEM_OP_ID_LIST"].ToString());
                if(row["ITEM_STATUS_ID_LIST"].ToString().Trim().Length>0)
                    strsql=strsql+" AND ITEM_STATUS_ID in "+Functions.PopulateString(row["ITEM_STATUS_ID_LIST"].ToString());
                if(row["JOB_ID_LIST"].ToString().Trim().Length>0)
                    strsql=strsql+" AND WAREHOUSE_VIEW.JOB_ID in "+Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_JOB", row["JOB_ID_LIST"].ToString());
                if(row["JOB_CLASS_ID_LIST"].ToString().Trim().Length>0)
                    strsql=strsql+" AND WAREHOUSE_VIEW.JOB_CLASS_ID in "+Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());
                
                strsql+=" group by WAREHOUSE_VIEW.JOB_ID,DM_JOB.JOB_NAME";
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                // Exactly DEB selects receipts; any other debit/credit value, including blank,
                // selects issues.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ISSUE_RECEIVE", DbType.String, row["debit_credit"].ToString()=="DEB"?GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE:GARRERIA.ShareBusiness.Acc.IssueReceive.ISSUE);
                AddOrgFilterParameters(dbCommand, orgparams, orgid, joborgid);
                return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "COST_APPLICATION_DATA" );
            }
            else
            {
                // IS_PRIRONOR is a system variable read as bool; it affects only quantity-based
                // rules.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_PRIRONOR"))
                {
                    // For rule IDs 05, 06 and 07 under IS_PRIRONOR, one query runs per DM_PBVB row
                    // whose job ID starts with the rule ID. Each result is labelled with the job
                    // organization prefix followed by that row's JOB_ID. All results are appended
                    // into one table.
                    if (row["COST_APPLICATION_ID"].ToString() == "05")
                    {
                        // Each DM_PBVB row whose JOB_ID starts with 05 drives one query that sums
                        // WAREHOUSE.QUANTITY times DM_QUANTITY_RATIO.RATIO for that row's own
                        // status and item lists. ISSUE_RECEIVE and ITEM_OP_ID are fixed in the
                        // text, so the rule's debit/credit and its own item, status and job lists
                        // play no part here. Example: with joborgid ABCDEF and a DM_PBVB JOB_ID of
                        // 05X, the row is labelled ABCDEF05X.
                        DataSet dscon5 = new DataSet();
                        foreach (DataRow row3 in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_PBVB where job_id like '05%'"), "DM_PBVB").Rows)
                        {
                            strsql = "select '' AS ACCOUNT_ID," + GARRERIAMain.BuildParameterName("CA_JOB_ID") + " AS JOB_ID,'' AS JOB_NAME,SUM(WAREHOUSE.QUANTITY * DM_QUANTITY_RATIO.RATIO) as AMOUNT FROM WAREHOUSE,DM_QUANTITY_RATIO WHERE WAREHOUSE.ITEM_ID=DM_QUANTITY_RATIO.ITEM_ID  AND ISSUE_RECEIVE = 'N' " +
                    " AND WAREHOUSE.TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND WAREHOUSE.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                    " AND " + orgfilter + " AND WAREHOUSE.ITEM_STATUS_ID  IN " + Functions.PopulateString(row3["ITEM_STATUS_ID"].ToString()) +
                    " AND WAREHOUSE.ITEM_OP_ID='03000003' AND WAREHOUSE.ITEM_ID IN " + Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_ITEM", row3["ITEM_ID"].ToString());
                            DbCommand cmd5 = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                            // The label is bound as a parameter and the query aggregates without
                            // GROUP BY, so each query returns exactly one row, even when no
                            // warehouse row matches.
                            GARRERIAMain.DbMain.AddInParameter(cmd5, "CA_JOB_ID", DbType.String, joborgid + row3["JOB_ID"]?.ToString());
                            AddOrgFilterParameters(cmd5, orgparams, orgid, joborgid);
                            GARRERIAMain.DbMain.LoadDataSet(cmd5, dscon5, "COST_APPLICATION_DATA");
                        }
                        
                        foreach (DataRow row4 in dscon5.Tables["COST_APPLICATION_DATA"].Rows)
                        {
                            // A SUM over no matching rows comes back as NULL; it is replaced by 0
                            // so that every DM_PBVB row contributes a numeric AMOUNT.
                            if (row4["AMOUNT"] == DBNull.Value)
                                row4["AMOUNT"] = 0;
                        }
                        // The returned copy belongs to no DataSet.
                        return dscon5.Tables["COST_APPLICATION_DATA"].Copy();
                    }
                    if (row["COST_APPLICATION_ID"].ToString() == "06")
                    {
                        // The same per-row loop as rule 05, for DM_PBVB rows whose JOB_ID starts
                        // with 06. A change to any one of these three blocks has to be made in
                        // each of them.
                        DataSet dscon6 = new DataSet();
                        foreach (DataRow row3 in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_PBVB where job_id like '06%'"), "DM_PBVB").Rows)
                        {
                            strsql = "select '' AS ACCOUNT_ID," + GARRERIAMain.BuildParameterName("CA_JOB_ID") + " AS JOB_ID,'' AS JOB_NAME,SUM(WAREHOUSE.QUANTITY * DM_QUANTITY_RATIO.RATIO) as AMOUNT FROM WAREHOUSE,DM_QUANTITY_RATIO WHERE WAREHOUSE.ITEM_ID=DM_QUANTITY_RATIO.ITEM_ID  AND ISSUE_RECEIVE = 'N' " +
                    " AND WAREHOUSE.TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND WAREHOUSE.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                    " AND " + orgfilter + " AND WAREHOUSE.ITEM_STATUS_ID  IN " + Functions.PopulateString(row3["ITEM_STATUS_ID"].ToString()) +
                    " AND WAREHOUSE.ITEM_OP_ID='03000003' AND WAREHOUSE.ITEM_ID IN " + Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_ITEM", row3["ITEM_ID"].ToString());
                            DbCommand cmd6 = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                            GARRERIAMain.DbMain.AddInParameter(cmd6, "CA_JOB_ID", DbType.String, joborgid + row3["JOB_ID"]?.ToString());
                            AddOrgFilterParameters(cmd6, orgparams, orgid, joborgid);
                            GARRERIAMain.DbMain.LoadDataSet(cmd6, dscon6, "COST_APPLICATION_DATA");
                        }
                        foreach (DataRow row4 in dscon6.Tables["COST_APPLICATION_DATA"].Rows)
                        {
                            if (row4["AMOUNT"] == DBNull.Value)
                                row4["AMOUNT"] = 0;
                        }
                        return dscon6.Tables["COST_APPLICATION_DATA"].Copy();
                    }
                    if (row["COST_APPLICATION_ID"].ToString() == "07")
                    {
                        DataSet dscon7 = new DataSet();
                        // The same loop again, for DM_PBVB rows whose JOB_ID starts with 07.
                        foreach (DataRow row3 in GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_PBVB where job_id like '07%'"), "DM_PBVB").Rows)
                        {
                            strsql = "select '' AS ACCOUNT_ID," + GARRERIAMain.BuildParameterName("CA_JOB_ID") + " AS JOB_ID,'' AS JOB_NAME,SUM(WAREHOUSE.QUANTITY * DM_QUANTITY_RATIO.RATIO) as AMOUNT FROM WAREHOUSE,DM_QUANTITY_RATIO WHERE WAREHOUSE.ITEM_ID=DM_QUANTITY_RATIO.ITEM_ID  AND ISSUE_RECEIVE = 'N' " +
                       " AND WAREHOUSE.TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND WAREHOUSE.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                       " AND " + orgfilter + " AND WAREHOUSE.ITEM_STATUS_ID  IN " + Functions.PopulateString(row3["ITEM_STATUS_ID"].ToString()) +
                       " AND WAREHOUSE.ITEM_OP_ID='03000003' AND WAREHOUSE.ITEM_ID IN " + Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_ITEM", row3["ITEM_ID"].ToString());
                            DbCommand cmd7 = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                            GARRERIAMain.DbMain.AddInParameter(cmd7, "CA_JOB_ID", DbType.String, joborgid + row3["JOB_ID"]?.ToString());
                            AddOrgFilterParameters(cmd7, orgparams, orgid, joborgid);
                            GARRERIAMain.DbMain.LoadDataSet(cmd7, dscon7, "COST_APPLICATION_DATA");
                        }
                       
                        foreach (DataRow row4 in dscon7.Tables["COST_APPLICATION_DATA"].Rows)
                        {
                            if (row4["AMOUNT"] == DBNull.Value)
                                row4["AMOUNT"] = 0;
                        }
                        return dscon7.Tables["COST_APPLICATION_DATA"].Copy();
                    }


                    // The other IS_PRIRONOR rules use the same weighted-quantity query as the
                    // non-IS_PRIRONOR path.
                    strsql="select '' AS ACCOUNT_ID,WAREHOUSE_VIEW.JOB_ID,DM_JOB.JOB_NAME,SUM(WAREHOUSE_VIEW.QUANTITY * DM_QUANTITY_RATIO.RATIO) as AMOUNT FROM WAREHOUSE_VIEW LEFT JOIN DM_JOB ON WAREHOUSE_VIEW.JOB_ID=DM_JOB.JOB_ID INNER JOIN DM_QUANTITY_RATIO ON WAREHOUSE_VIEW.ITEM_ID=DM_QUANTITY_RATIO.ITEM_ID " +
                   " WHERE ISSUE_RECEIVE = " + GARRERIAMain.BuildParameterName("ISSUE_RECEIVE") +
                   " AND WAREHOUSE_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND WAREHOUSE_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                   " AND " + orgfilter;
                    // The optional list filters here are identical to the non-IS_PRIRONOR branch
                    // below and must be kept in step with it.
                    if (row["ITEM_ID_LIST"].ToString().Trim().Length > 0)
                        strsql = strsql + " AND WAREHOUSE_VIEW.ITEM_ID in " + Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_ITEM", row["ITEM_ID_LIST"].ToString());
                    if (row["ITEM_OP_ID_LIST"].ToString().Trim().Length > 0)
                     strsql = strsql + " AND ITEM_OP_ID in " + Functions.PopulateString(row["ITEM_OP_ID_LIST"].ToString());
                    if (row["ITEM_STATUS_ID_LIST"].ToString().Trim().Length > 0)
                    strsql = strsql + " AND ITEM_STATUS_ID in " + Functions.PopulateString(row["ITEM_STATUS_ID_LIST"].ToString());
                    if (row["JOB_ID_LIST"].ToString().Trim().Length > 0)
                        strsql = strsql + " AND WAREHOUSE_VIEW.JOB_ID in " + Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_JOB", row["JOB_ID_LIST"].ToString());
                    if (row["JOB_CLASS_ID_LIST"].ToString().Trim().Length > 0)
                        strsql = strsql + " AND WAREHOUSE_VIEW.JOB_CLASS_ID in " + Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());

                    strsql += " group by WAREHOUSE_VIEW.JOB_ID,DM_JOB.JOB_NAME";
                    DbCommand dbCommand1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                    // ISSUE_RECEIVE follows the same DEB rule as the amount path.
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand1, "ISSUE_RECEIVE", DbType.String, row["debit_credit"].ToString() == "DEB" ? GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE : GARRERIA.ShareBusiness.Acc.IssueReceive.ISSUE);
                    AddOrgFilterParameters(dbCommand1, orgparams, orgid, joborgid);
                    return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand1, "COST_APPLICATION_DATA");
                }
                else
                {
                    // Weighted quantity per job. WAREHOUSE_VIEW rows whose item has a
                    // DM_QUANTITY_RATIO row add QUANTITY times RATIO; other rows are dropped by
                    // the inner join. Example: 10 units at ratio 1.5 plus 4 units at ratio 0.5
                    // give 17.
                    strsql="select '' AS ACCOUNT_ID,WAREHOUSE_VIEW.JOB_ID,DM_JOB.JOB_NAME,SUM(WAREHOUSE_VIEW.QUANTITY * DM_QUANTITY_RATIO.RATIO) as AMOUNT FROM WAREHOUSE_VIEW LEFT JOIN DM_JOB ON WAREHOUSE_VIEW.JOB_ID=DM_JOB.JOB_ID INNER JOIN DM_QUANTITY_RATIO ON WAREHOUSE_VIEW.ITEM_ID=DM_QUANTITY_RATIO.ITEM_ID " +
                        " WHERE ISSUE_RECEIVE = " + GARRERIAMain.BuildParameterName("ISSUE_RECEIVE") +
                        " AND WAREHOUSE_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart)  + " AND WAREHOUSE_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend) +
                        " AND " + orgfilter;
                    if(row["ITEM_ID_LIST"].ToString().Trim().Length>0)
                        strsql=strsql+" AND WAREHOUSE_VIEW.ITEM_ID in "+Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_ITEM", row["ITEM_ID_LIST"].ToString());
                    if(row["ITEM_OP_ID_LIST"].ToString().Trim().Length>0)
                        strsql=strsql+" AND ITEM_OP_ID in "+Functions.PopulateString(row["ITEM_OP_ID_LIST"].ToString());
                    if(row["ITEM_STATUS_ID_LIST"].ToString().Trim().Length>0)
                        strsql=strsql+" AND ITEM_STATUS_ID in "+Functions.PopulateString(row["ITEM_STATUS_ID_LIST"].ToString());
                    if(row["JOB_ID_LIST"].ToString().Trim().Length>0)
                        strsql=strsql+" AND WAREHOUSE_VIEW.JOB_ID in "+Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_JOB", row["JOB_ID_LIST"].ToString());
                    if(row["JOB_CLASS_ID_LIST"].ToString().Trim().Length>0)
                        strsql=strsql+" AND WAREHOUSE_VIEW.JOB_CLASS_ID in "+Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());
                
                    strsql+=" group by WAREHOUSE_VIEW.JOB_ID,DM_JOB.JOB_NAME";
                    DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ISSUE_RECEIVE", DbType.String, row["debit_credit"].ToString()=="DEB"?GARRERIA.ShareBusiness.Acc.IssueReceive.RECEIVE:GARRERIA.ShareBusiness.Acc.IssueReceive.ISSUE);
                    AddOrgFilterParameters(dbCommand, orgparams, orgid, joborgid);
                    return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "COST_APPLICATION_DATA" );
                }
            }
        }

        /// <summary>
        /// Binds ORG_ID and JOB_ORG_ID only when the default two-value organization filter is in
        /// the query. The sub-organization filter has no parameters, so nothing is added in that
        /// case. A null orgid is bound as empty text.
        /// </summary>
        private void AddOrgFilterParameters(DbCommand dbCommand, bool orgparams, string orgid, string joborgid)
        {
            if (!orgparams)
                return;
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORG_ID", DbType.String, orgid ?? string.Empty);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "JOB_ORG_ID", DbType.String, joborgid);
        }


        /// <summary>
        /// Lấy số liệu phân bổ theo khối lượng   theo tp_Order
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataTPOrder(DataRow row, string organizationid, DateTime daystart, DateTime dayend)
        {
            // Sums QUANTITY_TANKM per job over TP_ORDER_VIEW rows with status TP_CONFIRM whose
            // DEPART_DATE falls within the range, both ends included, for the one organization
            // given by the caller. The inner join drops rows whose job is not in DM_JOB. The
            // rule's debit/credit, BY_QUANTITY and item lists play no part.
            string orgfilter = "ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID");

            if (this.DataSet.Tables["COST_APPLICATION_DATA"] != null)
                this.DataSet.Tables["COST_APPLICATION_DATA"].Clear();
            string strsql;
           
            strsql = "select '' AS ACCOUNT_ID,TP_ORDER_VIEW.JOB_ID,DM_JOB.JOB_NAME,SUM(TP_ORDER_VIEW.QUANTITY_TANKM) as AMOUNT FROM TP_ORDER_VIEW INNER JOIN DM_JOB ON TP_ORDER_VIEW.JOB_ID=DM_JOB.JOB_ID  WHERE STATUS = 'TP_CONFIRM' " +
                " AND TP_ORDER_VIEW.DEPART_DATE >= " + Functions.ParseDate(daystart) + " AND TP_ORDER_VIEW.DEPART_DATE <= " + Functions.ParseDate(dayend) +
                " AND " + orgfilter;
            if (row["JOB_ID_LIST"].ToString().Trim().Length > 0)
                strsql = strsql + " AND TP_ORDER_VIEW.JOB_ID in " + Functions.PopulateStringWithParentValue(GARRERIAMain, "DM_JOB", row["JOB_ID_LIST"].ToString());
            if (row["JOB_CLASS_ID_LIST"].ToString().Trim().Length > 0)
                strsql = strsql + " AND TP_ORDER_VIEW.JOB_CLASS_ID in " + Functions.PopulateString(row["JOB_CLASS_ID_LIST"].ToString());

            strsql += " group by TP_ORDER_VIEW.JOB_ID,DM_JOB.JOB_NAME";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // A null organizationid is bound as empty text, which then matches only rows whose
            // ORGANIZATION_ID equals that empty text.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_ID", DbType.String, organizationid ?? string.Empty);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "COST_APPLICATION_DATA");
           
        }
 
    }
}
