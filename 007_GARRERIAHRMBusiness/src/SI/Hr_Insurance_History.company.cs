/*
 * Keeps one employee's records from the Hr_Insurance_History_Company table in a DataSet, and
 * offers static queries and month calculations over the same table. The instance side sets
 * pEmployee_ID, builds the column metadata in LoadFields and fills DataTable in LoadData; the
 * employee id decides whether rows or only the schema are loaded. The static methods take the
 * GARRERIAMain context directly and build parameterized SQL through its DbMain. They either sum
 * TOTAL_MONTH over a date range, or walk the rows in CRE_DATE order to rebuild each period's end
 * date and month counts. GetInsuranceHistory then walks those periods backward from end_date to
 * sum month-weighted salaries and derive an average.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.SI
{
    public class Hr_Insurance_History_Company : ObjectBase
    {
        /// <summary>
        /// Employee whose rows LoadData fetches; empty means LoadData loads only the table schema.
        /// Changing it, directly or through EMPLOYEE_ID, does not reload, so LoadData must be
        /// called again afterwards.
        /// </summary>
        public string pEmployee_ID = string.Empty;

        /// <summary>
        /// Loads before building the field list; pEmployee_ID is still empty here, so LoadData
        /// fetches only the empty schema and no rows.
        /// </summary>
        public Hr_Insurance_History_Company(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Insurance_History_Company")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData and leaves only the field list; false loads the empty
        /// schema, since no employee id has been set yet.
        /// </summary>
        public Hr_Insurance_History_Company(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Insurance_History_Company")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Hr_Insurance_History_Company(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Insurance_History_Company")
        {
            this.LoadFields();
        }

        public Hr_Insurance_History_Company(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Insurance_History_Company")
        {
            // The id must be assigned before LoadData runs, otherwise the empty-id branch would
            // load only the schema instead of this employee's rows.
            this.pEmployee_ID = employee_id;
            this.LoadFields();
            this.LoadData();
        }

        public string EMPLOYEE_ID
        {
            get { return this.pEmployee_ID; }
            set { this.pEmployee_ID = value; }
        }

        /// <summary>
        /// Rebuilds FieldCollection from a new list on every call, so calling it twice does not
        /// duplicate entries; each entry is looked up by TableName, column name and DbType.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CRE_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_TYPE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_SOURCE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_TYPE_DATE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOC_TYPE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOC_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOC_CODE2", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_START", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_END", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUM_MONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUM_YEAR", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUM_MONTH2", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_AMOUNT_BASE", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOARD_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRANCH_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_SI_ID", DbType.String, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_SI_CODE", DbType.String, true));
 
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_JOB2_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_SI_AGENCY_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_SI_AGENCY_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_SI_AGENCY_NAME", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_PLACE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_LEVEL_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB2_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB2_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRANCH_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_USER_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", DbType.DateTime, true));
        }

        public override void LoadData()
        {



            // An empty id runs a WHERE 1=0 query, which returns no rows but still gives the
            // DataSet the table's columns. A null id does not equal string.Empty, so it takes the
            // filtered branch with a null parameter.
            if (this.pEmployee_ID == string.Empty)
            {
                string sqlCommand = "SELECT * FROM " + this.TableName + " WHERE 1=0";
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Clearing first matters because loading into an existing DataSet table adds to
                // the rows it already holds; without it a reload would keep old rows alongside the
                // new ones.
                if (this.DataTable != null)
                    this.DataTable.Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                // Rows come back oldest first by CRE_DATE, the same order the static methods use
                // when they derive each period's end from the next row's start.
                String T_SQLQUERY = "SELECT * FROM " + this.TableName + " WHERE EMPLOYEE_ID = " + this.GARRERIAMain.BuildParameterName("EMPLOYEE_ID") + " ORDER BY CRE_DATE asc";
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(T_SQLQUERY);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, this.pEmployee_ID);
                if (this.DataTable != null)
                    this.DataTable.Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
        }

        /// <summary>
        /// Loads the schema under the fixed name Hr_Insurance_History_Company rather than
        /// TableName, then makes sure the companion doc-type table exists in the same DataSet.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = "SELECT * FROM " + this.TableName + " WHERE 1=0";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "Hr_Insurance_History_Company");
            this.DataTable = this.DataSet.Tables["Hr_Insurance_History_Company"];
            this.LoadOtherDm();
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }

        public override DataRow AddNew()
        {
            return null;
        }

        /// <summary>
        /// Picks the permission code by security mode: with IsCheckSecurityNew set,
        /// mMIRORIAFunction gets the CRUD code; otherwise GARRERIAFunction gets HR_INSURANCE.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INSURANCE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_INSURANCE;
            }
        }


        public override void LoadOtherDm()
        {
            // The table is created only once per DataSet, so repeated calls keep its rows and key.
            // Its primary key on TRAN_TYPE plus CRE_DATE makes each pair unique in the table and
            // lets rows be found by that pair through Rows.Find.
            if (this.DataSet.Tables.IndexOf("Hr_Insurance_History_Company_DocType") < 0)
            {
                string sqlCommand = "SELECT * FROM Hr_Insurance_History_Company_DocType WHERE 1=0";
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "Hr_Insurance_History_Company_DocType");
                DataTable dtbZ = this.DataSet.Tables["Hr_Insurance_History_Company_DocType"];
                DataColumn[] pArrDataColumn = new DataColumn[2];
                pArrDataColumn[0] = this.DataSet.Tables["Hr_Insurance_History_Company_DocType"].Columns["TRAN_TYPE"];
                pArrDataColumn[1] = this.DataSet.Tables["Hr_Insurance_History_Company_DocType"].Columns["CRE_DATE"];
                dtbZ.PrimaryKey = pArrDataColumn;
            }
        }

        public override void RefreshDm()
        {
        }

        /// <summary>
        /// Sums TOTAL_MONTH over this employee's rows of one TRAN_TYPE that lie wholly inside the
        /// range. A row must start on or after date_start and end on or before date_end, so a row
        /// that crosses either bound adds nothing. SUM yields one row holding NULL when nothing
        /// matches, which the DBNull check turns into 0. Any exception also returns 0, because
        /// num_day is only assigned by the final conversion.
        /// </summary>
        public static decimal Get_NumDays_Leave_In_Year(GARRERIAMain ftsmain,string mEmployee_id, DateTime date_start, DateTime date_end, string tran_type)
        {
            DataTable dtbZ = null;
            decimal num_day = 0;
            try
            {
                String T_SQLQUERY = "select sum(TOTAL_MONTH) as TOTAL_MONTH from Hr_Insurance_History_Company where EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID")
                                            + " and TRAN_TYPE = " + ftsmain.BuildParameterName("TRAN_TYPE")
                                            + " and DATE_END <= " + ftsmain.BuildParameterName("DATE_END")
                                            + " and DATE_START >= " + ftsmain.BuildParameterName("DATE_START");
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(T_SQLQUERY);
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, mEmployee_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "TRAN_TYPE", DbType.String, tran_type);
                ftsmain.DbMain.AddInParameter(dbCommand, "DATE_START", DbType.DateTime, date_start);
                ftsmain.DbMain.AddInParameter(dbCommand, "DATE_END", DbType.DateTime, date_end);
                dtbZ = ftsmain.DbMain.LoadDataTable(dbCommand, "Table");
                if (dtbZ != null)
                {
                    switch (dtbZ.Rows.Count)
                    {
                        case 1:
                            if (dtbZ.Rows[0]["TOTAL_MONTH"] != null)
                            {
                                if (dtbZ.Rows[0]["TOTAL_MONTH"] != System.DBNull.Value)
                                    num_day = Convert.ToDecimal(dtbZ.Rows[0]["TOTAL_MONTH"]);
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                return num_day;
            }
            return num_day;
        }
        /// <summary>
        /// Same range sum without the TRAN_TYPE filter, so every type counts. There is no DBNull
        /// check here: when no row matches, converting the NULL sum throws, and the catch returns
        /// 0, which gives the same result as the other overload.
        /// </summary>
        public static decimal Get_NumDays_Leave_In_Year(GARRERIAMain ftsmain, string mEmployee_id, DateTime date_start, DateTime date_end)
        {
            DataTable dtbZ = null;
            decimal num_day = 0;
            try
            {
                String T_SQLQUERY = "select sum(TOTAL_MONTH) as TOTAL_MONTH from Hr_Insurance_History_Company where EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID")
                                            + " and DATE_END <= " + ftsmain.BuildParameterName("DATE_END")
                                            + " and DATE_START >= " + ftsmain.BuildParameterName("DATE_START");
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(T_SQLQUERY);
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, mEmployee_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "DATE_START", DbType.DateTime, date_start);
                ftsmain.DbMain.AddInParameter(dbCommand, "DATE_END", DbType.DateTime, date_end);
                dtbZ = ftsmain.DbMain.LoadDataTable(dbCommand, "Table");
                if (dtbZ != null)
                {
                    switch (dtbZ.Rows.Count)
                    {
                        case 1:
                            if (dtbZ.Rows[0]["TOTAL_MONTH"] != null)
                            {
                                num_day = Convert.ToDecimal(dtbZ.Rows[0]["TOTAL_MONTH"]);
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                return num_day;
            }
            return num_day;
        }


        /// <summary>
        /// Returns the full rows of the same wholly-inside-range selection, ordered by CRE_DATE;
        /// unlike the sum methods, it lets any database error reach the caller.
        /// </summary>
        public static DataTable GetInsuranceHistory_Company(GARRERIAMain ftsmain, string mEmployee_id, DateTime date_start, DateTime date_end)
        {
            DataTable dtbZ = null;
            try
            {
                String T_SQLQUERY = "select * from Hr_Insurance_History_Company where EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID")
                                                    + " and DATE_END <= " + ftsmain.BuildParameterName("DATE_END")
                                                    + " and DATE_START >= " + ftsmain.BuildParameterName("DATE_START")
                                                    + " order by CRE_DATE";
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(T_SQLQUERY);
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, mEmployee_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "DATE_START", DbType.DateTime, date_start);
                ftsmain.DbMain.AddInParameter(dbCommand, "DATE_END", DbType.DateTime, date_end);
                dtbZ = ftsmain.DbMain.LoadDataTable(dbCommand, "Table");
            }
            catch (Exception)
            {
                throw;
            }
            return dtbZ;
        }


        /// <summary>
        /// Fills the caller's DataSet with every row created on or before end_date, rewrites each
        /// row's period fields in place, and reports in total_month the months of REDUCTION rows. A
        /// null ds returns a new empty table and total_month 0 without touching the database.
        /// </summary>
        public static DataTable GetInsuranceAllHistory(GARRERIAMain ftsmain, ref DataSet ds, string mEmployee_id, DateTime end_date, out decimal total_month)
        {
            DataTable dtbZ = new DataTable();
            total_month = 0;
            try
            {
                if (ds == null)
                {
                    return dtbZ;
                }
                else
                {
                    if (ds.Tables.IndexOf("Hr_Insurance_History_Company") >= 0)
                    {
                        // Emptied first so the load below does not add to rows left in the same
                        // DataSet by an earlier call.
                        ds.Tables["Hr_Insurance_History_Company"].Clear();
                    }
                }
                String T_SQLQUERY = "select * from Hr_Insurance_History_Company where EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID")
                                                    + " and CRE_DATE <= " + ftsmain.BuildParameterName("CRE_DATE")
                                                    + " order by CRE_DATE";
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(T_SQLQUERY);
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, mEmployee_id);
                ftsmain.DbMain.AddInParameter(dbCommand, "CRE_DATE", DbType.DateTime, end_date);
                ftsmain.DbMain.LoadDataSet(dbCommand, ds, "Hr_Insurance_History_Company");
                dtbZ = ds.Tables["Hr_Insurance_History_Company"];
                int i = 0;

                // For each row with a TRAN_TYPE, the period ends one month before the next row's
                // DATE_START, and the last row ends at end_date. Months are counted inclusively by
                // calendar month, ignoring days: a start of 2019-01-01 with a next start of
                // 2019-07-01 gives DATE_END 2019-06-01 and 0*12+(6-1)+1 = 6 months.
                while (i < dtbZ.Rows.Count)
                {
                    if (dtbZ.Rows[i]["TRAN_TYPE"].ToString() != string.Empty)
                    {
                        DateTime DATE_START = Convert.ToDateTime(dtbZ.Rows[i]["DATE_START"]);
                        if (i == dtbZ.Rows.Count - 1)
                        {
                            dtbZ.Rows[i]["DATE_END"] = end_date;
                            // Example: DATE_START 2020-03-15 and end_date 2021-05-10 give
                            // 1*12+(5-3)+1 = 15. Month / 12 is integer division, so NUM_YEAR is 1
                            // and NUM_MONTH2 is the remaining 3.
                            int Month = (end_date.Year - DATE_START.Year) * 12 + (end_date.Month - DATE_START.Month) + 1;
                            dtbZ.Rows[i]["NUM_MONTH"] = Month;
                            dtbZ.Rows[i]["NUM_YEAR"] = Convert.ToInt32(Month / 12);
                            dtbZ.Rows[i]["NUM_MONTH2"] = Month - Convert.ToInt32(Month / 12) * 12;
                        }
                        else
                        {
                            // The next row's DATE_START is read even when that row has no
                            // TRAN_TYPE; a null DATE_START there makes Convert.ToDateTime throw,
                            // and the exception is rethrown.
                            dtbZ.Rows[i]["DATE_END"] = Convert.ToDateTime(dtbZ.Rows[i + 1]["DATE_START"]).AddMonths(-1);
                            DateTime DATE_END = Convert.ToDateTime(dtbZ.Rows[i]["DATE_END"]);
                            int Month = (DATE_END.Year - DATE_START.Year) * 12 + (DATE_END.Month - DATE_START.Month) + 1;
                            dtbZ.Rows[i]["NUM_MONTH"] = Month;
                            dtbZ.Rows[i]["NUM_YEAR"] = Convert.ToInt32(Month / 12);
                            dtbZ.Rows[i]["NUM_MONTH2"] = Month - Convert.ToInt32(Month / 12) * 12;
                        }

                    }
                    i = i + 1;
                }
                // Runs after every period has been rebuilt, so REDUCTION rows contribute their
                // newly computed NUM_MONTH.
                foreach (DataRow R in dtbZ.Rows)
                {
                    if (R["TRAN_TYPE"].ToString() == Si_Tran_Type.REDUCTION)
                    {
                        total_month = total_month + Convert.ToDecimal(R["NUM_MONTH"]);
                    }
                }              
            }
            catch (Exception)
            {
                throw;
            }
            return dtbZ;
        }






        /// <summary>
        /// Loads all of the employee's rows in CRE_DATE order and rebuilds each period as
        /// GetInsuranceAllHistory does. The one difference is that the last period counts its final
        /// month only when end_date's day has reached DATE_START's day. It then walks the periods
        /// backward from end_date. num_month_paid gets the months counted inside the
        /// num_month_limit window, salary_amount_avg the average salary over them, and total_month
        /// the months of REDUCTION rows. The query has no date filter, so rows created after
        /// end_date are included.
        /// </summary>
        public static DataTable GetInsuranceHistory(GARRERIAMain ftsmain, int num_month_mul, int num_month_check1, int num_month_check2, int num_month_limit, out decimal num_month_paid, out decimal salary_amount_avg, out decimal total_month, string mEmployee_id, DateTime end_date)
        {
            DataTable dtbZ = new DataTable();
            DataSet dtsZ = new DataSet();
            num_month_paid = 0;
            salary_amount_avg = 0;
            total_month = 0;
            try
            {
                String T_SQLQUERY = "select * from Hr_Insurance_History_Company where EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID");
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(T_SQLQUERY);
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, mEmployee_id);
                ftsmain.DbMain.LoadDataSet(dbCommand, dtsZ, "Table");
                String T_2_SQLQUERY = "select * from Hr_Insurance_History_Company where EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID")
                                                    + " order by CRE_DATE";
                DbCommand dbCommand2 = ftsmain.DbMain.GetSqlStringCommand(T_2_SQLQUERY);
                ftsmain.DbMain.AddInParameter(dbCommand2, "EMPLOYEE_ID", DbType.String, mEmployee_id);
                // This second load fills the table that every later step uses, in CRE_DATE order
                // so each period can end where the next begins.
                ftsmain.DbMain.LoadDataSet(dbCommand2, dtsZ, "Hr_Insurance_History_Company");
                dtbZ = dtsZ.Tables["Hr_Insurance_History_Company"];
                int i = 0;

                while (i < dtbZ.Rows.Count)
                {
                    if (dtbZ.Rows[i]["TRAN_TYPE"].ToString() != string.Empty)
                    {
                        DateTime DATE_START = Convert.ToDateTime(dtbZ.Rows[i]["DATE_START"]);
                        if (i == dtbZ.Rows.Count - 1)
                        {
                            dtbZ.Rows[i]["DATE_END"] = end_date;
                            int aa = end_date.Year - DATE_START.Year;
                            int Month = 0;
                            // Example: DATE_START 2020-03-15 with end_date 2021-05-10 gives
                            // 1*12+5-3 = 14, because day 10 is before day 15; with end_date
                            // 2021-05-20 it gives 15.
                            if (end_date.Day >= DATE_START.Day)
                            {
                                Month = aa * 12 + end_date.Month - DATE_START.Month + 1; ;
                            }
                            else
                            {
                                Month = aa * 12 + end_date.Month - DATE_START.Month;
                            }
                            dtbZ.Rows[i]["NUM_MONTH"] = Month;
                            dtbZ.Rows[i]["NUM_YEAR"] = Convert.ToInt32(Month / 12);
                            dtbZ.Rows[i]["NUM_MONTH2"] = Month - Convert.ToInt32(Month / 12) * 12;
                        }
                        else
                        {
                            dtbZ.Rows[i]["DATE_END"] = Convert.ToDateTime(dtbZ.Rows[i + 1]["DATE_START"]).AddMonths(-1);
                            DateTime DATE_END = Convert.ToDateTime(dtbZ.Rows[i]["DATE_END"]);
                            int Month = (DATE_END.Year - DATE_START.Year) * 12 + (DATE_END.Month - DATE_START.Month) + 1;
                            dtbZ.Rows[i]["NUM_MONTH"] = Month;
                            dtbZ.Rows[i]["NUM_YEAR"] = Convert.ToInt32(Month / 12);
                            dtbZ.Rows[i]["NUM_MONTH2"] = Month - Convert.ToInt32(Month / 12) * 12;
                        }

                    }
                    i = i + 1;
                }
                //Tinh tong so thang
                int num_month = 0;
                int num_month2 = num_month_check1;
                // Walks from the newest period back, skipping REDUCTION rows. num_month totals the
                // months counted so far, and num_month2 holds the total before the current row, so
                // num_month_check1 - num_month2 is the number of months still needed to reach
                // check1.
                for (int a = dtbZ.Rows.Count - 1; a >= 0; a--)
                {

                    if (dtbZ.Rows[a]["TRAN_TYPE"].ToString() != Si_Tran_Type.REDUCTION)
                    {
                        DateTime M2 = Convert.ToDateTime(dtbZ.Rows[a]["DATE_END"]);
                        // R1 and R2 count, inclusively, how many calendar months back from
                        // end_date the row's end and start lie; 1 means the same month as
                        // end_date. Example: end_date 2024-12 with DATE_END 2024-12 gives R1 = 1,
                        // and DATE_START 2023-06 gives R2 = 1*12+(12-6)+1 = 19.
                        int R1 = (end_date.Year - M2.Year) * 12 + (end_date.Month - M2.Month) + 1;
                        M2 = Convert.ToDateTime(dtbZ.Rows[a]["DATE_START"]);
                        int R2 = (end_date.Year - M2.Year) * 12 + (end_date.Month - M2.Month) + 1;
                        // A row that ends outside the num_month_limit window stops the walk, so
                        // older rows are not examined.
                        if (R1 > num_month_limit)
                        {
                            break;
                        }
                        // The row starts outside the window but ends inside it, so only limit - R1
                        // + 1 of its months count; with limit 12 and R1 1 that is 12. Both
                        // branches stop the walk, so this row is the last one counted. If the
                        // total then stays at or below num_month_check2, the average is forced to
                        // 0.
                        if (R2 > num_month_limit)
                        {
                            num_month2 = num_month;
                            num_month = num_month + num_month_limit - R1 + 1;
                            if (num_month <= num_month_check2)
                            {
                                salary_amount_avg = 0;
                                break;
                            }
                            else
                            {
                                // Here the salary is weighted by the months inside the window,
                                // capped at the months still missing from num_month_check1.
                                salary_amount_avg = salary_amount_avg + Decimal.Round(Convert.ToDecimal(dtbZ.Rows[a]["SALARY_AMOUNT_BASE"]) * Convert.ToInt32(Math.Min(num_month_limit - R1 + 1, num_month_check1 - num_month2)));
                                break;
                            }
                        }
                        else
                        {
                            // The row lies entirely inside the window, so its full NUM_MONTH
                            // counts. Example with check1 6: a newest row of 4 months at salary 10
                            // adds 40. An older row of 5 months at salary 8 takes the total to 9,
                            // above 6, so it adds only 8*(6-4) = 16 and stops, leaving a sum of
                            // 56.
                            num_month2 = num_month;
                            num_month = num_month + Convert.ToInt32(dtbZ.Rows[a]["NUM_MONTH"]);
                            if (num_month <= num_month_check1)
                            {
                                // Each product is rounded to a whole number by Decimal.Round
                                // before it is added; that call rounds midpoints to the even
                                // neighbour.
                                salary_amount_avg = salary_amount_avg + Decimal.Round(Convert.ToDecimal(dtbZ.Rows[a]["SALARY_AMOUNT_BASE"]) * Convert.ToInt32(dtbZ.Rows[a]["NUM_MONTH"]));
                            }
                            else
                            {
                                salary_amount_avg = salary_amount_avg + Decimal.Round(Convert.ToDecimal(dtbZ.Rows[a]["SALARY_AMOUNT_BASE"]) * Convert.ToInt32(num_month_check1 - num_month2));
                                break;
                            }
                        }
                    }
                }
                // num_month_paid is not capped at num_month_check1: in the example above it is 9,
                // while only 6 months of salary were summed.
                num_month_paid = Convert.ToInt32(num_month);
                // When the counted months are at or below num_month_check1, the sum is divided by
                // the months actually counted, or it becomes 0 when they fall below
                // num_month_check2. When they are above check1, the sum is divided by check1
                // itself. If num_month is 0, the average is 0.
                if (num_month <= num_month_check1)
                {
                    if (num_month >= num_month_check2 && num_month > 0)
                        salary_amount_avg = salary_amount_avg / Convert.ToInt32(num_month);
                    else
                        salary_amount_avg = 0;
                }
                else
                {
                    // Continuing the example, 9 exceeds check1 6, so the average is 56 / 6, about
                    // 9.33, and it is not rounded.
                    salary_amount_avg = salary_amount_avg / Convert.ToInt32(num_month_check1);
                }
                // REDUCTION rows, which the window walk skips, are totalled here over every loaded
                // row, whatever their dates.
                foreach (DataRow R in dtbZ.Rows)
                {
                    if (R["TRAN_TYPE"].ToString() == Si_Tran_Type.REDUCTION)
                    {
                        total_month = total_month + Convert.ToInt32(R["NUM_MONTH"]);
                    }
                }             
            }
            catch (Exception)
            {
                throw;
            }
            return dtbZ;
        }
    }
}
