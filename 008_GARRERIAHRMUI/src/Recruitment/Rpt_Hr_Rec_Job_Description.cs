/*
 * Builds a job-description report from two SQL scripts keyed by one record key. SetDataSource
 * loads the main rows into the table named by tablename and HTML-decodes their rf_description
 * text. It then loads detail rows into DataTable_SUB and links the two tables on rf_rec_code
 * before binding the DataSet. GetParameter fills header values from system variables and localized
 * text. The full constructor and RunReport both reload the data before setting parameters.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Net;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMUI.Recruitment
{
	/// <summary>
	/// Summary description for Rpt_Hr_Rec_Job_Description.
	/// </summary>
	public class Rpt_Hr_Rec_Job_Description : TransactionOutput
	{
		private IContainer components = null;
		/// <summary>
		/// Record key for both SQL scripts; a null key is loaded as empty.
		/// </summary>
		string _pr_key =string.Empty;
		public Rpt_Hr_Rec_Job_Description()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The key is stored before SetDataSource because that method reads it; this constructor
		/// skips InitializeComponent, so components stays null and Dispose passes over it.
		/// </summary>
		public Rpt_Hr_Rec_Job_Description(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, String _pr_key)
			: base(garreriaMain, null, datatable, tablename, filename, numberblank)
		{	
			this._pr_key =_pr_key;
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
			// A fresh DataSet on each load stops the relation below from clashing with a
			// same-named relation from an earlier run.
			DataSet = new DataSet();
			// Each single quote is doubled, so O'Neil becomes O''Neil before the key goes into the
			// script text.
			string prKey = (_pr_key ?? string.Empty).Replace("'", "''");
			string sql = ReadSQLScript("Recruitment/Rec_Req_SQL/Rec_Req_Rpt/Hr_Rec_Job_Description.sql", prKey);
			DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, tablename);
			foreach (DataRow rw in DataSet.Tables[tablename].Rows)
			{
				// Turns entities back into characters, so &amp; prints as &.
				rw["rf_description"] = WebUtility.HtmlDecode(rw["rf_description"].ToString());
			}
            //-----------------Table2-----------//
            string sql2 = ReadSQLScript("Recruitment/Rec_Req_SQL/Rec_Req_Rpt/Hr_Rec_Job_Description_Sub.sql", prKey);
            DbCommand dbcommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(sql2);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand2, DataSet, "DataTable_SUB");
            // The primary key set on rf_rec_code below needs a distinct code on every detail row;
            // a duplicate makes that assignment throw.
            DataTable dt2 = DataSet.Tables["DataTable_SUB"];
            //Load primary key
            dt2.PrimaryKey = new DataColumn[] { DataSet.Tables["DataTable_SUB"].Columns["rf_rec_code"] };
            //create data relation between DataTable1 and DataTable_SUB
            DataRelation dr2 = new DataRelation("relDataTable_SUB",
                DataSet.Tables[tablename].Columns["rf_rec_code"],
                DataSet.Tables["DataTable_SUB"].Columns["rf_rec_code"]);
            // This constructor form also creates constraints, so rf_rec_code must be unique in the
            // main table.
            DataSet.Relations.Add(dr2);
            DataSource = DataSet;
            DataMember = tablename;
		}

		protected override string GetParameter(string paraname)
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
					// The empty strings add nothing. For day 5 of month 3 the parts are the
					// MIN2501 text, 5, the MIN2508 text, 3, the MIN2509 text, then the year, with
					// no zero padding.
					string[] value = new String[] { GARRERIAMain.MsgManager.Localize("MIN2501"), "", DateTime.Today.Day.ToString(), "", GARRERIAMain.MsgManager.Localize("MIN2508"), "", DateTime.Today.Month.ToString(), "", GARRERIAMain.MsgManager.Localize("MIN2509"), "", DateTime.Today.Year.ToString() };
					return String.Concat(value);
			}
            // Any name not handled above yields an empty string.
            return "";
		}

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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
