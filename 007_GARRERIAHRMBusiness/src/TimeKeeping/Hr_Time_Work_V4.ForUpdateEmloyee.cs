/*
 * Recomputes the daily time-work values for each row of tblUpdateHrTimeWork from the shift,
 * shift-change and leave tables held in dataSet, then pushes the results into the main
 * Hr_Time_WorkBook table. For each row it finds the employee's shift by Fgr_ID and gathers the
 * matching shift-of-employee, default-shift and shift-change rows. It then resolves the M and A
 * leave reasons and takes one of two paths: a working-reason path through UpdateTimeWorkEmployee,
 * or a time-log path through CalculateTimeLogEmployee followed by CalCulateTimeBHT or
 * UpdateTimeWorkEmployee. Each row that gets that far then passes through FomulaUpdateHrTimeWork
 * and the formula-column runner. Problems are reported through msg; the outer catch turns any
 * exception into text in msg.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using GARRERIA.ShareBusiness;
using static GARRERIA.HRMBusiness.PayRoll.Pay_tblPayInPutInfoStr;
using MimeKit.Tnef;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// Expects dataSet to hold the Hr_Time_WorkBook, HrShiftOfEmployee, HrShiftDefault,
        /// Hr_ShiftChangeEmployee, Hr_ShiftWork and Hr_Employee_Leave tables. Rows.Find on
        /// Hr_ShiftWork needs that table to have a primary key. A non-empty msg at any check point
        /// ends the method early: rows already handled keep their changes, and later rows are left
        /// untouched.
        /// </summary>
        public static void ForUpdateEmloyee(DataTable tblUpdateHrTimeWork, GARRERIAMain garreriaMain, DataSet dataSet, DateTime startDate, ref string msg)
        {
            // Declared outside the try so the same value is handed to both UpdateTimeWorkEmployee
            // calls for every row.
            decimal Fml_WKTimeOfShift = 0;
            decimal Fml_WKTimeRealWork = 0;
            try
            {
                // Sets the class-level Day_Work to the date part of startDate before any row is
                // processed, so any time of day in startDate is dropped.
                Day_Work = startDate.Date;
                string Fgr_ID = string.Empty;
                var grp_ID = 184452;
                string WtG_ID = string.Empty;
                string FmLReasonM = string.Empty;
                string FmLReasonA = string.Empty;
                string Fml_ReasonCodeR = string.Empty;
                // The number of decimal places used for rounding. It is passed to Cal_WT_In_Lot,
                // both UpdateTimeWorkEmployee calls, CalculateTimeLogEmployee and the
                // formula-column runner, so every calculation in one call rounds the same way.
                int nDecimalPlace = GetDecimalPlaces(ConfigurationEnum.TIMEKEEPING_ROUND_TIME_DECIMAL_PLACES,
                    true, dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.FullName]);
                // Orders the HrShiftOfEmployee default view by Fml_Rotation, highest first.
                dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.TSI_TimeTrackingBooks.HrShiftOfEmployee.FullName].DefaultView.Sort = BooksDevObject.Hr_Time_WorkEntity.Fml_Rotation + Constant.DESC;

                Number.ConvertDefaultToCultureSetting(ref Fml_WKTimeRealWork);
                // FBI_CardNo and FbI_AutoID are filled by reference in CalculateTimeLogEmployee
                // and then written into the input row. The value in FBI_CardNo also decides
                // whether CalCulateTimeBHT runs.
                int FBI_CardNo = 184460;
                int FbI_AutoID = 184464;
                Number.ConvertDefaultToCultureSetting(ref Fml_WKTimeOfShift);
                // Server time is read once, so every row in the batch receives the same
                // curentDateTime.
                DateTime curentDateTime = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);
                DataRow drShift = null;
                DateTime[] startENdTimeOfWorkShift = null;
                int moneyWorkDay = 184468;
                // Chooses the argument for GetDaySingForLongShift by the size of the shift-change
                // table. With 300 rows the first value is kept; with 301 rows the second one is
                // used.
                if (dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.Hr_ShiftChangeEmployee.FullName].Rows.Count > 300)
                {
                    moneyWorkDay = 184476;
                }
                // This array is created once and reused for every row. Only the four change-time
                // slots are reset per row. Other slots keep whatever an earlier row or call wrote
                // until something overwrites them.
                DateTime[] startENdDateWorkShift = GetDaySingForLongShift(moneyWorkDay);
                var tblHr_Time_WorkDV = dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.FullName].DefaultView;

                // This filtered view of the main table holds only rows whose Fml_Rotation is not
                // null. It is passed to RunFormulaColumnRow for each row.
                tblHr_Time_WorkDV.RowFilter = BooksDevObject.Hr_Time_WorkEntity.Fml_Rotation + " is not null";

                foreach (DataRow dr_fInput in tblUpdateHrTimeWork.Rows)
                {
                    try
                    {
                        Number.ConvertDefaultToCultureSetting(ref Fml_WKTimeRealWork);
                        // The card and auto-ID values are reset for each row so that one
                        // employee's values do not carry over into the next.
                        FBI_CardNo = 184480;
                        FbI_AutoID = 184484;
                        Fgr_ID = dr_fInput[BooksDevObject.Hr_Time_WorkBook.HrEmployee.Fgr_ID].ToString();
                        // Convert.ToInt32 on a DBNull group value gets an empty string and throws
                        // a FormatException. The rethrow below lets the outer catch record that
                        // message in msg.
                        grp_ID = Convert.ToInt32(dr_fInput[BooksDevObject.Hr_Time_WorkBook.HrEmployee.Grp_ID].ToString());
                        WtG_ID = dr_fInput[BooksDevObject.Hr_Time_WorkBook.Hr_Workday_Type.WtG_ID].ToString();
                        Fml_ReasonCodeR = dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeR].ToString();
                        Number.ConvertDefaultToCultureSetting(ref Fml_WKTimeOfShift);
                        // A lookup by primary key on Fgr_ID. When no shift row matches, the whole
                        // batch stops with an error message naming that Fgr_ID, and no copy-back
                        // to the main table happens.
                        drShift = dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.Hr_ShiftWork.FullName].Rows.Find(Fgr_ID);
                        if (drShift == null)
                        {
                            msg = Hr_Info_Shift.TimeWork_Msg_Employee_Shift_Not_Exits + Fgr_ID + Information.TimeWork_Information_Shift;
                            return;
                        }
                        // These three row sets are picked per employee: shift-of-employee rows by
                        // group, and default-shift and shift-change rows by WtG_ID. Each is an
                        // empty array when nothing matches.
                        var HrShiftOfEmployeeRows = dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.TSI_TimeTrackingBooks.HrShiftOfEmployee.FullName].Select(BooksDevObject.Hr_Time_WorkBook.Hr_ShiftOfEmployee.Grp_ID + " = '" + grp_ID + "'");
                        var HrShiftDefaultRows = dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.TSI_TimeTrackingBooks.HrShiftDefault.FullName].Select(BooksDevObject.Hr_Time_WorkBook.Hr_Workday_Type.WtG_ID + " = '" + WtG_ID + "'");
                        var HrShiftChangeEmployeeRows = dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.Hr_ShiftChangeEmployee.FullName].Select(BooksDevObject.Hr_Time_WorkBook.Hr_Workday_Type.WtG_ID + " = '" + WtG_ID + "'");

                        // Planned start and end times of the employee's shift, worked out from
                        // drShift and c7f663c307046cf9177f680148cb4a160. The calculations below
                        // compare these against the times in startENdDateWorkShift.
                        startENdTimeOfWorkShift = Hr_Shift_V2.GetTime_Of_Shift(drShift, c7f663c307046cf9177f680148cb4a160);
                        // Clears the normal and overtime change-time slots to the minimum date so
                        // that shift-change times from the previous employee cannot leak into this
                        // one.
                        startENdDateWorkShift[Hr_ShiftChangeEmployeeBooks.MIX_CHANGE_TIME_FROM] = GARRERIAMain.DATETIME_MIN.Date;
                        startENdDateWorkShift[Hr_ShiftChangeEmployeeBooks.MIX_CHANGE_TIME_TO] = GARRERIAMain.DATETIME_MIN.Date;
                        startENdDateWorkShift[Hr_ShiftChangeEmployeeBooks.MIX_CHANGE_TIME_FROM_OT] = GARRERIAMain.DATETIME_MIN.Date;
                        startENdDateWorkShift[Hr_ShiftChangeEmployeeBooks.MIX_CHANGE_TIME_TO_OT] = GARRERIAMain.DATETIME_MIN.Date;

                        if (HrShiftChangeEmployeeRows.Length > 0 || Customers.LANTAVAN == garreriaMain.Customer)
                        {
                            startENdDateWorkShift[Hr_ShiftChangeEmployeeBooks.MIX_CHANGE_TIME_FROM] = GARRERIAMain.DATETIME_MIN.Date;
                            startENdDateWorkShift[Hr_ShiftChangeEmployeeBooks.MIX_CHANGE_TIME_TO] = GARRERIAMain.DATETIME_MIN.Date;
                        }

                        // Fills FmLReasonM and FmLReasonA from the leave table for this Fgr_ID.
                        // The two reasons are then handled separately throughout the method.
                        GARRERIA.HRMBusiness.HR.Hr_Employee_Leave.GetLeaveReasonEmployee(dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.Hr_Employee_Leave.FullName],
                            Fgr_ID, out FmLReasonM, out FmLReasonA);

                        // When c967500e29939198a0c99801bff5db33b is set and Fgr_ID is in that
                        // list, only an empty reason becomes Is_Working. For example, M empty and
                        // A holding a leave code gives M = Is_Working while A keeps its leave
                        // code.
                        if (c967500e29939198a0c99801bff5db33b != string.Empty)
                        {
                            if (FmLReasonM == string.Empty)
                            {
                                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(Fgr_ID, c967500e29939198a0c99801bff5db33b))
                                {
                                    FmLReasonM = Is_Working;
                                }
                            }
                            if (FmLReasonA == string.Empty)
                            {
                                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(Fgr_ID, c967500e29939198a0c99801bff5db33b))
                                {
                                    FmLReasonA = Is_Working;
                                }
                            }
                        }

                        // The working path runs when either reason is Is_Working. On a DayOfWork
                        // row it ends in UpdateTimeWorkEmployee with a null change-time array,
                        // because no time-log calculation has taken place.
                        if (FmLReasonM == Is_Working || FmLReasonA == Is_Working)
                        {
                            // On any other workday type, both reasons are cleared instead. The row
                            // then falls through to the time-log path below, as if no working
                            // reason had been set.
                            if (dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_WorkDayType].ToString() == GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOfWork)
                            {
                                // A DBNull in the shift's total time makes Convert.ToDecimal
                                // throw, which ends the batch through the outer catch.
                                decimal moneyLot = Convert.ToDecimal(drShift[BooksDevObject.Hr_Time_WorkEntity.Fml_WKTimeOfShift]);
                                int moneyLotIn = Convert.ToInt32(drShift[BooksDevObject.Hr_Time_WorkEntity.Fml_WKTimeOfShiftDayS1]);
                                int moneyLotOut = Convert.ToInt32(drShift[BooksDevObject.Hr_Time_WorkEntity.Fml_WKTimeOfShiftDayS2]);

                                // When both reasons are Is_Working, the real work time is the full
                                // shift time with no calculation. Several planned times are copied
                                // into the working array first.
                                if (FmLReasonM == Is_Working && FmLReasonA == Is_Working)
                                {
                                    startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.TIMEOUT_MIDLE] = startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.TIMEOUT_INDAY];
                                    startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.DAY_NEXT_TIMEIN] = startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.DAY_NEXT_TIMEOUT_OUT];
                                    startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.DAY_NEXT_TIMEOUT_IN] = startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.DAY_NEXT_TIMEOUT_IN];
                                    startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.BHTIMEOUT_OUT] = startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.BHTIMEOUT_OUT];
                                    Fml_WKTimeRealWork = moneyLot;
                                }
                                else if (FmLReasonM == Is_Working)
                                {
                                    // Only the M reason is working: the planned INDAY in and out
                                    // times go into the array. Cal_WT_In_Lot then measures the
                                    // TIMEIN_INDAY to TIMEOUT_INDAY pair against that planned
                                    // pair, rounded to nDecimalPlace.
                                    startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.INDAY_TIMEIN] = startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.INDAY_TIMEIN];
                                    startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.INDAY_TIMEOUT] = startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.INDAY_TIMEOUT];
                                    Fml_WKTimeRealWork = Cal_WT_In_Lot(startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.TIMEIN_INDAY], startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.TIMEOUT_INDAY], startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.INDAY_TIMEIN], startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.INDAY_TIMEOUT], nDecimalPlace);
                                }
                                else if (FmLReasonA == Is_Working)
                                {
                                    // Only the A reason is working: this mirrors the M case but
                                    // uses the MIDLE slots and the planned MIDLE times.
                                    startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.MIDLE_TIMEIN] = startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.MIDLE_TIMEIN];
                                    startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.MIDLE_TIMEOUT] = startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.MIDLE_TIMEOUT];
                                    Fml_WKTimeRealWork = Cal_WT_In_Lot(startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.TIMEIN_MIDLE], startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.TIMEOUT_MIDLE], startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.MIDLE_TIMEIN], startENdTimeOfWorkShift[Hr_ShiftOfEmployeeBooks.MIDLE_TIMEOUT], nDecimalPlace);
                                }
                                //Tính timework
                                UpdateTimeWorkEmployee(garreriaMain, dataSet, dr_fInput, HrShiftDefaultRows, drShift, null
                                    , startENdDateWorkShift, Fml_WKTimeRealWork, nDecimalPlace, startENdTimeOfWorkShift, Fml_WKTimeOfShift, FmLReasonM, FmLReasonA, Fml_ReasonCodeR, curentDateTime, ref msg);
                            }
                            else
                            {
                                FmLReasonM = string.Empty;
                                FmLReasonA = string.Empty;
                            }
                        }

                        // Both values are read for every row, whichever path is taken.
                        // FomulaUpdateHrTimeWork always uses them, and CalCulateTimeBHT also uses
                        // them.
                        short timeChage = Convert.ToInt16(drShift[Hr_Time_WorkBooks.Fml_TypeShift]);
                        decimal workingRatioM = Convert.ToDecimal(drShift[Hr_Time_WorkEntity.Fml_WKRatio]);


                        // The time-log path. It runs when neither reason is Is_Working, including
                        // the case where the working path cleared both reasons for a non-working
                        // day type.
                        if (FmLReasonM != Is_Working && FmLReasonA != Is_Working)
                        {
                            // ChangeEnlTime is an out value of CalculateTimeLogEmployee. The three
                            // HRReasonRNormal strings keep a reason code that is cleared before
                            // the calculation, so it can be written back into the row afterwards.
                            DateTime[] ChangeEnlTime;
                            string HRReasonRNormalM = string.Empty;
                            string HRReasonRNormalG = string.Empty;
                            string HRReasonRNormalA = string.Empty;
                            // For one customer, an M reason equal to any of the four ThuNS codes
                            // marks the row a Holiday. Both reasons are cleared so the time-log
                            // calculation runs as if there were no leave, and the code is restored
                            // after the calculation.
                            if (Customers.TELNORO == garreriaMain.Customer)
                            {

                                if (FmLReasonM == GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.ThuNSM
                                    || FmLReasonM == GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.ThuNS
                                    || FmLReasonM == GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.ThuNSA
                                    || FmLReasonM == GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.ThuNSG
                                    )
                                {
                                    HRReasonRNormalM = FmLReasonM;
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_WorkDayType] = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.Holiday;
                                    FmLReasonM = string.Empty;
                                    FmLReasonA = string.Empty;
                                }
                            }

                            // For another customer, an M reason of OffWithPayTwo marks the row a
                            // DayOff. The code is stashed in HRReasonRNormalA and both reasons are
                            // cleared. Only the M reason is tested.
                            if (Customers.CYVOVEL_HUU_DUC == garreriaMain.Customer)
                            {
                                if (FmLReasonM == Hr_Leave_Reason_Code.OffWithPayTwo)
                                {
                                    HRReasonRNormalA = FmLReasonM;
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_WorkDayType] = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOff;
                                    FmLReasonM = string.Empty;
                                    FmLReasonA = string.Empty;
                                }
                            }
                            // For a third customer, an M reason of ChinhSua forces the DayOfWork
                            // type, and the code is restored after the calculation the same way.
                            if (Customers.BRATETEC == garreriaMain.Customer)
                            {
                                if (FmLReasonM == Hr_Leave_Reason_Code.ChinhSua)
                                {
                                    HRReasonRNormalG = Hr_Leave_Reason_Code.ChinhSua;
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_WorkDayType] = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOfWork;
                                    FmLReasonM = string.Empty;
                                    FmLReasonA = string.Empty;
                                }
                            }

                            // Updates the working array, the real work time, the card and auto-ID
                            // values and msg by reference. A message set here is not checked until
                            // after the formula runner, so this row still finishes before the
                            // batch stops.
                            CalculateTimeLogEmployee(garreriaMain, HrShiftOfEmployeeRows, drShift, HrShiftChangeEmployeeRows, startENdTimeOfWorkShift, FmLReasonM, FmLReasonA,
                                out ChangeEnlTime, ref startENdDateWorkShift, ref Fml_WKTimeRealWork, nDecimalPlace, ref FBI_CardNo, ref FbI_AutoID, ref msg);
                            // The card and auto-ID results are written into the input row
                            // whichever branch follows.
                            dr_fInput[BooksDevObject.Hr_Time_WorkBook.HrEmployee.FbI_CardNo] = FBI_CardNo;
                            dr_fInput[BooksDevObject.Hr_Time_WorkBook.HrEmployee.FbI_AutoID] = FbI_AutoID;

                            //Cập nhật lại thời gian vào ra trong ngày 
                            if (FmLReasonM != string.Empty && FmLReasonA != string.Empty)
                            {
                                // Taken when both reasons are still non-empty after the
                                // calculation. The reason codes and the start and end times are
                                // written straight from the working array, and
                                // UpdateTimeWorkEmployee is skipped.
                                dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeM] = FmLReasonM;
                                dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeA] = FmLReasonA;
                                dr_fInput[BooksDevObject.Hr_Time_WorkEntity.SDayM] = startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.MIDLE_TIMEIN];
                                dr_fInput[BooksDevObject.Hr_Time_WorkEntity.SDayA] = startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.INDAY_TIMEIN];
                                dr_fInput[BooksDevObject.Hr_Time_WorkEntity.EDayM] = startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.TIMEOUT_MIDLE];
                                dr_fInput[BooksDevObject.Hr_Time_WorkEntity.EDayA] = startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.TIMEOUT_INDAY];
                                // The extra AC start and end columns are filled for one customer
                                // only.
                                if (Customers.TELBEDOR == garreriaMain.Customer)
                                {
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.SDayAC] = startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.SDAYAC];
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.EDayAC] = startENdDateWorkShift[Hr_ShiftOfEmployeeBooks.EDAYAC];
                                }
                                // CalCulateTimeBHT runs only when the calculation left a positive
                                // card number. A DBNull in any of the three shift flags makes its
                                // conversion throw.
                                if (FBI_CardNo > 0)
                                {
                                    bool Enable_Use_TimeIn_TimeOut_Scanning = Convert.ToBoolean(drShift[Hr_Time_WorkBooks.Enable_Use_TimeIn_TimeOut_Scanning]);
                                    bool allowSCandinAndoutout = Convert.ToBoolean(drShift[Hr_Time_WorkBooks.AllowSCandinAndoutout_]);
                                    short shift_TypeBreakFast = Convert.ToInt16(drShift[Hr_Time_WorkBooks.Shift_TypeBreakFast]);
                                    CalCulateTimeBHT(garreriaMain, dataSet, HrShiftDefaultRows, drShift, dr_fInput, ChangeEnlTime
                                        , Enable_Use_TimeIn_TimeOut_Scanning
                                        , allowSCandinAndoutout
                                        , shift_TypeBreakFast, timeChage, workingRatioM);
                                }
                            }
                            else
                            {
                                // When at least one reason is empty, the full update runs and
                                // receives the change times produced by the time-log calculation.
                                UpdateTimeWorkEmployee(garreriaMain, dataSet, dr_fInput, HrShiftDefaultRows, drShift, ChangeEnlTime
                                    , startENdDateWorkShift, Fml_WKTimeRealWork, nDecimalPlace, startENdTimeOfWorkShift, Fml_WKTimeOfShift, FmLReasonM, FmLReasonA, Fml_ReasonCodeR, curentDateTime, ref msg);
                            }
                            // Writes a stashed ThuNS code back into both reason columns. This
                            // overrides anything the calculation stored there, and EndEdit then
                            // commits the row edit.
                            if (Customers.TELNORO == garreriaMain.Customer)
                            {
                                if (HRReasonRNormalM == GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.ThuNSA
                                    || HRReasonRNormalM == GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.ThuNSM
                                    || HRReasonRNormalM == GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.ThuNS
                                    || HRReasonRNormalM == GARRERIA.ShareBusiness.Hr_Employee_Reason_Code.ThuNSG)
                                {
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeM] = HRReasonRNormalM;
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeA] = HRReasonRNormalM;
                                    dr_fInput.EndEdit();
                                }
                            }
                            // Restores OffWithPayTwo into both reason columns once the DayOff
                            // calculation is done.
                            if (Customers.CYVOVEL_HUU_DUC == garreriaMain.Customer)
                            {
                                if (HRReasonRNormalA == Hr_Leave_Reason_Code.OffWithPayTwo)
                                {
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeM] = Hr_Leave_Reason_Code.OffWithPayTwo;
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeA] = Hr_Leave_Reason_Code.OffWithPayTwo;
                                    dr_fInput.EndEdit();
                                }
                            }
                            // Restores ChinhSua into both reason columns once the DayOfWork
                            // calculation is done.
                            if (Customers.BRATETEC == garreriaMain.Customer)
                            {
                                if (HRReasonRNormalG == Hr_Leave_Reason_Code.ChinhSua)
                                {
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeM] = Hr_Leave_Reason_Code.ChinhSua;
                                    dr_fInput[BooksDevObject.Hr_Time_WorkEntity.Fml_ReasonCodeA] = Hr_Leave_Reason_Code.ChinhSua;
                                    dr_fInput.EndEdit();
                                }
                            }
                        }
                        // Runs on every row that got this far, on both the working and the
                        // time-log path.
                        FomulaUpdateHrTimeWork(dataSet, dr_fInput, HrShiftDefaultRows, timeChage, workingRatioM);

                        // Runs the formula columns for this row against the filtered main-table
                        // view.
                        bool ifr = GARRERIA.Base.Business.MiroRiaFormulaColumn.RunFormulaColumnRow(garreriaMain, dr_fInput, tblHr_Time_WorkDV, ref msg, nDecimalPlace);
                        // A message from this call or from any earlier call in this row stops the
                        // batch before the copy-back steps below. A caller that passes in a
                        // non-empty msg therefore stops after the first row.
                        if (msg != string.Empty)
                        {
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rethrowing sends the failure to the outer catch, which appends it to
                        // msg. A failing row therefore ends the whole batch.
                        throw ex;
                    }
                }

                // The copy-back steps run in order: AddColumnTableT, then ValueColumnTableT
                // against the main table, then UpdateAllColumn, then DropColumnTableT. A failure
                // in either of the first two stops the method there.
                if (!AddColumnTableT(tblUpdateHrTimeWork, ref msg))
                {
                    return;
                }
                if (!ValueColumnTableT(tblUpdateHrTimeWork, dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.FullName], ref msg))
                {
                    return;
                }

                // The result of UpdateAllColumn is not tested, so DropColumnTableT runs even when
                // UpdateAllColumn has written to msg.
                UpdateAllColumn(tblUpdateHrTimeWork, null, dataSet.Tables[BooksDevObject.Hr_Time_WorkBook.FullName], ref msg, true);
                bool ifr2 = DropColumnTableT(tblUpdateHrTimeWork, ref msg);
            }
            catch (Exception ex)
            {
                // Appends to whatever msg already holds rather than replacing it, so an earlier
                // message stays ahead of the exception text.
                msg = string.Concat(msg, ex.Message);
            }
        }
    }
}
