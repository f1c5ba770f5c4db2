/*
 * Loads and seeds the per-test answer rows of the Qs_Test_Answered table for one candidate or
 * employee in a test keyed by FrKey. Callers set the public FrKey, CandidatesId, EmployeeId and
 * Position_ID fields before calling a load method, and every method reads them to build SQL text
 * and parameters. The methods share the inherited DataSet: each one clears and refills a named
 * table there, such as TableName, "Qs_Plan", "Qs_Dot_Thi", "Qs_Answer_Plan" or
 * "QUE_PERSON_ANSWERED". LoadQuestion is the main path. When the person has no rows yet, it
 * collects questions and picks random ones per plan; otherwise it reloads the plan, inserts
 * missing answer rows and, for employees, loads answered records.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Question
{
    /// <summary>
    /// Data object over the Qs_Test_Answered table. It builds its procedure command text from
    /// SpgetName, BuildParameterName and the ECommandLoad flag strings.
    /// </summary>
    public class Qs_Test_Answered : ObjectBase
    {

        /// <summary>
        /// Test key held as GUID text, with the empty string meaning "not set". ReadExQsAnswer,
        /// ReadQuestUpdate, LoadQuestionNoLogin and LoadQuesDetail parse a non-empty value with new
        /// Guid or Guid.Parse, so any other text throws FormatException there.
        /// </summary>
        public string FrKey = String.Empty;
        public bool FlagNew;
        public bool IS_EMPOLYEE;

        public string Position_ID = "";
        /// <summary>
        /// Candidate and employee ids as text. Most filters and branches below are only added when
        /// the value is not "".
        /// </summary>
        public string CandidatesId = "";
        public string EmployeeId = "";
       
        /// <summary>
        /// Runs LoadData before LoadFields. At that point FrKey, CandidatesId and EmployeeId still
        /// hold their initial empty strings, so the first query runs with empty keys and adds no
        /// candidate or employee filter.
        /// </summary>
        public Qs_Test_Answered(GARRERIAMain ftsmain)
            : base(ftsmain, "Qs_Test_Answered")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the query entirely and only registers the field
        /// definitions.
        /// </summary>
        public Qs_Test_Answered(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Qs_Test_Answered")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Rebuilds the field list from scratch on each call, one entry per column in table order,
        /// each looked up for TableName with its DbType.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DP_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ANSWER_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ANSWER_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUESTION_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_NO", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SCORE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFER_LASTER", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_RANDOM", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESULT", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANDIDATES_ID", DbType.Guid, true));


            // Comma-separated column names with no spaces; each name is one of the columns
            // registered above.
            ExcludedFieldList = "ANSWER_ID,NOTE,REMARK,ORDER_NO,RESULT,TYPE,REFER_LASTER,IS_RANDOM";
        }

        public override void SetRole()
        {
            // Gives this object the no-permission function constant.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        public override void LoadOtherDm()
        {
        }

        
        /// <summary>
        /// Stored-procedure name that starts every procedure-based command text in this class.
        /// </summary>
        private string SpgetName()
        {
            return "Usp_Ns_Qs_Test_Answered";

        }

        public override void LoadEmptyData()
        {


            // Command text is the procedure name plus the empty-load flag, with no parameters, and
            // it fills the TableName table.
            string sql = string.Concat(SpgetName(), ECommandLoad.spFlagEmpty);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;

            // Text is the procedure name, the FR_KEY parameter list and the master flag; the
            // optional filters below are appended after the flag.
            sql = string.Concat(SpgetName(), GARRERIAMain.BuildParameterName("FR_KEY"), ECommandLoad.spFlagMaster);

            if (CandidatesId != "")
            {
                sql = string.Concat(sql, "AND CANDIDATES_ID=@CANDIDATES_ID");

            }
            // The employee filter needs FrKey as well, while the candidate filter does not. When
            // both ids are set, both filters are appended.
            if (EmployeeId != "")
            {
                if (FrKey != "")
                {
                    sql = string.Concat(sql, "AND EMPLOYEE_ID=@EMPLOYEE_ID");
                }

            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All three parameters are always added, whichever filters made it into the text. The
            // two ids are typed as strings while FR_KEY is typed as a Guid.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, FrKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, CandidatesId);


            // Clears the previous rows so the fill does not keep them next to the new ones. The
            // property is then repointed at the DataSet table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Loads the answer rows of the candidate in CandidatesId, using the by-candidate flag and
        /// ignoring FrKey and EmployeeId.
        /// </summary>
        public void LoadDataByCandidateID()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            sql = string.Concat(SpgetName(), GARRERIAMain.BuildParameterName("CANDIDATES_ID"), ECommandLoad.spGetByCandidate);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, CandidatesId);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }


        /// <summary>
        /// Later checks overwrite "where". For example, with FrKey and CandidatesId set and
        /// EmployeeId empty, the candidate filter wins and UpAnswersID runs once. With both ids
        /// set, the employee filter wins and UpAnswersID runs twice, the second call refilling
        /// "Qs_Dot_Thi".
        /// </summary>
        public void LoadQuestion()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            string where = "";
            // With only FrKey set, rows are limited to candidate rows with no employee for this
            // test.
            if (FrKey != "")
            {
                if (FrKey != null )
                {
                    where = "AND Candidates_ID is not null and employee_id is null AND DP_KEY=@FR_KEY";
                }
            }
            if (CandidatesId != "")
            {
                if (FrKey != "")
                {
                    where = "AND CANDIDATES_ID=@CANDIDATES_ID AND DP_KEY=@FR_KEY";
                    UpAnswersID(FrKey, CandidatesId);
                }

            }
            if (EmployeeId != "")
            {
                if (FrKey != "")
                {
                    where = "AND EMPLOYEE_ID=@EMPLOYEE_ID AND DP_KEY=@FR_KEY";
                    UpAnswersID(FrKey, EmployeeId);
                }

            }
            // Unlike LoadData, here the where text sits before the master flag.
            sql = string.Concat(SpgetName(),
                GARRERIAMain.BuildParameterName("FR_KEY,EMPLOYEE_ID, CANDIDATES_ID"), where, ECommandLoad.spFlagMaster);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, FrKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, CandidatesId);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // No rows yet means first access: collect the question tree into "Qs_Plan", then draw
            // the random questions per plan.
            if (DataTable.Rows.Count == 0)
            {
                InsertLineQestion(true);        // Tạo mới câu hỏi

                InsertByPosition();             // Tạo mới câu trả lời theo vị trí
            }
            else
            {
                // If both ids are set, both branches run, candidate first. Save_AnswerByPlan tells
                // them apart by comparing personId with EmployeeId.
                if (CandidatesId != "")
                {
                    if (FrKey != "")
                    {
                        UpReadQsPlan(FrKey, CandidatesId);
                        Save_AnswerByPlan(where, FrKey, CandidatesId);
                    }
                }
                if (EmployeeId != "")
                {
                    if (FrKey != "")
                    {
                        UpReadQsPlan(FrKey, EmployeeId);

                        Save_AnswerByPlan(where, FrKey, EmployeeId);
                    
                        SaveAnswerByEmployee(FrKey, EmployeeId);
                    }
                }
            }
        }

        /// <summary>
        /// Fills "Qs_Plan" with at most one Qs_Test_Plan_Key row for this test and person. It tries
        /// the id as a candidate first, then as an employee. An empty personId leaves "Qs_Plan"
        /// untouched.
        /// </summary>
        private void UpReadQsPlan(object frKey, string personId)
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            if (personId != "")
            {
                sql = string.Format(@"Select TOP 1 * From Qs_Test_Plan_Key WHERE FR_KEY=@DP_KEY and Candidates_ID=@CANDIDATES_ID");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.AddInParameter(cmd, "@DP_KEY", DbType.String, frKey);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, personId);

                if (DataSet.Tables["Qs_Plan"] != null)
                {
                    DataSet.Tables["Qs_Plan"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Plan");

                // Fallback: the id matched no candidate row, so the table is cleared and the same
                // id is looked up in Employee_id.
                if (DataSet.Tables["Qs_Plan"].Rows.Count <= 0)
                {
                    sql = string.Format(@"Select TOP 1 * From Qs_Test_Plan_Key WHERE FR_KEY=@DP_KEY and Employee_id=@EMPLOYEE_ID");
                    DataSet.Tables["Qs_Plan"].Clear();
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@DP_KEY", DbType.String, frKey);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, personId);

                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Plan");
                }
            }
        }

        /// <summary>
        /// Only reads: it loads this employee's QUE_PERSON_ANSWERED rows for the test into a
        /// DataSet table of the same name, replacing earlier contents.
        /// </summary>
        private void SaveAnswerByEmployee(string frKey, string employeeId)
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            sql = @"SELECT * FROM QUE_PERSON_ANSWERED WHERE FR_KEY=@FR_KEY and EMPLOYEE_ID=@EMPLOYEE_ID";
            
            if (DataSet.Tables["QUE_PERSON_ANSWERED"] != null)
            {
                DataSet.Tables["QUE_PERSON_ANSWERED"].Clear();
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.String, frKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, employeeId);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "QUE_PERSON_ANSWERED");
        }

        /// <summary>
        /// Replaces "Qs_Plan" with every plan-key row of the test in FrKey.
        /// </summary>
        public void LoadDataByQsPlan()
        {

            DbCommand cmd = null;
            string sql = string.Format(@"SELECT * FROM Qs_Test_Plan_Key Where FR_KEY=@DP_KEY");
            if (DataSet.Tables["Qs_Plan"] != null)
            {
                DataSet.Tables["Qs_Plan"].Clear();
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DP_KEY", DbType.Guid, FrKey);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Plan");
        }

        /// <summary>
        /// INSERT…SELECT that copies every Dm_Answer row with DEL_IF = 0 into qs_test_answered for
        /// this test and person. Columns map by position, so the literal "0 DEL_IF" fills TYPE, and
        /// REFER_LASTER gets DEL_IF, which the filter fixes at 0. NOT EXISTS skips answers the
        /// person already has. For example, with answers A, B and C where A is stored, only B and C
        /// are inserted, so repeat calls add no duplicates.
        /// </summary>
        private void Save_AnswerByPlan(string where, object frKey, string personId)
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            sql = string.Concat(
            @"Insert into qs_test_answered (DP_KEY, ANSWER_ID, ANSWER_NAME, NOTE, REMARK,
            QUESTION_ID, ORDER_NO, SCORE, TYPE, REFER_LASTER, IS_RANDOM,RESULT,EMPLOYEE_ID,CANDIDATES_ID)" +
            "select @FR_KEY, ANSWER_ID, ANSWER_NAME, NOTE, REMARK, QUESTION_ID, ORDER_NO, 0 SCORE, 0 DEL_IF, DEL_IF REFER_LASTER, 1 IS_RANDOM,RESULT,@PERSON_EMPLOYEE_ID EMPLOYEE_ID,@PERSON_CANDIDATES_ID CANDIDATES_ID from Dm_Answer where DEL_IF=0 " +
            "AND NOT EXISTS (SELECT 1 FROM qs_test_answered A WHERE A.DP_KEY=@FR_KEY AND A.ANSWER_ID=Dm_Answer.ANSWER_ID AND (A.EMPLOYEE_ID=@PERSON_EMPLOYEE_ID OR A.CANDIDATES_ID=@PERSON_CANDIDATES_ID)) ", where);
            if (DataSet.Tables["Qs_Answer_Plan"] != null)
            {
                DataSet.Tables["Qs_Answer_Plan"].Clear();
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The id counts as an employee id only when it equals EmployeeId. The other person
            // column gets DBNull, and in SQL a comparison with NULL is never true, so NOT EXISTS
            // matches only through the column that is set.
            bool isEmployee = personId == EmployeeId;
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PERSON_EMPLOYEE_ID", DbType.String, isEmployee ? (object)personId : DBNull.Value);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PERSON_CANDIDATES_ID", DbType.String, isEmployee ? (object)DBNull.Value : personId);

            // These parameters serve the appended where text, which refers to @FR_KEY,
            // @EMPLOYEE_ID and @CANDIDATES_ID.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, FrKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, CandidatesId);

            // LoadDataSet is used here to run the statement; an INSERT returns no result set for
            // "Qs_Answer_Plan".
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Answer_Plan");
        }

        /// <summary>
        /// Loads this person's existing answer rows for the test into "Qs_Dot_Thi". It tries the id
        /// as a candidate first and as an employee only if that finds nothing; no rows are changed.
        /// </summary>
        private void UpAnswersID(object frKey, string personId)
        {
            DbCommand cmd = null;
            string sql = @"SELECT * FROM Qs_Test_Answered WHERE DP_KEY=@DP_KEY and CANDIDATES_ID=@CANDIDATES_ID";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DP_KEY", DbType.Guid, frKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.String, personId);
            
            if (DataSet.Tables["Qs_Dot_Thi"] != null)
            {
                DataSet.Tables["Qs_Dot_Thi"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Dot_Thi");

            if (DataSet.Tables["Qs_Dot_Thi"].Rows.Count <= 0)
            {
                sql = @"SELECT * FROM Qs_Test_Answered WHERE  DP_KEY=@DP_KEY and EMPLOYEE_ID=@EMPLOYEE_ID";
                DataSet.Tables["Qs_Dot_Thi"].Clear();
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@DP_KEY", DbType.Guid, frKey);
                // Here the employee id is typed as a Guid, while other methods send it as a
                // string.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.Guid, personId);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Dot_Thi");
            }
        }

        /// <summary>
        /// The only call passes true, which selects TYPE 0 or 4; the default false selects TYPE 0
        /// or 3.
        /// </summary>
        private void InsertLineQestion(bool flagNew = false)
        {
            string where = "";
            string sql = string.Empty;
            DbCommand cmd = null;

            if (!flagNew)
                where = "(TYPE = 0 or TYPE = 3) ";
            else
                where = "(TYPE = 0 or TYPE = 4) ";

            // Recursive CTE text. The anchor takes the non-deleted Dm_Question keys that meet the
            // condition. Each recursive step adds the questions whose PARENT_ID is a key already
            // found, so for a root R with child C and grandchild G the result is R, C and G.
            sql = string.Concat("With TableParent AS", where, @" 
                                             ( 
                                            SELECT [KEY]
                                            FROM Dm_Question
                                              WHERE 1=1 AND {0} AND DEL_IF=0
                                            UNION ALL
                                            SELECT Qs.[KEY]
                                            FROM Dm_Question Qs 
                                            INNER JOIN TableParent EX
                                            ON  EX.[KEY]=Qs.PARENT_ID
                                              WHERE 1=1 AND {0} AND DEL_IF=0
                                            )");

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // "Qs_Plan" is emptied and refilled here, and InsertByPosition reads it right after.
            if (DataSet.Tables["Qs_Plan"] != null)
                DataSet.Tables["Qs_Plan"].Clear();
            GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, FrKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@POSITION_ID", DbType.Guid, Position_ID);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Plan");
        }

        private void InsertByPosition()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            // Takes the QUESTION_ID of each "Qs_Plan" row, joins them with commas and formats them
            // through PopulateString into the IN list below. An empty result loads all of
            // Dm_Question.
            EnumerableRowCollection<string> source = 
                from p in DataSet.Tables["Qs_Plan"].AsEnumerable()
                select p.Field<string>("QUESTION_ID");
            string questId = Functions.PopulateString(String.Join(",", source));
            sql = @"Select * From Dm_Question";
            if(!string.IsNullOrEmpty(questId))
            {
                sql = string.Concat(sql, " WHERE [KEY] IN (", questId, ")");
            }
            
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "Dm_Question");

            // All plan-key rows of this test. Each row with a PARENT_ID asks for QUANTITY random
            // questions under that parent.
            sql = @"Select * From Qs_Test_Plan_Key WHERE FR_KEY=@FR_KEY";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.String, FrKey);

            DataTable plans = GARRERIAMain.DbMain.LoadDataTable(cmd, "Qs_Test_Plan_Key");

            foreach (DataRow plan in plans.Rows)
            {
                Random random = new Random();
                if (!string.IsNullOrEmpty(plan["PARENT_ID"].ToString()))
                {
                    int count = Convert.ToInt32(plan["QUANTITY"]);
                    string[] picked = new string[count];
                    // Distinct QUESTION_IDs of the RW-type questions whose PARENT_ID matches the
                    // plan row.
                    string[] ids = dt.AsEnumerable()
                        .Where(r => r.Field<string>("PARENT_ID") == (string)plan["PARENT_ID"]
                            && r.Field<string>("QUESTION_TYPE") == Dm_Question_Type.RW)
                        .Select(r => r.Field<string>("QUESTION_ID"))
                        .Distinct()
                        .ToArray();
                    // Draws random indexes and keeps only ids not yet picked, so the loop ends
                    // once count distinct ids are found. For example, with QUANTITY 3 and ids a to
                    // e, draws 4, 4, 1, 2 give e, b, c. When fewer ids exist than QUANTITY,
                    // nothing is drawn and picked stays full of nulls.
                    if (ids.Length >= count)
                    {
                        int index = 0;
                        while (index < count)
                        {
                            int next = random.Next(ids.Length);
                            if (Array.IndexOf(picked, ids[next]) == -1)
                            {
                                picked[index] = ids[next];
                                index += 1;
                            }
                        }
                    }
                    // picked always has QUANTITY elements, so this check fails only when QUANTITY
                    // is 0.
                    if (picked.Length != 0)
                    {
                        string pickedIds = string.Join(",", picked);
                        sql = string.Concat("Select * From QS_POSITION_LINE WHERE QUESTION_ID IN (", Functions.PopulateString(pickedIds), ")");
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        // Adds the QS_POSITION_LINE rows of the picked questions to "Qs_Plan"
                        // without clearing it first.
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Plan");
                    }
                }
            }

            // Numbers every row whose ORDER_NO is 0 with a running counter, stepping over one
            // value already in use. For example, with used orders {2}, the first zero row gets 1,
            // and the next one moves from 2 to 3.
            int orderNo = 0;
            // Field<decimal> requires ORDER_NO to come back as a decimal column.
            List<decimal> usedOrders = DataSet.Tables["Qs_Plan"].AsEnumerable()
                .Where(r => r.Field<decimal>("ORDER_NO") != 0)
                .Select(r => r.Field<decimal>("ORDER_NO"))
                .ToList();

            foreach (DataRow item in DataSet.Tables["Qs_Plan"].Rows)
            {
                if (Convert.ToDecimal(item["ORDER_NO"]) == 0)
                {
                    orderNo += 1;
                    if (usedOrders.IndexOf(orderNo) != -1)
                        orderNo += 1;
                    item["ORDER_NO"] = orderNo;
                }
                // A row with IS_RANDOM 1 takes SCORE from the first plan-key row with the same
                // PARENT_ID. When no plan row matches, its score stays as it was.
                if (item["IS_RANDOM"].ToString() == "1")
                {
                    DataRow[] rows = plans.Select(string.Concat("PARENT_ID='", item["PARENT_ID"].ToString(), "'"));
                    if (rows.Length != 0)
                        item["SCORE"] = rows[0]["SCORE"];
                }
            }
        }

  

        public void ReadExQsAnswer()
        {
            // Builds the filter that follows the procedure flag. For example, with CandidatesId
            // empty and FrKey set, the text becomes "WHERE CANDIDATES_ID IS NOT NULL AND
            // DP_KEY=@FR_KEY". With CandidatesId set, only "AND DP_KEY=@FR_KEY" remains.
            string where = "WHERE CANDIDATES_ID IS NOT NULL ";
            string sql = string.Empty;
            DbCommand cmd = null;
            if (CandidatesId != "")
            {
                where = "";
            }
            if (FrKey != "")
            {
                where = string.Concat(where, "AND DP_KEY=@FR_KEY");
            }

            sql = string.Concat(SpgetName(),
                GARRERIAMain.BuildParameterName("DP_KEY"), ECommandLoad.spLoadWithOutQuestionID, where);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // @CANDIDATES_ID is always added as a Guid, even when the filter text does not use it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.Guid, CandidatesId);

            if (FrKey != "")
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, new System.Guid(FrKey));

            }
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public void ReadQuestUpdate()
        {
            string sql = string.Empty;
            sql = string.Concat(SpgetName(), ECommandLoad.spReadQersUpdate);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (FrKey != "")
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, new System.Guid(FrKey));

            }
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Runs three loads: this candidate's rows into "Qs_Plan", every candidate row of the test
        /// into TableName, and this candidate's QUE_PERSON_ANSWERED rows.
        /// </summary>
        public void LoadQuestionNoLogin()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            string sqlSub = "";
            // The DP_KEY filter sits inside the candidate check. With CandidatesId empty, the
            // first query has no filter even when FrKey is set, so "Qs_Plan" receives every row of
            // the table.
            if (CandidatesId != "")
            {
                sqlSub = "AND Candidates_ID = @CANDIDATES_ID";
                if (FrKey != "")
                {
                    sqlSub = string.Concat(sqlSub, " And DP_KEY=@FR_KEY ");                              
                }
            }

            sql = string.Concat("SELECT * FROM Qs_Test_Answered WHERE 1=1 ", sqlSub, " ");

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.Guid, CandidatesId);

            if (FrKey != "")
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, new System.Guid(FrKey));

            }

            if (DataSet.Tables["Qs_Plan"] != null)
                DataSet.Tables["Qs_Plan"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Qs_Plan");

            // This query keeps every candidate's rows, not just CandidatesId's, narrowed only by
            // the test when FrKey is set.
            sql = "SELECT * FROM Qs_Test_Answered WHERE Candidates_ID is not NULL ";

            if (FrKey != "")
            {
                sql = string.Concat(sql, "AND DP_KEY=@FR_KEY");
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.Guid, CandidatesId);

            if (FrKey != "")
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, new System.Guid(FrKey));

            }
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            if (CandidatesId != "")
            {
                sqlSub = "AND Candidates_ID = @CANDIDATES_ID";
                if (FrKey != "")
                {
                    sqlSub = string.Concat(sqlSub, " And DP_KEY=@FR_KEY");
                }
            }

            // Same candidate and test rules as the first query, applied to QUE_PERSON_ANSWERED
            // rows that have a candidate.
            sql = string.Concat("SELECT * FROM QUE_PERSON_ANSWERED WHERE CANDIDATES_ID is not null ", sqlSub);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.Guid, CandidatesId);

            if (FrKey != "")
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, new System.Guid(FrKey));

            }
            if (DataSet.Tables["QUE_PERSON_ANSWERED"] != null)
                DataSet.Tables["QUE_PERSON_ANSWERED"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "QUE_PERSON_ANSWERED");
        }

        /// <summary>
        /// Picks the condition for the recursive question query and returns the result as a new
        /// table that is not stored in the DataSet. A FrKey that parses to a non-empty GUID picks
        /// Execute_fr, a FrKey equal to Guid.Empty keeps Execute_data, and an empty FrKey with
        /// Position_ID set picks TYPE 0 or 4.
        /// </summary>
        public DataTable LoadQuesDetail()
        {
            string sqlFrCode = AdditionalConstant.Execute_data;

            string frfind = string.Empty;
            if (!string.IsNullOrEmpty(FrKey))
            {
                if (Guid.Parse(FrKey) != Guid.Empty)
                    sqlFrCode = AdditionalConstant.Execute_fr;
            }
            else
            {
                if (!string.IsNullOrEmpty(Position_ID))
                {
                    sqlFrCode = "(TYPE = 0 or TYPE = 4) ";
                }
            }

            DbCommand cmd = null;
            frfind = string.Concat("With TableParent AS", sqlFrCode, @" 
                                             ( 
                                            SELECT [KEY]
                                            FROM Dm_Question
                                              WHERE 1=1 AND {0} AND DEL_IF=0
                                            UNION ALL
                                            SELECT Qs.[KEY]
                                            FROM Dm_Question Qs 
                                            INNER JOIN TableParent EX
                                            ON  EX.[KEY]=Qs.PARENT_ID
                                              WHERE 1=1 AND {0} AND DEL_IF=0
                                            )");

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(frfind);
            if (!string.IsNullOrEmpty(FrKey))
            {
                if (Guid.Parse(FrKey) != Guid.Empty)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, Guid.Parse(FrKey));
                }
            }
            // @POSITION_ID is always added, including when Position_ID is empty.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@POSITION_ID", DbType.Guid, Position_ID);

            return GARRERIAMain.DbMain.LoadDataTable(cmd, "Qs_Test_Answered");
        }

        /// <summary>
        /// Works from its arguments instead of the object's fields. It loads the answer rows for
        /// one question and candidate, narrowed to the test when FR_KEY is not empty, and replaces
        /// the TableName contents.
        /// </summary>
        public void LoadDataByANSWERED(string CANDIDATES_ID,string QUESTION_ID,string FR_KEY)
        {
            string sql = string.Concat(SpgetName(),
                GARRERIAMain.BuildParameterName("QUESTION_ID, CANDIDATES_ID"),
                ECommandLoad.spLoadWithOutQuestionID);

            if (FR_KEY != "")
            {
                sql = string.Concat(sql, "AND DP_KEY=@FR_KEY");
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@QUESTION_ID", DbType.Guid, QUESTION_ID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CANDIDATES_ID", DbType.Guid, CANDIDATES_ID);

            if (FR_KEY != "")
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.Guid, new System.Guid(FR_KEY));
            }

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        
    }
}
