/*
 * Builds the data and named values for a shift-handover e-mail template. The constructor stores
 * the prkey and checker lists. LoadData then fills mDataSet with rows from AUD_DG_SHIFT_HANDOVERS,
 * limited to the given prkeys when that list is non-empty, and points DataTable at the result.
 * GetParameter maps template variable names to system variable values, plus a comma-joined list of
 * checker full names looked up in RVPARTNERS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Systems;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.TempHtml
{
	public class Rpt_Email_Dg_Shift_Handover :TemplateHtm
	{
		/// <summary>
		/// Prkey list for the handover rows; when it is empty, LoadData reads every row of the
		/// table.
		/// </summary>
		private string  List_Prkey= string.Empty;
		/// <summary>
		/// Partner prkeys whose full names make up the CheckedBy value; an empty list gives an
		/// empty CheckedBy.
		/// </summary>
		private string ListChecker = string.Empty;

		public Rpt_Email_Dg_Shift_Handover(GARRERIAMain garreriaMain,string List_Prkey,string ListChecker) : base(garreriaMain,"Rpt_Email_Dg_Shift_Handover")
		{
			Report_File_Name="Rpt_Email_Dg_Shift_Handover";

			this.List_Prkey=List_Prkey;

			this.ListChecker=ListChecker;
            // LoadData runs before LoadParameter so the handover rows are already in mDataSet when
            // parameters are read.
            LoadData();

            LoadParameter();
			
		}
        public override void LoadData()
        {
            string strSql = string.Empty;
            DbCommand dbCommand = null;

            strSql = "Select * From AUD_DG_SHIFT_HANDOVERS ";
            if (!string.IsNullOrEmpty(List_Prkey))
            {
                // The text from Functions.PopulateString is spliced into the SQL string in place
                // of the @List_Prkey marker rather than sent as a command parameter.
                strSql = Microsoft.VisualBasic.Strings.Replace(strSql + "Where PRKEY IN @List_Prkey ", "@List_Prkey", Functions.PopulateString(List_Prkey));
            }
            // Condittion only takes effect where the SQL text contains " Order by ", which it
            // replaces.
            if (!string.IsNullOrEmpty(Condittion))
            {
                strSql = Microsoft.VisualBasic.Strings.Replace(strSql, " Order by ", Condittion);
            }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            this.DataTable = mDataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Skips the query when the list is empty; otherwise Distinct drops repeated names, so
        /// partners named A, A and B give "A, B".
        /// </summary>
        private string GetListChecker(string ListChecker)
        {
            string ret = string.Empty;

            if (!string.IsNullOrEmpty(ListChecker))
            {
                string strSql = Microsoft.VisualBasic.Strings.Replace("SELECT FULLNAME FROM RVPARTNERS WHERE PRKEY IN (VALUES_LIST)", "VALUES_LIST", Functions.PopulateString(ListChecker));
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                List<string> fullNames = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TEMP").AsEnumerable().Select(((DataRow r) => r.Field<string>("FULLNAME"))).Distinct().ToList();
                ret = string.Join(", ", fullNames);

            }
            return ret;
        }
        public override string GetParameter(string paraname)
		{
			string ret = Conversions.ToString(this.GARRERIAMain.SystemVars[GARRERIADefine.v_Organ_Name_Vietnamese]);
            
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow r = mDataSet.Tables[mTableName].Rows[0];
            }

            // Runs the checker query on every call, whatever name is asked for.
            string CheckedBy = GetListChecker(ListChecker);
            switch (paraname)
            {
                case "ReportDate":
                    return Conversions.ToString(this.GARRERIAMain.SystemVars["ReportDate"]).Trim();
                case "FromDate":
                    return Conversions.ToString(this.GARRERIAMain.SystemVars[GARRERIADefine.v_logon_Username]).Trim();
                case "ToDate":
                    return Conversions.ToString(this.GARRERIAMain.SystemVars[GARRERIADefine.v_SERVER_TIME]).Trim();
                case "DateFind":
                    return Conversions.ToString(this.GARRERIAMain.SystemVars["DateFind"]).Trim();
                case "MONTH":
                    return Conversions.ToString(this.GARRERIAMain.SystemVars[GARRERIADefine.v_logon_PRKEY_DEPT]).Trim();
                case "Day":
                    return Conversions.ToString(this.GARRERIAMain.SystemVars["Day"]).Trim();
                case "ReportTime":
                    return Conversions.ToString(this.GARRERIAMain.SystemVars["ReportTime"]).Trim();
                case "CheckedBy":
                    return CheckedBy;
            }
            // Names not matched above, such as eName, QRCode and Now from GetVarList, get an empty
            // string from this override.
            return "";
		}

		/// <summary>
		/// Variable names the template may use; GetParameter handles eight of these eleven.
		/// </summary>
		public override List<string> GetVarList()
		{
			return new List<string>
			{
				"ReportDate",
				"FromDate",
				"ToDate",
				"DateFind",
				"MONTH",
				"Day",
				"ReportTime",
				"eName",
				"QRCode",
				"CheckedBy",
				"Now"
            };
		}
	}
}
