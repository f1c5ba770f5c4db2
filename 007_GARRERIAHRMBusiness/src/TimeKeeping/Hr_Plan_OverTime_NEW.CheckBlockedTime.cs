/*
 * Checks employee dates in a DataTable against blocked time on the server. Rows that are not
 * deleted are bulk-copied into a staging table under one new session GUID, each with a line number
 * tied to its row's position. A stored procedure is then called with that GUID on the same
 * connection and returns the line numbers that are blocked. For each of them, the matching row
 * gets a message merged into a JSON error column, or, when no column is named, an exception is
 * thrown at the first hit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.JobOfferManagement; 
using System.Data.SqlTypes;
using Newtonsoft.Json;
using GARRERIA.Base;
using GARRERIA.Base.Web;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Plan_OverTime_New : GARRERIA.Base.Classes.ObjectBase
	{
		public void CheckBlockedTime(DataTable dt, string column = "")
		{
			DataTable dtblockedtime = new DataTable();
			var xxxx1 = dtblockedtime.Columns.Add("SESSION_ID", typeof(Guid));
			var xxxx2 = dtblockedtime.Columns.Add("LINE_NUM", typeof(int));
			var xxxx3 = dtblockedtime.Columns.Add("EMPLOYEE_ID", typeof(string));
			var xxxx4 = dtblockedtime.Columns.Add("BLOCKED_DATE", typeof(DateTime));

			// Line numbers start at 1, so LINE_NUM minus one is the row's index in dt.Rows.
			var line_num = 1;
			var session_key = Guid.NewGuid();
			foreach (DataRow oData in dt.Rows)
			{
				// Deleted rows are not staged, but they still use up a line number.
				if (oData.RowState != DataRowState.Deleted)
				{
					dtblockedtime.Rows.Add(
						 session_key
						 , line_num
						 , oData["EMPLOYEE_ID"].ToString()
						 , Convert.ToDateTime(oData["BLOCKED_DATE"])
						);
				}
				line_num += 1;
			}

			using (SqlConnection conn = new SqlConnection(GARRERIAMain.DbMain.GetConnectionString()))
			{
				conn.Open();
				using (SqlTransaction tran = conn.BeginTransaction())
				{
					try
					{
						using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.Default, tran))
						{
							bulkCopy.DestinationTableName = "TMP_BLOCKED_TIME";
							var c = bulkCopy.ColumnMappings.Add("SESSION_ID", "SESSION_ID");
							var c1 = bulkCopy.ColumnMappings.Add("LINE_NUM", "LINE_NUM");
							var c2 = bulkCopy.ColumnMappings.Add("EMPLOYEE_ID", "EMPLOYEE_ID");
							var c3 = bulkCopy.ColumnMappings.Add("BLOCKED_DATE", "BLOCKED_DATE");
							bulkCopy.WriteToServer(dtblockedtime);
						}
						// The staged rows are committed before the procedure runs, so it reads
						// them outside the transaction.
						tran.Commit();
					}
					catch (Exception ex)
					{
						tran.Rollback();
						throw ex;
					}
					
					var spName = "USP_SYSTEM_BLOCKED_TIME";
					using (var dbCmd = GARRERIAMain.DbMain.GetStoredProcCommand(spName))
					{
						GARRERIAMain.DbMain.AddInParameter(dbCmd, "SESSION_KEY", DbType.Guid, session_key);
						
						dbCmd.Connection = conn;
						using (var reader = dbCmd.ExecuteReader())
						{
							while (reader.Read())
							{
								var rowNumber = Convert.ToInt32(reader["LINE_NUM"]);
								// This index counts deleted rows too, matching the numbering
								// above.
								var dr = dt.Rows[rowNumber - 1];
								var JsonOld = string.Empty;

								if (!string.IsNullOrEmpty(column))
								{
									if (dr.Table.Columns.Contains(column))
									{
										if (dr[column] != DBNull.Value) 
										{
											JsonOld = dr[column].ToString();
										}
									}
								}

								// An empty column value deserializes to null, which is replaced by
								// an empty dictionary.
								var jsonSummary = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(JsonOld) ?? new Dictionary<string, List<string>>();
								
								GARRERIAException ex = new GARRERIAException(null, "NGÀY BỊ BLOCK BỞI QUÁ TRÌNH KHÁC", base.TableNameOrig, "EMPLOYEE_ID", rowNumber);

								// With no column named, the first blocked row ends the check by
								// throwing.
								if (!string.IsNullOrEmpty(column))
								{
									jsonSummary.TryAdd("EMPLOYEE_ID", new List<string>()).Add("NGÀY BỊ BLOCK BỞI QUÁ TRÌNH KHÁC");
								}
								else
								{
									throw ex;
								}

								// If the named column is absent from the table, the message is
								// built but not stored.
								if (!string.IsNullOrEmpty(column))
								{
									if (dr.Table.Columns.Contains(column))
									{
										if (jsonSummary.Count > 0)
										{
											dr[column] = JsonConvert.SerializeObject(jsonSummary);
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
