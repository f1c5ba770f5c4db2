/*
 * Saves edited work-time rows from DataTable back to the database table named by TableName. It
 * first runs through the modified rows and undoes the edit on any row whose fields all still match
 * its counterpart in c054437dbcf941561c09ac3317d27d58d. Then, unless Is_Total is set, it deletes
 * the database rows of the remaining modified and deleted rows and bulk-inserts the modified and
 * added rows. The delete and the insert share one transaction, and the DataSet accepts its changes
 * only after that transaction commits.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Time_Work_Tmp : ObjectBase
	{
		/// <summary>
		/// Sets num_modified to the count of modified rows that still differ after the comparison
		/// pass, then writes them. Any exception is rethrown to the caller.
		/// </summary>
		public override void UpdateData()
		{
			try
			{
				num_modified = 0;
				num_reject_change = 0;
				// The scan of c054437dbcf941561c09ac3317d27d58d only moves forward. A match is
				// found only if its rows come in the same EmployeeCheckSum order as the modified
				// rows of DataTable. For example, if rows A and B match indexes 0 and 3, start
				// becomes 1 after A and 4 after B, so indexes 1 and 2 are never checked again.
				var start = 0;
				foreach (DataRow _row_new in DataTable.Rows)
				{
					if (_row_new.RowState == DataRowState.Modified)
					{
						num_modified++;
						for (int i = start; i < c054437dbcf941561c09ac3317d27d58d.Rows.Count; i++)
						{
							DataRow _row_old = c054437dbcf941561c09ac3317d27d58d.Rows[i];
							// Rows are paired only by EmployeeCheckSum. The first pair found ends
							// the inner loop, whether or not the other fields match.
							if (_row_new[ColumnName.EmployeeCheckSum].ToString() == _row_old[ColumnName.EmployeeCheckSum].ToString())
							{
								// Convert.ToString turns DBNull into an empty string, so null and
								// empty text compare equal. Each decimal from the new row goes
								// through Functions.Round with cf8704336d15a45f7de7a603718d2001b
								// before it is compared with the old value, which is not rounded.
								if (Convert.ToDateTime(_row_new[ColumnName.WorkDate]) == Convert.ToDateTime(_row_old[ColumnName.WorkDate])
									&& Convert.ToDateTime(_row_new[ColumnName.InTime]) == Convert.ToDateTime(_row_old[ColumnName.InTime])
									&& Convert.ToDateTime(_row_new[ColumnName.OutTime]) == Convert.ToDateTime(_row_old[ColumnName.OutTime])
									&& Convert.ToDateTime(_row_new[ColumnName.OutTimeInDay]) == Convert.ToDateTime(_row_old[ColumnName.OutTimeInDay])
									&& Convert.ToString(_row_new[ColumnName.Note]) == Convert.ToString(_row_old[ColumnName.Note])
									&& Convert.ToString(_row_new["WorkingPlaceID"]) == Convert.ToString(_row_old["WorkingPlaceID"])
									&& Convert.ToString(_row_new["ShiftCode"]) == Convert.ToString(_row_old["ShiftCode"])
									&& Convert.ToString(_row_new["Departmentname"]) == Convert.ToString(_row_old["Departmentname"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new[ColumnName.TotalHour]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old[ColumnName.TotalHour])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Workingday"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Workingday"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["HourUnpaid"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["HourUnpaid"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["OtWeekday"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["OtWeekday"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["OtWeekend"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["OtWeekend"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["OtHoliday"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["OtHoliday"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot300WeekDay"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot300WeekDay"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot300WeekEnd"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot300WeekEnd"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot300Holiday"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot300Holiday"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot150WeekDay"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot150WeekDay"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot150WeekEnd"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot150WeekEnd"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot150Holiday"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot150Holiday"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot190WeekDay"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot190WeekDay"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot190WeekEnd"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot190WeekEnd"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot195WeekDay"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot195WeekDay"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot195WeekEnd"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot195WeekEnd"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot195Holiday"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot195Holiday"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot210WeekDay"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot210WeekDay"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot210WeekEnd"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot210WeekEnd"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["Ot210Holiday"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["Ot210Holiday"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["NightHour"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["NightHour"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["NightOtHour"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["NightOtHour"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["HourPaid"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["HourPaid"])
									&& GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal(_row_new["LateHourPenalty"]), cf8704336d15a45f7de7a603718d2001b) == Convert.ToDecimal(_row_old["LateHourPenalty"])
									&& Convert.ToString(_row_new["EmployeeID"]) == Convert.ToString(_row_old["EmployeeID"])
									&& Convert.ToInt32(_row_new["PositionID"]) == Convert.ToInt32(_row_old["PositionID"])
									&& Convert.ToString(_row_new["CardID"]) == Convert.ToString(_row_old["CardID"])
									&& Convert.ToString(_row_new["CardNumber"]) == Convert.ToString(_row_old["CardNumber"])
									&& Convert.ToInt32(_row_new["ShiftID"]) == Convert.ToInt32(_row_old["ShiftID"])
									&& Convert.ToInt32(_row_new["WorkSessionID"]) == Convert.ToInt32(_row_old["WorkSessionID"])
									&& Convert.ToInt32(_row_new["DepartmentID"]) == Convert.ToInt32(_row_old["DepartmentID"])
									&& Convert.ToInt32(_row_new["BranchID"]) == Convert.ToInt32(_row_old["BranchID"])
									&& Convert.ToInt16(_row_new["HolidayType"]) == Convert.ToInt16(_row_old["HolidayType"])
									&& Convert.ToInt16(_row_new["HCMReason"]) == Convert.ToInt16(_row_old["HCMReason"]))
								{
									// RejectChanges puts the row back to Unchanged. It then drops
									// out of the delete list and the insert copy below, so the
									// database never rewrites an edit that changed nothing.
									_row_new.RejectChanges();
									num_reject_change++;
								}
								start = i + 1;
								break;
							}
						}
					}
				}
				// When Is_Total is true, the method stops after the comparison pass. The rejected
				// rows stay reverted, but nothing is written.
				if (!Is_Total)
				{
					num_modified = num_modified - num_reject_change;
					EndEdit();
					CheckBusinessRules();
					string SQL = FTSSQLStringHelper.SqlText_Work_Time_Tmp(TableName);
					DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
					DataTable dt2 = base.GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.TableName);
					// Setting the primary key adds a unique constraint on EmployeeCheckSum. If two
					// rows with the same key are added to dt2, Rows.Add throws, and nothing has
					// been inserted at that point.
					dt2.PrimaryKey = new DataColumn[1] { dt2.Columns[ColumnName.EmployeeCheckSum] };
					string Check_Sum = string.Empty;
					foreach (DataRow dr in DataTable.Rows)
					{
						if (dr.RowState == DataRowState.Modified)
						{
							// The Original version is read because the current values of a deleted
							// row cannot be accessed. For a modified row, the original key is the
							// one that finds the row still stored in the database.
							Check_Sum = GARRERIAHelper.SetValueStringSQL(Check_Sum, dr[ColumnName.EmployeeCheckSum, DataRowVersion.Original].ToString(), ColumnName.CheckSum);
						}
						else if (dr.RowState == DataRowState.Deleted)
						{
							Check_Sum = GARRERIAHelper.SetValueStringSQL(Check_Sum, dr[ColumnName.EmployeeCheckSum, DataRowVersion.Original].ToString(), ColumnName.CheckSum);
						}
					}
					try
					{
						using (var conn = new SqlConnection(base.GARRERIAMain.DbMain.GetConnectionString()))
						{
							conn.Open();
							using (var transaction = conn.BeginTransaction())
							{
								try
								{
									// With no modified or deleted rows, the delete is skipped and
									// only added rows are inserted.
									if (Check_Sum != string.Empty)
									{
										// Rows are matched by applying dbo.fnc_CheckSum to
										// KeyColumnName and comparing the result with the keys
										// gathered in Check_Sum.
										SQL = @"DELETE  HRM.dbo." + this.TableName + " where dbo.fnc_CheckSum(" + FTSSQLStringHelper.SignSQLConvertColumn(this.KeyColumnName, string.Empty) + ") in (" + FTSSQLStringHelper.SignSQLParameterName(ColumnName.CheckSum) + ")";
										using (var dbcm = new SqlCommand(SQL, conn))
										{

											SqlParameter parameter = new SqlParameter();
											parameter.ParameterName = ColumnName.CheckSum;
											parameter.Value = Check_Sum;
											// The command has to join the transaction. Otherwise
											// it would run outside it, and a later rollback would
											// not restore the deleted rows.
											dbcm.Transaction = transaction;
											SqlParameter sqlParameter = dbcm.Parameters.Add(parameter);

											// A timeout of zero lets the delete run with no time
											// limit.
											dbcm.CommandTimeout = 0;
											int i = dbcm.ExecuteNonQuery();
										}
									}
									// A modified row is saved by deleting it and inserting it
									// again, while deleted rows are only removed. Values are
									// copied by dt2's column names, so DataTable must contain
									// every column that dt2 has.
									foreach (DataRow dr1 in this.DataTable.Rows)
									{
										if (dr1.RowState == DataRowState.Modified || dr1.RowState == DataRowState.Added)
										{
											DataRow row = dt2.NewRow();
											foreach (DataColumn dc in dt2.Columns)
											{
												row[dc.ColumnName] = dr1[dc.ColumnName];
											}
											dt2.Rows.Add(row);
										}
									}
									// KeepIdentity writes the identity values from dt2 unchanged.
									// The bulk copy runs in the same transaction, so a failed
									// insert also undoes the delete.
									using (var bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.KeepIdentity, transaction))
									{
										bulkCopy.DestinationTableName = this.TableName;
										bulkCopy.WriteToServer(dt2);
									}
									transaction.Commit();
									// The changes are accepted only after the commit. If the save
									// fails, the rows keep their Modified, Added or Deleted state.
									base.DataSet.AcceptChanges();
								}
								catch (Exception ex)
								{
									// The rollback restores the rows deleted above before the
									// exception is passed on.
									transaction.Rollback();
									throw ex;
								}
							}
						}
					}
					catch (Exception ex)
					{
						throw ex;
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
