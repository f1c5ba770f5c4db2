/*
 * Checks whether a meeting-room slot is free, and loads bookings for a period, by running SQL with
 * the same status filter and time conditions. Which transaction statuses count is decided by
 * isUseApprove. The SQL is built from fixed fragments in A.Pr2, and the time bounds are passed as
 * bound DateTime parameters rather than spliced in as text. CheckRoomEmpty answers directly from
 * the returned rows, while GetBookedRoom writes them into the object's DataSet for the caller to
 * read.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Meeting_Room_Register : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns true when the query finds no booking in the period, or exactly one whose
        /// BOOKING_ID equals pr_key, so a booking being re-saved does not clash with itself.
        /// Example: one row with id "15" and pr_key "15" gives true. The same row with pr_key "20"
        /// gives false, and so do any two rows, even if one of them is "15".
        /// </summary>
        public bool CheckRoomEmpty(string pr_key, string room_id, DateTime time_start, DateTime time_end)
        {
            string s = string.Empty;

                // With isUseApprove equal to 0 the status list holds CHECK, CHECKED and APPROVED;
                // any other value adds DRAFT, so draft transactions also count.
                if (isUseApprove == 0)
                {

                    s = XString.Join(A.Pr2.transtatus, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED, A.Pr2.transtat_end);
                }
                else
                {
                    s = XString.Join(A.Pr2.transtatus, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED, A.Pr2.transtat_end);
                }
               


            string[] room = room_id.Split('|').Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();
            string rooms = string.Join("','", room);

            // The TIME_START and TIME_END placeholders each appear three times in the assembled
            // SQL but are bound only once each below, by name.
            string sql = XString.Join(A.Pr2.BOOKING_SELECT, s, A.Pr2.BOOKING_STATUS, Dm_Ofm_Status.Approve, A.Pr2.BOOKING_TIME_1, this.GARRERIAMain.BuildParameterName(A.Const.TIME_START), A.Pr2.BOOKING_TIME_2, this.GARRERIAMain.BuildParameterName(A.Const.TIME_START), A.Pr2.BOOKING_TIME_3, this.GARRERIAMain.BuildParameterName(A.Const.TIME_END), A.Pr2.BOOKING_TIME_4, this.GARRERIAMain.BuildParameterName(A.Const.TIME_END), A.Pr2.BOOKING_TIME_5, this.GARRERIAMain.BuildParameterName(A.Const.TIME_START), A.Pr2.BOOKING_TIME_6, this.GARRERIAMain.BuildParameterName(A.Const.TIME_END), A.Pr2.BOOKING_TIME_END);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, A.Const.TIME_START, DbType.DateTime, time_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, A.Const.TIME_END, DbType.DateTime, time_end);
            // Rows are kept only if their TRANSTAT value, unboxed as DateTime, lies within the
            // SqlDateTime range; the unboxing requires that column to hold a DateTime in every
            // returned row.
            var Check = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, A.ShareTable.BOOKING_ROOM).AsEnumerable().Where(r => (DateTime)r[A.Const.TRANSTAT] >= (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue && (DateTime)r[A.Const.TRANSTAT] <= (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue).ToArray();

            if (Check.Length == 0)
            {
                return true;
            }
            else if(Check.Length == 1)
            {
                // The id is compared as text, so pr_key must match its string form exactly; a null
                // pr_key never matches.
                if(Check[0][A.Const.BOOKING_ID].ToString() == pr_key)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Loads bookings for the period held in the Start and End members, which must be set
        /// before calling, into the BOOKED_ROOM table of this.DataSet; nothing is returned.
        /// </summary>
        public void GetBookedRoom()
        {
            string s = string.Empty;
            // Same status choice as in CheckRoomEmpty, so both methods count the same
            // transactions.
            if (isUseApprove == 0)
            {

                s = XString.Join(A.Pr2.transtatus, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED, A.Pr2.transtat_end);
            }
            else
            {
                s = XString.Join(A.Pr2.transtatus, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED, A.Pr2.transtat, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED, A.Pr2.transtat_end);
            }

            string sql = XString.Join(A.Pr2.BOOKED_SELECT, s, A.Pr2.BOOKING_STATUS, Dm_Ofm_Status.Approve, A.Pr2.BOOKING_TIME_1, this.GARRERIAMain.BuildParameterName(A.Const.TIME_START), A.Pr2.BOOKING_TIME_2, this.GARRERIAMain.BuildParameterName(A.Const.TIME_START), A.Pr2.BOOKING_TIME_3, this.GARRERIAMain.BuildParameterName(A.Const.TIME_END), A.Pr2.BOOKING_TIME_4, this.GARRERIAMain.BuildParameterName(A.Const.TIME_END), A.Pr2.BOOKING_TIME_5, this.GARRERIAMain.BuildParameterName(A.Const.TIME_START), A.Pr2.BOOKING_TIME_6, this.GARRERIAMain.BuildParameterName(A.Const.TIME_END), A.Pr2.BOOKING_TIME_END);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, A.Const.TIME_START, DbType.DateTime, Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, A.Const.TIME_END, DbType.DateTime, End);
            // The result lands in the shared DataSet, so callers read it from there once this call
            // returns.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, A.ShareTable.BOOKED_ROOM);
        }
    }
}
