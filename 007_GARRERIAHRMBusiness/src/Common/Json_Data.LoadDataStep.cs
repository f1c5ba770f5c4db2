/*
 * Fills the DataSet table named by TableName from the database and points DataTable at it,
 * clearing any existing table first so repeated loads don't stack rows. LoadDataStep builds SQL
 * text from the instance's filter properties and binds named parameters. LoadDataStepWin and
 * LoadDataByMasterFrKey each run a stored procedure with a step id and the caller's permitted
 * employee ids. Both then walk the rows' JSON "Other" column to fill is_diff and, where needed,
 * Employee_Id.
 */
using System;
using System.Data.Common;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Common
{
	public partial class Json_Data:ObjectBase
	{
		public void LoadDataStep()
        {
			// The nine pieces are joined in order into one SQL text; blank pieces add nothing.
			var param = new string[9];
			param[0] = "SELECT JOB.* FROM APP_EMP_JCF_RQS JOB WHERE 1 = 1 ";
			// A non-empty PrKeys limits rows to applications that share the FR_KEY bound as
			// @PRKEYS; an empty PrKeys leaves this piece blank.
			param[1] = PrKeys != string.Empty ? "AND JOB.Application_JCF_RQS_Id IN (SELECT Application_JCF_RQS_Id FROM APP_EMP_JCF_RQS WHERE FR_KEY = @PRKEYS)" : "";
			param[2] = " AND JOB.Status_Id <> '";
			param[3] = Job_Tran_Status.CANCEL;
			param[4] = "' AND (JOB.Status_Id = @Job_Tran_Status_Id) AND JOB.Status_Id <> @Job_Tran_Status_CANCEL";
			param[5] = " ";
			param[6] = "AND HEMP.Employee_Id= @EMPLOYEE_ID";
			param[7] = " ";
			param[8] = "AND APP.FR_KEY= @Employee_Id";
			var query = string.Concat(param);
			// The HE filters and date range are appended only when PrKeys is empty; with a key
			// set, the query is the base text plus the closing semicolon.
			if (IsEquals(PrKeys, string.Empty))
            {
				// For a requester the text is rebuilt from the base query plus a join on the
				// current employee and agency conditions; other user types get the Job_Detail
				// clause instead.
				if (IsEquals(UserType,"Requester"))
                {
					var param1 = new string[5];
					param1[0] = query;
					param1[1] = " INNER JOIN APP_EMP_JCF_RQS APEJR ON PR.Application_JCF_RQS_Id = APEJR.Application_JCF_RQS_Id AND APEJR.Req_Id = @Current_Employee_Id";
					param1[2] = " AND APEJR.Agency_Id = @Current_Agency_Id";
					param1[3] = " AND PR.Agency_Id = @Current_Agency_Id";
					param1[4] = " AND HE.Agency_Id = @Current_Agency_Id";
					query = string.Concat(param1);
				}
				else
					query += " AND Job_Detail like '%'";
				if (diff_cancel)
					query = query + " AND HE.Status_Id <> '" + Job_Tran_Status.CANCEL + "'";
				if (diff_approved)
					query = query + " AND HE.Status_Id <> '" + Job_Tran_Status.APPROVED + "'";
				if (IsShowByStep > 0)
					query = query + " AND HE.Step_Employee_Id = @Current_Employee_Id AND HE.Is_Show = 1";
				if (IsNotShowByStep > 0)
					query = query + " AND HE.Step_Employee_Id = @Current_Employee_Id AND HE.Is_Show = 0";
				// With no status chosen, the cancel, approved, closed and rejected statuses are
				// excluded instead.
				if (Job_Tran_Status_Id != string.Empty)
					query += "AND HE.Status_Id = @Job_Tran_Status_Id";
				else
					query += "AND HE.Status_Id NOT IN (@Job_Tran_Status_CANCEL, @Job_Tran_Status_APPROVED,@Job_Tran_Status_CLOSED, @Job_Tran_Status_REJECTED)";
				// The range spans whole days: Start_Date is formatted to midnight and End_Date to
				// 23:59:59, so a same-day range covers that entire day.
				param = new string[6];
				param[0] = query;
				param[1] = " AND HE.Submit_Date BETWEEN '";
				param[2] = Start_Date.ToString("yyyy-MM-dd 00:00:00");
				param[3] = "' AND '";
				param[4] = End_Date.ToString("yyyy-MM-dd 23:59:59");
				param[5] = "'";
				query = string.Concat(param);
			}
			query += ";";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
			// Every parameter is bound whether or not the chosen SQL text references it.
			GARRERIAMain.DbMain.AddInParameter(cmd, "PRKEYS", DbType.String, this.PrKeys);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Job_Tran_Status_Id", DbType.String, this.Job_Tran_Status_Id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, this.Employee_Id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Agency_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Current_Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Current_Agency_Id", DbType.String, GARRERIAMain.GetParameterValue("Agency_Id"));
			if(DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
			DataTable = DataSet.Tables[TableName];
		}
        public void LoadDataStepWin(int stepID)
        {
			var permissions = CheckColumnPermission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId);
			// Ids are joined with "','", so ids A, B and C become A','B','C as one string
			// parameter.
			string Employee_ID = string.Join("','", permissions.Select(k => k.Employee_Id));
			string query = "EXEC [PKG_FROM_UC000_GET_JOB_CONFIRM_BY_EMPLOYEE] @START_DATE, @End_Date, @STEP_ID, @EMPLOYEE_ID";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
			GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime,this.Start_Date);
			GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, this.End_Date);
			GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_ID", DbType.Int32, stepID);
			GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, Employee_ID);
			if (DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
			DataTable = DataSet.Tables[TableName];
			// Each row's is_diff is taken from the JSON in its "Other" column.
			foreach (DataRow row in DataTable.Rows)
			{
				try
				{
					JToken jObject = JToken.Parse(row["Other"].ToString());
					string temp = jObject["is_diff"].ToString();
					row["is_diff"] = temp;
					if (IsEquals(temp, "true"))
					{
						string frKey = row["Application_JCF_RQS_Id"].ToString();
						if (IsEquals(row["Employee_Id"].ToString().Trim(), string.Empty))
						{
							// The step key is "app_step_" plus the first element of app_step_conf,
							// so a first element of 2 reads "app_step_2", whose first entry
							// supplies the employee.
							if(jObject["app_step_" + jObject["app_step_conf"].First][0]!=null)
							{
								string empid = jObject["app_step_" + jObject["app_step_conf"].First][0]["Employee_Id"].ToString();
								// The employee is written to every row with the same
								// Application_JCF_RQS_Id, including the current row, so later rows
								// of that application no longer have an empty Employee_Id.
								foreach (DataRow item in DataTable.AsEnumerable().Where(k => IsEquals(k["Application_JCF_RQS_Id"].ToString(), frKey)).ToList())
								{
									item["Employee_Id"] = empid;
								}
							}	
						}
					}
				}
				catch
				{

				}
			}
		}
		/// <summary>
		/// Loads detail rows for one master key and step, then applies the same JSON
		/// post-processing as LoadDataStepWin. Guid.Parse throws on a fr_key that isn't a GUID,
		/// before any query runs.
		/// </summary>
		public void LoadDataByMasterFrKey(string fr_key, int stepID)
        {
			var permissions = CheckColumnPermission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId);
			string Employee_ID = string.Join("','", permissions.Select(k => k.Employee_Id));
			string query = "EXEC PKG_FROM_UC000_GET_JOB_CONFIRM_DETAIL_BY_FR_KEY @FR_KEY, @EMPLOYEE_ID, @STEP_ID";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
			GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, Guid.Parse(fr_key));
			GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, Employee_ID);
			GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_ID", DbType.Int32, stepID);
			if (DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
			DataTable = DataSet.Tables[TableName];
			foreach (DataRow row in DataTable.Rows)
			{
				try
				{
					JToken jObject = JToken.Parse(row["Other"].ToString());
					string temp = jObject["is_diff"].ToString();
					row["is_diff"] = temp;
					if (IsEquals(temp, "true"))
					{
						string frKey = row["Application_JCF_RQS_Id"].ToString();
						if (IsEquals(row["Employee_Id"].ToString().Trim(), string.Empty))
						{ 
							if (jObject["app_step_" + jObject["app_step_conf"].First][0]!=null)
							{
								string empid = jObject["app_step_" + jObject["app_step_conf"].First][0]["Employee_Id"].ToString();
								foreach (DataRow item in DataTable.AsEnumerable().Where(k => IsEquals(k["Application_JCF_RQS_Id"].ToString(), frKey)).ToList())
								{
									item["Employee_Id"] = empid;
								}
							}
						}
					}
				}
				catch
				{

				}
			}
		}
	}
}
