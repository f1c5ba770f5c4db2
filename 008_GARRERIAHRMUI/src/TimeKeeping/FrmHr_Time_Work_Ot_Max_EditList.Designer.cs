using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Time_Work_Ot_Max_EditList : FrmDataEditList
    {
        #region Variable    
        private Hr_Time_Work_Ot_Max _Hr_Time_Work_Ot_Max_Object = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboReportPeriod;
        private GARRERIADateCom txtDateEnd;
        private GARRERIADateCom txtDateStart;
        GARRERIAButton btnLoad;
        GARRERIAButton btnCreateTimeSheet;
        private DateTime _DateStart = DateTime.Today;

        private DateTime _DateEnd = DateTime.Today;
        private string _TimeWorkTypeId = string.Empty;
        private string _SelectedIdField_TreeLis = string.Empty;
        #endregion

        #region Constructor
        public FrmHr_Time_Work_Ot_Max_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Time_Work_Ot_Max_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string timeWorkTypeId)
            : base(ftsmain, false)
        {
            _DateStart = day_start;
            _DateEnd = day_end;
            _TimeWorkTypeId = timeWorkTypeId;

            RelTreeListIdField = TimeWorkType.Id_Field;
            RelGridIdField = TimeWorkType.Id_Field;
            ParentRelGridIdField = TimeWorkType.ParentId_Field;

            InitializeComponent();
            ShowTreeList = true;
            BindTreeList();
            base.ConfigGrid();
            ConfigTreeList();
            int index = treeList.SetFocusedNode(treeList.Nodes[0]);
            LoadReportPeriod(day_start, day_end);
            LoadData();
            base.LoadLayout();
            SetControls();
        }
        #endregion

        #region Protected Method

        public override void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Id_Field), AllowShowId, AllowEditId);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.ParentId_Field), AllowShowParentId, AllowEditParentId);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.AutoID_Field), AllowShowAutoId, AllowEditAutoId);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.TimeWorkTypeId_Field), AllowShowField, AllowEditField);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.HrEmployeeId_Field), AllowShowField, AllowEditField);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.DepartmentId_Field), AllowShowField, AllowEditField);

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Date_Field));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Description_Field), AllowShowField, AllowEditField);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Day_Work_Day_Ord_Field), Hrm_Ord_Format.Hr_Time_Week_Normal_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Day_Work_Day_Ot_Field), Hrm_Ord_Format.Hr_Time_Week_Ot_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Night_Work_Day_Ord_Field), Hrm_Ord_Format.Hr_Time_Night_Normal_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Night_Work_Day_Ot_Field), Hrm_Ord_Format.Hr_Time_Night_Ot_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Special_Day_Work_Day_Ord_Field), Hrm_Ord_Format.Hr_Time_Special_Normal_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Special_Day_Work_Day_Ot_Field), Hrm_Ord_Format.Hr_Time_Special_Ot_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Shift_Work_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ot_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Shift_Work_Day_Ot_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Time_Start_Field));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Has_Field));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Normal_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Special_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Country_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Human_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Company_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Ordinary_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Ot_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Normal_Shift_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Night_Ordinary_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Normal2_Shift_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Normal3_Shift_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Special_Ordinary_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Special_Shift_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Special2_Shift_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Hour_Special3_Shift_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Total_Work_Hour_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_01_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_02_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_03_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_04_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_05_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_06_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_07_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);

            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_11_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_12_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_13_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_14_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_15_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_16_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_17_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);

            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_21_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_22_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_23_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_24_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_25_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Work_Day_26_Day_Ord_Field), Hrm_Ord_Format.Hr_Shift_Work_Day_Ord_Format);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Search_Hr_Employee_Position_Title_Field), AllowShowField, AllowEditField);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Search_Department_Name_Field), AllowShowField, AllowEditField);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Search_Created_Date_Field));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Search_Updated_Date_Field));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Time_Work_Ot_Max.Search_Hr_Shift_Group_Code_Field), AllowShowField, AllowEditField);
            
            grid.BindData();
        }

        public override void BindTreeList()
        {
            treeList.CreateTreeList(base.DataObject.DataSet.Tables[TimeWorkType.TableName], TimeWorkType.Id_Field, TimeWorkType.ParentId_Field);
            treeList.SetTextColumn(DataObject.GetFieldInfo(TimeWorkType.Id_Field), AllowShowId);
            treeList.SetTextColumn(DataObject.GetFieldInfo(TimeWorkType.ParentId_Field), AllowShowParentId);
            treeList.SetTextColumn(DataObject.GetFieldInfo(TimeWorkType.Code_Field), AllowShowField);
            treeList.BindData();
        }

        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            _SelectedIdField_TreeLis = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        private void LoadReportPeriod(DateTime dateStart, DateTime dateEnd)
        {
            ArrayList list = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            cboReportPeriod.Set(list);
            int i = 0;
            while (i < cboReportPeriod.ComboBox.Properties.Items.Count)
            {
                ReportPeriod rp = (ReportPeriod)cboReportPeriod.ComboBox.Properties.Items[i];
                if (rp.DayStart.CompareTo(dateStart) <= 0)
                {
                    if (rp.DayEnd.CompareTo(dateStart) >= 0)
                    {
                        cboReportPeriod.ComboBox.SelectedIndex = i;
                        _DateStart = rp.DayStart;
                        _DateEnd = rp.DayEnd;
                        txtDateStart.DateTime.EditValue = rp.DayStart;
                        txtDateEnd.DateTime.EditValue = rp.DayEnd;
                        break;
                    }
                }
                i += 1;
            }
            if (cboReportPeriod.ComboBox.SelectedIndex < 0)
            {
                cboReportPeriod.ComboBox.SelectedIndex = 0;
                ReportPeriod p = (ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;
                _DateStart = p.DayStart;
                _DateEnd = p.DayEnd;
                txtDateStart.DateTime.EditValue = p.DayStart;
                txtDateEnd.DateTime.EditValue = p.DayEnd;
            }

        }

        private void ReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod p = (ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;
                _DateStart = p.DayStart;
                _DateEnd = p.DayEnd;
                txtDateStart.DateTime.EditValue = p.DayStart;
                txtDateEnd.DateTime.EditValue = p.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void LoadData()
        {
            if (_Hr_Time_Work_Ot_Max_Object == null)
            {
                DataObject = new Hr_Time_Work_Ot_Max(GARRERIAMain, true);
                _Hr_Time_Work_Ot_Max_Object = DataObject as Hr_Time_Work_Ot_Max;
            }
            else
            {
                _Hr_Time_Work_Ot_Max_Object.TimeWorkTypeId = _TimeWorkTypeId;
                _Hr_Time_Work_Ot_Max_Object.Day_Start = _DateStart;
                _Hr_Time_Work_Ot_Max_Object.Day_End = _DateEnd;
                _Hr_Time_Work_Ot_Max_Object.LoadData();
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            AllowShowNote = true;
            base.LoadLayout(ftsmain);
            base.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;

            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.grid.ViewGrid.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }

            this.grid.ViewGrid.Columns[Hr_Time_Work_Ot_Max.Day_Work_Day_Ord_Field].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Time_Work_Ot_Max.Day_Work_Day_Ot_Field].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Time_Work_Ot_Max.Night_Work_Day_Ord_Field].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Time_Work_Ot_Max.Night_Work_Day_Ot_Field].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Time_Work_Ot_Max.Special_Day_Work_Day_Ord_Field].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Time_Work_Ot_Max.Special_Day_Work_Day_Ot_Field].OptionsColumn.AllowEdit = true;

        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                _DateStart = Convert.ToDateTime(txtDateStart.DateTime.EditValue);
                _DateEnd = Convert.ToDateTime(txtDateEnd.DateTime.EditValue);
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnCreateTimeSheet_Click(object sender, EventArgs e)
        {
            try
            {

                string message = string.Empty;
                bool IsSuccess = Hr_Time_Work_Ot_Max.GetUsp_Usp_CreateTimeSheetHrTimeWorkOTMax(GARRERIAMain, _DateEnd, _TimeWorkTypeId, ref message);
                if (message != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(message);
                }
                else
                {
                    _DateStart = Convert.ToDateTime(this.txtDateStart.DateTime.EditValue);
                    _DateEnd = Convert.ToDateTime(this.txtDateEnd.DateTime.EditValue);
                    this.LoadData();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LangKey.Message, LangItem.Hr_Employee_Time_Work_Rest_Load_Success_Message));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        #endregion Protected Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_Ot_Max_EditList));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.cboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCreateTimeSheet = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(198, 0);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(0);
            this.groupGrid.Size = new System.Drawing.Size(646, 404);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.splitter1);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox.Size = new System.Drawing.Size(197, 404);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(843, 410);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnCreateTimeSheet);
            this.groupTop.Controls.Add(this.btnLoad);
            this.groupTop.Controls.Add(this.txtDateEnd);
            this.groupTop.Controls.Add(this.txtDateStart);
            this.groupTop.Controls.Add(this.cboReportPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(843, 53);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(192, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 404);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelText = "&Kỳ chấm công";
            this.cboReportPeriod.Location = new System.Drawing.Point(22, 15);
            this.cboReportPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new System.Drawing.Size(300, 24);
            this.cboReportPeriod.TabIndex = 20;
            this.cboReportPeriod.Text = "&Kỳ chấm công";
            this.cboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.ReportPeriod_ComboChange);
            // 
            // txtDateStart
            // 
            this.txtDateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateStart.HelpText = "";
            this.txtDateStart.IsChanged = true;
            this.txtDateStart.LabelLength = 79;
            this.txtDateStart.LabelText = "&Ngày bắt đầu";
            this.txtDateStart.Location = new System.Drawing.Point(331, 15);
            this.txtDateStart.Margin = new System.Windows.Forms.Padding(4);
            this.txtDateStart.Name = "txtDateStart";
            this.txtDateStart.Size = new System.Drawing.Size(210, 24);
            this.txtDateStart.TabIndex = 21;
            this.txtDateStart.Text = "&Ngày bắt đầu";
            // 
            // txtDateEnd
            // 
            this.txtDateEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateEnd.HelpText = "";
            this.txtDateEnd.IsChanged = true;
            this.txtDateEnd.LabelLength = 65;
            this.txtDateEnd.LabelText = "&Ngày kết thúc";
            this.txtDateEnd.Location = new System.Drawing.Point(562, 15);
            this.txtDateEnd.Margin = new System.Windows.Forms.Padding(4);
            this.txtDateEnd.Name = "txtDateEnd";
            this.txtDateEnd.Size = new System.Drawing.Size(200, 24);
            this.txtDateEnd.TabIndex = 22;
            this.txtDateEnd.Text = "&Ngày kết thúc";
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(768, 15);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(25, 22);
            this.btnLoad.TabIndex = 23;
            this.btnLoad.Text = "&Tải lại";
            this.btnLoad.ToolTip = "Tải lại báo cáo";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnCreateTimeSheet
            // 
            this.btnCreateTimeSheet.HelpText = "";
            this.btnCreateTimeSheet.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateTimeSheet.Image")));
            this.btnCreateTimeSheet.Location = new System.Drawing.Point(801, 15);
            this.btnCreateTimeSheet.Margin = new System.Windows.Forms.Padding(4);
            this.btnCreateTimeSheet.Name = "btnCreateTimeSheet";
            this.btnCreateTimeSheet.Size = new System.Drawing.Size(27, 22);
            this.btnCreateTimeSheet.TabIndex = 24;
            this.btnCreateTimeSheet.Text = "Tạo";
            this.btnCreateTimeSheet.ToolTip = "Tạo bảng chấm công";
            this.btnCreateTimeSheet.Click += new System.EventHandler(this.btnCreateTimeSheet_Click);
            // 
            // FrmHr_Time_Work_Ot_Max_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 437);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmHr_Time_Work_Ot_Max_EditList";
            this.Text = "FrmHr_Time_Work_Ot_Max_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
