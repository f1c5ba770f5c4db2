/*
 * Builds a DevExpress report of doctor rate rows for a date range, with optional organisation data
 * and an employee filter. The constructors store the filter values first, then call Init,
 * LoadData, SetDataSource and the inherited SetParameter in that order, because LoadData reads
 * those fields when it builds its query parameters. LoadData fills one DataSet with two tables:
 * the main rows under tablename and the contract items under "Hr_Level_Contract_Item".
 * SetDataSource binds the report to that DataSet, and GetParameter supplies the values for the
 * header names that GetPrarameterList returns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.HIS
{
	/// <summary>
	/// Summary description for Rpt_His_Rate_Hr.
	/// </summary>
	public class Rpt_His_Rate_Hr : GARRERIA.Base.Forms.TransactionOutput
	{
		/// <summary>
		/// When true, LoadData runs the shorter query, which has no joins and no employee filter.
		/// </summary>
		private bool distinct = false;
		private System.ComponentModel.IContainer components = null; //required designer variable

		/// <summary>
		/// An empty value means the main query is not narrowed to one doctor.
		/// </summary>
		string employee_id = string.Empty;
		DateTime dayStart = DateTime.Now;
		DateTime dayEnd = DateTime.Now;

		public Rpt_His_Rate_Hr()
		{
			//Initialize method
			Init();
		}

		public Rpt_His_Rate_Hr (GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string employee_id, DateTime dayStart, DateTime dayEnd)
			: base(garreriaMain,null,null,tablename,filename,numberblank)
		{
			this.employee_id = employee_id;
			this.dayStart = dayStart;
			this.dayEnd = dayEnd;

			//Initialize method
			Init();

			//LoadData method
			LoadData();

			//SetDataSource method
			SetDataSource();

			//SetParameter method
			SetParameter();
		}

		/// <summary>
		/// Only this constructor sets distinct, and it leaves employee_id, dayStart and dayEnd at
		/// their field initializers.
		/// </summary>
		public Rpt_His_Rate_Hr (GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.distinct = distinct;

            //Initialize method
            Init();

            //LoadData method
            LoadData();

			//SetDataSource method
			SetDataSource();

			//SetParameter method
			SetParameter();
        }

		public void LoadData()
		{
			//Create DataSet
			this.DataSet = new DataSet();
			string sql = string.Empty;
			if (distinct)
			{
				// Each localized status label is wrapped in apostrophes, so it becomes a constant
				// text column that is the same on every row, paired with a fixed flag column.
				sql = ("Select " +
				"A.DOCTOR_ID, A.DOCTOR_NAME, " +
				Constant.ApostropheChar + GARRERIAMain.ResourceManager.GetString (GARRERIA.HRMBusiness.HIS.DoctorRateType.DONE) + Constant.ApostropheChar + " STATUS_RATE, 'DOC' COLUMN_FLAG, " +
				Constant.ApostropheChar + GARRERIAMain.ResourceManager.GetString (GARRERIA.HRMBusiness.HIS.DoctorRateType.ASSIGN) + Constant.ApostropheChar + " STATUS3_RATE, 'ASSIGN' COLUMN3_FLAG , " +
				Constant.ApostropheChar + GARRERIAMain.ResourceManager.GetString (GARRERIA.HRMBusiness.HIS.DoctorRateType.REFE) + Constant.ApostropheChar + " STATUS2_RATE, 'REF' COLUMN2_FLAG," +
				Constant.ApostropheChar + GARRERIAMain.ResourceManager.GetString (GARRERIA.HRMBusiness.HIS.DoctorRateType.FEE_SER) + Constant.ApostropheChar + " STATUS1_RATE, 'FEE' COLUMN1_FLAG" +
				" from his_vw_his_rate_hr_doctor A " +
				"Where A.Day_Rate >= @DayStart and A.Day_Rate <= @DayEnd");
			}
			else
			{
				// Left joins keep a doctor row even when there is no current employee or position
				// record for it; the joined columns then come back as nulls.
				sql = ("Select " +
				"A.DOCTOR_ID, A.DOCTOR_NAME, " +
				Constant.ApostropheChar + GARRERIAMain.ResourceManager.GetString (GARRERIA.HRMBusiness.HIS.DoctorRateType.DONE) + Constant.ApostropheChar + " STATUS_RATE, 'DOC' COLUMN_FLAG, " +
				Constant.ApostropheChar + GARRERIAMain.ResourceManager.GetString (GARRERIA.HRMBusiness.HIS.DoctorRateType.ASSIGN) + Constant.ApostropheChar + " STATUS3_RATE, 'ASSIGN' COLUMN3_FLAG , " +
				Constant.ApostropheChar + GARRERIAMain.ResourceManager.GetString (GARRERIA.HRMBusiness.HIS.DoctorRateType.REFE) + Constant.ApostropheChar + " STATUS2_RATE, 'REF' COLUMN2_FLAG," +
				Constant.ApostropheChar + GARRERIAMain.ResourceManager.GetString (GARRERIA.HRMBusiness.HIS.DoctorRateType.FEE_SER) + Constant.ApostropheChar + " STATUS1_RATE, 'FEE' COLUMN1_FLAG" +
				", C.HR_POSITION_ID, C.DEPARTMENT_ID, C.GRANDEPARTMENT_ID, C.SECTION_ID, C.TEAM_ID, 'TEAM_CONNECT' TEAM_CONNECT, 'GRAND1' GRANDEPARTMENT1_ID " +
				", 'GRAND_CONNECT' GRANDCONNECT_ID, 'YES' DISTINCT_ID, '' SAL_CALCULATE_FOR_ID, D.FUNCTION_FEE_GRAND_ID, D.DOCTOR_FEE_ARRANGE_RATIO, 0 CHANGE_FUNCTI" +
				" from his_vw_his_rate_hr_doctor A " +
				"Left join hr_vw_hr_employee_current C on C.Employee_Id = A.DOCTOR_ID " +
				"Left join hr_employee_position D on D.Employee_Position_Id = C.Hr_Position_Id " +
				"Where A.Day_Rate >= @DayStart and A.Day_Rate <= @DayEnd");
				// The doctor filter is added only when an id was given, so an empty id returns
				// every doctor in the range.
				if (employee_id != string.Empty)
				{
					sql = sql + " and A.DOCTOR_ID = @Employee_Id";
				}
			}

			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, ("DayStart"), DbType.DateTime, this.dayStart);
			GARRERIAMain.DbMain.AddInParameter(cmd, ("DayEnd"), DbType.DateTime, this.dayEnd);
			// This parameter is added whether or not the SQL text references @Employee_Id.
			GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, employee_id);
			// The rows are stored under tablename, which SetDataSource later uses as the
			// DataMember.
			GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, tablename);

			//DataView
			this.DataTable = this.DataSet.Tables[tablename];

			// An item is kept only if it is valid across the whole range, with a null Valid_Till
			// replaced by Get_Date(). For example, an item valid from the 1st to the 20th matches
			// a 5th–10th range but not a 15th–25th range.
			sql = "select LEVEL_GRAND_ID, CONTRACT_TYPE_ID, PARAMETER1_VALUE,PARAMETER2_VALUE,PARAMETER3_VALUE,PARAMETER4_VALUE,PARAMETER5_VALUE" +
				" from Hr_Level_Contract_Item Where (Valid_From <= @DayStart and Isnull(Valid_Till, Get_Date()) >= @DayEnd)";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, ("DayStart"), DbType.DateTime, this.dayStart);
			GARRERIAMain.DbMain.AddInParameter(cmd, ("DayEnd"), DbType.DateTime, this.dayEnd);
			GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Hr_Level_Contract_Item");
		}

		/// <summary>
		/// DataMember picks the main table, so the contract item table stays in the DataSet without
		/// being the bound member.
		/// </summary>
		public override void SetDataSource()
		{
			//Set DataSource
			DataSource = this.DataSet;

			//Set DataMember
			DataMember = tablename;
		}

		/// <summary>
		/// Any name not listed here returns an empty string. FromDate and ToDate appear in
		/// GetPrarameterList but have no case, so they come back empty.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			switch (paraname)
			{
				case "Property":
					return GARRERIAMain.SystemVars["Property"].ToString().Trim();
				case "Owner":
					return GARRERIAMain.SystemVars["Owner"].ToString().Trim();
				case "Address":
					return GARRERIAMain.SystemVars["Address"].ToString().Trim();
				case "PhoneFax":
					return GARRERIAMain.SystemVars["PhoneFax"].ToString().Trim();
				case "Email":
					return GARRERIAMain.SystemVars["Email"].ToString().Trim();
				case "Prepared":
					return GARRERIAMain.SystemVars["PreName"].ToString().Trim();
				case "Approved":
					return GARRERIAMain.SystemVars["ApplyName"].ToString().Trim();
				case "Professor":
					// Looks up the current position of the logged-in user name as of today.
					return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent (this.GARRERIAMain, GARRERIAMain.SystemVars["UserName"].ToString().Trim(), DateTime.Today);
				case "User":
					return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["UserName"].ToString().Trim());

				case "DD":
					// Day, month and year are not zero-padded, so the 5th of the 3rd month gives
					// "5" and "3".
					return (GARRERIAMain.MsgManager.Localize(("PrintDay")) + " " + System.DateTime.Today.Day.ToString() + " " + GARRERIAMain.MsgManager.Localize(("PrintMonth")) + " " + System.DateTime.Today.Month.ToString() + " " + GARRERIAMain.MsgManager.Localize(("PrintYear")) + " " + System.DateTime.Today.Year.ToString());
				default:
					return "";
			}
		}

		/// <summary>
		/// Lists the parameter names the report asks for; each name is resolved through
		/// GetParameter.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList aList = new ArrayList();
			aList.Add("Property");
			aList.Add("Owner");
			aList.Add("Address");
			aList.Add("PhoneFax");
			aList.Add("Email");
			aList.Add("Prepared");
			aList.Add("Approved");
			aList.Add("FromDate");
			aList.Add("DD");
			aList.Add("ToDate");
			aList.Add("User");
			aList.Add("Professor");
			return aList;
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, and the base class is
			// disposed in every case.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void Init()
		{
			// Every constructor calls this before loading data, so components is always set before
			// any Dispose call.
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
