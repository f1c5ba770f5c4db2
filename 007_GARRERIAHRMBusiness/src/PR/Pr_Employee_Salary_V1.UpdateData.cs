/*
 * Approves edited salary rows and writes them to PR_Employee_Salary, and it also totals leave time
 * per leave type and derives an index range for one employee. UpdateData returns at once when
 * CheckLockSalaly is true. Otherwise it turns each edited Unapproved row of the bound DataTable
 * into Approved and copies it into a table shaped like PR_Employee_Increment_Salary. It then sends
 * that table with an insert-or-update statement, with connection encryption off only around that
 * call. On failure it sets edited rows back to Unapproved, logs and rethrows; on success it
 * accepts every change in the DataSet. CheckLockLeaveDay fills the caller's leave list from the
 * DataSet's AdDbParam table, and UpdateEmployeeColumn passes a range built from one salary row to
 * UpdateColumnIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        /// <summary>
        /// Returns true when at least one non-deleted AdDbParam row belongs to login_id, and sets
        /// Leave_Num_Day on each leave_reason to the summed REALTIME of that employee's rows whose
        /// WORKING_DATE falls between fromdate and todate inclusive. The list items are changed in
        /// place, so the caller reads the totals from the same objects it passed in.
        /// </summary>
        private bool CheckLockLeaveDay(string login_id, DateTime fromdate, DateTime todate, ref List<leave_reason> leave_type)
        {
            // Running total of REALTIME over every in-range row of the employee, counted whether
            // or not the row's leave code matched an entry in leave_type.
            decimal typeOfLeaveConfigured = 0;
            bool bIsReturn = false;
            // Zeroing first makes the totals belong to this call only; without it, a second call
            // for another employee or period would add onto the previous totals.
            foreach (var leaveType in leave_type)
            {
                leaveType.Leave_Num_Day = 0;
            }
            // The scan assumes rows are grouped by employee: once a matching row has been seen,
            // the first later row that is deleted or belongs to someone else ends the loop, so
            // matching rows after that point are never counted.
            foreach (DataRow datarow in base.DataSet.Tables[NameTable.AdDbParam].Rows) // check time for each day.
            {
                if (datarow.RowState != DataRowState.Deleted)
                {
                    if (datarow[At_Attendance_Emp_Daily_FieldName.EMPLOYEE_ID].ToString() == login_id)
                    {
                        // Set before the date filter, so an employee whose rows all fall outside
                        // the period still returns true with every total left at zero.
                        bIsReturn = true;
                        // CompareTo includes time of day, so both bounds are inclusive only to the
                        // tick: with todate at midnight, a row stamped later that same day is
                        // skipped.
                        if (Convert.ToDateTime(datarow[At_Attendance_Emp_Daily_FieldName.WORKING_DATE]).CompareTo(fromdate) < 0 || Convert.ToDateTime(datarow[At_Attendance_Emp_Daily_FieldName.WORKING_DATE]).CompareTo(todate) > 0)
                        {
                            continue;
                        }
                        foreach (var leaveType in leave_type) // update time into special leave type
                        {
                            // Leave_ID is compared as a string with SPECIALLEAVE_CODE; the break
                            // means only the first list entry with that ID receives the time, and
                            // a code with no matching entry adds nothing to the list.
                            if (leaveType.Leave_ID == datarow[At_shift_Group_FieldName.SPECIALLEAVE_CODE].ToString())
                            {
                                // Example: two in-range rows with code X and REALTIME 4 and 8
                                // leave the X entry at 12.
                                leaveType.Leave_Num_Day = leaveType.Leave_Num_Day + Convert.ToDecimal(datarow[At_shift_Group_FieldName.REALTIME]);
                                break;
                            }
                        }
                        typeOfLeaveConfigured = typeOfLeaveConfigured + Convert.ToDecimal(datarow[At_shift_Group_FieldName.REALTIME]); // time leave
                        // Skips the break test below, so a matching row never ends the scan, even
                        // one outside the date range.
                        continue;
                    }
                }
                // Reached only for deleted rows and rows of other employees; before the first
                // match these are passed over, and after it they stop the loop.
                if (bIsReturn)
                {
                    break;
                }
            }

            return bIsReturn;
        }

        /// <summary>
        /// Marks edited Unapproved rows as Approved and upserts them through one database call. If
        /// that call fails or reports an error message, it restores the Unapproved status and
        /// passes the exception to the caller.
        /// </summary>
        public override void UpdateData()
        {
            // When CheckLockSalaly is true, nothing is stamped, sent or accepted, and pending
            // edits stay as they are.
            if (CheckLockSalaly())
            {
                return;
            }

            // Called before the row scan reads RowState, because only rows already marked Modified
            // are picked up below.
            this.EndEdit();
            CheckBusinessRules();

            // One server timestamp is taken for the whole batch, so every row approved in this
            // call carries the same Updated_Date.
            DateTime now = Functions.GetDateTimeServer(GARRERIAMain);
            string strSql = @"
                SELECT
                     Employee_ID
                     , Name
                     , Account_number
                     , Salary
                     , Work_Time_standard_ID
                     , Increment
                     , Reason
                     , Status
                     , [Updated_By]
                     , [Updated_Date]
                     , [Rounded]
                FROM
                     PR_Employee_Increment_Salary";

            // bat dau lock salary
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // tb provides the column set for the copy below. Every column name it has must also
            // exist in base.DataTable, or the indexer throws and nothing is sent.
            DataTable tb = this.GARRERIAMain.DbMain.LoadDataTable(cmd, this.TableName);
            // Only Modified rows are handled; Added, Deleted and Unchanged rows are passed over,
            // whatever their Status.
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Modified)
                {
                    continue;
                }
                // Rows that are Modified but already have another Status are left alone here.
                // Convert.ToInt16 throws if Status is DBNull.
                if (Convert.ToInt16(row["Status"]) == (int)Enums.Status.Unapproved)
                {
                    row["Updated_Date"] = now;
                    // Updated_By receives the same member that is bound to Month_ID for the
                    // database call below.
                    row["Updated_By"] = ccd81998fac977bfa9093a775821c36d3;
                    row["Status"] = Enums.Status.Approved;
                    row.EndEdit();

                    // The copy takes tb's columns by name from the approved row, after its new
                    // Status, Updated_By and Updated_Date were set.
                    DataRow lockUpRow = tb.NewRow();
                    foreach (DataColumn column in tb.Columns)
                    {
                        lockUpRow[column.ColumnName] = row[column.ColumnName];
                    }
                    lockUpRow.EndEdit();
                    tb.Rows.Add(lockUpRow);
                }
            }

            try
            {
                // If tb ends up empty, no statement runs, encryption is never switched, and the
                // DataSet keeps its pending changes, including the new Approved statuses.
                if (tb.Rows.Count > 0)
                {
                    // Encryption is turned off only for this call; the finally block turns it back
                    // on for every exit from the try, including the case where tb was empty.
                    GARRERIAMain.SetConnectionEncryption(false);
                    // For each Employee_ID and Month_ID pair, the statement inserts a row when
                    // none exists and otherwise updates the existing row. LOCK_DATE is set from
                    // the database server's GETDATE rather than from the now value read above.
                    strSql = @"
                        IF((select count(Employee_ID) from PR_Employee_Salary where Employee_ID = @Employee_ID AND Month_ID = @Month_ID) = 0)
								INSERT INTO dbo.PR_Employee_Salary(
									Employee_ID
									, Month_ID
									, WorkDayFromWorkMachine
									, PayDayCalculatedFromTimesheet
									, PayDayCalculatedFromWorkingHour
									, PayDayStandard
									, Account_number
									, Salary
									, WorkingTimeCalculatedFromWorkingHour
									, WorkingTimeStandard
									, Salary_Base
									, Salary_Actual
									, BaseRate
									, Clear_Operation
									, Over_Time
									, Current_Entertaiment_Expense
									, Other_Entertaiment_Expense
									, Branch_Number
									, TAX
									, Tax_Number
									, [Union]
									, Approved_by
									, Approved_Date
									, Created_By
									, Created_DateTime
									, Updated_By
									, Updated_DateTime
									, [Status]
									, EmployeeType
									, PayDayStandardForBHXH
									, Note
									, TaxPayer
									, WorkingTimeActual
									, Deducting_Personal_Deduction_Tax
									, TaxIncome_AccActual
									, TaxActual
									, TaxIncome_Acc
									, VariableIncome
									, CommitedIncome
									, PaymentAmount
									, Organization
									, SALARY_AMOUNT
									, SPECIAL_ENTERTAIMENT_AMOUNT
									, TOTALAMOUNT
									, AMOUNTUPDATE
									, TOTAL_SALARY
									, PERSONAL_DEDUCTION
									, SOCIAL_INSURANCE
									, HEALTH_INSURANCE
									, SOCIAL_AMOUNT
									, HEALTH_AMOUNT
									, UNEMPLOYMENT_INSURANCE
									, TAX_AMOUNT
									, UNEMPLOYMENT_AMOUNT
									, NET_AMOUNT
									, HOUSENO
									, CITY_ID
									, DISTRICT_ID
									, WARD_ID
									, ResidentAddress
									, COUNTRY_ID
									, Bank_Branch_Name
									, Bank_Name
									, IS_RESIDENT
									, TAXARISING
									, LEAVE_CAL_AMOUNT
									, SPECIALLEAVE_AMOUNT
									, SPECIALLEAVE_STANDARD_AMOUNT
									, ALLOWANCE_REMITTANCE_AMOUNT
									, DEDUCTIONS_REMITTANCE_AMOUNT
									, ALLOWANCE_SOCIAL_AMOUNT
									, DEDUCTIONS_SOCIAL_AMOUNT
									, ALLOWANCE_HEALTH_AMOUNT
									, DEDUCTIONS_HEALTH_AMOUNT
									, ALLOWANCE_ADMIN_CARES_AMOUNT
									, PAYINADVANCE_AMOUNT
									, PAYINADVANCE_PAID_AMOUNT
									, RECONCILIATION_PAYINADVANCE_AMOUNT
									, OTHER_DEDUCTION_AMOUNT
									, ADJUST_TEMPORARY_SALARY
									, ALLOWANCE_REAL_SALARY
									, ALLOWANCE_REMITTANCE_AMOUNT_OLD
									, UNEMPLOYMENT_AMOUNT_COMPANY
									, UNEMPLOYMENT_AMOUNT_OLD
									, UNEMPLOYMENT_RATE
									, ALLOWANCE_PIT_AMOUNT
									, ALLOWANCE_UNEMPLOYMENT_AMOUNT
									, ALLOWANCE_UNEMPLOYMENT_AMOUNT_OLD
									, REPORT_INSURANCE_MONTH
									, TAX_AMOUNT_NOT_REPORT
									, REAL_SALARY_UP
									, REAL_SALARY_DOWN
									, REAL_HAND_SALARY
									, HAS_ISSUED_INSURANCE_BOOK
									, BENEFIT_OF_WORK_PLACE
									, PUNISH_NOTICE 
									, SALARY_YEAR_SENIORITY_AMOUNT
									, SALARY_YEAR_AMOUNT
									, SALARY_SENIORITY_AMOUNT
									, BASIC_SALARY_AMOUNT
									, ALLOWANCE_SALARY_TERM_AMOUNT
									, PAYINADVANCE_STANDARD_AMOUNT
									, PAYINADVANCE_REAL_AMOUNT
									, SOCIALINSURANCE_NOTPIT_AMOUNT
									, HEALTHINSURANCE_NOTPIT_AMOUNT
									, TOTAL_DEDUCTIONS_SALARY_AMOUNT
									, NET_AMOUNT_REAL
									, SOCIAL_AMOUNT_COMPANY
									, HEALTH_AMOUNT_COMPANY
									, SOCIAL_AMOUNT_DON_COMPANY
									, HEALTH_AMOUNT_DON_COMPANY
									, HEALTH_AMOUNT_COMPANY_LAW
									, LOCK_ROW
									, LOCK_DATE
								)
								VALUES (
								      @Employee_ID
									, @Month_ID
									, @WorkDayFromWorkMachine
									, @PayDayCalculatedFromTimesheet
									, @PayDayCalculatedFromWorkingHour
									, @PayDayStandard
									, @Account_number
									, @Salary
									, @WorkingTimeCalculatedFromWorkingHour
									, @WorkingTimeStandard
									, @Salary_Base
									, @Salary_Actual
									, @BaseRate
									, @Clear_Operation
									, @Over_Time
									, @Current_Entertaiment_Expense
									, @Other_Entertaiment_Expense
									, @Branch_Number
									, @TAX
									, @Tax_Number
									, @Union
									, @Approved_by
									, @Approved_Date
									, @Created_By
									, @Created_DateTime
									, @Updated_By
									, @Updated_DateTime
									, @Status
									, @EmployeeType
									, @PayDayStandardForBHXH
									, @Note
									, @TaxPayer
									, @WorkingTimeActual
									, @Deducting_Personal_Deduction_Tax
									, @TaxIncome_AccActual
									, @TaxActual
									, @TaxIncome_Acc
									, @VariableIncome
									, @CommitedIncome
									, @PaymentAmount
									, @Organization
									, @SALARY_AMOUNT
									, @SPECIAL_ENTERTAIMENT_AMOUNT
									, @TOTALAMOUNT
									, @AMOUNTUPDATE
									, @TOTAL_SALARY
									, @PERSONAL_DEDUCTION
									, @SOCIAL_INSURANCE
									, @HEALTH_INSURANCE
									, @SOCIAL_AMOUNT
									, @HEALTH_AMOUNT
									, @UNEMPLOYMENT_INSURANCE
									, @TAX_AMOUNT
									, @UNEMPLOYMENT_AMOUNT
									, @NET_AMOUNT
									, @HOUSENO
									, @CITY_ID
									, @DISTRICT_ID
									, @WARD_ID
									, @ResidentAddress
									, @COUNTRY_ID
									, @Bank_Branch_Name
									, @Bank_Name
									, @IS_RESIDENT
									, @TAXARISING
									, @LEAVE_CAL_AMOUNT
									, @SPECIALLEAVE_AMOUNT
									, @SPECIALLEAVE_STANDARD_AMOUNT
									, @ALLOWANCE_REMITTANCE_AMOUNT
									, @DEDUCTIONS_REMITTANCE_AMOUNT
									, @ALLOWANCE_SOCIAL_AMOUNT
									, @DEDUCTIONS_SOCIAL_AMOUNT
									, @ALLOWANCE_HEALTH_AMOUNT
									, @DEDUCTIONS_HEALTH_AMOUNT
									, @ALLOWANCE_ADMIN_CARES_AMOUNT
									, @PAYINADVANCE_AMOUNT
									, @PAYINADVANCE_PAID_AMOUNT
									, @RECONCILIATION_PAYINADVANCE_AMOUNT
									, @OTHER_DEDUCTION_AMOUNT
									, @ADJUST_TEMPORARY_SALARY
									, @ALLOWANCE_REAL_SALARY
									, @ALLOWANCE_REMITTANCE_AMOUNT_OLD
									, @UNEMPLOYMENT_AMOUNT_COMPANY
									, @UNEMPLOYMENT_AMOUNT_OLD
									, @UNEMPLOYMENT_RATE
									, @ALLOWANCE_PIT_AMOUNT
									, @ALLOWANCE_UNEMPLOYMENT_AMOUNT
									, @ALLOWANCE_UNEMPLOYMENT_AMOUNT_OLD
									, @REPORT_INSURANCE_MONTH
									, @TAX_AMOUNT_NOT_REPORT
									, @REAL_SALARY_UP
									, @REAL_SALARY_DOWN
									, @REAL_HAND_SALARY
									, @HAS_ISSUED_INSURANCE_BOOK
									, @BENEFIT_OF_WORK_PLACE
									, @PUNISH_NOTICE 
									, @SALARY_YEAR_SENIORITY_AMOUNT
									, @SALARY_YEAR_AMOUNT
									, @SALARY_SENIORITY_AMOUNT
									, @BASIC_SALARY_AMOUNT
									, @ALLOWANCE_SALARY_TERM_AMOUNT
									, @PAYINADVANCE_STANDARD_AMOUNT
									, @PAYINADVANCE_REAL_AMOUNT
									, @SOCIALINSURANCE_NOTPIT_AMOUNT 
									, @HEALTHINSURANCE_NOTPIT_AMOUNT
									, @TOTAL_DEDUCTIONS_SALARY_AMOUNT
									, @NET_AMOUNT_REAL      
									, @SOCIAL_AMOUNT_COMPANY
									, @HEALTH_AMOUNT_COMPANY
									, @SOCIAL_AMOUNT_DON_COMPANY
									, @HEALTH_AMOUNT_DON_COMPANY
									, @HEALTH_AMOUNT_COMPANY_LAW
									, @LOCK_ROW
									, GETDATE()
								)
						ELSE
							UPDATE 
								dbo.PR_Employee_Salary
							SET
									WorkDayFromWorkMachine = @WorkDayFromWorkMachine,
									PayDayCalculatedFromTimesheet =  @PayDayCalculatedFromTimesheet,
									PayDayCalculatedFromWorkingHour =  @PayDayCalculatedFromWorkingHour,
									PayDayStandard =  @PayDayStandard,
									Account_number =  @Account_number,
									Salary =  @Salary,
									WorkingTimeCalculatedFromWorkingHour =  @WorkingTimeCalculatedFromWorkingHour,
									WorkingTimeStandard =  @WorkingTimeStandard,
									Salary_Base =  @Salary_Base,
									Salary_Actual =  @Salary_Actual,
									BaseRate =  @BaseRate,
									Clear_Operation =  @Clear_Operation,
									Over_Time =  @Over_Time,
									Current_Entertaiment_Expense =  @Current_Entertaiment_Expense,
									Other_Entertaiment_Expense =  @Other_Entertaiment_Expense,
									Branch_Number =  @Branch_Number,
									TAX =  @TAX,
									Tax_Number =  @Tax_Number ,
									[Union] =  @Union,
									Approved_by =  @Approved_by,
									Approved_Date =  @Approved_Date,
									Created_By =  @Created_By,
									Created_DateTime =  @Created_DateTime,
									Updated_By =  @Updated_By,
									Updated_DateTime =  @Updated_DateTime,
									[Status] =  @Status,
									EmployeeType =  @EmployeeType,
									PayDayStandardForBHXH =  @PayDayStandardForBHXH,
									Note =  @Note,
									TaxPayer =  @TaxPayer ,
									WorkingTimeActual =  @WorkingTimeActual,
									Deducting_Personal_Deduction_Tax =  @Deducting_Personal_Deduction_Tax,
									TaxIncome_AccActual =  @TaxIncome_AccActual,
									TaxActual =  @TaxActual,
									TaxIncome_Acc =  @TaxIncome_Acc,
									VariableIncome =  @VariableIncome,
									CommitedIncome =  @CommitedIncome,
									PaymentAmount =  @PaymentAmount,
									Organization =  @Organization,
									SALARY_AMOUNT =  @SALARY_AMOUNT,
									SPECIAL_ENTERTAIMENT_AMOUNT =  @SPECIAL_ENTERTAIMENT_AMOUNT,
									TOTALAMOUNT =  @TOTALAMOUNT,
									AMOUNTUPDATE =  @AMOUNTUPDATE,
									TOTAL_SALARY =  @TOTAL_SALARY,
									PERSONAL_DEDUCTION =  @PERSONAL_DEDUCTION,
									SOCIAL_INSURANCE =  @SOCIAL_INSURANCE,
									HEALTH_INSURANCE =  @HEALTH_INSURANCE,
									SOCIAL_AMOUNT =  @SOCIAL_AMOUNT,
									HEALTH_AMOUNT =  @HEALTH_AMOUNT,
									UNEMPLOYMENT_INSURANCE =  @UNEMPLOYMENT_INSURANCE,
									TAX_AMOUNT =  @TAX_AMOUNT,
									UNEMPLOYMENT_AMOUNT =  @UNEMPLOYMENT_AMOUNT,
									NET_AMOUNT =  @NET_AMOUNT,
									HOUSENO =  @HOUSENO,
									CITY_ID =  @CITY_ID,
									DISTRICT_ID =  @DISTRICT_ID,
									WARD_ID =  @WARD_ID,
									ResidentAddress =  @ResidentAddress,
									COUNTRY_ID =  @COUNTRY_ID,
									Bank_Branch_Name =  @Bank_Branch_Name,
									Bank_Name =  @Bank_Name,
									IS_RESIDENT =  @IS_RESIDENT,
									TAXARISING =  @TAXARISING,
									LEAVE_CAL_AMOUNT =  @LEAVE_CAL_AMOUNT,
									SPECIALLEAVE_AMOUNT =  @SPECIALLEAVE_AMOUNT,
									SPECIALLEAVE_STANDARD_AMOUNT =  @SPECIALLEAVE_STANDARD_AMOUNT,
									ALLOWANCE_REMITTANCE_AMOUNT =  @ALLOWANCE_REMITTANCE_AMOUNT,
									DEDUCTIONS_REMITTANCE_AMOUNT =  @DEDUCTIONS_REMITTANCE_AMOUNT,
									ALLOWANCE_SOCIAL_AMOUNT =  @ALLOWANCE_SOCIAL_AMOUNT,
									DEDUCTIONS_SOCIAL_AMOUNT =  @DEDUCTIONS_SOCIAL_AMOUNT,
									ALLOWANCE_HEALTH_AMOUNT =  @ALLOWANCE_HEALTH_AMOUNT,
									DEDUCTIONS_HEALTH_AMOUNT =  @DEDUCTIONS_HEALTH_AMOUNT,
									ALLOWANCE_ADMIN_CARES_AMOUNT =  @ALLOWANCE_ADMIN_CARES_AMOUNT,
									PAYINADVANCE_AMOUNT =  @PAYINADVANCE_AMOUNT,
									PAYINADVANCE_PAID_AMOUNT =  @PAYINADVANCE_PAID_AMOUNT,
									RECONCILIATION_PAYINADVANCE_AMOUNT =  @RECONCILIATION_PAYINADVANCE_AMOUNT,
									OTHER_DEDUCTION_AMOUNT =  @OTHER_DEDUCTION_AMOUNT,
									ADJUST_TEMPORARY_SALARY =  @ADJUST_TEMPORARY_SALARY,
									ALLOWANCE_REAL_SALARY =  @ALLOWANCE_REAL_SALARY,
									ALLOWANCE_REMITTANCE_AMOUNT_OLD =  @ALLOWANCE_REMITTANCE_AMOUNT_OLD,
									UNEMPLOYMENT_AMOUNT_COMPANY =  @UNEMPLOYMENT_AMOUNT_COMPANY,
									UNEMPLOYMENT_AMOUNT_OLD =  @UNEMPLOYMENT_AMOUNT_OLD,
									UNEMPLOYMENT_RATE =  @UNEMPLOYMENT_RATE,
									ALLOWANCE_PIT_AMOUNT =  @ALLOWANCE_PIT_AMOUNT,
									ALLOWANCE_UNEMPLOYMENT_AMOUNT =  @ALLOWANCE_UNEMPLOYMENT_AMOUNT,
									ALLOWANCE_UNEMPLOYMENT_AMOUNT_OLD =  @ALLOWANCE_UNEMPLOYMENT_AMOUNT_OLD,
									REPORT_INSURANCE_MONTH =  @REPORT_INSURANCE_MONTH,
									TAX_AMOUNT_NOT_REPORT =  @TAX_AMOUNT_NOT_REPORT,
									REAL_SALARY_UP =  @REAL_SALARY_UP,
									REAL_SALARY_DOWN =  @REAL_SALARY_DOWN,
									REAL_HAND_SALARY =  @REAL_HAND_SALARY,
									HAS_ISSUED_INSURANCE_BOOK =  @HAS_ISSUED_INSURANCE_BOOK,
									BENEFIT_OF_WORK_PLACE =  @BENEFIT_OF_WORK_PLACE,
									PUNISH_NOTICE = @PUNISH_NOTICE,
									SALARY_YEAR_SENIORITY_AMOUNT = @SALARY_YEAR_SENIORITY_AMOUNT,
									SALARY_YEAR_AMOUNT = @SALARY_YEAR_AMOUNT,
									SALARY_SENIORITY_AMOUNT = @SALARY_SENIORITY_AMOUNT,
									BASIC_SALARY_AMOUNT = @BASIC_SALARY_AMOUNT,
									ALLOWANCE_SALARY_TERM_AMOUNT = @ALLOWANCE_SALARY_TERM_AMOUNT,
									PAYINADVANCE_STANDARD_AMOUNT   = @PAYINADVANCE_STANDARD_AMOUNT,
									PAYINADVANCE_REAL_AMOUNT = @PAYINADVANCE_REAL_AMOUNT,
									SOCIALINSURANCE_NOTPIT_AMOUNT = @SOCIALINSURANCE_NOTPIT_AMOUNT,
									HEALTHINSURANCE_NOTPIT_AMOUNT = @HEALTHINSURANCE_NOTPIT_AMOUNT,
									TOTAL_DEDUCTIONS_SALARY_AMOUNT  = @TOTAL_DEDUCTIONS_SALARY_AMOUNT,
									NET_AMOUNT_REAL = @NET_AMOUNT_REAL   ,
									SOCIAL_AMOUNT_COMPANY = @SOCIAL_AMOUNT_COMPANY,
									HEALTH_AMOUNT_COMPANY = @HEALTH_AMOUNT_COMPANY,
									SOCIAL_AMOUNT_DON_COMPANY = @SOCIAL_AMOUNT_DON_COMPANY,
									HEALTH_AMOUNT_DON_COMPANY = @HEALTH_AMOUNT_DON_COMPANY,
									HEALTH_AMOUNT_COMPANY_LAW = @HEALTH_AMOUNT_COMPANY_LAW,
									LOCK_ROW = @LOCK_ROW,
									LOCK_DATE = GETDATE()
							WHERE
								Employee_ID = @Employee_ID AND Month_ID = @Month_ID
                        ";
                    // The command is rebuilt here so the earlier select text and its parameters
                    // are not reused.
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    cmd.CommandType = CommandType.Text;
                    // tb is attached whole as one structured (table-valued) parameter instead of
                    // one parameter set per row.
                    int parameter = cmd.Parameters.Add(new SqlParameter("@TABLE", tb) { SqlDbType = SqlDbType.Structured });
                    // Employee_ID is bound to the logged-in user's ID, not to the rows being
                    // approved.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Employee_Salary_FieldName.EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.UserID);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Employee_Salary_FieldName.MONTH_ID, DbType.String, ccd81998fac977bfa9093a775821c36d3);
                    // Output buffer of 4000 characters for an error message returned by the
                    // statement.
                    this.GARRERIAMain.DbMain.AddOutParameter(cmd, "@ErrMsg", DbType.String, 4000);
                    int iRowEffect = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    // A NULL output becomes an empty string through DBNull.ToString, so it counts
                    // as success.
                    string sMessage = cmd.Parameters["@ErrMsg"].Value.ToString();
                    // A non-empty message is turned into an exception so the catch block below can
                    // restore the statuses before the caller sees the error.
                    if (sMessage != string.Empty)
                    {
                        throw new Exception("Error: " + sMessage);
                    }
                    // Accepting changes marks every row Unchanged, so a later call will not resend
                    // these rows and the catch block could no longer find them as Modified.
                    base.DataSet.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                // Every row still Modified is set to Unapproved, whatever Status it had before the
                // approval loop, so the grid no longer shows rows as approved that were not saved.
                foreach (DataRow dr in base.DataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Modified)
                    {
                        dr["Status"] = Enums.Status.Unapproved;
                        dr.EndEdit();
                    }
                }

                // Logged under a fixed tag and then rethrown, so the caller still receives the
                // failure after the rollback of statuses.
                ExceptionManager.SaveLogError("PR_Employee_Salary_V1 - UpdateData", ex);
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so later callers get encryption back on.
                this.GARRERIAMain.SetConnectionEncryption(true);
            }
        }

        /// <summary>
        /// Looks up one employee's salary row and passes UpdateColumnIndex a start and end value
        /// built from two of its columns. An unknown employee_id does nothing.
        /// </summary>
        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum)
        {
            try
            {
                // Both stay zero and are not used when no row is found.
                Int32 iCCD_ID = 0;
                Int32 iHCC_ID = 0;
                // Rows.Find searches by primary key using employee_id alone, so the
                // PR_Employee_Salary table needs a one-column primary key set, or Find throws.
                DataRow row = base.DataSet.Tables["PR_Employee_Salary"].Rows.Find(new object[] { employee_id });
                // A missing employee is not an error; the method simply returns without calling
                // UpdateColumnIndex.
                if (row != null)
                {
                    iCCD_ID = Convert.ToInt32(row["Pay_Day_Standard_ForBHXH"]);
                    // The end value spans Leave_Cal_Number consecutive values from the start.
                    // Example: a start of 22 and a Leave_Cal_Number of 3 give 22 through 24.
                    // DBNull in either column makes Convert.ToInt32 throw.
                    iHCC_ID = Convert.ToInt32(row["Pay_Day_Standard_ForBHXH"]) + Convert.ToInt32(row["Leave_Cal_Number"]) - 1;
                    UpdateColumnIndex(column_name, iCCD_ID, iHCC_ID);
                }
            }
            catch (Exception ex)
            {
                // Lookup and conversion exceptions go straight to the caller, and
                // UpdateColumnIndex is then not called.
                throw ex;
            }
        }
    }
}
