/*
 * Loads the job transactions that the current employee may see into DataTable under TableName, by
 * building one SQL string from a fixed visibility clause plus filters taken from the public fields
 * below. It then reads every transaction detail row and writes each transaction's comma-joined
 * employee names into its Pic_Name column. Finally it calls RenderConfirm and LoadOtherDm, after
 * Pic_Name has been filled.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Collections;
using GARRERIA.HRMBusiness.JobOfferManagement;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Meeting_Room_Register:ObjectBase
	{
		/// <summary>
		/// Date range for Request_Date. It applies only when neither year is 1900 and Condittion is
		/// empty.
		/// </summary>
		public DateTime Start, End;
		public Boolean isFilterType=false;
		public String TypeList=String.Empty;
		public String list_child_Org_Id = String.Empty;
		public String ROOM_ID = String.Empty;
		/// <summary>
		/// Both flags start false. When set, each removes cancelled or approved rows from the
		/// result.
		/// </summary>
		public Boolean diff_cancel,diff_approved=false;
		/// <summary>
		/// When both are 1, IsShowByStep wins and only the not-null step condition is appended.
		/// </summary>
		public Int32 IsShowByStep=0,IsNotShowByStep=0;
		public String status=String.Empty;
		public void LoadDataByJobTran()
		{
			string[] Params = new string[5];
			// The base clause keeps a row if the current employee created it, owns it or is its
			// Employee_Id, or if the row is cancelled. Every later filter narrows this with AND.
			Params[0] = "SELECT fm.Job_Tran_Id, fm.Job_Tran_Ref_id, fm.Job_Tran_No, fm.Created_By, fm.Created_Date, fm.Modified_By, fm.Modified_Date, fm.Ref_Job_Tran_Id, fm.Request_Date, fm.Organization_Id, fm.Employee_Id, fm.Job_Tran_Type, fm.Job_Tran_Status, fm.Approved_Date, fm.Remark AS REMARK_TRAN, fm.Reason_id, fm.Country_Id, fm.Area_Id, fm.Trans_Status_Id, fm.Transaction_Source, fm.Job_Level, fm.Work_Plan_Type, fm.Job_Level_L1, fm.Job_Level_L2, fm.Job_Level_L3, fm.Job_Level_L4, fm.Job_Level_L5, fm.Approved_By, fm.Proposed_Employee_Id, fm.Proposed_Organization_Id, fm.Owner_Id, fm.Step_Id, '' AS Pic_Name FROM Job_Tran fm WHERE (fm.Created_By LIKE @Created_By OR fm.Job_Tran_Status = '";
			Params[1] = Job_Tran_Status.CANCEL;
			Params[2] = "' OR fm.Owner_Id LIKE @Owner_Id OR fm.Employee_Id = '";
			Params[3] = GARRERIAMain.UserInfo.EmployeeId;
			Params[4] = "')";
			string str = String.Concat(Params);
			// A non-empty Condittion takes the place of all the field-driven filters below (date,
			// type, status, room, draft rule). Only the organization filter is still combined with
			// it.
			if (Condittion.Length > 0)
			{
				if (IsOrganizationFilter == true)
				{
					str = str + " AND " + Condittion + " AND " + this.GetOrganizationFilter();
				}
				else
				{
					str = str + " AND " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
				}
			}
			else
			{
				if (IsOrganizationFilter == true)
				{
					str = str + " AND " + this.GetOrganizationFilter();
				}
				else
				{
					str = str + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
				}
				// Both ends must be set. A range with only one end is ignored rather than made
				// open-ended.
				if (Start.Year != 1900)
				{
					if (End.Year != 1900)
					{
						str = str + " AND (fm.Request_Date BETWEEN '" + Functions.ParseDate(Start) + "' AND '" + Functions.ParseDate(End) + "')";
					}
				}

				if (isFilterType == true)
				{
					str = str + " AND (fm.Job_Tran_Type = '" + Dm_Ofm_Status.Meeting_Room + "' OR fm.Job_Tran_Type = '" + Dm_Ofm_Status.Meeting_Guest_Room + "' OR " + GetFilterTypeCondition() + " OR " + GetChildOrganizationCondition(list_child_Org_Id) + ")";
				}

				if (!String.IsNullOrEmpty(TypeList))
				{
					str = str + " AND (fm.Job_Tran_Type IN " + Functions.PopulateString(TypeList) + ")";
				}

				if (diff_cancel == true)
				{
					str = str + " AND fm.Job_Tran_Status <> '" + Job_Tran_Status.CANCEL + "'";
				}

				if (diff_approved == true)
				{
					str = str + " AND fm.Job_Tran_Status <> '" + Job_Tran_Status.APPROVED + "'";
				}

				// Draft and withdrawn rows stay hidden unless they match the bound Organization_Id
				// or Employee_Id parameters. Those parameters are set after the query is built.
				str = str + " AND (fm.Job_Tran_Status NOT IN ('" + Job_Tran_Status.DRAFT + "', '" + Job_Tran_Status.WITHDRAW
					+ "') OR fm.Organization_Id LIKE " + GARRERIAMain.BuildParameterName("Organization_Id")
					+ " OR fm.Employee_Id = " + GARRERIAMain.BuildParameterName("Employee_Id")
					+ " OR fm.Proposed_Employee_Id = " + GARRERIAMain.BuildParameterName("Employee_Id")
					+ " OR fm.Approved_By = " + GARRERIAMain.BuildParameterName("Employee_Id")
					+ ")";
				if (IsShowByStep == 1)
				{
					str = str + GetIsNotNullCondition("Current_Step_Id");
				}
				else if (IsNotShowByStep == 1)
				{
					str = str + GetIsNullCondition("Current_Step_Id");
				}
				if (!String.IsNullOrEmpty(status))
				{
					str = str + " AND fm.Job_Tran_Status IN " + Functions.PopulateString(status);
				}

				if (!String.IsNullOrWhiteSpace(ROOM_ID))
				{
					// Splits on commas, drops empty entries, trims each id and doubles embedded
					// quotes. For example, "R1, R2,," becomes 'R1','R2'.
					IEnumerable<string> Room_Id = ROOM_ID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => "'" + x.Trim().Replace("'", "''") + "'");
					string rooms = String.Join(",", Room_Id);
					str = str + " AND fm.Room_Id IN (" + rooms + ")";
				}
			}

			// A non-empty IdField limits the result to rows that have no Job_Tran_Ref_id.
			if (IdField.Length > 0)
			{
				str = str + " AND fm.Job_Tran_Ref_id IS NULL";
			}

			// Clears earlier results so rows from a previous load are not kept next to the new
			// ones.
			if (DataTable != null)
			{
				DataTable.Clear();
			}

			DbCommand Dc = GARRERIAMain.DbMain.GetSqlStringCommand(str);
			// All four parameters are always added, even though the Employee_Id and
			// Organization_Id placeholders appear only when Condittion is empty.
			GARRERIAMain.DbMain.AddInParameter(Dc, "Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
			GARRERIAMain.DbMain.AddInParameter(Dc, "Organization_Id", DbType.String, "%" + GARRERIAMain.UserInfo.EmployeeId + "%");
			GARRERIAMain.DbMain.AddInParameter(Dc, "Owner_Id", DbType.String, "%" + GARRERIAMain.UserInfo.EmployeeId + "%");
			GARRERIAMain.DbMain.AddInParameter(Dc, "Created_By", DbType.String, "%" + GARRERIAMain.UserInfo.EmployeeId + "%");
			GARRERIAMain.DbMain.LoadDataSet(Dc, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// Reads every detail row without a filter. Matching to each transaction happens in
			// memory in the loop below.
			str = "SELECT fm.Job_Tran_Id, Em.Name_Lc AS Employee_Name FROM Job_Tran_Detail fm LEFT JOIN Hrm_Employee Em ON Em.Employee_Id = fm.Employee_Id";
			Dc = GARRERIAMain.DbMain.GetSqlStringCommand(str);
			DataTable IdrDetail = GARRERIAMain.DbMain.LoadDataTable(Dc, "Detail");

			foreach (DataRow Dr in DataTable.Rows)
			{
				string id = Dr["Job_Tran_Id"].ToString();
				// Collects the names for this transaction and skips null or empty ones. For
				// example, "A", "" and "B" become "A,B".
				string[] father = IdrDetail.Select("Job_Tran_Id = '" + id + "'").Select(x => x["Employee_Name"] as string).Where(x => !String.IsNullOrEmpty(x)).ToArray();
				string s = String.Join(",", father);
				if (!String.IsNullOrEmpty(s))
				{
					Dr["Pic_Name"] = s;
				}
				else
				{
					// Transactions with no named detail employee get an empty string.
					Dr["Pic_Name"] = "";
				}
			}
			RenderConfirm();
			LoadOtherDm();
		}
	}
}
