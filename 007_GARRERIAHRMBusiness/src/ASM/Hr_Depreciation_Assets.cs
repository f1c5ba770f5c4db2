/*
 * Computes and stores each employee's monthly asset depreciation in Hr_Depreciation_Months, using
 * the DataSet and DataTable managed by ObjectBase. A caller sets a start and end date in the same
 * month and calls Load_Is_Depreciation. It reads the active Hr_Assign_Asset rows that cover that
 * period, uses Test_End_Date and Test_End_Date_Front to check whether saved months already cover
 * the end date and the next month, then adds one row per employee with the month's amount and
 * running total. The work happens in the fields behind Value_Original, Mouth_Dep, Dep_Rate and
 * Sum_Value_Dep, so those properties hold the last employee's figures afterwards. A numeric code
 * left in mess_string is turned into a user message by Mess_String.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Every constructor passes Hr_Depreciation_Months to the base, so AddNew, UpdateData, LoadData
    /// and the field list all work on that one table.
    /// </summary>
    public class Hr_Depreciation_Assets : ObjectBase
    {
        private string p_tran_id;
        /// <summary>
        /// Status code set by Load_Is_Depreciation and read by Mess_String. It starts at 0, and any
        /// value other than the two that Mess_String checks gives the third message.
        /// </summary>
        private int mess_string;
        /// <summary>
        /// Connection used for every query here, through DbMain. It is separate from the
        /// GARRERIAMain the base holds, which LoadFields uses.
        /// </summary>
        private GARRERIAMain garreRiaMainField;
        /// <summary>
        /// End date of the asset assignment currently being processed, read from Hr_Assign_Asset
        /// and used as the far end of every month count.
        /// </summary>
        private DateTime end_date_asset = DateTime.Today;

        /// <summary>
        /// Only sets the period and the field list and loads nothing. A caller that wants the saved
        /// rows for these dates calls LoadData afterwards.
        /// </summary>
        public Hr_Depreciation_Assets(GARRERIAMain ftsmain,DateTime Start_date,DateTime End_date)
            : base(ftsmain, "Hr_Depreciation_Months")
        {
            start_date = Start_date;
            end_date = End_date;
            garreRiaMainField = ftsmain;
            LoadFields();
        }
        public Hr_Depreciation_Assets(GARRERIAMain ftsmain, bool isempty, string tran_id)
            : base(ftsmain, "Hr_Depreciation_Months")
        {
            p_tran_id = tran_id;
            // When isempty is true, garreRiaMainField stays unset, and LoadData,
            // Load_Is_Depreciation and the Test_ methods all use it for database access.
            if (!isempty)
            {
                garreRiaMainField = ftsmain;
            }
            LoadFields();
        }
        /// <summary>
        /// The base receives the given DataSet, plus whether its first table has any rows. The
        /// dates must be assigned before LoadData, because LoadData filters on them and replaces
        /// the DataTable contents.
        /// </summary>
        public Hr_Depreciation_Assets(GARRERIAMain ftsmain, DataSet ds, string tran_id,DateTime Start_date,DateTime End_date)
            : base(ftsmain, ds, "Hr_Depreciation_Months", ds.Tables[0].Rows.Count > 0)
        {
            p_tran_id = tran_id;
            start_date = Start_date;
            end_date = End_date;
            garreRiaMainField = ftsmain;
            LoadData() ;
            LoadFields();
        }
        #region Propertys...

        /// <summary>
        /// Start of the depreciation month. Load_Is_Depreciation only runs when its month number
        /// matches End_date's month number.
        /// </summary>
        private DateTime start_date = DateTime.Today;
        public DateTime Start_date
        {
            get { return start_date; }
            set { start_date = value; }
        }
        private DateTime end_date = DateTime.Today;

        public DateTime End_date
        {
            get { return end_date; }
            set { end_date = value; }
        }
        /// <summary>
        /// Working value during Load_Is_Depreciation: the original amount minus the running total.
        /// After a run it holds the last employee's remaining value and is never written to a row.
        /// </summary>
        private decimal value_original;

        public decimal Value_Original
        {
            get { return value_original; }
            set { value_original = value; }
        }
        private decimal value_dep;

        public decimal Value_Dep
        {
            get { return value_dep; }
            set { value_dep = value; }
        }
        private decimal sum_value_dep;

        public decimal Sum_Value_Dep
        {
            get { return sum_value_dep; }
            set { sum_value_dep = value; }
        }
        /// <summary>
        /// Months still to depreciate. The calculation loops count it down toward the months left
        /// after the period, so it is overwritten on each run.
        /// </summary>
        private int mouth_dep;

        public int Mouth_Dep
        {
            get { return mouth_dep; }
            set { mouth_dep = value; }
        }
        /// <summary>
        /// Amount depreciated in the last step of the loop. It is written to the row as Value_Dep.
        /// </summary>
        private decimal dep_rate;

        public decimal Dep_Rate
        {
            get { return dep_rate; }
            set { dep_rate = value; }
        }
        #endregion
        #region Methods...
        /// <summary>
        /// Fetches only the rows whose Start_date and End_date exactly equal the current period.
        /// The dates are inserted as culture-formatted text from DateTime.ToString. The existing
        /// table is cleared first, so the result replaces the old rows instead of adding to them.
        /// </summary>
        public override void LoadData()
        {
            string SQLstring = string.Empty;
            System.Data.Common.DbCommand dbCommand = DBConnection.dbCommand;
            SQLstring = "Select * from Hr_Depreciation_Months Where End_date='" + end_date.ToString() + "' And Start_date='" + start_date.ToString() + "'";
            dbCommand = garreRiaMainField.DbMain.GetSqlStringCommand(SQLstring);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            garreRiaMainField.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        /// <summary>
        /// Registers the seven columns the base reads and writes for this table. Value_Original is
        /// not among them, so it is never saved.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_Employee_ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Start_date", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "End_date", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Value_Dep", System.Data.DbType.Decimal, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Sum_Value_Dep", System.Data.DbType.Decimal, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Mouth_Dep", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Dep_Rate", System.Data.DbType.Decimal, true));

        }
        public override void SetRole()
        {
            // Sets the function code the base uses for this object's create, read, update and
            // delete rights.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_DEPRECIATION_MONTHS;
        }
        /// <summary>
        /// Adds this month's depreciation rows. If the start and end month numbers differ it does
        /// nothing at all, and mess_string keeps whatever value it had before.
        /// </summary>
        public void Load_Is_Depreciation()
        {
            if (start_date.Month == end_date.Month)
            {
                try
                {
                    if (base.DataTable != null)
                    {
                        base.DataTable.Clear();
                    }
                    string SQLstring = string.Empty;
                    DbCommand dbCommand = DBConnection.dbCommand;
                    // Active assignments whose Start_date is on or before the period start and
                    // whose End_date is on or after the period end. These drive the loop below,
                    // one pass per row.
                    SQLstring = "Select t.Hr_Employee_ID, t.Original_Amount, t.Mouth_Dep, t.End_date from Hr_Assign_Asset as t Where t.isDelete=0 And  '" + start_date.ToString() + "' >= t.Start_date And  t.End_date>='" + end_date.ToString() + "'";
                    dbCommand = garreRiaMainField.DbMain.GetSqlStringCommand(SQLstring);
                    if (base.DataSet.Tables["Table_Exists"] != null)
                    {
                        base.DataSet.Tables["Table_Exists"].Clear();
                    }
                    garreRiaMainField.DbMain.LoadDataSet(dbCommand, base.DataSet, "Table_Exists");
                    // Both checks return true when no saved month contains the given date. They
                    // are computed once and reused for every employee.
                    bool Test_Enddate = Test_End_Date(end_date);
                    DateTime Start_Date_Fromt = start_date.AddMonths(1);
                    bool Test_Enddate_Fromt = Test_End_Date_Front(Start_Date_Fromt);
                    SQLstring = "Select Hr_Employee_ID from Hr_Depreciation_Months";
                    dbCommand = garreRiaMainField.DbMain.GetSqlStringCommand(SQLstring);
                    if (base.DataSet.Tables["Table_Query"] != null)
                    {
                        base.DataSet.Tables["Table_Query"].Clear();
                    }
                    garreRiaMainField.DbMain.LoadDataSet(dbCommand, base.DataSet, "Table_Query");
                    // The rows are ordered by Start_date descending, so the first match found for
                    // an employee in Table_Assets is that employee's latest saved month.
                    SQLstring = "Select Hr_Employee_ID, Start_date, Value_Dep, Sum_Value_Dep from Hr_Depreciation_Months order by Start_date desc";
                    dbCommand = garreRiaMainField.DbMain.GetSqlStringCommand(SQLstring);
                    if (base.DataSet.Tables["Table_Assets"] != null)
                    {
                        base.DataSet.Tables["Table_Assets"].Clear();
                    }
                    garreRiaMainField.DbMain.LoadDataSet(dbCommand, base.DataSet, "Table_Assets");

                    // The key on employee, start and end date lets Rows.Find below skip employees
                    // who already have a row for this period in the loaded table.
                    base.DataTable.PrimaryKey = new DataColumn[] {
                    base.DataTable.Columns["Hr_Employee_ID"],
                    base.DataTable.Columns["Start_date"],
                    base.DataTable.Columns["End_date"]};
                    if (base.DataSet.Tables["Table_Exists"].Rows.Count != 0)
                    {
                        foreach (DataRow CurrentRow_Exists in base.DataSet.Tables["Table_Exists"].Rows)
                        {
                            mess_string = 35517;
                            if (base.DataTable.Rows.Find(new object[] { CurrentRow_Exists["Hr_Employee_ID"], Start_date, End_date }) == null)
                            {
                                // The end date is already covered by a saved month. The method
                                // sets code 35523 and returns at the first employee not found, so
                                // rows added and saved in earlier passes stay in place.
                                if (Test_Enddate)
                                {
                                    DataRow r = AddNew();
                                    GARRERIA.Base.Utilities.Functions.Init(ref sum_value_dep);
                                    end_date_asset = StringSupport.GetDateTime(CurrentRow_Exists["End_date"]);
                                    SQLstring = "Select Hr_Employee_ID from Hr_Depreciation_Months Where Hr_Employee_ID=@Hr_Employee_ID";
                                    dbCommand = garreRiaMainField.DbMain.GetSqlStringCommand(SQLstring);
                                    DbParameter employeeParameter = dbCommand.CreateParameter();
                                    employeeParameter.ParameterName = "@Hr_Employee_ID";
                                    employeeParameter.Value = CurrentRow_Exists["Hr_Employee_ID"].ToString();
                                    dbCommand.Parameters.Add(employeeParameter);
                                    if (base.DataSet.Tables["Table_Query"] != null)
                                    {
                                        base.DataSet.Tables["Table_Query"].Clear();
                                    }
                                    // No saved month exists for this employee, so the running
                                    // total is built from the original amount, starting at month
                                    // one.
                                    if (garreRiaMainField.DbMain.LoadDataTable(dbCommand, "Table_Query").Rows.Count == 0)
                                    {
                                        value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]);
                                        // y is the number of months from the period's end to the
                                        // asset's end. For example, a period ending in March and
                                        // an asset ending in the following January gives 10.
                                        int y = (end_date_asset.Year - end_date.Year) * 12 + (end_date_asset.Month - end_date.Month);
                                        mouth_dep = StringSupport.GetInt(CurrentRow_Exists["Mouth_Dep"]);
                                        // Each pass divides the remaining value by the remaining
                                        // months, then decrements the month count until it equals
                                        // y. The loop needs y to be no greater than Mouth_Dep, or
                                        // the count falls to zero before it meets y. Example:
                                        // Original 1200, Mouth_Dep 12, y 10. The first pass takes
                                        // 100 and moves to 11 months. The second pass matches y ==
                                        // months-1, so it takes 100, moves to 10 months and takes
                                        // 100 more. The result is Value_Dep 100 and Sum_Value_Dep
                                        // 300.
                                        do
                                        {
                                            // When y already equals Mouth_Dep, one pass takes a
                                            // single share and the loop ends without a decrement.
                                            // For example, 1200 over 12 months gives 100 with a
                                            // total of 100.
                                            if (y == mouth_dep || y == mouth_dep - 1)
                                            {
                                                dep_rate = value_original / mouth_dep;
                                                sum_value_dep = sum_value_dep + dep_rate;
                                                value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]) - sum_value_dep;
                                                if (y == (mouth_dep - 1))
                                                {
                                                    mouth_dep = mouth_dep - 1;

                                                    if (mouth_dep != 0)
                                                    {
                                                        dep_rate = value_original / mouth_dep;
                                                        sum_value_dep = sum_value_dep + dep_rate;
                                                        value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]) - sum_value_dep;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                dep_rate = value_original / mouth_dep;
                                                sum_value_dep = sum_value_dep + dep_rate;
                                                value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]) - sum_value_dep;
                                                mouth_dep = mouth_dep - 1;
                                            }

                                        } while (mouth_dep != y);
                                        r["Hr_Employee_ID"] = CurrentRow_Exists["Hr_Employee_ID"];
                                        r["Start_date"] = start_date;
                                        r["End_date"] = end_date;
                                        r["Value_Dep"] = dep_rate;
                                        r["Sum_Value_Dep"] = sum_value_dep;
                                    }
                                    else
                                    {
                                        // The employee already has saved months, and the month
                                        // after this one is saved too. Depreciation carries on
                                        // from the latest saved total.
                                        if (!Test_Enddate_Fromt)
                                        {
                                            value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]);
                                            // This count is months to the asset's end, not
                                            // Mouth_Dep. Each remaining month takes an equal share
                                            // of what is left after the saved total.
                                            mouth_dep = (end_date_asset.Year - end_date.Year) * 12 + (end_date_asset.Month - end_date.Month);

                                            foreach (DataRow CurrentRowquery in base.DataSet.Tables["Table_Assets"].Rows)
                                            {
                                                if (CurrentRowquery["Hr_Employee_ID"].ToString().Trim() == CurrentRow_Exists["Hr_Employee_ID"].ToString().Trim())
                                                {
                                                    // Example: Original 1200, latest saved Sum_Value_Dep
                                                    // 300, and 9 months to the asset's end. That gives
                                                    // (1200-300)/9 = 100 and a new total of 400.
                                                    dep_rate = (value_original - StringSupport.GetDecimal(CurrentRowquery["Sum_Value_Dep"])) / mouth_dep;
                                                    sum_value_dep = StringSupport.GetDecimal(CurrentRowquery["Sum_Value_Dep"]) + dep_rate;
                                                    r["Hr_Employee_ID"] = CurrentRow_Exists["Hr_Employee_ID"];
                                                    r["Start_date"] = start_date;
                                                    r["End_date"] = end_date;
                                                    r["Value_Dep"] = dep_rate;
                                                    r["Sum_Value_Dep"] = sum_value_dep;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // This path is taken when the month after this one is
                                            // not saved. The loop below starts from the employee's
                                            // latest saved row instead of from month one.
                                            value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]);
                                            int x = (end_date_asset.Year - end_date.Year) * 12 + (end_date_asset.Month - end_date.Month);
                                            mouth_dep = StringSupport.GetInt(CurrentRow_Exists["Mouth_Dep"]);
                                            GARRERIA.Base.Utilities.Functions.Init(ref sum_value_dep);
                                            foreach (DataRow CurrentRowquery in base.DataSet.Tables["Table_Assets"].Rows)
                                            {

                                                if (CurrentRowquery["Hr_Employee_ID"].ToString().Trim() == CurrentRow_Exists["Hr_Employee_ID"].ToString().Trim())
                                                {
                                                    DateTime dt = StringSupport.GetDateTime(CurrentRowquery["Start_date"]);
                                                    // Months from the latest saved month's start to the
                                                    // asset's end, minus one. This is the count the loop
                                                    // starts from for this employee.
                                                    mouth_dep = (end_date_asset.Year - dt.Year) * 12 + (end_date_asset.Month - dt.Month);
                                                    mouth_dep = mouth_dep - 1;
                                                    // The loop starts its total from that saved month's
                                                    // Sum_Value_Dep.
                                                    sum_value_dep = StringSupport.GetDecimal(CurrentRowquery["Sum_Value_Dep"]);
                                                    value_original = value_original - sum_value_dep;
                                                    break;
                                                }
                                            }
                                            // The loop is the same as for a new employee, but it
                                            // starts from the saved total. Example: Original 1200,
                                            // saved total 200 in the month before this one, and x
                                            // 10. The count starts at 10, so one pass takes
                                            // (1200-200)/10 = 100 and ends with a total of 300.
                                            do
                                            {
                                                if (x == mouth_dep || x == mouth_dep - 1)
                                                {
                                                    dep_rate = value_original / mouth_dep;
                                                    sum_value_dep = sum_value_dep + dep_rate;
                                                    value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]) - sum_value_dep;
                                                    if (x == (mouth_dep - 1))
                                                    {
                                                        mouth_dep = mouth_dep - 1;
                                                        if (mouth_dep != 0)
                                                        {
                                                            dep_rate = value_original / mouth_dep;
                                                            sum_value_dep = sum_value_dep + dep_rate;
                                                            value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]) - sum_value_dep;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    dep_rate = value_original / mouth_dep;
                                                    sum_value_dep = sum_value_dep + dep_rate;
                                                    value_original = StringSupport.GetDecimal(CurrentRow_Exists["Original_Amount"]) - sum_value_dep;
                                                    mouth_dep = mouth_dep - 1;
                                                }
                                            } while (mouth_dep != x);
                                            r["Hr_Employee_ID"] = CurrentRow_Exists["Hr_Employee_ID"];
                                            r["Start_date"] = start_date;
                                            r["End_date"] = end_date;
                                            r["Value_Dep"] = dep_rate;
                                            r["Sum_Value_Dep"] = sum_value_dep;
                                        }
                                    }
                                    // The row was created by AddNew, and all its key and amount
                                    // columns are filled in before the edit is closed.
                                    r.EndEdit();
                                }
                                else
                                {
                                    mess_string = 35523;
                                    return;
                                }
                            }
                            // This runs for every assignment row, including ones skipped by Find,
                            // so each added row is written before the next employee is processed.
                            UpdateData();
                        }
                    }
                    else
                    {
                        // No assignment covers the period, so there is nothing to add and only the
                        // code is set.
                        mess_string = 35525;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Returns true when no saved Hr_Depreciation_Months row has the given date between its
        /// Start_date and end_date. The date is inserted as culture-formatted text from ToString.
        /// </summary>
        public bool Test_End_Date(DateTime End_Date)
        {
            string SQLstring = string.Empty;
            System.Data.Common.DbCommand dbCommand = DBConnection.dbCommand;
            SQLstring = StringSupport.BuildSQLOrderBYString("Hr_Depreciation_Months", "Start_date", "", "'" + End_Date.ToString() + "' between Start_date and end_date");
            dbCommand = garreRiaMainField.DbMain.GetSqlStringCommand(SQLstring);
            if (garreRiaMainField.DbMain.LoadDataTable(dbCommand, "Table_Exists").Rows.Count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// This is the same test as Test_End_Date. Load_Is_Depreciation calls it with the period
        /// start moved forward one month, to check whether the following month is already saved.
        /// </summary>
        public bool Test_End_Date_Front(DateTime Start_Date)
        {
            string SQLstring = string.Empty;
            System.Data.Common.DbCommand dbCommand = DBConnection.dbCommand;
            SQLstring = StringSupport.BuildSQLOrderBYString("Hr_Depreciation_Months", "Start_date", "", "'" + Start_Date.ToString() + "' between Start_date and end_date");
            dbCommand = garreRiaMainField.DbMain.GetSqlStringCommand(SQLstring);
            if (garreRiaMainField.DbMain.LoadDataTable(dbCommand, "Table_Exists").Rows.Count == 0)
            {
                 return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Maps mess_string to one of three fixed messages. The two recognised codes also reload
        /// the rows for the current period, so the DataTable shows the saved data. Any other code,
        /// including 35517 and the initial 0, returns the third message without reloading.
        /// </summary>
        public string Mess_String()
        {
            string mess = "";
            if (mess_string == 35523)
            {
                mess = "Dữ liệu đã tồn tại !";
                this.LoadData();
            }
            else if (mess_string == 35525)
            {
                mess = "Dữ liệu cần load đã tồn tại trước đó !";
                this.LoadData();
            }
            else
            {
                mess = "Chưa có thiết lập thời gian khấu hao trong tháng đó !";
            }
            return mess;
        }
        /// <summary>
        /// Passes straight through to the base, which creates the row that Load_Is_Depreciation
        /// fills in and closes with EndEdit.
        /// </summary>
        public override DataRow AddNew()
        {
            return base.AddNew();
        }
        /// <summary>
        /// Passes straight through to the base. Load_Is_Depreciation calls it once per assignment
        /// row to write the pending rows.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }
        #endregion
    }
}
