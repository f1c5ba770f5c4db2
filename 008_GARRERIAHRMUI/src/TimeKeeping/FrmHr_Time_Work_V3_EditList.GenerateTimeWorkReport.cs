/*
 * Recalculates time-keeping data from log times and saves it, following the choices made in a
 * FrmTypeData dialog. In the single-period path, the form's mHr_Time_Work is calculated for all
 * rows, the grid's visible rows or its focused row. It is then saved, and when asked, SQL scripts
 * run and a second save follows. In the by-month path, a separate Hr_Time_Work_V3 instance walks
 * each day of the chosen range, loading, calculating and saving one day at a time, after which the
 * form reloads mHr_Time_Work for the day picked in dayCombo. Is_diff_row is switched on around
 * most loads and saves and switched back off right after, and the elapsed time is reported on
 * success.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;

using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using System.Linq;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Nothing starts when the loaded item is locked, and a No answer to the recalculation
        /// prompt also ends the method with nothing changed.
        /// </summary>
        private void GenerateTimeWorkReport(object sender, EventArgs args)
		{
			if (this.mHr_Time_Work.Is_lock)
			{
				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Mục này đã bị khóa, không thể chỉnh sửa và tính toán lại", "This item is locked, it cannot be edited or recalculated"));
				return;
			}
			GARRERIA.Base.Systems.ReportPeriod selectedPeriod = (GARRERIA.Base.Systems.ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
			// The dialog opens with the period selected in periodCombo and with highlightDate as
			// both its dates; its flags IsGetDataByMonth, GetAll, GetOrganization, GetEmployee,
			// IsRunSQL and IsCal_InOut_Show choose every branch below.
			FrmTypeData frmTypeData = new FrmTypeData(base.GARRERIAMain, selectedPeriod, this.highlightDate, this.highlightDate, false, false);
			// Timing starts before the dialog opens and is restarted only by a Yes to the prompt
			// below or by the by-month path, so in the single-period path without the prompt the
			// reported time includes the time the dialog stayed open.
			DateTime startTime = DateTime.Now;
			if (frmTypeData.ShowDialog() == DialogResult.OK)
			{
				// The confirmation is asked only when IsCal_InOut_Show is set; the same flag is
				// passed to every GetAllDataLogTimeAndCalculate call.
				if (frmTypeData.IsCal_InOut_Show)
				{
					if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Tính toán lại dữ liệu?", "Recalculate data?")) == DialogResult.Yes)
					{
						startTime = DateTime.Now;
					}
					else
					{
						return;
					}
				}
				WaitDialogForm waitDialogForm = null;
				try
				{
					waitDialogForm = new WaitDialogForm("", base.GARRERIAMain.ResourceManager.GetLocalizedText("Đang đọc dữ liệu", "Loading..."), new Size(400, 50));
					bool success = false;
					string errorMessage = string.Empty;
					string idList = string.Empty;
					// The single-period path works on mHr_Time_Work itself, which holds the period
					// the form already shows.
					if (!frmTypeData.IsGetDataByMonth)
					{
						// The whole period is reloaded before calculating, and a null row stands
						// for every row; idList stays empty, so a later SQL run gets no Id_nh
						// list.
						if (frmTypeData.GetAll)
						{
							waitDialogForm.SetCaption(string.Concat(base.GARRERIAMain.ResourceManager.GetLocalizedText("Đang tính ", "Calculating "), "", this.mHr_Time_Work.Day_Start.ToShortDateString()));
							this.mHr_Time_Work.Is_diff_row = true;
							this.mHr_Time_Work.LoadData();
							this.mHr_Time_Work.Is_diff_row = false;
							success = this.mHr_Time_Work.GetAllDataLogTimeAndCalculate(frmTypeData.IsCal_InOut_Show, null, ref errorMessage);
							idList = "";
							if (errorMessage != string.Empty)
							{
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
							}
						}
						else if (frmTypeData.GetOrganization)
						{
							try
							{
								int rowIndex = 0;
								// RowCount counts only the rows the grid view currently shows, so
								// filtered-out rows are skipped and the order follows the view's
								// sort; success ends up holding only the last row's result.
								while (rowIndex < this.grid.ViewGrid.RowCount)
								{
									DataRow gridRow = this.grid.ViewGrid.GetDataRow(rowIndex);
									errorMessage = string.Empty;
									success = this.mHr_Time_Work.GetAllDataLogTimeAndCalculate(frmTypeData.IsCal_InOut_Show, gridRow, ref errorMessage);
									// Each Id_nh is added with a leading pipe, so rows 5, 7 and 9
									// give "|5|7|9", the list later passed to Run_SQL_Scripts.
									idList = string.Concat(idList, "|", gridRow["Id_nh"].ToString());
									if (errorMessage != string.Empty)
									{
										GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
									}
									rowIndex++;
								}
							}
							catch (Exception organizationException)
							{
								// An exception inside the loop is reported to the user and
								// stops the save.
								success = false;
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(organizationException.Message);
							}
						}
						else if (frmTypeData.GetEmployee)
						{
							try
							{
								DataRow focusedDataRow = this.grid.ViewGrid.GetFocusedDataRow();
								success = 
									this.mHr_Time_Work.GetAllDataLogTimeAndCalculate(frmTypeData.IsCal_InOut_Show, focusedDataRow, ref errorMessage);
								idList = string.Concat(idList, "|", focusedDataRow["Id_nh"].ToString());
								if (errorMessage != string.Empty)
								{
									GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
								}
							}
							catch (Exception employeeException)
							{
								// Likewise reached when no row is focused (focusedDataRow is
								// null); nothing is saved.
								success = false;
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(employeeException.Message);
							}
						}
						// A false success skips the save entirely, including the case where the
						// dialog set none of the three scope flags.
						if (success)
						{
							waitDialogForm.SetCaption(base.GARRERIAMain.ResourceManager.GetLocalizedText("Đang cập nhật ", "Updating..."));
							this.mHr_Time_Work.Is_diff_row = true;
							// The first save stores the calculated values; Run_SQL_Scripts is
							// called only after it, and a second save follows only when the
							// scripts succeed, otherwise their message is shown and the first save
							// stands.
							this.mHr_Time_Work.UpdateData();
							this.mHr_Time_Work.Is_diff_row = false;
							if (frmTypeData.IsRunSQL)
							{
								success = this.mHr_Time_Work.Run_SQL_Scripts(idList.Trim(), ref errorMessage);
								if (success)
								{
									this.mHr_Time_Work.Is_diff_row = true;
									this.mHr_Time_Work.UpdateData();
									this.mHr_Time_Work.Is_diff_row = false;
								}
								else
								{
									GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
								}
							}
							waitDialogForm.Hide();
							Cursor = Cursors.Default;
							// Only the Hours, Minutes and Seconds parts are shown, so whole days
							// are dropped; 1 h 2 min 5 s reads as "1 ''(2 '', 5 ''".
							TimeSpan timeSpan = DateTime.Now.Subtract(startTime);
							string[] texts = new string[8];
							texts[0] = base.GARRERIAMain.ResourceManager.GetLocalizedText("Tổng thời gian trích xuất : ", "Total time to extract: ");
							texts[1] = "";
							texts[2] = timeSpan.Hours.ToString();
							texts[3] = " ''(";
							texts[4] = timeSpan.Minutes.ToString();
							texts[5] = " '', ";
							texts[6] = timeSpan.Seconds.ToString();
							texts[7] = " ''";
							GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(string.Concat(texts));
						}
						else
						{
							waitDialogForm.Hide();
							Cursor = Cursors.Default;
							// Is_lock is read again here; when it is false, the user is told to
							// choose data instead.
							if (this.mHr_Time_Work.Is_lock)
							{
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Mục này đã bị khóa, không thể chỉnh sửa và tính toán lại", "This item is locked, it cannot be edited or recalculated"));
							}
							else
							{
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Hãy chọn ngày muốn tính toán", "Please choose all data"));
							}
						}
					}
					else
					{
						try
						{
							startTime = DateTime.Now;
							Cursor = Cursors.WaitCursor;
							GARRERIA.Base.Systems.ReportPeriod selectedReportPeriod = (GARRERIA.Base.Systems.ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
							// range.Days counts whole days and the loop includes both ends: a
							// Start_day on the 1st and an End_day on the 3rd give Days = 2 and
							// indexes 0, 1 and 2, three days; an End_day before Start_day gives a
							// negative count and no day is run.
							TimeSpan range = frmTypeData.End_day.Subtract(frmTypeData.Start_day);
							startTime = DateTime.Now;
							DateTime currentDate = DateTime.Today;
							TimeSpan elapsed = new TimeSpan();
							// One separate instance is reused for every day, so mHr_Time_Work
							// stays as it was until the reload after the loop.
							GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V3 dayTimeWork = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V3(base.GARRERIAMain, true);
							int lastMonth = 0;
							int dayIndex = 0;
							while (dayIndex <= range.Days)
							{
								currentDate = frmTypeData.Start_day.AddDays((double)dayIndex);
								elapsed = DateTime.Now.Subtract(startTime);
								waitDialogForm.SetCaption(string.Concat(new string[]
								{
									base.GARRERIAMain.ResourceManager.GetLocalizedText("Đang tính ", "Calculating "),
									 "",
									currentDate.ToShortDateString(),
									"",
									elapsed.Hours.ToString(),
									" '', ",
									elapsed.Minutes.ToString(),
									" '', ",
									elapsed.Seconds.ToString(),
									" ''"
								}));
								// Each pass narrows the instance to a single day and clears its
								// error before loading.
								dayTimeWork.Day_Start = currentDate;
								dayTimeWork.Day_End = currentDate;
								dayTimeWork.error = "";
								dayTimeWork.Is_diff_row = true;
								// lastMonth starts at 0, so the first day always sets
								// ReloadShift_oneMonth; after that it is set only when the month
								// number differs from the previous day's, so a range from 30 Jan
								// to 2 Feb sets it on 30 Jan and 1 Feb.
								if (lastMonth != currentDate.Month)
								{
									lastMonth = currentDate.Month;
									dayTimeWork.ReloadShift_oneMonth = true;
								}
								else
								{
									dayTimeWork.ReloadShift_oneMonth = false;
								}
								dayTimeWork.LoadData();
								dayTimeWork.Is_diff_row = false;
								errorMessage = string.Empty;
								// idList is rebuilt for each day, so each SQL run sees only that
								// day's employees.
								idList = string.Empty;
								if (frmTypeData.GetAll)
								{
									// In the GetAll case, an error message or a failed SQL run
									// stops the whole range with break, and days already saved
									// stay saved.
									if (dayTimeWork.GetAllDataLogTimeAndCalculate(frmTypeData.IsCal_InOut_Show, null, ref errorMessage))
									{
										dayTimeWork.Is_diff_row = true;
										dayTimeWork.UpdateData();
										dayTimeWork.Is_diff_row = false;
										if (frmTypeData.IsRunSQL)
										{
											// With GetAll, the scripts receive an empty id list.
											success = dayTimeWork.Run_SQL_Scripts(string.Empty, ref errorMessage);
											if (success)
											{
												dayTimeWork.Is_diff_row = true;
												dayTimeWork.UpdateData();
												dayTimeWork.Is_diff_row = false;
											}
											else
											{
												GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
												break;
											}
										}
									}
									if (errorMessage != string.Empty)
									{
										GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
										break;
									}
								}
								else if (frmTypeData.GetOrganization)
								{
									bool organizationFound = false;
									string previousId = string.Empty;
									// Rows are walked in DataTable order; previousId skips only a
									// row whose Id_nh equals the one just before it, and a row is
									// calculated only when InList accepts its Id_org against the
									// form's searchText.
									foreach (object rowItem in dayTimeWork.DataTable.Rows)
									{
										DataRow organizationRow = (DataRow)rowItem;
										if (organizationRow.RowState != DataRowState.Deleted)
										{
											string employeeId = organizationRow["Id_nh"].ToString();
											if (employeeId != null && employeeId != previousId)
											{
												previousId = employeeId;
												string organizationId = organizationRow["Id_org"].ToString();
												if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(this.searchText, organizationId))
												{
													organizationFound = true;
													errorMessage = string.Empty;
													success = dayTimeWork.GetAllDataLogTimeAndCalculate(frmTypeData.IsCal_InOut_Show, organizationRow, ref errorMessage);
													idList = string.Concat(idList, "|", organizationRow["Id_nh"].ToString());
													if (errorMessage != string.Empty)
													{
														GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
													}
												}
											}
										}
									}
									// The day is saved only when at least one row matched and the
									// last calculated row succeeded; an earlier row's error is
									// shown but does not block the save.
									if (organizationFound && success)
									{
										dayTimeWork.Is_diff_row = true;
										dayTimeWork.UpdateData();
										dayTimeWork.Is_diff_row = false;
										if (frmTypeData.IsRunSQL)
										{
											success = dayTimeWork.Run_SQL_Scripts(idList.Trim(), ref errorMessage);
											if (success)
											{
												dayTimeWork.Is_diff_row = true;
												dayTimeWork.UpdateData();
												dayTimeWork.Is_diff_row = false;
											}
											else
											{
												GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
												break;
											}
										}
									}
								}
								else if (frmTypeData.GetEmployee)
								{
									bool employeeFound = false;
									foreach (object rowItem in dayTimeWork.DataTable.Rows)
									{
										DataRow employeeRow = (DataRow)rowItem;
										// Rows are matched against the Id_nh of the grid's focused
										// row, read again for every row.
										if (employeeRow.RowState != DataRowState.Deleted && employeeRow["Id_nh"].ToString() == Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("Id_nh")))
										{
											employeeFound = true;
											errorMessage = string.Empty;
											success = dayTimeWork.GetAllDataLogTimeAndCalculate(frmTypeData.IsCal_InOut_Show, employeeRow, ref errorMessage);
											idList = string.Concat(idList, "|", employeeRow["Id_nh"].ToString());
											if (errorMessage != string.Empty)
											{
												GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
											}
										}
									}
									if (employeeFound && success)
									{
										// Unlike the GetAll and organization branches, these saves
										// run with Is_diff_row left false.
										dayTimeWork.UpdateData();
										if (frmTypeData.IsRunSQL)
										{
											success = dayTimeWork.Run_SQL_Scripts(idList.Trim(), ref errorMessage);
											if (success)
											{
												dayTimeWork.UpdateData();
											}
											else
											{
												GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);
												break;
											}
										}
									}
								}
								dayIndex++;
							}
							Cursor = Cursors.Default;
							// success is set true after the loop even when a break ended it, so
							// the timing message and reload still run; only a GARRERIAException
							// makes it false.
							success = true;
						}
						catch (GARRERIAException calculationException)
						{
							Cursor = Cursors.Default;
							success = false;
							// The choose-data text is shown together with the full exception text.
							GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(string.Concat(
								base.GARRERIAMain.ResourceManager.GetLocalizedText("Hãy chọn ngày muốn tính toán", "Please choose all data"), 
								Environment.NewLine, 
								calculationException.ToString()));
						}
						if (success)
						{
							TimeSpan totalTime = DateTime.Now.Subtract(startTime);
							waitDialogForm.Hide();
							string[] texts2 = new string[11];
							texts2[0] = base.GARRERIAMain.ResourceManager.GetLocalizedText("Tổng thời gian trích xuất : ", "Total time to extract: ");
							// The message shows the processed range with both dates in dd/MM/yyyy
							// form, followed by the elapsed time on a new line.
							texts2[1] = frmTypeData.Start_day.ToString("dd/MM/yyyy");
							texts2[2] = " ~ ";
							texts2[3] = frmTypeData.End_day.ToString("dd/MM/yyyy");
							texts2[4] = "\r\n";
							texts2[5] = totalTime.Hours.ToString();
							texts2[6] = " ''(";
							texts2[7] = totalTime.Minutes.ToString();
							texts2[8] = " '', ";
							texts2[9] = totalTime.Seconds.ToString();
							texts2[10] = " ''";
							GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(string.Concat(texts2));
							try
							{
								// The form's view is rebuilt from the day in dayCombo within the
								// month of the selected period's DayStart, and isLoaded is cleared
								// in every case.
								int day_s = (int)this.dayCombo.ComboBox.SelectedItem;
								GARRERIA.Base.Systems.ReportPeriod reportPeriod = (GARRERIA.Base.Systems.ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
								this.highlightDate = reportPeriod.DayStart;
								// Throws if day_s is past the end of the period's month; an
								// ArgumentOutOfRangeException is not caught by the
								// GARRERIAException handler here.
								DateTime ngayBatDau = new DateTime(this.highlightDate.Year, this.highlightDate.Month, day_s);
								this.isLoaded = false;
								// mHr_Time_Work is reloaded for that single day only when it is
								// not after today; otherwise highlightDate stays at the period's
								// DayStart and nothing is loaded.
								if (ngayBatDau <= DateTime.Today)
								{
									this.highlightDate = new DateTime(this.highlightDate.Year, this.highlightDate.Month, day_s);
									this.periodEnd = this.highlightDate;
									this.mHr_Time_Work.Day_Start = this.highlightDate;
									this.mHr_Time_Work.Day_End = this.periodEnd;
									this.mHr_Time_Work.error = "";
									this.mHr_Time_Work.LoadData();
								}
							}
							catch (GARRERIAException reloadException)
							{
								base.GARRERIAMain.ExceptionManager.ProcessException(reloadException);
							}
						}
						else
						{
							waitDialogForm.Hide();
							// This uses the same split between locked and choose-data messages as
							// the other path, but the texts are localized through MsgManager.
							if (this.mHr_Time_Work.Is_lock)
							{
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("Mục này đã bị khóa, không thể chỉnh sửa và tính toán lại"));
							}
							else
							{
								GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("Hãy chọn ngày muốn tính toán"));
							}
						}
						Cursor = Cursors.Default;
					}
				}
				catch (GARRERIAException ex)
				{
					// Only this catch disposes the wait dialog, while the other paths just hide
					// it; a non-empty mHr_Time_Work.error is shown before the exception goes to
					// the exception manager.
					waitDialogForm.Hide();
					waitDialogForm.Dispose();
					if (this.mHr_Time_Work.error != string.Empty)
					{
						GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.mHr_Time_Work.error);
					}
					base.GARRERIAMain.ExceptionManager.ProcessException(ex);
				}
			}
		}
	}
}
