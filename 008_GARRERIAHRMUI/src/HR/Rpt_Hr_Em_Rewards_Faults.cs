/*
 * Loads employee rows from hr_employee_info into a DataSet, or copies a table the caller passes
 * in, and binds that DataSet to the report under tablename. Each constructor fills dsRpt first and
 * then calls SetDataSource and SetParameter, so the data table must exist before binding.
 * GetParameter resolves report parameter names from system variables, employee lookups or a
 * localized date string, and GetPrarameterList returns the names the report uses.
 */
using System;
using System.ComponentModel;
using GARRERIA.HRMBusiness.HR;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Summary description for Rpt_Hr_Em_Rewards_Faults.
	/// </summary>
	public class Rpt_Hr_Em_Rewards_Faults : GARRERIA.Base.Forms.TransactionOutput
	{
		/// <summary>
		/// When this is non-null and non-empty, loadReportData queries the database. It is bound as
		/// employee_id unless recipientFilter is set.
		/// </summary>
		private object sr_key = null;
		private DataSet dsRpt;
		private DataTable tblhrEmAsset;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Employee id from the constructor that takes employee_id. When it is non-empty, it
		/// replaces sr_key as the query value.
		/// </summary>
		private string recipientFilter = string.Empty;
		public Rpt_Hr_Em_Rewards_Faults()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Caller-supplied data path: sr_key stays null, so loadReportData runs no query and the
		/// report shows only the copied table.
		/// </summary>
		public Rpt_Hr_Em_Rewards_Faults( GARRERIA.Base.Systems.GARRERIAMain garreriaMain, String tablename, string filename, int numberblank, DataTable tblhrEmAsset) : base(garreriaMain, null, null,tablename,filename,numberblank) 
		{
			this.dsRpt = new DataSet();
			// The passed table is copied into dsRpt under the report's table name, since
			// loadReportData skips its query when the table is non-null.
			this.tblhrEmAsset = tblhrEmAsset;
			if (tblhrEmAsset != null)
			{
				DataTable copy = tblhrEmAsset.Copy();
				copy.TableName = tablename;
				dsRpt.Tables.Add(copy);
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			loadReportData(this.tblhrEmAsset);
			SetDataSource();
			SetParameter();
		}
		
		/// <summary>
		/// Here pr_key only enables the query, and employee_id is the value actually bound. If
		/// employee_id is null or empty, pr_key is bound instead.
		/// </summary>
		public Rpt_Hr_Em_Rewards_Faults( GARRERIA.Base.Systems.GARRERIAMain garreriaMain, String tablename, string filename, int numberblank, object pr_key, string employee_id) : base(garreriaMain, null, null,tablename,filename,numberblank) 
		{
			this.sr_key = pr_key;
			this.recipientFilter = employee_id;
			this.dsRpt = new DataSet();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			loadReportData(null);
			SetDataSource();
			SetParameter();
		}

		/// <summary>
		/// With no employee id given, pr_key itself is bound as employee_id, so it must hold an
		/// employee id.
		/// </summary>
		public Rpt_Hr_Em_Rewards_Faults( GARRERIA.Base.Systems.GARRERIAMain garreriaMain, String tablename, string filename, int numberblank, object pr_key) : base(garreriaMain, null, null,tablename,filename,numberblank) 
		{
			this.sr_key = pr_key;
			this.dsRpt = new DataSet();
			this.tablename = tablename;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			loadReportData(null);
			SetDataSource();
			SetParameter();
		}

		/// <summary>
		/// Fills dsRpt only when no table is passed in and sr_key is non-null and non-empty.
		/// Otherwise dsRpt keeps only a passed-in table, or no table named tablename.
		/// </summary>
		private void loadReportData(DataTable tblhrEmRewardsFaults)
		{
			string sSQL = string.Empty;
			System.Data.Common.DbCommand dbselect = null;
			if (tblhrEmRewardsFaults == null) 
			{
				if( sr_key != null )
				{
					if (sr_key.ToString() != string.Empty)
					{
						sSQL = "select * from hr_employee_info where employee_id = @employee_id";
						dbselect = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
						// The employee id passed to the constructor is bound when given; otherwise
						// sr_key is bound as employee_id and must be an employee id, not a row key.
						GARRERIAMain.DbMain.AddInParameter(dbselect, "employee_id", DbType.String, string.IsNullOrEmpty(recipientFilter) ? sr_key.ToString() : recipientFilter);
						// Clears any earlier rows under tablename, so rows from a previous load do
						// not remain alongside the new ones.
						if (dsRpt.Tables[tablename] != null)
						{
							dsRpt.Tables[tablename].Clear();
						}
						GARRERIAMain.DbMain.LoadDataSet(dbselect, dsRpt, tablename);
						tblhrEmRewardsFaults = this.dsRpt.Tables[tablename];
					}
				}
			}
		}		
		#region SetDataSource		
		public override void SetDataSource()
		{
			this.DataSource = dsRpt;
			// DataMember must equal the table name used in loadReportData or in the constructor
			// copy, or the report finds no table to read.
			this.DataMember = tablename;
		}
		#endregion

		#region GetParameter
		/// <summary>
		/// Fixed names are matched in the switch first, then names fetched through StringLookup are
		/// compared in order. Any name that matches neither falls through to an empty string.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			switch(paraname)
			{
				//Lấy tên công ty
				case "hr_company_hd": 
					return GARRERIAMain.SystemVars.GetSystemVar( "hr_company_hd" ).ToString().Trim();
				case "num_emp": 
					return GARRERIAMain.SystemVars.GetSystemVar( "num_emp" ).ToString().Trim();
				case "emp_num_address": 
					return GARRERIAMain.SystemVars.GetSystemVar( "emp_num_address" ).ToString().Trim();
				case "emp_name": 
					// The employee is identified by the emp_id system variable, not by the
					// report's own key.
					return Hr_Employee_Info_View.GetEmployee_Name(base.GARRERIAMain,GARRERIAMain.SystemVars.GetSystemVar( "emp_id" ).ToString().Trim());
				case "emp_pos": 
					// The position is looked up as of today's date, so it can change between runs.
					return Hr_Employee_Position.GetEmployee_PositionCurrent(base.GARRERIAMain,GARRERIAMain.SystemVars.GetSystemVar( "emp_id" ).ToString().Trim(),System.DateTime.Today);
				case "day":
					// Builds localized labels separated by colons, such as
					// label:5:label:3:label:year for the 5th of March.
					return string.Concat(new string[]{GARRERIAMain.MsgManager.Localize("0173"), ":",System.DateTime.Today.Day.ToString(),":", GARRERIAMain.MsgManager.Localize("0174"), ":", System.DateTime.Today.Month.ToString(),":", GARRERIAMain.MsgManager.Localize("0175"), ":", System.DateTime.Today.Year.ToString()});
			}
			// These lookup names are fetched again on every call and compared with paraname in
			// this order.
			if (paraname == Lookups.StringLookup.Get(19148))
				return GARRERIAMain.SystemVars.GetSystemVar( Lookups.StringLookup.Get(19399) ).ToString().Trim();
			if (paraname == Lookups.StringLookup.Get(19179))
				return GARRERIAMain.SystemVars.GetSystemVar( Lookups.StringLookup.Get(19414) ).ToString().Trim();
			if (paraname == Lookups.StringLookup.Get(19206))
				return GARRERIAMain.SystemVars.GetSystemVar( Lookups.StringLookup.Get(19439) ).ToString().Trim();
			if (paraname == Lookups.StringLookup.Get(19275))
				return GARRERIAMain.SystemVars.GetSystemVar( Lookups.StringLookup.Get(19446) ).ToString().Trim();
			return "";
		}
		#endregion	
		
		#region GetPrarameterList
			/// <summary>
			/// The list mixes fixed names with names fetched through StringLookup. Any of these
			/// that GetParameter does not match receives an empty string.
			/// </summary>
			public override System.Collections.ArrayList GetPrarameterList()
			{
				System.Collections.ArrayList prarameterList = new System.Collections.ArrayList();
				prarameterList.Add("hr_company_hd");
				prarameterList.Add(Lookups.StringLookup.Get(19148));
				prarameterList.Add("emp_num_address");
				prarameterList.Add("num_emp");
				prarameterList.Add(Lookups.StringLookup.Get(19179));
				prarameterList.Add(Lookups.StringLookup.Get(19206));
				prarameterList.Add(Lookups.StringLookup.Get(19275));
				prarameterList.Add(Lookups.StringLookup.Get(19229));
				prarameterList.Add("day");
				prarameterList.Add(Lookups.StringLookup.Get(19322));
				prarameterList.Add("emp_name");
				prarameterList.Add("emp_pos");
				return prarameterList;
			}

		#endregion
		#region undo
		#region Dispose( bool disposing )
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Creates the container that Dispose later releases. Every constructor calls it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
