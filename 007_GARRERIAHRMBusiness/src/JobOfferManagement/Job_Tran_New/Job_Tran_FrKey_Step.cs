/*
 * Reads rows of HRM_JOB_TRAN_FRKEY_STEP, which link to HRM_JOB_TRAN records through JOB_TRAN_ID,
 * using the ObjectBase data framework. LoadFields registers the column metadata. LoadData fills
 * DataSet for one offer and a set of steps, taken from the public JOB_TRAN_ID and LIST_STEP
 * fields. LoadDataByIDList loads chosen rows with joined display names and keys them by IdField.
 * IsExistsFrKeyStep checks a single key, and the static LeftJoinScript builds a SQL
 * column-and-join fragment for callers.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    public class Job_Tran_FrKey_Step : ObjectBase
    {
        public string employeeId = string.Empty;

        public string LIST_STEP = string.Empty;
        public string LIST_VIEW = string.Empty;

        /// <summary>
        /// Filter value for LoadData, sent as a string parameter and compared with the JOB_TRAN_ID
        /// column.
        /// </summary>
        public string JOB_TRAN_ID = string.Empty;
        /// <summary>
        /// Loads fields before data. JOB_TRAN_ID and LIST_STEP are still empty strings at this
        /// point, so this first LoadData call does not select any chosen offer. Set both fields and
        /// call LoadData again to get a specific offer's steps.
        /// </summary>
        public Job_Tran_FrKey_Step(GARRERIAMain ftsmain)
            : base(ftsmain, "HRM_JOB_TRAN_FRKEY_STEP")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true, no query runs. Otherwise data is loaded before the field list is
        /// built, which is the reverse of the other constructor.
        /// </summary>
        public Job_Tran_FrKey_Step(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "HRM_JOB_TRAN_FRKEY_STEP", NoDanhmuc)
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HRM_INTERVIEW_ID", DbType.Guid, true));
            // ORDER_ID is the column that LoadDataByIDList sorts on.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_ID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP", DbType.String, true));
        }

        public override void LoadData()
        {
            // Every table is dropped first, so the load below creates a fresh table instead of
            // merging into rows from an earlier call.
            DataSet.Tables.Clear();

            string strSql = string.Format("SELECT * FROM {0} WHERE {1}", TableName, "JOB_TRAN_ID = @JOB_TRAN_ID AND STEP IN (SELECT ID FROM GARRERIA_TABLE(@STEP))");

            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "JOB_TRAN_ID", DbType.String, JOB_TRAN_ID);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "STEP", DbType.String, LIST_STEP);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            // DataTable is re-pointed here because the table object from the previous load was
            // removed above.
            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            // Assigns the not-permission value unconditionally; no user or step is checked.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Loads rows whose IdField is in lisIdKey, expanded by GARRERIA_TABLE, with display names
        /// from the offer, employee, position, interviewer, candidate, reason, source and
        /// assessment, ordered by ORDER_ID.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            // The outer query returns full rows whose ID is in the inner subquery. That subquery
            // picks the IDs of rows whose IdField value appears in the list passed as @CONDITION,
            // so IdField need not be ID itself.
            string[] sbSql = new string[9];
            sbSql[0] = "Select s.*, t.NAME as JOB_TRAN_NAME,t.ID as JOB_TRAN_ID,o.FULL_NAME as EMPLOYEE_FULL_NAME,o.CODE as EMPLOYEE_CODE,p.NAME as POSITION_ITLE_NAME,pi.NAME as INTERVIEW_PERSION_NAME,c.NAME as CANDIDATE_NAME,lc.NAME as REASON_COME_NAME,sour.SOURCE as SOURCE_NAME,c2.PLACE_OF_DELIVERY from ";
            sbSql[1] = TableName;
            // Every join is a left join, so a step row stays in the result even when a linked
            // record is missing. Interviewers are grouped by position, so each step row appears
            // once.
            sbSql[2] = " s left join HRM_JOB_TRAN t on s.JOB_TRAN_ID=t.ID left join HRM_EMPLOYEE o on t.EMPLOYEE_ID=o.ID left join (select ID,NAME from HRM_DM_POSITION_TITLE) p on o.CAREER_TITLE_ID = p.ID left join (select HRM_POSITION_TITLE_ID, MIN(NAME) as NAME from HRM_INTERVIEW_PERSON group by HRM_POSITION_TITLE_ID) pi on p.ID=pi.HRM_POSITION_TITLE_ID left join (select ID, NAME from HRM_CANDIDATE) c on s.HRM_CANDIDATE_ID=c.ID left join (select ID, NAME from HRM_DM_REASON_COME) lc on c.REASON_COME_ID=lc.ID left join (select * from HRM_DM_CANDIDATE_SOURCE) sour on sour.ID= c.CANDIDATE_SOURCE_ID left join HRM_CANDIDATE_ASSESSMENT_2 c2 on c2.CANDIDATE_ASSESSMENT_ID=s.HRM_CANDIDATE_ASSESSMENT_ID WHERE s.ID in ( select ";
            sbSql[3] = TableName;
            sbSql[4] = ".ID from ";
            sbSql[5] = TableName;
            sbSql[6] = " where ";
            sbSql[7] = IdField;
            sbSql[8] = "  in (select ID from GARRERIA_TABLE(@CONDITION))) order by s.ORDER_ID ";
            string strSql = string.Concat(sbSql);

            // Existing rows are cleared but the same DataTable object is kept, so LoadDataSet
            // refills that table instead of adding to old rows.
            if (DataTable != null)
                DataTable.Clear();

            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "CONDITION", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Setting the key requires unique IdField values in the result, and duplicates make
            // this assignment throw. Once set, the key lets callers look rows up with Rows.Find.
            DataTable.PrimaryKey = new DataColumn[1] { DataTable.Columns[IdField] };
            LoadOtherDm();
        }


        /// <summary>
        /// Returns true when at least one row has IdField equal to id. ExecuteScalar yields the
        /// constant 1 for a match and null when no row exists. Calling it also clears any rows held
        /// in DataTable, so reload afterwards if they are still needed.
        /// </summary>
        public bool IsExistsFrKeyStep(Guid id)
        {
            string[] sbSql = new string[5];
            sbSql[0] = "select top 1 1 from ";
            sbSql[1] = TableName;
            sbSql[2] = " where ";
            sbSql[3] = IdField;
            sbSql[4] = " =@ID ";
            string strSql = string.Concat(sbSql);

            if (DataTable != null)
                DataTable.Clear();

            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "ID", DbType.String, id);

            if (GARRERIAMain.DbMain.ExecuteScalar(dbcommand) != null)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the text that follows SELECT, meaning a column list plus joins without the
        /// SELECT keyword, so callers must prepend it. Unlike LoadDataByIDList, interviewers are
        /// joined without grouping here, so a position with several interviewers yields one row per
        /// interviewer.
        /// </summary>
        public static string LeftJoinScript(string tablejoin, string tableStep = "")
        {
            if (string.IsNullOrEmpty(tableStep))
            {
                // Without tableStep, tablejoin serves both as the source aliased f and as the ID
                // filter, so every row of tablejoin with a non-null ID is kept. The closing
                // parenthesis arrives as format argument {1}.
                return string.Format("f.*, t.ID as JOB_TRAN_ID ,o.FULL_NAME as EMPLOYEE_FULL_NAME,o.CODE as EMPLOYEE_CODE,p.NAME as POSITION_TITLE_NAME,pi.NAME as INTERVIEW_PERSION_NAME,c.NAME as CANDIDATE_NAME,lc.NAME as REASON_COME_NAME, sour.SOURCE as SOURCE_NAME, c2.PLACE_OF_DELIVERY from {0} as f left join HRM_JOB_TRAN as t on f.JOB_TRAN_ID=t.ID left join HRM_EMPLOYEE as o on t.EMPLOYEE_ID=o.ID left join (select ID,NAME from HRM_DM_POSITION_TITLE) as p on o.CAREER_TITLE_ID = p.ID left join (select ID,NAME from HRM_INTERVIEW_PERSON) as pi on o.CAREER_TITLE_ID=pi.HRM_POSITION_TITLE_ID left join (select ID, NAME from HRM_CANDIDATE) as c on f.HRM_CANDIDATE_ID=c.ID left join (select ID,NAME from HRM_DM_REASON_COME) as lc on c.REASON_COME_ID=lc.ID left join (select * from HRM_DM_CANDIDATE_SOURCE) as sour on sour.ID=c.CANDIDATE_SOURCE_ID left join HRM_CANDIDATE_ASSESSMENT_2 as c2 on c2.CANDIDATE_ASSESSMENT_ID=f.HRM_CANDIDATE_ASSESSMENT_ID \r\nWHERE f.ID IN (SELECT ID FROM {0}{1}", tablejoin, " )");
            }
            else
            {
                // With tableStep, rows come from tableStep and are kept only when their ID is in
                // tablejoin, and the column list is followed by an Output into tableStep clause.
                // For example, LeftJoinScript("#ids", "#steps") ends with "Output into #steps from
                // #steps as f ... WHERE f.ID IN (SELECT ID FROM #ids )".
                string[] sbSql = new string[7];
                sbSql[0] = "f.*, t.ID as JOB_TRAN_ID ,o.FULL_NAME as EMPLOYEE_FULL_NAME,o.CODE as EMPLOYEE_CODE,p.NAME as POSITION_TITLE_NAME,pi.NAME as INTERVIEW_PERSION_NAME,c.NAME as CANDIDATE_NAME,lc.NAME as REASON_COME_NAME, sour.SOURCE as SOURCE_NAME, c2.PLACE_OF_DELIVERY\r\nOutput into ";
                sbSql[1] = tableStep;
                sbSql[2] = " from ";
                sbSql[3] = tableStep;
                sbSql[4] = " as f left join HRM_JOB_TRAN as t on f.JOB_TRAN_ID=t.ID left join HRM_EMPLOYEE as o on t.EMPLOYEE_ID=o.ID left join (select ID,NAME from HRM_DM_POSITION_TITLE) as p on o.CAREER_TITLE_ID = p.ID left join (select ID,NAME from HRM_INTERVIEW_PERSON) as pi on o.CAREER_TITLE_ID=pi.HRM_POSITION_TITLE_ID left join (select ID, NAME from HRM_CANDIDATE) as c on f.HRM_CANDIDATE_ID=c.ID left join (select ID,NAME from HRM_DM_REASON_COME) as lc on c.REASON_COME_ID=lc.ID left join (select * from HRM_DM_CANDIDATE_SOURCE) as sour on sour.ID=c.CANDIDATE_SOURCE_ID left join HRM_CANDIDATE_ASSESSMENT_2 as c2 on c2.CANDIDATE_ASSESSMENT_ID=f.HRM_CANDIDATE_ASSESSMENT_ID \r\nWHERE f.ID IN (SELECT ID FROM ";
                sbSql[5] = tablejoin;
                sbSql[6] = " )";
                return string.Concat(sbSql);
            }
        }
    }
}
