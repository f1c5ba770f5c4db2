/*
 * Keeps rows of the HR_INSURANCE_CONTRIBUTION_HISTORY table for editing, and offers static helpers
 * that count an employee's insured months and work out an average salary rank from their periods.
 * The constructors pick a loading path: `LoadFields` builds the column metadata, and `LoadData`
 * fills the shared `DataSet`/`DataTable` from `ObjectBase`. That fill is filtered by
 * `pEmployee_ID` when the field is set, and unfiltered when it is empty. `LoadEmptyData` also
 * calls `LoadOtherDm`, which adds lookup tables to the same `DataSet` only when they are missing.
 * The static methods do not touch instance state. Each one builds its own parameterised query
 * through the passed `GARRERIAMain` and returns a value or a `DataTable`.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.SI
{
    /// <summary>
    /// Binds the table name HR_INSURANCE_CONTRIBUTION_HISTORY to the `ObjectBase` machinery, which
    /// handles data, fields, update and roles.
    /// </summary>
    public class Hr_Insurance_History_View : ObjectBase
    {
        /// <summary>
        /// Decides in `LoadData` whether the query is filtered by employee. Changing it through the
        /// field or the `EMPLOYEE_ID` property does not reload anything, so `LoadData` must be
        /// called again afterwards.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        /// <summary>
        /// Runs `LoadData` before `LoadFields`. `pEmployee_ID` is still empty at this point, so
        /// every row of the leave query is loaded.
        /// </summary>
        public Hr_Insurance_History_View(GARRERIAMain ftsmain)
            : base(ftsmain, HRMSharedTable.HR_INSURANCE_CONTRIBUTION_HISTORY)
        {
            LoadData();
            LoadFields();

        }


        /// <summary>
        /// With `isempty` true, only the field metadata is built and no query runs. The caller then
        /// fills data later, for example through `LoadEmptyData`.
        /// </summary>
        public Hr_Insurance_History_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HRMSharedTable.HR_INSURANCE_CONTRIBUTION_HISTORY)
        {
            if (!isempty)
            {
                LoadData();
            }


            LoadFields();
        }

        /// <summary>
        /// The `ds` argument is not read. Only the field metadata is built, and the base class
        /// supplies its own `DataSet`.
        /// </summary>
        public Hr_Insurance_History_View(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, HRMSharedTable.HR_INSURANCE_CONTRIBUTION_HISTORY)
        {
            LoadFields();
        }

        /// <summary>
        /// Sets the employee id before `LoadData`, so that the first load is already filtered to
        /// that employee's rows.
        /// </summary>
        public Hr_Insurance_History_View(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, HRMSharedTable.HR_INSURANCE_CONTRIBUTION_HISTORY)
        {
            this.pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        public string EMPLOYEE_ID
        {
            set { this.pEmployee_ID = value; }
            get { return this.pEmployee_ID; }
        }


        /// <summary>
        /// Replaces `FieldCollection` with a new list on every call, so calling it twice does not
        /// duplicate entries. Each entry pairs a column of `TableName` with the `DbType` the
        /// framework uses for it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.EMPLOYEE_ID, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.INSURANCE_ID, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.TRAN_TYPE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.INSURANCE_NUMBER, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.INSURANCE_BOOK, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.DATE_FIELD, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.DATE_FROM, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.DATE_TO, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.NUM_MONTH_MUL, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.NUM_MONTH, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.NUM_MONTH_PAID, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.INT_YEAR, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.INT_MOM, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.INT_DAY, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.REASON_CODE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.REASON_TYPE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.SALARY, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.SALARY_RANK, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.PERCENT_RANK, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.PERCENT_EMPLOYEE, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.AMOUNT_EMPLOYEE, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.PERCENT_COM, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.AMOUNT_COM, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.PERCENT_UNEMPLOYMENT_EMPLOYEE, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.AMOUNT_UNEMPLOYMENT_EMPLOYEE, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.PERCENT_UNEMPLOYMENT_COM, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.AMOUNT_UNEMPLOYMENT_COM, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.PERCENT_ACCIDENT_COM, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.AMOUNT_ACCIDENT_COM, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.VALUE01, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.FROM_DATE01, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.TO_DATE01, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.VALUE02, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.FROM_DATE02, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.TO_DATE02, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.VALUE03, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.FROM_DATE03, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.TO_DATE03, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.VALUE04, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.FROM_DATE04, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.TO_DATE04, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.VALUE05, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.FROM_DATE05, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.TO_DATE05, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.ACTIVE, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _.MT_INSURANCE_ID, DbType.String));

        }

        /// <summary>
        /// Both branches empty the current `DataTable` before loading into `DataSet` under
        /// `TableName`. The reference is then taken again from the `DataSet`, so `DataTable` points
        /// at the freshly filled table.
        /// </summary>
        public override void LoadData()
        {
            string strSql;
            DbCommand m_Comm;
            // Only an exact empty string takes the unfiltered path. A null id goes to the filtered
            // branch and is sent as the parameter value.
            if (pEmployee_ID == string.Empty)
            {
                strSql = HRMSql.SELECT_HR_INSURANCE_LEAVE;

                m_Comm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                // `DataTable` is null before the first load. Clearing on later loads keeps rows
                // from a previous employee from staying next to the new ones.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(m_Comm, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // Appends a `WHERE` clause straight after the shared select text, so it relies on
                // `HRMSql.SELECT_HR_INSURANCE_LEAVE` ending without its own `WHERE`. The id is
                // bound as a parameter, not concatenated.
                strSql = "" + HRMSql.SELECT_HR_INSURANCE_LEAVE + " WHERE " + _.EMPLOYEE_ID + " = " + GARRERIAMain.BuildParameterName(_.EMPLOYEE_ID) + "";

                m_Comm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(m_Comm, _.EMPLOYEE_ID, DbType.String, pEmployee_ID);
                if (DataTable != null)

                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(m_Comm, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }


        }

        /// <summary>
        /// Loads the unfiltered leave query without clearing first, then makes sure the lookup
        /// tables exist in the same `DataSet`.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = HRMSql.SELECT_HR_INSURANCE_LEAVE;


            DbCommand m_Comm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // Uses the shared table constant directly instead of `TableName`. `DataTable` is taken
            // from that same name on the next line.
            GARRERIAMain.DbMain.LoadDataSet(m_Comm, DataSet, HRMSharedTable.HR_INSURANCE_CONTRIBUTION_HISTORY);
            DataTable = DataSet.Tables[HRMSharedTable.HR_INSURANCE_CONTRIBUTION_HISTORY];


            // Must run after the main load, because it only adds lookup tables that are not
            // already in the `DataSet`.
            LoadOtherDm();

        }






        public override void UpdateData()
        {
            base.UpdateData();
        }





        public override DataRow AddNew()
        {



            return null;
        }

        public override void SetRole()
        {
            // Under the newer security check only mMIRORIAFunction is set and GARRERIAFunction stays
            // unset.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INSURANCE;
                return;
            }
            GARRERIAFunction = GARRERIAFunctionCollection.HR_INSURANCE;
        }

        /// <summary>
        /// Each lookup table is loaded once per `DataSet`. The `IndexOf` checks stop
        /// `DataSet.Tables.Add` from failing on a duplicate table name when this is called again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(HRMSharedTable.HR_INSURANCE_INFO) < 0)
            {
                string strSql = HRMSql.SELECT_HR_INSURANCE_INFO;

                DbCommand m_Comm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                GARRERIAMain.DbMain.LoadDataSet(m_Comm, DataSet, HRMSharedTable.HR_INSURANCE_INFO);
                DataTable t = DataSet.Tables[HRMSharedTable.HR_INSURANCE_INFO];
                // The composite key of `INSURANCE_ID` plus `MT_INSURANCE_ID` lets callers look up
                // an info row with `Rows.Find` and both values. The load fails if the query
                // returns two rows with the same pair.
                t.PrimaryKey = new DataColumn[] { DataSet.Tables[HRMSharedTable.HR_INSURANCE_INFO].Columns[_.INSURANCE_ID],
                                                  DataSet.Tables[HRMSharedTable.HR_INSURANCE_INFO].Columns[_.MT_INSURANCE_ID] };
            }




            // The reason types come from `Si_Reason_Type` with `SHARE_OBJECT.INSURANCE` as the
            // filter argument. They are added as a ready-built table rather than loaded by query
            // here.
            if (DataSet.Tables.IndexOf(HRMSharedTable.SI_REASON_TYPE) < 0)
            {

                DataSet.Tables.Add(Si_Reason_Type.LoadInsReasonType(GARRERIAMain, SHARE_OBJECT.INSURANCE));
            }

            if (DataSet.Tables.IndexOf(HRMSharedTable.HR_INSURANCE_TRAN_TYPE) < 0)
            {
                DataSet.Tables.Add(Si_Tran_Type.LoadInsTranType(GARRERIAMain));
            }



        }

        public override void RefreshDm()
        {

        }
        /// <summary>
        /// lấy số ngày nghỉ hưởng lương
        /// </summary>
        public static decimal Get_NumDays_Leave_In_Year(GARRERIAMain ftsmain, string mEmployee_id,
                                            DateTime date_start, DateTime date_end, String tran_type)
        {
            // Returns 0 when the query fails, finds no row, finds more than one row, or finds a
            // null `NUM_MONTH`. A value is returned only for exactly one matching row.
            DataTable m_TableResult = null;
            decimal result = 0;
            try
            {
                // Matches `DATE_FROM` and `DATE_TO` by equality, not by range. The period must be
                // stored with exactly these two dates and this `tran_type` for a row to be found.
                string[] s = { HRMSql.SELECT_INSURANCE_LEAVE,
                             ConditionSql.WHERE ,
                             _.HR, ".", _.EMPLOYEE_ID, " = ", ftsmain.BuildParameterName(_.EMPLOYEE_ID),SPACE.SINGLE,
                             ConditionSql.AND,
                             _.NA,".",_.TRAN_TYPE," = ",ftsmain.BuildParameterName(_.TRAN_TYPE), 
                            ConditionSql.AND , _.NA,".",_.DATE_FROM," = ",ftsmain.BuildParameterName(_.DATE_FROM),
                            ConditionSql.AND , _.NA,".",_.DATE_TO," = ",ftsmain.BuildParameterName(_.DATE_TO) 
                };
                string m_SqlCommand = "";

                m_SqlCommand = string.Concat(s);

                DbCommand m_Comm = ftsmain.DbMain.GetSqlStringCommand(m_SqlCommand);

                ftsmain.DbMain.AddInParameter(m_Comm, _.EMPLOYEE_ID, DbType.String, mEmployee_id);
                ftsmain.DbMain.AddInParameter(m_Comm, _.TRAN_TYPE, DbType.String, tran_type);
                ftsmain.DbMain.AddInParameter(m_Comm, _.DATE_FROM, DbType.Date, date_start);
                ftsmain.DbMain.AddInParameter(m_Comm, _.DATE_TO, DbType.Date, date_end);

                m_TableResult = ftsmain.DbMain.LoadDataTable(m_Comm, SI.TableName.TABLE);
                if (m_TableResult != null)
                {
                    if (m_TableResult.Rows.Count == 1)
                    {
                        if (m_TableResult.Rows[0][_.NUM_MONTH] != null)
                        {
                            // Reading `NUM_MONTH` only when it is not `DBNull` keeps a null value
                            // at the initial 0 without going through the exception path.
                            if (m_TableResult.Rows[0][_.NUM_MONTH] != System.DBNull.Value)
                            {
                                result = Convert.ToDecimal(m_TableResult.Rows[0][_.NUM_MONTH]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any database or conversion error is swallowed here, and the method returns
                // whatever `result` held, which is 0 unless the conversion already succeeded.
                return result;
            }
            return result;
        }

        /// <summary>
        /// lấy số ngày nghỉ hưởng lương
        /// </summary>
        public static decimal Get_NumDays_Leave_In_Year(GARRERIAMain ftsmain, string mEmployee_id,
                                            DateTime date_start, DateTime date_end)
        {
            DataTable m_TableResult = null;
            decimal result = 0;
            try
            {
                // Same query as the overload above, minus the `TRAN_TYPE` condition, so rows of
                // any transaction type with these exact dates can match.
                string[] s = { HRMSql.SELECT_INSURANCE_LEAVE,
                             ConditionSql.WHERE ,
                             _.HR, ".", _.EMPLOYEE_ID, " = ", ftsmain.BuildParameterName(_.EMPLOYEE_ID),SPACE.SINGLE,
                             ConditionSql.AND , _.NA,".",_.DATE_FROM," = ",ftsmain.BuildParameterName(_.DATE_FROM),
                            ConditionSql.AND , _.NA,".",_.DATE_TO," = ",ftsmain.BuildParameterName(_.DATE_TO) 
                };
                string m_SqlCommand = "";

                m_SqlCommand = string.Concat(s);

                DbCommand m_Comm = ftsmain.DbMain.GetSqlStringCommand(m_SqlCommand);

                ftsmain.DbMain.AddInParameter(m_Comm, _.EMPLOYEE_ID, DbType.String, mEmployee_id);
                ftsmain.DbMain.AddInParameter(m_Comm, _.DATE_FROM, DbType.Date, date_start);
                ftsmain.DbMain.AddInParameter(m_Comm, _.DATE_TO, DbType.Date, date_end);

                m_TableResult = ftsmain.DbMain.LoadDataTable(m_Comm, SI.TableName.TABLE);
                if (m_TableResult != null)
                {
                    if (m_TableResult.Rows.Count == 1)
                    {
                        if (m_TableResult.Rows[0][_.NUM_MONTH] != null)
                        {
                            // `Convert.ToDecimal` on `DBNull.Value` throws `InvalidCastException`.
                            // The catch below turns a null `NUM_MONTH` into a return of 0, as in
                            // the other overload.
                            result = Convert.ToDecimal(m_TableResult.Rows[0][_.NUM_MONTH]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return result;
            }
            return result;
        }






        /// <summary>
        /// lich su tham gia bao hiem danh cho cong ty
        /// </summary>
        public static DataTable GetInsuranceHistory_Company(GARRERIAMain ftsmain, string mEmployee_id,
                                            DateTime date_start, DateTime date_end)
        {
            // Returns null only if the load itself returns null. Any error is rethrown to the
            // caller unchanged.
            DataTable m_TableResult = null;
            try
            {
                // Keeps periods that overlap the requested range. Example: for
                // 2020-01-01..2020-06-30, a period 2019-03-01..2020-02-01 matches because its
                // start is on or before 2020-06-30 and its end is on or after 2020-01-01.
                // Reduction rows are dropped by embedding the `Si_Tran_Type.REDUCTION` constant as
                // a quoted literal.
                string[] s = { HRMSql.SELECT_INSURANCE_CONTRIBUTION_HISTORY,
                             ConditionSql.WHERE ,
                             _.HR, ".", _.EMPLOYEE_ID, " = ", ftsmain.BuildParameterName(_.EMPLOYEE_ID),SPACE.SINGLE,
                             ConditionSql.AND , _.NA,".",_.DATE_FROM," <= ",ftsmain.BuildParameterName(_.DATE_TO),
                            ConditionSql.AND , _.NA,".",_.DATE_TO," >= ",ftsmain.BuildParameterName(_.DATE_FROM),
                            ConditionSql.AND , _.NA,".",_.TRAN_TYPE," <> '",Si_Tran_Type.REDUCTION,"'"
                };
                string m_SqlCommand = "";

                m_SqlCommand = string.Concat(s);

                DbCommand m_Comm = ftsmain.DbMain.GetSqlStringCommand(m_SqlCommand);

                ftsmain.DbMain.AddInParameter(m_Comm, _.EMPLOYEE_ID, DbType.String, mEmployee_id);
                ftsmain.DbMain.AddInParameter(m_Comm, _.DATE_FROM, DbType.Date, date_start);
                ftsmain.DbMain.AddInParameter(m_Comm, _.DATE_TO, DbType.Date, date_end);


                m_TableResult = ftsmain.DbMain.LoadDataTable(m_Comm, SI.TableName.TABLE);

            }
            catch (Exception ex)
            {
                throw;
            }
            return m_TableResult;
        }



        /// <summary>
        /// Reuses the caller's `DataSet` so the result table stays attached to it. Returns a new
        /// empty table and `total_month` 0 when `ds` is null.
        /// </summary>
        public static DataTable GetInsuranceAllHistory(GARRERIAMain ftsmain, ref DataSet ds, string mEmployee_id, DateTime end_date, out decimal total_month)
        {
            DataTable m_Table = new DataTable();
            total_month = 0;
            try
            {
                if (ds == null)
                    return m_Table;


                // Clearing the table first stops a second call for another employee from mixing
                // rows with the previous result.
                if (ds.Tables.IndexOf(SI.TableName.TABLE) >= 0)
                    ds.Tables[SI.TableName.TABLE].Clear();


                // The two queries are loaded one after the other into the same table name. The
                // loop below then works across both result sets as one list of periods.
                string m_SqlCommand = string.Format(HRMSql.SELECT_CONTRACT_INSURANCE_MOM, ftsmain.BuildParameterName(_.EMPLOYEE_ID), ConditionSql.WHERE_ONE_EQUAL_ONE);
                DbCommand m_Comm = ftsmain.DbMain.GetSqlStringCommand(m_SqlCommand);
                ftsmain.DbMain.AddInParameter(m_Comm, _.EMPLOYEE_ID, DbType.String, mEmployee_id);

                ftsmain.DbMain.LoadDataSet(m_Comm, ds, SI.TableName.TABLE);



                 // Each row's end is derived from the next row's start, so the loop relies on the
                 // combined rows coming back in date order.
                 m_SqlCommand = string.Format(HRMSql.SELECT_INSURANCE_MOM, ftsmain.BuildParameterName(_.EMPLOYEE_ID), ConditionSql.WHERE_ONE_EQUAL_ONE);
                 m_Comm = ftsmain.DbMain.GetSqlStringCommand(m_SqlCommand);
                ftsmain.DbMain.AddInParameter(m_Comm, _.EMPLOYEE_ID, DbType.String, mEmployee_id);

                ftsmain.DbMain.LoadDataSet(m_Comm, ds, SI.TableName.TABLE);




                m_Table = ds.Tables[SI.TableName.TABLE];
                // Rows with an empty or null `TRAN_TYPE` (`DBNull.ToString()` gives an empty
                // string) are left as loaded. Such rows still count as the "next" row for the row
                // before them.
                for (int i = 0; i < m_Table.Rows.Count; i++)
                {
                    if (!String.Equals(m_Table.Rows[i][_.TRAN_TYPE].ToString(), string.Empty))
                    {
                        DateTime start_date = Convert.ToDateTime(m_Table.Rows[i][_.DATE_FROM]);
                        // The last row is treated as still open and is closed at `end_date`. Every
                        // earlier row is closed by the one after it.
                        if (i == m_Table.Rows.Count - 1)
                        {
                            m_Table.Rows[i][_.DATE_TO] = end_date;

                            // Counts months inclusively and ignores the day. Example: 2019-03-10
                            // to 2020-06-05 gives 1*12 + (6-3) + 1 = 16, stored as `INT_YEAR` 1
                            // and `INT_MOM` 4.
                            int mom_total = (end_date.Year - start_date.Year) * 12 + (end_date.Month - start_date.Month) + 1;

                            m_Table.Rows[i][_.NUM_MONTH] = mom_total;
                            m_Table.Rows[i][_.INT_YEAR] = Convert.ToInt32(mom_total / 12);
                            m_Table.Rows[i][_.INT_MOM] = (mom_total - Convert.ToInt32(mom_total / 12) * 12);



                        }
                        else
                        {
                            // Ends the period in the month before the next start. Example: next
                            // start 2021-05-01 gives `DATE_TO` 2021-04-01, and a start of
                            // 2020-01-15 then counts 12 + 3 + 1 = 16 months.
                            m_Table.Rows[i][_.DATE_TO] =
                                 (Convert.ToDateTime(m_Table.Rows[i + 1][_.DATE_FROM])).AddMonths(-1);

                            DateTime end_date_1 = Convert.ToDateTime(m_Table.Rows[i][_.DATE_TO]);

                            int mom_total = (end_date_1.Year - start_date.Year) * 12 + (end_date_1.Month - start_date.Month) + 1;

                            m_Table.Rows[i][_.NUM_MONTH] = mom_total;
                            m_Table.Rows[i][_.INT_YEAR] = Convert.ToInt32(mom_total / 12);
                            m_Table.Rows[i][_.INT_MOM] = (mom_total - Convert.ToInt32(mom_total / 12) * 12);
                        }
                    }
                }




                // Adds `NUM_MONTH` for every row not marked as reduction, including rows the loop
                // above skipped, which keep their queried value.
                foreach (DataRow m_Row in m_Table.Rows)
                {
                    if (!String.Equals(m_Row[_.TRAN_TYPE].ToString(), Si_Tran_Type.REDUCTION))
                    {

                        total_month += Convert.ToDecimal(m_Row[_.NUM_MONTH]);
                    }


                }



            }
            catch (Exception ex)
            {
                throw;
            }
            return m_Table;
        }

        /// <summary>
        /// `num_month_check1` is the number of most recent months averaged. `num_month_check2` is
        /// the smallest month count that still gives an average. `num_month_limit` is how far back
        /// from `end_date`, in months, periods may count. `num_month_paid` is the months gathered
        /// by the backward walk, and `total_month` is all non-reduction months.
        /// </summary>
        public static DataTable GetInsuranceHistory(GARRERIAMain ftsmain, int num_month_mul, int num_month_check1, int num_month_check2,
            int num_month_limit,
            out decimal num_month_paid, out decimal salary_amount_avg, out decimal total_month,
            string mEmployee_id, DateTime end_date)
        {
            DataTable m_Table = new DataTable();
            // Uses its own `DataSet`, so nothing from a previous call or from the instance's data
            // is carried over.
            DataSet m_Set = new DataSet();


            num_month_paid = 0;
            salary_amount_avg = 0;
            total_month = 0;
            try
            {

                // Same two-query, same-table pattern as `GetInsuranceAllHistory`, using the
                // `CHECK` query variants. The date-order requirement for deriving period ends
                // applies here as well.
                string m_SqlCommand = string.Format(HRMSql.SELECT_CONTRACT_INSURANCE_CHECK_MOM, ftsmain.BuildParameterName(_.EMPLOYEE_ID), ConditionSql.WHERE_ONE_EQUAL_ONE);
                DbCommand m_Comm = ftsmain.DbMain.GetSqlStringCommand(m_SqlCommand);
                ftsmain.DbMain.AddInParameter(m_Comm, _.EMPLOYEE_ID, DbType.String, mEmployee_id);

                ftsmain.DbMain.LoadDataSet(m_Comm, m_Set, SI.TableName.TABLE);


                m_SqlCommand = string.Format(HRMSql.SELECT_INSURANCE_CHECK_MOM, ftsmain.BuildParameterName(_.EMPLOYEE_ID), ConditionSql.WHERE_ONE_EQUAL_ONE);
                m_Comm = ftsmain.DbMain.GetSqlStringCommand(m_SqlCommand);
                ftsmain.DbMain.AddInParameter(m_Comm, _.EMPLOYEE_ID, DbType.String, mEmployee_id);

                ftsmain.DbMain.LoadDataSet(m_Comm, m_Set, SI.TableName.TABLE);



                m_Table = m_Set.Tables[SI.TableName.TABLE];


                for (int i = 0; i < m_Table.Rows.Count; i++)
                {
                    if (!String.Equals(m_Table.Rows[i][_.TRAN_TYPE].ToString(), string.Empty))
                    {
                        DateTime start_date = Convert.ToDateTime(m_Table.Rows[i][_.DATE_FROM]);
                        if (i == m_Table.Rows.Count - 1)
                        {
                            m_Table.Rows[i][_.DATE_TO] = end_date;

                            int mom_total = end_date.Year - start_date.Year;
                            int mom_month = 0;

                            // For the open last period, the end month counts only from day 15
                            // onward. The start day is ignored. Example: start 2020-03-01 and end
                            // 2021-02-20 gives 12 + (2-3) + 1 = 12 months, while an end of
                            // 2021-02-10 gives 11.
                            if (end_date.Day >= 15)
                            {

                                mom_month = (mom_total) * 12 + (end_date.Month - start_date.Month) + 1;
                            }
                            else
                            {
                                mom_month = (mom_total) * 12 + (end_date.Month - start_date.Month);
                            }
                            m_Table.Rows[i][_.NUM_MONTH] = mom_month;
                            m_Table.Rows[i][_.INT_YEAR] = Convert.ToInt32(mom_month / 12);
                            m_Table.Rows[i][_.INT_MOM] = (mom_month - Convert.ToInt32(mom_month / 12) * 12);



                        }
                        else
                        {
                            // Closed periods use the same inclusive count as
                            // `GetInsuranceAllHistory`, with the end set to the month before the
                            // next row's start.
                            m_Table.Rows[i][_.DATE_TO] =
                                 (Convert.ToDateTime(m_Table.Rows[i + 1][_.DATE_FROM])).AddMonths(-1);

                            DateTime end_date_1 = Convert.ToDateTime(m_Table.Rows[i][_.DATE_TO]);

                            int mom_total = (end_date_1.Year - start_date.Year) * 12 + (end_date_1.Month - start_date.Month) + 1;

                            m_Table.Rows[i][_.NUM_MONTH] = mom_total;
                            m_Table.Rows[i][_.INT_YEAR] = Convert.ToInt32(mom_total / 12);
                            m_Table.Rows[i][_.INT_MOM] = (mom_total - Convert.ToInt32(mom_total / 12) * 12);
                        }
                    }
                }

                // `month_total` is the running count of months gathered newest-first.
                // `num_month_total` keeps its value from before the current row, so the months
                // still needed to reach `num_month_check1` can be found.
                int month_total = 0;
                int num_month_total = 0;

                // Walks from the newest period backwards and adds `SALARY_RANK` times months to
                // `salary_amount_avg` as a weighted sum. The sum is divided only after the loop.
                for (int i = m_Table.Rows.Count - 1; i >= 0; i--)
                {
                    if (!string.Equals(m_Table.Rows[i][_.TRAN_TYPE].ToString(), Si_Tran_Type.REDUCTION))
                    {
                        DateTime start_month = Convert.ToDateTime(m_Table.Rows[i][_.DATE_TO]);
                        //Thang den hien tai
                        int num_month_1 = (end_date.Year - start_month.Year) * 12 + (end_date.Month - start_month.Month) + 1;

                        //Thang den hien tai
                        start_month = Convert.ToDateTime(m_Table.Rows[i][_.DATE_FROM]);
                        // `num_month_1` and `num_month_2` are the inclusive month distances from
                        // the row's end and from its start to `end_date`. For the last row
                        // `num_month_1` is 1.
                        int num_month_2 = (end_date.Year - start_month.Year) * 12 + (end_date.Month - start_month.Month) + 1;

                        // A period that ends more than `num_month_limit` months back lies wholly
                        // outside the window. It and every older row stop the walk.
                        if (num_month_1 > num_month_limit)
                        {
                            break;
                        }

                        // A period that starts outside the window but ends inside it contributes
                        // only its in-window months, `limit - num_month_1 + 1`. Example: with
                        // limit 60 and `num_month_1` 55, that gives 6 months.
                        if (num_month_2 > num_month_limit)
                        {
                            num_month_total = month_total;
                            month_total += num_month_limit - (num_month_1) + 1;


                            // If even these partial months leave fewer than `num_month_check1`
                            // months, the weighted sum is set to 0 and the walk stops. The final
                            // step then yields 0 or 0 divided by the month count.
                            if (month_total < num_month_check1)
                            {
                                salary_amount_avg = 0;
                                break;
                            }
                            else
                            {
                                // Only the months still missing to reach `num_month_check1` are
                                // weighted by this row's rank. `month_total` itself keeps the full
                                // partial count.
                                salary_amount_avg =
                                    salary_amount_avg + Convert.ToDecimal(m_Table.Rows[i][_.SALARY_RANK]) * (num_month_check1 - (num_month_total));
                                break;
                            }

                        }



                        // Tinh lai so luong thang
                        num_month_total = month_total;
                        // Example with `check1` 6: a newest row of 4 months at 5,000,000 adds
                        // 20,000,000. An older row of 10 months at 4,000,000 then brings
                        // `month_total` to 14 and adds 4,000,000 * (6-4) = 8,000,000 before
                        // stopping.
                        month_total += Convert.ToInt32(m_Table.Rows[i][_.NUM_MONTH]);
                        if (month_total < num_month_check1)
                        {
                            salary_amount_avg =
                                salary_amount_avg
                                + Convert.ToDecimal(m_Table.Rows[i][_.SALARY_RANK]) * (Convert.ToInt32(m_Table.Rows[i][_.NUM_MONTH]));
                        }
                        else
                        {
                            salary_amount_avg =
                                  salary_amount_avg
                                  + Convert.ToDecimal(m_Table.Rows[i][_.SALARY_RANK]) * (num_month_check1 - (num_month_total));
                            break;
                        }
                    }

                }

                // `num_month_paid` is not capped at `num_month_check1`. In the example it is 14,
                // although only 6 months were weighted.
                num_month_paid = Convert.ToDecimal(month_total);



                // Fewer months than `num_month_check1` are averaged over the months actually
                // found, but only when at least `num_month_check2` were found. Otherwise the
                // average is 0. If `month_total` is 0 and `check2` is 0 or less, decimal division
                // by zero throws and is rethrown.
                if (month_total < num_month_check1)
                {
                    if (month_total >= num_month_check2)
                    {
                        salary_amount_avg = salary_amount_avg / Convert.ToDecimal(month_total);
                    }
                    else
                    {
                        salary_amount_avg = 0;
                    }

                }
                else
                {
                    // Enough months were found, so the sum is divided by `num_month_check1`. In
                    // the example this gives 28,000,000 / 6 ≈ 4,666,666.67.
                    salary_amount_avg = salary_amount_avg / Convert.ToDecimal(num_month_check1);
                }

                //so thang tham gia bao hiem

                foreach (DataRow m_Row in m_Table.Rows)
                {
                    // Counts every non-reduction row, whatever the window and the backward walk
                    // decided. This matches the total returned by `GetInsuranceAllHistory`.
                    if (!String.Equals(m_Row[_.TRAN_TYPE].ToString(), Si_Tran_Type.REDUCTION))
                    {

                        total_month += Convert.ToDecimal(m_Row[_.NUM_MONTH]);
                    }


                }


            }
            catch (Exception ex)
            {
                throw;
            }
            return m_Table;
        }

    }
}
