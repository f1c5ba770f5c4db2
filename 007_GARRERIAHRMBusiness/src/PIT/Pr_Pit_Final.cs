/*
 * Builds and stores one row of yearly tax figures per employee in tblPr_Pit_Final, kept in this
 * object's DataSet and saved through the base class's UpdateData. The constructor loads rows for
 * the year, or every stored row when the year is 2020 or earlier, and the column list. CreateData
 * then replaces them with one row per employee from the year's employee list, GetDataSalary copies
 * salary, insurance, donation, withheld tax and dependent figures onto those rows by employee_id,
 * and CalculatePit derives taxable income and payable, overpaid or additional tax. The steps share
 * the _dayStart/_dayEnd period and the employee_id key. GetDataSalary's fallback branch also needs
 * DmEmployee loaded by LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Final : ObjectBase
    {
        /// <summary>
        /// Year the rows belong to. LoadData filters on it and, above 2020, derives the period from
        /// it; CreateData writes it into year_data and starts its query at January 1 of it.
        /// </summary>
        private short _yearData;
        /// <summary>
        /// Start of the period used by the salary and dependent queries. It stays at today's date
        /// unless LoadData runs with a year above 2020 or Day_Start sets it.
        /// </summary>
        private DateTime _dayStart = DateTime.Today;
        /// <summary>
        /// End of the period, used as the upper bound of every query and of the month counts in
        /// CreateData; it is set the same way as _dayStart.
        /// </summary>
        private DateTime _dayEnd = DateTime.Today;

        // Constructor
        public Pr_Pit_Final(GARRERIAMain ftsmain, short yeardata)
            : base(ftsmain, "tblPr_Pit_Final")
        {
            // _yearData has to be set before LoadData, which reads it to choose the filter and the
            // period.
            _yearData = yeardata;
            LoadData();
            LoadFields();
        }


        /// <summary>
        /// Changing the period here reloads nothing; it only affects the queries and row values of
        /// later CreateData, GetDataSalary and GetNumGetNumberPerson_Reduction calls.
        /// </summary>
        public DateTime Day_Start
        {
            get { return _dayStart; }
            set { _dayStart = value; }
        }

        public DateTime Day_End
        {
            get { return _dayEnd; }
            set { _dayEnd = value; }
        }

        /// <summary>
        /// Setting YearData neither reloads rows nor recomputes the period; LoadData has to be
        /// called again for that.
        /// </summary>
        public short YearData
        {
            get { return _yearData; }
            set { _yearData = value; }
        }

        /// <summary>
        /// Registers the metadata of each column of tblPr_Pit_Final with the field manager, with
        /// the DbType used for it. id and employee_id are the only two passed the extra true
        /// argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "year_data", DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "department_id", DbType.Guid));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "currency_id", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_start", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_end", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "co_id", DbType.Guid));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "position_id", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "csbh_id", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "month_from", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "month_to", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_name", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tax_code", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "identity_no", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "position_code", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "position_name", DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "salary_total", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dependents_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "non_taxable_amount", DbType.Decimal));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "num_attendance_day", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "num_salary_day", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "position_JobDescription_id", DbType.Decimal));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "num_dependent_person", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "self_reduction_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "insurance_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dependent_reduction_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "total_reduction_amount", DbType.Decimal));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "donate_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nb_renbevan", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pension_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "other_reduction_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "exempt_amount", DbType.Decimal));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "taxablePIT", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "remain_taxablePIT", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "total_taxablePIT", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "deducted_tax_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "payable_tax_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "overpaid_tax_amount", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "additional_tax_amount", DbType.Decimal));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modify_date", DbType.DateTime));

            // employee_name is filled in by CreateData from the employee list but is named here in
            // ExcludedFieldList.
            this.ExcludedFieldList = "employee_name";
        }

        /// <summary>
        /// Reloads DataTable for the year. For years above 2020 it also sets the period to this
        /// year's copy of the application's current-year start and end month and day.
        /// </summary>
        public override void LoadData()
        {
            string sSql = string.Empty;
            DbCommand dbCommand = null;

            if (_yearData > 2020)
            {
                // Example: for year 2023 with a current-year start of 1 April, _dayStart becomes
                // 2023-04-01. A 29 February end day would make the DateTime constructor throw in a
                // non-leap year.
                _dayStart = new DateTime((int)_yearData, GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day);
                _dayEnd = new DateTime((int)_yearData, GARRERIAMain.DayEndOfCurrentYear.Month, GARRERIAMain.DayEndOfCurrentYear.Day);
                // The year is passed as a named parameter built by BuildParameterName instead of
                // being formatted into the text; the trailing empty {2} adds nothing to the
                // statement.
                sSql = string.Format("{0} Where ([year_data] ={1}) {2}", this.CommandSelect, this.GARRERIAMain.BuildParameterName("year_data"), "");

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "year_data", DbType.Int32, _yearData);
            }
            else
            {

                // For years of 2020 or earlier, including 0, the select has no filter, so every
                // stored row is loaded and the period keeps its current values.
                sSql = string.Format("{0}", this.CommandSelect);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            }

            if (this.DataTable != null)
            {
                // Clearing first keeps LoadDataSet from adding the new result to rows left over
                // from an earlier load.
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            // DataTable is rebound to the DataSet's table of the same name, so both refer to what
            // LoadDataSet filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Filters on id -1 to get the table's columns, with rows only if some carry that id, then
        /// makes sure DmEmployee is present.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sSql = string.Format(@"{0} Where [id] = -1 {1}", this.CommandSelect, "");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql); ;

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // DmEmployee is loaded only once per DataSet; later calls keep the existing copy, and
            // RefreshDm is the call that reloads it.
            if (this.DataSet.Tables.IndexOf("DmEmployee") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DmEmployee", "Command.Select.Dm.Employee", "EmployeeTableMapping");
                DataTable tbl = this.DataSet.Tables["DmEmployee"];
                DataColumn[] cols = new DataColumn[1];
                cols[0] = this.DataSet.Tables["DmEmployee"].Columns["employee_id"];
                // The primary key on employee_id is what lets Rows.Find in IncomeTotalGross and
                // IncomeTotalPaid work; without a key Find throws.
                tbl.PrimaryKey = cols;
            }
        }
        /// <summary>
        /// Reloads DmEmployee on every call, unlike LoadOtherDm, which skips the load when the
        /// table already exists.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dmEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DmEmployee", "Command.Select.Dm.Employee", "EmployeeTableMapping");
        }


        /// <summary>
        /// Finds a DmEmployee row by its employee_id key using the given string and returns that
        /// row's income_totalGross flag, or false when none matches. GetDataSalary passes salary
        /// column names here, so the result depends on DmEmployee having rows keyed by those names.
        /// </summary>
        private bool IncomeTotalGross(string filter)
        {
            DataRow existRow = this.DataSet.Tables["DmEmployee"].Rows.Find(filter);

            if (existRow != null)
            {
                // A DBNull flag makes Convert.ToBoolean throw InvalidCastException instead of
                // returning false.
                return Convert.ToBoolean(existRow["income_totalGross"]);
            }

            return false;
        }

        /// <summary>
        /// Same lookup as IncomeTotalGross, but it returns the income_totalRevenue flag.
        /// GetDataSalary asks it only about columns that IncomeTotalGross rejected.
        /// </summary>
        private bool IncomeTotalPaid(string filter)
        {
            DataRow existRow = this.DataSet.Tables["DmEmployee"].Rows.Find(filter);

            if (existRow != null)
            {
                return Convert.ToBoolean(existRow["income_totalRevenue"]);
            }

            return false;
        }


        /// <summary>
        /// Loads the employee's contract rows up to day_end and returns the month count from the
        /// first row whose apply_since_day month is not after day_end's month. If every row gives a
        /// negative count, the last negative value is returned; with no rows the result is 0.
        /// </summary>
        public decimal GetMonthByContract(string employee_id, DateTime day_end)
        {
            DateTime dtday = DateTime.Today;
            decimal ret = 0;

            // The command text is assembled from named fragments and parameter names in this
            // order, and the two parameters added below must match the names built here.
            string[] strSql = {"Command.Select.Hre.ShowMonthByContract",
                               GARRERIAMain.BuildParameterName("employee_id"),
                               "in_tblHre_Co_Contract_AppendixContract",
                               GARRERIAMain.BuildParameterName("day_end"),
                               "in_tblHre_Co_Contract_BaseSalary"
            };

            string sSql = GARRERIAMain.CommandManager.CombineCommandTextFromList(strSql);

            if (DataSet.Tables.IndexOf("dtbEmployeeHreContract") >= 0)
            {
                // The scratch table is cleared so the previous employee's contracts are not part
                // of the rows looped over below.
                DataSet.Tables["dtbEmployeeHreContract"].Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, (object)employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_end", DbType.DateTime, day_end);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "dtbEmployeeHreContract");

            foreach (DataRow row in DataSet.Tables["dtbEmployeeHreContract"].Rows)
            {
                dtday = Convert.ToDateTime(row["apply_since_day"], GARRERIAMain.GARRERIACultureInfo);
                // Example: apply_since_day 2023-03-15 and day_end 2023-12-31 give (12 - 3) + 12 *
                // 0 = 9, which is returned at once. The query's row order therefore decides which
                // contract counts.
                ret = DateDiff("m", dtday, day_end);

                if (ret >= 0)
                {
                    return ret;
                }

            }

            return ret;


        }

        /// <summary>
        /// Counts calendar boundaries only and ignores the day of month. "yyyy" gives the year
        /// difference, "m" the month difference, and any other interval, including other casing,
        /// gives 0. Example: 2022-11-30 to 2023-01-01 with "m" is (1 - 11) + 12 * 1 = 2. A date1
        /// after date2 gives a negative result.
        /// </summary>
        public decimal DateDiff(string interval, System.DateTime date1, System.DateTime date2)
        {
            if (interval.Equals("yyyy"))
            {
                return (date2.Year - date1.Year);
            }
            else if (interval.Equals("m"))
            {
                return ((date2.Month - date1.Month) + (12 * (date2.Year - date1.Year)));
            }
            return 0;
        }


        /// <summary>
        /// Replaces the loaded rows with one new row per employee from the PitList query for
        /// January 1 to _dayEnd. It copies identity and position details, sets the month range,
        /// zeroes most amounts and saves. Any exception from the query, a missing column or the
        /// save goes to BackgroundProcessException and is not rethrown, so the caller gets no sign
        /// of failure.
        /// </summary>
        public void CreateData()
        {
            try
            {
                if (this.DataTable.Rows.Count > 0)
                {
                    // DeleteAll is called only when DataTable has rows, and which rows those are
                    // depends on the filter LoadData last used.
                    this.DeleteAll();
                }


                // The query starts at January 1 of the year, not at _dayStart, while the rows
                // still record _dayStart. A year of 0 makes this constructor throw, and the catch
                // below takes that exception.
                DateTime day_start = new DateTime((int)_yearData, 1, 1);

                string[] strSql = {"Command.Select.Pr.Pit.PitList",
                                    GARRERIAMain.BuildParameterName("day_start"),
                                    "in_Pr_Pit_DayEnd",
                                    GARRERIAMain.BuildParameterName("day_end"),
                                    "DbGroupby_Pr_EmployeeSession"
                };

                string sSql = GARRERIAMain.CommandManager.CombineCommandTextFromList(strSql);

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_start", DbType.DateTime, (object)day_start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_end", DbType.DateTime, (object)_dayEnd);

                // Employee_PiTList is also cleared and refilled by GetDataSalary's fallback branch
                // under the same name.
                if (DataSet.Tables.IndexOf("Employee_PiTList") >= 0)
                {
                    DataSet.Tables["Employee_PiTList"].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "Employee_PiTList");


                foreach (DataRow rowPitList in DataSet.Tables["Employee_PiTList"].Rows)
                {
                    if (rowPitList.RowState != DataRowState.Deleted)
                    {
                        // AddNew comes from the base class. The row is filled in place and
                        // finished with EndEdit below.
                        DataRow rowPitFinal = this.AddNew();

                        rowPitFinal["employee_id"] = rowPitList["employee_id"];
                        rowPitFinal["co_id"] = rowPitList["co_id"];
                        rowPitFinal["employee_name"] = rowPitList["employee_name"];
                        rowPitFinal["position_code"] = rowPitList["position_code"];
                        rowPitFinal["position_name"] = rowPitList["position_name"];


                        rowPitFinal["year_data"] = _yearData;

                        // department_id is declared as a Guid field and is left empty here.
                        rowPitFinal["department_id"] = DBNull.Value;

                        // Runs one contract query per employee; GetMonthByContract describes how
                        // zero or negative values arise.
                        rowPitFinal["month_from"] = GetMonthByContract(rowPitList["employee_id"].ToString(), _dayEnd);

                        // month_to counts calendar months from hired_day to _dayEnd. Example:
                        // hired 2021-06-20 with _dayEnd 2023-12-31 gives 6 + 24 = 30.
                        rowPitFinal["month_to"] = DateDiff("m", Convert.ToDateTime(rowPitList["hired_day"], GARRERIAMain.GARRERIACultureInfo), _dayEnd);

                        // The currency is fixed to VND on every row.
                        rowPitFinal["currency_id"] = "VND";
                        rowPitFinal["note"] = string.Empty;
                        rowPitFinal["tax_code"] = rowPitList["tax_code"];
                        rowPitFinal["identity_no"] = rowPitList["identity_no"];
                        rowPitFinal["day_start"] = _dayStart;
                        rowPitFinal["day_end"] = _dayEnd;

                        // self_reduction_amount, insurance_amount, dependent_reduction_amount,
                        // dependents_amount, non_taxable_amount and taxablePIT are not set here;
                        // GetDataSalary and CalculatePit fill some of them later. A salary_total
                        // left at 0 makes CalculatePit skip the row.
                        rowPitFinal["salary_total"] = 0;
                        rowPitFinal["num_attendance_day"] = 0;
                        rowPitFinal["num_salary_day"] = 0;
                        rowPitFinal["position_JobDescription_id"] = 0;
                        rowPitFinal["num_dependent_person"] = 0;
                        rowPitFinal["total_reduction_amount"] = 0;
                        rowPitFinal["donate_amount"] = 0;
                        rowPitFinal["nb_renbevan"] = 0;
                        rowPitFinal["pension_amount"] = 0;
                        rowPitFinal["other_reduction_amount"] = 0;
                        rowPitFinal["exempt_amount"] = 0;
                        rowPitFinal["remain_taxablePIT"] = 0;
                        rowPitFinal["total_taxablePIT"] = 0;
                        rowPitFinal["deducted_tax_amount"] = 0;
                        rowPitFinal["payable_tax_amount"] = 0;
                        rowPitFinal["overpaid_tax_amount"] = 0;
                        rowPitFinal["additional_tax_amount"] = 0;

                        rowPitFinal.EndEdit();
                    }
                }
                // UpdateData saves the deletions and the new rows together after the loop.
                UpdateData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }


        /// <summary>
        /// Fills the salary, insurance, donation, withheld tax and dependent figures on each row of
        /// DataTable by employee_id, then saves. It first tries the PitAmountInsurance query. Only
        /// when that returns no rows does it fall back to the PitSalary query and build gross
        /// income itself from the salary columns.
        /// </summary>
        public void GetDataSalary()
        {
            string sSql = string.Empty;
            DbCommand dbCommand = null;


            string[] strSql = {"Command.Select.Pr.Pit.PitAmountInsurance",
                                    GARRERIAMain.BuildParameterName("day_start"),
                                    "in_Pr_Pit_DayEnd",
                                    GARRERIAMain.BuildParameterName("day_end"),
                                    "DbGroupby_Pr_Salary"
            };

            sSql = GARRERIAMain.CommandManager.CombineCommandTextFromList(strSql);

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_start", DbType.DateTime, (object)_dayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_end", DbType.DateTime, (object)_dayEnd);


            if (DataSet.Tables.IndexOf("Employee_PiTSalaryList") >= 0)
            {
                DataSet.Tables["Employee_PiTSalaryList"].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "Employee_PiTSalaryList");


            /// Tạo khóa chính
            DataTable tbl = this.DataSet.Tables["Employee_PiTSalaryList"];
            DataColumn[] cols = new DataColumn[1];

            cols[0] = this.DataSet.Tables["Employee_PiTSalaryList"].Columns["employee_id"];
            // Find below matches on employee_id and needs this key. A result with duplicate
            // employee_id values makes setting the key throw, and nothing here catches that.
            tbl.PrimaryKey = cols;

            DataRow thisRowOfTablePrAmount_Insurance = null;


            // These two locals are shared across rows, but the out call resets both before each
            // use.
            int num_dependent_person = 0;
            decimal dependents_amount = 0;

            // The branch is chosen once for the whole table: a single row in
            // Employee_PiTSalaryList means no employee gets the fallback calculation.
            if (this.DataSet.Tables["Employee_PiTSalaryList"].Rows.Count > 0)
            {
                foreach (DataRow rowPitFinal in DataTable.Rows)
                {
                    if ((int)rowPitFinal.RowState != (int)DataRowState.Deleted)
                    {
                        #region ##tblPr_Amount_Insurance##
                        thisRowOfTablePrAmount_Insurance = this.DataSet.Tables["Employee_PiTSalaryList"].Rows.Find(rowPitFinal["employee_id"]);

                        // Rows with no matching employee keep their earlier values and only go
                        // through EndEdit.
                        if (thisRowOfTablePrAmount_Insurance != null)
                        {
                            // income_total becomes salary_total and pit_amount becomes
                            // deducted_tax_amount; nb_renbevan is not touched in this branch.
                            rowPitFinal["salary_total"] = Convert.ToDecimal(thisRowOfTablePrAmount_Insurance["income_total"]);
                            rowPitFinal["position_JobDescription_id"] = Convert.ToDecimal(thisRowOfTablePrAmount_Insurance["position_JobDescription_id"]);
                            rowPitFinal["self_reduction_amount"] = Convert.ToDecimal(thisRowOfTablePrAmount_Insurance["self_reduction_amount"]);
                            rowPitFinal["insurance_amount"] = Convert.ToDecimal(thisRowOfTablePrAmount_Insurance["insurance_amount"]);
                            rowPitFinal["num_salary_day"] = Convert.ToDecimal(thisRowOfTablePrAmount_Insurance["salaryday_count"]);
                            rowPitFinal["donate_amount"] = Convert.ToDecimal(thisRowOfTablePrAmount_Insurance["donation_amount"]);
                            rowPitFinal["deducted_tax_amount"] = Convert.ToDecimal(thisRowOfTablePrAmount_Insurance["pit_amount"]);

                            GetNumGetNumberPerson_Reduction(rowPitFinal["employee_id"].ToString(), out dependents_amount, out num_dependent_person);
                            rowPitFinal["num_dependent_person"] = num_dependent_person;
                            rowPitFinal["dependent_reduction_amount"] = dependents_amount;
                        }

                        rowPitFinal.EndEdit();
                        #endregion ##tblPr_Amount_Insurance##
                    }
                }
            }
            else
            {
                string[] strSql2 = {"Command.Select.Pr.Pit.PitSalary",
                                    GARRERIAMain.BuildParameterName("day_start"),
                                    "in_Pr_Pit_DayEnd",
                                    GARRERIAMain.BuildParameterName("day_end"),
                                    "DbGroupby_Pr_Salary"
                };

                sSql = GARRERIAMain.CommandManager.CombineCommandTextFromList(strSql2);

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_start", DbType.DateTime, (object)_dayStart);

                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_end", DbType.DateTime, (object)_dayEnd);


                // This clears the employee list that CreateData loaded, because both use the
                // Employee_PiTList name.
                if (DataSet.Tables.IndexOf("Employee_PiTList") >= 0)
                {
                    DataSet.Tables["Employee_PiTList"].Clear();
                }

                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "Employee_PiTList");


                /// Tạo khóa chính
                tbl = this.DataSet.Tables["Employee_PiTList"];
                cols = new DataColumn[1];

                cols[0] = this.DataSet.Tables["Employee_PiTList"].Columns["employee_id"];
                tbl.PrimaryKey = cols;

                DataRow thisRowOfTablePr_Salary = null;

                decimal gross_income = 0;
                decimal salaryother_amount = 0;

                foreach (DataRow rowPitFinal in DataTable.Rows)
                {
                    // Both sums restart for each row so one employee's totals never carry into the
                    // next.
                    gross_income = 0;
                    salaryother_amount = 0;
                    if ((int)rowPitFinal.RowState != (int)DataRowState.Deleted)
                    {
                        thisRowOfTablePr_Salary = this.DataSet.Tables["Employee_PiTList"].Rows.Find(rowPitFinal["employee_id"]);

                        if (thisRowOfTablePr_Salary != null)
                        {
                            /// Lấy ra danh sách những khoản lương cần cộng trừ để lấy tổng thu nhập (Gross income)
                            foreach (DataColumn dr in DataSet.Tables["Employee_PiTList"].Columns)
                            {
                                // IndexOf >= 0 means the name contains the prefix anywhere, so a
                                // column such as coutsin_01 qualifies. A column that is flagged
                                // neither gross nor paid is ignored.
                                if (dr.ColumnName.IndexOf("coutsin_") >= 0 || dr.ColumnName.IndexOf("coutot_") >= 0)
                                {
                                    // Both checks look up DmEmployee by the column name, so
                                    // DmEmployee must already be loaded with its key. A column
                                    // flagged as gross never reaches the paid check.
                                    if (IncomeTotalGross(dr.ColumnName))
                                    {
                                        gross_income = gross_income + Convert.ToDecimal(thisRowOfTablePr_Salary[dr.ColumnName]);
                                    }
                                    else if (IncomeTotalPaid(dr.ColumnName))
                                    {
                                        // Example: coutsin_01 = 100 flagged gross and coutot_02 =
                                        // 20 flagged paid give salary_total 100 and nb_renbevan
                                        // 20.
                                        salaryother_amount = (salaryother_amount + Convert.ToDecimal(thisRowOfTablePr_Salary[dr.ColumnName]));
                                    }
                                }
                            }

                            rowPitFinal["salary_total"] = gross_income;
                            // Here position_JobDescription_id takes nt_gia_canh converted to an
                            // integer, while the other branch copies position_JobDescription_id as
                            // a decimal.
                            rowPitFinal["position_JobDescription_id"] = Convert.ToInt32(thisRowOfTablePr_Salary["nt_gia_canh"]);
                            rowPitFinal["nb_renbevan"] = salaryother_amount;
                            rowPitFinal["self_reduction_amount"] = Convert.ToDecimal(thisRowOfTablePr_Salary["self_reduction"]);
                            rowPitFinal["insurance_amount"] = Convert.ToDecimal(thisRowOfTablePr_Salary["insurance_employee_amount"]);
                            // taxablePIT is reset to 0 here, and CalculatePit writes it again for
                            // rows with salary.
                            rowPitFinal["taxablePIT"] = 0;
                            rowPitFinal["donate_amount"] = Convert.ToDecimal(thisRowOfTablePr_Salary["donation_amount"]);
                            rowPitFinal["deducted_tax_amount"] = Convert.ToDecimal(thisRowOfTablePr_Salary["deducted_tax_amount"]);

                            GetNumGetNumberPerson_Reduction(rowPitFinal["employee_id"].ToString(), out dependents_amount, out num_dependent_person);

                            rowPitFinal["num_dependent_person"] = num_dependent_person;
                            rowPitFinal["dependent_reduction_amount"] = dependents_amount;
                        }

                        rowPitFinal.EndEdit();

                    }
                }

            }
            UpdateData();
        }

        /// <summary>
        /// Loads the employee's dependents for the period. For each row whose apply_since_day falls
        /// within _dayStart to _dayEnd and is not after its day_start value, it counts one unit per
        /// month, stepping inclusively to that value. The per-month amount added is 0, so
        /// dependents_amount comes back as 0, and num_dependent_person counts dependent-months
        /// rather than people.
        /// </summary>
        public void GetNumGetNumberPerson_Reduction(string employee_id, out decimal dependents_amount, out int num_dependent_person)
        {
            num_dependent_person = 0;
            dependents_amount = 0;
            string sSql = string.Empty;
            DbCommand dbCommand = null;

            string[] strSql = {"Command.Select.Hrm.PIT.DependentsList_Reduction"
                                    ,GARRERIAMain.BuildParameterName("employee_id")
                                    ,"in_Hr_Co_DependentsList_MonthDay"
                                    ,GARRERIAMain.BuildParameterName("month_day")
                                    ,"in_Hr_Co_DependentsList_MonthDayEnd"
                                    ,GARRERIAMain.BuildParameterName("month_day_end")
                                    ,"DbOrderby_Hr_Co_DependentsList"
            };

            sSql = GARRERIAMain.CommandManager.CombineCommandTextFromList(strSql);

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            // month_day is the last day of _dayStart's month and month_day_end the first day of
            // _dayEnd's month. Example: 2023-01-01 and 2023-12-31 give 2023-01-31 and 2023-12-01.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "month_day", DbType.DateTime, new DateTime(_dayStart.Year, _dayStart.Month, 1).AddMonths(1).AddDays(-1));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "month_day_end", DbType.DateTime, new DateTime(_dayEnd.Year, _dayEnd.Month, 1));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);


            if (DataSet.Tables.IndexOf("tblHr_Co_DependentsList_Reduction") >= 0)
            {
                DataSet.Tables["tblHr_Co_DependentsList_Reduction"].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "tblHr_Co_DependentsList_Reduction");

            foreach (DataRow row in DataSet.Tables["tblHr_Co_DependentsList_Reduction"].Rows)
            {
                // apply_since_day opens each span and the row's day_start column closes it. A
                // DBNull in either makes Convert.ToDateTime throw.
                DateTime day_star = Convert.ToDateTime(row["apply_since_day"]);
                DateTime day_end = Convert.ToDateTime(row["day_start"]);

                // A span that began before _dayStart is skipped entirely, not clipped to the
                // period.
                if (day_star >= _dayStart)
                {
                    if (day_star <= _dayEnd)
                    {
                        if (day_star <= day_end)
                        {
                            DateTime tempDate = day_star;
                            decimal pm_dependent_ams = 0;

                            // Example: apply_since_day 2023-03-10 and day_start 2023-05-10 count
                            // March, April and May, giving 3. With day_start 2023-05-09 the May
                            // step passes the end and the count is 2. Two dependents of 3 months
                            // each add 6.
                            while (tempDate <= day_end)
                            {
                                num_dependent_person = num_dependent_person + 1;
                                dependents_amount = dependents_amount + pm_dependent_ams;

                                tempDate = tempDate.AddMonths(1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For each row with a positive salary_total, sums the reductions and subtracts each
        /// deduction column from salary_total to get taxablePIT. It then sets payable, additional
        /// and overpaid tax and saves. Rows whose salary_total is 0 or less keep their values.
        /// </summary>
        public void CalculatePit()
        {
            decimal taxablePIT = 0;
            decimal total_taxablePIT = 0;
            decimal formular_basic_taxman = 0;

            foreach (DataRow rowPitFinal in DataTable.Rows)
            {
                if ((int)rowPitFinal.RowState != (int)DataRowState.Deleted)
                {
                    if (rowPitFinal["salary_total"].ToDecimal() > 0)
                    {
                        // Example: insurance 30, self 110 and dependent 0 give
                        // total_reduction_amount 140. With salary_total 300, non_taxable_amount 20
                        // and the other deductions 0, taxablePIT is 300 - 20 - 140 = 140. The
                        // result can be negative when deductions exceed salary.
                        rowPitFinal["total_reduction_amount"] = rowPitFinal["insurance_amount"].ToDecimal() + rowPitFinal["self_reduction_amount"].ToDecimal() + rowPitFinal["dependent_reduction_amount"].ToDecimal();

                        formular_basic_taxman = rowPitFinal["salary_total"].ToDecimal()
                            - rowPitFinal["non_taxable_amount"].ToDecimal()
                            - rowPitFinal["total_reduction_amount"].ToDecimal()
                            - rowPitFinal["donate_amount"].ToDecimal()
                            - rowPitFinal["nb_renbevan"].ToDecimal()
                            - rowPitFinal["pension_amount"].ToDecimal()
                            - rowPitFinal["other_reduction_amount"].ToDecimal()
                            - rowPitFinal["exempt_amount"].ToDecimal();

                        rowPitFinal["taxablePIT"] = formular_basic_taxman;

                        // The locals taxablePIT and total_taxablePIT are never reassigned from 0
                        // in this method, so total_taxablePIT is written as 0 and the comparison
                        // below is always true.
                        rowPitFinal["total_taxablePIT"] = total_taxablePIT;

                        if (total_taxablePIT >= taxablePIT)
                        {
                            // Both are zeroed first so that at most one of them is non-zero
                            // afterwards.
                            rowPitFinal["overpaid_tax_amount"] = 0;
                            rowPitFinal["additional_tax_amount"] = 0;
                            // With both locals at 0, payable_tax_amount is 0. A
                            // deducted_tax_amount of 50 then gives overpaid_tax_amount 50 and
                            // additional_tax_amount 0; only a negative deducted amount yields
                            // additional tax.
                            decimal payable_tax_amount = taxablePIT - total_taxablePIT;
                            rowPitFinal["payable_tax_amount"] = payable_tax_amount;
                            decimal deducted_tax_amount = rowPitFinal["deducted_tax_amount"].ToDecimal();

                            if (payable_tax_amount > deducted_tax_amount)
                            {
                                rowPitFinal["additional_tax_amount"] = payable_tax_amount - deducted_tax_amount;
                            }
                            else
                            {
                                rowPitFinal["overpaid_tax_amount"] = deducted_tax_amount - payable_tax_amount;
                            }
                        }

                        rowPitFinal.EndEdit();
                    }
                }
            }
            UpdateData();
        }

        /// <summary>
        ///  Cap nhat Id Qt dong bao hiem
        /// </summary>
        /// <param name="tblEmployee"></param>
        /// <returns></returns>
        public bool UpdateProxyInfo(DataTable tblEmployee)
        {
            // Copies csbh_id from tblEmployee onto each row by employee_id and saves. tblEmployee
            // needs a primary key on a column matching employee_id for Find to work. Any
            // exception, including one from the save, is reported only as a false return, and rows
            // already changed stay changed in memory.
            try
            {
                DataRow rowEmployee = null;

                foreach (DataRow rowproxyinfo in DataTable.Rows)
                {
                    if (rowproxyinfo.RowState != DataRowState.Deleted)
                    {
                        rowEmployee = tblEmployee.Rows.Find(rowproxyinfo["employee_id"]);

                        if (rowEmployee != null)
                        {
                            rowproxyinfo["csbh_id"] = rowEmployee["csbh_id"];
                        }
                        // EndEdit runs for every row, matched or not.
                        rowproxyinfo.EndEdit();
                    }
                }
                UpdateData();
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
