/*
 * Builds daily timesheets for a date range and handles several of the form's events.
 * ProcessTimeSheetRange walks each day from dayStart to dayEnd and calls CreateTimeSheet for it.
 * CreateTimeSheet saves pending edits, rejects locked days, then runs the business-layer steps:
 * create, calculate, per-employee update, an optional script run, and save. Both methods share the
 * form's waitDialog for progress captions and append errors to one shortMessage passed by
 * reference. The handlers run scripts on demand, make value columns read-only, and narrow the
 * loaded range to a single selected day.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Time_Work_V3_1_EditList : FrmDataEditList

	{
		#region Private method

		/// <summary>
		/// Returns the result of the last day processed, because ret is overwritten on every pass,
		/// so a run the user continued past a failure can still return true. Errors from all days
		/// pile up in shortMessage.
		/// </summary>
		private bool ProcessTimeSheetRange(
			DateTime dayStart,
			DateTime dayEnd,
			string department_id,
			bool delete_emp_missing_data,
			ref string shortMessage,
			bool showResultMessage = true)
		{
			var ret = true;
			try
			{
				var dt1 = DateTime.Now;
				// Starts as roughly zero and is recomputed on each pass, so every day's caption
				// shows the time elapsed since the run began.
				var ts = DateTime.Now.Subtract(dt1);
				this.Cursor = Cursors.WaitCursor;
				TimeSpan tmpTs = dayEnd.Subtract(dayStart);
				// The loop is inclusive: a start on day 1 and an end on day 3 gives Days = 2, so k
				// runs 0, 1, 2 and covers three days. If dayEnd is before dayStart, Days is
				// negative, nothing runs and ret stays true.
				for (int k = 0; k <= tmpTs.Days; k++)
				{
					ts = DateTime.Now.Subtract(dt1);
					// Joins the day's date with the elapsed hours, minutes and seconds;
					// CreateTimeSheet shows the result in the wait dialog.
					string[] sArrH4 = new string[9];
					sArrH4[0] = AppFormResource.BSX_str_Address;
					sArrH4[1] = dayStart.AddDays(k).ToString(AppFormResource.StrCompareDateFormat);
					sArrH4[2] = "=";
					sArrH4[3] = ts.Hours.ToString();
					sArrH4[4] = AppFormResource.str_translationX_;
					sArrH4[5] = ts.Minutes.ToString();
					sArrH4[6] = AppFormResource.str_translationX_;
					sArrH4[7] = ts.Seconds.ToString();
					sArrH4[8] = AppFormResource.str_tt;
					string message = string.Concat(sArrH4);
					ret = CreateTimeSheet(GARRERIAMain, dayStart.AddDays(k), department_id, message, delete_emp_missing_data, ref shortMessage);
					if (ret == false)
					{
						// The continue prompt appears only while later days remain; a failure on
						// the final day falls through to the error display below.
						if (k < tmpTs.Days)
						{
							string[] sArrH5 = new string[5];
							sArrH5[0] = AppFormResource.BSX_str_Address;
							sArrH5[1] = dayStart.AddDays(k).ToString(AppFormResource.StrCompareDateFormat);
							sArrH5[2] = CommonResource.com_calc_process;
							sArrH5[3] = shortMessage;
							sArrH5[4] = CommonResource.com_warning_1001;
							// Answering No ends the run at once and leaves the data unreloaded;
							// Yes moves on to the next day with the failure text still in
							// shortMessage.
							if (Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(string.Concat(sArrH5)) == DialogResult.No)
							{
								this.Cursor = Cursors.Default;
								return false;
							}
						}
					}
				}
				ts = DateTime.Now.Subtract(dt1);
				if (ret)
				{
					// A reload and the timing message need both a true result and an empty
					// message, so any text left from a skipped failure sends control to the error
					// box instead.
					if (shortMessage == string.Empty)
					{
						LoadData();
						if (showResultMessage)
						{
							string[] sArrH5 = new string[8];
							sArrH5[0] = GARRERIAMain.ResourceManager.GetLocalizedText(AppFormResource.TimeWork, AppFormResource.msg_info);
							sArrH5[1] = AppFormResource.BSX_Space;
							sArrH5[2] = ts.Hours.ToString();
							sArrH5[3] = AppFormResource.str_translationX_;
							sArrH5[4] = ts.Minutes.ToString();
							sArrH5[5] = AppFormResource.str_translationX_;
							sArrH5[6] = ts.Seconds.ToString();
							sArrH5[7] = AppFormResource.BSX_str_address;
							GARRERIAMessageBox.ShowInfoMessage(string.Concat(sArrH5));
						}
						// Returning inside try still runs the finally block, so the cursor is
						// reset.
						return ret;
					}
				}
				if (shortMessage != string.Empty)
				{
					GARRERIAMessageBox.ShowErrorMessage(shortMessage);
				}
			}
			catch (Exception ex)
			{
				// An exception is logged and its text appended, but ret keeps its last value and
				// no message box appears.
				shortMessage = shortMessage + ex.Message;
				GARRERIA.Base.Systems.ExceptionManager.SaveLogError(AppFormResource.str_open, ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			return ret;
		}

		/// <summary>
		/// Returns false when the day is locked, when creation or calculation fails, when the
		/// employee table is empty, or when an exception is thrown; every reason is appended to
		/// shortMessage.
		/// </summary>
		private bool CreateTimeSheet(
			GARRERIAMain garreriaMain, DateTime dayCalc, string department_id, string salaryTime, bool delete_emp_missing_data, ref string shortMessage)
		{
			try
			{
				// Saves unsaved grid edits first, so they are written before the server-side steps
				// run.
				if (mHr_Time_Work_V4.HasChanged())
				{
					UpdateRecord();
				}

				// A new dialog is created for each day; the finally block hides it whatever the
				// exit path.
				waitDialog = new WaitDialogForm(AppFormResource.wait_wind_cation, GARRERIAMain.ResourceManager.GetLocalizedText(AppFormResource.StrMain, AppFormResource.str_saving), new Size(200, 60));
				waitDialog.SetCaption(string.Concat(salaryTime, Environment.NewLine, AppFormResource.msg_18000));

				//Nếu ngày đang xét bị lock trả ra lỗi luôn.

				if (Pr_Sa_Lock.Check_LockTimeKeeping(garreriaMain, dayCalc, Pr_Sa_Lock_Type.HR_TIME_WORK))
				{
					// Appends the lock message and the rejected date, and skips all server work
					// for that day.
					shortMessage += garreriaMain.ResourceManager.GetLocalizedText(AppFormResource.DPT, AppFormResource.msg_006) + AppFormResource.str_open + dayCalc.ToString(AppFormResource.StrCompareDateFormat);
					return false;
				}

				if (!Hr_Time_Work_V3_1.GetUsp_CreateTimeSheetHrTimeWorkV3(garreriaMain, dayCalc, ref shortMessage, department_id))
				{
					return false;
				}

				waitDialog.SetCaption(string.Concat(salaryTime, Environment.NewLine, AppFormResource.msg_18002));

				//Lấy dữ liệu kiểm tra
				DataSet ds = new DataSet();
				if (!Hr_Time_Work_V3_1.GetUsp_CalculateHrTimeWorkV3(garreriaMain, ds, dayCalc, ref shortMessage, department_id))
				{
					return false;
				}

				//Load lại các biến tại class
				Hr_Time_Work_V3_1.LoadVariablesStatic(garreriaMain, ds.Tables[AppFormResource.SceenControlX1]);

				//Lấy dữ liệu
				DataTable dt = ds.Tables[AppFormResource.SceenControlX2];
				// Wraps table X0 in a view that is passed, together with the whole DataSet, to the
				// per-employee update.
				DataView dv = new DataView(ds.Tables[AppFormResource.SceenControlX0]);
				// Table X2 holds the rows to process; when it has none, msg_012 is appended and
				// the day counts as failed.
				if (dt.Rows.Count > 0)
				{
					waitDialog.SetCaption(string.Concat(salaryTime, Environment.NewLine, AppFormResource.msg_18003));

					Hr_Time_Work_V3_1.ForUpdateEmloyee(dt, garreriaMain, ds, dv, dayCalc, ref shortMessage);

					if (delete_emp_missing_data)
					{
						waitDialog.SetCaption(string.Concat(salaryTime, Environment.NewLine, AppFormResource.msg_18004));

						// Uses the same day as both start and end, so the scripts cover only this
						// day.
						bool ret = Hr_Time_Work_V3_1.Run_SQL_Scripts(garreriaMain, ds.Tables[AppFormResource.SceenControlX2], null, dayCalc, dayCalc, department_id, ref shortMessage);
					}

					waitDialog.SetCaption(string.Concat(salaryTime, Environment.NewLine, AppFormResource.msg_24005));

					bool updated = Hr_Time_Work_V3_1.UpdateData(garreriaMain, ds.Tables[AppFormResource.SceenControlX2], ref shortMessage);
				}
				else
				{
					shortMessage += AppFormResource.msg_012;
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				shortMessage += ex.Message;
				return false;
			}
			finally
			{
				waitDialog.Hide();
			}
		}

		#endregion

		#region event Form

		private void HandleNoOpEvent(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Refuses to run when dayStart falls in locked data, then times the script run with a
		/// Stopwatch for the result message.
		/// </summary>
		private void RunScriptsClick(object sender, EventArgs e)
		{
			if (mHr_Time_Work_V4.Check_LockData(dayStart))
			{
				GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(AppFormResource.DPT, AppFormResource.msg_006));
				return;
			}
			try
			{
				waitDialog = new WaitDialogForm(AppFormResource.wait_wind_cation, GARRERIAMain.ResourceManager.GetLocalizedText(AppFormResource.StrMain, AppFormResource.str_saving), new Size(200, 60));
				System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
				sw.Start();

				string message = string.Empty;
				var ret = mHr_Time_Work_V4.Run_SQL_Scripts(string.Empty, ref message);
				// Hides and disposes the dialog before any message box, so it does not stay on
				// screen over the result.
				waitDialog.Hide();
				waitDialog.Dispose();
				sw.Stop();
				// Three outcomes: success shows the elapsed time, failure with text shows a
				// caution plus that text, and failure with no text shows a data-checked notice.
				if (ret)
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(AppFormResource.TimeWork, AppFormResource.msg_info) +
						AppFormResource.StrTimeCompile + sw.Elapsed.ToString(AppFormResource.str_yyMMdd));
				}
				else if (message.Trim().Length > 0)
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(AppFormResource.TimeWork, AppFormResource.msg_caution) + AppFormResource.str_open + message);
				}
				else
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(AppFormResource.Msg, AppFormResource.msg_Examine_Done_Data));
				}

			}
			catch (Exception ex)
			{
				waitDialog.Hide();
				waitDialog.Dispose();
				GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(AppFormResource.TimeWork, AppFormResource.msg_caution) + AppFormResource.str_open + ex.Message);
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void SetColumnsEditable(object sender, EventArgs e)
		{
			grid.ViewGrid.Columns[AppFormResource.BSX_str_columnId].OptionsColumn.AllowEdit = false;
			// Builds each column key as str_Colum + k + str_value for every k from Val1 to Colum8
			// inclusive, and makes that column read-only along with the id column.
			for (int k = (int)Hr_Time_Work_V3_1.enumTestDayOtherValue.Val1; k <= (int)Hr_Time_Work_V3_1.enumTestDayOtherValue.Colum8; k += 1)
			{
				grid.ViewGrid.Columns[AppFormResource.str_Colum + k.ToString() + AppFormResource.str_value].OptionsColumn.AllowEdit = false;

			}
		}

		private void HandlePeriodChanged(object sender, EventArgs e)
		{
			try
			{
				int intNgay = (int)dayComboBox.ComboBox.SelectedItem;
				ReportPeriod rpe = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
				dayStart = rpe.DayStart;
				// Keeps the period's year and month with the selected day. This throws
				// ArgumentOutOfRangeException if that day does not exist in the month, and only
				// GARRERIAException is caught here.
				DateTime dt = new DateTime(dayStart.Year, dayStart.Month, intNgay);
				isFeatureEnabled = true;
				// A day later than today is ignored. In that case dayStart is left at the period's
				// first day, and neither a reload nor filtering happens.
				if (dt <= DateTime.Today)
				{
					dayStart = new DateTime(dayStart.Year, dayStart.Month, intNgay);
					// Sets a one-day range, then reloads the data and reapplies the combo filter.
					dayEnd = dayStart;
					ReloadData();
					ApplyComboFilter();
				}
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion
	}
}
