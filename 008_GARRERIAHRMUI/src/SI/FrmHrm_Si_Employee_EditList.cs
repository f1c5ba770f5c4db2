/*
 * Shows a dialog grid of employees for one social-insurance transaction type, grouped under a
 * department tree, where the user ticks rows, edits a few columns and confirms. The constructor
 * stores the transaction type and dates, creates the data object, binds the tree and the grid,
 * runs the form calculations and then accepts changes, so the grid opens with no pending edits.
 * The transaction type picks the reason list and which buttons are visible. Ticked rows
 * (IS_SELECTED = 1) drive the print and the insurance-book update, and confirming hands the whole
 * table back through tblEmployee. An Excel sheet keyed by EMPLOYEE_ID can fill book and
 * health-card fields and tick the matched rows, but a file must be chosen first, because the
 * import reads the path, extension and sheet that the file step sets.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

using GARRERIA.Base.ImportData;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

using GARRERIA.ShareUI.Common;

using GARRERIA.ShareBusiness.HR;

using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ReportBase;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.SI;

namespace GARRERIA.HRMUI.SI
{
	/// <summary>
	///	Giao diện biến động bảo hiểm xã hội
	/// </summary>	
	public partial class FrmHrm_Si_Employee_EditList : FrmDataEditList
	{
		#region Khởi tạo

        /// <summary>
        /// Set by the confirm button to the data object's table when it has at least one row, then
        /// read by the calling form after DialogResult.Yes; it stays null if the table is empty.
        /// </summary>
        public DataTable tblEmployee = null;
        /// <summary>
        /// Typed reference to the same object held in DataObject, kept so the form can reach the
        /// insurance-specific members (ParaSQL, Si_tran_type, Select_Change) without casting each
        /// time.
        /// </summary>
        Si_Ins_Employee_V1 mObjectFrm;
        /// <summary>
        /// Copied into the data object's Is_import flag before each query in LoadData.
        /// </summary>
        Boolean mIs_import = false;

        #region "form-level variable"

        /// <summary>
        /// A new dialog is created on every click of the file button, and its FileOk handler reads
        /// FileName from this field.
        /// </summary>
        private OpenFileDialog OpenFileDialog;
        /// <summary>
        /// Reset to 0 whenever a file is accepted; the import itself reads the sheet combo's
        /// ItemIndex rather than this value.
        /// </summary>
        public int sheetindex;
        /// <summary>
        /// Holds the last sheet read by the import button; it is replaced on each import in which a
        /// sheet is selected.
        /// </summary>
        public DataTable tblExcelColumn = null;

        #endregion

        #region Control Designer Code

        #region form-level variable

        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent in this file never assigns it.
        /// </summary>
        private IContainer components = null;

        private GARRERIAButton btn_cap_nhat;
        private GARRERIAButton btn_excel;
        private GARRERIACheckCom che_sbh;
        private GARRERIAButton btn_yes;
        private GARRERIAGroupBox groupBox4;
        private GARRERIAComboCom valu_sheet;
        private GARRERIAButton btn_chon_file;
        private GARRERIAButton btn_import;
        #endregion
        #region "component-level variable"

        /// <summary>
        /// Creation-date filter passed in by the caller and copied to the data object's Day_Create.
        /// </summary>
        DateTime mDate_create = DateTime.Today;
        /// <summary>
        /// Despite its name, this holds the date_start argument: it becomes Day_Start and the
        /// PARA_DAY_CREATE query parameter.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// Holds the date_end argument: it becomes Day_End, the PARA_DAY_START parameter, and the
        /// source of the year and month parameters.
        /// </summary>
        DateTime reportPeriodDate = DateTime.Today;
        // Tổ chức tìm kiếm
        public string mOrganization_ID = string.Empty;

        /// <summary>
        /// Transaction type from the caller; it decides the reason list, the Excel button, the
        /// book-check box and the argument passed to Select_Change.
        /// </summary>
        private string mSi_Tran_Type = string.Empty;
        private string mIns_Season_Type = string.Empty;
        private string mIns_Period_Id = string.Empty;
        /// <summary>
        /// Full path of the file accepted in the open dialog; an empty value makes the import
        /// button stop with a select-file message.
        /// </summary>
        public string mPathFile = string.Empty;
        /// <summary>
        /// Extension including the dot, taken from the last dot of the path, so a file named
        /// book.xlsx gives ".xlsx"; only that exact value leads to a sheet read.
        /// </summary>
        private string mExt = string.Empty;

        #endregion

        /// <summary>
        /// Places the extra buttons, the check box and the import group inside groupTop, which
        /// comes from the base form. Note the wiring: the Excel button runs btn_exit_Click (the
        /// print routine), the update button runs btn_ghi_ten_Click, and the import button runs
        /// btn_Load_Excel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_yes = new GARRERIAButton();
            this.btn_excel = new GARRERIAButton();
            this.che_sbh = new GARRERIACheckCom();
            this.btn_cap_nhat = new GARRERIAButton();
            this.groupBox4 = new GARRERIAGroupBox();
            this.valu_sheet = new GARRERIAComboCom();
            this.btn_chon_file = new GARRERIAButton();
            this.btn_import = new GARRERIAButton();

            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2, 2);
            this.groupGrid.Size = new System.Drawing.Size(822, 617);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(2, 2);
            this.groupBox.Size = new System.Drawing.Size(824, 617);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.split.Size = new System.Drawing.Size(824, 617);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.groupBox4);
            this.groupTop.Controls.Add(this.btn_cap_nhat);
            this.groupTop.Controls.Add(this.che_sbh);
            this.groupTop.Controls.Add(this.btn_excel);
            this.groupTop.Controls.Add(this.btn_yes);
            this.groupTop.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.groupTop.Size = new System.Drawing.Size(824, 88);
            // 
            // btn_yes
            // 
            this.btn_yes.HelpText = "";
            this.btn_yes.Location = new System.Drawing.Point(708, 40);
            this.btn_yes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btn_yes.Name = "btn_yes";
            this.btn_yes.Size = new System.Drawing.Size(109, 38);
            this.btn_yes.TabIndex = 55;
            this.btn_yes.Text = "Đồng ý";
            this.btn_yes.ToolTip = "Chấp nhận danh sách nhân viên đã chọn";
            this.btn_yes.Click += new System.EventHandler(this.btn_yes_Click);
            // 
            // btn_excel
            // 
            this.btn_excel.HelpText = "";
            this.btn_excel.Location = new System.Drawing.Point(593, 40);
            this.btn_excel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(109, 38);
            this.btn_excel.TabIndex = 56;
            this.btn_excel.Text = "Xuất Excel";
            this.btn_excel.ToolTip = "Xuất danh sách xuống excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // che_sbh
            // 
            this.che_sbh.BackColor = System.Drawing.Color.Transparent;
            this.che_sbh.HelpText = "";
            this.che_sbh.LabelLenght = 200;
            this.che_sbh.LabelText = "Kiểm tra số sổ BH";
            this.che_sbh.Location = new System.Drawing.Point(478, 8);
            this.che_sbh.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.che_sbh.Name = "che_sbh";
            this.che_sbh.Size = new System.Drawing.Size(224, 26);
            this.che_sbh.TabIndex = 54;
            this.che_sbh.Text = "Kiểm tra số sổ BH";
            this.che_sbh.CheckedChanged += new System.EventHandler(this.che_sbh_CheckedChanged);
            // 
            // btn_cap_nhat
            // 
            this.btn_cap_nhat.HelpText = "";
            this.btn_cap_nhat.Location = new System.Drawing.Point(478, 40);
            this.btn_cap_nhat.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btn_cap_nhat.Name = "btn_cap_nhat";
            this.btn_cap_nhat.Size = new System.Drawing.Size(109, 38);
            this.btn_cap_nhat.TabIndex = 59;
            this.btn_cap_nhat.Text = "Cập nhật S.Book";
            this.btn_cap_nhat.ToolTip = "Cập nhật số sổ bảo hiểm cho nhân viên được chọn";
            this.btn_cap_nhat.Click += new System.EventHandler(this.btn_ghi_ten_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.valu_sheet);
            this.groupBox4.Controls.Add(this.btn_chon_file);
            this.groupBox4.Controls.Add(this.btn_import);
            this.groupBox4.Location = new System.Drawing.Point(9, 3);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(460, 82);
            this.groupBox4.TabIndex = 58;
            this.groupBox4.Text = "Cập nhật sổ BH  ";
            // 
            // valu_sheet
            // 
            this.valu_sheet.BackColor = System.Drawing.Color.Transparent;
            this.valu_sheet.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.valu_sheet.HelpText = "";
            this.valu_sheet.IsChanged = true;
            this.valu_sheet.LabelText = "Nguồn dữ liệu";
            this.valu_sheet.Location = new System.Drawing.Point(9, 36);
            this.valu_sheet.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.valu_sheet.Name = "valu_sheet";
            this.valu_sheet.Size = new System.Drawing.Size(236, 26);
            this.valu_sheet.TabIndex = 60;
            this.valu_sheet.Text = "Nguồn dữ liệu";
            // 
            // btn_chon_file
            // 
            this.btn_chon_file.HelpText = "";
            this.btn_chon_file.Location = new System.Drawing.Point(251, 31);
            this.btn_chon_file.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btn_chon_file.Name = "btn_chon_file";
            this.btn_chon_file.Size = new System.Drawing.Size(77, 38);
            this.btn_chon_file.TabIndex = 57;
            this.btn_chon_file.Text = "Chọn File";
            this.btn_chon_file.ToolTip = "Chọn file xuất ra";
            this.btn_chon_file.Click += new System.EventHandler(this.btn_chon_file_Click);
            // 
            // btn_import
            // 
            this.btn_import.HelpText = "";
            this.btn_import.Location = new System.Drawing.Point(334, 31);
            this.btn_import.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(109, 38);
            this.btn_import.TabIndex = 15;
            this.btn_import.Text = "Nhập Data Excel";
            this.btn_import.ToolTip = "Import dữ liệu từ excel vào bảng chứng từ chi microsoft vào chứng từ chi";
            this.btn_import.Click += new System.EventHandler(this.btn_Load_Excel_Click);
            // 
            // FrmHrm_Si_Employee_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 617);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Name = "FrmHrm_Si_Employee_EditList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin biến động bảo hiểm xã hội";

            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only when called from
            // Dispose(true), then the base form releases its own resources.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Builds the controls only; no data object is created and no tree or grid is bound on this
        /// path.
        /// </summary>
        public FrmHrm_Si_Employee_EditList()
		{
			InitializeComponent();
		}

        /// <summary>
        /// The working constructor: the dates and codes are stored before anything else because
        /// LoadData, BindGrid and the visibility rules below all read these fields.
        /// </summary>
        public FrmHrm_Si_Employee_EditList(GARRERIAMain ftsmain, string si_Tran_Type, string ins_season_type, string ins_period_id, DateTime date_create, DateTime date_start, DateTime date_end)
                                        : base(ftsmain, false)
		{
			// Điều kiện lọc - Ngày tạo
            mDate_create = date_create;
			// Ngày TThực tế hưởng từ
            reportOptionTwo = date_start;
			// Ngày Thực tế hưởng đến
            reportPeriodDate = date_end;

            // These three codes are copied unchanged into the data object on every LoadData call
            // after the first.
            mSi_Tran_Type = si_Tran_Type;
            mIns_Season_Type = ins_season_type;
            mIns_Period_Id = ins_period_id;

			// Tree and grid are both keyed by DEPARTMENT_ID, and PARENT_ID gives the tree its
			// hierarchy; BindTreeList reads these fields, so they must be set before it runs.
			RelTreeListIdField = Si_Ins_Employee_V1.DEPARTMENT_ID;
			RelGridIdField = Si_Ins_Employee_V1.DEPARTMENT_ID;
			ParentRelGridIdField = Si_Ins_Employee_V1.PARENT_ID;

			InitializeComponent();

            // The tree is shown beside the grid; the department table it needs is read from the
            // data object's DataSet in BindTreeList.
            ShowTreeList = true;

            // Order matters: tree, data, grid columns, grid configuration (which attaches the
            // validator), saved layout, and only then tree settings and focus.
            BindTreeList();

            // On this first call mObjectFrm is null, so LoadData only creates the data object and
            // keeps the typed reference; it does not run the parameterised query branch.
            LoadData();

            // Column setup needs the POST, WORKPLACE, EMPLOYEE_STATUS and SALARY_COLUMN tables to
            // already exist in the data object's DataSet.
            BindGrid();

            ConfigGrid();

			// Base layout loading; LayoutGrid and LoadLayout overrides in this class adjust
			// editing, filters and toolbar after the base work.
			base.LoadLayout();

			ConfigTreeList();

			// Focuses the first root department, so the department tree needs at least one node
			// here or the index fails.
			treeList.SetFocusedNode(treeList.Nodes[0]);

            // The Excel button (which opens the print form) is shown only for the INCREASE
            // transaction type.
            if (si_Tran_Type == Si_Tran_Type.INCREASE)
                btn_excel.Visible = true;
            else btn_excel.Visible = false;

            // The book-number check box is offered only for adjustment increases and adjustment
            // reductions, the two cases where Select_Change is triggered from it.
            if (si_Tran_Type == Si_Tran_Type.ADJ_INCREASE || si_Tran_Type == Si_Tran_Type.ADJ_REDUCTION)
                che_sbh.Visible = true;
            else che_sbh.Visible = false;

            // Runs the configured form calculations over the loaded table while a wait dialog is
            // shown; the dialog is hidden right after the call returns.
            string err = string.Empty;
            GARRERIAMain.WaitDialogShow("", "", 300, 60);
            bool kq_C = DataObject.CheckSysFormCalculation(DataObject.DataTable, ref err, true, true);
            GARRERIAMain.WaitDialogHide();

            // Marks every row Unchanged so the values written by the calculation are not treated
            // as user edits waiting to be saved.
            DataObject.AcceptChanges();
        }
        #endregion

        #region Load form

        /// <summary>
        /// Two-phase loader: the first call creates the data object; later calls push the form's
        /// dates, type and period into it and run its query, with any failure shown together with
        /// the object's error text.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Only true before the data object exists, which is the case on the constructor's
                // call.
                if (mObjectFrm == null)
                {
                    // Tạo form xử lý
                    DataObject = new Si_Ins_Employee_V1(GARRERIAMain, true);
                    // Same instance as DataObject, cast once so later code can use the
                    // insurance-specific members.
                    mObjectFrm = (Si_Ins_Employee_V1)this.DataObject;
                }
                else
                {
                    // Thêm mới - Default một số thông tin
                    if (mObjectFrm.FormName == string.Empty)
                    {
                        // Tên form
                        mObjectFrm.FormName = this.Name;
                        // Tham số SP chọn nhân viên
                        mObjectFrm.ParaSQL = new Hashtable();
                        // Tham số - Thực tế hưởng từ
                        mObjectFrm.ParaSQL.Add(Si_Ins_Employee_V1.PARA_DAY_CREATE, "'" + reportOptionTwo.ToString(GARRERIA.ShareBusiness.Common.Functions.SQLDateFormat) + "'");
                        // Tham số - Thực tế hưởng đến
                        mObjectFrm.ParaSQL.Add(Si_Ins_Employee_V1.PARA_DAY_START, "'" + reportPeriodDate.ToString(GARRERIA.ShareBusiness.Common.Functions.SQLDateFormat) + "'");
                        // Tham số - Năm của ngày thực tế hưởng đến
                        mObjectFrm.ParaSQL.Add(Si_Ins_Employee_V1.PARA_DAY_END, "'" + reportPeriodDate.ToString("yyyy") + "'");
                        // Tham số - Tháng của ngày thực tế hưởng đến
                        mObjectFrm.ParaSQL.Add(Si_Ins_Employee_V1.PARA_DAY_DECIDED, "'" + reportPeriodDate.ToString("MM") + "'");

                    }
                    // These values are reassigned on every later call, so the query always uses
                    // the form's current fields.
                    mObjectFrm.Si_tran_type = mSi_Tran_Type;
                    mObjectFrm.Day_Create = mDate_create;
                    mObjectFrm.Day_Start = reportOptionTwo;
                    mObjectFrm.Day_End = reportPeriodDate;
                    mObjectFrm.Ins_Season_Type = mIns_Season_Type;
                    mObjectFrm.Ins_Period_Id = mIns_Period_Id;

                    // The import flag travels with the other filters so the object's LoadData can
                    // read it.
                    mObjectFrm.Is_import = mIs_import;
                    // Thực hiện truy vấn
                    mObjectFrm.LoadData();
                }
            }
            catch (Exception ex)
            {
                // Shows the data object's error text, a separator and the full exception text.
                GARRERIAMessageBox.ShowErrorMessage(mObjectFrm.error + RS.MSG_DOT + ex.ToString());
            }
        }

		/// <summary>
		/// Makes the grid editable as a whole; LayoutGrid then limits editing to a fixed list of
		/// columns. After the toolbar lines run, New and Delete are visible and Edit is hidden.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);

            // Editing is enabled view-wide here; per-column AllowEdit set in LayoutGrid decides
            // which cells can really change.
            grid.ViewGrid.OptionsBehavior.Editable = true;

            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            // Nhập mới
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            // Tìm kiếm
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

        }

        /// <summary>
        /// Thiết lập dữ liệu cho Treelist
        /// </summary>
        public override void BindTreeList()
        {
            // Xây dựng cấu trúc cho treelist - Chỉ hiển thị trên layout
            try
            {
                // Builds the tree from the DEPARTMENT table of the same DataSet, using
                // DEPARTMENT_ID as node id and PARENT_ID as parent link; any exception in this
                // block is caught and dropped without a message.
                treeList.CreateTreeList(DataObject.DataSet.Tables[Si_Ins_Employee_V1.DEPARTMENT], RelTreeListIdField, ParentRelGridIdField);
                // Ghi lại cột dữ liệu của treelist
                treeList.SetTextColumn(DataObject.GetFieldInfo(RelTreeListIdField), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo(ParentRelGridIdField), false);
                // Registers the department code column with true, unlike the id and parent columns
                // registered with false.
                treeList.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DEPARTMENT_CODE), true);
                // Hiển thị cấu trúc treelist
                treeList.BindData();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Thiết lập dữ liệu cho Grid
        /// </summary>
        public void BindGrid()
        {
            // Declares every grid column from the data object's field info and then binds; an
            // exception anywhere in the list skips the remaining declarations and the final
            // BindData, and shows the exception text.
            try
            {
                 // Xây dựng cấu trúc cho Grid
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.EMPLOYEE_ID), false, true); //"ID NV"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.EMPLOYEE_CODE), false, true); //"Mã NV"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.EMPLOYEE_NAME), false, true); //"Họ tên"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.EMPLOYEE_LAST_NAME), false, true); //"Họ"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.EMPLOYEE_FIRST_NAME), false, true); //"Tên"
                // Header check box over IS_SELECTED; the print, book-update and import code all
                // treat a value of 1 in this column as ticked.
                grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.IS_SELECTED)); //"Chọn"
                // Sex values come from a shared list rather than from a table in this DataSet.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SEX), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain)); //Giới tính

                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.ID_CARD), false, true); //"Số CMT"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.ID_ISSUES_PLACE), false, true); //"Nơi cấp"

                // Reason choices follow the transaction type: INCREASE gets the increase list,
                // REDUCTION the reduction list, and any other type the adjustment list.
                if (mSi_Tran_Type== Si_Tran_Type.INCREASE)
                    grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.REASON_TYPE), Si_Reason_Type.GetReasonTypeList_Increase(GARRERIAMain)); // Danh sách lý do phát sinh ký hiệu BH
                else if (mSi_Tran_Type == Si_Tran_Type.REDUCTION)
                    grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.REASON_TYPE), Si_Reason_Type.GetReasonTypeList_Reduction(GARRERIAMain)); // Danh sách lý do phát sinh ký hiệu BH
                else grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.REASON_TYPE), Si_Reason_Type.GetReasonTypeList_Adjustment(GARRERIAMain)); // Danh sách lý do phát sinh ký hiệu BH

                // These two lists do not depend on the transaction type, so the grid can always
                // show every type and every reason by name.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SI_TRAN_TYPE), Si_Tran_Type.GetAllTranTypeList(GARRERIAMain)); // Danh sách loại phát sinh
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.ALL_REASON), Si_Reason_Type.GetReasonTypeList_All_Reason(GARRERIAMain)); // Danh sách tất cả lý do
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SI_TYPE_OTHER), false, true);
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SI_BOOK_DATE), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày thực tế" 

                // Combo columns store the ID and display only the name, looked up in a table of
                // the same DataSet; the three post columns further down reuse the same POST table.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.POST_ID), DataObject.DataSet.Tables[Si_Ins_Employee_V1.POST], "POST_NAME", "POST_ID", ComboComType.NameOnly, false); //"Chức vụ"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DEPARTMENT_ID), false, true); //"Bộ phận ID"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DEPARTMENT_CODE), false, true); //"Mã bộ phận"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.PARENT_ID), false, true); //"Bộ phận cha"
                // Workplace names come from the WORKPLACE table in the DataSet; the plain
                // WORKPLACE_NAME text column is registered next to it.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.WORKPLACE_ID), DataObject.DataSet.Tables[Si_Ins_Employee_V1.WORKPLACE], "WORKPLACE_NAME", "WORKPLACE_ID", ComboComType.NameOnly, false); //"Nơi làm việc"
                grid.SetTextColumn(DataObject.GetFieldInfo("WORKPLACE_NAME"), false, true); //"Tên nơi làm việc"
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.ADJUST_POST_ID), DataObject.DataSet.Tables[Si_Ins_Employee_V1.POST], "POST_NAME", "POST_ID", ComboComType.NameOnly, false); //"Chức vụ"
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.FROM_POST_ID), DataObject.DataSet.Tables[Si_Ins_Employee_V1.POST], "POST_NAME", "POST_ID", ComboComType.NameOnly, false); //"Từ CV"
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.TO_POST_ID), DataObject.DataSet.Tables[Si_Ins_Employee_V1.POST], "POST_NAME", "POST_ID", ComboComType.NameOnly, false); //"Đến CV"

                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.TRIAL_FROM_DATE), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE);  // Từ ngày thử việc
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.TRIAL_TO_DATE), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE);  // Đến ngày thử việc
                // The trial percentage keeps two decimals; the other number columns in this method
                // use zero.
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.TRIAL_PERCENTAGE), 2); //"% Thử việc"
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.OFF_DATE), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày NV nghỉ"
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DATE_ADJUST), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE);  // Ngày điều chỉnh
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.EVENT_DATE), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE);
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.ID_ISSUES_DATE), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày cấp"

                // These three fields are shown as check boxes.
                grid.SetCheckColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.BHXH_PAYMENT_LEVEL));
                grid.SetCheckColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.BHTN_PAYMENT_LEVEL));
                grid.SetCheckColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.NOTIFY_DECIDED_SI));

                // Book number, card number and card start date are the fields the Excel import
                // fills and the book-update button writes back.
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SI_BOOK_ID), false, true); // Sổ BHXH
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.HI_CARD_NO), false, true); // Thẻ y tế
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.HI_CARD_FROM_DATE), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); // Thẻ y tế từ ngày

                // Status is shown by name; LayoutGrid later filters this column to the default
                // status.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.EMPLOYEE_STATUS_ID), DataObject.DataSet.Tables[Si_Ins_Employee_V1.EMPLOYEE_STATUS], "EMPLOYEE_STATUS_NAME", "EMPLOYEE_STATUS_ID", ComboComType.NameOnly, false); //"Trạng thái"
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.BIRTH_DAY), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày sinh"

                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.Reason_name), false, true); //"Lý do phát sinh ký hiệu"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.Address), false, true); //"Địa chỉ"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.CSKCB_CODE), false, true); //"Nơi khám chữa bệnh"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.STAFFING_LEVEL), false, true); //"Ngạch bậc"

                // Salary and time figures are shown with no decimals.
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.TIME_WORK_OFF_INSURANCE), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SALARY_BHXH), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.TIME_WORK_OFF_ACC), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SALARY_BHYT), 0);
                // Các cột số được khai báo động
                foreach (DataRow dr in DataObject.DataSet.Tables[Si_Ins_Employee_V1.SALARY_COLUMN].Rows)
                {
                    // Adds one number column per row of the SALARY_COLUMN table, using that row's
                    // COLUMN_NAME as the field name, so the set of salary columns depends on data
                    // loaded with the object.
                    grid.SetNumberColumn(DataObject.GetFieldInfo(dr[Si_Ins_Employee_V1.COLUMN_NAME].ToString()), 0);
                }
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.TIME_WORK_OFF_UNEMP), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SALARY_BHTN), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SALARY_TOTAL), 0);

                // Creation and period dates are shown with the shared date format and input mask.
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DAY_CREATE), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày tạo"
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DAY_START), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày bắt đầu thực tế hưởng"
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DAY_END), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày kết thúc thực tế hưởng "
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DAY_FROM_91), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày bắt đầu thực tế hưởng"
                grid.SetDateColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.DAY_TO_91), GARRERIA.ShareBusiness.SY.SysFormatField.DATE_FORMAT, GARRERIA.ShareBusiness.SY.SysFormatField.MASK_DATE); //"Ngày kết thúc thực tế hưởng "

                // The insurance amount columns and their total are shown with no decimals.
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.SI_AMOUNT), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.HI_AMOUNT), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.UI_AMOUNT), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.ACC_AMOUNT), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.TOTAL_AMOUNT), 0);

                // Residence text columns are the last ones declared before the grid is bound.
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.RESIDENCE_PROVINCE_NAME), false, true); //"Tỉnh/TP"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.RESIDENCE_DISTRICT_NAME), false, true); //"Quận/Huyện"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.RESIDENCE_VILLAGE_NAME), false, true); //"Phường/Xã"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.RESIDENCE_HAMLET_NAME), false, true); //"Xóm"
                grid.SetTextColumn(DataObject.GetFieldInfo(Si_Ins_Employee_V1.RESIDENCE_ADDRESS), false, true); //"Địa chỉ"
                // Bắt buộc phải có
                grid.BindData();
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, is shown to the user.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Thiết lập điều kiện cho các column
        /// </summary>
        /// <param name="e"></param>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            // Turns on word wrap for every real column header; the 40-pixel header height set in
            // LayoutGrid leaves room for the wrapped text, and any drawing error is ignored.
            try
            {
                // The column is null when the empty header area is drawn, which is skipped.
                if (e.Column != null)
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            }
            catch { }
        }

        /// <summary>
        /// Kiểm tra dữ liệu khi sửa trên lưới
        /// </summary>
        private void grid_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Handler attached to the view's ValidatingEditor in ConfigGrid; it passes the edited
            // value to the base GridColumnValidating.
            try
            {
                // The sender is cast to GridView, which holds because the handler is attached only
                // to grid.ViewGrid.
                GridColumnValidating((GridView)sender, e);
            }
            catch (GARRERIAException ex)
            {
                // Application exceptions and all other exceptions both go to the shared exception
                // manager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {   
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Thiết lập giao diện cho Grid
        /// </summary>
        protected new void ConfigGrid()
        {
            // Thiết lập giao diện
            base.ConfigGrid();

            // Chạy thông qua lưới
            grid.ViewGrid.ValidatingEditor += grid_ValidatingEditor;

        }

        /// <summary>
        /// Applies the base layout, then shows the auto-filter row, raises the header height,
        /// limits editing to a fixed column list and pre-filters by the default employee status.
        /// </summary>
        protected override void LayoutGrid()
        {
            // Runs first so the settings below are not overwritten by the base layout.
            base.LayoutGrid();
            // Hiển thị dòng lọc dữ liệu
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // Chiều cao dòng tiêu đề cột
            grid.ViewGrid.ColumnPanelRowHeight = 40;

            // True - Sửa được
            // False - Không sửa được

            string lstEmployeeCanEdit = Si_Ins_Employee_V1.IS_SELECTED + AppConfig.DELIMITER_COMMA +
                                    Si_Ins_Employee_V1.REASON_TYPE + AppConfig.DELIMITER_COMMA +
                                    Si_Ins_Employee_V1.POST_ID + AppConfig.DELIMITER_COMMA +
                                    Si_Ins_Employee_V1.ADJUST_POST_ID + AppConfig.DELIMITER_COMMA +
                                    Si_Ins_Employee_V1.FROM_POST_ID + AppConfig.DELIMITER_COMMA +
                                    Si_Ins_Employee_V1.TO_POST_ID + AppConfig.DELIMITER_COMMA +
                                    Si_Ins_Employee_V1.SALARY_BHXH + AppConfig.DELIMITER_COMMA +
                                    Si_Ins_Employee_V1.SALARY_BHYT + AppConfig.DELIMITER_COMMA + 
                                    Si_Ins_Employee_V1.SALARY_BHTN;

            // A column stays editable only if its field name is in the comma list: the tick, the
            // reason, the four post columns and the three insurance salaries. Every other column,
            // SI_BOOK_ID and the health-card fields included, becomes read-only, so those values
            // change in the grid only through the Excel import.
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                // Chỉ được phép chỉnh sửa các cột có trong danh sách
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.FieldName, lstEmployeeCanEdit))
                {
                    // Set to false explicitly, because LoadLayout made the whole view editable.
                    column.OptionsColumn.AllowEdit = false;
                }
                else
                {
                    // Chỉnh sửa
                    column.OptionsColumn.AllowEdit = true;

                }
            }

            // Default status read from the HR default settings; it feeds the auto filter below.
            string reasonTypeDefault = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            // Builds an auto-filter expression that shows only rows whose status equals the
            // default, written as a quoted string, so a default of X yields the criterion
            // [EMPLOYEE_STATUS_ID] = 'X'. The column must exist in the view or the indexer lookup
            // fails.
            grid.ViewGrid.Columns[Si_Ins_Employee_V1.EMPLOYEE_STATUS_ID].FilterInfo
                = new ColumnFilterInfo(ColumnFilterType.AutoFilter, "", "[" + Si_Ins_Employee_V1.EMPLOYEE_STATUS_ID + "] = '" + reasonTypeDefault + "'");

            // Recalculates the view's summaries after the filter is applied.
            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Không có form danh mục liên kết
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            // No linked dictionary form exists for any table in this grid.
            return null;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing follows the base behaviour with nothing extra.
            base.OnClosing(e);
        }

        #endregion

        #region Nhập khẩu dữ liệu & Xuất file excel


        /// <summary>
        /// Đồng ý đồng bộ dữ liệu
        /// </summary>
        private void btn_yes_Click(object sender, EventArgs e)
        {
            //  Đưa data table xử lý sang data table chính
            if (DataObject.DataTable.Rows.Count > 0)
                tblEmployee = DataObject.DataTable;

            // Trả kết quả về
            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// In báo cáo bảo hiểm cho các nhân viên được chọn
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Prints the insurance report for ticked rows: it builds a quoted list of their
            // employee IDs and passes one ID or a list to the print form in different argument
            // positions.
            bool mHas_select = false;
            int mCount_select = 0;
            string mEmployeeId = string.Empty;
            // Rows in the Deleted state are skipped, since reading field values of a deleted row
            // through the default version throws.
            foreach (DataRow dr in DataObject.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Các bản ghi được xử lý
                    if (Convert.ToInt16(dr[Si_Ins_Employee_V1.IS_SELECTED]) == 1)
                    {
                        mHas_select = true;
                        mCount_select = mCount_select + 1;

                        // Each ID is wrapped in single quotes with inner quotes doubled and
                        // followed by a comma; ticked IDs A and B'C give 'A','B''C', before the
                        // trailing comma is removed below.
                        mEmployeeId = mEmployeeId + "'" + dr[Si_Ins_Employee_V1.EMPLOYEE_ID].ToString().Replace("'", "''") + "',";
                    }
                }
            }

            // Không có bản ghi nào được chọn
            if (mHas_select == false)
            {
                // Nothing ticked: an error message is shown and no print form opens.
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GeneralMsg.NOT_RECORD_SELECTED));
                return;
            }

            // Chỉ một nhân viên được chọn
            if (mEmployeeId != null)
                if (mEmployeeId != string.Empty && mCount_select == 1)
                {
                    // Drops the trailing comma, so a single ticked ID A becomes 'A', which goes in
                    // the third argument with the fourth left empty.
                    mEmployeeId = mEmployeeId.Substring(0, mEmployeeId.Length - 1);
                    FrmRpt_SI_Print frm_co_hoc = new FrmRpt_SI_Print(GARRERIAMain, RpDefault.HRM_RP_SI_PRINT, mEmployeeId, string.Empty);
                    frm_co_hoc.ShowDialog();
                    // Return so the many-employee branch below does not also open a second print
                    // form.
                    return;
                }

            // Nhiều nhân viên được chọn
            if (mEmployeeId != null)
                if (mEmployeeId != string.Empty)
                {
                    // Two or more ticked rows: the comma list goes in the fourth argument and the
                    // third is left empty.
                    mEmployeeId = mEmployeeId.Substring(0, mEmployeeId.Length - 1);
                    FrmRpt_SI_Print frm_co_hoc = new FrmRpt_SI_Print(GARRERIAMain, RpDefault.HRM_RP_SI_PRINT, string.Empty, mEmployeeId);
                    frm_co_hoc.ShowDialog();
                }
        }

        /// <summary>
        /// Sự kiện thay đổi kiểm tra số sổ BH - Cập nhật lại nhãn và tính toán lại trên grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void che_sbh_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the label from localized resources (key is the control name plus _Checked or
            // _UnChecked, with a default text), then lets the data object recalculate the grid
            // with flag 1 when checked and 0 when unchecked.
            if (che_sbh.CheckBox.Checked)
            {
                che_sbh.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(che_sbh.Name + "_Checked", SiMessageDefault.CHECK_SI_NUMBER);
                // Xử lý tính toán lại tham số trên grid
                mObjectFrm.Select_Change(mSi_Tran_Type, 1);
            }
            else
            {
                che_sbh.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(che_sbh.Name + "_UnChecked", SiMessageDefault.NOT_CHECK_SI_NUMBER);
                // Xử lý tính toán lại tham số trên grid
                mObjectFrm.Select_Change(mSi_Tran_Type, 0);
            }
        }

        // Cập nhật lại số sổ bảo hiểm, số thẻ y tế cho nhân viên được chọn
        private void btn_ghi_ten_Click(object sender, EventArgs e)
        {
            // Writes the book number, health-card number and card start date of each ticked row
            // back to the employee record, then reports how many rows were written.
            try
            {
                bool mHas_select = false;
                int mCountSelected = 0;
                string mEmployeeId = string.Empty;
                string mSiBookId = string.Empty;
                string mHiCardNo = string.Empty;
                DateTime mHiCardFromDate = DateTime.Today;
                // Duyệt qua datatable
                foreach (DataRow dr in DataObject.DataTable.Rows)
                {
                    // Deleted rows are skipped because their field values cannot be read.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Xử lý dòng được chọn
                        if (Convert.ToInt16(dr[Si_Ins_Employee_V1.IS_SELECTED]) == 1)
                        {
                            mHas_select = true;
                            mEmployeeId = dr[Si_Ins_Employee_V1.EMPLOYEE_ID].ToString();
                            mSiBookId = dr[Si_Ins_Employee_V1.SI_BOOK_ID].ToString();
                            mHiCardNo = dr[Si_Ins_Employee_V1.HI_CARD_NO].ToString();
                            // A DBNull card start date makes this conversion throw; the outer
                            // catch then shows the message, and rows already written before it
                            // remain written.
                            mHiCardFromDate = Convert.ToDateTime(dr[Si_Ins_Employee_V1.HI_CARD_FROM_DATE]);
                            // A row is written only when both the employee ID and the book number
                            // are non-empty; a ticked row with an empty book number is passed over
                            // without a message.
                            if (mEmployeeId != string.Empty)
                            {
                                // Có số sổ bảo hiểm
                                if (mSiBookId != string.Empty)
                                {
                                    // Ghi lại số sổ bảo hiểm
                                    Hr_Employee_Info_View.Update_SI_Book_No(GARRERIAMain, mEmployeeId, mSiBookId, mHiCardNo, mHiCardFromDate);
                                    // Cập nhật số hồ sơ
                                    mCountSelected = mCountSelected + 1;
                                }
                            }
                        }
                    }
                }

                // With no ticked row an error is shown; otherwise the processed-count message
                // appears even when the count is 0.
                if (!mHas_select)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GeneralMsg.NOT_RECORD_SELECTED));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(SiMessageDefault.MSG_RECORD_PROCESSED + mCountSelected.ToString()));
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown here, not the stack.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Chọn file excel đẻ import dữ liệu
        /// </summary>
        private void btn_chon_file_Click(object sender, EventArgs e)
        {
            // Creates a fresh open dialog for Excel files with a localized title; all the work
            // happens in the FileOk handler, so the returned DialogResult is not used.
            try
            {
                OpenFileDialog = new OpenFileDialog();
                OpenFileDialog.Filter = "Excel Files (*.xlsx;*.xls)|*.xlsx;*.xls|All files (*.*)|*.*";
                OpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(OpenFileDialog_FileOk);
                OpenFileDialog.Title = GARRERIAMain.ResourceManager.GetLocalizedText("FrmImportExcel_Title", HrmMessageDefault.MSG_IMPORT_TITLE);

                DialogResult dl = OpenFileDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        void OpenFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs Files)
        {
            try
            {
                // FileOk fires when the user confirms a file; the code checks again that the path
                // exists before using it.
                if (System.IO.File.Exists(OpenFileDialog.FileName))
                {
                    mPathFile = OpenFileDialog.FileName;

                    // Tìm kiếm từ sau ký tự
                    int intextension = OpenFileDialog.FileName.LastIndexOf('.');
                    // The extension runs from the last dot to the end, dot included: for book.xlsx
                    // the dot is at index 4 and the result is ".xlsx". A path with no dot gives
                    // index -1, the Substring throws, and the exception manager handles it.
                    mExt = OpenFileDialog.FileName.Substring(intextension, OpenFileDialog.FileName.Length - intextension);
                    DataTable mTable = new DataTable();


                    if (mExt == ".xlsx")
                    {
                        // Reads the sheet names of a workbook in .xlsx format into a table; for
                        // any other extension the table stays empty and no sheet name is read.
                        mTable = GARRERIA.ShareBusiness.Common.ImportBase.GetExcelSheetNames2007(mPathFile);
                    }

                    mTable.TableName = "mSheetListTable";
                    // Fills the sheet combo from the Sheetname column, used as both shown text and
                    // value.
                    valu_sheet.Set(GARRERIAMain, mTable, "Sheetname", "Sheetname", ComboComType.NameOnly, false);
                    // Preselects the first sheet; the import reads this index to pick the sheet.
                    valu_sheet.ComboBox.ItemIndex = 0;

                    sheetindex = 0;
                }
                else
                {
                    // Shown when the chosen path no longer exists; the stored path and extension
                    // stay as they were.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GeneralMsg.FILE_EXISTED));

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region "nhap khau 2" / and more

        /// <summary>
        /// Opens the generic Excel import form for this data object after a security check for the
        /// import function; if the check throws, the form is never shown and the exception goes to
        /// the exception manager.
        /// </summary>
        protected override void ImportExcel()
        {
            try
            {
                // Kiểm tra quyền
                GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_IMPORT_SYSTEM, DataAction.ExecuteAction, string.Empty);
                // Khởi tạo form nạp Excel
                FrmImportExcel frm = new FrmImportExcel(GARRERIAMain, this.DataObject, null, this.DataObject.ExcludedFieldList, this.Name);
                // Hiển thị form hiện thời
                DialogResult dl = frm.ShowDialog();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Nạp dữ liệu sổ BH từ file excel
        /// </summary>
        private void btn_Load_Excel_Click(object sender, EventArgs e)
        {
            // The wait form is created before the try so that each exit path below can hide and
            // dispose it.
            WaitDialogForm m_loadding_excel= new WaitDialogForm(RS.LOADING_DATA, GARRERIAMain.ResourceManager.GetLocalizedText("FrmImportExcel_WaitMessage", HrmMessageDefault.MSG_IMPORT_WAIT_READ), new Size(200, 17));
            
            try
            {
                // No file chosen yet: the wait form is closed, the cursor is reset and a
                // select-file message is shown.
                if (mPathFile.Length == 0) { m_loadding_excel.Hide(); m_loadding_excel.Dispose(); this.Cursor = Cursors.Default; GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmMessageDefault.MSG_IMPORT_FILE_SELECT)); return; }

                // Reads the selected sheet only when the combo has a selection; with no selection
                // tblExcelColumn keeps its value from the previous import.
                if (valu_sheet.ComboBox.ItemIndex >= 0)
                {
                    DataTable dtt = new DataTable();
                    if (mExt == ".xlsx")
                    {
                        // Only an .xlsx path is read; for other extensions dtt stays an empty
                        // table, which later fails the row-count check.
                        dtt = GARRERIA.ShareBusiness.Common.ImportBase.GetSheetData2007(mPathFile, valu_sheet.ComboBox.ItemIndex);
                    }
                    // The sheet table replaces any earlier one, so the checks below always see the
                    // last sheet read.
                    tblExcelColumn = dtt;
                    tblExcelColumn.TableName = dtt.TableName;
                }

                // The sheet must have rows and an EMPLOYEE_ID column; anything else falls through
                // to the final error message.
                if (tblExcelColumn != null)
                {
                    if (tblExcelColumn.Rows.Count > 0)
                    {
                        if (tblExcelColumn.Columns.Contains(Si_Ins_Employee_V1.EMPLOYEE_ID))
                        {
                            try
                            {
                                // Tên file không có phần mở rộng
                                int intInstance = mPathFile.LastIndexOf('\\');
                                // Strips folder and extension for the wait caption: for
                                // D:\a\book.xlsx (length 14, last backslash at 4, extension length
                                // 5) it takes 4 characters from index 5, giving "book".
                                string fileName = mPathFile.Substring(intInstance + 1, mPathFile.Length - mExt.Length - intInstance - 1);
                                m_loadding_excel.SetCaption(fileName);

                                try
                                {
                                    DataTable dtbObject = DataObject.DataTable;
                                    // Makes EMPLOYEE_ID the primary key so Rows.Find can look up
                                    // rows; if the column holds duplicate or null values, setting
                                    // the key throws and the inner catch reports it.
                                    dtbObject.PrimaryKey = new DataColumn[] { DataObject.DataTable.Columns[Si_Ins_Employee_V1.EMPLOYEE_ID] };
                                    int count = 0;
                                    // Sửa dữ liệu
                                    foreach (DataRow dr in tblExcelColumn.Rows)
                                    {
                                        // Looks up each sheet row by its EMPLOYEE_ID as a string;
                                        // sheet rows with no matching grid row are skipped and not
                                        // counted.
                                        DataRow drFind = DataObject.DataTable.Rows.Find(dr[Si_Ins_Employee_V1.EMPLOYEE_ID].ToString());
                                        if (drFind != null)
                                        {
                                            // Ticks the matched row, so the book-update button and
                                            // the print routine will include it.
                                            drFind[Si_Ins_Employee_V1.IS_SELECTED] = 1;
                                            // Số sổ bảo hiểm
                                            if (tblExcelColumn.Columns.Contains(Si_Ins_Employee_V1.SI_BOOK_ID))
                                            {
                                                // Each field is copied only when the sheet has that
                                                // column, so a sheet with just EMPLOYEE_ID and
                                                // SI_BOOK_ID changes book numbers and leaves card
                                                // fields untouched.
                                                drFind[Si_Ins_Employee_V1.SI_BOOK_ID] = dr[Si_Ins_Employee_V1.SI_BOOK_ID];
                                            }
                                            // Thẻ y tế từ ngày
                                            if (tblExcelColumn.Columns.Contains(Si_Ins_Employee_V1.HI_CARD_FROM_DATE))
                                            {
                                                drFind[Si_Ins_Employee_V1.HI_CARD_FROM_DATE] = dr[Si_Ins_Employee_V1.HI_CARD_FROM_DATE];
                                            }
                                            // Số thẻ y tế
                                            if (tblExcelColumn.Columns.Contains(Si_Ins_Employee_V1.HI_CARD_NO))
                                            {
                                                drFind[Si_Ins_Employee_V1.HI_CARD_NO] = dr[Si_Ins_Employee_V1.HI_CARD_NO];
                                            }

                                            // Ends any pending edit on the row so the new values
                                            // are committed to it.
                                            drFind.EndEdit();
                                            count = count + 1;
                                        }
                                    }

                                    m_loadding_excel.Hide(); m_loadding_excel.Dispose();
                                    this.Cursor = Cursors.Default;
                                    // The message reports the number of grid rows matched and
                                    // updated, not the number of sheet rows read.
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GeneralMsg.MSG_RECORD_TOTAL_READED) + " : " + count.ToString() + ShareMsg.MSG_IMPORTED);
                                }
                                catch (System.Exception ex)
                                {
                                    m_loadding_excel.Hide(); m_loadding_excel.Dispose();
                                    this.Cursor = Cursors.Default;
                                    // A failure while matching rows is shown as an info message
                                    // built from a localized text, the file name and the exception
                                    // text.
                                    string[] ss = { GARRERIAMain.MsgManager.Localize(HrmMessageDefault.MSG_EMPLOYEE_CODE_NOT_IN_LIST), " : ", fileName, "\r\n", ex.ToString() };
                                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(ss));
                                }
                                // Return so the generic error at the end of the method is not
                                // shown after a handled import.
                                return;
                            }
                            catch (System.Exception ex)
                            {
                                // Catches failures in the outer block, such as building the file
                                // name, and shows the full exception.
                                m_loadding_excel.Hide(); m_loadding_excel.Dispose();
                                this.Cursor = Cursors.Default;
                                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                return;
                            }
                        }
                    }
                }
                // Reached when the sheet is missing, empty or lacks EMPLOYEE_ID; the wait form is
                // closed and a generic error is shown.
                m_loadding_excel.Hide(); m_loadding_excel.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GeneralMsg.SELECT_SYNCRONIZE) + "FrmImportExcel_File_Not_MIS");
            }
            catch (Exception ex)
            {
                // Last-resort handler: resets the cursor and shows the full exception text.
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
    }
}
