/*
 * Shows employees in a grid beside an organization tree, limited to a start and end date. Both
 * working constructors link tree and grid through ORG_ID and ORG_PARENT_ID, build the controls,
 * fill the report-period combo, bind the tree, set up the grid and layout, then focus the first
 * tree node. The date range is kept in reportOptionTwo and reportPeriodDate. The period combo and
 * the view button change them, and a reload copies them into the Hr_Sg_Employee business object as
 * Start_day and End_day before rebinding. After a save, IsUpdate takes the business object's flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Sg_Employee_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {

        /// <summary>
        /// Same instance as DataObject, created by the first LoadData call in this class and reused
        /// by every later call.
        /// </summary>
        GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Employee Hr_Sg_Employee;
        /// <summary>
        /// Stays false until UpdateRecord or UpdateAndClose copies the business object's flag into
        /// it.
        /// </summary>
        public bool IsUpdate = false;

        #region "KHOI TAO FORM LIST"
        private IContainer components;
        private GARRERIA.Base.Controls.GARRERIADateCom Sg_ToDate;
        private GARRERIA.Base.Controls.GARRERIADateCom Sg_FromDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom sg_ReportPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton btnView;
        /// <summary>
        /// reportOptionTwo is the range start and reportPeriodDate the range end. Both start as
        /// today and are replaced by constructor arguments, the period combo or the view button.
        /// </summary>
        private DateTime reportOptionTwo = System.DateTime.Today;
        private DateTime reportPeriodDate = System.DateTime.Today;
        /// <summary>
        /// Holds the ORG_ID of the focused tree node as text. It is emptied before each focus
        /// change, so a failed change leaves it empty.
        /// </summary>
        private string _txtWorkSubId = string.Empty;

        /// <summary>
        /// Designer constructor: builds the controls only, with no data, tree or grid setup.
        /// </summary>
        public FrmHr_Sg_Employee_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hien thi danh sach can bo
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHr_Sg_Employee_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            reportOptionTwo = System.DateTime.Today;
            reportPeriodDate = System.DateTime.Today;
            _txtWorkSubId = string.Empty;
            // The tree's ORG_ID key filters the grid's ORG_ID column; ORG_PARENT_ID gives the
            // parent link for the hierarchy.
            RelTreeListIdField = "ORG_ID";
            RelGridIdField = "ORG_ID";
            this.ParentRelGridIdField = "ORG_PARENT_ID";
            // Must run before GetInitialValue and the Sg_ date editors are touched, because it
            // creates those controls.
            InitializeComponent();
            GetInitialValue(reportOptionTwo, reportPeriodDate);
            ShowTextFooter = global::GARRERIA.Base.Systems.GARRERIAProperties.Properties.HRMGridViewEmpTextFooter != 0;
            ShowTreeList = global::GARRERIA.Base.Systems.GARRERIAProperties.Properties.HRMViewEmpListShowOrg != 0;
            BindTreeList();
            ConfigGrid();
            SetControls();
            LoadLayout();
            ConfigTreeList();
            // Focusing Nodes[0] needs the organization tree to have at least one node.
            this.TreeList.SetFocusedNode(TreeList.Nodes[0]);
        }


        /// <summary>
        ///  Hien thi danh sach can bo
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHr_Sg_Employee_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
            : base(ftsmain)
        {
            reportOptionTwo = System.DateTime.Today;
            reportPeriodDate = System.DateTime.Today;
            _txtWorkSubId = string.Empty;
            RelTreeListIdField = "ORG_ID";
            RelGridIdField = "ORG_ID";
            this.ParentRelGridIdField = "ORG_PARENT_ID";
            InitializeComponent();
            // The caller's range replaces the today defaults before GetInitialValue and LoadData
            // run, so LoadData can push it to the business object.
            reportOptionTwo = dayStart;
            reportPeriodDate = dayEnd;
            ShowTreeList = global::GARRERIA.Base.Systems.GARRERIAProperties.Properties.HRMViewEmpListShowOrg != 0;
            BindTreeList();
            GetInitialValue(reportOptionTwo, reportPeriodDate);

            ShowTextFooter = global::GARRERIA.Base.Systems.GARRERIAProperties.Properties.HRMGridViewEmpTextFooter != 0;

            ConfigGrid();
            SetControls();
            LoadLayout();
            ConfigTreeList();
            this.TreeList.SetFocusedNode(TreeList.Nodes[0]);
            // If the business object already exists, this applies dayStart and dayEnd and shows
            // them in the date editors; otherwise it only creates the object.
            LoadData();

        }
        #endregion
        /// <summary>
        /// Tai bang du lieu theo don vi
        /// </summary>
        public override void LoadData()
        {
            // The first call creates the business object and stores it in DataObject without
            // setting dates or reloading. Later calls push the current range, reload the rows and
            // write the range back into the date editors.
            if (Hr_Sg_Employee == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Employee(this.GARRERIAMain);
                this.Hr_Sg_Employee = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Employee)this.DataObject;
            }
            else
            {
                this.Hr_Sg_Employee.Start_day = System.Convert.ToDateTime(reportOptionTwo);
                this.Hr_Sg_Employee.End_day = System.Convert.ToDateTime(reportPeriodDate);
                this.Hr_Sg_Employee.LoadData();
                this.Sg_FromDate.DateTime.EditValue = reportOptionTwo;
                this.Sg_ToDate.DateTime.EditValue = reportPeriodDate;
            }
        }

        /// <summary>
        /// Tao luoi
        /// </summary>
        public override void BindGrid()
        {
            // The grid is built on DataObject's main table. Only ORG_NAME gets a lookup column and
            // only JOB_ID gets a combo; the other fields are text or date columns.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORG_NAME"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PAY_NO"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_NAME"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("ENTERED_DEPT"), "", "");
            // Needs an Hr_Sg_Job table in the same DataSet. The combo shows JOB_NAME and stores
            // JOB_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("JOB_ID"), DataObject.DataSet.Tables["Hr_Sg_Job"], "JOB_NAME", "JOB_ID", global::GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_TITLE_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CAREER_TITLE_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_NAME_LANG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_PARENT_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_STATUS"), false, false);

            grid.BindData();
        }

        /// <summary>
        /// Tao cay d/v
        /// </summary>
        public override void BindTreeList()
        {
            // Builds the hierarchy from the Hr_Sg_Org table, with ORG_ID as the node key and
            // ORG_PARENT_ID as its parent.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Sg_Org"], "ORG_ID", "ORG_PARENT_ID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("ORG_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("ORG_PARENT_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("ORG_NAME_LANG"), false);
            treeList.BindData();
        }

        /// <summary>
        /// Cap nhat don vi trên lưới chi tiết
        /// </summary>
        /// <param name="node"></param>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                _txtWorkSubId = string.Empty;
                base.FocusedNodeChanged(node);
                // The tree's records must be DataRowView rows. Only GARRERIAException is handled
                // here, so a failed cast propagates.
                _txtWorkSubId = ((System.Data.DataRowView)TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                // Resizes the row indicator from the grid's row count after the base handler has
                // run for the new node.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException exhandle)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exhandle);
            }
        }

        /// <summary>
        /// Empty override, so the base class's SetControls logic does not run for this form.
        /// </summary>
        public override void SetControls() { }

        private void grid_DownArrowClicked(object sender, EventArgs e)
        {
            try
            {
                // If the grid reports a change after ProcessMa, EndCurrentEdit commits the pending
                // row edit through the binding to the employee table.
                grid.ProcessMa();
                if (grid.IsChanged)
                {
                    this.BindingContext[Hr_Sg_Employee.DataSet, Hr_Sg_Employee.TableName].EndCurrentEdit();
                }
            }
            catch (Exception ex)
            { this.GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        private void grid_LookupClicked(object sender, EventArgs e)
        {
            try
            {
                // Same commit rule as the down-arrow handler, applied after a lookup.
                grid.ProcessLookup();
                if (grid.IsChanged)
                {
                    this.BindingContext[Hr_Sg_Employee.DataSet, Hr_Sg_Employee.TableName].EndCurrentEdit();
                }
            }
            catch (Exception ex)
            { this.GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }
        public override void LoadLayout(global::GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        #region "GRIG TEXTBOX CLICKED"
        /// <summary>
        /// Xu ly khi kich vao trên lưới chi tiết
        /// </summary>
        /// <param name="sendgrid"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(global::GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {

            try
            {
                // Only the ORG_NAME column opens a lookup, against Hr_Sg_Org with the PAY_NO and
                // EMP_NAME field list passed twice; clicks in other columns do nothing.
                if (ncol.FieldName.ToUpper().Equals("ORG_NAME"))
                {
                    bool m = ProcessLookupColumn(sendgrid, textbox, "Hr_Sg_Org", "", nrow, ncol, new string[] { "PAY_NO", "EMP_NAME" },
                        new string[] { "PAY_NO", "EMP_NAME" });
                }
            }
            catch (Exception exhandle)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exhandle);
            }
        }
        #endregion
        /// <summary>
        /// Hien thi Frm Dic
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // List forms are resolved by table name through the shared resolver; edit-detail forms
            // use the HRM resolver below.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Hien thi Frm Dic
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
            // Read after the base save finishes, so IsUpdate reflects that save.
            IsUpdate = this.Hr_Sg_Employee.IsUpdate;
        }

        public override void UpdateAndClose()
        {
            base.UpdateAndClose();
            IsUpdate = this.Hr_Sg_Employee.IsUpdate;
        }

        #region "LOAD START DAY - END DAY"
        private void GetInitialValue(DateTime _dayStart, DateTime _dayEnd)
        {
            // Fills the period combo and selects index 0, which needs at least one period in the
            // list.
            System.Collections.ArrayList reportPeriods = global::GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(this.GARRERIAMain);
            this.sg_ReportPeriod.Set(reportPeriods);
            this.sg_ReportPeriod.ComboBox.SelectedIndex = 0;
        }

        private void sg_ReportPeriod_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // Only GARRERIAException is handled. Any other failure, including a missing
                // selection, propagates.
                GARRERIA.Base.Systems.ReportPeriod period = (GARRERIA.Base.Systems.ReportPeriod)(this.sg_ReportPeriod.ComboBox.SelectedItem);
                // Copies the chosen period's start and end into the fields and editors. It does
                // not reload; rows change only through the view button.
                this.reportOptionTwo = period.DayStart;
                this.reportPeriodDate = period.DayEnd;
                this.Sg_FromDate.DateTime.EditValue = reportOptionTwo;
                this.Sg_ToDate.DateTime.EditValue = reportPeriodDate;

            }
            catch (GARRERIA.Base.Systems.GARRERIAException exhandle)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exhandle);
            }
        }

        private void LoadData2()
        {
            try
            {
                // Reads the range from the editors, not the fields. Convert.ToDateTime turns a
                // null EditValue into DateTime.MinValue.
                Hr_Sg_Employee.Start_day = System.Convert.ToDateTime(this.Sg_FromDate.DateTime.EditValue);
                Hr_Sg_Employee.End_day = System.Convert.ToDateTime(this.Sg_ToDate.DateTime.EditValue);
                Hr_Sg_Employee.LoadData();
                grid.BindData();
            }
            catch (Exception ex)
            {
                // Failures here go to BackgroundProcessException, unlike the other handlers, which
                // use ProcessException.
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        /// <summary>
        /// Xu ly khi nhan nut xem du lieu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DayStart_DateTime_EditValueChanged(object sender, EventArgs e)
        {
            // Wired to btnView.Click. It copies the editor values into the range fields first, so
            // a later LoadData reuses the range shown on screen, then reloads.
            reportOptionTwo = System.Convert.ToDateTime(Sg_FromDate.DateTime.EditValue);
            reportPeriodDate = System.Convert.ToDateTime(Sg_ToDate.DateTime.EditValue);
            LoadData2();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the rest is left to the base
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two date editors, the period combo and the view button inside groupTop.
        /// Sizes, positions, names and labels come from the resource tables. It wires ComboChange
        /// to the period handler and the button's Click to the reload handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Sg_Employee_EditList));
            this.Sg_ToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.Sg_FromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.sg_ReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(240408), global::Resources.IntConstants.ReadInt(240412));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240416));
            this.groupGrid.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240420), global::Resources.IntConstants.ReadInt(240424));
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240428), global::Resources.IntConstants.ReadInt(240432), global::Resources.IntConstants.ReadInt(240436), global::Resources.IntConstants.ReadInt(240440));
            this.groupBox.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240444), global::Resources.IntConstants.ReadInt(240448));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240452));
            this.split.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240456), global::Resources.IntConstants.ReadInt(240460));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnView);
            this.groupTop.Controls.Add(this.Sg_ToDate);
            this.groupTop.Controls.Add(this.Sg_FromDate);
            this.groupTop.Controls.Add(this.sg_ReportPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240464));
            this.groupTop.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240468), global::Resources.IntConstants.ReadInt(240472));
            // 
            // Sg_ToDate
            // 
            this.Sg_ToDate.BackColor = System.Drawing.Color.Transparent;
            this.Sg_ToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Sg_ToDate.HelpText = "";
            this.Sg_ToDate.IsChanged = global::Resources.IntConstants.ReadInt(240476) != 0;
            this.Sg_ToDate.LabelText = global::Resources.StringTable.Get(188184);
            this.Sg_ToDate.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(240480), global::Resources.IntConstants.ReadInt(240484));
            this.Sg_ToDate.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240488));
            this.Sg_ToDate.Name = global::Resources.StringTable.Get(285818);
            this.Sg_ToDate.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240492), global::Resources.IntConstants.ReadInt(240496));
            this.Sg_ToDate.TabIndex = global::Resources.IntConstants.ReadInt(240500);
            this.Sg_ToDate.Text = global::Resources.StringTable.Get(188184);
            // 
            // Sg_FromDate
            // 
            this.Sg_FromDate.BackColor = System.Drawing.Color.Transparent;
            this.Sg_FromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Sg_FromDate.HelpText = "";
            this.Sg_FromDate.IsChanged = global::Resources.IntConstants.ReadInt(240504) != 0;
            this.Sg_FromDate.LabelText = global::Resources.StringTable.Get(188169);
            this.Sg_FromDate.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(240508), global::Resources.IntConstants.ReadInt(240512));
            this.Sg_FromDate.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240516));
            this.Sg_FromDate.Name = global::Resources.StringTable.Get(285837);
            this.Sg_FromDate.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240520), global::Resources.IntConstants.ReadInt(240524));
            this.Sg_FromDate.TabIndex = global::Resources.IntConstants.ReadInt(240528);
            this.Sg_FromDate.Text = global::Resources.StringTable.Get(188169);
            // 
            // sg_ReportPeriod
            // 
            this.sg_ReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.sg_ReportPeriod.Font = new System.Drawing.Font(global::Resources.StringTable.Get(2050), global::Resources.IntConstants.ReadFloat(240532), (System.Drawing.FontStyle)global::Resources.IntConstants.ReadInt(240536), (System.Drawing.GraphicsUnit)global::Resources.IntConstants.ReadInt(240540), (byte)global::Resources.IntConstants.ReadInt(240544));
            this.sg_ReportPeriod.HelpText = "";
            this.sg_ReportPeriod.LabelLength = global::Resources.IntConstants.ReadInt(240548);
            this.sg_ReportPeriod.LabelText = global::Resources.StringTable.Get(11269);
            this.sg_ReportPeriod.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(240552), global::Resources.IntConstants.ReadInt(240556));
            this.sg_ReportPeriod.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240560));
            this.sg_ReportPeriod.Name = global::Resources.StringTable.Get(11292);
            this.sg_ReportPeriod.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240564), global::Resources.IntConstants.ReadInt(240568));
            this.sg_ReportPeriod.TabIndex = global::Resources.IntConstants.ReadInt(240572);
            this.sg_ReportPeriod.Text = global::Resources.StringTable.Get(11269);
            this.sg_ReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.sg_ReportPeriod_ComboChange);
            // 
            // btnView
            // 
            this.btnView.HelpText = "";
            this.btnView.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(32917))));
            this.btnView.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(240576), global::Resources.IntConstants.ReadInt(240580));
            this.btnView.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240584));
            this.btnView.Name = global::Resources.StringTable.Get(11111);
            this.btnView.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240588), global::Resources.IntConstants.ReadInt(240592));
            this.btnView.TabIndex = global::Resources.IntConstants.ReadInt(240596);
            this.btnView.Text = global::Resources.StringTable.Get(30460);
            this.btnView.Click += new System.EventHandler(this.DayStart_DateTime_EditValueChanged);
            // 
            // FrmHr_Sg_Employee_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(global::Resources.IntConstants.ReadFloat(240600), global::Resources.IntConstants.ReadFloat(240604));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)global::Resources.IntConstants.ReadInt(240608);
            this.ClientSize = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(240612), global::Resources.IntConstants.ReadInt(240616));
            this.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(240620), global::Resources.IntConstants.ReadInt(240624), global::Resources.IntConstants.ReadInt(240628), global::Resources.IntConstants.ReadInt(240632));
            this.Name = global::Resources.StringTable.Get(669956);
            this.Text = global::Resources.StringTable.Get(670009);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(global::Resources.IntConstants.ReadInt(240636) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(global::Resources.IntConstants.ReadInt(240640) != 0);
            this.ResumeLayout(global::Resources.IntConstants.ReadInt(240644) != 0);
        }

    }
}
