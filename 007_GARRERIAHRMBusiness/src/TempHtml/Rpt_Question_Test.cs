/*
 * Builds the data and header values for an HTML report of test questions. The constructor stores
 * the filter condition, runs a database command whose text depends on that condition, and fills
 * the shared data set before calling LoadParameter. GetVarList names seven placeholders, and
 * GetParameter maps each one to a trimmed system variable rather than to the loaded rows.
 */
using System;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.TempHtml;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using Newtonsoft.Json;


namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Question_Test : TemplateHtm
    {

        #region public override Function
        public Rpt_Question_Test(GARRERIAMain garreriaMain, string Condition) : base(garreriaMain, "rpt-hrm-question-test.html")
        {

            base.Report_File_Name = "Rpt_Person_Exam_Question";
            // Condition has to be stored before LoadData runs, because LoadData reads it to build
            // the command. A null condition would throw there, since it calls Equals on it.
            base.Condittion = Condition;
            LoadData(this.GARRERIAMain.DbMain.DataConn);
            LoadParameter();
        }

        private void LoadData(DbConnection iDbConn)
        {
            string strSQL = "GARRERIA_GetTestQuestionInfo";

                // A non-empty condition appends "." and the I_GROUP_REPORT_VAR_SQL constant to the
                // command name. The parameter below is added in both cases, and carries an empty
                // string when there is no condition.
                if ((this.Condittion.Equals(string.Empty)) == false)
                {
                    strSQL = strSQL + "." + this.GARRERIAMain.ConstantVars("I_GROUP_REPORT_VAR_SQL");
                }
                DbCommand iDbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.AddInParameter(iDbCommand, "I_GROUP_REPORT_VAR_SQL", DbType.String, this.Condittion);
                this.GARRERIAMain.DbMain.LoadDataSet(iDbCommand, this.mDataSet, this.TableName);
                // This points DataTable at the table that was just filled under TableName.
                this.DataTable = this.mDataSet.Tables[this.TableName];
            
        }

        public override string GetParameter(string paraname)
        {
            string cDept = this.GARRERIAMain.SystemVars["COMPANY_NAME"].ToString();
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow rowData = mDataSet.Tables[mTableName].Rows[0];
            }
            // Any name not listed returns an empty string, so a misspelled placeholder renders
            // blank instead of failing.
            switch (paraname)
            {
                case "Rtp_Company":
                    return this.GARRERIAMain.SystemVars["Rtp_Company"].ToString().Trim();
                case "Rtp_Location":
                    return this.GARRERIAMain.SystemVars["UNIT_NAME"].ToString().Trim();
                case "Rtp_Dept":
                    return this.GARRERIAMain.SystemVars["DEPT_NAME"].ToString().Trim();
                case "Rtp_Group":
                    return this.GARRERIAMain.SystemVars["GROUP_NAME"].ToString().Trim();
                case "Rtp_Commune":
                    return this.GARRERIAMain.SystemVars["COMMUNE_NAME"].ToString().Trim();
                case "Rtp_Gen_Date":
                    return this.GARRERIAMain.SystemVars["Rtp_Gen_Date"].ToString().Trim();
                case "Rtp_Gen_Time":
                    return this.GARRERIAMain.SystemVars["Rtp_Gen_Time"].ToString().Trim();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each name here matches a case in GetParameter, so a new placeholder needs an entry in
        /// both places.
        /// </summary>
        public override List<string> GetVarList()
        {
            //================ Lay ten cac var ===========//
            // Lay danh sach cac tham bien cua bao cao
            string[] arrVarList = new string[7];
            arrVarList[0] = "Rtp_Company";
            arrVarList[1] = "Rtp_Location";
            arrVarList[2] = "Rtp_Dept";
            arrVarList[3] = "Rtp_Group";
            arrVarList[4] = "Rtp_Commune";
            arrVarList[5] = "Rtp_Gen_Date";
            arrVarList[6] = "Rtp_Gen_Time";
            return new List<string>(arrVarList);

        }
        #endregion

        #region Function

        /// <summary>
        /// Counts days inclusively. It starts at 1 and adds one for each whole-day step that is
        /// still earlier than endDate. For example, midnight on day 1 to midnight on day 3 gives 3.
        /// Equal dates, or an end before the start, give 1.
        /// </summary>
        private int DiffDate(DateTime startDate, DateTime endDate)
        {
            int Diff = 1;
            for(DateTime dt = startDate; DateTime.Compare(dt,endDate)<0; dt= dt.AddDays(1)){
                Diff++;
            }
            return Diff;
        }      
        #endregion
    }
}
