/*
 * Represents a record set bound to TABLE_NAME and carries a date range and an employee id
 * alongside it. Each constructor passes TABLE_NAME to the base class and then calls LoadFields.
 * They differ only in where the rows come from: LoadData runs unless the caller asks for an empty
 * object or supplies a DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;

using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Both defaults are taken when the instance is created, so the date and time reflect
        /// construction time.
        /// </summary>
        System.DateTime mDateValue=System.DateTime.Today;
        System.DateTime mTimeValue=System.DateTime.Now;
        string mStatus=string.Empty;
        string mEmployeeId=string.Empty;
        string mFiletype=string.Empty;

        private DataTable D_table;

        private System.DateTime Day_S;
        private System.DateTime Day_E;
        private decimal Worked;
        private decimal Paid;
        private int Year_;
        private int Year_CP;
        private int Year_user;
        private int Year_ncl;
        private int Year_senior;
        private int Year_manager;

        private bool IsEq_Legal_Rep;
        private bool lclEq_CP;
        private bool IsEq_Legal_Rep_Mana;
        public GARRERIA.IIBusiness.PR.Pr_Employee_Salary_Eva_Config mForm_Config;

        public bool Calc_by_column_config;

        public string error = string.Empty;

        public Dm_Timesheet_Year_Sabbatical(Base.Systems.GARRERIAMain ftsmain) : base(ftsmain,TABLE_NAME) { LoadData(); LoadFields(); }      
        /// <summary>
        /// Day_S and Day_E are assigned before LoadData, so the range is already set when loading
        /// runs.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical(Base.Systems.GARRERIAMain ftsmain, System.DateTime day_start, System.DateTime day_end) : base(ftsmain, TABLE_NAME) { Day_S = day_start; Day_E = day_end; LoadData(); LoadFields(); }
        /// <summary>
        /// When isempty is true, LoadData is skipped but LoadFields still runs.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical(Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TABLE_NAME) { if (!isempty) LoadData(); LoadFields(); }
        public Dm_Timesheet_Year_Sabbatical(Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, TABLE_NAME, nodanhmuc) { if (!isempty) LoadData(); LoadFields(); }
        /// <summary>
        /// A supplied DataSet goes to the base instead of calling LoadData.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, TABLE_NAME) { LoadFields(); }
        public Dm_Timesheet_Year_Sabbatical(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, TABLE_NAME) { LoadFields(); }

       
        /// <summary>
        /// Setting Day_Start or Day_End after construction only changes the field and does not
        /// reload data.
        /// </summary>
        public System.DateTime Day_Start
        {
            get { return Day_S; }
            set { Day_S = value; }
        }
        public System.DateTime Day_End
        {
            get { return Day_E; }
            set { Day_E = value; }
        }
       
        /// <summary>
        /// Starts as an empty string until a caller assigns it.
        /// </summary>
        public string Employee_id
        {
            get { return mEmployeeId; }
            set { mEmployeeId = value; }
        }
    }
}
