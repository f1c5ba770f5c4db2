/*
 * Shows ration-out records for a date range in an editable grid and reloads them when the user
 * picks a period or presses the refresh button. The main constructor sets both date pickers to
 * today, fills the report-period combo, and configures and lays out the grid. When a period is
 * chosen in the combo, its start and end dates are copied into the pickers. LoadData creates the
 * business object on its first call; after that, LoadData and the refresh path both pass the
 * picker dates to that object and reload it. Grid column types, editability and view options come
 * from integer flags that are on when nonzero.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using Resources;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmDm_Ration_Out_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Set by LoadData to the same instance as DataObject; BackgroundLoadData uses it without a
        /// null check, so LoadData must have run before a refresh.
        /// </summary>
        GARRERIA.HRMBusiness.TimeKeeping.Dm_Ration_Out _businessDm_Ration_Out;
        private IContainer components;
        GARRERIAButton cmdRefreshData;
        GARRERIADateCom txtStart_day;
        GARRERIADateCom txtEnd_day;
        GARRERIASingleComboCom cboReportPeriod;
        string _TableNameField = string.Empty;
        /// <summary>
        /// Holds the start of the current range; both the combo handler and the refresh button
        /// update it.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// Holds the end of the current range, kept together with reportOptionTwo.
        /// </summary>
        DateTime reportPeriodDate = DateTime.Today;

        public FrmDm_Ration_Out_EditList()
        {
            // Only builds the controls; nothing is loaded and the grid is not configured.
            InitializeComponent();
        }
        public FrmDm_Ration_Out_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            _TableNameField=string.Empty;
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            InitializeComponent();
            // Both pickers show today until a report period is chosen.
            txtStart_day.DateTime.EditValue = reportOptionTwo;
            txtEnd_day.DateTime.EditValue = reportPeriodDate;
            this.LoadReportPeriod(reportOptionTwo, reportPeriodDate); 
            // The grid footer is shown only when the configured flag is nonzero.
            base.ShowTextFooter = IntConstants.ReadInt(221124) != 0;
            base.ConfigGrid();
         
            base.LoadLayout();            
        }
        /// <summary>
        /// Hàm load chi tiết từ database
        /// </summary>
        public override void LoadData()
        {
            // On the first call, only the business object is created and the date filter is not
            // applied. On later calls, the picker dates are pushed in first; Convert.ToDateTime
            // turns a null EditValue into DateTime.MinValue.
            if (_businessDm_Ration_Out == null)
            {
                DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Dm_Ration_Out(GARRERIAMain);
                _businessDm_Ration_Out = (GARRERIA.HRMBusiness.TimeKeeping.Dm_Ration_Out)DataObject;
                
            }
            else
            {
                _businessDm_Ration_Out.Start_day = Convert.ToDateTime(txtStart_day.DateTime.EditValue);
                _businessDm_Ration_Out.End_day = Convert.ToDateTime(txtEnd_day.DateTime.EditValue);
                _businessDm_Ration_Out.LoadData();
            }
        }
        /// <summary>
        /// Hàm load dữ liệu từ DataObject vào lưới để hiển thị
        /// </summary>
        public override void BindGrid()
        {
            // The grid is built from the business object's DataSet first; each call below then
            // sets the editor and flags for one column by field name.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

          
                grid.SetTextColumn(DataObject.GetFieldInfo("RATION_OUT_REG_TYPE"), IntConstants.ReadInt(220832) != 0, IntConstants.ReadInt(220836) != 0);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"));
                grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), IntConstants.ReadInt(220840) != 0, IntConstants.ReadInt(220844) != 0);
                // Dates are shown day first, for example 05/03/2024 for 5 March.
                grid.SetDateColumn(DataObject.GetFieldInfo("RATION_OUT_DATE"), "dd/MM/yyyy", "DATE");
                grid.SetNumberColumn(DataObject.GetFieldInfo("RATION_OUT_COUNT"), IntConstants.ReadInt(220848));
                grid.SetTextColumn(DataObject.GetFieldInfo("ABSENCE_TYPE_ID"), IntConstants.ReadInt(220852) != 0, IntConstants.ReadInt(220856) != 0);
                // The Dm_Absence table must be present in the same DataSet, because it supplies
                // the names shown for ABSENCE_ID values.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("ABSENCE_NAME"), DataObject.DataSet.Tables["Dm_Absence"], "ABSENCE_ID", "ABSENCE_NAME", ComboComType.NameOnly, IntConstants.ReadInt(220864) != 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("ABSENCE_TYPE_NAME"), DataObject.DataSet.Tables["Dm_Absence_Type"], "ABSENCE_TYPE_ID", "ABSENCE_TYPE_NAME", ComboComType.NameOnly, IntConstants.ReadInt(220872) != 0);
                grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), IntConstants.ReadInt(220876) != 0, IntConstants.ReadInt(220880) != 0);
                grid.SetCheckColumn(DataObject.GetFieldInfo("IS_BACK_RATION"));
                grid.SetCheckColumn(DataObject.GetFieldInfo("IS_OVERTIME"));
                grid.SetTextColumn(DataObject.GetFieldInfo("Description"), IntConstants.ReadInt(220884) != 0, IntConstants.ReadInt(220888) != 0);  
            // Data is bound only after all column settings are applied.
            grid.BindData();
        }

        /// <summary>
        /// Hàm load layout cho lưới
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first so the columns exist before their AllowEdit flags are
            // changed below.
            base.LoadLayout(ftsmain);


            grid.ViewGrid.Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = IntConstants.ReadInt(220892) != 0;
            grid.ViewGrid.Columns["ABSENCE_TYPE_ID"].OptionsColumn.AllowEdit = IntConstants.ReadInt(220896) != 0;
            grid.ViewGrid.Columns["Description"].OptionsColumn.AllowEdit = IntConstants.ReadInt(220900) != 0; 
        }
        /// <param name="sendgrid">Lưới</param>
        /// <param name="textbox">TextBox Lookup</param>
        /// <param name="nrow">Dòng</param>
        /// <param name="ncol">Cột</param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                
                // The field name is upper-cased, so "department_id" also matches. Only this column
                // starts a lookup, and EMPLOYEE_ID is passed in both array arguments.
                if (ncol.FieldName.ToUpper() == "DEPARTMENT_ID")
            {
                ProcessLookupColumn(sendgrid
                    , textbox
                    , "DEPARTMENT_ID"
                    , ""
                    , nrow
                    , ncol
                    , new string[] { "EMPLOYEE_ID" },
                    new string[] { "EMPLOYEE_ID" });
            }
        }
            catch (Exception ex)
            {
                // Any lookup error goes to the shared exception manager instead of reaching the
                // grid event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
       
            }
        }
        
        /// <summary>
        /// Hàm hỗ trợ cấu hình lưới duyệt
        /// </summary>
        protected override void ConfigGridOther()
        {
            // Each grid view option below is on only when its configured integer is nonzero.
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.ReadInt(220920) != 0;
            grid.ViewGrid.OptionsSelection.MultiSelect = IntConstants.ReadInt(220924) != 0; 
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.ReadInt(220928) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.ReadInt(220932) != 0;
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = IntConstants.ReadInt(220936) != 0;
          
        }
        
        /// <summary>
        /// Hàm trả về Form danh sách của bảng từ điển được chọn
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns type="Form">Form</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Delegates to a shared helper that maps a table name to a list-form type.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Hàm trả về Form chi tiết của bảng từ điển được chọn
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns type="Form">Form</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps the table name to an edit-detail form type through the HRM helper.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        private void LoadReportPeriod(DateTime _startDateSet, DateTime _endDateSet)
        {
            // The list of periods comes from the shared ReportPeriod helper for the current main
            // object.
            System.Collections.ArrayList lstComBo = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cboReportPeriod.Set(lstComBo);
            
            // The first period is selected, so the period list must not be empty.
            cboReportPeriod.ComboBox.SelectedIndex = 0;

        }
        /// <summary>
        /// Wired to cboReportPeriod.ComboChange in InitializeComponent; it copies the chosen
        /// period's DayStart and DayEnd into the fields and the pickers.
        /// </summary>
        private void cboShiftType_ComboChange(object sender, ComboChangedEventArgs e)
        {
          try
            {
                // Only GARRERIAException is handled in this method; other exceptions from the cast
                // or property reads are not caught here.
                GARRERIA.Base.Systems.ReportPeriod Ngay = (GARRERIA.Base.Systems.ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;
                reportOptionTwo = Ngay.DayStart;
                reportPeriodDate = Ngay.DayEnd;
                txtStart_day.DateTime.EditValue = reportOptionTwo;
                txtEnd_day.DateTime.EditValue = reportPeriodDate;
                
               
            }
            
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
       

        /// <summary>
        /// Hàm thực thi nạp lại dữ liệu khi người dùng bị thay đổi điều kiện lọc
        /// </summary>
        private void BackgroundLoadData()
        {
            try
            {
                // Takes the range from the pickers rather than the fields, reloads the business
                // object, and then rebinds the grid so it shows the new rows.
                _businessDm_Ration_Out.Start_day = Convert.ToDateTime(txtStart_day.DateTime.EditValue);
                _businessDm_Ration_Out.End_day = Convert.ToDateTime(txtEnd_day.DateTime.EditValue);
                _businessDm_Ration_Out.LoadData();
                grid.BindData();
          
            }

            catch (Exception e)
            {
                // Errors go to the background exception handler instead of the foreground one used
                // elsewhere.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(e);
            }
        }

        /// <summary>
        /// Hàm xử lý sự kiện khi người dùng nhấn nút nạp dữ liệu
        /// </summary>
        /// <param name="sender">Đối tượng của nơi gọi sự kiện</param>
        /// <param name="e">EventArgs</param>
        private void cmdRefreshData_Click(object sender, EventArgs e)
        {
             // Records the range that was last refreshed before reloading.
             reportOptionTwo = Convert.ToDateTime(txtStart_day.DateTime.EditValue);
             reportPeriodDate = Convert.ToDateTime(txtEnd_day.DateTime.EditValue);
             BackgroundLoadData();
        }
      
        #region "Designer code"

        /// <summary>
        /// Hàm giải phóng tài nguyên được sử dụng
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
               
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hàm khởi tạo, load ngôn ngữ cũng như tài nguyên cho form
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Ration_Out_EditList));
            this.cmdRefreshData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtEnd_day = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtStart_day = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 63);
            this.groupGrid.Size = new System.Drawing.Size(824, 477);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(824, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdRefreshData);
            this.groupTop.Controls.Add(this.txtEnd_day);
            this.groupTop.Controls.Add(this.txtStart_day);
            this.groupTop.Controls.Add(this.cboReportPeriod);
            this.groupTop.Size = new System.Drawing.Size(824, 60);
            // 
            // cmdRefreshData
            // 
            this.cmdRefreshData.HelpText = "";
            this.cmdRefreshData.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefreshData.Image")));
            this.cmdRefreshData.Location = new System.Drawing.Point(656, 34);
            this.cmdRefreshData.Name = "cmdRefreshData";
            this.cmdRefreshData.Size = new System.Drawing.Size(108, 26);
            this.cmdRefreshData.TabIndex = 18;
            this.cmdRefreshData.Text = "Nạp dữ liệu";
            this.cmdRefreshData.Click += new System.EventHandler(this.cmdRefreshData_Click);
            // 
            // txtEnd_day
            // 
            this.txtEnd_day.BackColor = System.Drawing.Color.Transparent;
            this.txtEnd_day.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEnd_day.HelpText = "";
            this.txtEnd_day.IsChanged = false;
            this.txtEnd_day.LabelLength = 130;
            this.txtEnd_day.LabelText = "";
            this.txtEnd_day.Location = new System.Drawing.Point(423, 38);
            this.txtEnd_day.Name = "txtEnd_day";
            this.txtEnd_day.Size = new System.Drawing.Size(219, 19);
            this.txtEnd_day.TabIndex = 19;
            this.txtEnd_day.Text = "";
            // 
            // txtStart_day
            // 
            this.txtStart_day.BackColor = System.Drawing.Color.Transparent;
            this.txtStart_day.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStart_day.HelpText = "";
            this.txtStart_day.IsChanged = false;
            this.txtStart_day.LabelLength = 130;
            this.txtStart_day.LabelText = "";
            this.txtStart_day.Location = new System.Drawing.Point(148, 38);
            this.txtStart_day.Name = "txtStart_day";
            this.txtStart_day.Size = new System.Drawing.Size(219, 19);
            this.txtStart_day.TabIndex = 20;
            this.txtStart_day.Text = "";
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelLength = 130;
            this.cboReportPeriod.LabelText = "Chọn loại thời gian";
            this.cboReportPeriod.Location = new System.Drawing.Point(424, 8);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new System.Drawing.Size(210, 24);
            this.cboReportPeriod.TabIndex = 21;
            this.cboReportPeriod.Text = "Chọn loại thời gian";
            this.cboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboShiftType_ComboChange);
            // 
            // FrmDm_Ration_Out_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(824, 540);
            this.Name = "FrmDm_Ration_Out_EditList";
            this.Text = "FrmDm_Ration_Out_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        
    }
}
