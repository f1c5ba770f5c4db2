/*
 * Builds an HTML email template from the rows of HRM_Interview_Schedule_Candidates and fills its
 * placeholders with company system variables. Each constructor sets the report file name and
 * stores a filter, either an id pair or a raw condition, then calls LoadData followed by
 * LoadParameter. LoadData builds the SQL, binds both id parameters and fills mDataSet, whose table
 * becomes DataTable. GetVarList names the variables the template may ask for, and GetParameter
 * resolves each one.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Newtonsoft.Json;
using HtmlAgilityPack;
using System.Data;


using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base;

using System.Windows.Forms; 
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.Xpo;





namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// Summary description for Rpt_Email_Hr_Candidates_Interview_Schedule.
    /// </summary>
    public class Rpt_Email_Hr_Candidates_Interview_Schedule : TemplateHtm
    {

        public bool is_interview;
        public string candidates_id = string.Empty;
        public string interview_id = string.Empty;

        /// <summary>
        /// The id filter is applied only when both ids are non-empty. For example, candidates_id
        /// "12" with an empty Interview_Id loads the whole table.
        /// </summary>
        public Rpt_Email_Hr_Candidates_Interview_Schedule(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string candidates_id,string Interview_Id) : base(ftsmain, "@@@Rpt_Email_Hr_Candidates_Interview_Schedule")
        {
            Report_File_Name = "Rpt_Email_Hr_Candidates_Interview_Schedule";
            this.candidates_id = candidates_id;
            this.interview_id = Interview_Id;
            LoadData();
            LoadParameter();            
        }

        /// <summary>
        /// The condition may name the template key as its table. LoadData swaps that key for the
        /// real table name before appending it.
        /// </summary>
        public Rpt_Email_Hr_Candidates_Interview_Schedule(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string condittion) : base(ftsmain, "@@@Rpt_Email_Hr_Candidates_Interview_Schedule")
        {
            Report_File_Name = "Rpt_Email_Hr_Candidates_Interview_Schedule";
            this.Condittion = condittion;
            LoadData();
            LoadParameter();
        }

        public override void LoadData()
        {
            string vsql = "SELECT * FROM [HRM_Interview_Schedule_Candidates]";
			
            if (!string.IsNullOrEmpty(this.Condittion)){
                // Every occurrence of the key is replaced, so
                // "[@@@Rpt_Email_Hr_Candidates_Interview_Schedule].[x] = 1" becomes
                // "[HRM_Interview_Schedule_Candidates].[x] = 1". The stored Condittion is
                // overwritten, so a later LoadData call sees the rewritten text.
                this.Condittion = this.Condittion.Replace(@"@@@Rpt_Email_Hr_Candidates_Interview_Schedule", @"HRM_Interview_Schedule_Candidates");
                // The rewritten condition is appended as a WHERE clause here.
                vsql = vsql.AppendWhere(this.Condittion);
            }

            // Both ids must be present. A half-filled pair adds no filter.
            if (!string.IsNullOrEmpty(candidates_id)){
                if (!string.IsNullOrEmpty(interview_id)){
                    vsql = vsql.AppendWhere(@"([HRM_Interview_Schedule_Candidates].[candidates_id] = @@@candidates_id) AND ([HRM_Interview_Schedule_Candidates].[interview_id] = @@@Interview_Id)");
                }
            }

            DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(vsql);
            // Both parameters are added even when the WHERE clause was not appended. With the
            // condition constructor the ids stay empty strings and are passed as null values.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "@@@candidates_id", DbType.Int32, string.IsNullOrEmpty(candidates_id) ? DBNull.Value : candidates_id);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "@@@Interview_Id", DbType.Int32, string.IsNullOrEmpty(interview_id) ? DBNull.Value : interview_id);

            // The rows go into mDataSet under mTableName, and DataTable is then looked up by
            // TableName.
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, mDataSet, mTableName);
            this.DataTable = mDataSet.Tables[this.TableName];

        } //End Load Data


        public override string GetParameter(string paraname)
        {
            string _default_ = GARRERIAMain.SystemVars.GetSystemVar("SalaryDate").ToString();

            // Each known name returns its system variable trimmed of surrounding spaces. Any other
            // name falls through to an empty string.
            switch (paraname)
            {	        
                case "reception":
                    return GARRERIAMain.SystemVars.GetSystemVar("reception").ToString().Trim();
                case "comphqgibhtxt":
                    return GARRERIAMain.SystemVars.GetSystemVar("comphqgibhtxt").ToString().Trim();
                case "comphqgibhmailaddr":
                    return GARRERIAMain.SystemVars.GetSystemVar("comphqgibhmailaddr").ToString().Trim();
                case "comtele":
                    return GARRERIAMain.SystemVars.GetSystemVar("comtele").ToString().Trim();
                case "comfax":
                    return GARRERIAMain.SystemVars.GetSystemVar("comfax").ToString().Trim();

                default:
                    break;
            }
            return "";


        } // End Of GetParameter
        /// <summary>
        /// The list holds the same five names as the case labels in GetParameter. A name added to
        /// one but not the other either has no value or is never offered.
        /// </summary>
        public override List<string> GetVarList()
        {
            List<string> mList = new List<string>(new string[] {
						"reception",
						"comphqgibhtxt",
						"comphqgibhmailaddr",
						"comtele",
						"comfax",});
            return mList;

        } //End Of GetVarList
    } //End Class
}
