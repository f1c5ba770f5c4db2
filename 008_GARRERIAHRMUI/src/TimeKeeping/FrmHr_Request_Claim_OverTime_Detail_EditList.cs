/*
 * Shows overtime claim request detail rows in an editable grid, filtered by a date range on either
 * the working date or the deduction date, and by shift code. The constructor configures the grid
 * and layout, then runs SetControls, which fills the period, date-type and shift combos and ends
 * with Filter, so rows load as the form opens. Filter builds a condition string, hands it to the
 * data object and reloads. The search button reruns Filter, while picking a period in the month
 * combo only moves the two date boxes. Employee cells are filled through a lookup list, which
 * clears the stored name when the chosen ID changes.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using GARRERIA.HRMUI.Systems;
    using GARRERIA.ShareBusiness;
    using GARRERIA.ShareUI;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Systems; using GARRERIA.Base.Utilities;
    #region CHI TIẾT PHIẾU YÊU CẦU LÀM THÊM GIỜ

    /// <summary>
    /// Edit list of overtime claim request details.
    /// </summary>
    public class FrmHr_Request_Claim_OverTime_Detail_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        public string Condition = string.Empty;
        #region Construct
        /// <summary>
        /// Constructor when user call function by code no parameter.
        /// </summary>
        public FrmHr_Request_Claim_OverTime_Detail_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor with one parammeter is GARRERIAMain.
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public FrmHr_Request_Claim_OverTime_Detail_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            Condition = string.Empty;
            InitializeComponent();

            // Convert.ToBoolean gives false for a null setting and throws FormatException for text
            // other than True or False, in any letter case.
            this.ShowTextFooter = Convert.ToBoolean(MyConfiguration.GetConfig("SHOW_TEXT_FOOTER"));

            // Order matters here: SetControls reads the TR_SHIFT table from DataObject and
            // finishes with Filter, which calls DataObject.LoadData, so the data object must
            // already exist when it runs.
            ConfigGrid();

            LoadLayout();

            SetControls();
        }
        #endregion

        #region Window's Handling
        /// <summary>
        /// Load data and set data for dataobject.
        /// </summary>
        public override void LoadData()
        {
            // The HAS_TABLE_DICTIONARY setting is passed straight to the data object's
            // constructor, and each call replaces any earlier DataObject.
            bool HasTable = Convert.ToBoolean(MyConfiguration.GetConfig("HAS_TABLE_DICTIONARY"));
            DataObject = new GARRERIA.HRMBusiness.TR.Hr_Request_Claim_Overtime_Detail(GARRERIAMain, HasTable);
        }
        /// <summary>
        /// Bind data of dataobject to grid control
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created from the data object's table first; every column setter below
            // refers to it, and BindData runs only after all columns are set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("HR_REQUEST_CLAIM_OUTOVERTIME_DT_OID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_EMPLOYEE_OID"), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("HR_EMPLOYEE_NAME"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_HOUR"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_MONEY"));

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("SHOW"));

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ISOVERTIME"));
            // The shift column is a multi-column combo over the TR_SHIFT table, keyed on
            // TR_SHIFT_OID and shown by TR_SHIFT_CODE.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TR_SHIFT_NAME"), DataObject.DataSet.Tables["TR_SHIFT"], "TR_SHIFT_OID", "TR_SHIFT_CODE", ComboComType.NameOnly, true);
            // ISCOMPENSATORY and OVERTIME_TYPE both draw on the same TR_OVERTIME_TYPE table with
            // the same key and display columns.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ISCOMPENSATORY"), DataObject.DataSet.Tables["TR_OVERTIME_TYPE"], "TR_OVERTIME_TYPE_OID", "TR_OVERTIME_TYPE_CODE", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("REQUEST_YESNO"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("WORKING_YESNO"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("DEDUCTION_YESNO"));
            grid.SetDateColumn(DataObject.GetFieldInfo("WORKING_DATE") , "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DEDUCTION_DATE"), "", "");

            grid.SetNumberColumn(DataObject.GetFieldInfo("DD_CONVERT_NUMBER"), true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DD_CONVERT_TOTAL"), true);
            
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ACTUAL_START_TIME_HOUR"), "dd-MM-yyyy HH:mm");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ACTUAL_END_TIME_HOUR"), "dd-MM-yyyy HH:mm");
            grid.SetDateColumn(DataObject.GetFieldInfo("SHIFT_DATE"), "", "");


            grid.SetTextColumn(DataObject.GetFieldInfo("OVERTIME_BEFORE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OVERTIME_AFTER"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OVERTIME_SATURDAY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OVERTIME_SUNDAY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OVERTIME_HOLIDAY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OVERTIME_HOLIDAY_NORMAL"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OVERTIME_NIGH_SHIFT"), true, false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("OVERTIME_TYPE"), DataObject.DataSet.Tables["TR_OVERTIME_TYPE"], "TR_OVERTIME_TYPE_OID", "TR_OVERTIME_TYPE_CODE", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON"), false, false);

            grid.BindData();

        }
        /// <summary>
        /// Set control. 
        /// </summary>
        public override void SetControls()
        {
            //Set control in top.
            ArrayList al = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            cbMonth.Set(al);
            // Index 0 is skipped by cb_ComboChanged, which applies a period only from index 1, so
            // at start the dates come from the block below.
            cbMonth.ComboBox.SelectedIndex = 0;

            // When SYS_SHOWYEAR is ticked, the range covers the current year; otherwise it covers
            // today's calendar month, for example the first to the last day of month 3 when today
            // is in March.
            if (MyFunction.Garreria_CheckTick(GARRERIAMain.SystemVars["SYS_SHOWYEAR"]))
            {
                dtBDate.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                dtEDate.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                dtBDate.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                dtEDate.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }                 

            ArrayList al1 = new ArrayList();

            // The shift table is copied, so the blank row added below goes only into the combo
            // list and never into the grid's lookup table.
            DataTable dt = DataObject.DataSet.Tables["TR_SHIFT"].Copy();
            DataRow dr = dt.NewRow();

            dr["TR_SHIFT_CODE"] = "";
            dr["TR_SHIFT_OID"] = "";

            // The blank entry sits at index 0 and is selected by default; Filter skips an empty
            // shift value, so this entry means no shift filter.
            dt.Rows.InsertAt(dr, 0);

            foreach (DataRow row in dt.Rows)
            {
                object k = al1.Add(row["TR_SHIFT_CODE"]);
            }
            cbShift.Set(al1);
            cbShift.ComboBox.SelectedIndex = 0;

            // SetTypeDate must run before Filter, because Filter reads cbType's value.
            SetTypeDate();
            base.ShowContextMenu = Convert.ToBoolean(MyConfiguration.GetConfig("SHOW_MENU"));

            // This first Filter call produces the rows shown when the form opens.
            Filter();
        }

        public void SetTypeDate()
        {
            ArrayList al = new ArrayList();
            // These two labels are also the values Filter reads. Filter compares against the first
            // label literally and maps any other text to DEDUCTION_DATE, so both places must
            // change together.
            int onepmk = al.Add("Ngày làm");
            int onehr_reqest_formoid = al.Add("Ngày điều chỉnh");
            cbType.Set(al);
            cbType.ComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs when a lookup cell is edited. For employee columns it opens the employee list,
        /// copies the matched fields into the row and clears the name if the ID changed. Only
        /// GARRERIAException is caught here; other exceptions reach the caller.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            #region Check empty
            try
            {
                DataRow drow = gr.ViewGrid.GetDataRow(nrow);
                // The employee ID is read before ProcessLookupColumn runs, so it still holds the
                // old value and can be compared with the row afterwards.
                object valNo = grid.ViewGrid.GetRowCellValue(nrow, "HR_EMPLOYEE_OID");
                string ColName = ncol.FieldName.ToUpper();

                switch (ColName)
                {
                    case "HR_EMPLOYEE_OID":
                    case "HR_EMPLOYEE_NAME":
                        {
                            // The two arrays pair up by position: each target column in the row
                            // takes the lookup column at the same index.
                            base.ProcessLookupColumn(gr, textbox, "frmHr_All_Employee_Onsite_List", textbox.Text.Trim(), nrow, ncol,
                                /*Columns of lookup*/
                                new string[] { ColName, "LONGNAME_VN", "DEPARTMENT_NAME", "POSITION_NAME" },
                                new string[] { "HR_EMPLOYEE_OID", "FULLNAME_VN", "HR_DEPARTMENT_NAME", "HR_POSITION_NAME" });
                            // If the lookup put a different employee ID into the row, the name is
                            // blanked rather than left showing the previous employee.
                            if (valNo.ToString() != drow["HR_EMPLOYEE_OID"].ToString())
                            {
                                drow["HR_EMPLOYEE_NAME"] = "";
                            }
                            
                        }
                        break;
                    case "SHOW":
                        {
                            base.ProcessLookupColumn(gr, textbox, "frmHr_Request_Claim_OverTime_Detail_EditList", textbox.Text.Trim(), nrow, ncol,
                            /*Columns of lookup*/
                            new string[] { "HR_EMPLOYEE_OID", "HR_EMPLOYEE_NAME" },
                            new string[] { "HR_EMPLOYEE_OID", "HR_EMPLOYEE_NAME" });
                        }
                        break;
                    case "EMPL_ATTENDANT_OID":
                        {
                            // This case passes an empty form name to the lookup.
                            base.ProcessLookupColumn(gr, textbox, "", textbox.Text.Trim(), nrow, ncol,
                            /*Columns of lookup*/
                            new string[] { "HR_EMPLOYEE_OID", "HR_EMPLOYEE_NAME" },
                            new string[] { "HR_EMPLOYEE_OID", "HR_EMPLOYEE_NAME" });
                            break;
                        }
                }
                #endregion
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public void Filter()
        {
            string condition = "";

            // The condition always starts with " AND ", so the data object must accept a fragment
            // of that form. For example, with the first type selected it becomes " AND
            // WORKING_DATE BETWEEN <from> AND <to>", with both dates formatted by
            // Functions.ParseDate.
            if (!string.IsNullOrEmpty(cbType.ComboBox.EditValue.ToString().Trim()))
            {
                string type = cbType.ComboBox.EditValue.ToString().Trim();
                type = type == "Ngày làm" ? "WORKING_DATE" : "DEDUCTION_DATE";
                // The (DateTime) casts need both date boxes to hold a value.
                string[] parAll = { condition, " AND ", type, " BETWEEN ", Functions.ParseDate((DateTime)dtBDate.DateTime.EditValue), " AND ", Functions.ParseDate((DateTime)dtEDate.DateTime.EditValue) };
                condition = String.Concat(parAll);
            }

            if (!string.IsNullOrEmpty(cbShift.ComboBox.EditValue.ToString().Trim()))
            {
                // A shift value of "Assigned" adds no shift filter. Any other code is matched with
                // LIKE and no wildcards, so the match is exact; single quotes are doubled, so a
                // code O'N becomes 'O''N'.
                if (cbShift.ComboBox.EditValue.ToString().Trim() != "Assigned")
                {
                    condition = String.Concat(condition, " AND TR_SHIFT_CODE LIKE '", cbShift.ComboBox.EditValue.ToString().Trim().Replace("'", "''"), "'");
                }
            }
            // The condition must be set before LoadData, which uses it to reload the rows.
            DataObject.Condittion = condition;
            DataObject.LoadData();
        }
        #endregion
        #region Event Handling

        /// <summary>
        /// The same handler catches both GARRERIAException and general exceptions, so a bad period
        /// item is reported instead of crashing the form.
        /// </summary>
        void cb_ComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (cbMonth != null)
                {
                    // Index 0 has no period applied, so the dates the user typed are kept.
                    if (cbMonth.ComboBox.SelectedIndex >= 1)
                    {
                        // Items come from ReportPeriod.LoadReportPeriod in SetControls, so the
                        // cast expects a ReportPeriod. Catching every exception type means a bad
                        // item is reported rather than ending the form.
                        ReportPeriod reportperiod = (ReportPeriod)cbMonth.ComboBox.SelectedItem;
                        dtBDate.DateTime.EditValue = reportperiod.DayStart;
                        dtEDate.DateTime.EditValue = reportperiod.DayEnd;
                    }
                }
            }
            #region catch
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            #endregion
        }

        void Button1Click(object sender, EventArgs e)
        {
            try
            {
                // Filter rereads the type, the dates and the shift each time, so whatever the
                // controls show at the moment of the click applies.
                Filter();
            }
            #region catch
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            #endregion
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The employee columns are made read-only after the base layout call, so these
            // settings are the ones in force when the layout is loaded.
            base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns["HR_EMPLOYEE_OID"].OptionsColumn.AllowEdit = false;

            grid.ViewGrid.Columns["HR_EMPLOYEE_NAME"].OptionsColumn.AllowEdit = false;
        }
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to the list form type used for its dictionary, through the shared
            // GetTypeDic helper.
            Type ftype = GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
            return ftype;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer IComponent = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // IComponent is released only on an explicit dispose, never on the finalizer path;
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (IComponent != null)
                {
                    IComponent.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbMonth = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dtBDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtEDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbShift = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cbType = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 68);
            this.groupGrid.Size = new System.Drawing.Size(453, 326);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(453, 326);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(453, 326);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Controls.Add(this.cbMonth);
            this.groupTop.Controls.Add(this.dtBDate);
            this.groupTop.Controls.Add(this.dtEDate);
            this.groupTop.Controls.Add(this.cbShift);
            this.groupTop.Controls.Add(this.cbType);
            this.groupTop.Size = new System.Drawing.Size(1185, 63);
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Location = new System.Drawing.Point(422, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 25);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Tìm kiếm";
            this.btnSearch.Click += new System.EventHandler(this.Button1Click);
            // 
            // cbMonth
            // 
            this.cbMonth.BackColor = System.Drawing.Color.Transparent;
            this.cbMonth.HelpText = "";
            this.cbMonth.LabelLength = 64;
            this.cbMonth.LabelText = "Tháng";
            this.cbMonth.Location = new System.Drawing.Point(9, 6);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(176, 24);
            this.cbMonth.TabIndex = 0;
            this.cbMonth.Text = "Tháng";
            this.cbMonth.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cb_ComboChanged);
            // 
            // dtBDate
            // 
            this.dtBDate.BackColor = System.Drawing.Color.Transparent;
            this.dtBDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtBDate.HelpText = "";
            this.dtBDate.IsChanged = true;
            this.dtBDate.LabelLength = 80;
            this.dtBDate.LabelText = "From date";
            this.dtBDate.Location = new System.Drawing.Point(191, 6);
            this.dtBDate.Name = "dtBDate";
            this.dtBDate.Size = new System.Drawing.Size(130, 22);
            this.dtBDate.TabIndex = 1;
            this.dtBDate.Text = "From date";
            // 
            // dtEDate
            // 
            this.dtEDate.BackColor = System.Drawing.Color.Transparent;
            this.dtEDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtEDate.HelpText = "";
            this.dtEDate.IsChanged = true;
            this.dtEDate.LabelLength = 80;
            this.dtEDate.LabelText = "To date";
            this.dtEDate.Location = new System.Drawing.Point(191, 31);
            this.dtEDate.Name = "dtEDate";
            this.dtEDate.Size = new System.Drawing.Size(130, 22);
            this.dtEDate.TabIndex = 2;
            this.dtEDate.Text = "To date";
            // 
            // cbShift
            // 
            this.cbShift.BackColor = System.Drawing.Color.Transparent;
            this.cbShift.HelpText = "";
            this.cbShift.LabelLength = 64;
            this.cbShift.LabelText = "Ca làm việc";
            this.cbShift.Location = new System.Drawing.Point(343, 6);
            this.cbShift.Name = "cbShift";
            this.cbShift.Size = new System.Drawing.Size(167, 24);
            this.cbShift.TabIndex = 3;
            this.cbShift.Text = "Ca làm việc";
            // 
            // cbType
            // 
            this.cbType.BackColor = System.Drawing.Color.Transparent;
            this.cbType.HelpText = "";
            this.cbType.LabelLength = 80;
            this.cbType.LabelText = "Kiểu ngày lọc";
            this.cbType.Location = new System.Drawing.Point(9, 31);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(176, 24);
            this.cbType.TabIndex = 4;
            this.cbType.Text = "Kiểu ngày lọc";
            // 
            // FrmHr_Request_Claim_OverTime_Detail_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1185, 394);
            this.Name = "FrmHr_Request_Claim_OverTime_Detail_EditList";
            this.Text = "CHI TIẾT PHIẾU YÊU CẦU LÀM THÊM GIỜ";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// These filter controls are created in InitializeComponent. There the search button's
        /// Click is wired to Button1Click and cbMonth's ComboChange to cb_ComboChanged.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbMonth;
        private GARRERIA.Base.Controls.GARRERIADateCom dtBDate;
        private GARRERIA.Base.Controls.GARRERIADateCom dtEDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbShift;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbType;
        #endregion
    }
    #endregion
}
