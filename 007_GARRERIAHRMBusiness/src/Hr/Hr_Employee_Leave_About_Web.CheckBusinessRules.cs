/*
 * Validates the leave rows held in this object's DataTable before they are saved, and raises a
 * GARRERIAException at the first rule a row breaks. Before the row loop it runs the base rules and
 * builds a per-key date dictionary with GetDate. It also runs CheckIsUploaded, copies the
 * not-uploaded rows into dataNotIsUpload and calls GetLeaveAbout. Every non-deleted row is then
 * checked for required values and date order. Added and Modified rows also go through notice,
 * entitlement, overlap, closed-period and reason-setup checks, and one column is written on each
 * pass. Because each row stops at its first failure, a later check on that row can count on the
 * earlier checks having held.
 */
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Validates every non-deleted row before save and stops at the first broken rule by
        /// throwing a GARRERIAException that names the table, the offending column and the running
        /// row index. Rule order matters: required fields come first, then date order and status,
        /// then the notice, entitlement and overlap checks, the closed-period check, and finally
        /// the tracking id. Later checks convert columns without a null test and rely on the
        /// earlier checks having passed.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, so anything they throw stops validation before this class
            // reads any row.
            base.CheckBusinessRules();
            System.Data.DataView openRow = new System.Data.DataView(this.DataTable);
            openRow.Sort = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984);
            // dicDate maps the text of the first required column to a date. It is built once from
            // the whole table before any row is checked, and the loop later rejects an Added or
            // Modified row whose start date falls on or before the date stored for its key.
            System.Collections.Generic.Dictionary<string, System.DateTime> dicDate = GetDate(this.DataTable);
            // Runs over the whole table with an empty second argument before the per-row loop, so
            // any exception it raises is reported ahead of the row-level messages.
            this.CheckIsUploaded(this.DataTable, "");
            System.Data.DataTable dtArr = new System.Data.DataTable();
            System.Data.DataRow[] data = this.DataTable.AsEnumerable().Where(FilterRow).ToArray();
            
            #region Data là bản ghi đã nhảy khi upload
            // Starting from Clone gives the field the table's schema with no rows. It is therefore
            // never null and keeps every column even when no row passes FilterNotIsUploadedRow.
            dataNotIsUpload = this.DataTable.Clone();
            System.Data.DataRow[] notIsUploaded = this.DataTable.AsEnumerable().Where(FilterNotIsUploadedRow).ToArray();
            // CopyToDataTable throws InvalidOperationException on an empty sequence, so the copy
            // only happens when at least one row matched. Otherwise the empty clone stays in
            // place.
            if (notIsUploaded.Length != 0)
            {
                dataNotIsUpload = notIsUploaded.CopyToDataTable();
            }
            #endregion
            System.Data.DataView openRowNotIsUpload = new System.Data.DataView(dataNotIsUpload);
            openRowNotIsUpload.Sort = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984);

            // Called once before the loop. The overlap check inside the loop reads listLeaveAbout
            // and messageLeaveAbout, and skips itself when listLeaveAbout is null.
            GetLeaveAbout();
            System.DateTime timeServer = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            // index is the row position reported in every exception. It starts from a constant and
            // only moves for non-deleted rows, and each message shows it plus a constant offset
            // chosen at that check.
            int index = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484128);
            System.DateTime dt_Begin = System.DateTime.Now;
            // Rows are visited in table order. Writing column values at the end of each pass does
            // not change the Rows collection, so those writes do not disturb the foreach.
            foreach (System.Data.DataRow item in this.DataTable.Rows)
            {
                System.Data.DataRow row = (System.Data.DataRow)item;
                // Reading any column of a Deleted row throws DeletedRowInaccessibleException, so
                // deleted rows are skipped whole and do not advance index.
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    // First required column: a DBNull cell, or a trimmed value that passes the
                    // helper test against string.Empty, fails here. Because this check comes
                    // first, every later message can print this column with ToString without a
                    // null guard.
                    if (row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] == System.DBNull.Value ||
                            A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString().Trim(),
                            string.Empty))
                    {
                        // The exception carries a message key, TableName, the failing column and
                        // index. The extra text stored in ex.Data under a fixed key is assembled
                        // from a string array of fixed texts, the offset index and the row's two
                        // date columns passed through Functions.ParseDate.
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37613), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984), index);
                        ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                        {
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                            (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484148)).ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                            GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)])),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                        });
                        throw ex;
                    }
                    // Second required column, tested the same way. The first column has already
                    // passed, so its value can go into this message, and the extra column printed
                    // here uses ToString, so a DBNull there prints as an empty string instead of
                    // throwing.
                    if (row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)] == System.DBNull.Value ||
                        A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString().Trim(),
                         string.Empty))
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5819566), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000), index);
                        ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                        {
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                            (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484180)).ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)])),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                        });
                        throw ex;
                    }
                    // Convert.ToDateTime on a DBNull cell throws InvalidCastException rather than
                    // a GARRERIAException. Both date columns must therefore hold values by the
                    // time a row gets here, since nothing above tests them.
                    System.DateTime from_date = System.Convert.ToDateTime(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]);
                    // DateTime.CompareTo is positive when from_date is later than the other date
                    // column, and that result is compared with a constant threshold. A failure is
                    // reported against the start-date column.
                    if (from_date.CompareTo(System.Convert.ToDateTime(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)])) > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484216))
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3285163), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348), index);
                        // Besides the two required columns and both dates, this extra text prints
                        // one more column with ToString, so a DBNull in that column appears as an
                        // empty string.
                        ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                        {
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                            (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484232)).ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)].ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)])),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                        });
                        throw ex;
                    }
                    // The status column needs no separate DBNull test: DBNull.ToString() returns
                    // an empty string, so a missing value reaches the same trimmed comparison as a
                    // blank one.
                    if (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString().Trim(),
                         string.Empty))
                    {
                        // The error is raised on the status column itself, with the same extra
                        // text layout as the date-order error.
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5958356), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309), index);
                        ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                        {
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                            (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484288)).ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)].ToString(),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)])),
                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                            GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                        });
                        throw ex;
                    }
                    #region Check thời gian xin nghỉ (Thêm mới, sửa)
                    // Only Added and Modified rows go on from here. Unchanged rows stop after the
                    // checks above, keep their stored values and still advance index.
                    if (row.RowState == System.Data.DataRowState.Added ||
                        row.RowState == System.Data.DataRowState.Modified)
                    {
                        // dtF starts as the row's start date. In the hour-based notice branch it
                        // is shifted by a number of hours before being passed to CheckSabbatical,
                        // so the two notice modes hand that method different start values.
                        System.DateTime dtF = System.Convert.ToDateTime(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]);
                        // dtB is 31 December of the start date's year, whatever the row's end date
                        // is. A leave starting in June of year Y is checked against a window that
                        // ends on 31 December of Y.
                        System.DateTime dtB = new System.DateTime(dtF.Year, 12, 31);


                        // The status column is tested against Job_Tran_Status.CHECK and DRAFT.
                        // Rows with any other status skip the notice, entitlement and overlap
                        // checks, but still reach the closed-period check, CheckReasonSetup and
                        // the column write below.
                        if(A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(), GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK) ||
                            A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(), GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT))

                        {
                            // DataTableCollection's string indexer returns null for a missing
                            // name. The reason table is therefore fetched with GetDmLeaveReason
                            // and added to the DataSet only the first time, and later rows and
                            // later calls on the same DataSet reuse it.
                            if (DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175031)] == null)
                            {
                                DataSet.Tables.Add(this.GetDmLeaveReason());
                            }
                            // hour is the notice value stored for the row's reason, looked up by
                            // the trimmed second required column. The same number is read as hours
                            // in the hour-based branch and compared against a day count in the
                            // other branch.
                            decimal hour = GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason.GetReason_Hour_Before(this.DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175031)],
                                                    row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString().Trim());
                            // Notice is measured against the server clock rather than the local
                            // machine's, so the outcome does not depend on the client's clock.
                            System.DateTime datetimeServer = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                            // Mode 0 measures notice in hours. Every other value, not only 1,
                            // takes the day-based else branch.
                            if(leave_json_time_mode == 0)
                            {
                                #region leave_json_time_mode == 0 ---> thời gian tính theo giờ
                                // The first flag column picks which of two constant hour offsets
                                // is added to the start date before notice is measured.
                                // Convert.ToBoolean throws InvalidCastException if this cell is
                                // DBNull.
                                if (System.Convert.ToBoolean(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609598)]) == false)
                                {
                                    dtF = dtF.AddHours(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(484348));
                                }
                                else
                                {
                                    dtF = dtF.AddHours(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(484356));
                                }
                                // tempHour is the time from the server clock to the shifted start,
                                // and it is negative when that start has already passed.
                                System.TimeSpan tempHour = dtF - datetimeServer;

                                // The cast to int truncates toward zero, so a product of 2.9
                                // becomes 2 and one of -0.5 becomes 0. Partial units of notice are
                                // dropped before the comparison.
                                int s1 = (int)(tempHour.TotalHours * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(484364));
                                // s2 is the reason's notice value put through helpers with a
                                // constant, giving an integer that is compared directly with s1.
                                int s2 = A.cac50ff0d576365ef799ac1bc8e636cf3.c324b81e19024e7536cd92dffc5038cd9(A.c97a9ffa7ba94df71c958b2d5c7e54545.c324b81e19024e7536cd92dffc5038cd9(hour, new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484372))));
                                // When s1 is below s2 the row is rejected on the start-date
                                // column.
                                if (s1 < s2)
                                {
                                    // s3 recomputes the difference of the same two quantities and
                                    // then goes through one more helper with a constant. The
                                    // result is only used as text in the message.
                                    decimal s3 = A.c42b99339d135685cd0e130ae651f54b6.c324b81e19024e7536cd92dffc5038cd9((int)(tempHour.TotalHours * A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c19e9e18edcb8816e7fced2d1af5dfeae(484376))
                                                - A.cac50ff0d576365ef799ac1bc8e636cf3.c324b81e19024e7536cd92dffc5038cd9(A.c97a9ffa7ba94df71c958b2d5c7e54545.c324b81e19024e7536cd92dffc5038cd9(hour,
                                                new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484384)))));
                                    s3 = A.c56ef5022b0c1539a21ea054380c2336e.c324b81e19024e7536cd92dffc5038cd9(s3, new decimal(A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484388)));
                                    // Unlike the earlier exceptions, this one takes an extra
                                    // argument built from s3's text and a fixed text, so the
                                    // message can state the amount involved.
                                    GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5819658), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348),
                                        index, A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(s3.ToString(), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5960549)));
                                    ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                                    {
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                                        (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484404)).ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                                        GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)])),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                                        GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                                    });
                                    throw ex;
                                }
                                #endregion
                            }
                            else
                            {
                                #region ---> leave_json_time_mode == 1 ---> thời gian tính theo ngày
                                // Both sides are cut to their date part, so time of day is
                                // ignored. A leave dated two days after the server date counts as
                                // 2 days whether the server time is early morning or late evening.
                                System.DateTime dateNghi = dtF.Date;
                                System.DateTime dateNow = datetimeServer.Date;

                                System.TimeSpan tempHour = dateNghi - dateNow;
                                // TotalDays of the difference between two midnights is a whole
                                // number, negative when the start date is already past, and a
                                // helper turns it into a decimal.
                                decimal day = A.c3363026f2fa6d72a6943e5a5d39b029f.c324b81e19024e7536cd92dffc5038cd9(tempHour.TotalDays);

                                // day and the reason's notice value are compared by a helper, and
                                // the row is rejected when that test holds.
                                if (A.c989e94ccd628375972b7b879f3a79488.c324b81e19024e7536cd92dffc5038cd9(day, hour))
                                {
                                    // Math.Abs keeps the number placed in the message
                                    // non-negative, whichever way the helper's difference comes
                                    // out.
                                    decimal songay = System.Math.Abs(A.ca371e70aa4f14caeaee1d77fb026aea0.c324b81e19024e7536cd92dffc5038cd9(day, hour));
                                    GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5819658), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348),
                                    index, A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(songay.ToString(), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5984874)));
                                    ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                                    {
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                                        (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484460)).ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                                        GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)])),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                                        GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                                    });
                                    throw ex;
                                }
                                #endregion
                            }


                            // IsSabbaticalNew chooses one of two entitlement checks per row. The
                            // date-window check gets dtF, the year-end dtB and index.
                            // CheckSabbaticalNew gets the row and a value supplied by a helper.
                            if (IsSabbaticalNew == false)
                            {
                                // dtF here is the possibly shifted start from the notice branch,
                                // and index is the same position used in this method's own
                                // messages.
                                this.CheckSabbatical(row, dtF, dtB, index);
                            }
                            else
                            {

                                this.CheckSabbaticalNew(row, A.c1bf7a06712437a7dc37842a5aa4018a3.c7a4c285f65396d2fcd374cf49aa4c9d6);
                            }

                            #region DataTable Row(j): bản ghi đã nhảy số
                            // The overlap lookup runs only for rows whose status is tested against
                            // DRAFT, CHECK, CHECKED, ACCEPT or APPROVED.
                            if (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(),
                                      GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT)
                                || (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(),
                                      GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK)
                                || (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(),
                                      GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED)
                                || (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(),
                                      GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.ACCEPT)
                                || A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(),
                                      GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED)))))
                            {
                                // When listLeaveAbout is null, the overlap check is skipped for
                                // every row.
                                if (listLeaveAbout != null)
                                {
                                    // The row count is compared with a constant before any filter
                                    // runs, and the lookups happen only when that test holds.
                                    if (listLeaveAbout.Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484504))
                                    {
                                        // isNew selects the filter that picks candidate rows. Only
                                        // a Modified row whose status tests as DRAFT uses
                                        // FilterLeaveAboutForNew; Added rows, and Modified rows in
                                        // any other status, use FilterLeaveAboutForEdit.
                                        bool isNew = false;
                                        if (row.RowState == System.Data.DataRowState.Modified)
                                        {
                                            if (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(),
                                                 GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT))
                                            {
                                                isNew = true;
                                            }
                                        }

                                        System.Data.DataRow[] leaveAbouts = A.cc418cbf55792e2cd63ff00187ec70327.c7a4c285f65396d2fcd374cf49aa4c9d6;
                                        if (isNew)
                                        {
                                            // The lambda captures the current row, so the filter
                                            // compares every entry of listLeaveAbout against this
                                            // row.
                                            leaveAbouts = listLeaveAbout.AsEnumerable().Where(c => FilterLeaveAboutForNew(row, c)).ToArray();
                                        }
                                        else
                                        {
                                            leaveAbouts = listLeaveAbout.AsEnumerable().Where(c => FilterLeaveAboutForEdit(row, c)).ToArray();
                                        }
                                        // Together with the length test below, an empty filter
                                        // result skips the loop without error.
                                        if (leaveAbouts != null)
                                        {
                                            if (leaveAbouts.Length != 0)
                                            {
                                                // The loop throws on the first candidate that passes
                                                // both tests below, so a save reports at most one
                                                // conflicting row.
                                                foreach (System.Data.DataRow item_Rows in leaveAbouts)
                                                {
                                                    // First test: it holds when a helper comparison of
                                                    // this row's end date with the candidate's start
                                                    // date is false, or the candidate's first flag is
                                                    // false, or this row's second flag is false. The
                                                    // flags are paired crosswise with the dates being
                                                    // compared.
                                                    if (!A.c1b110549e9eca7b0819a13feff6b713c.c324b81e19024e7536cd92dffc5038cd9(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]), A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]))
                                                    || (!System.Convert.ToBoolean(item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609598)])
                                                     || !System.Convert.ToBoolean(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609646)])))
                                                    {
                                                        // Second test, the first with the ends swapped: this
                                                        // row's start date against the candidate's end date,
                                                        // the candidate's second flag and this row's first
                                                        // flag. A candidate must pass both tests to be
                                                        // reported, and Convert.ToBoolean throws
                                                        // InvalidCastException on a DBNull flag in either
                                                        // row.
                                                        if (!A.cf4d71a8b22a50ff915d8a155ae384519.c324b81e19024e7536cd92dffc5038cd9(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]), A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                                                        || (!System.Convert.ToBoolean(item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609646)])
                                                         || !System.Convert.ToBoolean(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609598)])))
                                                        {
                                                            // Added and Modified rows get different message
                                                            // keys. Only those two states reach this point, so
                                                            // one of the two branches always throws once both
                                                            // tests hold.
                                                            if (row.RowState == System.Data.DataRowState.Added)
                                                            {
                                                                // The main message text combines messageLeaveAbout
                                                                // with this row's two dates passed through
                                                                // Functions.ParseDate.
                                                                GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null,
                                                                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5960489),
                                                                TableName,
                                                                A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348),
                                                                index, A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                                                                {
                                                                    messageLeaveAbout,
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                    GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)])),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                    GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                                                                }));
                                                                // The extra text lists this row's reason and dates
                                                                // and then the conflicting row's reason and dates,
                                                                // all formatted with ToString using one format key,
                                                                // so both ranges appear side by side.
                                                                ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                                                                {
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                                                                    (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484564)).ToString(),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                                                                    row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                    row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString(),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5984879),
                                                                    row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString(),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458628),
                                                                    A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602)),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                    A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602)),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5984879),
                                                                    item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString(),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458628),
                                                                    A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602)),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                    A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602))
                                                                });
                                                                throw ex;
                                                            }
                                                            if (row.RowState == System.Data.DataRowState.Modified)
                                                            {
                                                                // Same layout as the Added case, with its own
                                                                // message key for edited rows.
                                                                GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, 
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5984892), TableName, 
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348), index, 
                                                                    A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                                                                    {
                                                                        messageLeaveAbout, 
                                                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                        GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)])), 
                                                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                        GARRERIA.Base.Utilities.Functions.ParseDate(A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]))
                                                                    }));
                                                                ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                                                                {
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                                                                    (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484672)).ToString(),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                                                                    row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                    row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString(),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5984879),
                                                                    row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString(), 
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458628), 
                                                                    A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602)),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                    A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602)),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5984879),
                                                                    item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(175000)].ToString(), 
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(458628), 
                                                                    A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602)),
                                                                    A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                                                    A.cf6252b9d07875390432af5c6c8bbca6b.cdbb08bbf4e289abe5ec004ae860b3480(item_Rows[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5807009)]).ToString(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(312602))
                                                                });
                                                                throw ex;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion 
                        }

                        // Runs for every Added or Modified row whatever its status, after the
                        // status-limited checks above have passed.
                        if (row.RowState != System.Data.DataRowState.Deleted)
                        {
                            // nv is the key into the dictionary built by GetDate at the start.
                            // Keys with no entry there skip the date limit entirely.
                            string nv = row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString();
                            if (dicDate.ContainsKey(nv))
                            {
                                System.DateTime ff = System.Convert.ToDateTime(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348)]);
                                System.DateTime qq = dicDate[nv];
                                // The limit is inclusive. With a stored date of the 31st, a leave
                                // starting on the 31st is rejected and one starting on the next
                                // day passes.
                                if (ff <= qq)
                                {
                                    GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5866935), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4273348), index);
                                    // The extra text shows the stored limit qq and the rejected
                                    // start ff, both passed through Functions.ParseDate.
                                    ex.Data[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2150245)] = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[]
                                    {
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(133245),
                                        (index + A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484760)).ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1963053),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1333821),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(38149)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                                        row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(609860)].ToString(),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2155578),
                                        GARRERIA.Base.Utilities.Functions.ParseDate(qq),
                                        A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5821116),
                                        GARRERIA.Base.Utilities.Functions.ParseDate(ff)
                                    });
                                    throw ex;
                                }
                            }

                            // SetJobTran is called only when isAddNewTran is set, and its flag
                            // argument comes from comparing a helper constant with zero.
                            if (isAddNewTran)
                            {
                                SetJobTran(row, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484804) != 0);
                            }
                            // CheckReasonSetup runs after the closed-period check for every Added
                            // or Modified row, with a helper-supplied second argument. Anything it
                            // throws ends validation like the checks above.
                            this.CheckReasonSetup(row, A.c1bf7a06712437a7dc37842a5aa4018a3.c7a4c285f65396d2fcd374cf49aa4c9d6);

                        }
                        // A row whose status tests as CANCEL copies a value from another column of
                        // the same row into the target column. Any other status gets the value
                        // written through ref by a helper. Both paths run on every validation
                        // pass, so the column is rewritten each time the row is checked.
                        if (A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString(), GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL))
                        {
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2089738)] = row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)];
                        }
                        else
                        {
                            System.Guid newCode = default(System.Guid);
                            // newCode is handed to the helper by ref, and whatever it holds
                            // afterwards is stored in the row.
                            A.cf0e6f8d99a4b0b0243e23a588c83b26c.c839b8047b53d169f481139df1b7bc515(ref newCode);
                            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(2089738)] = newCode;
                        }
                    }
                    #endregion
                    // index grows by a constant for each non-deleted row, including Unchanged ones
                    // that skipped the later checks. Reported positions therefore follow the order
                    // of non-deleted rows in the table, not their Rows indices.
                    index += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(484812);
                }
            }
            double b = System.DateTime.Now.Subtract(dt_Begin).TotalSeconds;
        }
    }
}
