/*
 * Recomputes one employee's attendance row for a month period, but only when that row has been
 * modified. It loads the employee's shift times and works out a leave reason for each of the two
 * lots, plus an override reason. It then takes one of three paths: it copies shift times into lots
 * marked with c5d3e25aa1dc73175e32e233a97a9384f, blanks the punches and counters when leave covers
 * the day, or derives missing and forgotten punches before recalculating time. Results go back
 * into the passed DataRow, and any problem is collected in the shared error field, which also
 * decides the boolean result.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// Returns false when the shift cannot be found, or when error is non-empty at the end;
        /// otherwise it returns true.
        /// </summary>
        private bool FillData_Of_An_Employee_In_MonthPeriod(bool IS_VALIDATE_AFTER_FILL_DATA, bool IS_RECORD_CHANGED_LOG, DataRow masterWorkRow)
        {
            decimal penalize = 0;
            // Rows in the Unchanged state skip all work, and error is not cleared on that path, so
            // the result reflects whatever the field already held.
            if (masterWorkRow.RowState != DataRowState.Unchanged)
            {
                // error is a field shared with the helper calls below, so clearing it here keeps a
                // message left over from a previous row from failing this one.
                error = string.Empty;
                // BƯỚC 1: TÌM KIẾM CA LÀM VIỆC, CÁC LOẠI PHÉP 
                string eCode = string.Empty;
                string managerCode = string.Empty;
                string shiftCode = string.Empty;
                string leaveReasonLOT1 = string.Empty;
                string leaveReasonLOT2 = string.Empty;
                string leaveReasonOverride = string.Empty;
                DateTime[] timeOfLot = null;
                DateTime[] timeOfLotUpdate = null;
                double[] colDayCount;
                DataRow shiftRow = null;
                ConvertTool.IsNull(ref penalize);
                int forceReloadShift = 0;
                // BƯỚC 1.1 LẤY CA VÀ THỜI GIAN LÀM VIỆC
                #region BƯỚC 1.1 LẤY CA VÀ THỜI GIAN LÀM VIỆC
                eCode = masterWorkRow[MM.EMP_CODE].ToString().Trim();
                managerCode = masterWorkRow[MM.MANAGER].ToString().Trim();
                ConvertTool.IsNull(ref penalize);
                // timeOfLot starts null, so this branch runs on every call, including when the
                // row's shift code is empty; a shift that cannot be found is reported below.
                if (forceReloadShift != 0 || timeOfLot == null || shiftCode != masterWorkRow[MM.SHIFT_CODE].ToString())
                {
                    shiftCode = masterWorkRow[MM.SHIFT_CODE].ToString();
                    // The shift is looked up by code in the DataSet's HR_SHIFT_WORK table, and
                    // that row supplies the lot boundaries.
                    shiftRow = Hr_Shift_V2.GetShiftRow_3(base.DataSet.Tables[BBD.HR_SHIFT_WORK], shiftCode);
                    if (shiftRow != null)
                    {
                        timeOfLot = Hr_Shift_V2.GetTime_Of_LOT(shiftRow, c7f663c307046cf9177f680148cb4a160);
                    }
                    else
                    {
                        // The message ends with the manager code, and returning here leaves the
                        // row untouched because nothing has been written to it yet.
                        error = string.Concat(error, M.CatalogLib_NotFound_ShiftOfEmployee, c32d6bc44cb3b3d66cdd3bf43982b7cc7, managerCode);
                        return (false ? true : false);
                    }
                }
                #endregion BƯỚC 1.1 LẤY CA VÀ THỜI GIAN LÀM VIỆC

                // BƯỚC 1.2 TÌM CÁC LOẠI PHÉP
                #region BƯỚC 1.2 TÌM CÁC LOẠI PHÉP
                if (IS_VALIDATE_AFTER_FILL_DATA)
                {
                    // PHÉP LOT1
                    leaveReasonLOT1 = masterWorkRow[MM.LEAVE_DESLOT1].ToString();
                    // PHÉP LOT2
                    leaveReasonLOT2 = masterWorkRow[MM.LEAVE_DESLOT2].ToString();
                    // A reason that equals c5d3e25aa1dc73175e32e233a97a9384f, or that
                    // LEAVE_IS_LEAVE rejects, is cleared, so the branches in step 2 treat that lot
                    // as having no leave.
                    if (leaveReasonLOT1 == c5d3e25aa1dc73175e32e233a97a9384f || !LEAVE_IS_LEAVE(leaveReasonLOT1))
                    {
                        leaveReasonLOT1 = string.Empty;
                    }
                    if (leaveReasonLOT2 == c5d3e25aa1dc73175e32e233a97a9384f || !LEAVE_IS_LEAVE(leaveReasonLOT2))
                    {
                        leaveReasonLOT2 = string.Empty;
                    }
                }
                else
                {
                    // Without validation, both lot reasons come from the leave-reason catalog by
                    // employee code instead of from the row.
                    GARRERIA.HRMBusiness.HR.Hr_Employee_Leave.Get_Leave_Reason_LOT1_LOT2(base.DataSet.Tables[BBD.HR_CATALOG_LEAVE_REASON], eCode, out leaveReasonLOT1, out leaveReasonLOT2);
                }
                leaveReasonOverride = GetOverridDayOfEmployee(eCode);
                if (leaveReasonOverride != string.Empty)
                {
                    if (LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(leaveReasonOverride))
                    {
                        int beforeShift = 0, afterShift = 0;
                        // IS_LEAVE_LUNCHS returns the before and after minutes and may also set
                        // penalize. For example, if the start is 08:00 and beforeShift is 30,
                        // TIME_TO becomes 08:30.
                        if (IS_LEAVE_LUNCHS(eCode, leaveReasonOverride, ref beforeShift, ref afterShift, ref penalize))
                        {
                            timeOfLot[TL.TIME_TO] = timeOfLot[TL.TIME_FROM].AddMinutes(beforeShift);
                            // These indices count back from the end of the array, so they address
                            // the closing boundary, which is pulled earlier by afterShift minutes.
                            timeOfLot[timeOfLot.Length - TL.TIME_FROM] = timeOfLot[timeOfLot.Length - TL.TIME_TO].AddMinutes(-afterShift);
                            // After the edits, the boundaries are re-arranged using IS_SUMMER, so
                            // later steps see them in the order they expect.
                            ArrangeTimeOfLot(ref timeOfLot, IS_SUMMER);
                        }
                    }
                    else
                    {
                        // An override that does not replace the shift gets its penalty from
                        // Reason_Is_BreakTime instead.
                        penalize = Reason_Is_BreakTime(leaveReasonOverride);
                    }
                }
                #endregion

                // BƯỚC 2 CẬP NHẬT GIÁ TRỊ
                #region BƯỚC 2 CẬP NHẬT GIÁ TRỊ THIẾU GIỜ, QUÊN CHẤM, TÍNH GIỜ
                int totalCols = RULE_DAY_COUNT;
                // One slot per rule column; colDayCount gets half as many, so a RULE_DAY_COUNT of
                // 8 gives 4 counters, and an odd value such as 7 gives 3 through integer division.
                timeOfLotUpdate = new DateTime[totalCols];
                colDayCount = new double[totalCols / 2];
                colDayCount[CNT.WORK_DAY] = 0;
                colDayCount[CNT.OVERTIME_DAY] = 0;
                if (leaveReasonLOT1 == c5d3e25aa1dc73175e32e233a97a9384f || leaveReasonLOT2 == c5d3e25aa1dc73175e32e233a97a9384f)
                {
                    if (leaveReasonLOT1 == c5d3e25aa1dc73175e32e233a97a9384f && leaveReasonLOT2 == c5d3e25aa1dc73175e32e233a97a9384f)
                    {
                        // Slots that are not copied keep default(DateTime), which marks those lots
                        // as having no filled time.
                        timeOfLotUpdate[TL.LOT1_FROM] = timeOfLot[TL.LOT1_FROM];
                        timeOfLotUpdate[TL.LOT1_TO] = timeOfLot[TL.LOT1_TO];
                        timeOfLotUpdate[TL.LOT2_FROM] = timeOfLot[TL.LOT2_FROM];
                        timeOfLotUpdate[TL.LOT2_TO] = timeOfLot[TL.LOT2_TO];
                    }
                    else
                    {
                        if (leaveReasonLOT1 == c5d3e25aa1dc73175e32e233a97a9384f)
                        {
                            timeOfLotUpdate[TL.LOT1_FROM] = timeOfLot[TL.LOT1_FROM];
                            timeOfLotUpdate[TL.LOT1_TO] = timeOfLot[TL.LOT1_TO];
                        }
                        else if (leaveReasonLOT2 == c5d3e25aa1dc73175e32e233a97a9384f)
                        {
                            timeOfLotUpdate[TL.LOT2_FROM] = timeOfLot[TL.LOT2_FROM];
                            timeOfLotUpdate[TL.LOT2_TO] = timeOfLot[TL.LOT2_TO];
                        }
                    }
                    // This path skips SetNotAttendanceAndForgetTakeAttendance, so timeOfLotUpdate
                    // holds only the copied shift times.
                    UpdateTimeMasterWork(masterWorkRow, shiftRow, timeOfLotUpdate, colDayCount, timeOfLot, penalize, leaveReasonLOT1, leaveReasonLOT2, leaveReasonOverride);
                }
                else if ((leaveReasonLOT1 != string.Empty && leaveReasonLOT2 != string.Empty) || LEAVE_IS_PRIORITY_AND_NOT_IN_WORK_DAY_TMP(leaveReasonOverride))
                {
                    masterWorkRow[MM.LEAVE_DESLOT1] = leaveReasonLOT1;
                    masterWorkRow[MM.LEAVE_DESLOT2] = leaveReasonLOT2;
                    masterWorkRow[MM.LEAVE_DESLOT] = leaveReasonOverride;
                    // All four punch columns get ce5dc7a1573e964f931561d3f0c4ad16a, and every
                    // late, early, worked and overtime counter below is reset to zero.
                    masterWorkRow[MM.TIME_IN_LOT1] = ce5dc7a1573e964f931561d3f0c4ad16a;
                    masterWorkRow[MM.TIME_OUT_LOT1] = ce5dc7a1573e964f931561d3f0c4ad16a;
                    masterWorkRow[MM.TIME_IN_LOT2] = ce5dc7a1573e964f931561d3f0c4ad16a;
                    masterWorkRow[MM.TIME_OUT_LOT2] = ce5dc7a1573e964f931561d3f0c4ad16a;
                    masterWorkRow[MM.COUNT_FORGET_TAKE_ATTENDANCE] = 0;
                    masterWorkRow[MM.BUS_TRIP_FORGET_TAKE_ATTENDANCE] = 0;
                    masterWorkRow[MM.NO_ATTENDANCE_LOT] = 0;
                    masterWorkRow[MM.NO_ATTENDANCE_LOT_APPROVED] = 0;
                    masterWorkRow[MM.LATE_MINUTES_LOT1] = 0;
                    masterWorkRow[MM.EARLY_MINUTES_LOT1] = 0;
                    masterWorkRow[MM.LATE_MINUTES_LOT2] = 0;
                    masterWorkRow[MM.EARLY_MINUTES_LOT2] = 0;
                    masterWorkRow[MM.WORK_MINUTES_LOT1] = 0;
                    masterWorkRow[MM.WORK_MINUTES_LOT2] = 0;
                    masterWorkRow[MM.OVERTIME_MINUTES] = 0;
                    // The summary joins the two lot reasons: "A" and "B" give "A" + SEPARATOR +
                    // "B", while "A" and "A" give just "A".
                    if (masterWorkRow[MM.LEAVE_DESLOT1].ToString() != masterWorkRow[MM.LEAVE_DESLOT2].ToString())
                    {
                        masterWorkRow[MM.LEAVE_DES] = masterWorkRow[MM.LEAVE_DESLOT1].ToString() + G.SEPARATOR + masterWorkRow[MM.LEAVE_DESLOT2].ToString();
                    }
                    else
                    {
                        masterWorkRow[MM.LEAVE_DES] = masterWorkRow[MM.LEAVE_DESLOT1].ToString();
                    }
                    // A non-empty override is appended after another separator.
                    if (masterWorkRow[MM.LEAVE_DESLOT].ToString() != string.Empty)
                    {
                        masterWorkRow[MM.LEAVE_DES] = masterWorkRow[MM.LEAVE_DES].ToString() + G.SEPARATOR + masterWorkRow[MM.LEAVE_DESLOT].ToString();
                    }
                }
                else
                {
                    masterWorkRow[MM.LEAVE_DESLOT1] = (leaveReasonLOT1);
                    masterWorkRow[MM.LEAVE_DESLOT2] = (leaveReasonLOT2);
                    masterWorkRow[MM.LEAVE_DESLOT] = (leaveReasonOverride);

                    // The order matters: this call fills timeOfLotUpdate by ref, and
                    // UpdateTimeMasterWork then consumes it together with the shift boundaries.
                    SetNotAttendanceAndForgetTakeAttendance(masterWorkRow, IS_VALIDATE_AFTER_FILL_DATA, IS_RECORD_CHANGED_LOG, shiftRow, timeOfLot, ref timeOfLotUpdate);
                    UpdateTimeMasterWork(masterWorkRow, shiftRow, timeOfLotUpdate, colDayCount, timeOfLot, penalize, leaveReasonLOT1, leaveReasonLOT2, leaveReasonOverride);
                }
                #endregion
            }

            // Errors added by any helper during processing also make the method return false, even
            // though the row has been updated.
            if (error.Length > 0)
            {
                return (false ? true : false);
            }
            return (true ? true : false);
        }
    }
}
