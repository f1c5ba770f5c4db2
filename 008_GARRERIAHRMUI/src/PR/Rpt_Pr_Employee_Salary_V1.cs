/*
 * Builds an employee salary report from stored procedure sp_PR_GetEmployeeSalary. The full
 * constructor stores the employee, payroll key, date and flag filters, then calls LoadData,
 * SetDataSource and SetParameter in that order. LoadData must run first because it creates the
 * DataSet that SetDataSource binds. IsGetDetail and IsIncludeQuarter decide how many result tables
 * are loaded and what they are named. GetParameter supplies the header values for the names listed
 * by GetPrarameterList.
 */
using System.Data;
using DevExpress.XtraReports.UI;
using System.Collections;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Common;

using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using Resources;

namespace GARRERIA.HRMUI.PR
{
	/// <summary>
	/// Summary description for Rpt_Pr_Employee_Salary_V1.
	/// </summary>
	public class Rpt_Pr_Employee_Salary_V1: TransactionOutput
	{
		#region Private var
		private DataSet dstmp;
		private string lemployee_id = string.Empty;
		private string keyPr = string.Empty; 
		private DateTime reportPeriodDate = System.DateTime.Today;
		private DateTime reportOptionTwo = System.DateTime.Today;
		private string TimeKeepingType = string.Empty;
		private bool IsViewTV;
		private bool IsIncludeQuarter;
		private bool IsGetDetail;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor
		public Rpt_Pr_Employee_Salary_V1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public Rpt_Pr_Employee_Salary_V1(GARRERIAMain garreriaMain, string filename, int numberblank, string TimeKeepingType, string List_Employee_id, string List_Pr_Key, DateTime daystart, DateTime dayend, bool IsIncludeQuarter, bool IsViewTV, bool IsGetDetail) :
		base(garreriaMain, null, null, "rptViewer", filename, numberblank)
		{
			keyPr = List_Pr_Key;
			lemployee_id = List_Employee_id;
			reportOptionTwo = daystart;
			reportPeriodDate = dayend;
			this.TimeKeepingType = TimeKeepingType;
			this.IsIncludeQuarter = IsIncludeQuarter;
			this.IsViewTV = IsViewTV;
			this.IsGetDetail = IsGetDetail;
            LoadData();
			SetDataSource();
			SetParameter();
		}
        #endregion

        #region Override Method
        /// <summary>
        /// The two entries taken from StringTable are localized names, and GetParameter matches
        /// them with if checks after its switch.
        /// </summary>
        public override ArrayList GetPrarameterList()
		{
			ArrayList arr = new ArrayList();
			arr.Add("UserName");
			arr.Add("CompanyName");
			arr.Add("CompanyAddress");
            arr.Add("RptCaption");
            arr.Add(StringTable.Get(19206));
			arr.Add(StringTable.Get(19275));
			arr.Add("Day");
            arr.Add("Year");
            return arr;
		}
		public void LoadData()
		{
			if (dstmp == null)   
				dstmp = new DataSet("rptViewer");
			
			try
			{
				// The table count is 1, plus 1 for detail, plus 2 for quarter data. With both
				// flags set, four names are loaded: tablename, PAYROLL_INFO_DETAIL,
				// PAYROLL_HISTORY and QUARTER_INFO. With only quarter data, three are loaded:
				// tablename, PAYROLL_HISTORY and QUARTER_INFO.
				int iindex = 1;
				if (IsGetDetail)
					iindex = iindex + 1;
				if (IsIncludeQuarter)
					iindex = iindex + 2;
				string[] lstable = new string[iindex];
				lstable[0] = tablename;
				// iindex is reused as the write position and is increased before each write, so
				// slot 0 keeps the main table name.
				iindex = 0;
				if (IsGetDetail)
				{
					iindex = iindex + 1;
					lstable[iindex] = "PAYROLL_INFO_DETAIL";
				}
				if (IsIncludeQuarter)
				{
					iindex = iindex + 1;
					lstable[iindex] = "PAYROLL_HISTORY";
					iindex = iindex + 1;
					lstable[iindex] = "QUARTER_INFO";
				}

				string sqlCommand = "sp_PR_GetEmployeeSalary";
                
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
				cmd.CommandType = CommandType.StoredProcedure;

				GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.String, this.keyPr);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@employee_id", DbType.String, lemployee_id);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@day_start", DbType.DateTime, reportOptionTwo);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@day_end", DbType.DateTime, reportPeriodDate);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@Type", DbType.String, TimeKeepingType);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@IsViewTV", DbType.Boolean, IsViewTV);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@IsIncludeQuarter", DbType.Boolean, IsIncludeQuarter);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@IsGetDetail", DbType.Boolean, IsGetDetail);

                // Existing tables are cleared before the reload so that a repeated LoadData call
                // does not add rows on top of old ones.
                if (dstmp.Tables["rptViewer"] != null)
					dstmp.Tables["rptViewer"].Clear();
				if (dstmp.Tables["PAYROLL_INFO_DETAIL"] != null)
					dstmp.Tables["PAYROLL_INFO_DETAIL"].Clear();
				if (dstmp.Tables["PAYROLL_HISTORY"] != null)
					dstmp.Tables["PAYROLL_HISTORY"].Clear();
				if (dstmp.Tables["QUARTER_INFO"] != null)
					dstmp.Tables["QUARTER_INFO"].Clear();

                // LoadDataSet fills the DataSet tables with the returned result sets in the order
                // given by lstable.
                GARRERIAMain.DbMain.LoadDataSet(cmd, dstmp, lstable);

			}
			catch (System.Exception ex)
			{
				// A failure is logged and not rethrown, so the constructor goes on to bind
				// whatever data dstmp already holds.
				ExceptionManager.SaveLogError(StringTable.Get(593570), ex);

			}
		}
		public override void SetDataSource()
		{
			base.DataSource = dstmp;
			// The report binds to the main table, the first one in lstable.
			base.DataMember = tablename;
		}
		protected override string GetParameter(string paraname)
		{
			switch (paraname)
			{
				case "UserName":
					return GARRERIAMain.SystemVars["UserName"].ToString().Trim();
				case "RptCaption":
					return GARRERIAMain.SystemVars["RptCaption"].ToString().Trim();
                case "CompanyName":
					return GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
				case "CompanyAddress":
					return GARRERIAMain.SystemVars["CompanyAddress"].ToString().Trim();
				// Joins the company address, a comma, localized words and today's day, month and
				// year, with StringTable entry 4915 between them. Day and month are padded to two
				// digits, so 5 becomes "05".
				case "Day":
					string [] rtday=
						new string[13]
						{	GARRERIAMain.SystemVars["CompanyAddress"].ToString().Trim(),",",
							GARRERIAMain.MsgManager.Localize("W00606"),
							StringTable.Get(4915),
							DateTime.Today.Day.ToString().PadLeft(2,'0'),
							StringTable.Get(4915),
							GARRERIAMain.MsgManager.Localize("W00219"),
							StringTable.Get(4915),
							DateTime.Today.Month.ToString().PadLeft(2,'0'),
							StringTable.Get(4915),
							GARRERIAMain.MsgManager.Localize(StringTable.Get(19566)),
							StringTable.Get(4915),
							DateTime.Today.Year.ToString()
						};
					return string.Concat(rtday);
				// Uses the report period's start month without padding, so month 3 gives "3/"
				// followed by the year.
				case "Year":
					string [] rt=
						new string[5]
						{GARRERIAMain.MsgManager.Localize("W00219"),
							StringTable.Get(4915),
							base.ReportPeriod.DayStart.Month.ToString(),
							"/",
							base.ReportPeriod.DayStart.Year.ToString()			
						};
					return string.Concat(rt);
            }
			// These names are looked up at run time, so they cannot be switch cases. Each one maps
			// to a SystemVars key that also comes from StringTable. Any other unknown name yields
			// an empty string.
			if (paraname == StringTable.Get(19206))
				return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
			if (paraname == StringTable.Get(19275))
				return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
			return "";
		}
		#endregion

		#region Designer
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then defers to the base
		/// class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
		#endregion
	}
}
