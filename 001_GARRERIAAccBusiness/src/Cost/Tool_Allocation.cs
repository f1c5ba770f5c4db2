/*
 * Keeps a register of tool and supply costs that are spread over several periods, and posts each
 * period's share to the ledger. LoadData, LoadDataByID or FillData read the register rows for
 * DataPeriod, and CalculateValues fills the accumulated, remaining and current-period amounts from
 * the allocation detail object held in mTool_Allocation_Detail. FillData adds register rows from
 * debit ledger lines on the deferred-expense accounts. Allocate first runs UnAllocate, then
 * creates one detail row per eligible register row and, through UpdateAllocation, rebuilds the
 * paired credit and debit ledger entries. DataPeriod must be set, and LoadOtherDm must have loaded
 * DM_ORGANIZATION and DM_ACCOUNT, before any loading, filling or allocating runs.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Cost
{
    public partial class Tool_Allocation : ObjectBase
    {
        /// <summary>
        /// Period that every query, allocation and ledger posting works on; LoadData dereferences
        /// it, so it must be assigned before any load call.
        /// </summary>
        ReportPeriod mDataPeriod;
        /// <summary>
        /// Detail object that holds the per-period allocation rows, linked to register rows through
        /// FR_KEY = PR_KEY; CalculateValues, Allocate, UnAllocate and the change handlers all
        /// reload and reuse this one instance.
        /// </summary>
        Tool_Allocation_Detail mTool_Allocation_Detail;
        /// <summary>
        /// Read only by CheckBusinessRules, where it turns on the start-of-year date check for
        /// newly added rows.
        /// </summary>
        bool mIsManual = false;

        /// <summary>
        /// Sets up the field list, enables organization filtering and creates the detail object
        /// that shares the same GARRERIAMain, all before any data is loaded.
        /// </summary>
        public Tool_Allocation(GARRERIAMain ftsmain)
            : base(ftsmain, "Tool_Allocation")
        {
            // Builds FieldCollection and ExcludedFieldList; see LoadFields.
            LoadFields();
            this.IsOrganizationFilter = true;
            mTool_Allocation_Detail = new Tool_Allocation_Detail(GARRERIAMain);
        }

        public ReportPeriod DataPeriod
        {
            get { return mDataPeriod; }
            set { mDataPeriod = value; }
        }

        public bool IsManual
        {
            get { return mIsManual; }
            set { mIsManual = value; }
        }

        /// <summary>
        /// Loads every register row dated on or before the end of the period, so rows from earlier
        /// periods that may still have a remainder to allocate are included, then computes the
        /// derived amounts.
        /// </summary>
        public override void LoadData()
        {
            // The six "COST_AMOUNT * 0" columns are zero placeholders with the same numeric type
            // as COST_AMOUNT, so CalculateValues can later cast and overwrite them as decimals.
            string sql = "select tool_allocation.*,  "
                + " COST_AMOUNT * 0 AS CURRENT_MONTH_AMOUNT, COST_AMOUNT * 0 AS CURRENT_MONTH_AMOUNT_EXTRA,  "
                + " COST_AMOUNT * 0 AS ACCU_AMOUNT, COST_AMOUNT * 0 AS ACCU_AMOUNT_EXTRA,  "
                + " COST_AMOUNT * 0 AS REMAIN_AMOUNT, COST_AMOUNT * 0 AS REMAIN_AMOUNT_EXTRA  from  TOOL_ALLOCATION where TRAN_DATE <= "
                + DataPeriod.DayEnd.ParseDate();

            // The organization condition is added only when the user has an organization and the
            // installation runs in multi-organization mode; otherwise all organizations are read.
            if (GARRERIAMain.UserInfo.OrganizationID != string.Empty && GARRERIAMain.IsMultiOrganization)
            {
                sql += " AND " + GetOrganizationFilter();
            }

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(command);

            // Must run after the load, because it fills the placeholder columns of the rows that
            // were just read.
            this.CalculateValues();

        }

        /// <summary>
        /// Loads a single register row by its id through a bound parameter and then computes its
        /// derived amounts in the same way as LoadData.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = "select tool_allocation.*,  "
                + " COST_AMOUNT * 0 AS CURRENT_MONTH_AMOUNT, COST_AMOUNT * 0 AS CURRENT_MONTH_AMOUNT_EXTRA,  "
                + " COST_AMOUNT * 0 AS ACCU_AMOUNT, COST_AMOUNT * 0 AS ACCU_AMOUNT_EXTRA,  "
                + " COST_AMOUNT * 0 AS REMAIN_AMOUNT, COST_AMOUNT * 0 AS REMAIN_AMOUNT_EXTRA  from  TOOL_ALLOCATION where " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);

            if (GARRERIAMain.UserInfo.OrganizationID != string.Empty && GARRERIAMain.IsMultiOrganization)
            {
                sql += " AND " + GetOrganizationFilter();
            }

            // Existing rows are cleared first so that only the requested row remains in DataTable
            // after the load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, IdField, IdFieldType, idvalue);
            this.LoadDataByCommand(command);
            this.CalculateValues();
        }

        /// <summary>
        /// Fills ACCU, REMAIN and CURRENT_MONTH amounts for each valid row. It groups the detail
        /// rows twice: once from LoadData for the accumulated totals, and once from LoadDataByMonth
        /// for this period's share. It then looks up each register row's PR_KEY among the FR_KEY
        /// groups. It also leaves mTool_Allocation_Detail holding only this period's rows.
        /// </summary>
        void CalculateValues()
        {
            //Trị giá luỹ kế
            mTool_Allocation_Detail.LoadData();
            // GroupItem returns a table that has FR_KEY, AMOUNT and AMOUNT_EXTRA columns, which
            // the lookups below rely on.
            DataTable dtAccu = mTool_Allocation_Detail.GroupItem();

            //Trị giá kỳ này
            mTool_Allocation_Detail.LoadDataByMonth(mDataPeriod);
            DataTable dtCurrentMonth = mTool_Allocation_Detail.GroupItem();

            // FR_KEY is made the primary key so that Rows.Find can match a register row's PR_KEY
            // against it; a duplicate FR_KEY in the grouped result would make this assignment
            // throw.
            dtAccu.PrimaryKey = new DataColumn[] { dtAccu.Columns["FR_KEY"] };
            dtCurrentMonth.PrimaryKey = new DataColumn[] { dtCurrentMonth.Columns["FR_KEY"] };

            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    // Remaining equals cost minus accumulated; for example, a cost of 1000 with
                    // 400 already allocated gives a REMAIN_AMOUNT of 600.
                    DataRow drAccu = dtAccu.Rows.Find(dr["PR_KEY"]);
                    if (drAccu != null)
                    {
                        dr["ACCU_AMOUNT"] = drAccu["AMOUNT"];
                        dr["ACCU_AMOUNT_EXTRA"] = drAccu["AMOUNT_EXTRA"];
                        dr["REMAIN_AMOUNT"] = (decimal)dr["COST_AMOUNT"] - (decimal)dr["ACCU_AMOUNT"];
                        dr["REMAIN_AMOUNT_EXTRA"] = (decimal)dr["COST_AMOUNT_EXTRA"] - (decimal)dr["ACCU_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        // A row that has no detail yet has nothing allocated, so its whole cost is
                        // still remaining.
                        dr["ACCU_AMOUNT"] = 0;
                        dr["ACCU_AMOUNT_EXTRA"] = 0;
                        dr["REMAIN_AMOUNT"] = (decimal)dr["COST_AMOUNT"] - (decimal)dr["ACCU_AMOUNT"];
                        dr["REMAIN_AMOUNT_EXTRA"] = (decimal)dr["COST_AMOUNT_EXTRA"] - (decimal)dr["ACCU_AMOUNT_EXTRA"];
                    }

                    DataRow drCurrentMonth = dtCurrentMonth.Rows.Find(dr["PR_KEY"]);
                    if (drCurrentMonth != null)
                    {
                        dr["CURRENT_MONTH_AMOUNT"] = drCurrentMonth["AMOUNT"];
                        dr["CURRENT_MONTH_AMOUNT_EXTRA"] = drCurrentMonth["AMOUNT_EXTRA"];
                    }
                    else
                    {
                        dr["CURRENT_MONTH_AMOUNT"] = 0;
                        dr["CURRENT_MONTH_AMOUNT_EXTRA"] = 0;
                    }

                    // Marks the row Unchanged, so that these computed values are not seen as
                    // pending edits by HasChanged or the save.
                    dr.AcceptChanges();
                }

            }

        }

        /// <summary>
        /// Reads no rows ("1=0") and gives an empty table with the full column set, including the
        /// placeholder columns; no derived values are computed.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "select tool_allocation.*,  "
                + " COST_AMOUNT * 0 AS CURRENT_MONTH_AMOUNT, COST_AMOUNT * 0 AS CURRENT_MONTH_AMOUNT_EXTRA,  "
                + " COST_AMOUNT * 0 AS ACCU_AMOUNT, COST_AMOUNT * 0 AS ACCU_AMOUNT_EXTRA,  "
                + " COST_AMOUNT * 0 AS REMAIN_AMOUNT, COST_AMOUNT * 0 AS REMAIN_AMOUNT_EXTRA  from  TOOL_ALLOCATION where 1=0";

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(command);
        }

        #region Fill Data

        /// <summary>
        /// Adds and updates register rows from the period's debit ledger lines on the
        /// deferred-expense accounts, deletes in-period rows whose ledger line has gone, and saves.
        /// It works on the rows already in DataTable, so LoadData for the same period should have
        /// run first.
        /// </summary>
        public void FillData()
        {
            // When allocation is set to manual, rows are not generated from the ledger at all.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("MANUAL_TOOL_ALLOCATION"))
            {
                return;
            }

            // With no deferred-expense accounts configured there is nothing to match, so the
            // method stops here.
            if (GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_DEFERRED_EXPENSE").ToString() == string.Empty)
            {
                return;
            }

            // Stops without changes when CheckLockReturn returns false for the allocation
            // transaction type at the end of the period.
            if (!this.GARRERIAMain.Sys_Lock.CheckLockReturn(GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PB_CCDC").ToString(), this.mDataPeriod.DayEnd))
                return;

            // The setting is a comma-separated list of account prefixes; each entry is used as it
            // stands, so a space after a comma becomes part of its prefix.
            string[] accountList = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_DEFERRED_EXPENSE").ToString().Split(new char[] { ',' });

            // Starting with "1 = 0" lets each prefix be joined with OR; for example "A,B" produces
            // "( 1 = 0  OR ACCOUNT_ID LIKE 'A%' OR ACCOUNT_ID LIKE 'B%')". Single quotes inside a
            // prefix are doubled before the prefix goes into the literal.
            string accounFilter = "( 1 = 0 ";
            for (int i = 0; i < accountList.Length; i++)
            {
                accounFilter += " OR ACCOUNT_ID LIKE '" + accountList[i].Replace("'", "''") + "%'";
            }
            accounFilter += ")";


            // Selects only debit lines dated inside the period, with empty-string placeholders for
            // the expense dimensions and zero placeholders for the derived amounts.
            string sql = "select PR_KEY_DETAIL,ORGANIZATION_ID,TRAN_ID,TRAN_DATE,TRAN_NO,"
                + "DESCRIPTION,ITEM_ID,QUANTITY,AMOUNT,AMOUNT_EXTRA,ACCOUNT_ID,ACCOUNT_ID_CONTRA,"
                + "'' AS EXPENSE_ACCOUNT_ID,'' AS PR_DETAIL_ID, '' AS EXPENSE_ID,  "
                + "'' AS JOB_ID,  "
                + "AMOUNT * 0 AS CURRENT_MONTH_AMOUNT, AMOUNT * 0 AS CURRENT_MONTH_AMOUNT_EXTRA,  "
                + "AMOUNT * 0 AS ACCU_AMOUNT, AMOUNT * 0 AS ACCU_AMOUNT_EXTRA,  "
                + "AMOUNT * 0 AS REMAIN_AMOUNT, AMOUNT * 0 AS REMAIN_AMOUNT_EXTRA  "
                + "FROM LEDGER  "
                + "WHERE DEBIT_CREDIT='DEB' "
                + "AND TRAN_DATE >="
                + mDataPeriod.DayStart.ParseDate() + " AND TRAN_DATE <= "
                + mDataPeriod.DayEnd.ParseDate()
                + " AND " + accounFilter;

            if (GARRERIAMain.UserInfo.OrganizationID != string.Empty && GARRERIAMain.IsMultiOrganization)
            {
                sql += " AND " + GetOrganizationFilter();
            }

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dtLedger = GARRERIAMain.DbMain.LoadDataTable(command, "dt");

            // A register row is tied to its source ledger line by the pair (PR_KEY_CTU, TRAN_ID),
            // which matches the ledger's (PR_KEY_DETAIL, TRAN_ID); this temporary key lets Find
            // locate that row.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PR_KEY_CTU"], DataTable.Columns["TRAN_ID"] };

            foreach (DataRow drLedger in dtLedger.Rows)
            {
                DataRow dr = DataTable.Rows.Find(new object[] { drLedger["PR_KEY_DETAIL"], drLedger["TRAN_ID"] });
                if (dr == null)
                {
                    // A new row gets method "0" with rate 0. Allocate throws
                    // MSG_INVALID_ALLOCATION_RATE for method "0" when the rate is zero, so a rate
                    // must be entered before allocating.
                    dr = DataTable.NewRow();
                    dr["PR_KEY"] = Guid.NewGuid();
                    dr["PR_KEY_CTU"] = drLedger["PR_KEY_DETAIL"];
                    dr["ORGANIZATION_ID"] = drLedger["ORGANIZATION_ID"];
                    dr["TRAN_ID"] = drLedger["TRAN_ID"];
                    dr["TRAN_DATE"] = drLedger["TRAN_DATE"];
                    dr["TRAN_NO"] = drLedger["TRAN_NO"];
                    dr["DESCRIPTION"] = drLedger["DESCRIPTION"];
                    dr["ITEM_ID"] = drLedger["ITEM_ID"];
                    dr["QUANTITY"] = drLedger["QUANTITY"];
                    dr["COST_AMOUNT"] = drLedger["AMOUNT"];
                    dr["COST_AMOUNT_EXTRA"] = drLedger["AMOUNT_EXTRA"];
                    dr["ACCOUNT_ID"] = drLedger["ACCOUNT_ID"];
                    dr["ACCOUNT_ID_CONTRA"] = drLedger["ACCOUNT_ID_CONTRA"];
                    // The dimension columns are set to empty strings rather than left null,
                    // because CreateLedger casts them straight to string.
                    dr["EXPENSE_ACCOUNT_ID"] = string.Empty;
                    dr["PR_DETAIL_ID"] = string.Empty;
                    dr["EXPENSE_ID"] = string.Empty;                    
                    dr["JOB_ID"] = string.Empty;
                    dr["ALLOCATION_METHOD"] = "0";
                    dr["ALLOCATION_RATE"] = 0;
                    // Nothing has been allocated yet, so the remainder equals the ledger amount.
                    dr["REMAIN_AMOUNT"] = drLedger["AMOUNT"];
                    dr["REMAIN_AMOUNT_EXTRA"] = drLedger["AMOUNT_EXTRA"];
                    dr["CURRENT_MONTH_AMOUNT"] = 0;
                    dr["CURRENT_MONTH_AMOUNT_EXTRA"] = 0;
                    dr["ACCU_AMOUNT"] = 0;
                    dr["ACCU_AMOUNT_EXTRA"] = 0;
                    dr["ORIG_COST_AMOUNT"] = 0;
                    dr["ORIG_COST_AMOUNT_EXTRA"] = 0;
                    dr["ACTIVE"] = 1;
                    DataTable.Rows.Add(dr);
                }
                else
                {
                    // An existing row takes on the ledger's current values and keeps the user's
                    // settings: method, rate, expense account and dimensions are not touched.
                    SetValueIfChange(dr, "ORGANIZATION_ID", drLedger["ORGANIZATION_ID"]);
                    SetValueIfChange(dr, "TRAN_ID", drLedger["TRAN_ID"]);
                    SetValueIfChange(dr, "TRAN_DATE", drLedger["TRAN_DATE"]);
                    SetValueIfChange(dr, "TRAN_NO", drLedger["TRAN_NO"]);
                    SetValueIfChange(dr, "DESCRIPTION", drLedger["DESCRIPTION"]);
                    SetValueIfChange(dr, "ITEM_ID", drLedger["ITEM_ID"]);
                    SetValueIfChange(dr, "QUANTITY", drLedger["QUANTITY"]);
                    SetValueIfChange(dr, "COST_AMOUNT", drLedger["AMOUNT"]);
                    SetValueIfChange(dr, "COST_AMOUNT_EXTRA", drLedger["AMOUNT_EXTRA"]);
                    SetValueIfChange(dr, "ACCOUNT_ID", drLedger["ACCOUNT_ID"]);
                    SetValueIfChange(dr, "ACCOUNT_ID_CONTRA", drLedger["ACCOUNT_ID_CONTRA"]);
                }
            }

            // The temporary key is removed so that it does not stay on the table used by later
            // saves and lookups.
            DataTable.PrimaryKey = null;

            //Xoá những bản ghi bị mất tham chiếu
            List<DataRow> listToDelete = new List<DataRow>();
            // Only rows dated inside the period are checked, because the ledger query covered only
            // those dates; an earlier row missing from dtLedger is not a lost reference.
            foreach (DataRow drToolAllocation in DataTable.Rows)
            {
                if (DateTime.Compare((DateTime)drToolAllocation["TRAN_DATE"], mDataPeriod.DayStart) >= 0
                    && DateTime.Compare((DateTime)drToolAllocation["TRAN_DATE"], mDataPeriod.DayEnd) <= 0)
                {
                    // For example, a register row with TRAN_ID T and PR_KEY_CTU K is kept only if
                    // dtLedger has a row matching TRAN_ID='T' AND PR_KEY_DETAIL='K'.
                    DataView dvLedger = new DataView(dtLedger, "TRAN_ID='"
                        + drToolAllocation["TRAN_ID"].ToString() + "' AND PR_KEY_DETAIL='"
                        + drToolAllocation["PR_KEY_CTU"].ToString() + "'", "", DataViewRowState.CurrentRows);
                    if (dvLedger.Count == 0)
                    {
                        listToDelete.Add(drToolAllocation);
                    }
                }
            }

            // Deletion is done after the loop, because deleting an Added row removes it from the
            // Rows collection, which would break the enumeration above.
            foreach (DataRow dr in listToDelete)
            {
                dr.Delete();
            }

            try
            {
                // UpdateData is the override below, so a save here also rebuilds the allocation
                // ledger entries; when the save fails, the exception is handled and Restore runs.
                if (this.HasChanged())
                {
                    this.UpdateData();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.Restore();
            }

            Functions.ClearTable(dtLedger);

        }

        #endregion

        #region Allocate

        /// <summary>
        /// Rebuilds the current period's allocation. UnAllocate wipes the period's details and
        /// postings and recomputes REMAIN_AMOUNT; then one detail row is created for each active,
        /// unfinished register row dated on or before the period end; finally the details and
        /// ledger entries are saved. Running it twice gives the same result.
        /// </summary>
        public void Allocate()
        {
            UnAllocate();

            // Main amounts are rounded to DECIMAL_AMOUNT digits and the EXTRA amounts to
            // DECIMAL_AMOUNT_ORIG digits.
            int decimalDigits = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decimalDigitsOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            this.mTool_Allocation_Detail.LoadDataByMonth(mDataPeriod);

            // FR_KEY is the key while CreateAllocation is called, as it is in CurrentMonthChanged;
            // it is cleared again after the loop.
            this.mTool_Allocation_Detail.DataTable.PrimaryKey = new DataColumn[] { this.mTool_Allocation_Detail.DataTable.Columns["FR_KEY"] };

            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr) && DateTime.Compare((DateTime)dr["TRAN_DATE"], this.mDataPeriod.DayEnd) <= 0
                    && (short)dr["ACTIVE"] == (short)DataActive.Active)
                {
                    // These values come from the CalculateValues run in UnAllocate, after this
                    // period's details were removed.
                    decimal remainAmount = (decimal)dr["REMAIN_AMOUNT"];
                    decimal remainAmountExtra = (decimal)dr["REMAIN_AMOUNT_EXTRA"];
                    // A fully allocated row is skipped; only the main remainder is tested, so a
                    // row with a zero main remainder and a non-zero EXTRA remainder is also
                    // skipped.
                    if (remainAmount == decimal.Zero)
                    {
                        continue;
                    }

                    // Stores the method as a string; a null method becomes "", which matches
                    // neither "0" nor "2" and so is handled by the percentage branch.
                    dr["ALLOCATION_METHOD"] = dr["ALLOCATION_METHOD"].ToString();

                    // Method "0": ALLOCATION_RATE is the number of periods, and each period takes
                    // the cost divided by it; for example, 1000 / 3 gives 333.33 at two digits.
                    if (dr["ALLOCATION_METHOD"].ToString() == "0")
                    {

                        if ((decimal)dr["ALLOCATION_RATE"] == decimal.Zero)
                        {
                            throw new GARRERIAException("MSG_INVALID_ALLOCATION_RATE");
                        }

                        decimal currentMonthAmount = decimal.Zero;
                        decimal currentMonthAmountExtra = decimal.Zero;

						// A non-zero ORIG_COST_AMOUNT replaces COST_AMOUNT as the base of the
						// installment; the remainder is still measured against COST_AMOUNT.
						if ((decimal)dr["ORIG_COST_AMOUNT"] != decimal.Zero)
                        {
							currentMonthAmount = Functions.Round((decimal)dr["ORIG_COST_AMOUNT"] / (decimal)dr["ALLOCATION_RATE"],
								decimalDigits);
							currentMonthAmountExtra = Functions.Round((decimal)dr["ORIG_COST_AMOUNT_EXTRA"] / (decimal)dr["ALLOCATION_RATE"],
								decimalDigitsOrig);
						}
						else
						{
							currentMonthAmount = Functions.Round((decimal)dr["COST_AMOUNT"] / (decimal)dr["ALLOCATION_RATE"],
								decimalDigits);
							currentMonthAmountExtra = Functions.Round((decimal)dr["COST_AMOUNT_EXTRA"] / (decimal)dr["ALLOCATION_RATE"],
								decimalDigitsOrig);

						}

                        // When proration by start date is on and the row is dated inside this
                        // period, the first installment is scaled by the days left; for example, a
                        // 31-day period and a row dated the 21st give 11/31 of the installment.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("TOOL_ALLOCATION_BY_DATE_INCREASE")
                            && DateTime.Compare(this.mDataPeriod.DayStart, (DateTime)dr["TRAN_DATE"]) <= 0)
                        {
                            // Both counts include their end days, hence the +1.
                            decimal countDayOfMonth = (decimal)(this.mDataPeriod.DayEnd - this.mDataPeriod.DayStart).Days + 1;
                            decimal countDayToCalc = (decimal)(this.mDataPeriod.DayEnd - (DateTime)dr["TRAN_DATE"]).Days + 1;
                            if ((decimal)dr["ORIG_COST_AMOUNT"] != decimal.Zero)
                            {
								currentMonthAmount = Functions.Round((decimal)dr["ORIG_COST_AMOUNT"] / (decimal)dr["ALLOCATION_RATE"] * (countDayToCalc / countDayOfMonth),
									decimalDigits);
								currentMonthAmountExtra = Functions.Round((decimal)dr["ORIG_COST_AMOUNT_EXTRA"] / (decimal)dr["ALLOCATION_RATE"] * (countDayToCalc / countDayOfMonth),
									decimalDigitsOrig);
							}
							else
							{
								currentMonthAmount = Functions.Round((decimal)dr["COST_AMOUNT"] / (decimal)dr["ALLOCATION_RATE"] * (countDayToCalc / countDayOfMonth),
									decimalDigits);
								currentMonthAmountExtra = Functions.Round((decimal)dr["COST_AMOUNT_EXTRA"] / (decimal)dr["ALLOCATION_RATE"] * (countDayToCalc / countDayOfMonth),
									decimalDigitsOrig);
							}
                        }


						// When the remainder is below 110% of the installment, the whole remainder
						// is posted so that rounding leftovers are not carried on. For example,
						// cost 1000 at rate 3 gives 333.33; after two periods 333.34 remains, and
						// since 333.34 < 366.663, the 333.34 is posted. The main and EXTRA amounts
						// are capped independently. A negative remainder also passes this test and
						// is posted as it stands.
						if ((remainAmount < currentMonthAmount * Convert.ToDecimal(1.1)))
						{
							if (remainAmountExtra < currentMonthAmountExtra * Convert.ToDecimal(1.1))
							{
								this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], remainAmount, remainAmountExtra);
							}
							else
							{
								this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], remainAmount, currentMonthAmountExtra);
							}
						}
						else
						{
							if (remainAmountExtra < currentMonthAmountExtra * Convert.ToDecimal(1.1))
							{
								this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], currentMonthAmount, remainAmountExtra);
							}
							else
							{
								this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], currentMonthAmount, currentMonthAmountExtra);
							}
						}
                    }
                    else if (dr["ALLOCATION_METHOD"].ToString() == "2")
                    {
                        // Method "2" allocates only when the period ends on one of the four
                        // quarter-end dates; in any other period the row gets no detail, and
                        // ALLOCATION_RATE is again a divisor, the number of quarters.
                        if (DateTime.Compare(this.mDataPeriod.DayEnd, this.mDataPeriod.DayEnd1Quarter) == 0
                            || DateTime.Compare(this.mDataPeriod.DayEnd, this.mDataPeriod.DayEnd2Quarter) == 0
                            || DateTime.Compare(this.mDataPeriod.DayEnd, this.mDataPeriod.DayEnd3Quarter) == 0
                            || DateTime.Compare(this.mDataPeriod.DayEnd, this.mDataPeriod.DayEnd4Quarter) == 0)
                        {
                            if ((decimal)dr["ALLOCATION_RATE"] == decimal.Zero)
                            {
                                throw new GARRERIAException("MSG_INVALID_ALLOCATION_RATE");
                            }

                            decimal currentMonthAmount = decimal.Zero;
                            decimal currentMonthAmountExtra = decimal.Zero;

							if ((decimal)dr["ORIG_COST_AMOUNT"] != decimal.Zero)
							{
								currentMonthAmount = Functions.Round((decimal)dr["ORIG_COST_AMOUNT"] / (decimal)dr["ALLOCATION_RATE"],
									decimalDigits);
								currentMonthAmountExtra = Functions.Round((decimal)dr["ORIG_COST_AMOUNT_EXTRA"] / (decimal)dr["ALLOCATION_RATE"],
									decimalDigitsOrig);

							}
							else
							{
								currentMonthAmount = Functions.Round((decimal)dr["COST_AMOUNT"] / (decimal)dr["ALLOCATION_RATE"],
									decimalDigits);
								currentMonthAmountExtra = Functions.Round((decimal)dr["COST_AMOUNT_EXTRA"] / (decimal)dr["ALLOCATION_RATE"],
									decimalDigitsOrig);

							}
                            


							// Same 110% final-installment rule as in method "0", applied to the
							// quarterly amount.
							if ((remainAmount < currentMonthAmount * Convert.ToDecimal(1.1)))
							{
								if (remainAmountExtra < currentMonthAmountExtra * Convert.ToDecimal(1.1))
								{
									this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], remainAmount, remainAmountExtra);
								}
								else
								{
									this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], remainAmount, currentMonthAmountExtra);
								}
							}
							else
							{
								if (remainAmountExtra < currentMonthAmountExtra * Convert.ToDecimal(1.1))
								{
									this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], currentMonthAmount, remainAmountExtra);
								}
								else
								{
									this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], currentMonthAmount, currentMonthAmountExtra);
								}
							}
						}
                    }
                    else
                    {
                        // Every other method value, including "1" and "", treats ALLOCATION_RATE
                        // as a percentage of the cost; for example, cost 1200 at rate 10 gives 120
                        // per period. A zero rate here gives a zero installment and no exception.
                        decimal currentMonthAmount = decimal.Zero;
                        decimal currentMonthAmountExtra = decimal.Zero;
						if ((decimal)dr["ORIG_COST_AMOUNT"] != decimal.Zero)
                        {
							currentMonthAmount = Functions.Round((decimal)dr["ORIG_COST_AMOUNT"] * (decimal)dr["ALLOCATION_RATE"] / 100,
								decimalDigits);
							currentMonthAmountExtra = Functions.Round((decimal)dr["ORIG_COST_AMOUNT_EXTRA"] * (decimal)dr["ALLOCATION_RATE"] / 100,
								decimalDigitsOrig);
						}
						else
						{
							currentMonthAmount = Functions.Round((decimal)dr["COST_AMOUNT"] * (decimal)dr["ALLOCATION_RATE"] / 100,
								decimalDigits);
							currentMonthAmountExtra = Functions.Round((decimal)dr["COST_AMOUNT_EXTRA"] * (decimal)dr["ALLOCATION_RATE"] / 100,
								decimalDigitsOrig);
						}

						if ((remainAmount < currentMonthAmount * Convert.ToDecimal(1.1) ))
						{
							if (remainAmountExtra < currentMonthAmountExtra * Convert.ToDecimal(1.1))
							{
								this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], remainAmount, remainAmountExtra);
							}
							else
							{
								this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], remainAmount, currentMonthAmountExtra);
							}
						}
						else
						{
							if (remainAmountExtra < currentMonthAmountExtra * Convert.ToDecimal(1.1))
							{
								this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], currentMonthAmount, remainAmountExtra);
							}
							else
							{
								this.mTool_Allocation_Detail.CreateAllocation(mDataPeriod, dr["PR_KEY"], currentMonthAmount, currentMonthAmountExtra);
							}
						}
						
                    }
                }

            }

            // The key is cleared before UpdateAllocation reloads the detail object.
            this.mTool_Allocation_Detail.DataTable.PrimaryKey = null;
            // Saves the new detail rows and rebuilds the ledger postings from them; the table
            // argument is not read by UpdateAllocation.
            UpdateAllocation(DataTable);

            // Refreshes the derived amounts so that they include the allocations just created.
            CalculateValues();

        }


        /// <summary>
        /// Removes everything the current period's allocation produced: the ledger entries of the
        /// allocation transaction type at the period end, and all detail rows of the period. It
        /// then recomputes the derived amounts without them.
        /// </summary>
        public void UnAllocate()
        {
            this.mTool_Allocation_Detail.LoadDataByMonth(mDataPeriod);

            string tranIDToRemove = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PB_CCDC").ToString();
            // The DM_ORGANIZATION and DM_ACCOUNT tables are passed in, so LoadOtherDm must have
            // run; DataLog is cloned only when one exists.
            LedgerManager removeManager = new LedgerManager(this.GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], DataLog != null ? DataLog.Clone() : null, DataSet.Tables["DM_ACCOUNT"]);
            removeManager.RemoveAll(tranIDToRemove, mDataPeriod.DayEnd);

            // Deletes the rows loaded by LoadDataByMonth, and UpdateData then saves those
            // deletions.
            this.mTool_Allocation_Detail.DeleteAll();
            this.mTool_Allocation_Detail.UpdateData();

            CalculateValues();
        }

        /// <summary>
        /// Saves the pending detail rows, reloads the register and the period's details, and
        /// rebuilds the ledger entries from a copy of the reloaded register. The dt parameter is
        /// not used.
        /// </summary>
        private void UpdateAllocation(DataTable dt)
        {
            this.mTool_Allocation_Detail.UpdateData();
            this.LoadData();
            mTool_Allocation_Detail.LoadDataByMonth(DataPeriod);
            CreateLedger(this.DataTable.Copy());
        }

        /// <summary>
        /// Replaces the allocation ledger entries at the period end with two entries for each
        /// detail row that is not deleted: a credit to the register row's ACCOUNT_ID against its
        /// EXPENSE_ACCOUNT_ID, and the matching debit to EXPENSE_ACCOUNT_ID against ACCOUNT_ID.
        /// </summary>
        private void CreateLedger(DataTable dt)
        {
            string tranIDToCreate = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PB_CCDC").ToString();

            // PR_KEY is keyed so that each detail row's FR_KEY can find its register row.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["PR_KEY"] };
            LedgerManager ledgerManager = new LedgerManager(this.GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], DataLog != null ? DataLog.Clone() : null, DataSet.Tables["DM_ACCOUNT"]);

            //Xoá những bản ghi cũ
            ledgerManager.RemoveAll(tranIDToCreate, this.mDataPeriod.DayEnd);

            // A detail row whose FR_KEY matches no register row in dt gets no ledger entry.
            foreach (DataRow dr in this.mTool_Allocation_Detail.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    DataRow drCTU = dt.Rows.Find(dr["FR_KEY"]);
                    if (drCTU != null)
                    {
                        LedgerObject ledger = new LedgerObject();
                        // Both entries carry the register row's key as Pr_Key and the detail row's
                        // key as Pr_Key_Detail, which links them back to their sources.
                        ledger.Pr_Key = (Guid)dr["fr_key"];
                        ledger.Pr_Key_Detail = (Guid)dr["pr_key"];
                        ledger.Organization_ID = (string)drCTU["ORGANIZATION_ID"];
                        ledger.Tran_ID = tranIDToCreate;
                        ledger.Tran_Date = this.mDataPeriod.DayEnd;
                        // The number is the transaction type, a dash, the two-digit month and the
                        // four-digit year of the period end; for month 3 this gives
                        // "<TRAN_ID>-03/<year>".
                        ledger.Tran_No = tranIDToCreate + "-" + this.mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + "/"
                            + this.mDataPeriod.DayEnd.Year.ToString().PadLeft(4, '0');
                        ledger.Comments = drCTU["DESCRIPTION"].ToString();
                        ledger.Description = drCTU["DESCRIPTION"].ToString();
                        ledger.Description_Uls = drCTU["DESCRIPTION"].ToString();
                        ledger.Currency_ID = GARRERIAMain.MainCurrency;
                        // These direct string casts throw if a column holds DBNull, so the
                        // register rows need string values here, as FillData gives them.
                        ledger.Pr_Detail_ID = (string)drCTU["Pr_Detail_ID"];
                        ledger.Expense_ID = (string)drCTU["Expense_ID"];
                        ledger.Job_ID = (string)drCTU["Job_ID"];
                        ledger.Item_ID = (string)drCTU["Item_ID"];

                        //Dinh khoan phan bo
                        ledger.Amount = (decimal)dr["AMOUNT"];
                        // Amount_Orig is set to the main amount because the currency is the main
                        // currency.
                        ledger.Amount_Orig = (decimal)dr["AMOUNT"];
                        ledger.Amount_Extra = (decimal)dr["AMOUNT_EXTRA"];
                        ledger.Debit_Credit = DebitCredit.CRD;
                        ledger.Account_ID = (string)drCTU["ACCOUNT_ID"];
                        ledger.Account_ID_Contra = (string)drCTU["EXPENSE_ACCOUNT_ID"];

                        // The same ledger object is then changed for the debit side, so the credit
                        // side is added as ledger.Copy() before that change.
                        ledgerManager.Add(ledger.Copy());

                        ledger.Debit_Credit = DebitCredit.DEB;
                        ledger.Account_ID = (string)drCTU["EXPENSE_ACCOUNT_ID"];
                        ledger.Account_ID_Contra = (string)drCTU["ACCOUNT_ID"];

                        ledgerManager.Add(ledger.Copy());

                    }
                }

            }

            // Writes all removals and additions collected by the manager in one call.
            ledgerManager.Update();

            dt.PrimaryKey = null;
        }

        #endregion

        #region Load other datatable

        /// <summary>
        /// Loads each lookup table only if the DataSet does not have it yet, so repeated calls do
        /// not reload them.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Danh sách Công trình
            if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=" + (int)DataActive.Active);
            }

            //Danh sách tài khoản
            if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=" + (int)DataActive.Active + " AND IS_PARENT=" + Convert.ToInt16(false) + " AND IS_OOB=" + Convert.ToInt16(false));
            }

            //Danh sách tổ chức
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=" + (int)DataActive.Active);
            }

            //Danh sách phí
            if (this.DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=" + (int)DataActive.Active);
            }
            
            //Danh sách khoản mục công trình
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // "0=1" loads the table with its columns but no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }

            // The allocation method list is built in memory; its codes "0", "1" and "2" are the
            // values that Allocate branches on.
            if (this.DataSet.Tables.IndexOf("DM_ALLOCATION_METHOD") < 0)
            {
                DataTable dt = new DataTable("DM_ALLOCATION_METHOD");

                DataColumn dc = new DataColumn("ALLOCATION_METHOD", typeof(string));
                dt.Columns.Add(dc);

                dc = new DataColumn("ALLOCATION_METHOD_NAME", typeof(string));
                dt.Columns.Add(dc);

                DataRow dr = dt.NewRow();
                dr["ALLOCATION_METHOD"] = "0";
                dr["ALLOCATION_METHOD_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_ALLOCATION_METHOD_BY_MONTH");
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["ALLOCATION_METHOD"] = "1";
                dr["ALLOCATION_METHOD_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_ALLOCATION_METHOD_BY_RATE");
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["ALLOCATION_METHOD"] = "2";
                dr["ALLOCATION_METHOD_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_ALLOCATION_METHOD_BY_QUARTER");
                dt.Rows.Add(dr);

                // Marks the built rows Unchanged so that they do not show as pending additions in
                // the DataSet.
                dt.AcceptChanges();

                this.DataSet.Tables.Add(dt);

            }


        }

        /// <summary>
        /// Reloads account, organization, job and expense lookups unconditionally; DM_PR_DETAIL and
        /// DM_ALLOCATION_METHOD are left as they are.
        /// </summary>
        public override void RefreshDm()
        {
            //Danh sách tài khoản
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=" + (int)DataActive.Active + " AND IS_PARENT=" + Convert.ToInt16(false) + " AND IS_OOB=" + Convert.ToInt16(false));

            //Danh sách tổ chức
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=" + (int)DataActive.Active);

            //Danh sách Công trình
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=" + (int)DataActive.Active);

            //Danh sách phí
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=" + (int)DataActive.Active);

        }



        #endregion

        #region Load Fields


        /// <summary>
        /// Declares the TOOL_ALLOCATION columns with their database types; PR_KEY is the only one
        /// declared with the true flag, and it is used as the id field.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_CTU", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_AMOUNT_EXTRA", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALLOCATION_METHOD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALLOCATION_RATE", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ACCOUNT_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENT_MONTH_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENT_MONTH_AMOUNT_EXTRA", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCU_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCU_AMOUNT_EXTRA", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_AMOUNT_EXTRA", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORIG_COST_AMOUNT", DbType.Currency, false));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORIG_COST_AMOUNT_EXTRA", DbType.Currency, false));


            // The six columns computed by CalculateValues, rather than read from TOOL_ALLOCATION,
            // are named in ExcludedFieldList.
            ExcludedFieldList = "CURRENT_MONTH_AMOUNT"
                + ",CURRENT_MONTH_AMOUNT_EXTRA"
                + ",ACCU_AMOUNT"
                + ",ACCU_AMOUNT_EXTRA"
                + ",REMAIN_AMOUNT"
                + ",REMAIN_AMOUNT_EXTRA";

        }

        #endregion

        #region Set Role

        /// <summary>
        /// Links this object to the TOOL_ALLOCATION function for permission checks.
        /// </summary>
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.TOOL_ALLOCATION;

        }

        #endregion

        #region Check Business Rules

        /// <summary>
        /// Runs the base checks, then applies date rules to valid rows and blocks deletions of rows
        /// that have details. Rows that fail IsValidRow are treated as deletions: their PR_KEY is
        /// read from the Original version, the only version a deleted row has.
        /// </summary>
        public override void CheckBusinessRules()
        {
            //This required for check for existing, check add/edit permission
            base.CheckBusinessRules();

            //Check here for other business rules
            int rowIndex = 0;
            foreach(DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    // The date rules apply only when allocation is generated automatically.
                    if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("MANUAL_TOOL_ALLOCATION"))
                    {
                        // For rows added in manual mode, the transaction date must fall before the
                        // start of the original financial year; rowIndex, counted over valid rows
                        // only, points at the offending row.
                        if (dr.RowState == DataRowState.Added)
                        {
                            //Ngày chứng từ không được sau ngày đầu năm tài chính
                            if (IsManual && DateTime.Compare((DateTime)dr["TRAN_DATE"], GARRERIAMain.DayStartOfOrigYear) >= 0)
                            {
                                throw new GARRERIAException(null, "MSG_DATE_CANNOT_BE_AFTER_START_OF_YEAR", TableNameOrig, "TRAN_DATE", rowIndex);
                            }
                        }
                        else
                        {
                            //Ngày chứng từ được sửa thành ngày sau ngày đầu năm tài chính
                            if (DateTime.Compare((DateTime)dr["TRAN_DATE", DataRowVersion.Original], GARRERIAMain.DayStartOfOrigYear) < 0
                                && DateTime.Compare((DateTime)dr["TRAN_DATE"], GARRERIAMain.DayStartOfOrigYear) >= 0)
                            {
                                throw new GARRERIAException(null, "MSG_DATE_CANNOT_BE_AFTER_START_OF_YEAR", TableNameOrig, "TRAN_DATE", rowIndex);
                            }

                        }
                    }

                    rowIndex++;
                }
                else
                {
                    // The query returns 'TRUE' when any detail row references the deleted register
                    // row, and a deletion that still has allocations is then refused.
                    string sql = "SELECT top 1 'TRUE' FROM TOOL_ALLOCATION_DETAIL WHERE FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY");
                    DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(command, "FR_KEY", IdFieldType, dr["PR_KEY", DataRowVersion.Original]);
                    object rs = GARRERIAMain.DbMain.ExecuteScalar(command);
                    if (rs != null && rs != System.DBNull.Value)
                    {
                        throw new GARRERIAException("MSG_ALLOCATION_DETAIL_EXISTS");
                    }
                }
            }

        }

        #endregion

        #region Data change input

        /// <summary>
        /// Used when the current-period amount of the single displayed row (row 0) is edited. It
        /// derives the EXTRA amount from the exchange rate at the period end, writes the allocation
        /// through CreateAllocation, and shifts the accumulated and remaining amounts by the
        /// change.
        /// </summary>
        public void CurrentMonthChanged()
        {
            if (IsValidRow(0))
            {
                DataRow dr = this.DataTable.Rows[0];

                decimal currentMonthAmount = (decimal)dr["CURRENT_MONTH_AMOUNT"];
                decimal currentMonthAmountExtra = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, currentMonthAmount,
                        currentMonthAmount, Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, mDataPeriod.DayEnd));

                this.mTool_Allocation_Detail.DataTable.PrimaryKey = new DataColumn[] { mTool_Allocation_Detail.DataTable.Columns["FR_KEY"] };

                this.mTool_Allocation_Detail.CreateAllocation(this.mDataPeriod, this.DataTable.Rows[0]["PR_KEY"],
                    currentMonthAmount,currentMonthAmountExtra);

                // Added rows have no Original version, so they are skipped. For example, original
                // accumulated 400, original current 100 and new current 150 give accumulated 450
                // and, with cost 1000, remaining 550.
                if (dr.RowState != DataRowState.Added)
                {
                    dr["ACCU_AMOUNT"] = (decimal)dr["ACCU_AMOUNT", DataRowVersion.Original] + (decimal)dr["CURRENT_MONTH_AMOUNT"] - (decimal)dr["CURRENT_MONTH_AMOUNT", DataRowVersion.Original];
                    dr["REMAIN_AMOUNT"] = (decimal)dr["COST_AMOUNT"] - (decimal)dr["ACCU_AMOUNT"];

                    dr["ACCU_AMOUNT_EXTRA"] = (decimal)dr["ACCU_AMOUNT_EXTRA", DataRowVersion.Original] + (decimal)dr["CURRENT_MONTH_AMOUNT_EXTRA"] - (decimal)dr["CURRENT_MONTH_AMOUNT_EXTRA", DataRowVersion.Original];
                    dr["REMAIN_AMOUNT_EXTRA"] = (decimal)dr["COST_AMOUNT_EXTRA"] - (decimal)dr["ACCU_AMOUNT_EXTRA"];
                }

            }

        }

        /// <summary>
        /// Same as CurrentMonthChanged, but takes both the main and EXTRA current amounts as the
        /// user entered them instead of deriving the EXTRA amount.
        /// </summary>
        public void CurrentMonthExtraChanged()
        {
            if (IsValidRow(0))
            {
                DataRow dr = this.DataTable.Rows[0];

                decimal currentMonthAmount = (decimal)dr["CURRENT_MONTH_AMOUNT"];
                decimal currentMonthAmountExtra = (decimal)dr["CURRENT_MONTH_AMOUNT_EXTRA"];

                this.mTool_Allocation_Detail.DataTable.PrimaryKey = new DataColumn[] { mTool_Allocation_Detail.DataTable.Columns["FR_KEY"] };

                this.mTool_Allocation_Detail.CreateAllocation(this.mDataPeriod, this.DataTable.Rows[0]["PR_KEY"],
                    currentMonthAmount,currentMonthAmountExtra);

                if (dr.RowState != DataRowState.Added)
                {
                    dr["ACCU_AMOUNT"] = (decimal)dr["ACCU_AMOUNT", DataRowVersion.Original] + (decimal)dr["CURRENT_MONTH_AMOUNT"] - (decimal)dr["CURRENT_MONTH_AMOUNT", DataRowVersion.Original];
                    dr["REMAIN_AMOUNT"] = (decimal)dr["COST_AMOUNT"] - (decimal)dr["ACCU_AMOUNT"];

                    dr["ACCU_AMOUNT_EXTRA"] = (decimal)dr["ACCU_AMOUNT_EXTRA", DataRowVersion.Original] + (decimal)dr["CURRENT_MONTH_AMOUNT_EXTRA"] - (decimal)dr["CURRENT_MONTH_AMOUNT_EXTRA", DataRowVersion.Original];
                    dr["REMAIN_AMOUNT_EXTRA"] = (decimal)dr["COST_AMOUNT_EXTRA"] - (decimal)dr["ACCU_AMOUNT_EXTRA"];
                }

            }

        }

        /// <summary>
        /// Keeps COST_AMOUNT_EXTRA in step with an edited COST_AMOUNT on row 0, using the exchange
        /// rate at the period end, and commits the edit with EndEdit.
        /// </summary>
        public void ManualAmountChanged()
        {
            if (IsValidRow(0))
            {
                DataRow dr = this.DataTable.Rows[0];
                decimal manualAmount = (decimal)dr["COST_AMOUNT"];

                dr["COST_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, manualAmount,
                        manualAmount, Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, mDataPeriod.DayEnd));

                dr.EndEdit();

            }

        }

        #endregion

        #region Update/Delete

        /// <summary>
        /// Saves the register rows first and then the details; UpdateAllocation also reloads the
        /// data and rebuilds the ledger entries, so every save, including the one in FillData,
        /// reposts the period.
        /// </summary>
        public override void UpdateData()
        {
            DataTable dt = DataTable.Copy();
            base.UpdateData();
            UpdateAllocation(dt);
        }

        /// <summary>
        /// Refuses to delete a register row while any detail row references it by FR_KEY; otherwise
        /// the base delete runs.
        /// </summary>
        public override void DeleteInData(object id)
        {
            string sql = "SELECT top 1 'TRUE' FROM TOOL_ALLOCATION_DETAIL WHERE FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY");
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "FR_KEY", IdFieldType, id);
            object rs = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (rs != null && rs != System.DBNull.Value)
            {
                throw new GARRERIAException("MSG_ALLOCATION_DETAIL_EXISTS");
            }
            else
            {
                base.DeleteInData(id);
            }

        }



        #endregion

        #region AddNew/DeleteRow

        /// <summary>
        /// Add to current row after setting some default needed fields value
        /// </summary>
        /// <returns></returns>
		public override DataRow AddNew()
		{
			// PR_KEY_CTU is set to the row's own PR_KEY, so a manually added row has its own
			// source key in the (PR_KEY_CTU, TRAN_ID) pair that FillData matches on. The
			// organization defaults to the user's.
			DataRow dr = base.AddNew();
			dr["PR_KEY_CTU"] = dr["PR_KEY"];
			dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
			dr.EndEdit();
			return dr;
		}

		#endregion

	}
}
