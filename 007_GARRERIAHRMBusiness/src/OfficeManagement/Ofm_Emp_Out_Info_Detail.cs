/*
 * Loads and validates rows of the employee out-of-office detail table through the ObjectBase data
 * layer. The constructor loads data and then builds the field list. LoadData and LoadEmptyData run
 * the same query, filtered by FR_KEY when it is set, while LoadDataGuard filters by today's date
 * and a company key taken from IS_MANY. Each load fills this.DataSet under TableName, points
 * DataTable at that table and then calls LoadOtherDm to add the EMP, requirement and guard lookup
 * tables. CheckBusinessRules walks the added and modified rows and throws a GARRERIAException at
 * the first rule that fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Emp_Out_Info_Detail : ObjectBase
    {
        /// <summary>
        /// Holds GUID text; when it is non-empty, the loads add a FR_KEY filter and pass the value
        /// through Guid.Parse, so text that is not a GUID makes them throw FormatException.
        /// </summary>
        public string FR_KEY = string.Empty;
        /// <summary>
        /// A non-zero value turns on the date and company filter in LoadDataGuard, where the same
        /// number is also passed as the CO_KEY value.
        /// </summary>
        public int IS_MANY = 0;
        public string CLIENT_TYPE = string.Empty;
        /// <summary>
        /// Both dates start as DateTime.Today, taken when the object is constructed.
        /// </summary>
        private DateTime day_end = DateTime.Today;
        private DateTime day_start = DateTime.Today;
        public Ofm_Emp_Out_Info_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Ofm_Emp_Out_Info_Detail")
        {
            // Field initializers have already run, so FR_KEY is still empty and this first load
            // reads the table with no filter; set FR_KEY and call LoadData again to narrow it.
            LoadData();
            LoadFields();
        }

        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }

        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_OUT_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CO_KEY", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPT_KEY", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPT_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OUT_DATE_START", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OUT_DATE_END", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OUT_TIME_START", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OUT_TIME_END", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_HOUR", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_MINUTE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_OF_WEEK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESF_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESC_KEY", DbType.Guid, true));
            // Names the three GUID key columns as one comma-separated string.
            ExcludedFieldList = "EMP_OUT_KEY,FR_KEY,EMP_KEY";
        }
        public override void LoadOtherDm()
        {           
            // IndexOf returns -1 for a missing table, so each lookup is loaded when it is absent;
            // a table at index 0 also passes this test.
            if (this.DataSet.Tables.IndexOf("EMP") < 1)
            {
                DataTable Emp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "EMP", "EMP_KEY", "EMP_NO,EMP_NAME");
            }
            if (this.DataSet.Tables.IndexOf("Frm_Stt_WKF_Requirement") < 1)
            {
                DataTable fr = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Frm_Stt_WKF_Requirement", "FR_KEY", "REQUIREMENT;IS_MANY");
            }
            if (this.DataSet.Tables.IndexOf("Frm_Emp_Guard_Info") < 1)
            {
                string sqlEmp = @"SELECT EMP_GUARD_KEY,CO_KEY,EMP_KEY,REASON_NOTE,OUT_DATE,OUT_TIME_START,OUT_TIME_END  
                                  FROM Frm_Emp_Guard_Info WHERE CO_KEY = @CO_KEY ORDER BY OUT_DATE DESC";
                DbCommand cmEmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlEmp);
                if (this.DataSet.Tables["Frm_Emp_Guard_Info"] != null)
                {
                    // Clearing first keeps LoadDataSet from putting the fresh rows beside old
                    // ones.
                    this.DataSet.Tables["Frm_Emp_Guard_Info"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(cmEmp, this.DataSet, "Frm_Emp_Guard_Info");
            }
        }
        public override void LoadEmptyData()
        {
            string sqlMaster = SelectSql;
            if (!FR_KEY.Equals(string.Empty))
            {
                // The WHERE clause here and the parameter below are gated on the same FR_KEY test,
                // so the SQL only names @FR_KEY when a value is supplied.
                sqlMaster = sqlMaster.StringAppend(Environment.NewLine, "WHERE FR_KEY = @FR_KEY");
            }
            DbCommand cmMaster = GARRERIAMain.DbMain.GetSqlStringCommand(sqlMaster);
            if (this.DataSet.Tables[this.TableName] != null)
            {
                // Clearing before the refill makes the table hold only the rows of this query.
                this.DataSet.Tables[this.TableName].Clear();
            }
            if (!FR_KEY.Equals(string.Empty))
            {
                GARRERIAMain.DbMain.AddInParameter(cmMaster, "FR_KEY", DbType.Guid, Guid.Parse(FR_KEY));
            }
            GARRERIAMain.DbMain.LoadDataSet(cmMaster, this.DataSet, this.TableName);
            // DataTable is set again after the fill so that it refers to the table LoadDataSet
            // just filled, before LoadOtherDm adds the lookups.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            // Runs the same steps as LoadEmptyData, with the FR_KEY filter applied the same way.
            string sqlMaster = SelectSql;
            if (!FR_KEY.Equals(string.Empty))
            {
                sqlMaster = sqlMaster.StringAppend(Environment.NewLine, "WHERE FR_KEY = @FR_KEY");
            }
            DbCommand cmMaster = GARRERIAMain.DbMain.GetSqlStringCommand(sqlMaster);
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            if (!FR_KEY.Equals(string.Empty))
            {
                GARRERIAMain.DbMain.AddInParameter(cmMaster, "FR_KEY", DbType.Guid, Guid.Parse(FR_KEY));
            }
            GARRERIAMain.DbMain.LoadDataSet(cmMaster, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public void LoadDataGuard()
        {
            string sqlMaster = SelectSql;
            if (IS_MANY != 0)
            {
                // For example, IS_MANY = 5 gives WHERE OUT_DATE >= today AND CO_KEY = 5, while
                // IS_MANY = 0 leaves the query with no WHERE clause.
                sqlMaster = sqlMaster.StringAppend(Environment.NewLine, "WHERE OUT_DATE >= @OUT_DATE AND CO_KEY = @CO_KEY");
            }
            DbCommand cmMaster = GARRERIAMain.DbMain.GetSqlStringCommand(sqlMaster);
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            // Both parameters are added even when IS_MANY is 0 and the SQL has no placeholders for
            // them; DateTime.Now.Date drops the time, so rows dated earlier today still match.
            GARRERIAMain.DbMain.AddInParameter(cmMaster, "OUT_DATE", DbType.DateTime, DateTime.Now.Date);
            GARRERIAMain.DbMain.AddInParameter(cmMaster, "CO_KEY", DbType.Int32, IS_MANY);
            GARRERIAMain.DbMain.LoadDataSet(cmMaster, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowIndex starts at RowIndexOnExcel and is passed to each exception so the error
            // names the row it came from.
            int rowIndex = RowIndexOnExcel;
            foreach (DataRow dr in DataTable.Rows)
            {
                // Deleted rows are skipped without advancing rowIndex, since reading fields of a
                // deleted DataRow throws.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Only Added and Modified rows are checked; Unchanged rows fall through the
                    // switch untouched.
                    switch (dr.RowState)
                    {
                        case DataRowState.Added:
                        case DataRowState.Modified:
                            // DBNull turns into an empty string through ToString, so both a null
                            // and a blank EMP_KEY fail here.
                            if (dr["EMP_KEY"].ToString().Trim().Equals(string.Empty))
                            {
                                throw new GARRERIAException(null,"MSG_EMPTY", TableName, "EMP_KEY", rowIndex);
                            }
                            // A null POINT is treated like zero and raises MSG_LO1_010.
                            if (dr["POINT"] == DBNull.Value || Convert.ToInt32(dr["POINT"]) == 0)
                            {
                                throw new GARRERIAException(null, "MSG_LO1_010", TableName, "POINT", rowIndex);
                            }
                            // An empty date cell raises MSG_EMPTY before parsing. The result also
                            // depends on the current culture's date format.
                            if (dr["OUT_DATE_START"].ToString().Trim().Equals(string.Empty))
                            {
                                throw new GARRERIAException(null, "MSG_EMPTY", TableName, "OUT_DATE_START", rowIndex);
                            }
                            if (dr["OUT_DATE_END"].ToString().Trim().Equals(string.Empty))
                            {
                                throw new GARRERIAException(null, "MSG_EMPTY", TableName, "OUT_DATE_END", rowIndex);
                            }
                            // The values are turned into text and parsed back, so a cell holding
                            // text that is not a date throws FormatException rather than a
                            // GARRERIAException.
                            DateTime startOut = DateTime.Parse(dr["OUT_DATE_START"].ToString());
                            DateTime endOut = DateTime.Parse(dr["OUT_DATE_END"].ToString());
                            // CompareTo is positive only when the start is later than the end, so
                            // equal start and end pass; a start one day after the end raises
                            // MSG_LO1_999 on OUT_DATE_START.
                            if (startOut.CompareTo(endOut) > 0)
                            {
                                throw new GARRERIAException(null, "MSG_LO1_999", TableName, "OUT_DATE_START", rowIndex);
                            }
                            break;
                    }
                    // rowIndex advances for every row that is not deleted, unchanged ones
                    // included, so it tracks each row's position among the rows that are not
                    // deleted.
                    rowIndex = rowIndex + 1;
                }
            }
        }
    }
}
