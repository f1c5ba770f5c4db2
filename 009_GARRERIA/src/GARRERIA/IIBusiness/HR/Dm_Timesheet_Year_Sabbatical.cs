/*
 * Describes timesheet rows for the table named "Dm_Timesheet_Year_Sabbatical" on top of
 * ObjectBase, which receives the main application object and either that name alone or a caller's
 * DataSet. Most constructors call LoadData and then LoadFields. The DataSet constructors skip
 * LoadData and only build the field list. LoadFields fills the base FieldCollection with column
 * metadata taken from the application's FieldManager and names timesheet_id in ExcludedFieldList.
 * Day_Start, Day_End and Employee_id are plain get/set wrappers over private fields and can be set
 * after construction.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
namespace GARRERIA.IIBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical:ObjectBase
    {
        /// <summary>
        /// Captured once, when the object is constructed: DateTime.Today carries a midnight time
        /// part, while currentTime below keeps the full clock time of construction.
        /// </summary>
        private DateTime currentDate = DateTime.Today;
        private DateTime currentTime = DateTime.Now;
        private string configValueText = string.Empty;
        private string employeeFilter = string.Empty;
        private string formName = string.Empty;
        /// <summary>
        /// Public and initialised to an empty string, so callers reading it before anything assigns
        /// a message see "" rather than null.
        /// </summary>
        public string error = string.Empty;
        private DataTable dataTable;
        /// <summary>
        /// Unless the date-range constructor sets them, dayStart and dayEnd hold default(DateTime),
        /// which is DateTime.MinValue.
        /// </summary>
        private DateTime dayStart;
        private DateTime dayEnd;
        private decimal firstPeriodLimit;
        private decimal carryAmount;
        private int baseYears;
        private int minYears;
        private int periodLength;
        private int leaveDays;
        private int monthCount;
        private int columnIndex;
        private bool isLoaded;
        private bool isModified;
        private bool isValid;

        /// <summary>
        /// Public field with no initialiser, so it stays null until a caller assigns a
        /// configuration object.
        /// </summary>
        public PR.Pr_Employee_Salary_Eva_Config mForm_Config;

        /// <summary>
        /// Defaults to false because nothing in this class assigns it.
        /// </summary>
        public bool Calc_by_column_config;
        /// <summary>
        /// Loads data first and builds the field list second, so LoadData runs before this class's
        /// LoadFields has filled FieldCollection.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical(GARRERIAMain ftsmain) :base(ftsmain,"Dm_Timesheet_Year_Sabbatical")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// The range is stored before LoadData is called, so dayStart and dayEnd already hold the
        /// caller's values by the time LoadData runs. For example, passing January 1 and December
        /// 31 leaves exactly those two dates in the fields during loading.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical(GARRERIAMain ftsmain,DateTime day_start,DateTime day_end) : base(ftsmain, "Dm_Timesheet_Year_Sabbatical")
        {
            dayStart = day_start;
            dayEnd = day_end;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped but LoadFields still runs, so the object gets
        /// its field list without the data-loading step. Passing false behaves like the
        /// single-argument constructor.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical(GARRERIAMain ftsmain,bool isempty) :base(ftsmain,"Dm_Timesheet_Year_Sabbatical")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Hands the caller's DataSet to the base constructor instead of calling LoadData, so the
        /// rows come from ds and only the field metadata is added here.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical(GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "Dm_Timesheet_Year_Sabbatical")
        {
            LoadFields();
        }
        /// <summary>
        /// Same as the DataSet constructor above, but also passes tablename to the base next to the
        /// fixed class name, so a table in ds with another name can be used.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Timesheet_Year_Sabbatical")
        {
            LoadFields();
        }
        /// <summary>
        /// Setting this after construction only changes dayStart. Nothing in this class reloads
        /// data when the value changes.
        /// </summary>
        public DateTime Day_Start
        {
            get { return dayStart; }
            set { dayStart = value; }
        }

        public DateTime Day_End
        {
            get { return dayEnd; }
            set { dayEnd = value; }
        }

        /// <summary>
        /// Reads and writes employeeFilter, which starts as an empty string rather than null.
        /// </summary>
        public string Employee_id
        {
            get { return employeeFilter; }
            set { employeeFilter = value; }
        }


        #region Cau hinh
        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again rebuilds the
        /// metadata instead of appending duplicates. Each entry comes from
        /// FieldManager.GetFieldInfo, keyed by the current TableName, the column name and a DbType,
        /// and entries keep the order in which they are added.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            // timesheet_id is the only column registered as Guid and the only one passed true as
            // the last argument. Every other column passes false.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "timesheet_id", System.Data.DbType.Guid, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", System.Data.DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_id", System.Data.DbType.String, false));
            // Columns registered with DbType.Date include the time_date, ot_date, leave_date and
            // leave_date2 dates as well as datetime_in and datetime_out.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_date", System.Data.DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "record_take", System.Data.DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_date", System.Data.DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_code", System.Data.DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_formal", System.Data.DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_trategory", System.Data.DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bank_code", System.Data.DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leave_code", System.Data.DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leave_date", System.Data.DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leave_from_time", System.Data.DbType.String, false));
            // tran_leave and the hour_* columns that follow are registered as Decimal, so their
            // values are treated as numeric quantities rather than text.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_leave", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leave_date2", System.Data.DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "datetime_in", System.Data.DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "datetime_out", System.Data.DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_standard", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_small", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_max", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_plus", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_all", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_normal", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_late", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_saturday", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_saturday2", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_holiday", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_triple", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_holiday_trip", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_saturday_trip", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "notes", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_double_ot", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_double_saturday", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_triple_ot", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_triple_saturday", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_double_holiday", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_double_holiday_trip", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_triple_holiday", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_triple_holiday_trip", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_all_hours", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leavecode", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "flag_lock", System.Data.DbType.Decimal, false));
            // note_document_import is added with DbType.String, like the shift, code and category
            // columns near the top of the list.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note_document_import", System.Data.DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_working_of_day", System.Data.DbType.Decimal, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "new_late", System.Data.DbType.String, false));
            // The two sabbatical columns are the last entries added, so they sit at the end of
            // FieldCollection.
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sabbatical_paid", System.Data.DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sabbatical_unpaid", System.Data.DbType.Date, false));
            // Holds a single column name, timesheet_id, which is the same Guid column registered
            // with the true flag at the start of the list.
            base.ExcludedFieldList = "timesheet_id";
            #endregion
        }
    }

}
