/*
 * Lists fingerprint check-in/out records in a read-only grid. The constructors store an enroll
 * number or employee id plus a date range. They then bind and configure the grid, load the saved
 * layout and, in the filtered variants, call Filter. Filter clears the table and refills it from
 * one of two SQL table functions, preferring the enroll number when it is set. LoadLayout hides
 * the new, edit and delete buttons and groups rows by display date, while LoadData picks how the
 * data object is built from the form mode.
 */
#region namespace

using System;
using System.Linq;
using System.Web;

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;


using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI;
using GARRERIA.ReportBase;
using HRM = GARRERIA.HRMBusiness;
using GARRERIA.HRMReport;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Form for check-in/out rows built on FrmDataList; it reuses the base toolbar, grid and panels
    /// and overrides the load, bind and layout hooks.
    /// </summary>
    public class FrmDm_Time_CheckInOut_List : FrmDataList
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region private

        /// <summary>
        /// Employee id used by the second branch of Filter; only the employee constructor sets it.
        /// </summary>
        private string recipientFilter = string.Empty;
        /// <summary>
        /// When non-empty, Filter queries by this value and returns early, so recipientFilter is
        /// then ignored.
        /// </summary>
        private string enroll_number = string.Empty;
        private string shift_id = string.Empty;
        private string lot = string.Empty;
        /// <summary>
        /// Both limits default to today and are passed unchanged as DateTime parameters to either
        /// table function.
        /// </summary>
        private DateTime limit_start = DateTime.Today;
        private DateTime limit_end = DateTime.Today;
        private DateTime datecheck = DateTime.Today;
        private string condition_check = string.Empty;

        #endregion

        #region contructor
        public FrmDm_Time_CheckInOut_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Order matters: InitializeComponent builds the controls, and BindGrid reads DataObject,
        /// so DataObject must already be set when this body runs. Filter runs last because it calls
        /// UpdateSummary on the bound grid view and needs the fields assigned above.
        /// </summary>
        public FrmDm_Time_CheckInOut_List(GARRERIAMain ftsmain, string enroll_number, string memployee_id, DateTime limit_start, DateTime limit_end) : base(ftsmain, HRM.TableName.Dm_Time_CheckInOut_tbl)
        {
            InitializeComponent();
            this.recipientFilter = memployee_id;
            this.enroll_number = enroll_number;
            this.limit_start = limit_start;
            this.limit_end = limit_end;
            BindGrid();
            ConfigGrid();
            base.LoadLayout();
            Filter();
        }
        /// <summary>
        /// Shift, lot and check date are stored here, but Filter still selects only by enroll
        /// number and the date range.
        /// </summary>
        public FrmDm_Time_CheckInOut_List(GARRERIAMain ftsmain, string enroll_number, string shift_id, string lot, DateTime limit_start, DateTime limit_end, DateTime datecheck) : base(ftsmain, HRM.TableName.Dm_Time_CheckInOut_tbl)
        {
            InitializeComponent();
            this.enroll_number = enroll_number;
            this.shift_id = shift_id;
            this.lot = lot;
            this.limit_start = limit_start;
            this.limit_end = limit_end;
            this.datecheck = datecheck;
            BindGrid();
            ConfigGrid();
            base.LoadLayout();
            Filter();
        }
        public FrmDm_Time_CheckInOut_List(GARRERIAMain ftsmain, string enroll_number, string shift_id, DateTime limit_start, DateTime limit_end, DateTime datecheck) : base(ftsmain, HRM.TableName.Dm_Time_CheckInOut_tbl)
        {
            InitializeComponent();
            this.enroll_number = enroll_number;
            this.shift_id = shift_id;
            this.limit_start = limit_start;
            this.limit_end = limit_end;
            this.datecheck = datecheck;
            BindGrid();
            ConfigGrid();
            base.LoadLayout();
            Filter();
        }
        /// <summary>
        /// Receives a data set and a condition from the caller. Unlike the filtered constructors,
        /// it calls ConfigAction and does not call Filter.
        /// </summary>
        public FrmDm_Time_CheckInOut_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, HRM.TableName.Dm_Time_CheckInOut_tbl, condition, val, allowempty)
        {
            // The approved-field id is compared as text, so condition_check stays empty for that
            // id and holds the raw condition otherwise.
            if (condition == HRM.Dm_Time_CheckInOut.APPROVED_id.ToString())
            {
                condition_check = string.Empty;
            }
            else
            {
                condition_check = condition;
            }
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }
        /// <summary>
        /// Unfiltered variant: the grid shows whatever DataObject holds, because Filter is never
        /// called.
        /// </summary>
        public FrmDm_Time_CheckInOut_List(GARRERIAMain ftsmain) : base(ftsmain, HRM.TableName.Dm_Time_CheckInOut_tbl)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        #endregion

        #region Layout


        /// <summary>
        /// Runs the base layout first, then hides toolbar actions so the list cannot add, edit or
        /// delete rows.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.EditVisible = BarItemVisibility.Never;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            // Grouping is applied only while the display-date column is visible;
            // AutoExpandAllGroups false makes the groups start collapsed.
            if (this.grid.ViewGrid.Columns[HRM.Dm_Time_CheckInOut.DISPLAY_DATE_id].Visible == true)
            {
                this.grid.ViewGrid.Columns[HRM.Dm_Time_CheckInOut.DISPLAY_DATE_id].Group();
                grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = false;
            }
        }

        #endregion

        #region Load Data

        /// <summary>
        /// Chooses the data object: in ShowFromBotton mode it wraps the form's own DataSet and
        /// TableName, otherwise it builds a fresh one. The switch has only a default branch, so
        /// every language gets the same class. On an exception the error is shown and DataObject
        /// keeps its previous value.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (this.Mode == FormMode.ShowFromBotton)
                {
                    switch (lang)
                    {
                        default: DataObject = new HRM.TimeKeeping.Dm_Time_CheckInOut(GARRERIAMain, DataSet, TableName); break;
                    }
                }
                else
                {
                    switch (lang)
                    {
                        default: DataObject = new HRM.TimeKeeping.Dm_Time_CheckInOut(GARRERIAMain); break;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        #endregion

        #region Bind Data

        /// <summary>
        /// CreateGrid must run before any column setup, and BindData comes last once every column
        /// is configured. DATECHECK uses the date format despite being a date-time column, and
        /// DISPLAY_DATE gets empty format strings.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.AUTOID_id), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.MEMPLOYEE_ID_id), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.ENROLL_NUMBER_id), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.SENSORID_id));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.DATECHECK_id), GARRERIAFormat.FormatDate);
            grid.SetDateColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.DISPLAY_DATE_id), string.Empty, string.Empty);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.TIMEVALUE_id), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.SIGN_id), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.LOT_id), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.USER_PRIVATE_id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.NOTE_id), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.EMPLOYEE_ID_CREATE_id), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.EMPLOYEE_ID_EDIT_id), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.WIFI_CHECK_id));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(HRM.Dm_Time_CheckInOut.DATE_EDIT_id), GARRERIAFormat.FormatDateTime);
            grid.BindData();
        }

        #endregion

        #region Footer

        /// <summary>
        /// Adds nothing to the base footer text.
        /// </summary>
        public override void SetTextFooter()
        {
            base.SetTextFooter();
        }

        #endregion  

        #region Filter
        /// <summary>
        /// Reloads rows for the stored filter; if both the enroll number and the employee id are
        /// empty, the table is left cleared and no query runs.
        /// </summary>
        public void Filter()
        {
            // Clearing first keeps LoadDataSet from appending new rows to the rows of a previous
            // load.
            if (DataObject.DataTable != null)
                DataObject.DataTable.Clear();
            DbCommand dbCommand;
            if ((enroll_number) != string.Empty)
            {
                string sqlCommand = string.Empty;
                // Only parameter names are concatenated into the SQL text; the values are bound
                // below as typed parameters.
                string[] arrSql = new string[]
                {
                    "select * from [dbo].[fct_get_Time_CheckInOut_List] (  ",
                    this.GARRERIAMain.BuildParameterName(HRM.Dm_Time_CheckInOut.ENROLL_NUMBER_id),
                    GARRERIAConstants.COMMA,
                    this.GARRERIAMain.BuildParameterName(HRM.Dm_Time_CheckInOut.LIMIT_START_id),
                    GARRERIAConstants.COMMA,
                    this.GARRERIAMain.BuildParameterName(HRM.Dm_Time_CheckInOut.LIMIT_END_id),
                    ")"
                };
                sqlCommand = GARRERIAStrings.Join(arrSql);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRM.Dm_Time_CheckInOut.ENROLL_NUMBER_id, DbType.String, enroll_number);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRM.Dm_Time_CheckInOut.LIMIT_START_id, DbType.DateTime, limit_start);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRM.Dm_Time_CheckInOut.LIMIT_END_id, DbType.DateTime,limit_end);
                // LoadDataSet fills the table named TableName inside the shared DataSet.
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataObject.DataSet, DataObject.TableName);
                // DataTable is looked up again by its own name, so it must be non-null here even
                // though the check above allows null.
                DataObject.DataTable = DataObject.DataSet.Tables[DataObject.DataTable.TableName];
                // Recomputes the grid summaries for the newly loaded rows.
                this.grid.ViewGrid.UpdateSummary();
                return;
            }
            // Same load, but through the employee function with the employee id as its first
            // argument.
            if ((recipientFilter) != string.Empty)
            {
                string sqlCommand = string.Empty;
                string[] arrSql = new string[]
                {
                    "select * from [dbo].[fct_get_Time_CheckInOut_List_Employee] (  ",
                    this.GARRERIAMain.BuildParameterName(HRM.Dm_Time_CheckInOut.MEMPLOYEE_ID_id),
                    GARRERIAConstants.COMMA,
                    this.GARRERIAMain.BuildParameterName(HRM.Dm_Time_CheckInOut.LIMIT_START_id),
                    GARRERIAConstants.COMMA,
                    this.GARRERIAMain.BuildParameterName(HRM.Dm_Time_CheckInOut.LIMIT_END_id),
                    ")"
                };
                sqlCommand = GARRERIAStrings.Join(arrSql);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRM.Dm_Time_CheckInOut.MEMPLOYEE_ID_id, DbType.String, recipientFilter);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRM.Dm_Time_CheckInOut.LIMIT_START_id, DbType.DateTime, limit_start);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HRM.Dm_Time_CheckInOut.LIMIT_END_id, DbType.DateTime, limit_end);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataObject.DataSet, DataObject.TableName);
                DataObject.DataTable = DataObject.DataSet.Tables[DataObject.DataTable.TableName];
                this.grid.ViewGrid.UpdateSummary();
            }
        }
        
        #endregion
       
        #region Close Form

        /// <summary>
        /// When the form is shown with ShowDialog, setting DialogResult closes it and the caller
        /// receives Cancel.
        /// </summary>
        public override void CloseForm()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Standard dispose pattern: owned components are released only on explicit disposal, then
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resizes only the panels inherited from the base form. BeginInit and SuspendLayout are
        /// paired with the EndInit and ResumeLayout calls at the end so that the layout is applied
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(784, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(784, 380);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(784, 5);
            // 
            // palBottom
            // 
            this.palBottom.Size = new System.Drawing.Size(784, 45);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(784, 31);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(779, 31);
            // 
            // FrmDm_Time_CheckInOut_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Name = "FrmDm_Time_CheckInOut_List";
            this.Text = "FrmDm_Time_CheckInOut_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
