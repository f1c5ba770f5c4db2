/*
 * Builds salary log rows in this object's Content table from attendance stamp data for one id and
 * date range. Each table in the fetched DataSet is read in order. A row of one kind opens a new
 * output row and copies four fields into it. A row of another kind turns its stamp into the first
 * check time of its shift and writes that time into the open row. row_cut_off must be set before
 * GetLogSalary runs, because the query source is read from it.
 */
#region using

using System;
using System.Data;
using GARRERIA.Base.Business;
using DevExpress.XtraPrinting;

#endregion

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_ZK_Seri_Model : ObjectBase
    {
        public DataRow row_cut_off;

        public void GetLogSalary(DateTime fromDate, DateTime toDate, string id)
        {
            DataTable dtr = Content;

            DataSet ds = GARRERIAAttendanceOT.GetDataStampByDateData7(row_cut_off[Pr_Timesheet.c56626b136998c8bfc42118758586c750(6516318)].ToString(), fromDate, toDate, id);

            GARRERIATimeKeepingBase tb = new GARRERIATimeKeepingBase();

            

            foreach (DataTable tbDT in ds.Tables)
            {
                if(tbDT.Rows.Count <= 0)
                {
                    continue;
                }
                // newRow is reset for each table, so a stamp never fills a row that was opened in
                // an earlier table.
                DataRow newRow = null;
                foreach (DataRow row in tbDT.Rows)
                {
                    if (Pr_Timesheet.c56626b136998c8bfc42118758586c750(5970808).Equal(DBConvert.ToString(row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(3189439)])))
                    {
                        // The open row is added only when the next one starts, so every stamp row
                        // that sits between two opening rows belongs to the first of them.
                        if (newRow != null)
                        {
                            dtr.Rows.Add(newRow);
                        }
                        newRow = dtr.NewRow();
                        newRow[Pr_Timesheet.c56626b136998c8bfc42118758586c750(10101790)] = row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(9287524)];
                        newRow[Pr_Timesheet.c56626b136998c8bfc42118758586c750(4128087)] = row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(4128096)];
                        newRow[Pr_Timesheet.c56626b136998c8bfc42118758586c750(9287527)] = row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(9287550)];
                        newRow[Pr_Timesheet.c56626b136998c8bfc42118758586c750(9286285)] = row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(9286276)];

                    }
                    else if (Pr_Timesheet.c56626b136998c8bfc42118758586c750(6530849).Equal(DBConvert.ToString(row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(3189439)])))
                    {
                        DateTime datetime = DBConvert.ToDate(row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(4035240)], string.Empty);
                        if

                            ((row[Pr_TimekeepingTask_DalBase.DATA_TIME_FIELD] != DBNull.Value) &&
                            (row[Pr_TimekeepingTask_DalBase.DATA_TIME_FIELD] != null) &&
                            (datetime != DateTime.MinValue))
                        {
                            DateTime date = datetime;
                            // This is an unboxing cast, so the column must hold a 64-bit integer
                            // or an InvalidCastException is thrown. Example: a stamp at 08:00:30
                            // with 30 in this column gives 08:00:00 for the shift lookup.
                            long seconds = (long)row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(7918723)];
                            date = date.AddSeconds((double)-seconds);

                            GARRERIAShiftInfo shift = GARRERIACheckTimeEvent.GetShiftFromStampTime1(date.ToString(Pr_Timesheet.c56626b136998c8bfc42118758586c750(10080564)), DBConvert.ToString(row[Pr_Timesheet.c56626b136998c8bfc42118758586c750(7099736)]), tb.StringToDateTime, tb.StringToDouble);

                            // Index stays 0, so the first check time of the shift is always used;
                            // stamps whose shift has no check times are ignored.
                            if (shift.ShiftLog.CheckList1.Length == 0)
                            {
                                continue;
                            }
                            int index = 0;

                            if (index == shift.ShiftLog.CheckList1.Length)
                            {
                                index = shift.ShiftLog.CheckList1.Length - 1;
                            }
                            // The stored value is the stamp's date combined with the shift's check
                            // time, not the raw stamp time.
                            DateTime dt = tb.StringToDateTime(datetime.ToString(Pr_Timesheet.c56626b136998c8bfc42118758586c750(4420488)) + Pr_Timesheet.c56626b136998c8bfc42118758586c750(6757147), shift.ShiftLog.CheckList1[index].ToString(Pr_Timesheet.c56626b136998c8bfc42118758586c750(7358506)));
                            // A stamp before any opening row in its table is computed and then
                            // dropped. Later stamps under the same opening row overwrite this
                            // field, so the last one is kept.
                            if (newRow != null)
                            {
                                newRow[Pr_Timesheet.c56626b136998c8bfc42118758586c750(4284993)] = dt;
                            }
                        }
                    }
                }
                // Adds the table's last open row, which the loop itself never adds.
                if (newRow != null)
                {
                    dtr.Rows.Add(newRow);
                }
            }
        }
    }
}
