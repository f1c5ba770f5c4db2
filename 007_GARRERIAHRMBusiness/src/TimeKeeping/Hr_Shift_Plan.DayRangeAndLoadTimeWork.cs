// The constructor, range and loader of Hr_Shift_Plan that its pieces and the shift plan forms use
// and no piece declares.
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan
    {
        /// <summary>
        /// The plan of day_start..day_end: the range is the timekeeping range LoadData reads.
        /// </summary>
        public Hr_Shift_Plan(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "Hr_Shift_Plan")
        {
            this.Day_Start = day_start;
            this.Day_End = day_end;
            this.TKDate_From = day_start;
            this.TKDate_To = day_end;
            LoadData();
            LoadFields();
        }

        public DateTime Day_Start { get; set; }

        public DateTime Day_End { get; set; }

        /// <summary>
        /// Loads into Hr_Time_Work the work-time rows of day_from..day_to, the same rows LoadData
        /// reads for the whole range. The work year and week are not part of that selection.
        /// </summary>
        private void LoadData_Hr_Time_Work_V2(DateTime day_from, DateTime day_to, string workYear, string workWeek)
        {
            if (DataSet.Tables.IndexOf("Hr_Time_Work") > -1)
            {
                DataSet.Tables["Hr_Time_Work"].Clear();
            }
            string sql = "SELECT * FROM Hr_Time_Work WHERE (Day_Work BETWEEN " + GARRERIAMain.BuildParameterName("TKDate_From")
                + " AND " + GARRERIAMain.BuildParameterName("TKDate_To")
                + ") OR (TKDate_From BETWEEN " + GARRERIAMain.BuildParameterName("TKDate_From")
                + " AND " + GARRERIAMain.BuildParameterName("TKDate_To")
                + ") OR (TKDate_From <= " + GARRERIAMain.BuildParameterName("TKDate_From")
                + " AND TKDate_To >= " + GARRERIAMain.BuildParameterName("TKDate_To")
                + ") ORDER BY EmployeeId, TKDate_From";
            DbCommand dbm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_From", DbType.DateTime, day_from);
            GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_To", DbType.DateTime, day_to);
            GARRERIAMain.DbMain.LoadDataSet(dbm, DataSet, "Hr_Time_Work");
        }
    }
}
