/*
 * Holds rows of the HR_CONTRACT_POSITION_KPI table on ObjectBase and reads them back from
 * VIEW_CTCV_KPI. The constructor may run LoadData and then always runs LoadFields. LoadOtherDm
 * adds lookup tables to the same DataSet only when they are missing. CheckBusinessRules rewrites
 * each live row's DATETIME to the first day of its month. Position_Id, Day_End and the base
 * Condittion choose the LoadData filter, so set them before calling it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Contract_Position_Kpi : ObjectBase
    {
        /// <summary>
        /// When non-empty, LoadData filters on PARENT_ID and ignores Condittion.
        /// </summary>
        public string Position_Id = string.Empty;
        public string Contract_Type_Id = string.Empty;
        public DateTime Day_Start;
        /// <summary>
        /// Only used in the Condittion branch of LoadData; if never assigned it holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Day_End;

        public Hr_Contract_Position_Kpi(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "HR_CONTRACT_POSITION_KPI", NoDanhMuc)
        {

            // With isEmpty true no query runs and the table starts empty. At this point
            // Position_Id is still empty, so the constructor load never uses the PARENT_ID filter.
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE_ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATETIME", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", System.Data.DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTICE", System.Data.DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROCESS_DOC_ID", System.Data.DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", System.Data.DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROGRESS_STATUS", System.Data.DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", System.Data.DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_USER", System.Data.DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTEST_UPDATE", System.Data.DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_USER", System.Data.DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_ID", System.Data.DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMP", System.Data.DbType.Int32, false));
        }

        public override void LoadOtherDm()
        {
            // The NoDanhmuc flag passed to the base constructor turns off all lookup loading.
            if (!NoDanhmuc)
            {
                // Each IndexOf check skips a table the shared DataSet already holds, so repeated
                // calls do not load it twice.
                if (DataSet.Tables.IndexOf("Sys_Position") < 0)
                {
                    DataTable dtPos = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sys_Position", "POSITION_ID", "POSITION_NAME");
                }
                if (DataSet.Tables.IndexOf("HR_CONTRACT_TYPE") < 0)
                {
                    DataTable dtContractType = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_CONTRACT_TYPE", "CONTRACT_TYPE_ID", "CONTRACT_TYPE_NAME");
                }
                if (DataSet.Tables.IndexOf("HR_DEGREE") < 0)
                {
                    DataTable degree = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_DEGREE", "DEGREE_ID", "DEGREE");
                }
                if (DataSet.Tables.IndexOf("Sys_Employee") < 0)
                {
                    DataTable emp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sys_Employee", "EMPLOYEE_ID", "EMPLOYEE_NAME");
                }
                //List BPHT
                if (DataSet.Tables.IndexOf("HR_SYS_POSITION_BPHT_LIST") < 0)
                {                   
                    // The system variable holds a list of position ids. The converted text from
                    // PopulateString goes inside IN('{0}'), so it must fit between those quotes.
                    string orgs = GARRERIAMain.SystemVars.GetSystemVar("HR_SYS_POSITION_BPHT").ToString();
                    orgs = Functions.PopulateString(orgs);
                    string sql = string.Format(@"SELECT POSITION_ID, POSITION_NAME FROM SYS_POSITION WHERE POSITION_ID IN('{0}')", orgs);
                    DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_SYS_POSITION_BPHT_LIST", "POSITION_ID", "POSITION_NAME", sql);
                }
            }
        }

        public override void LoadData()
        {
            // A set Position_Id adds the only WHERE clause here and binds it through the
            // @POSITION_ID parameter added below.
            string sParent = Position_Id != string.Empty ? " WHERE PARENT_ID = @POSITION_ID" : string.Empty;
            string sql = string.Format("SELECT  * FROM VIEW_CTCV_KPI {0}", sParent);
            // The condition is appended only when Condittion is non-empty and Position_Id is
            // empty. With both empty, the whole view is read without a filter.
            if (base.Condittion != string.Empty)
            {
                if (Position_Id == string.Empty)
                {
                    // Builds "... WHERE <Condittion> AND DAY_START <= <Day_End>", which keeps rows
                    // that start on or before Day_End. The date text comes from
                    // Functions.ParseDate.
                    string[] sArr = new string[5];
                    sArr[0] = sql;
                    sArr[1] = " WHERE ";
                    sArr[2] = base.Condittion;
                    sArr[3] = " AND DAY_START <= ";
                    sArr[4] = Functions.ParseDate(Day_End);
                    sql = string.Concat(sArr);
                }
            }
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cm, "POSITION_ID", DbType.String, Position_Id);
            GARRERIAMain.DbMain.AddInParameter(cm, "CONTRACT_TYPE_ID", DbType.String, Contract_Type_Id);
            // Fills the DataSet table named by TableName, which is the same table
            // CheckBusinessRules walks.
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Deleted rows are skipped because reading their fields throws. A DBNull in DATETIME
            // makes Convert.ToDateTime throw.
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    DateTime day = Convert.ToDateTime(r["DATETIME"]);
                    // Keeps only month and year, so day 17 of a month is stored as day 1 of that
                    // same month and year.
                    r["DATETIME"] = Functions.DayStartOfMonth(day.Month, day.Year);
                }
            }
        }

        public override void SetRole()
        {
            // Ties this object to the CRUD permission entry used for checking access.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CONTRACT_POSITON_KPI;
        }
    }
}
