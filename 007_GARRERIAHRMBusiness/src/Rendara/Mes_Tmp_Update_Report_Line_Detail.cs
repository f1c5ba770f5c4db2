/*
 * Loads and filters MES report-line records into an ObjectBase-managed DataSet. The constructors
 * register the field list and usually call LoadData. LoadData and LoadEmptyData fill the main
 * table, then call LoadOtherDm to add the lookup tables to the same DataSet. LoadDataLog reads the
 * filter fields, turns StartDate and EndDate into a time window (from the shift in
 * mes_shift_detail or from a system-variable hour offset), and queries mes_raw_report_line into
 * the main table. A Shift_Id filter needs mes_shift_detail, so LoadData or LoadEmptyData must run
 * before LoadDataLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Tmp_Update_Report_Line_Detail : ObjectBase
    {
        /// <summary>
        /// LoadDataLog shifts StartDate and EndDate in place, so after a call they hold the widened
        /// window, and a second call adds the offsets again.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// An empty string in any of these filter fields means LoadDataLog adds no condition for
        /// it.
        /// </summary>
        public string Factory_Id = "";
        public string Line_Id = "";
        public string Shift_Id = "";
        public string report_code_id = "";
        public string lot_no = "";

        /// <summary>
        /// Loads table data at once; use the other constructor with isempty true to skip the load.
        /// </summary>
        public Mes_Tmp_Update_Report_Line_Detail(GARRERIAMain ftsmain): base(ftsmain, "mes_tmp_update_report_line_detail")
        { 
            LoadData();            
            LoadFields();
        }
        /// <summary>
        /// Only this constructor sets IsCheckId. When isempty is true, no data is loaded, but
        /// fields are still registered.
        /// </summary>
        public Mes_Tmp_Update_Report_Line_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "mes_tmp_update_report_line_detail")
        {
            IsCheckId = true;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "key", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "line_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "factory_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "upd_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_user", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "upd_user", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lot_no", DbType.String, false));
            // Lists every field registered above except key.
            ExcludedFieldList = "employee_id,line_id,factory_id,shift_id,ins_date,upd_date,ins_user,upd_user,id,description,lot_no";
        }
        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet does not yet hold it, so repeated loads
            // reuse the existing table.
            if (DataSet.Tables.IndexOf("mes_shift_detail") < 0)
            {
                var dataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"mes_shift_detail","hrm", "");
            }
            if (DataSet.Tables.IndexOf("mes_report_code") < 0)
            {
                var dataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "mes_report_code", "hrm", "");                
            }
            if (DataSet.Tables.IndexOf("tmp_mes_report_line_detail") < 0)
            {
                // The string "KEY" is passed as the last argument of LoadTableByCommand.
                string key = "KEY";
                var dataTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "tmp_mes_report_line_detail", "hrm", "", key);                                
            }
        }
        public override void LoadEmptyData()
        {
            // Selects only rows whose KEY is 0, which still fills the table with its column
            // layout.
            string sql = "SELECT * FROM [hrm].[mes_tmp_update_report_line_detail] WHERE [KEY] = 0";
            DbCommand dataCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first keeps old rows from piling up when the same table name is loaded
            // again.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dataCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string sql = GARRERIAMain.FieldManager.GetByKeySelectSQL ( "hrm",TableName, "KEY");           
            DbCommand dataCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(dataCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public void LoadDataLog()
        { 
            // If the system variable is missing or not numeric, the conversion throws and the
            // offset falls back to 0 hours.
            int day = 0;
            try { day = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("REPORT_LINE_TIME_DURATION_START")); }
            catch { day = 0; }
            // Working time is built from the minute difference. For example, 125 minutes gives
            // 125/60 = 2 and 125%60 = 5, which becomes "2h 5m".
            string sql = "SELECT *, actual_working_hour=CAST(CAST(datediff(mi,start_datetime,end_datetime)/60 as int)as varchar)+'h '+CAST(CAST(datediff(mi,start_datetime,end_datetime)%60 as int)as varchar)+'m'  FROM [hrm].mes_raw_report_line WITH(NOLOCK) where 1=1 ";
            if (!string.IsNullOrEmpty(Shift_Id))
            {
                // Single quotes are doubled because Shift_Id goes into a DataTable.Select
                // expression. rows[0] assumes at least one paid ("Y") detail row exists for the
                // shift.
                DataRow[] rows = DataSet.Tables["mes_shift_detail"].Select(String.Format("shift_id='{0}' and paid_status='Y'",Shift_Id.Replace("'", "''")));
                StartDate = StartDate.AddHours(Convert.ToDouble(rows[0]["start_hour"])).AddMinutes(Convert.ToDouble(rows[0]["start_minute"]));
                EndDate = EndDate.AddHours(Convert.ToDouble(rows[0]["end_hour"])).AddMinutes(Convert.ToDouble(rows[0]["end_minute"]));
                // Overnight shifts: start 22:00 and end 06:00 on the same date gives StartDate >=
                // EndDate, so EndDate moves to 06:00 the next day.
                if (StartDate >= EndDate) { EndDate = EndDate.AddDays(1); }
            }
            else
            {
                // Without a shift, the window runs from StartDate plus day hours to the day after
                // EndDate plus day hours. With day = 6, that is 06:00 through 06:00 of the
                // following day.
                StartDate = StartDate.AddHours(day);
                EndDate = EndDate.AddDays(1).AddHours(day);
            }
            // BETWEEN includes both ends of the window.
            sql += "AND [start_datetime] BETWEEN @StartDate AND @EndDate ";
            if (!string.IsNullOrEmpty(Line_Id))
            {
                sql += "AND [line_id] = @line_id ";
            }
            if (!string.IsNullOrEmpty(Factory_Id))
            {
                sql += "AND [factory_id] = @factory_id ";
            }
            if (!string.IsNullOrEmpty(report_code_id)) {
                // Report code and lot filters match substrings, not whole values.
                sql += "AND report_code_id LIKE '%' + @report_code_id + '%' ";
            }
            if (!string.IsNullOrEmpty(lot_no))
            {
                sql += "AND lot_no LIKE '%' + @lot + '%' ";
            }
            sql += "ORDER BY [lot_no],[start_datetime],[report_code_id] ";
            DbCommand dataCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(dataCommand, "@StartDate", DbType.DateTime, StartDate);
            GARRERIAMain.DbMain.AddInParameter(dataCommand, "@EndDate", DbType.DateTime, EndDate);
            // These two parameters are added even when their conditions are not in the SQL.
            GARRERIAMain.DbMain.AddInParameter(dataCommand, "@line_id", DbType.String, Line_Id);
            GARRERIAMain.DbMain.AddInParameter(dataCommand, "@factory_id", DbType.String, Factory_Id);
            if (!string.IsNullOrEmpty(report_code_id))
            {
                GARRERIAMain.DbMain.AddInParameter(dataCommand, "@report_code_id", DbType.String, report_code_id);
            }
            if (!string.IsNullOrEmpty(lot_no))
            {
                GARRERIAMain.DbMain.AddInParameter(dataCommand, "@lot", DbType.String, lot_no);
            }

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The query fills the TableName table, so DataTable then holds mes_raw_report_line
            // rows, including actual_working_hour.
            GARRERIAMain.DbMain.LoadDataSet(dataCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }        
    }
}
