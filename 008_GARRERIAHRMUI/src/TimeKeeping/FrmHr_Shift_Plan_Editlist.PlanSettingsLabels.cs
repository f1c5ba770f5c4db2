/*
 * Keeps the shift-plan editing form's period, employee filter, lock state, shift labels and shift
 * columns in step with the mHr_Shift_Plan_V2 object. OnPeriodChanged saves pending data through
 * UpdateData and stores the selected period's start and end in dayStart and dayEnd.
 * ApplyPlanSettings later copies these fields, together with pendingFileName as SHIFT_ID, into the
 * plan object, so it uses whatever period OnPeriodChanged last stored. RefreshShiftLabels fills up
 * to twenty ShiftLabel controls from the DataSet's _Data and _LabelShift tables, and ClearLabels
 * blanks their text. UpdateColumnVisibility uses _Data, _Shift_Plan and the plan type to show or
 * hide one grid column per shift.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.HRMReport;


    public partial class FrmHr_Shift_Plan_Editlist : FrmDataEditList
    {
        /// <summary>
        /// Runs when the period combo changes. The new dates stay in dayStart and dayEnd and reach
        /// the plan object only when ApplyPlanSettings runs.
        /// </summary>
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // UpdateData is called before the stored dates are overwritten, and it is skipped
                // while the plan object is still null. The selected item must be a ReportPeriod. A
                // null selection or another item type raises an exception that the catch below
                // does not take.
                if (mHr_Shift_Plan_V2 != null) mHr_Shift_Plan_V2.UpdateData();

                //--- Đặt lại giá trị ngày bắt đầu và ngày kết thúc của kỳ làm việc
                ReportPeriod RP = (ReportPeriod)PeriodCombo.ComboBox.SelectedItem;
                //--- Lưu ngày bắt đầu kỳ làm việc
                dayStart = RP.DayStart;
                //--- Lưu ngày kết thúc kỳ làm việc
                dayEnd = RP.DayEnd;
            }
            catch (GARRERIAException fe)
            {
                // Only GARRERIAException is handled here. Any other exception from reading the
                // period leaves this handler.
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        /// <summary>
        /// Hiển thị dữ liệu lên các Control
        /// </summary>
        private void ApplyPlanSettings()
        {
            // Copies the dates that OnPeriodChanged last stored into the plan object. If that
            // handler has not run yet, the fields hold whatever values they were given elsewhere.
            try
            {
                //--- Gán giá trị cho các thuộc tính
                mHr_Shift_Plan_V2.Day_Start = dayStart;
                mHr_Shift_Plan_V2.Day_End = dayEnd;
                mHr_Shift_Plan_V2.SHIFT_ID = pendingFileName;

                // An empty employeeId leaves the current column filters untouched. Any other value
                // replaces them with one custom filter on EMPLOYEE_ID. For example, "E01" builds
                // the expression [EMPLOYEE_ID] = 'E01'.
                if (employeeId != string.Empty)
                {
                    // Any failure in the filter step is swallowed, for example a grid without an
                    // EMPLOYEE_ID column, so the lock check below still runs.
                    try
                    {
                        // Clearing first drops filters set on other columns, leaving only the
                        // employee filter.
                        grid.ViewGrid.ClearColumnsFilter();
                        grid.ViewGrid.Columns["EMPLOYEE_ID"].FilterInfo =
                            new ColumnFilterInfo("[EMPLOYEE_ID] = '" + employeeId + "'", employeeId, employeeId, ColumnFilterType.Custom);
                        // Summaries are recalculated so that totals match the rows left by the new
                        // filter.
                        grid.ViewGrid.UpdateSummary();
                    }
                    catch (Exception) { }

                } 
                // A locked plan stays editable only when CommonParameter.User is exactly "SA",
                // compared case-sensitively. Any other Is_lock value makes the grid editable
                // again, which also undoes the read-only state left by an earlier locked plan.
                if (mHr_Shift_Plan_V2.Is_lock == true)
                {
                    grid.ViewGrid.OptionsBehavior.Editable = (CommonParameter.User == "SA");
                }
                else
                {
                    grid.ViewGrid.OptionsBehavior.Editable = true;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to BackgroundProcessException rather than ProcessException, which
                // OnPeriodChanged uses.
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Xóa dữ liệu hiển thị trên các contrl GUI
        /// </summary>
        private void ClearLabels()
        {
            // Only Text is reset. BackColor values set by RefreshShiftLabels stay until a later
            // refresh overwrites them.
            ShiftLabel01.Text = string.Empty;
            ShiftLabel02.Text = string.Empty;
            ShiftLabel03.Text = string.Empty;
            ShiftLabel04.Text = string.Empty;
            ShiftLabel05.Text = string.Empty;
            ShiftLabel06.Text = string.Empty;
            ShiftLabel07.Text = string.Empty;
            ShiftLabel08.Text = string.Empty;
            ShiftLabel09.Text = string.Empty;
            ShiftLabel10.Text = string.Empty;
            ShiftLabel11.Text = string.Empty;
            ShiftLabel12.Text = string.Empty;
            ShiftLabel13.Text = string.Empty;
            ShiftLabel14.Text = string.Empty;
            ShiftLabel15.Text = string.Empty;
            ShiftLabel16.Text = string.Empty;
            ShiftLabel17.Text = string.Empty;
            ShiftLabel18.Text = string.Empty;
            ShiftLabel19.Text = string.Empty;
            ShiftLabel20.Text = string.Empty;
        }

        /// <summary>
        /// Hiển thị ca làm việc lên các nhãn
        /// </summary>
        private void RefreshShiftLabels()
        {
            try
            {
                // Day names the label that the next row will fill, starting at FirstDay1.
                int Day = (int)LabelFirstDay.FirstDay1;
                // When _Data has no rows, nothing is filled and every label keeps its previous
                // text and color.
                if (mHr_Shift_Plan_V2.DataSet.Tables["_Data"].Rows.Count > 0)
                {
                    // Copy brings over both schema and rows. The rows are removed by Clear below,
                    // which leaves an empty table with the _Data columns.
                    DataTable TmpTable =
                        mHr_Shift_Plan_V2.DataSet.Tables["_Data"].Copy();
                    // The table is only renamed and is not added to the DataSet. The lookup of
                    // _LabelShift further down therefore still reads the DataSet's own table.
                    TmpTable.TableName = "_LabelShift";
                    // The key is set while the copied rows are still present, so duplicate or null
                    // SHIFT_ID values in _Data raise an exception at this point. Later, Rows.Find
                    // relies on this key.
                    TmpTable.PrimaryKey = new DataColumn[] { TmpTable.Columns["SHIFT_ID"] };
                    TmpTable.Clear();

                    // Shifts from _Data are added first and keep their row order, so they take the
                    // lowest label numbers. PERCENT_SHIFT is assigned in its text form.
                    foreach (DataRow DR in mHr_Shift_Plan_V2.DataSet.Tables["_Data"].Rows)
                    {
                        DataRow NewRow = TmpTable.NewRow();
                        NewRow["SHIFT_ID"] = DR["SHIFT_ID"];
                        NewRow["SHIFT_NAME"] = DR["SHIFT_NAME"];
                        NewRow["COLOR"] = DR["COLOR"];
                        NewRow["PERCENT_SHIFT"] = DR["PERCENT_SHIFT"].ToString();
                        NewRow.EndEdit();
                        TmpTable.Rows.Add(NewRow);
                    }

                    // A shift from the DataSet's _LabelShift table is appended only if its
                    // SHIFT_ID is not already present. For example, if _Data holds A and B and
                    // _LabelShift holds B and C, the combined order is A, B, C.
                    foreach (DataRow DR in mHr_Shift_Plan_V2.DataSet.Tables["_LabelShift"].Rows)
                    {
                        if (TmpTable.Rows.Find(DR["SHIFT_ID"]) == null)
                        {
                            DataRow NewRow = TmpTable.NewRow();
                            NewRow["SHIFT_ID"] = DR["SHIFT_ID"];
                            NewRow["SHIFT_NAME"] = DR["SHIFT_NAME"];
                            NewRow["COLOR"] = DR["COLOR"];
                            NewRow["PERCENT_SHIFT"] = DR["PERCENT_SHIFT"].ToString();
                            NewRow.EndEdit();
                            TmpTable.Rows.Add(NewRow);
                        }
                    }


                    // Rows map to labels in table order while Day is at most FirstDay31, and only
                    // the cases FirstDay1 to FirstDay20 set a label. If the FirstDay values are
                    // consecutive, five rows fill ShiftLabel01 to ShiftLabel05, and labels 06 to
                    // 20 keep what they showed before.
                    foreach (DataRow DR in TmpTable.Rows)
                    {
                        if (Day <= (int)LabelFirstDay.FirstDay31)
                        {
                            switch (Day)
                            {
                                case (int)LabelFirstDay.FirstDay1:
                                    {
                                        ShiftLabel01.Text = DR["PERCENT_SHIFT"].ToString();
                                        // COLOR is cast directly to string, so a DBNull color
                                        // raises InvalidCastException, which the catch below does
                                        // not take.
                                        ShiftLabel01.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay2:
                                    {
                                        ShiftLabel02.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel02.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay3:
                                    {
                                        ShiftLabel03.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel03.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay4:
                                    {
                                        ShiftLabel04.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel04.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay5:
                                    {
                                        ShiftLabel05.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel05.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay6:
                                    {
                                        ShiftLabel06.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel06.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay7:
                                    {
                                        ShiftLabel07.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel07.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay8:
                                    {
                                        ShiftLabel08.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel08.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay9:
                                    {
                                        ShiftLabel09.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel09.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay10:
                                    {
                                        ShiftLabel10.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel10.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay11:
                                    {
                                        ShiftLabel11.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel11.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay12:
                                    {
                                        ShiftLabel12.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel12.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay13:
                                    {
                                        ShiftLabel13.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel13.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay14:
                                    {
                                        ShiftLabel14.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel14.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay15:
                                    {
                                        ShiftLabel15.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel15.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay16:
                                    {
                                        ShiftLabel16.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel16.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay17:
                                    {
                                        ShiftLabel17.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel17.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay18:
                                    {
                                        ShiftLabel18.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel18.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay19:
                                    {
                                        ShiftLabel19.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel19.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                                case (int)LabelFirstDay.FirstDay20:
                                    {
                                        ShiftLabel20.Text = DR["PERCENT_SHIFT"].ToString();
                                        ShiftLabel20.BackColor = Functions.String2Color((string)DR["COLOR"]);
                                        break;
                                    }
                            }
                            // Day advances once for every row, including rows past the twentieth
                            // label, so the counter always matches the row's position.
                            Day = Day + 0x1;
                        }
                    }
                }
            }
            catch (GARRERIAException fe)
            {
                // Only GARRERIAException is shown to the user. Other exceptions from filling the
                // labels leave this method.
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
        }

        /// <summary>
        /// Ẩn/hiện các cột ca làm việc trên GridView
        /// </summary>
        private void UpdateColumnVisibility()
        {
            // For each shift in _Data, the grid column named by its SHIFT_ID is shown or hidden.
            // Shifts found in _Shift_Plan are visible only for an OtType plan. All other shifts
            // are visible only for a plan that is not OtType, so the two groups never show
            // together.
            foreach (DataRow dtRow in mHr_Shift_Plan_V2.DataSet.Tables["_Data"].Rows)
            {
                // Rows.Find needs a primary key on _Shift_Plan. Every SHIFT_ID in _Data must also
                // name a grid column, and this method has no exception handling.
                if (mHr_Shift_Plan_V2.DataSet.Tables["_Shift_Plan"].Rows.Find(dtRow["SHIFT_ID"]) != null)
                {
                    // PLAN is converted to an integer by NumberUtilities.GetInteger and then cast
                    // to EPlanTypes for the comparison.
                    grid.ViewGrid.Columns[dtRow["SHIFT_ID"].ToString()].Visible =
                        (((EPlanTypes)(int)NumberUtilities.GetInteger(mHr_Shift_Plan_V2.PLAN)) == EPlanTypes.OtType);
                }
                else
                {
                    grid.ViewGrid.Columns[dtRow["SHIFT_ID"].ToString()].Visible =
                        (((EPlanTypes)(int)NumberUtilities.GetInteger(mHr_Shift_Plan_V2.PLAN)) != EPlanTypes.OtType);
                }
            }
        }
    }
}
