/*
 * Checks one leave row against the employee's annual leave balance and reports any shortfall. For
 * qualifying rows it takes an entitlement and its date window from a per-year table cached in
 * mDictSabbaticals. That table is filled once per year by CalcSabbaticalService and reused by
 * later calls. The GetReason_Advence value is added, matching mdtFabric leave inside the window is
 * subtracted, and what remains is compared with the employee's HOLIDAY_TIMES in
 * mDtHoliday_Timesheet. When dict is null, problems are thrown; otherwise messages are appended to
 * dict under a field key and checking goes on.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.JobOfferManagement;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Web;
    using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        /// <summary>
        /// Kiểm tra thông tin phép năm.
        /// </summary>
        public void CheckSabbaticalNew(DataRow row, Dictionary<string, List<string>> dict = null)
        {

            // PHEP_NAM starts at zero and is only replaced when the cached year table has a row
            // for this employee.
            decimal PHEP_NAM = 0m;

            // Set to zero again before summing, so it only holds the mdtFabric total computed
            // further down.
            decimal PHEP_DA_NGHI = 0m;
            // bDraft is set only for rows already in the table that were edited (RowState
            // Modified) and whose STATUS1 passes InList against DRAFT; an Added row in draft
            // status never gets the flag.
            bool bDraft = false;
            if (row.RowState == DataRowState.Modified)
            {
                if (row[ConstFieldNames.STATUS1].ToString().InList(Job_Tran_Status.DRAFT))
                {
                    bDraft = true;
                }

            }


            // The balance check runs only for draft-edited rows or rows whose STATUS1 is one of
            // CHECK, CHECKED, ACCEPT or APPROVED; for any other status the method does nothing.
            if (bDraft || row[ConstFieldNames.STATUS1].ToString().InList(Job_Tran_Status.CHECK,
                     Job_Tran_Status.CHECKED, Job_Tran_Status.ACCEPT, Job_Tran_Status.APPROVED))
            {
                // Only leave reasons matching mRegistry_Code are counted against the annual
                // balance.
                if (row[ConstFieldNames.LEAVE_REASON_CODE].ToString().InList(mRegistry_Code))
                {
                    PHEP_NAM.Init();
                    DateTime dt = Convert.ToDateTime(row[HrLeave.DATE_LEAVE]);
                    int year = dt.Year;

                    // The default window is the calendar year of DATE_LEAVE: for year Y it runs
                    // from 1 January of Y to 1 January of Y+1 minus one day, which is 31 December
                    // of Y.
                    var dtLeaveFrom = new DateTime(year, 1, 1);
                    var dtLeaveTo = new DateTime(year + 1, 1, 1).AddDays(-1);

                    // Taken from the reason table for this reason code; the cache step below may
                    // discard it.
                    decimal PHEP_CHUA_XACNHAN = Dm_Hr_Leave_Reason.GetReason_Advence(base.DataSet.Tables[ConstTableName.Hrm_Time_Leave_Reason], row[ConstFieldNames.LEAVE_REASON_CODE].ToString().Trim());

                    // The cache lookup only runs when the CHECK_TIME_OVER_SABBATICAL system
                    // variable is true; otherwise PHEP_NAM is not read from any table and the
                    // calendar-year window is kept.
                    if (Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIAConstant.SystemVar.CHECK_TIME_OVER_SABBATICAL]))
                    {
                        string SABBATICAL_MSG = string.Empty;
                        DataSet dsNGhi = new DataSet();
                       


                        DateTime beginPayrollTableDate = DateTime.Today;


                        // With an empty mPayroll_Symboy nothing is calculated, so only a year
                        // already in mDictSabbaticals can supply an entitlement.
                        if (mPayroll_Symboy.Trim() != string.Empty)
                        {

                            if (!mDictSabbaticals.ContainsKey(year))
                            {
                                // The service is called with a date of 1 January two years after
                                // the leave year plus 10 days; for year Y this is 11 January of
                                // Y+2.
                                dt = new DateTime(year + 2, 1, 1);
                                DateTime dtBig = dt.AddDays(10);
                                if (!mDictSabbaticals.ContainsKey(year))
                                {
                                    DateTime starttime = DateTime.Now;
                                    bool bErr = Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService(base.GARRERIAMain, dtBig, null, dsNGhi, ref SABBATICAL_MSG, mPayroll_Symboy,
                                        1, true, "");
                                    double SECOND_SABATICAL = DateTime.Now.Subtract(starttime).TotalSeconds;

                                    // A failed calculation with a message either throws or is
                                    // appended under LEAVE_REASON_CODE, depending on whether dict
                                    // was passed; in the collecting mode the code still goes on to
                                    // read dsNGhi.
                                    if (!bErr)
                                    {
                                        if (SABBATICAL_MSG != string.Empty)
                                        {
                                            if (dict == null)
                                            {
                                                throw new GARRERIAException(SABBATICAL_MSG);
                                            }
                                            else
                                            {
                                                dict.TryAdd(ConstFieldNames.LEAVE_REASON_CODE, new List<string>()).Add(SABBATICAL_MSG);
                                            }
                                        }
                                    }

                                    if (dsNGhi != null)
                                    {
                                        // The year is cached only when the result set holds the
                                        // Hrm_Time_Year_Sabbatical_Holiday_New table; otherwise
                                        // the year stays missing, and the next call for that year
                                        // runs the service again.
                                        if (dsNGhi.Tables[ConstTableName.Hrm_Time_Year_Sabbatical_Holiday_New] != null)
                                        {
                                            DataTable dtNghi = dsNGhi.Tables[ConstTableName.Hrm_Time_Year_Sabbatical_Holiday_New];
                                            var dv = new DataView(dtNghi);

                                            dv.Sort = HrEmployee.EMPLOYEE_CODE;
                                            mDictSabbaticals.Add(year, dtNghi);

                                        }
                                    }
                                }  //If (dic.containskey(year))


                            }

                        }   //If mPayroll_Symboy.trim() <> ""

                        bool bFound = false;
                        if (mDictSabbaticals != null)
                        {
                            // The lookup uses the cached table for the leave year; when the
                            // employee is not found there the advance allowance is reset.
                            if (mDictSabbaticals.Count > 0)
                            {
                                if (mDictSabbaticals.ContainsKey(year))
                                {
                                    if (mDictSabbaticals[year] != null)
                                    {
                                        // Only the first row for the employee is used; its
                                        // VACATION_TIMES, vacation_from_date and vacation_to_date
                                        // replace the zero entitlement and the calendar-year
                                        // window.
                                        DataRow[] drNghis = mDictSabbaticals[year].Select("EMPLOYEE_CODE='" + row[HrEmployee.EMPLOYEE_CODE].ToString() + "'");
                                        if (drNghis.Length != 0)
                                        {
                                            PHEP_NAM = (Convert.ToDecimal(drNghis[0]["VACATION_TIMES"]));
                                            dtLeaveFrom = (Convert.ToDateTime(drNghis[0]["vacation_from_date"]));
                                            dtLeaveTo = Convert.ToDateTime(drNghis[0]["vacation_to_date"]);
                                            bFound = true;
                                        }


                                    }
                                }
                            }
                        }

                        if (!bFound)
                        {
                            PHEP_CHUA_XACNHAN.Init();
                        }
                    }

                    // Sums HOLIDAY_TIMES over every mDtHoliday_Timesheet row for this employee,
                    // with no date filter; the remaining balance must cover this total.
                    DataRow[] rows = mDtHoliday_Timesheet.AsEnumerable().Where(TimeCheckHoliday).ToArray();
                    var PHEP_DA_NGHI1 = rows.Sum(p => p.Field<decimal>("HOLIDAY_TIMES"));

                    var sLeaveID1 = new string[1];
                    // sLeaveID1 and sLeaveID below stay one-element arrays holding null when their
                    // source is null or empty, and both are then merged.
                    if (mrsFabric != null)
                    {
                        if (mrsFabric.Length != 0)
                        {
                            sLeaveID1 = mrsFabric.Where(TimeCheckHoliday).Select(p => p.Field<string>("LEAVE_ID")).ToArray();
                        }
                    }

                    var sLeaveID = new String[1];
                    if (rows != null)
                    {
                        if (rows.Length != 0)
                        {
                            sLeaveID = rows.Select(p => p.Field<string>("LEAVE_ID")).ToArray();
                        }
                    }
                    string sLeaveIDs = GARRERIA.Base.Utilities.Functions.Merge(sLeaveID1, sLeaveID);
                    PHEP_DA_NGHI = 0m;
                    string sStatus = Job_Tran_Status.CHECK + "," + Job_Tran_Status.CHECKED;
                    if (bDraft)
                    {
                        sStatus = string.Concat(new String[] { Job_Tran_Status.DRAFT, ",", Job_Tran_Status.CHECK, ",", Job_Tran_Status.CHECKED });
                    }
                    if (mdtFabric != null)
                    {
                        try
                        {
                            // This filter keeps rows whose leave reason is in the list of reason
                            // codes. An error here is caught, and the catch then records or
                            // rethrows it.
                            DataRow[] rows1 = mdtFabric.AsEnumerable().Where(p => p[ConstFieldNames.LEAVE_REASON_CODE].ToString().InList(mRegistry_Code)).ToArray();
                            if (rows1.Length != 0)
                            {
                                // Only this employee's rows whose DATA_TIME falls in the window
                                // are summed, whether that window came from the cache or is the
                                // calendar year; with no matching reason rows the total stays
                                // zero.
                                PHEP_DA_NGHI = rows1.Where(TimeCheckLeave).Sum(p => p.Field<decimal>("HOLIDAY_TIMES"));
                            }
                        }
                        catch (Exception ex)
                        {

                            var dicta = ex.Data;
                            // Diagnostic text is attached to the exception's Data under
                            // EXCEPTION_MESSAGE: the employee code, field names and the row's
                            // DATA_TIME as dd/MM/yyyy. The exception is then thrown when dict is
                            // null, or its message is recorded under LEAVE_REASON_CODE.
                            var str = new String[] {
                                 row[HrEmployee.EMPLOYEE_CODE].ToString(),
                                 HrEmployee.EMPLOYEE_CODE ,
                                 row["EMPLOYEE_CODE"].ToString() ,
                                 ConstFieldNames.DATA_TIME,
                                 Convert.ToDateTime(row[ConstFieldNames.DATA_TIME].ToString()).ToString("dd/MM/yyyy")
                            };
                            dicta[ConstFieldNames.EXCEPTION_MESSAGE] = string.Concat(str);
                            if (dict == null)
                            {
                                throw ex;
                            }
                            dict.TryAdd(ConstFieldNames.LEAVE_REASON_CODE, new List<string>()).Add(ex.Message);

                        }
                    }

                    // Worked example: PHEP_NAM 12, PHEP_CHUA_XACNHAN 2 and PHEP_DA_NGHI 5 give 9
                    // days left. With PHEP_DA_NGHI1 at 10, 9 - 10 is -1, so the check fails and
                    // the shortfall 10 - 9 = 1 is formatted as "1".
                    decimal SO_DONG_PHEP_CON = PHEP_NAM + PHEP_CHUA_XACNHAN - PHEP_DA_NGHI;
                    if (SO_DONG_PHEP_CON - PHEP_DA_NGHI1 < decimal.Zero)
                    {
                        var strr = new String[] {
                                   (PHEP_DA_NGHI1 - SO_DONG_PHEP_CON).ToString("###,###"),
                                   Hr_Time_Year_Sabbatical_Holiday_New.HOLIDAY_SURPLUS,
                                   mRegistry_Code,
                                   HrLeave.EMPLOYEE_CODE,
                                   row[HrEmployee.EMPLOYEE_CODE].ToString(),
                                   Hr_Time_Year_Sabbatical_Holiday_New.HOLIDAY_SURPLUS,
                                   row["EMPLOYEE_CODE"].ToString(),
                                   Hr_Time_Year_Sabbatical_Holiday_New.HOLIDAY_SURPLUS
                               };
                        // The exception names TableName, the DATA_TIME field and the row's index
                        // in its own table, which ties the error to the offending row.
                        var ex1 = new GARRERIAException(null, "PERMIT_MORE_THAN_PERMIT_YEAR", TableName, ConstFieldNames.DATA_TIME, row.Table.Rows.IndexOf(row), string.Concat(strr));
                        var dics = ex1.Data;
                        var str = new String[] {
                                   row["EMPLOYEE_CODE"].ToString() ,
                                   HrLeave.EMPLOYEE_CODE ,
                                   row[HrEmployee.EMPLOYEE_CODE].ToString() ,
                                   HrLeave.DATE_LEAVE,
                                   Convert.ToDateTime(row[ConstFieldNames.DATA_TIME]).ToString("dd/MM/yyyy")
                               };
                        dics[ConstFieldNames.EXCEPTION_MESSAGE] = string.Concat(str);

                        // In collecting mode only the PERMIT_MORE_THAN_PERMIT_YEAR key text is
                        // recorded under DATA_TIME, not the shortfall amount or the detail
                        // strings.
                        if (dict == null)
                        {
                            throw ex1;
                        }
                        dict.TryAdd(ConstFieldNames.DATA_TIME, new List<string>()).Add("PERMIT_MORE_THAN_PERMIT_YEAR");
                    }

                    // This local function captures dtLeaveFrom and dtLeaveTo as variables, so when
                    // it runs it sees the window as updated from the cache, not as first set.
                    bool TimeCheckLeave(DataRow rw)
                    {
                        return rw[HrLeave.EMPLOYEE_CODE].ToString() == row[HrLeave.EMPLOYEE_CODE].ToString()
                            && Convert.ToDateTime(rw[ConstFieldNames.DATA_TIME]).In(dtLeaveFrom, dtLeaveTo);

                    }
                }

            }

            // Declared at method level so both the holiday sum and the mrsFabric filter can use
            // it; it matches on employee code only.
            bool TimeCheckHoliday(DataRow rw)
            {
                return rw[HrLeave.EMPLOYEE_CODE].ToString() == row[HrLeave.EMPLOYEE_CODE].ToString();

            }

        }

    }
}
