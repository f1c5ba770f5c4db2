/*
 * Fills the class's DataSet with a table built from fixed default values: an active flag, a
 * recruitment status code with its resource key and localized name for each stage, and three
 * evaluation types, each with a localized name and a colour string. LoadEmptyData collects these
 * values in items, turns them into one SQL string, runs it through GARRERIAMain.DbMain and stores
 * the resulting table in DataTable. LoadOtherDm is called last, so DataTable already refers to the
 * new table when it runs.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Emp_Kpi_New : ObjectBase
    {    
        /// <summary>
        /// No stored rows are read here: every column value is a constant or text localized at call
        /// time, so the result depends on what MsgManager and ResourceManager return when this
        /// runs.
        /// </summary>
        public override void LoadEmptyData()
        {
            // items is built from TableName and indexed by column name. Each assignment below sets
            // one column's value, and the whole collection is later passed to BuildSQLWithHeader
            // to produce the query text.
            var items = SQLUtil.BuildSQLHeaderSelectStatement(TableName);
            items[nameof(Emp_Kpi_Log_New.IS_ACTIVED)] = "1";
            items[nameof(Emp_Kpi_Log_New.REC_STATUS)] = Hr_Candidates_Rec_Status.PASS_REVIEW;
            // REC_STATUS_NAME holds a resource key rather than display text. It is TABLE_NAME
            // followed by ".GARRERIA_EMP-CANDIDATES_REC_STATUS_" and the status code. STATUS_NAME
            // holds the name already resolved through MsgManager. Each stage below sets the same
            // three columns: code, key, resolved name.
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.PASS_REVIEW;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW);
            
            // Each block below repeats the pattern for one more stage by pairing a column suffix
            // with a status constant. For example, the _INTERVIEW columns take PASS_INTERVIEW and
            // the _CONTRACT columns take WAIT_CONTRACT. Adding a stage means setting all three
            // columns of its suffix.
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_INTERVIEW)] = Hr_Candidates_Rec_Status.PASS_INTERVIEW;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_INTERVIEW)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.PASS_INTERVIEW;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_INTERVIEW)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_QUANTITYSET)] = Hr_Candidates_Rec_Status.PASS_TEST;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_QUANTITYSET)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.PASS_TEST;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_QUANTITYSET)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST);

            items[nameof(Emp_Kpi_Log_New.REC_STATUS_CONTRACT)] = Hr_Candidates_Rec_Status.WAIT_CONTRACT;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_CONTRACT)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.WAIT_CONTRACT;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_CONTRACT)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_WORK)] = Hr_Candidates_Rec_Status.IS_EMPLOYEE;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_WORK)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.IS_EMPLOYEE;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_WORK)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_OFFICIAL)] = Hr_Candidates_Rec_Status.IS_OFFICIAL;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_OFFICIAL)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.IS_OFFICIAL;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_OFFICIAL)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NOT)] = Hr_Candidates_Rec_Status.Not_Join_Recruitment;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_NOT)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.Not_Join_Recruitment;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_NOT)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Not_Join_Recruitment);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NEW)] = Hr_Candidates_Rec_Status.New_Join_Recruitment;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_NEW)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.New_Join_Recruitment;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_NEW)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.New_Join_Recruitment);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_JOIN)] = Hr_Candidates_Rec_Status.Joining_Recruitment;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_JOIN)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.Joining_Recruitment;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_JOIN)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Joining_Recruitment);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_FAIL)] = Hr_Candidates_Rec_Status.Fail_Recruitment;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_FAIL)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.Fail_Recruitment;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_FAIL)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Fail_Recruitment);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_WAITING)] = Hr_Candidates_Rec_Status.Waiting_browse;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_WAITING)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.Waiting_browse;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_WAITING)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Waiting_browse);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_APRROVED)] = Hr_Candidates_Rec_Status.Can_Approved;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_APRROVED)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.Can_Approved;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_APRROVED)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Can_Approved);
            
            // Is_Employee here and Is_Official below are separate members from IS_EMPLOYEE and
            // IS_OFFICIAL used for the _WORK and _OFFICIAL columns, because C# names are
            // case-sensitive. Editing one does not change the other.
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_JOINED)] = Hr_Candidates_Rec_Status.Is_Employee;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_JOINED)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.Is_Employee;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_JOINED)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Is_Employee);
            
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_OFFICIALY)] = Hr_Candidates_Rec_Status.Is_Official;
            items[nameof(Emp_Kpi_Log_New.REC_STATUS_NAME_OFFICIALY)] = TABLE_NAME+ ".GARRERIA_EMP-CANDIDATES_REC_STATUS_"+ Hr_Candidates_Rec_Status.Is_Official;
            items[nameof(Emp_Kpi_Log_New.STATUS_NAME_OFFICIALY)] = GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.Is_Official);
            
            // Unlike the status stages, the evaluation type name columns hold text already
            // resolved through ResourceManager.GetLocalizedText, with TABLE_NAME also passed as
            // the second argument. The key is TABLE_NAME, a dot, "EVALUATION_TYPE_" and the type
            // id, so for table name T and id R it is "T.EVALUATION_TYPE_R".
            items[nameof(Emp_Kpi_Log_New.EVALUATION_TYPE)] = Evaluation_Type_Id.RECURRENT;
            items[nameof(Emp_Kpi_Log_New.EVALUATION_TYPE_NAME)] = GARRERIAMain.ResourceManager.GetLocalizedText(
                TABLE_NAME + "." +"EVALUATION_TYPE_"+ Evaluation_Type_Id.RECURRENT,TABLE_NAME);
            
            // Each colour is text of three comma-separated numbers from 0 to 255. The recurrent,
            // topic and sudden types each get their own value in the matching EVALUATION_COLOR
            // column.
            items[nameof(Emp_Kpi_Log_New.EVALUATION_COLOR)] = "200,200,255";

            items[nameof(Emp_Kpi_Log_New.EVALUATION_TYPE_TOPIC)] = Evaluation_Type_Id.TOPIC;
            items[nameof(Emp_Kpi_Log_New.EVALUATION_TYPE_NAME_TOPIC)] = GARRERIAMain.ResourceManager.GetLocalizedText(
                TABLE_NAME + "." +"EVALUATION_TYPE_"+ Evaluation_Type_Id.TOPIC,TABLE_NAME);
            
            items[nameof(Emp_Kpi_Log_New.EVALUATION_COLOR_TOPIC)] = "255,235,200";

            items[nameof(Emp_Kpi_Log_New.EVALUATION_TYPE_SUDDEN)] = Evaluation_Type_Id.SUDDEN;
            items[nameof(Emp_Kpi_Log_New.EVALUATION_TYPE_NAME_SUDDEN)] = GARRERIAMain.ResourceManager.GetLocalizedText(
                TABLE_NAME + "." +"EVALUATION_TYPE_"+ Evaluation_Type_Id.SUDDEN,TABLE_NAME);
            
            items[nameof(Emp_Kpi_Log_New.EVALUATION_COLOR_SUDDEN)] = "255,212,240";

            // Every column must be set before this call, because the SQL text is built once from
            // items and later assignments would not reach the query.
            string s = SQLUtil.BuildSQLWithHeader(items);
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s);
            // LoadDataSet fills DataSet under TableName, and the next line looks the table up by
            // that same name. Reading it before this call, or under another name, would give null.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
    }
}
