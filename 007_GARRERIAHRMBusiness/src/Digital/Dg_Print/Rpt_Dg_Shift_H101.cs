/*
 * Builds a printable shift-change request report and binds it to the base report. Each constructor
 * creates the DataSet, then calls LoadData, SetDataSource and SetParameter in that order, so the
 * tables exist before binding. LoadData reads the request row and its related approval, vehicle
 * and print rows, and writes formatted text into the request row's doc-prefixed, vehicle and
 * overtime columns. GetParameter and GetPrarameterList supply the header values from system
 * variables.
 */
using System;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Linq;
using HtmlAgilityPack;
using System.Drawing.Printing;
using System.Web;
using GARRERIA.Base.Forms;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.JobOfferManagement;
namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
    public class Rpt_Dg_Shift_H101 : TransactionOutput
	{
		/// <summary>
		/// Starts as the key given to the constructor, or null. LoadData then replaces it with the
		/// first request row's card_approver_raw_pr_key as a string, which keys the follow-up
		/// queries.
		/// </summary>
		object _pr_key = null;
		DataSet _myDataSet = null;
		/// <summary>
		/// One command object is reused for every query in LoadData. Each query rebuilds it before
		/// adding parameters.
		/// </summary>
		DbCommand cmd;
		bool _distinct = false;
		private System.ComponentModel.IContainer components = null;
		private string _otherconfig = string.Empty;
		public string mOrganizationFilter = "";

		public Rpt_Dg_Shift_H101()
		{
			InitializeComponent();
		}
		public Rpt_Dg_Shift_H101(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key)
			: base(garreriaMain, null, null, "Card_Approver", filename, numberblank)
		{
			_pr_key = pr_key;
			_myDataSet = new DataSet();
			InitializeComponent();
			//Get Datasource
			LoadData(null);
			SetDataSource();
			SetParameter();
		}
		/// <summary>
		/// This constructor leaves _pr_key null, so LoadData takes the unfiltered branch and
		/// reports on the first row the view returns.
		/// </summary>
		public Rpt_Dg_Shift_H101(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
			: base(garreriaMain, null, null, "Card_Approver", filename, numberblank)
		{
			_distinct = distinct;
			_myDataSet = new DataSet();
			InitializeComponent();
			//Get Datasource
			LoadData(null);
			SetDataSource();
			SetParameter();
		}
		#region implement abstract method
		public void LoadData(DataTable data)
		{
			string sqlCommand = string.Empty;
			DataTable myTable = null;
			DataRow myRow = null;
			// A key that is null or renders as an empty string is treated as no key.
			if (_pr_key != null && !string.IsNullOrEmpty(_pr_key.ToString()))
			{
				sqlCommand = @"select * from v_hrm_dg_shift_changerequest  where card_approver_raw_pr_key =@pr_key" ;
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.Int64, _pr_key);
				myTable = GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
			}
			else
			{
				sqlCommand = "select * from v_hrm_dg_shift_changerequest ";
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
				myTable = GARRERIAMain.DbMain.LoadDataTable(cmd, tablename);
			} if (myTable.Rows.Count > 0)
			{
				myRow = myTable.Rows[0];
				_pr_key = myRow["card_approver_raw_pr_key"].ToString();
			}

			sqlCommand = @"select * from view_approval_printed where view_approval_printed.card_approver_raw_pr_key = @p_card_approver_raw_pr_key ";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.AddInParameter(cmd, "p_card_approver_raw_pr_key", DbType.Int64, _pr_key.ToString());
			DataTable tableInfo = GARRERIAMain.DbMain.LoadDataTable(cmd, "view_approval_printed");
			sqlCommand = "select * from view_approval_printed_vehicle where view_approval_printed_vehicle.card_approver_raw_pr_key=@p_card_approver_raw_pr_key";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.AddInParameter(cmd, "p_card_approver_raw_pr_key", DbType.Int64, _pr_key.ToString());
			DataTable tableVehicle = GARRERIAMain.DbMain.LoadDataTable(cmd, "view_approval_printed_vehicle");
			sqlCommand = "select * from view_approval_printed_overtime where view_approval_printed_overtime.card_approver_raw_pr_key=@p_card_approver_raw_pr_key";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.AddInParameter(cmd, "p_card_approver_raw_pr_key", DbType.Int64, _pr_key.ToString());
			DataTable tableOvertime = GARRERIAMain.DbMain.LoadDataTable(cmd, "view_approval_printed_overtime");

			if (myTable.Rows.Count > 0)
			{
				myRow = myTable.Rows[0];
				// Example: with start 22:30 and end 06:00, org becomes fromdate 22:30 and ed
				// becomes fromdate 06:00. The hour test below then moves ed to the next day.
				myRow["org"] = System.Convert.ToDateTime(myRow["fromdate"]).AddHours(System.Convert.ToInt16(myRow["start_hour"])).AddMinutes(System.Convert.ToInt16(myRow["start_minute"]));
				myRow["ed"] = System.Convert.ToDateTime(myRow["fromdate"]).AddHours(System.Convert.ToInt16(myRow["end_hour"])).AddMinutes(System.Convert.ToInt16(myRow["end_minute"]));
				// Only hours are compared. A start of 08:30 with an end of 08:15 keeps ed on the
				// same day, before org.
				if (System.Convert.ToInt16(myRow["start_hour"]) > System.Convert.ToInt16(myRow["end_hour"]))
				{ myRow["ed"] = System.Convert.ToDateTime(myRow["ed"]).AddDays(1); }

				//Description
				string desc = myRow["description"] == null ? "" : myRow["description"].ToString();
				// The "; " prefix is added even when the description is empty, so docdescription
				// always begins with a separator.
				desc = string.Concat("; ", desc);
				if (!string.IsNullOrEmpty(myRow["start_date_description"].ToString()))
				{
					desc = string.Concat(desc, "; ", JoinWords(myRow["start_date_description"].ToString()));
				}
				myRow["docdescription"] = desc;
				// Lí do vào trễ, ra sớm, tan muộn
				string start = string.Empty;
				// docstart_date_description is always set to an empty string. The late-arrival
				// reason is not copied into it.
				myRow["docstart_date_description"] = start;
				string end = myRow["end_date_description"] == null ? "" : myRow["end_date_description"].ToString();
				// The end text always starts with two spaces. The reason is appended after "; "
				// with its tabs collapsed.
				end = string.Concat("  ", end);
				if (!string.IsNullOrEmpty(myRow["end_date_reason"].ToString()))
				{
					end = string.Concat(end, "; ", JoinWords(myRow["end_date_reason"].ToString()));
				}
				myRow["docend_date_description"] = end;
				//Vehicle
				string vehicle = string.Empty;
				foreach (DataRow r in tableVehicle.Rows)
				{
					// The first vehicle has no leading comma. Example: rows (12, Car, own) and (7,
					// Bus, not own, description "a\tb") give "12 Car, 7 bus; a b".
					vehicle = string.Concat(vehicle, string.IsNullOrEmpty(vehicle) ? string.Concat("", r["vehicle_id"].ToString()) : string.Concat(", ", r["vehicle_id"].ToString()), " ");
					// Vehicles not marked as own get their name lowercased, while own vehicles
					// keep the stored case.
					if (Convert.ToBoolean(r["vehicle_own"].ToString()))
					{
						vehicle = string.Concat(vehicle, r["vehicle_name"].ToString());
					}
					else
					{
						vehicle = string.Concat(vehicle, r["vehicle_name"].ToString().ToLower());
					}
					if (!string.IsNullOrEmpty(r["description"].ToString())) { vehicle = string.Concat(vehicle, "; ", JoinWords(r["description"].ToString())); }
				}
				myRow["vehicle"] = vehicle;
				//OT
				string out_line = "";
				// Only the first approval row is used. The result has the shape "f1 ~ t1; f2 ~ t2;
				// f3 ~ t3; f4" and is built from the approval view's hour columns.
				if (tableInfo.Rows.Count > 0)
				{
					DataRow o = tableInfo.Rows[0];
					if (o != null)
					{
						out_line = string.Concat(out_line, o["fromhour1"] == null ? "" : o["fromhour1"].ToString());
						out_line = string.Concat(out_line, " ~ ", o["tohour1"] == null ? "" : o["tohour1"].ToString());
						out_line = string.Concat(out_line, "; ", o["fromhour2"] == null ? "" : o["fromhour2"].ToString());
						out_line = string.Concat(out_line, " ~ ", o["tohour2"] == null ? "" : o["tohour2"].ToString());
						out_line = string.Concat(out_line, "; ", o["fromhour3"] == null ? "" : o["fromhour3"].ToString());
						out_line = string.Concat(out_line, " ~ ", o["tohour3"] == null ? "" : o["tohour3"].ToString());
						out_line = string.Concat(out_line, "; ", o["fromhour4"] == null ? "" : o["fromhour4"].ToString());
					}
				}
				myRow["overtime"] = out_line;
				string ot_desc = string.Empty;
				if (!string.IsNullOrEmpty(myRow["ot_description"].ToString()))
				{
					ot_desc = string.Concat(ot_desc, "", JoinWords(myRow["ot_description"].ToString()));
				}
				else
				{
					// Without an OT description, a fixed label is stored so the report field is
					// never blank.
					ot_desc = "; Công việc OT";
				}
				myRow["docot_description"] = ot_desc;

				myRow["currentemployeefullname"] = string.IsNullOrEmpty(myRow["currentemployeefullname"].ToString()) ? "Người tạo" : JoinWords(myRow["currentemployeefullname"].ToString());
				// When the current employee name is empty, the new-employee name is used as
				// written, without tab joining.
				myRow["employeefullname"] = string.IsNullOrEmpty(myRow["employeefullname"].ToString()) ? myRow["newemployeefullname"].ToString() : JoinWords(myRow["employeefullname"].ToString());
			}
			// The table keeps the name passed to LoadDataTable, which SetDataSource uses as
			// DataMember.
			_myDataSet.Tables.Add(myTable);
			#region Thông tin The_Print
			string[] query = new string[5];
			query[0] = "select * from the_print where the_print.the_printer=";
			// The user and version placeholders come from BuildParameterName, while status is
			// written literally as @status.
			query[1] = GARRERIAMain.DbMain.BuildParameterName("pr_user");
			query[2] = " and the_print.status=@status and the_print.version=";
			query[3] = GARRERIAMain.DbMain.BuildParameterName("version");
			query[4] = " order by the_print.pr_key";
			sqlCommand = string.Concat(query);
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			// When no request row was loaded, empty strings are passed for the user and version
			// values.
			GARRERIAMain.DbMain.AddInParameter(cmd, "pr_user", DbType.Int64, myRow != null ? myRow["pr_user"].ToString() : string.Empty);
			GARRERIAMain.DbMain.AddInParameter(cmd, "status", DbType.Int32, Job_Tran_Status.CHECKED);
			GARRERIAMain.DbMain.AddInParameter(cmd, "version", DbType.String, myRow != null ? myRow["version"].ToString() : string.Empty);
			DataTable mytable = GARRERIAMain.DbMain.LoadDataTable(cmd, "the_print");
			// An in-memory print record is appended with status approved, count 1, type 0 and the
			// current time. Nothing here writes it back to the database.
			DataRow myrow = mytable.NewRow();
			myrow["status"] = Job_Tran_Status.APPROVED;
			myrow["print_count"] = 1;
			myrow["print_type"] = 0;
			myrow["card_approver_pr_key"] = myRow != null ? myRow["approver_pr_key"].ToString() : string.Empty;
			myrow["the_printer_id"] = myRow != null ? myRow["current_employee_id"].ToString() : string.Empty;
			myrow["printdate"] = DateTime.Now;
			mytable.Rows.Add(myrow);
			// The print table is added only once, so the existing "the_print" table in the DataSet
			// is kept.
			if (!_myDataSet.Tables.Contains("the_print"))
			{
				_myDataSet.Tables.Add(mytable);
			}
			#endregion
		}
		public override void SetDataSource()
		{

			// The report's main band iterates the request table. The print table is reachable as
			// another member of the same DataSet.
			this.DataSource = this._myDataSet;
			this.DataMember = this.tablename;

		}

		#endregion

		#region Config

		/// <summary>
		/// Maps each name from GetPrarameterList to a trimmed system variable or built text.
		/// Unknown names give an empty string.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			if (paraname == ReportParameter.Organization)
			{
				return GARRERIAMain.SystemVars[ReportParameter.Organization].ToString().Trim();
			}
			else if (paraname == ReportParameter.Produce)
			{
				return GARRERIAMain.SystemVars["PRODUCE_NAME"].ToString().Trim();

			}
			else if (paraname == ReportParameter.Group)
			{
				return GARRERIAMain.SystemVars["GROUP_NAME"].ToString().Trim();
			}
			else if (paraname == ReportParameter.Factory)
			{
				return GARRERIAMain.SystemVars["FACTORY_NAME"].ToString().Trim();
			}
			else if (paraname == ReportParameter.Department)
			{
				return GARRERIAMain.SystemVars["DEPARTMENT_NAME"].ToString().Trim();
			}
			else if (paraname == ReportParameter.Location)
			{
				// Day, month and year are not zero-padded, so day 5 prints as "5". Localized
				// labels sit between the numbers.
				var strValues = new[] { GARRERIAMain.MsgManager.Localize("SYSTEM_PARAMETERS_PARAM_CITY"), " ", DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager.Localize("SYSTEM_PARAMETERS_PARAM_MONTH"), " ", DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager.Localize("SYSTEM_PARAMETERS_PARAM_YEAR"), " ", DateTime.Today.Year.ToString() };
				return string.Concat(strValues);
			}

			return "";
		}
		/// <summary>
		/// Lists the six names that GetParameter answers, in header order.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList arrlist = new ArrayList();
			arrlist.Add(ReportParameter.Organization);
			arrlist.Add(ReportParameter.Produce);
			arrlist.Add(ReportParameter.Group);
			arrlist.Add(ReportParameter.Factory);
			arrlist.Add(ReportParameter.Department);
			arrlist.Add(ReportParameter.Location);
			return arrlist;
		}

		private string JoinWords(string sentence)
		{
			string result = string.Empty;
			string getProperCase = sentence;
			// Splits only on tabs and drops empty pieces, then joins the rest with single spaces.
			// Example: "a\t\tb\t" gives "a b", and an empty input gives "".
			List<string> listedWords = getProperCase.Split(new char[] { '\t' }).ToList();
			foreach (string word in listedWords)
			{
				if (!word.Equals(string.Empty))
				{
					if (string.IsNullOrEmpty(result))
					{
						result = string.Concat(result, word);
					}
					else
					{
						result = string.Concat(result, " ", word);
					}
				}
			}
			return result;
		}
		#endregion

		#region Clear Up

		protected override void Dispose(bool disposing)
		{
			// Releases the container created in InitializeComponent before the base report
			// disposes its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();

		}

		#endregion

		#endregion

	}
}
