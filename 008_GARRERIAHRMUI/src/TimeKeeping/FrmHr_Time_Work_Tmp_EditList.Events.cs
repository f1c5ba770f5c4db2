/*
 * Runs the context-menu commands of a timekeeping grid from a single handler. It reads the focused
 * row's key fields, then branches on the clicked menu item's name. Some branches open related
 * dialogs for compensation, leave, check-in/out, shift plans, shift details or setup lists. Others
 * change the selected rows directly. Most branches that change data then recalculate the affected
 * rows with mHr_Time_Work.GetAllDataLogTimeAndCalculate and report problems in message boxes. The
 * focused row handle is captured at the start and put back after dialogs. A GARRERIAException that
 * reaches the outer catch is swallowed silently; other exception types are not caught there.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI;
using GARRERIA.HRMUI.HR;

using System.Data;
using System.Linq;
namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Time_Work_Tmp_EditList : FrmDataEditList
	{
		#region Events
		/// <summary>
		/// The sender is cast to ToolStripMenuItem, and its Name selects the branch. If the sender
		/// is any other type, the cast throws InvalidCastException, which the outer catch does not
		/// handle.
		/// </summary>
		private void HandleRowAction(object sender, EventArgs e)
		{
			try
			{
				String fmCode = "";
				String employee_ID = "";
				Int32 workRolID = 0;
				String employee_Name = "";
				String shift_ID = "";
				String workday_ID = "";
				String work_code = "";
				DateTime focusedDay = System.DateTime.Today;
				Boolean hasCalcualteAndLog = false;
				// The current column name is used twice: for the editability check below, and in
				// the bulk-edit branch as the cell every selected row gets written to.
				string col = this.grid.CurrentColumnName;

				bool isEdit = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).Columns[col].OptionsColumn.AllowEdit;
				// The handle is saved before any dialog opens, so branches can refocus the same
				// grid row once the dialog closes.
				int focusrow = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle;

				// Fields are read only for a real data row (handle of zero or more). Otherwise
				// fmCode stays empty and the guard below ends the handler.
				if (((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle >= 0)
				{
					// The focused day is read from the column named Byshift_column_prefix followed
					// by 24.
					focusedDay = Convert.ToDateTime(((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.Byshift_column_prefix + 24));

					// DBNull cells turn into empty strings through ToString. The emptiness checks
					// on work_code, workday_ID and shift_ID in later branches depend on this.
					work_code = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.WORK_CODE_COLUMN).ToString();
					workday_ID = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.WorkDay_ID_COLUMN).ToString();
					shift_ID = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.SHIF_ID_COLUMN).ToString();

					workRolID = Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.WORKROL_OPTION_COLUMN));
					fmCode = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.ID_COLUMN).ToString();
					employee_Name = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.EMPLOYEE_NAME_COLUMN).ToString();
					employee_ID = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.EMPLOYEE_ID_COLUMN).ToString();
				}
				// An empty ID ends the handler before any branch runs. This covers both an
				// unfocused grid and a row with no ID.
				if (Global.IsNullOrEmpty(fmCode)) return;
				switch (((ToolStripMenuItem)sender).Name)
				{
					// The compensation-day editor opens only if the row has at least one of work
					// code, workday ID or shift ID. Its range is the whole year of dayStart (1
					// January to 31 December), plus dayEnd, and it starts with a new row.
					case mBtnThemBoOT:
						if (work_code != string.Empty || workday_ID != string.Empty || shift_ID != string.Empty)
						{
							FrmHr_Compensation_Day_EditList f = new FrmHr_Compensation_Day_EditList(this.GARRERIAMain, fmCode,
						this.dayEnd, new DateTime(this.dayStart.Year, 1, 1), new DateTime(this.dayStart.Year, 12, 31))
							{ mEmployee_Name = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue(mHr_Time_Work.EMPLOYEE_NAME_COLUMN).ToString() };
							f.New_Row();
							f.Owner = FrmMain.Instance;
							if (f.ShowDialog() != DialogResult.OK) return;
						}
						break;
					// The leave form opens with the focused day as both start and end. The row is
					// refocused only when the dialog returns OK.
					case mBtnThemDonXinPhep:
						if (Global.IsNullOrEmpty(fmCode)) return;
						DialogResult result = new FrmHr_Employee_Leave_New_By_Employee(this.GARRERIAMain, focusedDay, focusedDay, fmCode)
						{ MdiParent = FrmMain.Instance }.ShowDialog();
						if (result != DialogResult.OK) return;
							((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle = focusrow;
						break;
					case mBtnSuaDonXinPhep:
						 // The dialog result is ignored here. Leave data is refreshed and the
						 // focused row recalculated whether or not the user confirmed.
						 result = new FrmHr_Employee_Leave_New_By_Employee(this.GARRERIAMain, this.dayStart, this.dayEnd, fmCode, employee_Name)
						{ MdiParent = FrmMain.Instance }.ShowDialog();
						mHr_Time_Work.Refresh_Leave();
						((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle = focusrow;
							try
							{
								DataRow row = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedDataRow();
							mHr_Time_Work.Refresh_Leave();
							string error = string.Empty;
								// The calculation counts as failed if it returns false or puts
								// text in error by ref. Both cases show the localized calculation
								// error followed by that text.
								hasCalcualteAndLog = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, Is_Lock, row, ref error);
								if (!hasCalcualteAndLog || !string.IsNullOrEmpty(error))
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError), error));

						}
						catch
							{
							GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError));
						}
						break;
					case mBtnXoaDonXinPhep:
						// Deletes leave for every selected row in one request, then recalculates
						// each of those rows.
						if (((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle >= 0)
						{
							string ids = string.Empty;
							string work_codes = string.Empty;
							int[] selectedRow = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetSelectedRows();
							if (Global.IsNotZero(selectedRow.Length))
							{
								// Builds a quoted list of row IDs. Every element except the last
								// gets a trailing comma. The last element is appended without
								// checking its handle sign; negative handles elsewhere in the list
								// are skipped.
								for (int i = 0; i < ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).SelectedRowsCount; i++)
								{
									if (i == selectedRow.Length - 1) // last one
									{
										work_codes = string.Concat(work_codes, "'", Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetRowCellValue(selectedRow[i], mHr_Time_Work.ID_COLUMN)), "'");
									}
									else if (selectedRow[i] >= 0)
									{
										work_codes = string.Concat(work_codes, "'", Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetRowCellValue(selectedRow[i], mHr_Time_Work.ID_COLUMN)), "',");
									}
								}

								// Wraps the list into the request text. For selected IDs A and B
								// it becomes {task_logtimes:['A','B'];date_log:'…'}, where the
								// date is dayStart in yyyy/MM/dd form.
								string[] tmp = { "{task_logtimes:[", work_codes, "];date_log:'", this.dayStart.ToString("yyyy/MM/dd"), "'}" };
								work_codes = String.Concat(tmp);
						try
								{
 									// Leave data is refreshed, and rows recalculated, only when
 									// the deletion reports success.
 									if (mHr_Time_Work.Delete_Leave_Reason(work_codes))
									{
										mHr_Time_Work.Refresh_Leave();
										for (int i = 0; i < ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).SelectedRowsCount; i++)
										{
											if (selectedRow[i] >= 0)
											{
												try
												{
													DataRow row = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetDataRow(selectedRow[i]);
													
													// ids is reset for each row and receives that row's
													// error text by ref. On an exception, the message
													// shows that text and the row's ID, focus moves to
													// the failing row, and the loop stops.
													ids = string.Empty;
													hasCalcualteAndLog = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, Is_Lock, row, ref ids);
												}
												catch
												{
													string[] msgArr = new string[] { GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError), " ", ids, ": ", Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetRowCellValue(selectedRow[i], mHr_Time_Work.ID_COLUMN)) };
													GARRERIAMessageBox.ShowErrorMessage(string.Concat(msgArr));
													((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle = selectedRow[i];
													break;
												}
											}
										}
										// The flag and ids keep only the last processed row's
										// outcome. The success message therefore reflects that
										// final calculation, not every row.
										if (hasCalcualteAndLog && string.IsNullOrEmpty(ids))
											GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(FormMsgID.PersonnelHasDataWasSuccess));
									}
								}
								catch (GARRERIA.Base.Systems.GARRERIAException x)
								{
									// A GARRERIAException raised by the delete path is shown with
									// its ExceptionID instead of reaching the silent outer catch.
									GARRERIAMessageBox.ShowErrorMessage(string.Concat(x.ExceptionID, " ", x.Message));
								}
							}
						}
						break;
					case mBtnThemDuLieu:
					// Recalculation is refused when Check_LockData reports the period starting at
					// dayStart as locked. The user sees a message and nothing is recalculated.
					if (mHr_Time_Work.Check_LockData(this.dayStart))
					{
						GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(FormMsgID.AccessDatabaseError));
						return;
					}
					((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle = focusrow;
							try
							{
								DataRow row = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedDataRow();
								string error = string.Empty;
								hasCalcualteAndLog = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, Is_Lock, row, ref error);
								if (!hasCalcualteAndLog || !string.IsNullOrEmpty(error))
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError), error));

						}
						catch
							{
							GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError));
						}
						break;
					case mBtnThemCaVaoRa:
						// Like mBtnSua below, this requires at least one of work code, workday ID
						// or shift ID, and a positive work-role value.
						if (work_code == string.Empty && workday_ID == string.Empty && shift_ID == string.Empty)
						{ return; }
						if (workRolID <= 0)
						{ return; }
						// The check-in/out list gets a three-day window around the focused day.
						// For a focused day of the 10th, the window runs from the 9th to the 11th.
						DateTime focusedDayStart = focusedDay.AddDays(-1);
						DateTime focusedDayEnd = focusedDay.AddDays(1);
						DialogResult re = new FrmDm_Time_CheckInOut_List(this.GARRERIAMain, workRolID.ToString(), employee_ID, focusedDayStart, focusedDayEnd, focusedDay)
						{ Owner = FrmMain.Instance }.ShowDialog();
						if (re != DialogResult.OK) return;
							((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle = focusrow;
						break;
					case mBtbEditShowTime:
						if (Global.IsNullOrEmpty(fmCode))
						{ return; }
						// The shift-plan editor covers the calendar month of dayStart and works on
						// the grid's own DataTable.
						FrmHr_Shift_Plan_With_Day fwm = new FrmHr_Shift_Plan_With_Day(this.GARRERIAMain,
							GARRERIA.Base.Utilities.Functions.DayStartOfMonth(this.dayStart.Month, dayStart.Year), GARRERIA.Base.Utilities.Functions.DayEndOfMonth(this.dayStart.Month, dayStart.Year), focusedDay,
							mHr_Time_Work.DataTable,
						fmCode, false);
						string text1 = fwm.Text;
						// In the format string, ")" is a literal character, so the title becomes
						// "Title(dd/MM/yyyy)". The original title is restored only after an OK
						// result.
						fwm.Text = string.Concat(text1, "(", focusedDay.ToString("dd/MM/yyyy)"));
						if (fwm.ShowDialog() != DialogResult.OK) { return; }
						fwm.Text = text1;
						if (fwm.list_em_edit.Trim().Length > 0)
						{
							// list_em_edit holds '_'-separated key:value pairs. For "7:E01_9:E02",
							// the row with primary key (focusedDay, "7") gets employee ID E01 and
							// is recalculated, then key "9" is handled the same way.
							string[] s = fwm.list_em_edit.Split(new char[] { '_' });
							foreach (string em_id in s)
							{
								try
								{
									string[] _s = em_id.Split(new char[] { ':' });
									// Rows.Find needs the table's primary key to be these two
									// columns in this order. If no row matches, drt is null, the
									// next line throws, and the catch reports an error before
									// moving to the next pair.
									DataRow drt = mHr_Time_Work.DataTable.Rows.Find(new object[] { focusedDay, _s[0] });
									drt[mHr_Time_Work.EMPLOYEE_ID_COLUMN] = _s[1];
									drt.EndEdit();
									String error = string.Empty;
									hasCalcualteAndLog = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, Is_Lock, drt, ref error);
									if (!hasCalcualteAndLog || !string.IsNullOrEmpty(error))
										GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError), error));
								}
								catch
								{
									GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError));
								}
							}
						}
						((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle = focusrow;
						break;
					case mBtnSua:
						if (work_code == string.Empty && workday_ID == string.Empty && shift_ID == string.Empty)
						{ return; }
						if (workRolID <= 0)
						{ return; }
						DateTime focusedOT = focusedDay;
						// Uses the workday of the first DEPARTMENT_TABLE row that belongs to the
						// focused employee. If no row matches, the focused day is used.
						foreach (DataRow r in mHr_Time_Work.DataSet.Tables[DEPARTMENT_TABLE].Rows)
						{
							if (Global.AreEqual(r[mHr_Time_Work.EMPLOYEE_ID_COLUMN].ToString(), employee_ID))
							{
								focusedOT = Convert.ToDateTime(r[mHr_Time_Work.WORKDAY_COLUMN]);
								break;
							}
						}
						DialogResult OtBoSua = new FrmHr_Shift_V2_EditDetail(this.GARRERIAMain, (FrmDataList)null, true, true, employee_ID, focusedOT, "")
						{ Owner = FrmMain.Instance }.ShowDialog();
						if (OtBoSua != DialogResult.OK) return;
							((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle = focusrow;
						break;
					case mBtnTimeTinhCong:
						// This branch and the next only open setup lists. Nothing is refreshed or
						// recalculated after they close.
						new FrmHr_Frames_Time_Work_EditList(this.GARRERIAMain)
						{ Owner = FrmMain.Instance }.ShowDialog();
						break;
					case mBtnTinhCongNghiRule:
						new GARRERIA.HRMUI.PR.FrmHr_Time_Work_Round_Rule_EditList(this.GARRERIAMain)
						{ Owner = FrmMain.Instance }.ShowDialog();
						break;
					case mBtnSuaDuLieu:
						// Bulk editing runs only when the data is not locked and a data row is
						// focused. Negative (non-data) handles among the selected rows are left
						// out.
						if (!mHr_Time_Work.Is_lock)
						{
							if (((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).FocusedRowHandle >= 0)
							{
								int[] selectedRow = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetSelectedRows();
								if (Global.IsNotZero(selectedRow.Length))
								{
									System.Collections.ArrayList selectedDataRows = new System.Collections.ArrayList();
									for (int i = 0; i < ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).SelectedRowsCount; i++)
									{
										if (selectedRow[i] >= 0)
										{
											int r = selectedDataRows.Add(((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetDataRow(selectedRow[i]));
										}
									}
									// Four time-check columns take a time plus an optional random
									// spread through their own dialog. Any other editable column
									// receives one identical value. A column that cannot be edited
									// only shows an error.
									if (Global.AreEqual(col, mHr_Time_Work.Head_Flatform_Column) || Global.AreEqual(col, mHr_Time_Work.Pregnant_shift_Column) || Global.AreEqual(col, mHr_Time_Work.Rice_shift_Column) || Global.AreEqual(col, mHr_Time_Work.Child_shift_Column))
									{ 
										GARRERIA.ShareUI.HRM.FrmAdd_Value_TimeCheck fc = new GARRERIA.ShareUI.HRM.FrmAdd_Value_TimeCheck(this.GARRERIAMain);
										DialogResult r = fc.ShowDialog();

										if (fc.DialogResult != DialogResult.OK) return;
										string dr_error = string.Empty;
										try
										{
											DateTime timeCheckAdd = Convert.ToDateTime(fc.value_time);
											string value_text = fc.value_text;
											Int32 numTimeAdd = fc.num_add;
											Int32 numTimeSub = fc.num_sub;
											// Delete mode resets the cell to dayStart. It writes
											// only when the value differs, so rows that already
											// hold dayStart are not modified.
											if (fc.isDeleteTime)
											{
												for (int i = 0; i < selectedDataRows.Count; i++)
												{
													DataRow row = (DataRow)selectedDataRows[i];
													if (this.dayStart.CompareTo(Convert.ToDateTime(row[col])) != 0) row[col] = this.dayStart;
												}
											}
											else
											{
												Random xx = new Random();
												string id = string.Empty;
												Int32 em_id = 0;
												for (int i = 0; i < selectedDataRows.Count; i++)
												{
													DataRow row = (DataRow)selectedDataRows[i];
													if (row[mHr_Time_Work.EMPLOYEE_ID_COLUMN] != null && row[mHr_Time_Work.EMPLOYEE_ID_COLUMN].ToString().Length > 0)
													{
														em_id = Convert.ToInt32(row[mHr_Time_Work.WORKROL_OPTION_COLUMN]);
														// The base date is looked up again only when the
														// employee ID changes from the previous row.
														// Consecutive selected rows for the same employee
														// reuse it.
														if (id != row[mHr_Time_Work.EMPLOYEE_ID_COLUMN].ToString())
														{
															id = row[mHr_Time_Work.EMPLOYEE_ID_COLUMN].ToString();

															// The lookup column is the grid column name with
															// HR_TIME_SHIF_PREFIX removed, read from that
															// employee's shift row in DEPARTMENT_TABLE.
															DateTime x = Convert.ToDateTime(Hr_Shift_V2.GetShiftRow_3(mHr_Time_Work.DataSet.Tables[DEPARTMENT_TABLE], id)[col.Replace(HR_TIME_SHIF_PREFIX, "")]);

															// Combines the employee's date with the dialog's
															// hour and minute, and sets seconds to zero.
															timeCheckAdd = new DateTime(x.Year, x.Month, x.Day, timeCheckAdd.Hour, timeCheckAdd.Minute, 0);
														}
														// Random.Next excludes its upper bound. With num_sub
														// 5 and num_add 10, the offset is between -5 and 9
														// minutes. If -num_sub is greater than num_add, Next
														// throws and the catch below reports it.
														int timeAdd = xx.Next(0 - numTimeSub, numTimeAdd);
														
														DateTime aTime = timeCheckAdd.AddMinutes(timeAdd);
														if (aTime.CompareTo(Convert.ToDateTime(row[col])) != 0) row[col] = aTime;
													}
												}
											}
											// After editing, every selected row is recalculated.
											// Each row's error text goes on its own line, and a
											// single summary message is shown at the end.
											for (int i = 0; i < selectedDataRows.Count; i++)
											{
												DataRow row = (DataRow)selectedDataRows[i];
												string ch_error = string.Empty;
												hasCalcualteAndLog = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, Is_Lock, row, ref ch_error);
												if (!string.IsNullOrEmpty(ch_error)) dr_error += string.Concat("\n", ch_error);
											}
											if (dr_error.Length > 0) GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError), dr_error));
											else GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(FormMsgID.PersonnelHasDataWasSuccess));
										}
										catch (Exception ex)
										{
											GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.MsgManager.Localize(FormMsgID.CommonCalculateError), ex.Message, dr_error));
										}
									}else if (isEdit)
									{
										DevExpress.XtraGrid.Columns.GridColumn gc = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).Columns[col];
										GARRERIA.ShareUI.HRM.FrmAdd_Value_Column fc = new GARRERIA.ShareUI.HRM.FrmAdd_Value_Column(this.GARRERIAMain, gc);
										DialogResult r = fc.ShowDialog();
										if (fc.DialogResult == DialogResult.OK)
										{
											try
											{
												((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).BeginUpdate();
												for (int i = 0; i < selectedDataRows.Count; i++)
												{
													DataRow row = (DataRow)selectedDataRows[i];
													row[col] = fc.value;
												}
											}
											finally
											{
												((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).EndUpdate();
											}
										}
									}
									else
									{
										GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString(Global.ncEditColumnDisableMsg , Global.ncEditColumnDisableMsg2));
									}
								}
							}
						}

						
						break;
				}
			}
			catch (GARRERIA.Base.Systems.GARRERIAException)
			{
			}
		}
		#endregion
	}
}
