/*
 * Extends the employee salary object with helpers that work on its DataTable and DataSet. They set
 * computed-column expressions on the "col_excel" companion columns, copy PIT amounts from a
 * supplied table into matching staff rows, and look up a column's is_expression flag in a master
 * table that is loaded on first use. They also set the security function and push payroll totals
 * to an accounting API. SetPIT, CheckColumnIsExpressionNew and TransferDataToACC read instance
 * state (Day_Start, Day_End, FormName, DataSet), so that state must be set before they are called.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;




namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Employee_Salary_New : ObjectBase
	{

		/// <summary>
		/// Works on the column named column_name plus the suffix "col_excel"; for example,
		/// column_name "Basic" addresses "Basiccol_excel". An empty expression clears the
		/// expression when column_name already starts with "col_excel", and sets the constant "1"
		/// otherwise.
		/// </summary>
		public void SetExpression(string expression, string column_name)
		{

			try
			{
				if (expression == string.Empty)
				{
					if (column_name.StartsWith("col_excel"))
						DataTable.Columns[column_name + "col_excel"].Expression = "";
					else
						DataTable.Columns[column_name + "col_excel"].Expression = "1";
				}
				else
				{
					string str_column;
					str_column = column_name + "col_excel";
					Modified_Expression = string.Empty;
					if (Modified_Expression == string.Empty)
					{
						Modified_Expression = expression;
					}

					// Assigning Expression makes the DataTable compute this column from the
					// expression; if no column has this name, the indexer returns null and the
					// assignment throws.
					DataTable.Columns[str_column].Expression = Modified_Expression;

				}

			}
			catch (Exception ex)
			{
				throw ex;
			}

		}

		/// <summary>
		/// Writes each staff member's PIT_Amount from tbl into column_name and sets IS_PIT on that
		/// member's rows in DataTable, calling EndEdit on each changed row.
		/// </summary>
		public void SetPIT(string column_name, DataTable tbl)
		{
			try
			{
				if (tbl != null)
				{

					if (tbl.Rows.Count > 0)
					{

						string staff_id = string.Empty;
						int begin_index = 0;

						DataView my_view = tbl.DefaultView;
						// Changes the filter and sort on tbl.DefaultView, so the caller's table
						// keeps these settings afterwards; only rows whose Day_Start text equals
						// this object's Day_Start take part.
						my_view.RowFilter = "Day_Start = '" + Day_Start.ToString() + "'";
						my_view.Sort = "Staff_Id";
						int index = 0;
						// begin_index only moves forward, so the scan needs DataTable to hold each
						// staff member's rows together and in the same Staff_Id order as the view.
						// Example: rows A,A,B,C and view A,B: A fills rows 0 and 1 and stops at
						// row 2, then B starts at row 2, fills it and stops at row 3.
						while (index < my_view.Count)
						{
							staff_id = my_view[index]["Staff_Id"].ToString();
							bool is_out_of_range = false;
							int n = begin_index;
							while (n < DataTable.Rows.Count)
							{
								// Deleted rows are stepped over without ending the current group.
								if (DataTable.Rows[n].RowState != DataRowState.Deleted)
								{
									if (DataTable.Rows[n]["Staff_Id"].ToString() == staff_id)
									{

										DataTable.Rows[n][column_name] = my_view[index]["PIT_Amount"];
										DataTable.Rows[n]["IS_PIT"] = true;
										DataTable.Rows[n].EndEdit();

										// Marks that the group has started, so the next
										// non-deleted row with another Staff_Id ends the scan for
										// this staff member.
										is_out_of_range = true;

										n += 1;
										continue;
									}
								}
								if (is_out_of_range && DataTable.Rows[n].RowState != DataRowState.Deleted)
								{
									// If no row matches, the scan runs to the end and begin_index
									// stays put, so the next staff id is searched from the same
									// point.
									begin_index = n;
									break;
								}

								n += 1;
							}


							index += 1;

						}




					}



				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
		/// <summary>
		/// Returns the is_expression value of the master row whose column_name equals columnName,
		/// as text, or an empty string when there is no such row.
		/// </summary>
		public string CheckColumnIsExpressionNew(string columnName)
		{

			try
			{
				// Loads the master rows only when the table is missing; later calls reuse the
				// table and the primary key set here, and Rows.Find needs that key.
				if (DataSet.Tables.IndexOf("PR_Payroll_Master_New") < 0)
				{
					string where_condition = "pr.PR_Payroll_Master_New.form_name = '" + FormName + "' and pr.PR_Payroll_Master_New.column_name = '0'";

					DataTable mDataTableMaster = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_Payroll_Master_New", "", "*", where_condition);

					DataTable dbTable = DataSet.Tables["PR_Payroll_Master_New"];
					DataColumn[] key = new DataColumn[1];
					key[0] = DataSet.Tables["PR_Payroll_Master_New"].Columns["column_name"];
					dbTable.PrimaryKey = key;

				}

				DataRow drFind = DataSet.Tables["PR_Payroll_Master_New"].Rows.Find(columnName);

				if (drFind != null)
				{
					return drFind["is_expression"].ToString();
				}
				else
				{
					return string.Empty;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}


		public override void SetRole()
		{
			// When the flag is off, mMIRORIAFunction keeps its previous value.
			if (GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_NEW;
			}
		}
		/// <summary>
		/// Gets sync rows from the accounting API, loads the matching PR_Totals_ACC_Detail rows for
		/// this period and payroll type, and posts them back. Returns 0 when no API URL is set or
		/// when the post completes, and -1 on any failure.
		/// </summary>
		public int TransferDataToACC(bool is_transfer, string Payroll_Type)
		{
            try
            {
                string apiUrl = GARRERIAMain.SystemVars["ACC_Url_Api"].ToString();

                if (0 == apiUrl.Length)
                {
                    return 0;
                }

                string hrm_shop_code = GARRERIAMain.SystemVars["HRM_Shop_Code"].ToString();
                string hrm_user_id = GARRERIAMain.SystemVars["HRM_User_ID"].ToString();
                string is_total = "1";
                string sync_data = "PR_Sync_Group_Pay";
                string report_name = "Rpt_Sync_Group_Pay_Total_ACC";
                string query = string.Concat(new string[]
                {
                    "api/Synctransfer/get_data?reportDefinition=",
                    sync_data,
                    "&reportName=",
                    report_name,
                    "&isTotal=",
                    is_total
                });

                HttpClient client = new HttpClient();
                DataTable syncTable = null;
                try
                {
                    syncTable = JsonConvert.DeserializeObject<DataTable>(client.GetAsync(apiUrl + query).Result.Content.ReadAsStringAsync().Result);
                }
                catch
                {
                    // A failed GET, or a body that does not parse as a table, returns -1 before
                    // any database work.
                    return -1;
                }

                string vdid = string.Empty;
                string totalCode = string.Empty;
                DataSet dset = new DataSet("Transfer");
                // WHERE 1 = 0 matches no rows, so this load only brings the column layout of the
                // detail table into "Data".
                string selectQuery = "SELECT * FROM pr.dbo.PR_Totals_ACC_Detail WHERE 1 = 0";
                DbCommand dbCommandSelect = GARRERIAMain.DbMain.GetSqlStringCommand(selectQuery);
                GARRERIAMain.DbMain.LoadDataSet(dbCommandSelect, dset, "Data");
                DataTable detailTable = dset.Tables["Data"];
                DataColumn[] key = new DataColumn[2];
                key[0] = dset.Tables["Data"].Columns["Employee_Id"];
                key[1] = dset.Tables["Data"].Columns["PR_Totals_Code"];
                // Keys the "Data" table on Employee_Id and PR_Totals_Code before the per-row loads
                // below fill into it.
                detailTable.PrimaryKey = key;

                foreach (DataRow row in syncTable.Rows)
                {
                    vdid = row["vdid"].ToString();
                    totalCode = row["PR_Totals_Code"].ToString();
                    string[] whrSelect = new string[]
                    {
                        "SELECT * FROM pr.dbo.PR_Totals_ACC_Detail WHERE PR_Totals_Code = ",
                        GARRERIAMain.BuildParameterName("total_code"),
                        " AND vdid = ",
                        GARRERIAMain.BuildParameterName("vdid"),
                        " AND t8lk = ",
                        GARRERIAMain.BuildParameterName("day_start"),
                        " AND t12lk = ",
                        GARRERIAMain.BuildParameterName("day_end"),
                        " AND Payroll_Type = ",
                        GARRERIAMain.BuildParameterName("payroll_type")
                    };

                    selectQuery = string.Concat(whrSelect);

                    dbCommandSelect = GARRERIAMain.DbMain.GetSqlStringCommand(selectQuery);
                    GARRERIAMain.DbMain.AddInParameter(dbCommandSelect, "total_code", DbType.String, totalCode);
                    GARRERIAMain.DbMain.AddInParameter(dbCommandSelect, "vdid", DbType.String, vdid);
                    GARRERIAMain.DbMain.AddInParameter(dbCommandSelect, "day_start", DbType.DateTime, Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(dbCommandSelect, "day_end", DbType.DateTime, Day_End);
                    GARRERIAMain.DbMain.AddInParameter(dbCommandSelect, "payroll_type", DbType.String, Payroll_Type);

                    // A failed load for one sync row is ignored, and the loop goes on with the
                    // remaining rows.
                    try
                    {
                        GARRERIAMain.DbMain.LoadDataSet(dbCommandSelect, dset, "Data");
                    }
                    catch
                    { }
                }

                HttpClient postClient = new HttpClient();
                // The "data" entry is itself JSON text nested as a string value, and the dates are
                // sent as short date strings in the current culture.
                string postData = JsonConvert.SerializeObject(new Dictionary<string, string>
                {
                    { "shop_code", hrm_shop_code },
                    { "user_id", hrm_user_id },
                    { "day_start", Day_Start.ToShortDateString() },
                    { "day_end", Day_End.ToShortDateString() },
                    { "data", JsonConvert.SerializeObject(dset.Tables["Data"], Formatting.None) }
                });
                HttpContent content = new StringContent(postData, Encoding.UTF8, "application/json");
                // Both HTTP calls block on .Result; if the response body is not a JSON object,
                // parsing throws and the method returns -1.
                Dictionary<string, object> responseData = JsonConvert.DeserializeObject<Dictionary<string, object>>(postClient.PostAsync(apiUrl + "api/Synctransfer/sync_acc_data", content).Result.Content.ReadAsStringAsync().Result.ToString());

				return 0;
            }
            catch (GARRERIAException ex)
            {
                // Both catch branches report the exception through the background handler and
                // return -1.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return -1;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return -1;
            }
		}
    }
}
