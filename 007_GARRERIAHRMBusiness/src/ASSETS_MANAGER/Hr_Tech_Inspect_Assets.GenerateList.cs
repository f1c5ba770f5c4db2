/*
 * Builds a monthly attendance grid. GenerateList clones the employee table's schema, adds a NAME
 * column, a value column and an "_S" column for each day of DayStart's month, and a TOTAL_WORK_DAY
 * column, then writes one or two rows per employee. For each row, add_value finds that employee's
 * check-ins on each day and writes a roster-and-time tag into the "_S" cell. It then passes that
 * day's rows to merge1, which reduces them to one short code for the day cell, comparing check-in
 * hours against a start hour read from a system variable.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using DevExpress.Utils;
using DevExpress.XtraPrinting;


namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Hr_Tech_Inspect_Assets : ObjectBase
    {
        /// <summary>
        /// Reduces one employee's rows for one day to a code: each matching row bumps a counter,
        /// and a code is returned only when a counter equals the total row count. An empty table
        /// returns an empty string.
        /// </summary>
        private string merge1(DataTable PR, int HourStartSalary) {
            if (PR.Rows.Count == 0) return string.Empty;
            int TOTAL = PR.Rows.Count;
            int LS_FULL = 0;
            int LS_FULL_CONG = 0;
            int LS_TRU_2 = 0;
            int LS_TRU_2_CONG = 0;
            int LS_TRU_1 = 0;
            int LS_TRU_1_CONG = 0;
            int LS_TRU_HALF = 0;
            int LS_TRU_HALF_CONG = 0;
            int LS_NGHIKHONGPHEP = 0;
            int LS_NGHIKHONGPHEP_CONG = 0;
            int LS_NGHILE = 0;
            int LS_NGHILE_CONG = 0;
            foreach (DataRow R in PR.Rows)
            {
                // Each row must hold convertible values in these five columns, since Convert
                // throws on DBNull here.
                int CHNGHI = Convert.ToInt32(R["CHNGHI"]);
                int LS_TRU = Convert.ToInt32(R["LS_TRU"]);
                int CHM_COM = Convert.ToInt32(R["CHM_COM"]);
                DateTime checkin = Convert.ToDateTime(R["CHECK_IN"]);
                DateTime checkInDate = Convert.ToDateTime(R["CHECK_IN_DATE"]);
                int hour = checkin.Hour;
                // Both flags compare the check-in to CHECK_IN_DATE: the next day's timestamp when
                // the check-in hour is before HourStartSalary, otherwise that date's midnight.
                bool di_tre = hour < HourStartSalary ? checkin < checkInDate.AddDays(1) : checkin < checkInDate.Date; 
                bool ve_som = hour < HourStartSalary ? checkin > checkInDate.AddDays(1) : checkin > checkInDate.Date; 

                // A row can satisfy several blocks at once. For example, CHNGHI=0, LS_TRU=0,
                // CHM_COM=0 increments the counters in the third, fourth, fifth and sixth blocks
                // together.
                if (CHNGHI == 0 && LS_TRU == 1 && CHM_COM == 0) // FULL
                {
                    if (di_tre) LS_FULL += 1;
                    if (ve_som) LS_FULL_CONG += 1;
                }
                if (CHNGHI == 0 && LS_TRU == 0 && CHM_COM == 8) // NGHỈ 1 NGÀY PHÉP
                {
                    if (di_tre) LS_TRU_2 += 1;
                    if (ve_som) LS_TRU_2_CONG += 1;
                }
                if (CHNGHI == 0 && LS_TRU == 0 && CHM_COM == 0)
                {
                    if (di_tre) LS_TRU_1 += 1;
                    if (ve_som) LS_TRU_1_CONG += 1;
                }
                // Unlike its neighbours, this block ignores CHM_COM, so it counts every row with
                // CHNGHI=0 and LS_TRU=0.
                if (CHNGHI == 0 && LS_TRU == 0)
                {
                    if (di_tre) LS_TRU_HALF += 1;
                    if (ve_som) LS_TRU_HALF_CONG += 1;
                }
                if (CHNGHI == 0 && LS_TRU == 0 && CHM_COM == 0) // NGHỈ KHÔNG PHÉP
                {
                    if (di_tre) LS_NGHIKHONGPHEP += 1;
                    if (ve_som) LS_NGHIKHONGPHEP_CONG += 1;
                }
                if (CHNGHI == 0 && LS_TRU == 0 && CHM_COM == 0)
                {
                    if (di_tre) LS_NGHILE += 1;
                    if (ve_som) LS_NGHILE_CONG += 1;
                }


            }
            // Checks run in this fixed order and the first counter equal to TOTAL decides the
            // code. Example: three rows with CHNGHI=0, LS_TRU=1, CHM_COM=0, each with di_tre true,
            // give LS_FULL=3 and return "DU ". If one row fails, later counters are tried and the
            // result may be empty. Every code ends with a space.
            if (LS_FULL == TOTAL)
                return "DU ";
            if (LS_FULL_CONG == TOTAL)
                return "CD ";
            if (LS_TRU_2 == TOTAL)
                return "NP2 ";
            if (LS_TRU_2_CONG == TOTAL)
                return "NP2C ";
            if (LS_TRU_1 == TOTAL)
                return "NP1 ";
            if (LS_TRU_1_CONG == TOTAL)
                return "NP1C ";
            if (LS_TRU_HALF == TOTAL)
                return "NP3 ";
            if (LS_TRU_HALF_CONG == TOTAL)
                return "NP3C ";
            if (LS_NGHIKHONGPHEP == TOTAL)
                return "NKP ";
            if (LS_NGHIKHONGPHEP_CONG == TOTAL)
                return "NKPC ";
            if (LS_NGHILE == TOTAL)
                return "NLE ";
            if (LS_NGHILE_CONG == TOTAL)
                return "NLEC ";
            return string.Empty;
        }

        /// <summary>
        /// PR supplies the employees and the output schema, so it must have ID, ID_NV, TEN_NV and
        /// ID_TEAM columns. Salary supplies the check-ins read by add_value.
        /// </summary>
        private DataTable GenerateList(DataTable PR, DataTable Salary, string tableName, string DisplayType)
        {
            DataTable o = Salary.Copy();
            DataTable PR_X = PR.Copy();
            DataTable data = PR_X.Clone();
            data.TableName = tableName;
            // The number of day columns follows DayStart's month, for example 31 for January and
            // 28 or 29 for February.
            int LastDayInMonth = DateTime.DaysInMonth(DayStart.Year, DayStart.Month);

            DataColumn NAME = data.Columns.Add("NAME");

            // Tạo cột động theo số ngày trong tháng
            for (int i = 1; i <= LastDayInMonth; i += 1)
            {
                DataColumn def_LIST_X = data.Columns.Add(i.ToString());
                DataColumn def__X = data.Columns.Add(i.ToString() + "_S");
            }

            // Sau đó thêm cột tổng 
            DataColumn TOTAL_WORK_DAY = data.Columns.Add("TOTAL_WORK_DAY");

            int i_create_ID = 0;
            foreach (DataRow R in PR_X.Rows)
            {

                if (DisplayType == "EMP")
                {
                    // "EMP" mode writes two rows per employee with identical day cells, differing
                    // only in the TOTAL_WORK_DAY label.
                    for (int line = 0; line < 2; line += 1)
                    {
                        /* THAM SỐ  */
                        DataRow n = data.NewRow();
                        i_create_ID += 1;
                        n["ID"] = i_create_ID;
                        n["ID_NV"] = R["ID_NV"];
                        n["TEN_NV"] = R["TEN_NV"];
                        n["ID_TEAM"] = R["ID_TEAM"];

                        // i_create_ID counts rows, not employees, so odd values give "CONG" rows
                        // and even values give "CA" rows. For the first employee, 1 gives ID
                        // 1/2+1=1 and 2 gives ID 2/2=1. For the second employee, 3 and 4 both give
                        // ID 2, so each pair shares one ID.
                        if ((i_create_ID % 2) == 1)
                        {
                            n["TOTAL_WORK_DAY"] = "CONG";
                            n["ID"] = i_create_ID / 2 + 1;
                            add_value(n, LastDayInMonth, Salary, DayStart, R["ID_NV"].ToString(), 0);
                        }
                        else
                        {
                            n["ID"] = i_create_ID / 2;
                            n["TOTAL_WORK_DAY"] = "CA";
                            add_value(n, LastDayInMonth, Salary, DayStart, R["ID_NV"].ToString(), 0);
                        }
                        data.Rows.Add(n);
                    }
                }
                else
                {
                    /* THAM SỐ  */
                    DataRow n2 = data.NewRow();
                    // In this mode every employee gets one row with a sequential ID and an empty
                    // total label.
                    i_create_ID += 1;
                    n2["ID"] = i_create_ID;
                    n2["ID_NV"] = R["ID_NV"];
                    n2["TEN_NV"] = R["TEN_NV"];
                    n2["ID_TEAM"] = R["ID_TEAM"];

                    n2["TOTAL_WORK_DAY"] = "";
                    add_value(n2, LastDayInMonth, Salary, DayStart, R["ID_NV"].ToString(), 0);
                    data.Rows.Add(n2);
                }

            }
            return data;
        }
        private void add_value(DataRow n2, int TotalDay, DataTable PR, DateTime TimeSheet, string ID_NV, int HourStartSalary)
        {
            // Uses 6 as the start hour unless the system variable parses as a DateTime, in which
            // case only its hour is used.
            int DefaultStartHour = 6;
            object objStartWorkHour = base.GARRERIAMain.SystemVars.GetSystemVar("St_DefaultStartWork");
            if (objStartWorkHour != null)
            {
                if (DateTime.TryParse(objStartWorkHour.ToString(), out var dt))
                {
                    DefaultStartHour = dt.Hour;
                }
            }

            for (int i = 0; i < TotalDay; i += 1)
            {
                /*   NGÀY_CHẤM CÔNG    */
                string Day = (i + 1).ToString();
                // Column "k" covers the date TimeSheet plus k-1 days, with the time of day
                // dropped.
                DateTime CurrentDayIN = TimeSheet.AddDays(i).Date;
                // Keeps only rows for this employee whose CHECK_IN is present, non-blank and falls
                // on the current date.
                var PR_LINE = PR.AsEnumerable().Where(p => p["ID_NV"] != DBNull.Value && p["CHECK_IN"] != DBNull.Value && p["ID_NV"].ToString() == ID_NV && p["CHECK_IN"].ToString().Trim() != string.Empty &&
                                                              CurrentDayIN == Convert.ToDateTime(p["CHECK_IN"]).Date
                ).ToList();
                if (PR_LINE.Count == 0)
                {
                    n2[Day] = string.Empty;
                    n2[(Day + "_S")] = string.Empty;
                }
                else
                {
                    StringBuilder s = new StringBuilder();

                    // Only the first matched row, in table order, feeds the "_S" tag.
                    var First = PR_LINE.First();
                    if (First["ID_ROSTER"] != DBNull.Value)
                    {
                        s.Append("D").Append(First["ID_ROSTER"]);
                    }
                    if (First["CHECK_IN"] != DBNull.Value)
                    {
                        if (DateTime.TryParse(First["CHECK_IN"].ToString(), out var check_in))
                        {
                            // Roster 3 with a check-in at 07:45 gives "D3I07:45". A null roster
                            // gives just "I07:45".
                            s.Append("I").Append(check_in.ToString("HH:mm"));
                        }
                    }

                    // CopyToDataTable keeps the Salary schema, so merge1 can read CHNGHI, LS_TRU,
                    // CHM_COM and CHECK_IN_DATE from the day's rows.
                    var newdtable = PR_LINE.CopyToDataTable();
                    string worday = merge1(newdtable, DefaultStartHour);
                    n2[Day] = worday; // Add ngày công
                    n2[(Day + "_S")] = s.ToString(); // Add mã ca làm việc và giờ checkin
                }

            }
        }
    }
}
