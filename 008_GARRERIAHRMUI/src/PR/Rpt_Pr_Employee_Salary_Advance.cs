/*
 * Builds a salary advance report. The data constructors load rows into a DataSet table named by
 * tablename, bind that table as the report's data source, and then set the report parameters. Rows
 * are selected either for a given key or, when the distinct flag is set, for the job transaction
 * type held in _Dm_Job_Tran_Type. GetParameter answers named parameters mostly from the shared
 * SystemVars, and looks up the name and current position of the employee held there. LoadData must
 * run before SetDataSource, since binding reads the filled DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.PR
{
	public class Rpt_Pr_Employee_Salary_Advance : TransactionOutput
	{
		/// <summary>
		/// Filled by LoadData and bound in SetDataSource. It stays null under the parameterless
		/// constructor.
		/// </summary>
		DataSet ds;
		bool distinct = false;
		private System.ComponentModel.IContainer components = null;
		string pr_key = string.Empty;
		string _Dm_Job_Tran_Type = GARRERIA.HRMBusiness.Hrm_Job.Dm_Job_Tran.PR_SALARY_ADVANCE;
		#region Constructors
		/// <summary>
		/// Creates only the component container. No DataSet is created and no data is loaded.
		/// </summary>
		public Rpt_Pr_Employee_Salary_Advance()
		{
			InitializeComponent();
		} 
		public Rpt_Pr_Employee_Salary_Advance(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
		: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			// Only pr_key is set here and distinct stays false, so the key branch of LoadData
			// builds the command.
			this.pr_key = pr_key;
			ds = new DataSet();
			InitializeComponent();
			LoadData();
			SetDataSource();
			SetParameter();
		}
		public Rpt_Pr_Employee_Salary_Advance(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
		: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			// Only distinct is set here and pr_key stays empty, so only the job-type branch of
			// LoadData runs.
			this.distinct = distinct;
			ds = new DataSet();
			InitializeComponent();
			LoadData();
			SetDataSource();
			SetParameter();
		}
		#endregion
		#region Private Functions
		private void LoadData()
		{
			string strSQL = string.Empty;
			DbCommand dbCommand = null;

			// If both values were set, the distinct branch would overwrite this text. If neither
			// is set, strSQL is still empty when it reaches GetSqlStringCommand.
			if (!string.IsNullOrEmpty(this.pr_key))
			{
				strSQL = "WHERE" + tablename + "WHERE" + pr_key + "ORDER BY";
			}
			if (distinct)
			{
				strSQL = "WHERE" + tablename + "WHERE Pr_Key IN " + _Dm_Job_Tran_Type + "ORDER BY";
			}
			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);
			// Exposes the loaded table through the base class DataTable property.
			DataTable = ds.Tables[tablename];
		}
		#endregion
		#region Protected Functions
		public override void SetDataSource()
		{
			this.DataSource = ds;
			this.DataMember = tablename;
		}

		protected override string GetParameter(string paraname)
		{
			// Any name without a case, such as Report_Language or RptTitlee from
			// GetPrarameterList, returns an empty string.
			switch (paraname)
			{
				case @"Company_Name":
					return GARRERIAMain.SystemVars["Company_Name"].ToString().Trim();
				case @"Employee":
					return GARRERIAMain.SystemVars["Employee"].ToString().Trim();
				case @"Employee_Name":
					return GARRERIAMain.SystemVars["Employee_Name"].ToString().Trim();
				case @"Department":
					return GARRERIAMain.SystemVars["Department"].ToString().Trim();
				case @"Pr_Key":
					return GARRERIAMain.SystemVars["Pr_Key"].ToString().Trim();
				case @"RptTitlej":
					// For the 5th of March this gives the localized words for Day, Month and Year,
					// followed by 5, 3 and the year. The numbers have no zero padding.
					return GARRERIAMain.MsgManager.Localize("Day") + " " + System.DateTime.Today.Day.ToString() + " "
						+ GARRERIAMain.MsgManager.Localize("Month") + " " + System.DateTime.Today.Month.ToString() + " "
						+ GARRERIAMain.MsgManager.Localize("Year") + " " + System.DateTime.Today.Year.ToString();
				case @"Position_Name":
					// Returns the employee's position as of today, using the employee code in
					// SystemVars. RptTitlem returns the same value.
					return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["Employee"].ToString().Trim(), System.DateTime.Today);

				case @"Department_Name":
					return GARRERIAMain.SystemVars["Department_Name"].ToString().Trim();
				case @"RptTitlek":
					return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["Employee"].ToString().Trim());
				case @"RptTitlem":
					return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["Employee"].ToString().Trim(), System.DateTime.Today);
			}
			return "";
		}

        #endregion

        #region Ienumerator
        public override ArrayList GetPrarameterList()
        {
            ArrayList arr = new ArrayList();
            arr.Add(@"Company_Name");
            arr.Add(@"Employee");
            arr.Add(@"Employee_Name");
            arr.Add(@"Department");
            arr.Add(@"Department_Name");
            arr.Add(@"Position_Name");
            arr.Add(@"Pr_Key");
            arr.Add(@"Report_Language");
            arr.Add(@"RptTitlej");
            arr.Add(@"RptTitlee");
            arr.Add(@"RptTitlek");
            arr.Add(@"RptTitlem");
            return arr;
        }
        #endregion
        #region Components
        /// <summary>
        /// Disposes the container created in InitializeComponent, then hands off to the base class
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
