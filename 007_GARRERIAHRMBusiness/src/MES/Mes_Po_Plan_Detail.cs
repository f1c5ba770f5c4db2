/*
 * Keeps the day-by-day detail rows of one production plan in the shared DataSet under the table
 * name given to the base class, and rebuilds those rows from order dates. The constructor loads
 * visible rows unless asked for an empty object, then always registers 17 field descriptors.
 * LoadData, LoadEmptyData and LoadDataByFrkey build the same column list through
 * GARRERIAStringBuilder and differ only in the filter: visible rows, no rows, or one plan's rows.
 * Only LoadEmptyData also pulls the lookup tables through LoadOtherDm. UpdatePlan_Detail reads
 * DayStart, DayEnd and Plan_No, deletes the plan's stored rows, selects the plan's orders from
 * Mes_Po_Detail and adds one numbered row per order per day in range.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using System.Data;
using System.Data.Common;
using DbType = System.Data.DbType;

namespace GARRERIA.HRMBusiness.MES
{
    /// <summary>
    /// Detail rows of one production plan, backed by table "Mes_Po_Plan_Detail". DayStart, DayEnd and
    /// Plan_No must be set before UpdatePlan_Detail is called.
    /// </summary>
    public class Mes_Po_Plan_Detail : ObjectBase
    {
        #region "Thuộc tính Class"
        //Date
        public DateTime DayStart = DateTime.Now;
        /// <summary>
        /// Upper bound of the rebuild: orders starting after it are not selected. Its time of day
        /// is kept, so it caps the last day of every order.
        /// </summary>
        public DateTime DayEnd = DateTime.Now;
        /// <summary>
        /// Bound as the delete key in UpdatePlan_Detail and written into every row that method
        /// adds; LoadDataByFrkey takes its key as an argument and does not read this field.
        /// </summary>
        public string Plan_No = String.Empty;
        #endregion

        #region "Khởi tạo"
        /// <summary>
        /// NoDanhMuc is handed to the base constructor, and LoadOtherDm later reads the base's
        /// NoDanhmuc flag. With isEmpty true no query runs here, but LoadFields is still called.
        /// </summary>
        public Mes_Po_Plan_Detail(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "Mes_Po_Plan_Detail", NoDanhMuc)
        {
            //Thực thi truy vấn bình thường
            if (!isEmpty)
            {
                // LoadData does not call LoadOtherDm, so this path adds no lookup tables to the
                // DataSet.
                this.LoadData();
            }

            //Load các trường
            this.LoadFields();
        }
        #endregion

        #region "Method"
        /// <summary>
        /// Replaces FieldCollection on each call rather than appending, so calling it twice does
        /// not duplicate descriptors. STT, Priority, x, Si_no, C_no and Mi_no are Int32, the three
        /// date fields are DateTime, and the rest are AnsiString.
        /// </summary>
        public override void LoadFields()
        {
            //Khởi tạo danh sách trường
            this.FieldCollection = new List<FieldInfo>();

            // STT is the only field left out of ExcludedFieldList below, which names all 16 other
            // fields. STT is also the per-order day number that UpdatePlan_Detail writes.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_No", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_No", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Priority", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "x", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fflag", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Si_no", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Si_name", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Si_date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C_no", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C_name", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C_date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mi_no", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mi_name", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mi_date", DbType.DateTime, true));
            //Loại trừ lưu theo các trường nhập liệu động
            this.ExcludedFieldList = "Plan_No,PO_No,Status,Type,Priority,x,Fflag,Si_no,Si_name,Si_date,C_no,C_name,C_date,Mi_no,Mi_name,Mi_date";
        }

        /// <summary>
        /// Does nothing when NoDanhmuc is true. Each lookup table is added only when no table of
        /// that name is in the DataSet yet (IndexOf returns -1), so repeat calls reuse the tables
        /// already loaded instead of adding them twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Load bảng dữ liệu từ bảng khác vào Dataset
            if (!this.NoDanhmuc)
            {
                //Tên Field
                if (DataSet.Tables.IndexOf("pl_Khung_May") < 0) { DataTable dt_pl_Khung_May = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "pl_Khung_May", "Khung_May"); }

                // Same guard as the line above, keyed on the name passed to LoadTableByFilter as
                // its second argument.
                if (DataSet.Tables.IndexOf("pl_MAT_HANG") < 0) { DataTable dt_pl_MAT_HANG = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "pl_MAT_HANG", "MAT_HANG"); }

                // This lookup comes from Mes_Status.Dm_Type_Plan rather than TableManager and is
                // added straight to the DataSet's table collection.
                if (DataSet.Tables.IndexOf("dm_Type_Plan") < 0) { DataSet.Tables.Add(Mes_Status.Dm_Type_Plan(GARRERIAMain)); }
            }
        }

        /// <summary>
        /// Fills the same column slots as LoadData; only the filter slot differs, and this method
        /// also calls LoadOtherDm at the end.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Odd slots 3 to 67 alternate between two values, one pair per field from STT to
            // Mi_date. The first is a label looked up under MES_Po_Plan_Detail.Message_ by field
            // name, and the second is the literal nvarchar(36).
            string[] v_sql = GARRERIAStringBuilder.GetFormatSqlSelect(15);
            v_sql[1] = "y";
            v_sql[3] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "STT");
            v_sql[5] = "nvarchar(36)";
            v_sql[7] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Plan_No");
            v_sql[9] = "nvarchar(36)";
            v_sql[11] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "PO_No");
            v_sql[13] = "nvarchar(36)";
            v_sql[15] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Status");
            v_sql[17] = "nvarchar(36)";
            v_sql[19] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Type");
            v_sql[21] = "nvarchar(36)";
            v_sql[23] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Priority");
            v_sql[25] = "nvarchar(36)";
            v_sql[27] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "x");
            v_sql[29] = "nvarchar(36)";
            v_sql[31] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Fflag");
            v_sql[33] = "nvarchar(36)";
            v_sql[35] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_no");
            v_sql[37] = "nvarchar(36)";
            v_sql[39] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_name");
            v_sql[41] = "nvarchar(36)";
            v_sql[43] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_date");
            v_sql[45] = "nvarchar(36)";
            v_sql[47] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_no");
            v_sql[49] = "nvarchar(36)";
            v_sql[51] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_name");
            v_sql[53] = "nvarchar(36)";
            v_sql[55] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_date");
            v_sql[57] = "nvarchar(36)";
            v_sql[59] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_no");
            v_sql[61] = "nvarchar(36)";
            v_sql[63] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_name");
            v_sql[65] = "nvarchar(36)";
            v_sql[67] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_date");

            v_sql[73] = this.TableName;
            // 1=0 is never true, so the query returns no rows and the DataSet receives only the
            // column layout, leaving an empty table with its columns in place.
            v_sql[75] = "1=0";
            string v_command = GARRERIAStringBuilder.BuildString(v_sql);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(v_command);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is read back from the DataSet by name so it points at the table
            // LoadDataSet just filled, before the lookup tables are added next to it.
            this.DataTable = this.DataSet.Tables[TableName];

            // Load các Datatable khác từ DM nếu có
            LoadOtherDm();
        }

        /// <summary>
        /// Same column list as LoadEmptyData, with the isvisibled filter set in the filter slot
        /// instead of 1=0.
        /// </summary>
        public override void LoadData()
        {
            string[] v_sql = GARRERIAStringBuilder.GetFormatSqlSelect(15);
            v_sql[1] = "y";
            v_sql[3] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "STT");
            v_sql[5] = "nvarchar(36)";
            v_sql[7] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Plan_No");
            v_sql[9] = "nvarchar(36)";
            v_sql[11] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "PO_No");
            v_sql[13] = "nvarchar(36)";
            v_sql[15] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Status");
            v_sql[17] = "nvarchar(36)";
            v_sql[19] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Type");
            v_sql[21] = "nvarchar(36)";
            v_sql[23] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Priority");
            v_sql[25] = "nvarchar(36)";
            v_sql[27] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "x");
            v_sql[29] = "nvarchar(36)";
            v_sql[31] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Fflag");
            v_sql[33] = "nvarchar(36)";
            v_sql[35] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_no");
            v_sql[37] = "nvarchar(36)";
            v_sql[39] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_name");
            v_sql[41] = "nvarchar(36)";
            v_sql[43] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_date");
            v_sql[45] = "nvarchar(36)";
            v_sql[47] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_no");
            v_sql[49] = "nvarchar(36)";
            v_sql[51] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_name");
            v_sql[53] = "nvarchar(36)";
            v_sql[55] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_date");
            v_sql[57] = "nvarchar(36)";
            v_sql[59] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_no");
            v_sql[61] = "nvarchar(36)";
            v_sql[63] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_name");
            v_sql[65] = "nvarchar(36)";
            v_sql[67] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_date");

            v_sql[73] = this.TableName;
            v_sql[75] = "isvisibled=true";
            string v_command = GARRERIAStringBuilder.BuildString(v_sql);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(v_command);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
        }

        /// <summary>
        /// fr_key is taken as the Plan_No of the wanted plan and is bound as a parameter, not
        /// pasted into the SQL text.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string[] v_sql = GARRERIAStringBuilder.GetFormatSqlSelect(15);
            v_sql[1] = "y";
            v_sql[3] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "STT");
            v_sql[5] = "nvarchar(36)";
            v_sql[7] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Plan_No");
            v_sql[9] = "nvarchar(36)";
            v_sql[11] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "PO_No");
            v_sql[13] = "nvarchar(36)";
            v_sql[15] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Status");
            v_sql[17] = "nvarchar(36)";
            v_sql[19] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Type");
            v_sql[21] = "nvarchar(36)";
            v_sql[23] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Priority");
            v_sql[25] = "nvarchar(36)";
            v_sql[27] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "x");
            v_sql[29] = "nvarchar(36)";
            v_sql[31] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Fflag");
            v_sql[33] = "nvarchar(36)";
            v_sql[35] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_no");
            v_sql[37] = "nvarchar(36)";
            v_sql[39] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_name");
            v_sql[41] = "nvarchar(36)";
            v_sql[43] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Si_date");
            v_sql[45] = "nvarchar(36)";
            v_sql[47] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_no");
            v_sql[49] = "nvarchar(36)";
            v_sql[51] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_name");
            v_sql[53] = "nvarchar(36)";
            v_sql[55] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "C_date");
            v_sql[57] = "nvarchar(36)";
            v_sql[59] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_no");
            v_sql[61] = "nvarchar(36)";
            v_sql[63] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_name");
            v_sql[65] = "nvarchar(36)";
            v_sql[67] = GARRERIAMain.ResourceManager.GetLocalizedText("MES_Po_Plan_Detail.Message_", "Mi_date");

            v_sql[73] = this.TableName;
            // The filter is split over two slots: the text Plan_No= and the parameter name
            // @Plan_No, which BuildString puts together with the other slots.
            v_sql[75] = "Plan_No=";
            v_sql[77] = "@Plan_No";
            string v_command = GARRERIAStringBuilder.BuildString(v_sql);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(v_command);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Plan_No", DbType.AnsiString, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
        }

        /// <summary>
        /// Steps run in a set order. The plan's stored rows are deleted first. The order list is
        /// then taken from whatever rows the in-memory Mes_Po_Plan_Detail table holds. Only after
        /// that are the matching orders read and new rows built for them.
        /// </summary>
        public void UpdatePlan_Detail()
        {
            //Xóa các bản ghi cũ trước khi insert vào bản ghi mới
            string v_sql = "delete from Mes_Po_Plan_Detail where Plan_No=@Plan_No";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(v_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Plan_No", DbType.AnsiString, Plan_No);
            // The delete is sent through LoadDataSet under the table name Mes_Po_Plan_Detail, with
            // Plan_No bound as an AnsiString parameter.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Mes_Po_Plan_Detail");

            // Lấy danh sách PO No
            string lstPONo = string.Join("'", this.DataSet.Tables["Mes_Po_Plan_Detail"].AsEnumerable().Select(a => a["PO_No"]).Distinct());
            // SELECT DAY FOR EACH PO
            v_sql = "select Id, Day_Start, Day_End, Time_Start,Time_End from Mes_Po_Detail where ISNULL(Day_Start, '') != '' and ISNULL(Time_Start, '') != '' and Day_Start<=@Day_End and Id in (@PO_No)";
            // Only orders with a non-empty Day_Start and Time_Start that start on or before DayEnd
            // are read, so Day_Start has a value to convert below. Day_End may still be empty.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(v_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, DayEnd);
            // lstPONo holds the distinct PO_No values joined with a single quote between them,
            // e.g. P1 and P2 give P1'P2. The whole string is bound as one AnsiString parameter.
            GARRERIAMain.DbMain.AddInParameter(cmd, "PO_No", DbType.AnsiString, lstPONo);
            // Results go into a table named Mes_Po_Detail in the same DataSet, and the loop below
            // walks its rows.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Mes_Po_Detail");
            // The outer loop runs once per order row loaded into "Mes_Po_Detail". Each order
            // gets its own run of days, kept within that order's start and end days.
            foreach (DataRow row in DataSet.Tables["Mes_Po_Detail"].Rows)
            {
                // The time of day is dropped from DayStart, while DayEnd keeps its time. For
                // example, with DayStart on the 3rd at 14:30 and DayEnd on the 5th at 09:00, the
                // loop runs for the 3rd, 4th and 5th, making up to 3 rows per order. If DayEnd falls
                // before DayStart's date, no rows are added.
                DateTime Day_Current = new DateTime(DayStart.Year, DayStart.Month, DayStart.Day);
                // Day_Last starts as DayEnd with its time kept, and is only ever moved earlier.
                DateTime Day_Last = DayEnd;
                DateTime poStart = Convert.ToDateTime(row["Day_Start"]);
                // No order starts before its own start date: with DayStart on the 3rd and
                // Day_Start on the 4th, the first row is for the 4th.
                if (poStart.Date > Day_Current) Day_Current = poStart.Date;
                // An empty Day_End leaves Day_Last at DayEnd, since Convert.ToString of DBNull
                // gives an empty string. Otherwise the earlier of the two is used: with DayEnd on
                // the 10th and Day_End on the 6th, the run ends on the 6th.
                if (!string.IsNullOrEmpty(Convert.ToString(row["Day_End"])) && Convert.ToDateTime(row["Day_End"]) < Day_Last) Day_Last = Convert.ToDateTime(row["Day_End"]);
                // STT restarts at 1 for each order, so it numbers that order's days only: three
                // days give 1, 2 and 3.
                int iSTT = 1;

                // GHI NHẬN DETAIL
                while (Day_Current <= Day_Last)
                {
                    // Only Plan_No, PO_No (the order's Id) and STT are set here; the other columns
                    // keep whatever AddNew gives them.
                    DataRow rowNew = AddNew();
                    rowNew["Plan_No"] = Plan_No;
                    rowNew["PO_No"] = row["Id"];
                    rowNew["STT"] = iSTT;

                    // Tăng ngày lên 1
                    Day_Current = Day_Current.AddDays(1);
                    iSTT = iSTT + 1;
                }
            }
        }
        #endregion
    }
}
