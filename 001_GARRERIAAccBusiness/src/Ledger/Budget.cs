/*
 * Loads, edits and saves rows of the BUDGET table for one period, one budget type and one
 * IS_ORGANIZATION_WRITE value, in the DataSet held by the base class. The constructor takes the
 * period's start and end days, builds the field list, then queries the matching rows. SetParameter
 * only stores the budget type and flag that LoadData, AddNew and FillData read, so data must be
 * reloaded for a change to apply. Lookup tables named DM_* are loaded into the same DataSet;
 * CheckBusinessRules relies on DM_ORGANIZATION being present there. FillData adds a row for each
 * budget of the type that has none yet, then saves.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.AccBusiness.Ledger
{
	/// <summary>
	/// Budget figures of one period and budget type.
	/// </summary>
	public class Budget : ObjectBase
	{
        private DateTime mDaystart;
        private DateTime mDayend;
        /// <summary>
        /// Starts empty, so the LoadData run by the constructor filters on an empty budget type
        /// until SetParameter is called and data is reloaded.
        /// </summary>
        private String mBudgetTypeId = string.Empty;
        /// <summary>
        /// Goes unchanged into IS_ORGANIZATION_WRITE of new rows and, through ToString, into the
        /// LoadData filter; the default is 1.
        /// </summary>
        private Int32 mOrganizationWrite = 1;

		#region "Constructors"
        /// <summary>
        /// The period is set before LoadData because its WHERE clause reads DayStart and DayEnd.
        /// </summary>
        public Budget(GARRERIAMain ftsmain, ReportPeriod period)
            : base(ftsmain, "Budget")
        {
            SetDataPeriod(period);
            LoadFields();
            LoadData();
        }

		#endregion "Constructors"


        #region "Properties"
        public DateTime DayStart
        {
            get { return this.mDaystart; }
            set { this.mDaystart = value; }
        }

        public DateTime DayEnd
        {
            get { return this.mDayend; }
            set { this.mDayend = value; }
        }

        /// <summary>
        /// Only copies the two days; rows already loaded stay as they are until LoadData runs
        /// again.
        /// </summary>
        public void SetDataPeriod(ReportPeriod period)
        {
            DayStart = period.DayStart;
            DayEnd = period.DayEnd;
        }

        /// <summary>
        /// Stores the values without reloading, so rows already in DataTable still belong to the
        /// previous type and flag.
        /// </summary>
        public void SetParameter(String budgettypeid, Int32 organizationwrite)
        {
            mBudgetTypeId = budgettypeid;
            mOrganizationWrite = organizationwrite;
        }
        #endregion

        #region "Members"
        /// <summary>
        /// Declares the BUDGET columns with their database types; PR_KEY is the only field passed
        /// true as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUDGET_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUDGET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUDGET_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_TRANSFER", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_TRANSFER", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA_TRANSFER", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_ADJUST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ADJUST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA_ADJUST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ORGANIZATION_WRITE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_CLASS_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CONTENT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CONTENT_NAME", DbType.String, false));

            // These three columns are not in BUDGET itself; LoadData fills them from joined lookup
            // tables and LoadEmptyData supplies them as empty strings.
            ExcludedFieldList = "BUDGET_NAME,PR_DETAIL_NAME,EXPENSE_CONTENT_NAME";
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.BUDGET;
        }


        /// <summary>
        /// Runs the base checks first, then stops at the first live row whose organization is
        /// missing from DM_ORGANIZATION.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Counts only rows that are not deleted, so the reported index is the row's position
            // among live rows: with rows [valid, deleted, invalid] the error carries index 1.
            Int32 recordIndex = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                // check the validity of the ORGANIZATION_ID field
                if (row.RowState != DataRowState.Deleted)
                {
                    // Rows.Find searches DM_ORGANIZATION by its primary key, so that table must
                    // already be loaded, which LoadOtherDm does. The error is raised only when the
                    // program runs with several organizations.
                    if ((DataSet.Tables["DM_ORGANIZATION"].Rows.Find(row["ORGANIZATION_ID"]) == null) && GARRERIAMain.IsMultiOrganization)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", recordIndex);
                    }
                    recordIndex += 1;
                }
            }
        }


        /// <summary>
        /// Fills the new row from the user's organization, the current period and the stored budget
        /// type and flag; EndEdit then commits these values to the row.
        /// </summary>
        public override DataRow AddNew()
        {
            // add new row into detail data table
            DataRow row = base.AddNew();
            row["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            row["DAY_START"] = DayStart;
            row["DAY_END"] = DayEnd;
            row["BUDGET_TYPE_ID"] = mBudgetTypeId;
            row["IS_ORGANIZATION_WRITE"] = mOrganizationWrite;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Load other danh muc of this object.
        /// </summary>
        /// <remarks></remarks>

        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_BUDGET_TYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BUDGET_TYPE", "BUDGET_TYPE_ID,BUDGET_TYPE_NAME", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_BUDGET") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BUDGET", "BUDGET_ID,BUDGET_NAME,BUDGET_TYPE_ID", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The 0=1 filter loads the columns of DM_PR_DETAIL with no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_EXPENSE_CONTENT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE_CONTENT", "EXPENSE_CONTENT_ID,EXPENSE_CONTENT_NAME", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "1=1");
            }
        }


        /// <summary>
        /// Reloads six lookup tables whether or not they exist. DM_BUDGET is reloaded here with
        /// every budget and without BUDGET_TYPE_ID, unlike in LoadOtherDm. DM_PR_DETAIL,
        /// DM_EXPENSE_CONTENT and DM_PR_DETAIL_CLASS are left as they are.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BUDGET_TYPE", "BUDGET_TYPE_ID,BUDGET_TYPE_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BUDGET", "BUDGET_ID,BUDGET_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "1=1");
        }


		public override void LoadData()
		{

            // The dates are written into the text through Functions.ParseDate and the flag through
            // ToString, while the budget type is sent as a parameter. The outer joins keep BUDGET
            // rows that have no matching lookup entry, and those rows get null names.
            string mSql = @"select BUDGET.*, DM_BUDGET.BUDGET_NAME,DM_PR_DETAIL.PR_DETAIL_NAME,DM_EXPENSE_CONTENT.EXPENSE_CONTENT_NAME FROM BUDGET " + 
                @" LEFT OUTER JOIN DM_BUDGET ON DM_BUDGET.BUDGET_ID = BUDGET.BUDGET_ID " +
                @" LEFT OUTER JOIN DM_PR_DETAIL ON DM_PR_DETAIL.PR_DETAIL_ID = BUDGET.PR_DETAIL_ID " +
                @" LEFT OUTER JOIN DM_EXPENSE_CONTENT ON DM_EXPENSE_CONTENT.EXPENSE_CONTENT_ID = BUDGET.EXPENSE_CONTENT_ID " +
                @" WHERE DAY_START = " + Functions.ParseDate(DayStart) + " and DAY_END = " + Functions.ParseDate(DayEnd) + @" and BUDGET.BUDGET_TYPE_ID = @BUDGET_TYPE_ID and IS_ORGANIZATION_WRITE = " + mOrganizationWrite.ToString();
	
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            AddBudgetTypeParameter(cmd);
            LoadDataByCommand(cmd);
		}

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but gives the same column layout as LoadData, so new rows
            // can be added to an empty table.
            string mSql = "select BUDGET.*, '' as BUDGET_NAME, '' as PR_DETAIL_NAME, '' as EXPENSE_CONTENT_NAME FROM BUDGET WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Adds a row for each budget of the current type that has no row in DataTable, then saves
        /// all pending changes.
        /// </summary>
        public void FillData()
        {
            // The LEFT JOIN to BUDGET does not narrow the result, and DISTINCT folds the repeated
            // pairs it produces into one row per budget of the type.
            string mSql = @"select distinct DM_BUDGET.BUDGET_TYPE_ID,DM_BUDGET.BUDGET_ID from DM_BUDGET " +
                @" LEFT JOIN BUDGET ON BUDGET.BUDGET_TYPE_ID = DM_BUDGET.BUDGET_TYPE_ID " +
                @" where DM_BUDGET.BUDGET_TYPE_ID = @BUDGET_TYPE_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            AddBudgetTypeParameter(cmd);
            DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, "DT");
            foreach (DataRow row in table.Rows)
            {
                
                // CurrentRows leaves out deleted rows, so a budget whose row was deleted gets a
                // new one. If DM_BUDGET lists B1 and B2 for the type and DataTable already holds
                // B1, only B2 gets a row.
                DataView dv = new DataView(this.DataTable, "BUDGET_TYPE_ID = '" + row["BUDGET_TYPE_ID"] + "' and BUDGET_ID = '" + row["BUDGET_ID"] + "'", String.Empty, DataViewRowState.CurrentRows);
                if (dv.Count <= 0 )
                {
                    DataRow newRow = this.AddNew();

                    // A new Guid is assigned here as the row's key; the other values set below
                    // repeat what AddNew already filled in, except that the budget type comes from
                    // the query row.
                    newRow["PR_KEY"] = Guid.NewGuid();
                    newRow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                    newRow["DAY_START"] = mDaystart;
                    newRow["DAY_END"] = mDayend;
                    newRow["BUDGET_TYPE_ID"] = row["BUDGET_TYPE_ID"];
                    newRow["BUDGET_ID"] = row["BUDGET_ID"];
                    newRow["IS_ORGANIZATION_WRITE"] = mOrganizationWrite;

                }
            }
            // Saves every pending change in DataTable, including edits made before FillData was
            // called.
            this.UpdateData();

        }

        /// <summary>
        /// A null budget type is sent as an empty string.
        /// </summary>
        private void AddBudgetTypeParameter(DbCommand cmd)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = "@BUDGET_TYPE_ID";
            parameter.DbType = DbType.String;
            parameter.Value = mBudgetTypeId ?? string.Empty;
            cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// Copies a record and keeps its organization.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            DataRow newrow = base.CopyRecord(row);
            newrow["ORGANIZATION_ID"] = row["ORGANIZATION_ID"];
            return newrow;
        }
        #endregion

	}
}
