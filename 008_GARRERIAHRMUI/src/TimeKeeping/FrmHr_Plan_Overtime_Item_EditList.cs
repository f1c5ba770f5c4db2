/*
 * Shows overtime plan items in an editable grid, filtered by an organization tree on the left and
 * a date range chosen in the top bar. The constructor binds the tree and grid, fills the period
 * combo, then calls LoadData. The period combo copies its range into the date editors and the
 * shared fields mDay_Start and mDayEnd. The search button reads the editors back into those fields
 * and calls LoadData, which builds the data object on its first call; on later calls it passes the
 * range both as quoted SQL parameters and as Day_Start/Day_End properties before reloading.
 * GridTextBoxLookup handles the grid's organization and employee status lookup columns.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using System.Data;
using System.ComponentModel;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// List form over Hr_Plan_Overtime_Item rows; the tree, grid, toolbar and layout members it
    /// configures come from the inherited FrmDataEditList.
    /// </summary>
    public class FrmHr_Plan_Overtime_Item_EditList : FrmDataEditList
    {
        /// <summary>
        /// Same object as DataObject, cast to Hr_Plan_Overtime_Item so the Day_Start/Day_End
        /// properties can be set; it is assigned only when LoadData creates the data object.
        /// </summary>
        private Hr_Plan_Overtime_Item dataObjectDetail;

        private IContainer components = null;
        /// <summary>
        /// Start and end of the range to load; public so the owner can change them, also set by the
        /// period combo and the search button, and read by LoadData on each reload.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDayEnd = DateTime.Today;

        public FrmHr_Plan_Overtime_Item_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Khởi tạo chứa form chi tiết
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHr_Plan_Overtime_Item_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // The range is reset to a single day, today, until the user picks a period or edits
            // the dates.
            mDay_Start = DateTime.Today;
            mDayEnd = DateTime.Today;
            // khai báo relation với parent
            RelTreeListIdField = "Org_OrganizationID";
            // These are the same key and parent columns that BindTreeList passes to
            // CreateTreeList.
            RelGridIdField = "Org_OrganizationID";
            ParentRelGridIdField = "Org_Department_JoinID";
            InitializeComponent();

            ShowTextFooter = false;
            ShowTreeList = true;
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();

            // Set focus
            int focusedNodeIndex = treeList.SetFocusedNode(treeList.Nodes[0]);

            // Load reportperiod
            LoadReportPeriod();
            // LoadData runs after LoadReportPeriod, so the range it reads matches what the date
            // editors show.
            LoadData();

            // Load layout, được gọi sau hết để thiết lập cuối cùng
            LoadLayout();
            // The Copy button is hidden from the toolbar on this form.
            ToolBar.CopyVisible = BarItemVisibility.Never;
        }
        /// <summary>
        /// Builds the organization tree from the Org_Organization table in the data object's
        /// dataset, keyed by Org_OrganizationID with parent Org_Department_JoinID, registering the
        /// two key columns and Org_Name before binding.
        /// </summary>
        public override void BindTreeList()
        {
            // Khởi tạo TreeList với relationname
            treeList.CreateTreeList(DataObject.DataSet.Tables["Org_Organization"], "Org_OrganizationID", "Org_Department_JoinID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Org_OrganizationID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Org_Department_JoinID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Org_Name"), true);

            treeList.BindData();
        }

        /// <summary>
        /// Load Reportperiod
        /// </summary>
        private void LoadReportPeriod()
        {
            // The returned list fills the combo and the first entry is selected.
            ArrayList listPr = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            rep_period.Set(listPr);
            rep_period.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < rep_period.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod p = rep_period.ComboBox.Properties.Items[i] as ReportPeriod;
            }

            // The editors are filled from the stored fields after the selection is made, so they
            // match what LoadData will read.
            dt_Day_Start.DateTime.EditValue = mDay_Start;
            dt_Day_End.DateTime.EditValue = mDayEnd;
        }

        /// <summary>
        /// Khởi tạo bảng dạng lưới
        /// </summary>
        public override void BindGrid()
        {
            // Every column on the grid is registered from the data object's field info before
            // binding: text, lookup, date, number and check columns.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Plan_Overtime_ItemID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Plan_OvertimeName"), true, false);
            // ORG_ORGANIZATIONID and HR_EMPLOYEE_STATUSID are lookup columns; GridTextBoxLookup
            // answers them by matching these names in upper case.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORG_ORGANIZATIONID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Plan_OvertimeID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_OvertimeTypeID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Surcharge_Type1ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Surcharge_Type2ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Surcharge_Type3ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MyHr_Employee_MasterID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Employee_MasterID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Employee_MasterName"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Org_OrganizationID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CvOrg_Position_JoinID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Org_Department_JoinID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Org_Name"), true, false);
            // Employee master type is shown as a combo whose items come from the
            // Hr_Employee_MasterType table, displaying the name and storing the id.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_MasterTypeID"), DataObject.DataSet.Tables["Hr_Employee_MasterType"], "Hr_Employee_MasterTypeName", "Hr_Employee_MasterTypeID", ComboComType.NameOnly, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("HR_EMPLOYEE_STATUSID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Employee_StatusName"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Dim_Time_Day_Start"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_Start"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_End"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("Quantity_Upload"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Quantity"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SurchargeRate1"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SurchargeRate2"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SurchargeRate3"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge_Quantity"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge_Quantity1"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge_Quantity2"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge_Quantity3"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MoneyForHour"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge_base_moneyforhour"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge_moneyforhour1"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge_moneyforhour2"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge_moneyforhour3"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OvertimePayMoney"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge1PayMoney"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge2PayMoney"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge3PayMoney"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OvertimePoolSurchargeMoney"), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsNotOvertimePay"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsNotSurcharge"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsNotSurcharge1"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsNotSurcharge2"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsNotSurcharge3"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("OvertimePoolSurcharge1Money"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OvertimePoolSurcharge2Money"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OvertimePoolSurcharge3Money"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OvertimeMoneyCantinue"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge1MoneyCantinue"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge2MoneyCantinue"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Surcharge3MoneyCantinue"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OvertimeMoney"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SurchargeMoney"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_VendorsID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_Vendors_D2ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_Vendors_D3ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_Vendors_D4ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_Vendors_D5ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_Vendors_D6ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_Vendors_D7ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_Vendors_D8ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Table_Exchange_Vendors_D9ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Oper"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Timer_Approve"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Oper_Edit"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Oper_Status"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Oper_ApproveCancel"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), true, true);

            // Init
            grid.BindData();
        }

        /// <summary>
        /// Sự kiện search lookup grid
        /// </summary>
        /// <param name="sendgrid"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow dr = sendgrid.ViewGrid.GetDataRow(nrow);

                //Tìm kiếm textbox lookup
                string astr = ncol.FieldName.ToUpper();

                // The field name is compared in upper case, so the casing of the column name does
                // not matter.
                if (astr.Equals("ORG_ORGANIZATIONID"))
                {
                    // Organization lookup over Org_Organization_View, limited to rows whose
                    // PrOrganizationID is in the current user's PrOrganizationID list; the same
                    // five field names are passed as both name arrays.
                    bool lookupChosen = ProcessLookupColumn(sendgrid, textbox,
                        "Org_Organization_View",
                        " PrOrganizationID IN " + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID),
                        nrow, ncol, new[] { "Hr_Surcharge_Type2ID", "Hr_Surcharge_Type3ID", "Hr_Plan_OvertimeID", "Hr_OvertimeTypeID", "Hr_Surcharge_Type1ID" },
                        new[] { "Hr_Surcharge_Type2ID", "Hr_Surcharge_Type3ID", "Hr_Plan_OvertimeID", "Hr_OvertimeTypeID", "Hr_Surcharge_Type1ID" });
                }
                else if (astr.Equals("HR_EMPLOYEE_STATUSID"))
                {
                    // Employee status lookup over Hr_Employee_Status; Hr_Employee_StatusName and
                    // Hr_Employee_StatusID are joined by a pipe, and Hr_Employee_StatusName is the
                    // only field in each array.
                    bool lookupChosen = ProcessLookupColumn(sendgrid, textbox,
                        "Hr_Employee_Status", "Hr_Employee_StatusName|Hr_Employee_StatusID",
                        nrow, ncol, new[] { "Hr_Employee_StatusName" },
                        new[] { "Hr_Employee_StatusName" });
                }

            }
            catch (Exception ex)
            {
                // Any failure in a lookup goes to the central exception manager instead of
                // escaping the grid event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Load dữ liệu cho list form
        /// </summary>
        public override void LoadData()
        {
            // Tạo data object
            if (DataObject == null)
            {
                // The first call only creates the data object and its typed alias; no query runs
                // on this path.
                DataObject = new Hr_Plan_Overtime_Item(GARRERIAMain, false);
                dataObjectDetail = DataObject as Hr_Plan_Overtime_Item;
            }
            else
            {
                // cho phép dùng lại  query tổng khi update
                if (dataObjectDetail.FormName == string.Empty)
                {
                    //Nếu để không thì thuộc tính bên dưới sẽ đc khởi tạo new để dùng lại
                    DataObject.FormName = Name;
                    // This block runs only while FormName is still empty. Setting FormName to this
                    // form's name makes later calls skip it and reuse the same ParaSQL table,
                    // whose values rep_period_Changed updates in place.
                    DataObject.ParaSQL = new System.Collections.Hashtable();
                    // Dates go in as quoted literals in the form yyyy-MM-dd HH:mm:ss, so a range
                    // starting at midnight carries a time part of 00:00:00.
                    DataObject.ParaSQL.Add("Day_Start", "'" + mDay_Start.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    DataObject.ParaSQL.Add("Day_End", "'" + mDayEnd.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                } 
                // The range is also set as typed properties on every reload, including reloads
                // where ParaSQL was left unchanged.
                dataObjectDetail.Day_Start = mDay_Start;
                dataObjectDetail.Day_End = mDayEnd;
                DataObject.LoadData();
            }
            
        }

        /// <summary>
        /// Resolves the edit form type for dictionary table tablename from the HRM type map; the
        /// list variant below uses the shared UI map instead.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the detail edit form type for tablename from the HRM type map.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Copies the chosen period into the date editors, the stored range and, when ParaSQL
        /// exists, the SQL parameters. It does not call LoadData, so the grid changes only when the
        /// search button is pressed.
        /// </summary>
        private void rep_period_Changed(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Phạm vi tuan
                ReportPeriod tuan = rep_period.ComboBox.SelectedItem as ReportPeriod;
                dt_Day_Start.DateTime.EditValue = tuan.DayStart;
                dt_Day_End.DateTime.EditValue = tuan.DayEnd;

                mDay_Start = tuan.DayStart;
                mDayEnd = tuan.DayEnd;

                // Skipped while ParaSQL has not been created yet; LoadData builds it from
                // mDay_Start and mDayEnd on its first reload.
                if (DataObject.ParaSQL != null)
                {
                    DataObject.ParaSQL["Day_Start"] = "'" + mDay_Start.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    DataObject.ParaSQL["Day_End"] = "'" + mDayEnd.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; other exceptions leave the handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btn_Reporting_Click(object sender, EventArgs e)
        {
            try
            {
                // Editor values are taken only when both dates are set. If either is null or
                // DBNull, the previous range stays and LoadData reloads with it.
                if (dt_Day_Start.DateTime.EditValue != null && dt_Day_Start.DateTime.EditValue != DBNull.Value)
                {
                    if (dt_Day_End.DateTime.EditValue != null && dt_Day_End.DateTime.EditValue != DBNull.Value)
                    {
                        mDay_Start = Convert.ToDateTime(dt_Day_Start.DateTime.EditValue);
                        mDayEnd = Convert.ToDateTime(dt_Day_End.DateTime.EditValue);
                    }
                }
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Releases the designer component container, if there is one, when managed resources are
        /// being disposed, then defers to the base form.
        /// </summary>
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
        /// <summary>
        /// Designer layout: places the period combo, start date, end date and search button left to
        /// right in the inherited top panel and resizes the inherited grid and group panels. It
        /// also wires the combo's ComboChange and the button's Click to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Plan_Overtime_Item_EditList));
            this.btn_Reporting = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dt_Day_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dt_Day_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.rep_period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 67);
            this.groupGrid.Size = new System.Drawing.Size(1068, 446);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 54);
            this.groupBox.Size = new System.Drawing.Size(1068, 513);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 513);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btn_Reporting);
            this.groupTop.Controls.Add(this.dt_Day_End);
            this.groupTop.Controls.Add(this.dt_Day_Start);
            this.groupTop.Controls.Add(this.rep_period);
            this.groupTop.Size = new System.Drawing.Size(1068, 54);
            // 
            // btn_Reporting
            // 
            this.btn_Reporting.HelpText = "";
            this.btn_Reporting.Image = ((System.Drawing.Image)(resources.GetObject("btn_Reporting.Image")));
            this.btn_Reporting.Location = new System.Drawing.Point(682, 11);
            this.btn_Reporting.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Reporting.Name = "btn_Reporting";
            this.btn_Reporting.Size = new System.Drawing.Size(121, 30);
            this.btn_Reporting.TabIndex = 7;
            this.btn_Reporting.Text = "Tìm kiếm";
            this.btn_Reporting.ToolTip = "";
            this.btn_Reporting.Click += new System.EventHandler(this.btn_Reporting_Click);
            // 
            // dt_Day_End
            // 
            this.dt_Day_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_Day_End.HelpText = "";
            this.dt_Day_End.IsChanged = false;
            this.dt_Day_End.LabelText = "Đến ngày";
            this.dt_Day_End.Location = new System.Drawing.Point(505, 13);
            this.dt_Day_End.Margin = new System.Windows.Forms.Padding(2);
            this.dt_Day_End.Name = "dt_Day_End";
            this.dt_Day_End.Size = new System.Drawing.Size(165, 26);
            this.dt_Day_End.TabIndex = 4;
            this.dt_Day_End.Text = "Đến ngày";
            // 
            // dt_Day_Start
            // 
            this.dt_Day_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_Day_Start.HelpText = "";
            this.dt_Day_Start.IsChanged = false;
            this.dt_Day_Start.LabelText = "Từ ngày";
            this.dt_Day_Start.Location = new System.Drawing.Point(316, 13);
            this.dt_Day_Start.Margin = new System.Windows.Forms.Padding(2);
            this.dt_Day_Start.Name = "dt_Day_Start";
            this.dt_Day_Start.Size = new System.Drawing.Size(169, 26);
            this.dt_Day_Start.TabIndex = 3;
            this.dt_Day_Start.Text = "Từ ngày";
            // 
            // rep_period
            // 
            this.rep_period.BackColor = System.Drawing.Color.Transparent;
            this.rep_period.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rep_period.HelpText = "";
            this.rep_period.LabelText = "Phạm vi";
            this.rep_period.Location = new System.Drawing.Point(24, 13);
            this.rep_period.Margin = new System.Windows.Forms.Padding(2);
            this.rep_period.Name = "rep_period";
            this.rep_period.Size = new System.Drawing.Size(254, 26);
            this.rep_period.TabIndex = 2;
            this.rep_period.Text = "Phạm vi";
            this.rep_period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.rep_period_Changed);
            // 
            // FrmHr_Plan_Overtime_Item_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1068, 567);
            this.Name = "FrmHr_Plan_Overtime_Item_EditList";
            this.Text = "FrmHr_Plan_Overtime_Item_EditList";
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Top-bar controls created in InitializeComponent: the search button, the end and start
        /// date editors and the period combo.
        /// </summary>
        private GARRERIAButton btn_Reporting;
        private GARRERIADateCom dt_Day_End;
        private GARRERIADateCom dt_Day_Start;
        private GARRERIASingleComboCom rep_period;
    }
}
