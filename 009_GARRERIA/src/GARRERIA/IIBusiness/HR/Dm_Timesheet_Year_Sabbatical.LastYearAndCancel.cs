/*
 * Works on the sabbatical grid in the object's DataTable, editing rows in place. It can cap each
 * balance by last year's figures, or subtract the days already used. LoadOtherDm adds lookup
 * tables to the shared DataSet. Get_Sabbatical_Of_Employee fetches one stored record,
 * LoadDataConfig opens or refreshes a configuration form, and MonthsBetween counts months against
 * a cut-off day.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.HR
{
	public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase
	{
		/// <summary>
		/// Tính toán số sabbatical năm trước cho nhân  viên
		/// </summary>
		public bool Calc_Sabbatical_Last_Year(DateTime start_date,DateTime end_date)
		{
			string sSQL = string.Empty;
			sSQL += @"SELECT a.*, ISNULL(substring(b.Firstname, LEN(b.Firstname) + 2, 
							LEN(b.Lastname) - LEN(b.Firstname) - 1), '') AS Firstname, 
							substring(b.Lastname, 0, LEN(b.Firstname) + 1) AS Lastname
							FROM dbo.HR_Get_Sabbatical_Infor(@start_date,@end_date) AS a INNER JOIN dbo.HR_Employee AS b ON 
							a.Employee_id = b.Employee_id ";					
			
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
			// Both bounds move back one year so the function returns the previous year's figures;
			// for example, 2024-01-01..2024-12-31 becomes 2023-01-01..2023-12-31.
			GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.Date, start_date.AddYears(-1));
			GARRERIAMain.DbMain.AddInParameter(cmd, "end_date", DbType.Date, end_date.AddYears(-1));
			GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet,"DtSabYear");

			DataTable dtSabYear = DataSet.Tables["DtSabYear"];
			// The key lets Rows.Find look up each employee below; setting it throws if the result
			// holds duplicate or null employee_id values.
			dtSabYear.PrimaryKey = new DataColumn[] { dtSabYear.Columns["employee_id"] };

			if (DataTable != null)
			{
				if (DataTable.Rows.Count > 0)
				{
					if (dtSabYear.Rows.Count > 0)
						foreach (DataRow drMain in DataTable.Rows)
						{
							// Reading fields of a deleted row throws, so those rows are skipped.
							if (drMain.RowState == DataRowState.Deleted)
								continue;
							DataRow drFind = dtSabYear.Rows.Find(drMain["employee_id"]);
							if (drFind != null)
							{

								// Keeps the smaller of last year's sabbatical_end and columnIndex:
								// with columnIndex 5, an end of 3 gives 3 and an end of 7 gives 5.
								// Employees with no row from last year keep their value.
								if (Convert.ToDecimal(drFind["sabbatical_end"]) <= Convert.ToDecimal(columnIndex))
									drMain["sabbatical_percent"] = drFind["sabbatical_end"];
								else
									drMain["sabbatical_percent"] = columnIndex;
								drMain.EndEdit();
								
							}

						}
				}
			}

			return true;
		}

		/// <summary>
		/// Hủy toàn bộ saba ngày trên lưới
		/// </summary>
		public bool CancelSab()
		{
			bool result = false;

			try
			{
				if (DataTable != null)
				{

					if (DataTable.Rows.Count > 0)
					{
						foreach (DataRow drActive in DataTable.Rows)
						{
							if (drActive.RowState != DataRowState.Deleted)
							{
								// For example, percent 5 with day_using 2 leaves 3, and percent 2
								// with day_using 5 gives -3, which is stored as 0.
								// Convert.ToDecimal throws on DBNull, so a null in either column
								// raises an exception.
								decimal dPercent = Convert.ToDecimal(drActive["sabbatical_percent"]) - Convert.ToDecimal(drActive["sabbatical_day_using"]);
								// When the result is zero or negative the balance is set to
								// zero.
								if (dPercent > 0)
								{
									drActive["sabbatical_percent"] = dPercent;
								}
								else
								{
									drActive["sabbatical_percent"] = 0;
								}
								drActive.EndEdit();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return result;
		}
		public override void SetRole()
		{

		}

		public override void LoadOtherDm()
		{
			// Each lookup table is loaded only while the DataSet lacks it, so repeated calls don't
			// reload it.
			if (DataSet.Tables.IndexOf("HR_Employee") < 0)
			{
				if (GARRERIAMain.IsMultiOrganization)
				{
					// In multi-organization mode, employees are limited to those whose info
					// history matches the organization filter.
					string strExtraFilter = "Employee_id in (Select Employee_id From HR_Employee_Info_History Where " + "Organization" + GetOrganizationFilter() + ")";

					DataTable dtEmployee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet,
						"HR_Employee", "Employee_id,Code,FirstName+' '+LastName as FullName,Organization,FirstName", GetOrganizationFilter(), strExtraFilter);
				}
				else
				{
					string strExtraFilter = "";
					DataTable dtEmployee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet,
						"HR_Employee", "Employee_id,Code,FirstName+' '+LastName as FullName,Organization,FirstName", "Organization", strExtraFilter);
				}
			}

			if (DataSet.Tables.IndexOf("HR_Organization_Info") < 0)
			{

				DataTable dtOrganization = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_Organization_Info", "Organization_name,Organization");
			}

			if (DataSet.Tables.IndexOf("Branch") < 0)
			{
				DataTable dtBranch = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Branch", "Br_ID,Br_Code,Br_Name");
			}

			if (DataSet.Tables.IndexOf("Employee_Type") < 0)
			{
				DataTable dtWageType = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Employee_Type", "Br_ID,Br_Code,Br_Name");
			}


		}

		public bool Get_Sabbatical_Of_Employee(string employee_id, DateTime start_date, ref DataRow dr)
		{
			try
			{
				string sSQL = "Select a.*,b.firstname+' '+b.lastname employee_name,b.code from HR_Employee_Timesheet_Sabbatical a" +
				              " left outer join HR_Employee b on a.Employee_id = b.employee_id Where a.Employee_id=@employee_id" +
				              " and a.start_date = @start_date";

				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);

				GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
				GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", System.Data.DbType.Date, start_date);
				DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "myTable");

				if (dt != null)
				{
					// Only a single match counts. Zero or several rows give false with dr set to
					// null, while an exception gives false and leaves dr as the caller passed it.
					if (dt.Rows.Count == 1)
					{
						dr = dt.Rows[0];

						return true;
					}

				}

				dr = null;
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Mở form cấu hình tính phép theo số tháng làm việc qui định theo người dùng               
		/// </summary>
		/// <param name="_name_form">Tên màn hình gọi cấu hình vào để chỉnh sửa các cấu hình theo từng Form</param>
		public void LoadDataConfig(string _name_form)
		{
			formName = _name_form;
			// The first call only creates the form; later calls push dayStart and the upper-cased
			// form name into it and reload its data.
			if (mForm_Config == null)
			{
				mForm_Config = new PR.Pr_Employee_Salary_Eva_Config(base.GARRERIAMain, true);
			}
			else
			{
				mForm_Config.Day_Start = dayStart;
				mForm_Config.FormName = formName.ToUpper();
				mForm_Config.LoadData();
			}

		}


		private int MonthsBetween(DateTime Date1, DateTime Date2, int dayAddsab)
		{
			int retVal = 0;
			if (Date2.CompareTo(Date1) <= 0)
			{
				return 0;
			}

			// Counts the whole months strictly between the two months, then adds one for each end
			// that falls on the right side of the cut-off day. For example, 2023-01-10 to
			// 2023-04-20 with cut-off 15 gives 2, plus 1 because 10 < 15, plus 1 because 20 > 15,
			// so 4.
			retVal = Date2.Year * 12 + Date2.Month - (Date1.Year * 12 + Date1.Month) - 1;
			if (Date1.Day < dayAddsab) retVal++;
			if (Date2.Day > dayAddsab) retVal++;

			return retVal;
		}
	};
}
