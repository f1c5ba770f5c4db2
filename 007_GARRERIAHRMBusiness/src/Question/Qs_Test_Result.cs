/*
 * Reads and writes exam-attempt rows of QS_TEST_RESULT, such as times, scores, status, candidate
 * and employee ids, through the base object's DataSet and DataTable and the main object's database
 * helper. The constructors register the column list with LoadFields and may load data first.
 * LoadData chooses between all rows of one FR_KEY and a distinct list of decisions, depending on
 * FrKey, customer type, isLecturer, org and TRAN_NO. The public fields are filter inputs that a
 * caller sets before calling a Load or Read method. Most loaders clear this.DataTable and then
 * refill the table named by TableName. The summary readers fill separate named tables instead, and
 * Update_Certificate_Emp adds certification and stage rows for one employee inside a transaction
 * the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;


using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Sql;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMBusiness.Question
{
    public class Qs_Test_Result : GARRERIA.Base.Classes.ObjectBase
    {
        public bool FlagNew = false;
        /// <summary>
        /// When true, LoadData narrows the decision list to the TRAN_NO values through an IN
        /// clause, on top of the group and employee filters.
        /// </summary>
        public bool isLecturer = false;
        /// <summary>
        /// Switches ReadExamSummaryByEx between the employee form of its query and the candidate
        /// form.
        /// </summary>
        public bool IS_EMPOLYEE;
        /// <summary>
        /// Used only when IS_EMPOLYEE is true: true filters on BTEST = '0', false filters on XTEST
        /// = '0'.
        /// </summary>
        public bool IS_TRIAL;
        /// <summary>
        /// Must hold GUID text wherever it reaches new Guid(...), or a FormatException is thrown
        /// before any query runs. An empty value makes LoadData build the list query instead of the
        /// per-key query.
        /// </summary>
        public string FrKey = "";
        /// <summary>
        /// A non-empty value makes ReadExamSummaryByEx filter on CANDIDATES_ID instead of FR_KEY.
        /// It is always sent as a Guid parameter.
        /// </summary>
        public string CandidatesId = string.Empty;
        public string EmployeeId = string.Empty;
        public string start_time = "";
        public string end_time = "";
        /// <summary>
        /// Inclusive day range for LoadListResult. Both ends default to the moment the object is
        /// built, and only their calendar day matters.
        /// </summary>
        public DateTime day_start = System.DateTime.Now;
        public DateTime day_end = System.DateTime.Now;
        /// <summary>
        /// When non-empty, LoadData adds an exact tr.TRAN_NO match. In lecturer mode it also feeds
        /// the IN list.
        /// </summary>
        public string TRAN_NO = "";
        /// <summary>
        /// Optional filter used by ReadExamSUMByTraNO and ReadExamMain. An empty value leaves the
        /// filter and its parameter out.
        /// </summary>
        public string PR_ORGANIZATION = "";
        /// <summary>
        /// A non-null, non-empty value restricts LoadData's decisions to groups whose ORG equals
        /// this value.
        /// </summary>
        public string org = string.Empty;
        public string group_ID = "";

        /// <summary>
        /// Field initializers run before this body, so FrKey is still empty here and LoadData takes
        /// the list branch, not the single-key branch.
        /// </summary>
        public Qs_Test_Result(GARRERIAMain ftsmain)
            : base(ftsmain, "QS_TEST_RESULT")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs, but the field list is still registered so the object
        /// can be used to add rows.
        /// </summary>
        public Qs_Test_Result(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "QS_TEST_RESULT")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// noDanhMuc is handed to the base constructor. LoadOtherDm skips every lookup table when
        /// NoDanhmuc is set.
        /// </summary>
        public Qs_Test_Result(GARRERIAMain ftsmain, bool isempty, bool noDanhMuc)
            : base(ftsmain, "QS_TEST_RESULT",noDanhMuc)
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Builds a fresh list on each call, so calling it again replaces the registrations rather
        /// than appending duplicates.
        /// </summary>
        public override void LoadFields()
        {
            Base.Systems.FieldInfo field;
            // Each entry pairs a column name with its DbType. IS_NEW is the only column registered
            // with false as the last argument.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PK_ID", DbType.Guid, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_TIME", DbType.DateTime, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_TIME", DbType.DateTime, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NSCORE", DbType.Decimal, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANDIDATES_ID", DbType.Guid, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.Guid, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUESTION_STATUS", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLOSED_REASON", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_TIME_EX", DbType.DateTime, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BTEST", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "XTEST", DbType.String, true);
            this.FieldCollection.Add(field);
            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_NEW", DbType.Int32, false);
            this.FieldCollection.Add(field);
            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERCENT_MARK", DbType.Decimal, true);
            this.FieldCollection.Add(field);
            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_VALUATION", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARKS", DbType.String, true);
            this.FieldCollection.Add(field);
            
            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION", DbType.String, true);
            this.FieldCollection.Add(field);



            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_LOCATION", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_IP_ADDRESS", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_IN_OUT", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tran_No", DbType.String, true);
            this.FieldCollection.Add(field);

            field = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_GROUP", DbType.Guid, true);
            this.FieldCollection.Add(field);

            // PK_ID is both registered above and named as the excluded field list the base class
            // receives.
            this.ExcludedFieldList = "PK_ID";
        }

        /// <summary>
        /// Empty override: this object adds no role-based restrictions of its own.
        /// </summary>
        public override void SetRole()
        {
        }

        /// <summary>
        /// Delegates saving entirely to the base implementation, with no extra validation or
        /// defaults.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }


        /// <summary>
        /// Each lookup table is loaded only when the DataSet does not already hold a table of that
        /// name. Repeated calls therefore reuse what is there instead of adding a second table with
        /// the same name, which DataTableCollection would reject.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("ATTENDANCE_GROUP_COMPANY") < 0)
                {
                    DataTable dmTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ATTENDANCE_GROUP_COMPANY", "A0002", "CODE, NAME");
                }

                if (this.DataSet.Tables.IndexOf("Hr_Cadres") < 0)
                {
                    DataTable dmTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Cadres", "A0003", "PR_ORGANIZATION_NAME, NAME");
                }

                if (this.DataSet.Tables.IndexOf("QS_QUESTION") < 0)
                {
                    DataTable dmTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "QS_QUESTION", "A0003", "CODE, NAME");
                }
                if (this.DataSet.Tables.IndexOf("QS_QUESTION_STATUS") < 0)
                {
                    // The status list comes from Dm_Question_Status and is attached directly. The
                    // other lookups go through LoadLocalizedTable, which is given the DataSet.
                    this.DataSet.Tables.Add(Dm_Question_Status.DM_QUESTION_STATUS(GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("Qs_Valuation") < 0)
                {
                    DataTable dmTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Qs_Valuation", "A0005", "CODE, NAME");
                }
                

            }
        }

        public override void LoadEmptyData()
        {
            // The 1=0 condition returns no rows but still gives the table's column schema, so new
            // rows can be added against it.
            string sql = "select * from QS_TEST_RESULT  where 1=0";

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Fills the table named by TableName in one of two modes: every result row of one FR_KEY,
        /// or a distinct list of decisions taken from QS_DECISION_OF_SUBJECT.
        /// </summary>
        public override void LoadData()
        {
            String sql = string.Empty;
            DbCommand cmd = null;

            if (FrKey != null && FrKey != "")
            {
                // The key passes through new Guid first, so only canonical GUID text ends up in
                // the SQL string, and any other input throws before the query is built.
                sql = "SELECT * FROM QS_TEST_RESULT WHERE FR_KEY = '" + new Guid(FrKey).ToString() + "'";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            else
            {
                // Both customer branches build the same SQL text. The real split between customer
                // types happens in the override further down.
                if (this.GARRERIAMain.Customer == GARRERIA.Base.Classes.Constanst.CustomerType.CustomerUser)
                {
                    sql = " SELECT distinct FR_KEY, w.NAME,  FR_KEY AS PK_KEY FROM QS_TEST_RESULT tr WITH (NOLOCK) INNER JOIN QS_DECISION_OF_SUBJECT w WITH (NOLOCK) ON w.PK_KEY = tr.FR_KEY  WHERE 1 = 1 ";
                    if (isLecturer)
                    {
                        // TRAN_NO is turned by PopulateString into the contents of an IN (...)
                        // list. The group and employee conditions are appended after it.
                        string[] format = { TRAN_NO };
                        string strID = Functions.PopulateString(string.Join(",", format));
                        string[] arrstr = { sql, " AND tr.TRAN_NO IN (", strID, ")", " AND w.Pr_GROUP = 'BB33AE01-CCB3-43F0-AA2D-71F151EE069F'", " AND w.Pr_Info = @EMPLOYEE_ID" };
                        sql = GARRERIA.Base.Utilities.Functions.StringJoin(arrstr);
                    }
                    else
                    {
                        sql = sql + " AND w.Pr_GROUP = 'BB33AE01-CCB3-43F0-AA2D-71F151EE069F' AND w.Pr_Info = @EMPLOYEE_ID";

                    }
                    // The org filter is added only when org is neither null nor empty. Otherwise
                    // the @ORG parameter is still sent but not used.
                    if (org != null)
                    {
                        if (org != "")
                        {
                            sql = sql + " AND  w.Pr_Group   in ( select PK_KEY from GARRERIA_SYS_GROUP where ORG = @ORG)";
                        }

                    }
                }
                else
                {
                    sql = " SELECT distinct FR_KEY , w.NAME,   FR_KEY AS PK_KEY FROM QS_TEST_RESULT tr WITH (NOLOCK) INNER JOIN QS_DECISION_OF_SUBJECT w WITH (NOLOCK) ON w.PK_KEY = tr.FR_KEY  WHERE 1 = 1 ";
                    if (isLecturer)
                    {
                        string[] format = { TRAN_NO };
                        string strID = Functions.PopulateString(string.Join(",", format));
                        string[] arrstr = { sql, " AND tr.TRAN_NO IN (", strID, ")", " AND w.Pr_GROUP = 'BB33AE01-CCB3-43F0-AA2D-71F151EE069F'", " AND w.Pr_Info = @EMPLOYEE_ID" };
                        sql = GARRERIA.Base.Utilities.Functions.StringJoin(arrstr);
                    }
                    else
                    {
                        sql = sql + " AND w.Pr_GROUP = 'BB33AE01-CCB3-43F0-AA2D-71F151EE069F' AND w.Pr_Info = @EMPLOYEE_ID";

                    }
                    if (org != null)
                    {
                        if (org != "")
                        {
                            sql = sql + " AND  w.Pr_Group   in ( select PK_KEY from GARRERIA_SYS_GROUP where ORG = @ORG)";
                        }

                    }
                }
                // In lecturer mode this exact match is combined with the IN clause above, so both
                // conditions apply together.
                if (TRAN_NO != null)
                {
                    if (TRAN_NO != "")
                    {
                        sql = sql + " AND tr.TRAN_NO = @TRAN_NO";
                    }

                }

                // For any customer type other than CustomerUser, everything built so far is thrown
                // away. The query becomes an unfiltered distinct list of decisions, so isLecturer,
                // org and TRAN_NO have no effect there.
                if (this.GARRERIAMain.Customer != GARRERIA.Base.Classes.Constanst.CustomerType.CustomerUser)
                {
                    sql = @"SELECT DISTINCT FR_KEY,
                        w.NAME,
                        PK_KEY
                        FROM QS_DECISION_OF_SUBJECT w
                        WHERE 1 = 1 ";
                }

                // All three parameters are added whatever the branch, even when the final SQL does
                // not reference them. EMPLOYEE_ID comes from the logged-in user's info, not from
                // the EmployeeId field.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ORG", DbType.String, org);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_NO", DbType.String, TRAN_NO);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            }


            // Clearing first stops rows from an earlier load staying mixed in with the new result.
            if (this.DataTable != null) this.DataTable.Clear();



            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            
            // The reference is taken again because LoadDataSet may have created the table on the
            // first call.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Lists decision periods from QS_PR_DECISION_OF_SUBJECT with their decision name, keeping
        /// only periods that lie wholly inside day_start to day_end.
        /// </summary>
        public void LoadListResult()
        {
            String sql = string.Empty;
            DbCommand cmd = null;
            sql = @"SELECT DISTINCT pr.FR_KEY,
                    w.NAME,
                    pr.PR_DAY_START,
                    pr.PR_DAY_END,
                    pr.PK_KEY
                    FROM QS_PR_DECISION_OF_SUBJECT pr WITH (NOLOCK)
                    INNER JOIN QS_DECISION_OF_SUBJECT w WITH (NOLOCK)
                    ON w.PK_KEY = pr.FR_KEY
                    WHERE 1 = 1 ";
            // CONVERT style 112 turns each datetime into yyyymmdd text, so time of day is ignored.
            // A period starting at any hour on day_start's own day still qualifies, and the string
            // comparison follows calendar order.
            sql = Functions.StringJoin(sql, " AND ( CONVERT (NVARCHAR(8),pr.PR_DAY_START,112) >= CONVERT ( NVARCHAR(8),@PR_DAY_START,112)"
            + " AND CONVERT (NVARCHAR(8), pr.PR_DAY_END,112) <= CONVERT ( NVARCHAR(8), @PR_DAY_END,112))"
            );
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DAY_START", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DAY_END", DbType.DateTime, day_end);


            if (this.DataTable != null) this.DataTable.Clear();



            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Like LoadData's single-key branch, but without the empty check, so an empty FrKey throws
        /// FormatException from new Guid.
        /// </summary>
        public void LoadQuestion()
        {
            String sql = string.Empty;
            DbCommand cmd = null;

            sql = "SELECT * FROM QS_TEST_RESULT WHERE FR_KEY = '" + new Guid(FrKey).ToString() + "'";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);


            if (this.DataTable != null) this.DataTable.Clear();



            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Scales num, read as a mark out of 10, onto maxPoint, then returns the Pk_id of the first
        /// Qs_Rate row, in ascending Max_Point order, whose Max_Point is at least the scaled value.
        /// For example, num 7 and maxPoint 20 give 14, and with Max_Point rows 5, 10 and 15 the row
        /// with 15 wins. If the value is above every Max_Point, or the table is empty, the result
        /// is an empty string. The rate table is read again on each call.
        /// </summary>
        public string GetRateId(decimal num, decimal maxPoint)
        {
            decimal x = (num / 10m) * maxPoint;
            string ratethis = string.Empty;
            string sql = "SELECT Pk_id, Max_Point FROM Qs_Rate ORDER BY Max_Point";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Qs_Rate");
            foreach (DataRow drow in dt.Rows)
            {
                decimal maxpoint = System.Convert.ToDecimal(drow["Max_Point"]);
                if (x <= maxpoint)
                {
                    ratethis = drow["Pk_id"].ToString();
                    break;
                }

            }
            return ratethis;
        }
        /// <summary>
        /// Fills up to three tables in the shared DataSet: rows for one Tran_No, completed results
        /// in a date range, and trainer valuation text for one key.
        /// </summary>
        public void ReadExamSummary(DateTime startDate, DateTime endDate, string Tran_No, string fr_key)
        {
            DbCommand cmd = null;
            // TempQS_RESULT is refreshed only when Tran_No is given. Otherwise whatever it held
            // before is left untouched.
            if (!string.IsNullOrEmpty(Tran_No))
            {
                string sql = @"SELECT * FROM QS_TEST_RESULT WHERE Tran_No = @Tran_No ORDER BY ORDER_BY_NO";
                if (DataSet.Tables["TempQS_RESULT"] != null)
                {
                    DataSet.Tables["TempQS_RESULT"].Clear();
                }

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_No", DbType.String, Tran_No);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TempQS_RESULT");
            }
            // Keeps only results with QUESTION_STATUS 'c' whose START_TIME lies in the range, ends
            // included because of BETWEEN. The inner joins also drop results lacking a matching
            // employee, decision or group.
            string sql1 = @"SELECT q.FR_KEY ID, q.NAME FR_NAME,
                           e.NAME EMPLOYEE,
                           r.START_TIME, r.END_TIME,
                           r.CANDIDATES_ID,
                           q.POINT_OF_EXAM,
                           r.*
                           FROM QS_TEST_RESULT r WITH(NOLOCK)
                           INNER JOIN Hr_Employee e ON e.Pk_Key = r.Employee_Id
                           INNER JOIN QS_DECISION_OF_SUBJECT q WITH(NOLOCK) ON q.PK_KEY = r.FR_KEY
                           INNER JOIN GARRERIA_SYS_GROUP k WITH(NOLOCK) ON k.PK_KEY = q.Pr_Group
                           WHERE r.QUESTION_STATUS = 'c' AND
                                 r.START_TIME BETWEEN @StartDate AND @EndDate";
            // Cleared before reloading so the range query's rows replace earlier ones instead of
            // adding to them.
            if (DataSet.Tables["QS_RESULT"] != null)
            {
                DataSet.Tables["QS_RESULT"].Clear();
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
            GARRERIAMain.DbMain.AddInParameter(cmd, "StartDate", DbType.DateTime, startDate);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EndDate", DbType.DateTime, endDate);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_No", DbType.Guid, Tran_No);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "QS_RESULT");
            // Trainer valuation descriptions are loaded only when fr_key is given.
            if (!string.IsNullOrEmpty(fr_key))
            {
                string sql2 = @"SELECT DESCRIPTION FROM QS_TRAINER_VALUATION WHERE FR_KEY = @FR_KEY";
                if (DataSet.Tables["TempQS_TRAINER_VALUATION"] != null)
                {
                    DataSet.Tables["TempQS_TRAINER_VALUATION"].Clear();
                }
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql2);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, fr_key);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TempQS_TRAINER_VALUATION");
            }

        }
        /// <summary>
        /// Loads completed results of one Tran_No, joined to their decision, into
        /// TempQS_TRAINER_VALUATION.
        /// </summary>
        public void ReadExamSUMByTraNO(string Tran_No)
        {
            // CROSS APPLY over the CANDIDATES_ID XML gives one output row per CandidateData
            // element, with its ORG_INF_MAP attribute as the name. A result with no such element
            // produces no row at all.
            string sql = @"SELECT X0002.Data.value('@ORG_INF_MAP', 'NVARCHAR(150)') AS CAN_DIDATES_NAME,
                           r.START_TIME,
                           r.END_TIME,
                           r.*,q.*
                           FROM QS_TEST_RESULT r WITH(NOLOCK)
                           INNER JOIN QS_DECISION_OF_SUBJECT q WITH(NOLOCK) ON q.PK_KEY = r.FR_KEY
                           INNER JOIN GARRERIA_SYS_GROUP k WITH(NOLOCK) ON k.PK_KEY = q.Pr_Group
                           CROSS APPLY r.CANDIDATES_ID.nodes(N'/CandidateList/CandidateData') AS X0002(Data)
                           WHERE r.QUESTION_STATUS = 'c' AND
                           r.Tran_No = @Tran_No";
            // The same test guards both the SQL clause and its parameter, so the parameter is
            // added only when the query references it.
            if (!string.IsNullOrEmpty(PR_ORGANIZATION))
            {
                sql = Functions.StringJoin(sql, @" AND r.PR_ORGANIZATION = @PR_ORGANIZATION");
            }
            sql = Functions.StringJoin(sql, @" ORDER BY START_TIME");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_No", DbType.Guid, Tran_No);
            if (!string.IsNullOrEmpty(PR_ORGANIZATION))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_ORGANIZATION", DbType.String, PR_ORGANIZATION);
            }
            // This uses the same table name ReadExamSummary uses for trainer descriptions, so each
            // of the two calls clears what the other loaded.
            if (DataSet.Tables["TempQS_TRAINER_VALUATION"] != null)
            {
                DataSet.Tables["TempQS_TRAINER_VALUATION"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TempQS_TRAINER_VALUATION");
        }

        /// <summary>
        /// Parameterized load of every row for FrKey. It targets the literal table name
        /// QS_TEST_RESULT, which is the name every constructor passes as TableName.
        /// </summary>
        public void ReadExamUpdate()
        {
            DbCommand cmd = null;
            var sql = "SELECT * FROM QS_TEST_RESULT WHERE FR_KEY = @FR_KEY";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", System.Data.DbType.Guid, new Guid(FrKey));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "QS_TEST_RESULT");
        }

        /// <summary>
        /// Reads end_time_ex and QUESTION_STATUS by assembling the WHERE clause from CandidatesId,
        /// IS_EMPOLYEE and IS_TRIAL.
        /// </summary>
        public void ReadExamSummaryByEx()
        {
            DbCommand cmd = null;
            var sql = @"SELECT end_time_ex, QUESTION_STATUS  FROM QS_TEST_RESULT WHERE";
            var sqladd = " FR_KEY = @FR_KEY";

            // A non-empty CandidatesId replaces the default FR_KEY condition with a CANDIDATES_ID
            // condition.
            if (CandidatesId != "")
            {
                sqladd = " CANDIDATES_ID = @CANDIDATES_ID";
            }

            var end = Functions.StringJoin(sql, sqladd);
            // Employee form: FrKey is matched against EMPLOYEE_ID as well. With CandidatesId empty
            // and IS_TRIAL true, the result is "... WHERE FR_KEY = @FR_KEY AND EMPLOYEE_ID =
            // @FR_KEY AND BTEST = '0'".
            if (IS_EMPOLYEE)
            {
                end = Functions.StringJoin(end, " AND EMPLOYEE_ID = @FR_KEY");
                if (IS_TRIAL)
                {
                    end = Functions.StringJoin(end, " AND BTEST = '0'");
                }
                else
                {
                    end = Functions.StringJoin(end, " AND XTEST = '0'");
                }
            }
            else
            {
                // Candidate form: the query is rebuilt from scratch so that EMPLOYEE_ID is matched
                // against @CANDIDATES_ID, followed by the chosen condition.
                end = Functions.StringJoin(@"SELECT end_time_ex, QUESTION_STATUS  FROM QS_TEST_RESULT WHERE EMPLOYEE_ID = @CANDIDATES_ID AND", sqladd);
            }

            if (this.DataTable != null)
                this.DataTable.Clear();
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(end);
            // CANDIDATES_ID is always added. FR_KEY is added only in the employee form, and its
            // new Guid call throws on text that is not a GUID.
            GARRERIAMain.DbMain.AddInParameter(cmd, "CANDIDATES_ID", System.Data.DbType.Guid, CandidatesId);
            if (IS_EMPOLYEE)
                GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", System.Data.DbType.Guid, new Guid(FrKey));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "QS_TEST_RESULT");
        }

        /// <summary>
        /// Returns a new DataSet holding one BB_MAIN table and leaves this object's own DataSet
        /// alone. Unlike ReadExamSUMByTraNO, it applies no status filter and exposes Organization
        /// as Name_org.
        /// </summary>
        public DataSet ReadExamMain(string Tran_No)
        {
            DataSet ds = new DataSet();
            // As in ReadExamSUMByTraNO, each CandidateData node becomes its own row, and results
            // without candidate nodes are dropped.
            string sql = @"SELECT X0002.Data.value('@ORG_INF_MAP', 'NVARCHAR(150)') AS CanDidateName, r.*,q.*,r.Organization as Name_org
                           FROM QS_TEST_RESULT r WITH(NOLOCK)
                           INNER JOIN QS_DECISION_OF_SUBJECT q WITH(NOLOCK) ON q.PK_KEY = r.FR_KEY
                           INNER JOIN GARRERIA_SYS_GROUP k WITH(NOLOCK) ON k.PK_KEY = q.Pr_Group
                           CROSS APPLY r.CANDIDATES_ID.nodes(N'/CandidateList/CandidateData') AS X0002(Data)
                           WHERE r.Tran_No = @Tran_No";
            if (!string.IsNullOrEmpty(PR_ORGANIZATION))
            {
                sql = Functions.StringJoin(sql, " AND r.PR_ORGANIZATION = @PR_ORGANIZATION");
            }
            string strSQL= Functions.StringJoin(sql, " ORDER BY START_TIME");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_No", DbType.Guid, Tran_No);
            if (!string.IsNullOrEmpty(PR_ORGANIZATION))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_ORGANIZATION", DbType.String, PR_ORGANIZATION);
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BB_MAIN");
            return ds;
        }

        /// <summary>
        /// Loads the row or rows of FrKey that have the highest PERCENT_MARK. Ties return every
        /// tied row. If all marks for the key are NULL, MAX gives NULL, the equality matches
        /// nothing, and the table ends up empty.
        /// </summary>
        public void LoadDataByPR_KEY()
        {
            DbCommand cmd = null;
            var sql = "SELECT * FROM " + TableName + " WHERE PERCENT_MARK = (SELECT MAX(PERCENT_MARK) FROM QS_TEST_RESULT WHERE FR_KEY = @FR_KEY) AND FR_KEY = @FR_KEY";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", System.Data.DbType.Guid, FrKey);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "QS_TEST_RESULT");
        }

        /// <summary>
        /// COUNT(PK_ID) counts only rows whose PK_ID is not null. A key with no results gives 0.
        /// </summary>
        public int CountExamByFrKey(string frKey)
        {
            DbCommand cmd = null;
            var sql = "SELECT COUNT(PK_ID) FROM QS_TEST_RESULT WHERE FR_KEY = @FR_KEY";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", System.Data.DbType.Guid, frKey);
            return Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(cmd));
        }

        /// <summary>
        /// The TRAN_NO parameter hides the field of the same name, so only the argument is used
        /// here.
        /// </summary>
        public void LoadDataByTran(string TRAN_NO)
        {
            DbCommand cmd = null;
            var sql = $"SELECT * FROM {TableName} WHERE TRAN_NO = @TRAN_NO";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", System.Data.DbType.String, TRAN_NO);
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            // When the first load returns no rows, the same query is issued once more and the
            // table reference is refreshed from the DataSet.
            if (DataTable.Rows.Count == 0)
            {
                sql = $"SELECT * FROM {TableName} WHERE TRAN_NO = @TRAN_NO";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", System.Data.DbType.String, TRAN_NO);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                this.DataTable = DataSet.Tables[TableName];
            }
        }
        /// <summary>
        /// Returns the first row the database sends back for tran_no, or null when there is none.
        /// The row belongs to a standalone table and is not attached to this object's DataSet.
        /// </summary>
        public DataRow GetRowTable(string tran_no)
        {
            DataRow row = null;
            var sql = "SELECT * FROM QS_TEST_RESULT WHERE TRAN_NO = @TRAN_NO";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", System.Data.DbType.String, tran_no);
            var dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "New_QS_TEST_RESULT");
            if (dt.Rows.Count > 0)
            {
                row = dt.Rows[0];
            }
            return row;
        }

        /// <summary>
        /// Uses the first result row of Tran_No. If that row's Is_GiveCertificate is true, it adds
        /// at most one certification row and one stage row for the employee, writing both through
        /// the caller's transaction. It returns true whenever the flag is true, even if one of the
        /// inner additions fails. It returns false when there is no row, the flag is false, or the
        /// outer code throws, for example when Is_GiveCertificate is DBNull.
        /// </summary>
        public bool Update_Certificate_Emp(DbTransaction tran, string Tran_No, string Employee_Id)
        {
            try
            {
                var sql = "SELECT * FROM QS_TEST_RESULT WHERE TRAN_NO = @TRAN_NO";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", System.Data.DbType.String, Tran_No);
                var dt = GARRERIAMain.DbMain.LoadDataTable(cmd, $"New_QS_TEST_RESULT");
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    var Is_Create = Convert.ToBoolean(row["Is_GiveCertificate"]);
                    if (Is_Create)
                    {
                        var education_cer = row["EMPLOYEE_CERTIFICATION_ID"].ToString();
                        var vocational_cer = row["VOCATIONAL_CERTIFICATION_ID"].ToString();
                        // An empty certification id on the result row means no certification
                        // record is wanted.
                        if (!String.IsNullOrEmpty(education_cer))
                        {
                            try
                            {
                                sql = $"SELECT * FROM HR_EMPLOYEE_CERIFICATION WHERE TRAN_NO = @TRAN_NO AND EMPLOYEE_ID = @EMPLOYEE_ID";
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", System.Data.DbType.String, Tran_No);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", System.Data.DbType.String, Employee_Id);
                                var dtt = GARRERIAMain.DbMain.LoadDataTable(cmd, $"New_HR_EMPLOYEE_CERIFICATION");
                                // The existence check on the same Tran_No and employee keeps
                                // repeated calls from adding duplicate certification rows.
                                if (dtt.Rows.Count == 0)
                                {
                                    GARRERIA.HRMBusiness.HR.Hr_Employee_Cerfitication hr_em_cer = new HR.Hr_Employee_Cerfitication(GARRERIAMain, false,true);
                                    var rw = hr_em_cer.AddNew();
                                    rw["EMPLOYEE_ID"] = Employee_Id;
                                    rw["CERTIFICATION_ID"] = education_cer;
                                    // Year and month both receive the full END_TIME value.
                                    // Converting through ToString means a DBNull end time throws
                                    // here and is caught below.
                                    rw["TIME_ID_YEAR"] = Convert.ToDateTime(row["END_TIME"].ToString());
                                    rw["TIME_ID_MONTH"] = Convert.ToDateTime(row["END_TIME"].ToString());
                                    rw["START_TIME"] = Convert.ToDateTime(row["STARTTIME_CEART_CER"].ToString());
                                    rw["END_TIME"] = Convert.ToDateTime(row["ENDTIME_CEART_CER"].ToString());
                                    rw["STATUS_ID"] = "3";
                                    rw["DESCRIPTION"] = "Trường cấp";
                                    rw["Tran_No"] = Tran_No;
                                    // Writes through the supplied transaction, so the new row
                                    // commits or rolls back together with the caller's other work.
                                    hr_em_cer.UpdateData(tran);
                                }
                            }
                            catch (Exception ex)
                            {
                                var s = ex.Message;
                            }
                        }
                        // Same pattern for the vocational stage, with its own existence check
                        // against HR_EMPLOYEE_STAGE.
                        if (!String.IsNullOrEmpty(vocational_cer))
                        {
                            try
                            {
                                sql = $"SELECT * FROM HR_EMPLOYEE_STAGE WHERE TRAN_NO = @TRAN_NO AND EMPLOYEE_ID = @EMPLOYEE_ID";
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", System.Data.DbType.String, Tran_No);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", System.Data.DbType.String, Employee_Id);
                                var dtt = GARRERIAMain.DbMain.LoadDataTable(cmd, $"New_HR_EMPLOYEE_STAGE");
                                if (dtt.Rows.Count == 0)
                                {
                                    GARRERIA.HRMBusiness.Training.Hr_Employee_Stage hr_em_cer = new GARRERIA.HRMBusiness.Training.Hr_Employee_Stage(GARRERIAMain, false,true);
                                    var rw = hr_em_cer.AddNew();
                                    rw["EMPLOYEE_ID"] = Employee_Id;
                                    rw["STAGE_ID"] = vocational_cer;
                                    rw["TIME_ID_YEAR"] = Convert.ToDateTime(row["END_TIME"].ToString());
                                    rw["TIME_ID_MONTH"] = Convert.ToDateTime(row["END_TIME"].ToString());
                                    rw["SOURCE_TRAINING"] = "Trường cấp";
                                    // ToInt16 parses the text form of PERCENT_MARK. A value whose
                                    // text has a fractional part fails to parse, and the catch
                                    // below skips the stage row.
                                    rw["RATE_RESUALT"] = Convert.ToInt16(row["PERCENT_MARK"].ToString());
                                    rw["Tran_No"] = Tran_No;
                                    rw["DESCRIPTION"] = "Trường cấp";
                                    hr_em_cer.UpdateData(tran);
                                }
                            }
                            catch (Exception ex)
                            {
                                var s = ex.Message;
                            }
                        
                        }
                        // Reached whenever Is_GiveCertificate is true, whatever the two inner
                        // blocks achieved.
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
