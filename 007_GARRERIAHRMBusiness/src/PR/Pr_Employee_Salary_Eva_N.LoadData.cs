/*
 * Loads the salary rows for one salary day into the object's DataTable, then derives extra display
 * fields and a filtered view. LoadData builds a single SELECT on Pr_Employee_Salary (aliased B)
 * with organization names and dates joined in, and adds the organization and employee filters. The
 * branch taken depends on whether p_ORG_ID has a value. After loading, each live row gets an
 * IdentifyCard value cut from Organization_Name, and view_DataTable_Total exposes the result
 * sorted by organization.
 */
#region

using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;

#endregion

namespace GARRERIA.HRMBusiness.PR {
	public partial class Pr_Employee_Salary_Eva_N : ObjectBase {
		#region (Xử lý dữ liệu)

		/// <summary>
		/// Reads p_FDate, p_TDate, p_ORG_ID, Emp_filter and the user's organization filter, and
		/// replaces the contents of DataTable and view_DataTable_Total.
		/// </summary>
		public override void LoadData() {
			//Khóa lại dữ liệu để chống trùng
			var isLock = Check_LockData(p_FDate);

			var SqlString = string.Empty;
			DbCommand Cmd = null;
			// The two branches build the same SQL. Only the p_ORG_ID branch adds the p_ORG_ID
			// parameter and clears the dataset's existing table before loading.
			if (GARRERIATools.HasValue(p_ORG_ID))
			{
				SqlString = "Select B.* ";
				SqlString += ", Hr_Organization.Org_Name";
				// When no Hr_Employee_Work_Main row matched, or its Receive_Date is null or empty,
				// this yields an empty string; otherwise it yields B.Receive_Date. Work_Join_Date
				// below follows the same rule.
				SqlString += ", IF(IFNULL(Hr_Employee_Work_Main.Receive_Date,'')='','',B.Receive_Date) AS Work_Receive_Date";//Ngay vao cong ty (Default Quit_New_Employee)
				SqlString += ", IF(IFNULL(Hr_Employee_Work_Main.Receive_Date,'')='','',B.Join_Date) AS Work_Join_Date";//Ngay bat dau lam (Default Quit_New_Employee)
				SqlString += ", Hr_Organization.Org_Rank ";
				// Rank 0 gives an empty name. Rank 1 uses the row's own organization name. Deeper
				// ranks look up the organization whose ID equals Org_Love_Path cut at its second
				// comma.
				SqlString += ", if(Hr_Organization.Org_Rank=0,'',(select Org_Name From Hr_Organization where org_ID=case when Hr_Organization.Org_Rank=1 then Hr_Organization.ORG_ID else SUBSTRING_INDEX(Hr_Organization.Org_Love_Path,',',2) End )) as Org_Name_1 ";//Phong-Ban
				SqlString += ", if(Hr_Organization.Org_Rank=0,'',(select Org_Name From Hr_Organization where org_ID=SUBSTRING_INDEX(Hr_Organization.Org_Love_Path,',',3) )) as Org_Name_2 ";//Bo-phan
				// The extra Org_Name_3 column, the name of the leader's organization, is added
				// only when the current user's organization ID equals this exact value.
				SqlString += GARRERIATools.IIFString(ControlBase.GARRERIAMain.UserInfo.OrganizationID == "1A-051214", ", (select Org_Name From Hr_Organization where org_ID=(select ORG_ID from Hr_NhanSu where ID_NHANSU = (select Leader_id from hr_organization where org_id = Hr_Organization.ORG_ID Limit 0,1) )) AS Org_Name_3 ", String.Empty);//Bộ phận
				// For example, path "P" and organization ID "D1" give "P[D1[".
				SqlString += ", concat(Hr_Organization.Org_Love_Path,'[',B.Organization_ID,'[') as sub_filter2 ";
				SqlString += " From Pr_Employee_Salary B";
				SqlString += " Left Join Hr_Organization on Hr_Organization.ORG_ID = B.Organization_ID ";
				// The join is added only when Function_Validate_Table approves
				// Hr_Employee_Work_Main for this query. It matches the work record whose
				// Effect_Date equals the row's Last_Work_Update_Date.
				SqlString += GARRERIATools.IIFString(ControlBase.GARRERIAMain.GARRERIA_Common.Function_Validate_Table(SqlString, "Hr_Employee_Work_Main"), "Left join Hr_Employee_Work_Main on Hr_Employee_Work_Main.Employee_ID=B.Employee_ID"
					+ " and Hr_Employee_Work_Main.Effect_Date=B.Last_Work_Update_Date"
					+ " ", "");//bổ sung lấy thông tin nhân viên nghỉ chế độ
				// Keeps rows of salary day p_FDate whose Pr_Employee_Salary_Eva differs from
				// p_TDate.
				SqlString += " Where Pr_Employee_Salary_Day=:p_Pr_Employee_Salary_Day And Pr_Employee_Salary_Eva<>:p_Pr_Employee_Salary_Eva";
				// GetOrganizationFilter supplies the IN list. An 'All' entry becomes 1=1 inside
				// the list.
				SqlString += " And B.ORG_ID in (" + GetOrganizationFilter().Replace("'All'", "1=1") + ")";
				if (Emp_filter.Trim().Length > 0)
				{
					// Table prefixes are stripped so the filter names B's columns directly, e.g.
					// "Hr_Employee.Sex=1" becomes "Sex=1".
					SqlString += " And " + Emp_filter.Replace("Hr_Employee.", "").Replace("Pr_Employee_Salary_Main.", "");
				}
				SqlString += " order by B.Organization_ID, B.Employee_ID ASC;";

				Cmd = ControlBase.GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
				ControlBase.GARRERIAMain.DbMain.AddInParameter(Cmd, "p_Pr_Employee_Salary_Day", DbType.String, p_FDate);
				ControlBase.GARRERIAMain.DbMain.AddInParameter(Cmd, "p_Pr_Employee_Salary_Eva", DbType.String, p_TDate);
				ControlBase.GARRERIAMain.DbMain.AddInParameter(Cmd, "p_ORG_ID", DbType.String, p_ORG_ID);
				ControlBase.GARRERIAMain.DbMain.AddInParameter(Cmd, "p_Employee_Status", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(ControlBase.GARRERIAMain));

				//Nạp dữ liệu
				if (DataTable != null) DataTable.Clear();
				// Without this clear, LoadDataSet would add the new rows to those left in the
				// table from an earlier load.
				if (DataSet.Tables[TableName] != null)
				{
					DataSet.Tables[TableName].Clear();
				}
				ControlBase.GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
				DataTable = DataSet.Tables[TableName];
			}
			else
			{
				SqlString = "Select B.* ";
				SqlString += ", Hr_Organization.Org_Name";
				SqlString += ", IF(IFNULL(Hr_Employee_Work_Main.Receive_Date,'')='','',B.Receive_Date) AS Work_Receive_Date";//Ngay vao cong ty (Default Quit_New_Employee)
				SqlString += ", IF(IFNULL(Hr_Employee_Work_Main.Receive_Date,'')='','',B.Join_Date) AS Work_Join_Date";//Ngay bat dau lam (Default Quit_New_Employee)
				SqlString += ", Hr_Organization.Org_Rank ";
				SqlString += ", if(Hr_Organization.Org_Rank=0,'',(select Org_Name From Hr_Organization where org_ID=case when Hr_Organization.Org_Rank=1 then Hr_Organization.ORG_ID else SUBSTRING_INDEX(Hr_Organization.Org_Love_Path,',',2) End )) as Org_Name_1 ";//Phong-Ban
				SqlString += ", if(Hr_Organization.Org_Rank=0,'',(select Org_Name From Hr_Organization where org_ID=SUBSTRING_INDEX(Hr_Organization.Org_Love_Path,',',3) )) as Org_Name_2 ";//Bo-phan
				SqlString += GARRERIATools.IIFString(ControlBase.GARRERIAMain.UserInfo.OrganizationID == "1A-051214", ", (select Org_Name From Hr_Organization where org_ID=(select ORG_ID from Hr_NhanSu where ID_NHANSU = (select Leader_id from hr_organization where org_id = Hr_Organization.ORG_ID Limit 0,1) )) AS Org_Name_3 ", String.Empty);//Bộ phận
				SqlString += ", concat(Hr_Organization.Org_Love_Path,'[',B.Organization_ID,'[') as sub_filter2 ";
				SqlString += " From Pr_Employee_Salary B";
				SqlString += " Left Join Hr_Organization on Hr_Organization.ORG_ID = B.Organization_ID ";
				SqlString += GARRERIATools.IIFString(ControlBase.GARRERIAMain.GARRERIA_Common.Function_Validate_Table(SqlString, "Hr_Employee_Work_Main"), "Left join Hr_Employee_Work_Main on Hr_Employee_Work_Main.Employee_ID=B.Employee_ID"
					+ " and Hr_Employee_Work_Main.Effect_Date=B.Last_Work_Update_Date"
					+ " ", "");//bổ sung lấy thông tin nhân viên nghỉ chế độ
				SqlString += " Where Pr_Employee_Salary_Day=:p_Pr_Employee_Salary_Day And Pr_Employee_Salary_Eva<>:p_Pr_Employee_Salary_Eva";
				SqlString += " And B.ORG_ID in (" + GetOrganizationFilter().Replace("'All'", "1=1") + ")";
				if (Emp_filter.Trim().Length > 0)
				{
					SqlString += " And " + Emp_filter.Replace("Hr_Employee.", "").Replace("Pr_Employee_Salary_Main.", "");
				}
				SqlString += " order by B.Organization_ID, B.Employee_ID ASC;";

				Cmd = ControlBase.GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
				ControlBase.GARRERIAMain.DbMain.AddInParameter(Cmd, "p_Pr_Employee_Salary_Day", DbType.String, p_FDate);
				ControlBase.GARRERIAMain.DbMain.AddInParameter(Cmd, "p_Pr_Employee_Salary_Eva", DbType.String, p_TDate);
				ControlBase.GARRERIAMain.DbMain.AddInParameter(Cmd, "p_Employee_Status", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(ControlBase.GARRERIAMain));

				//Nạp dữ liệu
				if (DataTable != null) DataTable.Clear();
				ControlBase.GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
				DataTable = DataSet.Tables[TableName];
			}

			// Deleted rows are skipped because reading their current values throws.
			foreach (var dr in DataTable.Rows)
			{
				if (((DataRow)dr).RowState == DataRowState.Added || ((DataRow)dr).RowState == DataRowState.Modified || ((DataRow)dr).RowState == DataRowState.Unchanged)
				{
					// The last '|' segment of Organization_Name becomes IdentifyCard, e.g.
					// "Sales|012345" gives "012345". A name without '|' is copied whole.
					var sOrgName = ((DataRow)dr)["Organization_Name"].ToString();
					var Sep = new[] { '|' };
					var arrOrgName = sOrgName.Split(Sep);
					if (arrOrgName.Length > 1)
					{
						var sIdentifyCard = arrOrgName[arrOrgName.Length - 1];
						((DataRow)dr)["IdentifyCard"] = sIdentifyCard;
					}
					else
					{
						((DataRow)dr)["IdentifyCard"] = ((DataRow)dr)["Organization_Name"];
					}
				}
			}
			// Commits the IdentifyCard writes so the rows do not appear as pending modifications.
			DataSet.AcceptChanges();

			view_DataTable_Total = new DataView(DataTable);
			view_DataTable_Total.Sort = "[Organization_ID] ASC";
			// The total view leaves out employees whose Employee_Status is '03'.
			view_DataTable_Total.RowFilter = "[Employee_Status]<>'03'";
		}

		#endregion
	}
}
