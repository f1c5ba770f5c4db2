/*
 * Builds a report form over manager login feedback rows. Each full constructor stores its inputs
 * and creates an empty DataSet, then calls LoadData to fill it, SetDataSource to bind it and
 * SetParameter. When both keydevice and userid are set, a stored procedure gets both as inputs;
 * otherwise a second procedure name runs only when distinct is true. Report parameters are
 * resolved by name from system variables, employee lookups or a localized date string.
 */
using System;
using System.Collections;
using System.Data;


namespace GARRERIA.HRMUI.Systems
{
	public class Rpt_Template_Feedback_login : GARRERIA.Base.Forms.TransactionOutput
	{
		string keydevice;
		string userid;
		private DataSet _dataSource;
		bool distinct;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Only creates the component container, so no data is loaded and the key fields stay null.
		/// </summary>
		public Rpt_Template_Feedback_login()
		{
			InitializeComponent();
		}
		public Rpt_Template_Feedback_login(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,string tablename,string filename,int numberblank, string keydevice, string userid):
            	base(garreriaMain, null,null, tablename, filename, numberblank)
		{
			this.keydevice=keydevice;
			this.userid=userid;
			// The DataSet must exist before LoadData, because LoadDataSet fills it under the table
			// name.
			_dataSource=new DataSet();
			InitializeComponent();
			this.LoadData();
			this.SetDataSource();
			this.SetParameter();
		}

        public Rpt_Template_Feedback_login(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,string tablename,string filename,int numberblank, bool distinct):
            base(garreriaMain, null,null, tablename, filename, numberblank)
        {
            this.distinct=distinct;
            _dataSource=new DataSet();
            InitializeComponent();
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
		

		public void LoadData()

		{
			string sql = string.Empty;
			System.Data.Common.DbCommand cmd = null;
			// If either value is null, this falls to the distinct branch. The distinct constructor
			// never sets them, so it always takes the else path.
			if(keydevice != null && userid != null)
			{
				sql = "spHRM_Get_Feedback_Manager_Login";
				cmd = this.GARRERIAMain.DbMain.GetStoredProcCommand(sql);
				
				this.GARRERIAMain.DbMain.AddInParameter(cmd, "User_ID", DbType.String, userid);
				this.GARRERIAMain.DbMain.AddInParameter(cmd, "Keydevice", DbType.String, keydevice);
				this.GARRERIAMain.DbMain.LoadDataSet(cmd,this._dataSource,this.tablename);						        
			}
			else
			{
				if (this.distinct==true)
				{
					sql = "spHRM_Get_Feedback_Manager_Login_distinct";
					// The procedure name goes through GetSqlStringCommand, so it runs as SQL text
					// with no parameters. If distinct is false, nothing is loaded and the DataSet
					// stays empty.
					cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					this.GARRERIAMain.DbMain.LoadDataSet(cmd,this._dataSource,this.tablename);						
				}

			}
		}

		public override void SetDataSource()
		{
			this.DataSource = this._dataSource;
			// This matches the table name LoadData used, so the report reads the table that was
			// filled.
			this.DataMember = tablename;
		}

		/// <summary>
		/// Unmatched names, including "uniname" and "uniname_Eng" from the parameter list, return
		/// an empty string.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			switch(paraname)
			{

				case "user":
					return this.GARRERIAMain.SystemVars["user"].ToString().Trim();

				case "CompanyName":
                    return this.GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
                case "CompanyName_Eng":
                    return this.GARRERIAMain.SystemVars["CompanyName_Eng"].ToString().Trim();

                case "user_name":
					return this.GARRERIAMain.SystemVars["user_name"].ToString().Trim();

				case "company":
					return this.GARRERIAMain.SystemVars["company"].ToString().Trim();

				case "CompanyAddress":
					return this.GARRERIAMain.SystemVars["CompanyAddress"].ToString().Trim();

				case "title":
					return this.GARRERIAMain.SystemVars["title"].ToString().Trim();

                case "ApproveName":
                    // Uses the logged-in UserID system variable, not the userid field. The
                    // position is looked up as of today.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain,this.GARRERIAMain.SystemVars["UserID"].ToString().Trim());
                case "ApprovePosition":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, this.GARRERIAMain.SystemVars["UserID"].ToString().Trim(), DateTime.Today);
                case "EditDate":
		    			// Eleven parts alternate with single spaces: a localized label, the day, a
		    			// second label, the month, a third label and the year. Day 5 and month 3
		    			// appear as "5" and "3", with no zero padding.
		    			string[] arrl=new string[11];
					arrl[0]=this.GARRERIAMain.MsgManager.Localize(GARRERIA.HRMBusiness.HRMMsgConstant.REPORT_CREATED_STED);
					arrl[1] = " ";
					arrl[2]= DateTime.Today.Day.ToString();
					arrl[3] = " ";
					arrl[4] = this.GARRERIAMain.MsgManager.Localize(GARRERIA.HRMBusiness.HRMMsgConstant.REPORT_BROTHER);
					arrl[5] = " ";
					arrl[6]= DateTime.Today.Month.ToString();
					arrl[7] = " ";
					arrl[8] = this.GARRERIAMain.MsgManager.Localize(GARRERIA.HRMBusiness.HRMMsgConstant.REPORT_YEAR);
					arrl[9] = " ";
					arrl[10]= DateTime.Today.Year.ToString();
					return string.Concat(arrl);
				default:
					return "";
			}
		}

		/// <summary>
		/// Each call builds a new list of the same twelve names.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList keys = new ArrayList();
			keys.Add("user");
			keys.Add("user_name");
			keys.Add("CompanyName");
			keys.Add("CompanyName_Eng");
			keys.Add("CompanyAddress");
			keys.Add("title");
			keys.Add("company");
			keys.Add("uniname");
			keys.Add("EditDate");
			keys.Add("uniname_Eng");
			keys.Add("ApproveName");
			keys.Add("ApprovePosition");
			return keys;
		}

		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit dispose, and the base class is
			// disposed in either case.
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
	}
}
