/*
 * Narrows the timekeeping list to one chosen day and reloads it. The combo handlers share
 * highlightDate and periodEnd as the loaded range, and isLoaded acts as a guard: while it is true
 * they skip their work, so code can rebind or refresh the combos without handlers firing.
 * ReloadData copies the range into mHr_Time_Work, loads it and reports collected error text. The
 * day handler and the refresh button call it, while a period change only resets the range and SQL
 * parameters.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
	using DevExpress.Data.Selection;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraTreeList.Nodes;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Security;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
	using GARRERIA.HRMBusiness.PR;
	using GARRERIA.HRMBusiness.TimeKeeping;
	using GARRERIA.HRMReport.Sy.Sy_Report_Design;
	using GARRERIA.HRMUI.PR;
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Resources;
	using System.Windows.Forms;
	using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

	public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
	{
		private void OnDayChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// The handler works only while isLoaded is false; OnPeriodChanged and
				// OnRefreshClicked raise it while they change the combos.
				if (!this.isLoaded)
				{
					int day = Resources.IntUnboxer.ToInt32(this.dayCombo.ComboBox.SelectedItem);
					// The day goes into highlightDate's month; a day that month lacks makes the
					// DateTime constructor throw, and the catch shows that message.
					DateTime selectedDate = new DateTime(this.highlightDate.Year, this.highlightDate.Month, day);
					// A past or current day that differs from the shown one narrows the range to
					// that day, e.g. picking 12 when today is the 20th loads the 12th to the 12th;
					// picking the same day again loads nothing.
					if (Resources.DateNotAfterCheck.IsNotAfter(selectedDate, DateTime.Today) && this.highlightDate.CompareTo(selectedDate) != 0)
					{
						this.highlightDate = new DateTime(this.highlightDate.Year, this.highlightDate.Month, day);
						this.periodEnd = this.highlightDate;
						this.ReloadData();
					}
					else if (Resources.DateTimeComparer.IsAfter(selectedDate, DateTime.Today))
					{
						GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(703219), Resources.StringTable.Get(703278)));
						// A future day is refused and the combo returns to its previous value.
						this.dayCombo.ComboBox.SelectedItem = ((BaseEdit)this.dayCombo.ComboBox).OldEditValue;
					}
					// Both SQL parameters are rewritten from the range, wrapped by the same string
					// on each side, even when no reload happened.
					if (this.mHr_Time_Work.ParaSQL != null)
					{
						this.mHr_Time_Work.ParaSQL[Resources.StringTable.Get(183443)] = Resources.StringConcatenator2.Concatenate(Resources.StringTable.Get(6511), this.highlightDate.ToString(Resources.StringTable.Get(93627)), Resources.StringTable.Get(6511));
						this.mHr_Time_Work.ParaSQL[Resources.StringTable.Get(183470)] = Resources.StringConcatenator2.Concatenate(Resources.StringTable.Get(6511), this.periodEnd.ToString(Resources.StringTable.Get(93627)), Resources.StringTable.Get(6511));
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
			}
		}

		private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				if (!this.isLoaded)
				{
					ReportPeriod period = Resources.ReportPeriodCaster.CastToReportPeriod(this.periodCombo.ComboBox.SelectedItem);
					this.highlightDate = period.DayStart;
					this.periodEnd = period.DayEnd;
					// The flag is raised around the rebinding so OnDayChanged skips changes the
					// new items cause.
					this.isLoaded = true;
					this.BindDayCombo(this.highlightDate, this.periodEnd);
					this.isLoaded = false;
					// The range shrinks from the whole period to the day left selected after
					// rebinding; nothing is reloaded here.
					int day = Resources.IntUnboxer.ToInt32(this.dayCombo.ComboBox.SelectedItem);
					this.highlightDate = new DateTime(this.highlightDate.Year, this.highlightDate.Month, day);
					this.periodEnd = this.highlightDate;
					if (this.mHr_Time_Work.ParaSQL != null)
					{
						this.mHr_Time_Work.ParaSQL[Resources.StringTable.Get(183443)] = Resources.StringConcatenator2.Concatenate(Resources.StringTable.Get(6511), this.highlightDate.ToString(Resources.StringTable.Get(93627)), Resources.StringTable.Get(6511));
						this.mHr_Time_Work.ParaSQL[Resources.StringTable.Get(183470)] = Resources.StringConcatenator2.Concatenate(Resources.StringTable.Get(6511), this.periodEnd.ToString(Resources.StringTable.Get(93627)), Resources.StringTable.Get(6511));
					}
				}
			}
			catch (GARRERIAException ex)
			{
				// Only GARRERIAException is caught; other exceptions leave the handler.
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void ReloadData()
		{
			try
			{
				this.waitDialog.Hide();
				this.waitDialog = new WaitDialogForm(Resources.StringTable.Get(60086), base.GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(197157), Resources.StringTable.Get(197202)), new Size(Resources.IntConstants.Get(276504), Resources.IntConstants.Get(276508)));
				if (this.mHr_Time_Work != null)
				{
					this.mHr_Time_Work.UpdateData();
				}
				// The range is set and the error text cleared before LoadData, which may then fill
				// error.
				this.mHr_Time_Work.Day_Start = this.highlightDate;
				this.mHr_Time_Work.Day_End = this.periodEnd;
				this.mHr_Time_Work.error = "";
				this.mHr_Time_Work.LoadData();
				this.waitDialog.Hide();
				this.ApplyEditRights();
				// Error text longer than the configured length is shown after a localized heading.
				if (this.mHr_Time_Work.error.Length > Resources.IntConstants.Get(276512))
				{
					GARRERIAMessageBox.ShowInfoMessage(Resources.StringConcatenator2.Concatenate(base.GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(703347), Resources.StringTable.Get(703398)), Resources.StringTable.Get(8512), this.mHr_Time_Work.error));
				}
			}
			catch (GARRERIAException ex)
			{
				// The dialog is hidden and the error shown before rethrowing, so the calling
				// handler still receives the exception.
				this.waitDialog.Hide();
				GARRERIAMessageBox.ShowInfoMessage(Resources.StringJoiner.Concat(base.GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(703347), Resources.StringTable.Get(703398)), this.mHr_Time_Work.error));
				throw ex;
			}
		}

		private void OnLockClicked(object sender, EventArgs e)
		{
			try
			{
				// The security check for the lock action runs before the period is read or the
				// lock form opens.
				base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
				ReportPeriod period = Resources.ReportPeriodCaster.CastToReportPeriod(this.periodCombo.ComboBox.SelectedItem);
				// Locking covers the whole selected period, not only the loaded day.
				FrmPr_Sa_Lock lockForm = new FrmPr_Sa_Lock(base.GARRERIAMain, period.DayStart, period.DayEnd, Pr_Sa_Lock_Type.HR_TIME_WORK, true);
				if (lockForm.ShowDialog() == DialogResult.OK)
				{
					// The lock state is checked again from the loaded start day only when the lock
					// form returns OK.
					this.mHr_Time_Work.Check_LockData(this.mHr_Time_Work.Day_Start);
				}
			}
			catch (Exception exception)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
			}
		}

		private void OnRefreshClicked(object sender, EventArgs e)
		{
			try
			{
				int day = Resources.IntUnboxer.ToInt32(this.dayCombo.ComboBox.SelectedItem);
				ReportPeriod period = Resources.ReportPeriodCaster.CastToReportPeriod(this.periodCombo.ComboBox.SelectedItem);
				this.highlightDate = period.DayStart;
				// The date comes from the period start's year and month plus the selected day, not
				// from the previous highlightDate.
				DateTime selectedDate = new DateTime(this.highlightDate.Year, this.highlightDate.Month, day);
				// isLoaded is held true while a refresh runs, so both change handlers ignore combo
				// changes until it ends.
				this.isLoaded = true;
				// A future day brings no reload and no message; the grid keeps its data.
				if (Resources.DateNotAfterCheck.IsNotAfter(selectedDate, DateTime.Today))
				{
					this.highlightDate = new DateTime(this.highlightDate.Year, this.highlightDate.Month, day);
					this.periodEnd = this.highlightDate;
					this.ReloadData();
					this.ApplyGridFilter();
				}
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			finally
			{
				// The flag is cleared even when the reload throws, so the combo handlers work
				// again.
				this.isLoaded = false;
			}
		}
	}
}
