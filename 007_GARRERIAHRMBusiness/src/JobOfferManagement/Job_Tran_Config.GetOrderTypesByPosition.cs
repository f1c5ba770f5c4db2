/*
 * Finds checked, check and canceled transaction rows in a given table, matches them against
 * Job_Tran_Detail rows for one job_tran_id, and sends grouped notification emails. Matching rows
 * are first gathered into an in-memory list table and tagged with either the checked or the
 * canceled template. That list is then grouped by its Order value, and one SendEmail_Service call
 * is made per template in each group. Only when a send reports success is each listed name marked
 * through SetIsSendMail_Service, using the FK_Hr_Employee value stored in its list row.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran_Config : Base.Classes.ObjectBase
	{
		public static void GetOrderTypesByPosition(GARRERIAMain ftsmain, string TableName, string job_tran_temp_mail, string job_tran_id)
		{
			try
			{
				TemplateService template = GetTemplateService(ftsmain, TableName);

				// The list table carries results from the matching loop to the sending loop, and
				// its FK_Hr_Employee column holds the value later passed to SetIsSendMail_Service.
				DataTable dtListTable = new DataTable("ListTable");
				DataColumn dtColApp_Rows = dtListTable.Columns.Add("Employee_No", typeof(string));
				DataColumn dtColIs_Select = dtListTable.Columns.Add("Order", typeof(string));
				DataColumn dtColTran_id = dtListTable.Columns.Add("Status", typeof(string));
				DataColumn dtColData_Id = dtListTable.Columns.Add("FK_Hr_Employee", typeof(int));
				DataColumn dtColData_Code = dtListTable.Columns.Add("Name", typeof(string));
				DataColumn dtColData_Name = dtListTable.Columns.Add("Template", typeof(string));

				DbCommand dbCommand = null;
				string strQuery = string.Empty;

				string[] components = {
					"select ot.* from ",
					TableName,
					" ot where ot.Status in ('",
					Job_Tran_Status.CHECKED,
					"', '",
					Job_Tran_Status.CHECK,
					"','",
					Job_Tran_Status.CANCEL,
					"') order by ot.Max, ot.Order"
				};
				strQuery = Functions.ConcatString(components);

				dbCommand = ftsmain.DbMain.GetSqlStringCommand(strQuery);

				DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "Table");

				// With no candidate rows there is nothing to match or send, so the method returns
				// before querying the detail table.
				if (dt.Rows.Count == 0)
				{
					return;
				}

				string[] strArray1 = dt.AsEnumerable().Select(s => s.Field<string>("Employee_No")).Distinct().ToArray();
				string[] strArray2 = dt.AsEnumerable().Select(s => s.Field<string>("Name")).Distinct().ToArray();

				// The distinct values are joined with single spaces and passed through
				// Functions.PopulateString to build the IN lists of the detail query.
				string Employee_No = string.Join(" ", strArray1);
				string Name = string.Join(" ", strArray2);

				string[] components1 = {
					"select * from Job_Tran_Detail where Employee_No in (",
					Functions.PopulateString(Employee_No),
					") and Name in (",
					Functions.PopulateString(Name),
					") and job_tran_id = ",
					ftsmain.BuildParameterName("job_tran_id"),
					" order by job_tran_id"
				};
				strQuery = Functions.ConcatString(components1);

				dbCommand = ftsmain.DbMain.GetSqlStringCommand(strQuery);

				ftsmain.DbMain.AddInParameter(dbCommand, "job_tran_id", DbType.String, job_tran_id);
				DataTable dt1 = ftsmain.DbMain.LoadDataTable(dbCommand, "dt1");

				DataTable dtEmployee = GetEmployeeInfo(ftsmain, dt1, dt);

				foreach (DataRow dr in dt.Rows)
				{
					if (dr["Status"].ToString() == Job_Tran_Status.CANCEL)
					{
						var dataRow = dtListTable.NewRow();
						dataRow["Employee_No"] = dr["Employee_Name"];
						dataRow["FK_Hr_Employee"] = dr["Tran_Order"];
						dataRow["Order"] = dr["Order"];
						dataRow["Status"] = dr["Status"];
						dataRow["Name"] = dr["tran_id"];
						dataRow["Template"] = template.template_canceled;
						// A cancel row keeps its own Tran_Order as FK_Hr_Employee unless a detail
						// row has Employee_No equal to this row's Order and the same Max. In that
						// case the first matching detail row's Tran_Order replaces it.
						DataRow[] select1 = dt1.Select(string.Format("Employee_No='{0}' and Max={1}", dr["Order"], dr["Max"], dr["Position_Id"]));
						if (select1.Length != 0)
						{
							dataRow["FK_Hr_Employee"] = Convert.ToInt32(select1[0]["Tran_Order"]);
						}
						dataRow.EndEdit();
						dtListTable.Rows.Add(dataRow);
					}
					else
					{
						int MinTran = Convert.ToInt32(dr["Tran_Order"]);
						// The value 4000 survives only when no checked detail row matches, so
						// MinTran can equal it only if Tran_Order is 4000.
						int Max = 4000;
						List<string> EmployeeNotSend = new List<string>();
						DataRow[] result1 = dt1.Select(string.Format("Employee_No='{0}' and Max={1} and Status='{2}'", dr["Order"], dr["Max"], Job_Tran_Status.CHECKED));
						DataRow[] result2 = dt1.Select(string.Format("Employee_No='{0}' and Max={1} and Status='{2}'", dr["Order"], dr["Max"], Job_Tran_Status.APPROVED));
						if (result1.Length > 0 || result2.Length > 0)
						{
							if (result1.Length > 0)
							{
								// Every row in result1 already has Max equal to dr["Max"], so this
								// yields that same value. For example, a row with Max 3 gives Max
								// 3.
								Max = result1.AsEnumerable().Select(s => s.Field<int>("Max")).Max();
							}

							// For example, Tran_Order 3 against Max 3 queues the approved names,
							// while Tran_Order 2 against Max 3 queues checked names whose Order is
							// below 2. When only approved rows match, result1 is empty, so nothing
							// is queued unless Tran_Order is 4000.
							if (MinTran == Max)
							{
								EmployeeNotSend = result2.Select(s => s.Field<string>("Name")).Distinct().ToList();
							}
							else
							{
								EmployeeNotSend = result1
									.Where(w => w.Field<int>("Order") < MinTran)
									.Select(s => s.Field<string>("Name"))
									.Distinct().ToList();
							}

							foreach (var item in EmployeeNotSend)
							{
								var dataRow = dtListTable.NewRow();
								dataRow["Employee_No"] = item;
								dataRow["FK_Hr_Employee"] = dr["Tran_Order"];
								dataRow["Order"] = dr["Order"];
								dataRow["Status"] = dr["Status"];
								dataRow["Name"] = dr["tran_id"];
								dataRow["Template"] = template.template_checked;
								dataRow.EndEdit();
								dtListTable.Rows.Add(dataRow);
							}
						}
					}
				}

				if (dtListTable.Rows.Count > 0)
				{
					// Each distinct Order gets at most two emails, one for the checked template
					// and one for the canceled template.
					foreach (var item in dtListTable.AsEnumerable().Select(s => s.Field<string>("Order")).Distinct().ToList())
					{
						var itemEmployee = item;

						var emailNames = dtListTable.AsEnumerable()
							.Where(w => w.Field<string>("Order") == itemEmployee && w.Field<string>("Template") == template.template_checked)
							.Select(s => s.Field<string>("Name")).ToList();

						if (emailNames.Count > 0)
						{
							if (SendEmail_Service(ftsmain, TableName, string.Join(" ", emailNames), itemEmployee, dtEmployee, job_tran_temp_mail, job_tran_id, template.template_checked))
							{
								foreach (var itemEmail in emailNames)
								{
									// The lookup takes the first list row with this Name across
									// all Orders. A Name repeated under different Orders therefore
									// uses the first such row's FK_Hr_Employee.
									int Table523 = Convert.ToInt32(dtListTable.Select("Name = '" + itemEmail + "'")[0]["FK_Hr_Employee"]);
									SetIsSendMail_Service(ftsmain, TableName, "tran_id", itemEmail, Table523);
								}
							}
						}

						// This selects the names queued with the canceled template for this
						// Order.
						var inEmailname = dtListTable.AsEnumerable()
							.Where(w => w.Field<string>("Order") == itemEmployee && w.Field<string>("Template") == template.template_canceled)
							.Select(s => s.Field<string>("Name")).ToList();

						if (inEmailname.Count > 0)
						{
							if (SendEmail_Service(ftsmain, TableName, string.Join(" ", inEmailname), itemEmployee, dtEmployee, job_tran_temp_mail, job_tran_id, template.template_canceled))
							{
								foreach (var itemEmail in inEmailname)
								{
									int Table662 = Convert.ToInt32(dtListTable.Select("Name = '" + itemEmail + "'")[0]["FK_Hr_Employee"]);
									SetIsSendMail_Service(ftsmain, TableName, "tran_id", itemEmail, Table662);
								}
							}
						}
					}
				}
			}
			catch (GARRERIAException ex)
			{
				// Both handlers rethrow a new exception that carries only the original message.
				throw new GARRERIAException(ex.Message);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
	}
}
