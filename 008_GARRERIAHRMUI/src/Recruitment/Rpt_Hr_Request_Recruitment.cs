/*
 * Builds a recruitment-request report from a main SQL script and a child script of applicant rows,
 * both keyed by one record key. SetDataSource loads the main rows into the table named by
 * tablename and the child rows into DataTable_SUB. It joins them on rf_rec_code and binds the
 * DataSet with the main table as the report's member. GetParameter supplies header texts for the
 * names GetPrarameterList returns. Construction and RunReport both reload the data before setting
 * parameters.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMUI.Recruitment
{
	/// <summary>
	/// Summary description for Rpt_Hr_Request_Recruitment.
	/// </summary>
	public class Rpt_Hr_Request_Recruitment : TransactionOutput
	{
		private IContainer components = null;
        /// <summary>
        /// Key passed to both scripts; a null key is treated as empty.
        /// </summary>
        string _Pr_key = string.Empty;

		public Rpt_Hr_Request_Recruitment()
		{
			InitializeComponent();
		}
		/// <summary>
		/// This constructor never calls InitializeComponent, so components stays null.
		/// </summary>
		public Rpt_Hr_Request_Recruitment(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string _pr_key)
			: base(garreriaMain, null, datatable, tablename, filename, numberblank)
		{	
			this._Pr_key = _pr_key;
			SetDataSource();
			SetParameter();
		}

		public override void RunReport()
		{
			SetDataSource();
			SetParameter();
		}

		public override void SetDataSource()
		{
			// A new DataSet per run keeps relDataTable_SUB from being added twice to the same set.
			DataSet = new DataSet();
			// Doubles each single quote, so A'B becomes A''B before script reading.
			string prKey = (_Pr_key ?? string.Empty).Replace("'", "''");
			string script = "Recruitment/Rec_Req_SQL/Rec_Req_Rpt/Hr_Request_Recruitment_Main.sql";
			string sql = ReadSQLScript(script, prKey);
			DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if(DataTable != null)
			{
                DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, tablename);
			//Query Reqiurement Applicant
			string script2 = "Recruitment/Rec_Req_SQL/Rec_Req_Rpt/Hr_Request_Recruitment_Child.sql";
			// Unlike the main query, the child script also receives the field name rf_pol_code as
			// an extra argument.
			string sql2 = ReadSQLScript(script2, prKey, "rf_pol_code");
			DbCommand dbcommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(sql2);
			GARRERIAMain.DbMain.LoadDataSet(dbcommand2, DataSet, "DataTable_SUB");
			DataTable dt2 = DataSet.Tables["DataTable_SUB"];
			//No primary key: several applicant rows may share one rf_rec_code
			dt2.PrimaryKey = new DataColumn[0];
			//create data relation between DataTable1 and DataTable_SUB
			DataRelation dr2 = new DataRelation("relDataTable_SUB",
				DataSet.Tables[tablename].Columns["rf_rec_code"],
				DataSet.Tables["DataTable_SUB"].Columns["rf_rec_code"]);
			// Because the relation creates constraints, rf_rec_code must be unique among main
			// rows, while child rows may repeat it.
			DataSet.Relations.Add(dr2);
			DataSource = DataSet;
			// Detail bands reach the applicant rows through relDataTable_SUB.
			DataMember = tablename;
		}

		protected override string GetParameter(String paraname)
		{
			switch (paraname)
			{
				case "rptUserName":
					return GARRERIAMain.SystemVars.GetSystemVar("rptUserName").ToString().Trim();
				case "rptBarcode":
					return GARRERIAMain.SystemVars.GetSystemVar("Barcode").ToString().Trim();
				case "rptDescription":
					return GARRERIAMain.SystemVars.GetSystemVar("ReportDescription").ToString().Trim();
				case "rptDateRun":
					return GARRERIAMain.SystemVars.GetSystemVar("DateRun").ToString().Trim();
				case "rptTime":
					return GARRERIAMain.SystemVars.GetSystemVar("Time").ToString().Trim();
				case "rptCompName":
					return GARRERIAMain.ResourceManager.GetLocalizedText("CompName", "CompName");
				case "rptDateValueFrom":
					// Joins localized labels with today's day, month and year; the empty entries
					// add nothing, and day 7 prints as 7, not 07.
					string[] value = new String[] { GARRERIAMain.MsgManager.Localize("MIN2501"), "", DateTime.Today.Day.ToString(), "", GARRERIAMain.MsgManager.Localize("MIN2508"), "", DateTime.Today.Month.ToString(), "", GARRERIAMain.MsgManager.Localize("MIN2509"), "", DateTime.Today.Year.ToString() };
					return String.Concat(value);
			}
			// Unknown parameter names give an empty string.
			return "";
		}

		/// <summary>
		/// Lists the same seven names that GetParameter answers.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList strArr = new System.Collections.ArrayList();
			strArr.Add("rptUserName");
			strArr.Add("rptBarcode");
			strArr.Add("rptDescription");
			strArr.Add("rptDateRun");
			strArr.Add("rptTime");
			strArr.Add("rptCompName");
			strArr.Add("rptDateValueFrom");
			return strArr;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
