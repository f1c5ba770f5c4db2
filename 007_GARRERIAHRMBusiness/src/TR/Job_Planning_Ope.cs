/*
 * Loads the non-deleted rows of the table named after this object, optionally narrowed by the base
 * Condittion. It attaches lookup tables for costs, the current project, phases and plan members to
 * the same DataSet. Each lookup is created only when its table is missing, so mProject_Id must be
 * set before the first load; changing it later does not refresh the project lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
    public class Job_Planning_Ope : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// Read only through ProjectIdLiteral; the empty default makes the project lookup match no
        /// row.
        /// </summary>
        public string mProject_Id = string.Empty;
        public string mPhase_Id = string.Empty;
        public Job_Planning_Ope(GARRERIAMain ftsmain)
            : base(ftsmain, "Job_Planning_Ope")
        {
            LoadData();
            LoadFields();
        }

        public Job_Planning_Ope(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Job_Planning_Ope")
        {
            if (!isempty)
            {
                LoadData();

            }
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ID", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));//序号
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "project_id", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "phase_id", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "cost_id", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));         
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "plan_member_id", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "description", DbType.String, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "workhour", DbType.Decimal, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_USER_ID", DbType.Int64, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATE_DATE", DbType.DateTime, GARRERIAMain.Culture.LCID != 1033));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DELETED_FLAG", DbType.Boolean, GARRERIAMain.Culture.LCID != 1033));
        }

        public override void LoadData()
        {
            if (DataTable != null)
                DataTable.Clear(); //Clear

            // The query starts from the whole table named by TableName; then Condittion, if any,
            // and the DELETED_FLAG filter are appended.
            string strSQL = "select * from " + base.TableName + "";

            if (base.Condittion != string.Empty)
                strSQL = GARRERIA.Base.Utilities.Functions.AddWhereClause(strSQL, base.Condittion);

            // Soft-deleted rows are always excluded, even when no Condittion is set.
            strSQL = GARRERIA.Base.Utilities.Functions.AddWhereClause(strSQL, "DELETED_FLAG = 0");

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), base.DataSet, base.TableName);

            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("BD_COST") < 0)//成本
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "BD_COST", "COST_ID", "SELECT COST_ID, COST_TYPE_ID, COST_NAME, COST_NAME_F, COST_CODE FROM BD_COST where deleted_flag=0");

            if (DataSet.Tables.IndexOf("PROJECT_INFO") < 0)//项目
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PROJECT_INFO", "project_id", "SELECT project_id, ORGANIZATION_ID, project_code, project_name,project_name_f FROM project_info where project_id=" + ProjectIdLiteral() + "");

            if (DataSet.Tables.IndexOf("FORM_JOB_Phase") < 0)//项目阶段
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FORM_JOB_Phase", "PHASE_ID", "SELECT COST_ID, COST_TYPE_ID, COST_NAME, COST_NAME_F, COST_CODE FROM BD_COST where deleted_flag=0");

            // The plan-member lookup is built in memory, not queried: four rows with Int16 ids 1
            // to 4, named 计划人员1 through 计划人员4.
            if (DataSet.Tables.IndexOf("HR_PLAN_MEMBER") < 0)//计划人员 
            {
                short iIndex = 1;
                DataTable dMemberTable = new DataTable("HR_PLAN_MEMBER");
                DataColumn PLAN_MEMBER_ID = dMemberTable.Columns.Add("PLAN_MEMBER_ID", typeof(Int16));
                DataColumn MEMBER_NAME = dMemberTable.Columns.Add("MEMBER_NAME", typeof(String));


                for (; iIndex <= 4; ++iIndex)
                {
                    dMemberTable.Rows.Add(new object[] { iIndex, "计划人员" + iIndex.ToString() });
                }
                DataSet.Tables.Add(dMemberTable);
            }
        }

        /// <summary>
        /// Produces a SQL literal for mProject_Id, so only digits and an optional sign reach the
        /// query text. NumberStyles.Integer also accepts surrounding whitespace, so " 42 " becomes
        /// "42".
        /// </summary>
        private string ProjectIdLiteral()
        {
            long projectId;
            if (long.TryParse(mProject_Id, NumberStyles.Integer, CultureInfo.InvariantCulture, out projectId))
                return projectId.ToString(CultureInfo.InvariantCulture);
            // Empty or non-numeric input gives NULL, and project_id=NULL matches no row, so the
            // project lookup ends up empty.
            return "NULL";
        }
    }
}
