/*
 * Shows a payroll grid for one pay period and one timekeeping type, backed by a Pr_Sa_Payroll
 * object that is held both in the base DataObject and in _pr_Sa_Payroll. The full constructor
 * picks a period in the combo, declares the grid columns, creates the data object and restores the
 * layout. After that, the Load button and the period combo reload the grid by pushing the current
 * dates and filters into the data object through LoadData. Toolbar handlers copy data from another
 * period, run the formula calculation, open a second instance of this form for the office type,
 * and print the rows whose check column is ticked.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMUI.TimeKeeping;

namespace GARRERIA.HRMUI.PR_ITEM
{
	/// <summary>
	/// Danh sách Nhập bảng lương.  
	/// </summary>

    public class FrmPr_Sa_Payroll_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Constructor & Destructor

        /// <summary>
        /// Typed alias of DataObject. It is null until the first LoadData call, and LoadData uses
        /// that null to tell the first call from later ones.
        /// </summary>
        private Pr_Sa_Payroll _pr_Sa_Payroll;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs only the designer setup. No period, grid columns or data object are prepared here.
        /// </summary>
        public FrmPr_Sa_Payroll_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. The dates and type are stored before the grid is built,
        /// GetDefaultCboDay may replace the dates before LoadData reads them, and the first
        /// LoadData call only creates the data object without loading rows.
        /// </summary>
        public FrmPr_Sa_Payroll_EditList(GARRERIAMain ftsmain, string typedata, DateTime daystart, DateTime dayend)
            : base(ftsmain)
        {
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            itemId = string.Empty;
            prShiftId = string.Empty;
            TypeData = string.Empty;
            prOrgId = string.Empty;

            TypeData = typedata;
            dayStart = daystart;
            dayEnd = dayend;
            InitializeComponent();

            // Must come after InitializeComponent, which sets Name to the plain class name. For a
            // type "x", Name becomes the upper-cased class name plus R002 plus "X". A null
            // typedata throws here.
            Name = Name.ToUpper() + DataConstant.R002 + typedata.ToUpper();
            // If a period matches, dayStart and dayEnd become that period's bounds. Otherwise they
            // keep the values passed in.
            GetDefaultCboDay(dayStart, dayEnd);
            this.ShowTextFooter = true;

            BindGrid();
            ConfigGrid();
            LoadData();

            LoadLayout();
        }

        #endregion Constructor & Destructor

        #region Properties

        /// <summary>
        /// Current period bounds. The constructor, GetDefaultCboDay and the period combo handler
        /// set them, and LoadData copies them into the payroll object.
        /// </summary>
        private DateTime dayStart { set; get; } = DateTime.Today;
        private DateTime dayEnd { set; get; } = DateTime.Today;
        /// <summary>
        /// Filter values copied into the payroll object on every reload. They start empty.
        /// </summary>
        private string itemId { set; get; } = string.Empty;
        private string prShiftId = string.Empty;
        /// <summary>
        /// Timekeeping type passed to the data object as TimeKeepingType. It is also part of the
        /// form Name.
        /// </summary>
        public string TypeData { set; get; } = string.Empty;
        private string prOrgId { set; get; } = string.Empty;

        #endregion Properties

        #region Method

        /// <summary>
        /// Fills the period combo and selects the first entry whose end month equals the end month
        /// of p_dblDayEnd. Only the month is compared, so a day end in March matches the first
        /// period ending in March of any year in list order. The loop stops at the first match.
        /// </summary>
        private void GetDefaultCboDay(DateTime p_dblDayStart, DateTime p_dblDayEnd)
        {
            ArrayList arrPeriod = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            cboPrPeriod.Set(arrPeriod);

            for (int i = 0; i < cboPrPeriod.ComboBox.Properties.Items.Count; i++)
            {
                GARRERIA.Base.Systems.ReportPeriod _period = (GARRERIA.Base.Systems.ReportPeriod)cboPrPeriod.ComboBox.Properties.Items[i];

                if (_period.DayEnd.Month == p_dblDayEnd.Month)
                {
                    cboPrPeriod.ComboBox.SelectedIndex = i;
                    dayStart = _period.DayStart;
                    dayEnd = _period.DayEnd;
                    break;
                }
            }
        }

        /// <summary>
        /// Load dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // First call: creates the data object with the main context and keeps a typed
            // reference, but loads nothing. Every later call applies the filters and loads.
            if (_pr_Sa_Payroll == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Sa_Payroll(this.GARRERIAMain, false);
                _pr_Sa_Payroll = this.DataObject as Pr_Sa_Payroll;
            }
            else
            {
                // The SQL parameter table is built only once, while FormName is still empty. Later
                // date changes reach ParaSQL through the combo handler instead.
                if (_pr_Sa_Payroll.FormName == string.Empty)
                {
                    _pr_Sa_Payroll.FormName = this.Name;
                    _pr_Sa_Payroll.ParaSQL = new Hashtable();
                    // Dates are formatted as yyyy-MM-dd and wrapped in DataConstant.R006 on both
                    // sides.
                    _pr_Sa_Payroll.ParaSQL.Add(GroupField.PR_CONDITION_DAY_START, DataConstant.R006 + dayStart.ToString(@"yyyy-MM-dd") + DataConstant.R006);
                    _pr_Sa_Payroll.ParaSQL.Add(GroupField.PR_CONDITION_DAY_END, DataConstant.R006 + dayEnd.ToString(@"yyyy-MM-dd") + DataConstant.R006);
                }

                // These values are reassigned on every reload, so a period picked in the combo
                // takes effect on the next load.
                _pr_Sa_Payroll.Day_Start = dayStart;
                _pr_Sa_Payroll.Day_End = dayEnd;
                _pr_Sa_Payroll.PrOrgId = prOrgId;
                _pr_Sa_Payroll.ShiftId = prShiftId;
                _pr_Sa_Payroll.ItemId = itemId;
                _pr_Sa_Payroll.TimeKeepingType = TypeData;
                _pr_Sa_Payroll.LoadData();
            }
        }

        /// <summary>
        /// Tạo grid
        /// </summary>
        public void BindGrid()
        {
            // Builds the grid from DataObject's data set and table. Every column below is declared
            // before BindData runs at the end.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // R009 is the value the print handler collects from each row. R028 is the check-header
            // column it reads to decide whether a row is selected.
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R009), true, false);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(DataConstant.R028));
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R125), true, false);

            // R012, R118 and R104 are lookup columns, and GridTextBoxLookup handles lookups for
            // exactly these three field names.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(DataConstant.R012), true);

            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R025), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(DataConstant.R118));

            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R119), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(DataConstant.R104));

            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R105), true, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(DataConstant.R021), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(DataConstant.R020), "", "");

            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R109));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R108));

            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R014));

            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R110), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R111), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R322));

            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R086));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R087));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R088));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R089));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R090));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R091));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R092));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R093));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R094));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R095));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R096));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R097));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R098));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R099));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R100));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R101));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R102));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R103));

            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R323));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R324));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R325));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R326));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R327));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R328));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R329));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R330));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R331));

            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R081), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R082), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R083), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R084), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R085), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R066), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R067), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R068), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R069), false);

            grid.SetDateColumn(DataObject.GetFieldInfo(DataConstant.R018), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(DataConstant.R019), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R052), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R029), false, false); //comment

            // The two combo columns take their items from tables R314 and R315 of the same
            // DataSet. A missing table name gives null from the DataTableCollection indexer.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(DataConstant.R050), DataObject.DataSet.Tables[DataConstant.R314], DataConstant.R313, DataConstant.R050, ComboComType.NameOnly, true);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(DataConstant.R127), DataObject.DataSet.Tables[DataConstant.R315], DataConstant.R316, DataConstant.R127, ComboComType.NameOnly, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R317), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R318), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(DataConstant.R319), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R041), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R042), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataConstant.R320), false, false);

            grid.SetNumberColumn(DataObject.GetFieldInfo(DataConstant.R044), 0);

            grid.BindData();
        }

        /// <summary>
        /// Implement grid_GridTextBoxLookup event
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before the switch, so the DataConstant case labels
                // must match its upper-case form. Any other column falls through without a lookup.
                object objValue = sendgrid.GetValue(nrow, ncol);
                string columnName = ncol.FieldName.ToUpper();

                switch (columnName)
                {
                    case DataConstant.R104:
                        // R104 opens a tree lookup over the attendance item table and fills R105.
                        base.ProcessLookupColumnTree(sendgrid, textbox, TableName.ATTENDANCE_ITEM_TABLE, DataConstant.R023, nrow, ncol,
                                                     new string[] { DataConstant.R105 },
                                                     new string[] { DataConstant.R105 });
                        break;

                    case DataConstant.R118:
                        base.ProcessLookupColumn(sendgrid, textbox, TableName.PR_ITEM_VIEW, DataConstant.R023, nrow, ncol,
                                                 new string[] { DataConstant.R119 },
                                                 new string[] { DataConstant.R119 });
                        break;

                    case DataConstant.R012:
                        // The R012 lookup is limited by R332 followed by the user's payroll
                        // organization IDs joined by Functions.PopulateString. Unlike the other
                        // cases, its two field arrays differ in the third entry (R104 and R333).
                        base.ProcessLookupColumn(sendgrid, textbox, TableName.PR_DRILL_DOWN_BY_ORG, DataConstant.R332 + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID), nrow, ncol,
                                                 new string[] { DataConstant.R025, DataConstant.R118, DataConstant.R104 },
                                                 new string[] { DataConstant.R025, DataConstant.R118, DataConstant.R333 });
                        break;
                }
            }
            catch (Exception ex)
            {
                // Lookup failures go to the exception manager instead of a message box, unlike the
                // toolbar handlers.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Hàm thực hiện việc thiết lập các thông số kiểm soát trên control.
        /// </summary>
        public override void SetControls()
        {

        }

        /// <summary>
        /// The edit flags are set after base.LoadLayout, so they are the final values for these
        /// columns. Only R029 is editable, and the dates, R025, R052 and R105 are read-only.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ((ColumnView)grid.ViewGrid).Columns[DataConstant.R052].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[DataConstant.R029].OptionsColumn.AllowEdit = true;
            ((ColumnView)grid.ViewGrid).Columns[DataConstant.R018].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[DataConstant.R019].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[DataConstant.R021].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[DataConstant.R020].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[DataConstant.R025].OptionsColumn.AllowEdit = false;
            ((ColumnView)grid.ViewGrid).Columns[DataConstant.R105].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared helper. The
        /// edit-detail form type below uses the HRM helper instead.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region Event

        /// <summary>
        /// Reloads with the current dates and filters. On the first run of LoadData it only creates
        /// the data object.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void cboPrPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            // Takes the bounds from the selected period. A null SelectedItem would make the rp
            // access throw.
            ReportPeriod rp = (ReportPeriod)cboPrPeriod.ComboBox.SelectedItem;

            dayStart = rp.DayStart;
            dayEnd = rp.DayEnd;

            // ParaSQL stays null until LoadData has built it, so the date entries are rewritten
            // only once it exists. The reload that follows then uses both the new parameters and
            // the new filter dates.
            if (DataObject.ParaSQL != null)
            {
                DataObject.ParaSQL[DataConstant.R183] = DataConstant.R006 + dayStart.ToString("yyyy-MM-dd") + DataConstant.R006;
                DataObject.ParaSQL[DataConstant.R184] = DataConstant.R006 + dayEnd.ToString("yyyy-MM-dd") + DataConstant.R006;

            }
            this.LoadData();
        }

        private void btnCopyFormulaPre_Click(object sender, EventArgs e)
        {
            try
            {
                #region Get frame

                // The period picker opens on the current start month.
                FrmGetPeriod frm = new FrmGetPeriod(this.GARRERIAMain, false, dayStart.Month, false, string.Empty, false, string.Empty);

                #endregion Get frame

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Both bounds must differ from the current period. For example, a period with
                    // the same start but a different end fails this test and shows message
                    // HRM_SYS_MSG_0053 instead of copying.
                    if (frm.Period.DayStart != dayStart &&
                        frm.Period.DayEnd != dayEnd)
                    {
                        _pr_Sa_Payroll.CopyData(frm.Period.DayStart, frm.Period.DayEnd);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager[MsgConstant.HRM_SYS_MSG_0053]);
                    }
                }
            }
            catch (Exception er)
            {
                GARRERIAMessageBox.ShowErrorMessage(er.Message);
            }
        }

        private void btnExpFormula_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the formula calculation are shown as a message, not rethrown.
                ExpressionCalculation();
            }
            catch (Exception ex) { GARRERIAMessageBox.ShowErrorMessage(ex.Message); }
        }

        private void btnOfficalSalary_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a separate, non-modal form for the office type over the same dates. Its
                // Name carries a different type suffix than this form's.
                FrmPr_Sa_Payroll_EditList frm = new FrmPr_Sa_Payroll_EditList(this.GARRERIAMain, Salary_Org_Type.OFFICE, dayStart, dayEnd);
                frm.Show();
            }
            catch (Exception er)
            {
                GARRERIAMessageBox.ShowErrorMessage(er.Message);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e) // PrintButton Click
        {
            try
            {
                string _strListStaffId = "";

                // Builds the staff list from ticked rows, each R009 value trimmed, wrapped in R006
                // and followed by R003. Deleted rows are skipped because reading their values
                // throws. A DBNull in R028 makes Convert.ToBoolean throw, which the catch shows as
                // a message.
                foreach (DataRow dr in _pr_Sa_Payroll.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToBoolean(dr[DataConstant.R028]))
                        {
                            _strListStaffId = _strListStaffId + DataConstant.R006 + dr[DataConstant.R009].ToString().Trim() + DataConstant.R006 + DataConstant.R003;
                        }
                    }
                }

                // With no ticked row, a localized error is shown and the print form is never
                // opened.
                if (_strListStaffId == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(DataConstant.R128, DataConstant.R321));
                    return;
                }

                // Drops the final character of the built string before it goes to the print form.
                _strListStaffId = _strListStaffId.Remove(_strListStaffId.Length - 1);

                // The print dialog is modal with this form as owner. It receives the payroll
                // object and the staff list.
                DialogResult dlr = new FrmPr_Sa_PayRoll_Print(this.GARRERIAMain, _pr_Sa_Payroll, _strListStaffId, string.Empty).ShowDialog(this);
            }
            catch (Exception er)
            {
                GARRERIAMessageBox.ShowErrorMessage(er.Message);
            }
        }

        #endregion Event

        #endregion Method

        #region Code được generate bởi hệ thống

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then always lets the base
            // release its own resources.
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
        /// Designer layout. The period combo raises ComboChange to cboPrPeriod_ComboChange.
        /// btnLoad, garreriaButton1, garreriaButton2 and garreriaButton6 route to the load,
        /// formula, copy and preview handlers. btnOfficalSalary takes image 0 of imageList1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Sa_Payroll_EditList));
            this.cboPrPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOfficalSalary = new GARRERIA.Base.Controls.GARRERIAButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.garreriaButton6 = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 59);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1046, 463);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 51);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1044, 4);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1046, 522);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.garreriaButton6);
            this.groupTop.Controls.Add(this.btnOfficalSalary);
            this.groupTop.Controls.Add(this.garreriaButton2);
            this.groupTop.Controls.Add(this.garreriaButton1);
            this.groupTop.Controls.Add(this.btnLoad);
            this.groupTop.Controls.Add(this.cboPrPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1046, 51);
            // 
            // cboPrPeriod
            // 
            this.cboPrPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPrPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPrPeriod.HelpText = "";
            this.cboPrPeriod.LabelLength = 105;
            this.cboPrPeriod.LabelText = "";
            this.cboPrPeriod.Location = new System.Drawing.Point(11, 14);
            this.cboPrPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboPrPeriod.Name = "cboPrPeriod";
            this.cboPrPeriod.Size = new System.Drawing.Size(177, 23);
            this.cboPrPeriod.TabIndex = 2;
            this.cboPrPeriod.Text = "";
            this.cboPrPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPrPeriod_ComboChange);
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.ImageOptions.Image")));
            this.btnLoad.Location = new System.Drawing.Point(199, 12);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(109, 28);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.btnLoad.ToolTip = "Render grid data";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.ImageOptions.Image")));
            this.garreriaButton1.Location = new System.Drawing.Point(316, 12);
            this.garreriaButton1.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(109, 28);
            this.garreriaButton1.TabIndex = 2;
            this.garreriaButton1.Text = "Tính CT";
            this.garreriaButton1.ToolTip = "Tính công thức";
            this.garreriaButton1.Click += new System.EventHandler(this.btnExpFormula_Click);
            // 
            // garreriaButton2
            // 
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton2.ImageOptions.Image")));
            this.garreriaButton2.Location = new System.Drawing.Point(433, 12);
            this.garreriaButton2.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaButton2.Name = "garreriaButton2";
            this.garreriaButton2.Size = new System.Drawing.Size(95, 28);
            this.garreriaButton2.TabIndex = 2;
            this.garreriaButton2.Text = "Copy";
            this.garreriaButton2.ToolTip = "Sao chép dữ liệu";
            this.garreriaButton2.Click += new System.EventHandler(this.btnCopyFormulaPre_Click);
            // 
            // btnOfficalSalary
            // 
            this.btnOfficalSalary.HelpText = "";
            this.btnOfficalSalary.ImageOptions.ImageIndex = 0;
            this.btnOfficalSalary.ImageOptions.ImageList = this.imageList1;
            this.btnOfficalSalary.Location = new System.Drawing.Point(647, 12);
            this.btnOfficalSalary.Margin = new System.Windows.Forms.Padding(4);
            this.btnOfficalSalary.Name = "btnOfficalSalary";
            this.btnOfficalSalary.Size = new System.Drawing.Size(95, 28);
            this.btnOfficalSalary.TabIndex = 2;
            this.btnOfficalSalary.Text = "Chính thức";
            this.btnOfficalSalary.ToolTip = "Tính công chính thức";
            this.btnOfficalSalary.Click += new System.EventHandler(this.btnOfficalSalary_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "RUN.ICO");
            this.imageList1.Images.SetKeyName(1, "RUN2.ICO");
            this.imageList1.Images.SetKeyName(2, "OFFICAL.ICO");
            this.imageList1.Images.SetKeyName(3, "OFFICAL2.ICO");
            this.imageList1.Images.SetKeyName(4, "AC.ICO");
            // 
            // garreriaButton6
            // 
            this.garreriaButton6.HelpText = "";
            this.garreriaButton6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton6.ImageOptions.Image")));
            this.garreriaButton6.Location = new System.Drawing.Point(754, 12);
            this.garreriaButton6.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaButton6.Name = "garreriaButton6";
            this.garreriaButton6.Size = new System.Drawing.Size(117, 28);
            this.garreriaButton6.TabIndex = 2;
            this.garreriaButton6.ToolTip = "In phiếu y/c chấm công";
            this.garreriaButton6.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // FrmPr_Sa_Payroll_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 522);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmPr_Sa_Payroll_EditList";
            this.Text = "Bảng lương chính thức";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Code được generate bởi hệ thống
        #region Component variable

        /// <summary>
        /// Period combo whose items are ReportPeriod objects. Both GetDefaultCboDay and the combo
        /// handler cast its items to that type.
        /// </summary>
        private GARRERIASingleComboCom cboPrPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton btnLoad;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton1;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton2;
        private GARRERIA.Base.Controls.GARRERIAButton btnOfficalSalary;
        private ImageList imageList1;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton6;

        #endregion Component variable
    }
}
