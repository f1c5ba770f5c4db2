/*
 * Keeps the shift plan form's shift legend, grid column visibility and per-day editing in step
 * with the shift group and period chosen on the form. RefreshShiftPlanRows rebuilds the
 * Hr_Data_Grid_Column table from the group's configured shifts plus the core shifts, and sets the
 * ShiftLabel legend from it. UpdateColumnVisibility reads that rebuilt table to show or hide the
 * grid's shift columns. UpdateDayColumnsEditable and LockButtonClick rely on Check_LockData to
 * decide, per date, whether a day column may be edited.
 */
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors.Repository;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
  public partial class FrmHr_Shift_Plan : FrmDataEditList
  {
    private void RefreshShiftPlanRows()
    {
      try
      {
        int mColumn = 4;
        // The column table is emptied first, so it holds only the rows added below and never keeps
        // leftovers from a previous group.
        mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].Clear();
        DataView view = new DataView(mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column_V2"]);
        // Single quotes in the selected group value are doubled so that they stay inside the
        // RowFilter string literal. For example, O'Hara becomes 'O''Hara'.
        view.RowFilter = "Id_Shift_Group = '" + departmentCombo.ComboBox.EditValue.ToString().Replace("'", "''") + "'";
        // Only the first matching setup row is used. When no setup row matches, the table stays
        // empty and no label changes.
        if (view.Count > 0)
        {
          string mKey = view[0]["Hr_Shift_Setup"].ToString();
          foreach (DataRow dr in mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid"].Rows)
          {
            if (dr.RowState != DataRowState.Deleted)
            {
              // Keeps only those grid rows whose Id the InList check matches against the group's
              // Hr_Shift_Setup value. Deleted rows are skipped above because reading their fields
              // would throw.
              if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr["Id"].ToString(), mKey))
              {
                DataRow mRowAdd = mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].NewRow();
                mRowAdd["Id"] = dr["Id"];
                mRowAdd["Name"] = dr["Name"];
                mRowAdd["Locked"] = dr["Locked"];
                mRowAdd["Time_Format"] = dr["Name"].ToString() + ":" + dr["Time_Format"].ToString();
                mRowAdd.EndEdit();
                mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].Rows.Add(mRowAdd);
              }
            }
          }
          // Core shifts are appended after the group's shifts. The Find check stops a shift that
          // is already present from being added a second time.
          foreach (DataRow dr in mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column_Core"].Rows)
          {
            // Rows.Find needs a primary key on Hr_Data_Grid_Column. Without one, ADO.NET throws
            // MissingPrimaryKeyException.
            if (mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].Rows.Find(dr["Id"]) == null)
            {
              DataRow mRowAdd = mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].NewRow();
              mRowAdd["Id"] = dr["Id"];
              mRowAdd["Name"] = dr["Name"];
              mRowAdd["Locked"] = dr["Locked"];
              mRowAdd["Time_Format"] = dr["Name"].ToString() + ":" + dr["Time_Format"].ToString();
              mRowAdd.EndEdit();
              mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].Rows.Add(mRowAdd);
            }
          }
          // The mColumn counter starts at 4, and rows are taken in table order. So the first nine
          // rows fill ShiftLabel1 to ShiftLabel9 (mColumn 4 to 12), and later rows change no
          // label. Labels past the row count keep whatever text they had before.
          foreach (DataRow dr in mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].Rows)
          {
            if (mColumn <= 12)
            {
              switch (mColumn)
              {
                case 4:
                  ShiftLabel1.Text = dr["Time_Format"].ToString();
                  // The direct cast throws InvalidCastException when Locked is DBNull; that is not
                  // caught by the GARRERIAException handler.
                  ShiftLabel1.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 5:
                  ShiftLabel2.Text = dr["Time_Format"].ToString();
                  ShiftLabel2.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 6:
                  ShiftLabel3.Text = dr["Time_Format"].ToString();
                  ShiftLabel3.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 7:
                  ShiftLabel4.Text = dr["Time_Format"].ToString();
                  ShiftLabel4.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 8:
                  ShiftLabel5.Text = dr["Time_Format"].ToString();
                  ShiftLabel5.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 9:
                  ShiftLabel6.Text = dr["Time_Format"].ToString();
                  ShiftLabel6.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 10:
                  ShiftLabel7.Text = dr["Time_Format"].ToString();
                  ShiftLabel7.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 11:
                  ShiftLabel8.Text = dr["Time_Format"].ToString();
                  ShiftLabel8.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 12:
                  ShiftLabel9.Text = dr["Time_Format"].ToString();
                  ShiftLabel9.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 13:
                  ShiftLabel10.Text = dr["Time_Format"].ToString();
                  ShiftLabel10.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 14:
                  ShiftLabel11.Text = dr["Time_Format"].ToString();
                  ShiftLabel11.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 15:
                  ShiftLabel12.Text = dr["Time_Format"].ToString();
                  ShiftLabel12.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 16:
                  ShiftLabel13.Text = dr["Time_Format"].ToString();
                  ShiftLabel13.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 17:
                  ShiftLabel14.Text = dr["Time_Format"].ToString();
                  ShiftLabel14.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 18:
                  ShiftLabel15.Text = dr["Time_Format"].ToString();
                  ShiftLabel15.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 19:
                  ShiftLabel16.Text = dr["Time_Format"].ToString();
                  ShiftLabel16.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 20:
                  ShiftLabel17.Text = dr["Time_Format"].ToString();
                  ShiftLabel17.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 21:
                  ShiftLabel18.Text = dr["Time_Format"].ToString();
                  ShiftLabel18.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 22:
                  ShiftLabel19.Text = dr["Time_Format"].ToString();
                  ShiftLabel19.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
                case 23:
                  ShiftLabel20.Text = dr["Time_Format"].ToString();
                  ShiftLabel20.BackColor = Functions.String2Color((string)dr["Locked"]);
                  break;
              }
              // The counter only advances while it is 12 or less, so it stops at 13 after the
              // ninth row.
              mColumn += 1;
            }
          }
        }
        // Marks every added row as Unchanged, so the rebuilt column table carries no pending
        // inserts. This runs even when no setup row matched, leaving the table empty.
        mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].AcceptChanges();
      }
      catch (GARRERIAException mExc)
      {
        // Only GARRERIAException is caught here. Any other exception type leaves this method
        // unhandled.
        GARRERIAMessageBox.ShowErrorMessage(mExc.Message);
      }
    }
    private void UpdateColumnVisibility()
    {
      // Each Id in Hr_Data_Grid is taken as the name of a grid column. A column is shown only if
      // RefreshShiftPlanRows put that Id into Hr_Data_Grid_Column, so this should run after that
      // rebuild.
      foreach (DataRow dr in mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid"].Rows)
      {
        if (mHr_Shift_Plan_V2.DataSet.Tables["Hr_Data_Grid_Column"].Rows.Find(dr["Id"]) != null)
        {
          grid.ViewGrid.Columns[dr["Id"].ToString()].Visible = true;
        }
        else
        {
          grid.ViewGrid.Columns[dr["Id"].ToString()].Visible = false;
        }
      }
    }
    private void UpdateDayColumnsEditable()
    {
      // The cursor is declared outside the try block so that the catch can report the date being
      // processed when the failure happened.
      DateTime mTimeStart = dayStart;
      try
      {
        int mStart = dayStart.Day;
        // Compares whole dates, so a period crossing a month end still visits every day.
        while (mTimeStart.Date <= dayEnd.Date)
        {
          // The column is picked by the day-of-month of the date being checked.
          mStart = mTimeStart.Day;
          // A true result from Check_LockData makes that day's column editable. For a period from
          // 30 Jan to 2 Feb, the columns Time_In_30, Time_In_31, Time_In_1 and Time_In_2 are set
          // in that order.
          if (mHr_Shift_Plan_V2.Check_LockData(mTimeStart))
          {
            grid.ViewGrid.Columns["Time_In_" + mStart.ToString()].OptionsColumn.AllowEdit = true;
          }
          else
          {
            grid.ViewGrid.Columns["Time_In_" + mStart.ToString()].OptionsColumn.AllowEdit = false;
          }
          mTimeStart = mTimeStart.AddDays(1);
        }
      }
      catch(Exception ex)
      {
        // The message joins the localized text, the failing date and the full exception text. Days
        // before the failing date keep the edit state already set for them.
        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("0055030") + mTimeStart.ToShortDateString() + ex.ToString());
      }
      
    }
    private void LockButtonClick(object sender, EventArgs e)
    {
      try
      {
        // If the security check throws, the catch below shows the error and the lock dialog is
        // never opened.
        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
        // The lock period comes from the item selected in employeeCombo. With nothing selected,
        // the member access on the next line throws and the error is shown by the catch.
        ReportPeriod mSelectedPeriod = (ReportPeriod)employeeCombo.ComboBox.SelectedItem;
        FrmPr_Sa_Lock mFrmLock = new FrmPr_Sa_Lock(GARRERIAMain, mSelectedPeriod.DayStart, mSelectedPeriod.DayEnd, Pr_Sa_Lock_Type.HR_SHIFT_PLAN, false);
        // Lock state is re-checked only when the dialog returns OK. Cancelling leaves everything
        // as it was.
        if(mFrmLock.ShowDialog()==DialogResult.OK)
        {
          // The check is run for the plan's Day_Start only, not for each day of the selected
          // period.
          mHr_Shift_Plan_V2.Check_LockData(mHr_Shift_Plan_V2.Day_Start);
        }
      }
      catch(Exception ex)
      {
        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
      }
    }
  }
}
