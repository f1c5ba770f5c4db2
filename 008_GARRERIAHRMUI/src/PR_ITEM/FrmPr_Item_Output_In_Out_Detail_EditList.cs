/*
 * Shows a grid of item borrow and return detail rows for a date period, alongside an item tree
 * that is built but kept hidden, and lets the user pick the period from a preset combo or from two
 * date editors. The constructors store the period in mDay_Start and mDayEnd, sync the controls to
 * it through VisibleColumValue, then call LoadData. LoadData builds the data object's ParaSQL
 * table of quoted dates once, then loads. Changing the combo or validating either date editor
 * rewrites mDay_Start, mDayEnd and ParaSQL but does not reload; only the button click calls
 * LoadData again, so the grid keeps showing the old period until then.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;
using StringTable = Resources.StringTable;
using IntConstants = Resources.IntConstants;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_Output_In_Out_Detail_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject, assigned only in the null branch of LoadData; the event
        /// handlers read its ParaSQL through it.
        /// </summary>
        Pr_Item_Output_In_Out_Detail vList;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnCboDateStEn;
        private GARRERIADateCom fDateEnd;
        private GARRERIADateCom fDateStart;
        private GARRERIASingleComboCom cboDateCom;

        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDayEnd = DateTime.Today;

        #region Contructor

        /// <summary>
        /// Parameterless constructor: it only builds the controls and does no binding or loading,
        /// and the period stays at today from the field initializers.
        /// </summary>
        public FrmPr_Item_Output_In_Out_Detail_EditList()
            :base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form on today's period with the footer text hidden. The relation field names
        /// are set before InitializeComponent, and the tree is bound and configured even though
        /// ShowTreeList hides it.
        /// </summary>
        public FrmPr_Item_Output_In_Out_Detail_EditList(GARRERIAMain ftsmain)
            : base (ftsmain)
        {
            mDay_Start = DateTime.Today;
            mDayEnd = DateTime.Today;
            RelTreeListIdField = "Pr_ITEM_ID";
            RelGridIdField = "Pr_ITEM_ID";
            ParentRelGridIdField = "PARENT_Pr_ITEM_ID";
            InitializeComponent();
            ShowTextFooter = false;
            ShowTreeList = false;
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            // Focuses the root node so the tree has a current node before data is loaded; this
            // needs BindTreeList to have run first.
            treeList.SetFocusedNode(treeList.Nodes[(int)IDValue.Root]);

            // Runs before LoadData so the combo and date editors already show the period that
            // LoadData will write into ParaSQL.
            VisibleColumValue(mDay_Start, mDayEnd);
            LoadData();
            LoadLayout();
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(84364);
        }

        /// <summary>
        /// Same setup as the constructor above, but for a caller-supplied period and with footer
        /// text shown. The assignments to today are overwritten at once by dayStart and dayEnd.
        /// </summary>
        public FrmPr_Item_Output_In_Out_Detail_EditList(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
            : base(ftsmain)
        {
            mDay_Start = DateTime.Today;
            mDayEnd = DateTime.Today;
            mDay_Start = dayStart;
            mDayEnd = dayEnd;
            RelTreeListIdField = "Pr_ITEM_ID";
            RelGridIdField = "Pr_ITEM_ID";
            ParentRelGridIdField = "PARENT_Pr_ITEM_ID";
            InitializeComponent();
            ShowTextFooter = true;
            ShowTreeList = false;
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            treeList.SetFocusedNode(treeList.Nodes[(int)IDValue.Root]);

            VisibleColumValue(dayStart, dayEnd);
            LoadData();
            LoadLayout();
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(84380);
        }

        #endregion
        #region Properties and methodss
        #region Bindding

        /// <summary>
        /// Builds the item tree from the Pr_ITEM table, linked child to parent through Pr_ITEM_ID
        /// and PARENT_Pr_ITEM_ID, with three text columns.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["Pr_ITEM"], "Pr_ITEM_ID", "PARENT_Pr_ITEM_ID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Pr_ITEM_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("PARENT_Pr_ITEM_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("PR_ITEM_CODE"), false);
            treeList.BindData();
        }

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and selects the first entry
        /// whose DayStart and DayEnd both equal the given dates exactly. If no entry matches, index
        /// 0 stays selected while the date editors still show the given dates, so the combo and the
        /// editors can disagree.
        /// </summary>
        private void VisibleColumValue(DateTime Day_start, DateTime DayEnd)
        {
            ArrayList ls = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            this.cboDateCom.Set(ls);
            this.cboDateCom.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < this.cboDateCom.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod p = (ReportPeriod)this.cboDateCom.ComboBox.Properties.Items[i];
                // Both bounds must match, so a preset with the same start but a different end is
                // skipped.
                if (p.DayStart == Day_start)
                {
                    if (p.DayEnd == DayEnd)
                    {
                        this.cboDateCom.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The editors always get the passed dates, whether or not a preset matched.
            this.fDateStart.DateTime.EditValue = Day_start;
            this.fDateEnd.DateTime.EditValue = DayEnd;
        }

        /// <summary>
        /// Declares every grid column on the data object's table and binds it. Some columns are
        /// fixed as shown or hidden, and others take their flags and decimal settings from
        /// IntConstants entries.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_OUTPUT_IN_OUT_DETAIL_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_OUTPUT_IN_OUT_ID"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ROW"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ITEM_TYPE_BARCODE"), false, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_ITEM_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pr_ITEM_ID"), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_WAREHOUSE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ITEM_TYPE_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ITEM_PRODUCT_NAME"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_BORROW"), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_BORROW_PLAN"), "G");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_BORROW"), "G");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_BACK_PLAN"), "G");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_BACK"), "G");
            grid.SetTextColumn(DataObject.GetFieldInfo("TIME_BACK_REALITY_DAYS"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TIME_BACK_REALITY_HOURS"), IntConstants.ReadInt(83844));
            grid.SetNumberColumn(DataObject.GetFieldInfo("COST_PRICE"), IntConstants.ReadInt(83848));
            grid.SetNumberColumn(DataObject.GetFieldInfo("COST_FEE_PENDING"), IntConstants.ReadInt(83852));
            grid.SetNumberColumn(DataObject.GetFieldInfo("COST_FEE_TOTAL"), IntConstants.ReadInt(83856));
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANITY_BORROW"), IntConstants.ReadInt(83860));
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANITY_BACK"), IntConstants.ReadInt(83864));
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANITY_BALANCE"), IntConstants.ReadInt(83868));
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANITY_PENDING"), IntConstants.ReadInt(83872));
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANITY_RECEPTION"), IntConstants.ReadInt(83876));
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANITY_ERROR_BACK"), IntConstants.ReadInt(83880));
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON_BORROW_CODE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON_BORROW_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON_BORROW_DETAIL"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_PROPERTY_STATUS_BARCODE"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_PROPERTY_STATUS_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_PROPERTY_STATUS_CODE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300854)), IntConstants.ReadInt(83932) != 0, IntConstants.ReadInt(83936) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300873)), IntConstants.ReadInt(83940) != 0, IntConstants.ReadInt(83944) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300892)), IntConstants.ReadInt(83948) != 0, IntConstants.ReadInt(83952) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("BORROW_START"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("BORROW_END"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("BORROW_DAY_TOTAL"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BORROW_HOUR_TOTAL"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123482)), IntConstants.ReadInt(83972) != 0, IntConstants.ReadInt(83976) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123509)), IntConstants.ReadInt(83980) != 0, IntConstants.ReadInt(83984) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123540)), IntConstants.ReadInt(83988) != 0, IntConstants.ReadInt(83992) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.ReadInt(83996) != 0, IntConstants.ReadInt(84000) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.ReadInt(84004) != 0, IntConstants.ReadInt(84008) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.ReadInt(84012) != 0, IntConstants.ReadInt(84016) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.ReadInt(84020) != 0, IntConstants.ReadInt(84024) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300950)), IntConstants.ReadInt(84028) != 0, IntConstants.ReadInt(84032) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(32192)), IntConstants.ReadInt(84036) != 0, IntConstants.ReadInt(84040) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENT_Pr_ITEM_ID"), IntConstants.ReadInt(84044) != 0, IntConstants.ReadInt(84048) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ITEM_CODE"), IntConstants.ReadInt(84052) != 0, IntConstants.ReadInt(84056) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(279056)), IntConstants.ReadInt(84060) != 0, IntConstants.ReadInt(84064) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(277150)), IntConstants.ReadInt(84068) != 0, IntConstants.ReadInt(84072) != 0);
            grid.BindData();
        }

        /// <summary>
        /// Opens a lookup for the two lookup columns and does nothing for any other column. The
        /// column name is upper-cased first, so PR_ITEM_ID matches however the field name is cased.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox,  int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                DataRow row = sendgrid.ViewGrid.GetDataRow(nrow);
                string field_name = ncol.FieldName.ToUpper();
                if (field_name == "PR_WAREHOUSE_ID")
                {
                    // Warehouse lookup through Pr_Warehouse_Get, filtered by a StringTable prefix
                    // followed by the signed-in user's organization ID list; the same five fields
                    // are passed as both column arrays.
                    bool cancel = base.ProcessLookupColumn(sendgrid, textbox, "Pr_Warehouse_Get", StringTable.Get(300983) + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID), nrow, ncol, new string[] { StringTable.Get(1110), StringTable.Get(300911), StringTable.Get(123482), StringTable.Get(123509), StringTable.Get(123540) }, new string[] { StringTable.Get(1110), StringTable.Get(300911), StringTable.Get(123482), StringTable.Get(123509), StringTable.Get(123540) });
                }
                else if (field_name == "PR_ITEM_ID")
                {
                    // Item lookup through Pr_Item_Toys_By_Organization_Name with the filter "ALL",
                    // so it is not narrowed to the user's organizations.
                    bool cancel = base.ProcessLookupColumn(sendgrid, textbox, "Pr_Item_Toys_By_Organization_Name", "ALL", nrow, ncol, new string[] { StringTable.Get(277150) }, new string[] { StringTable.Get(277150) });
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion
        #region Data binding
        /// <summary>
        /// When no data object exists it only creates one and sets vList, without loading.
        /// Otherwise it builds ParaSQL on the first load and then loads with the current period.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Pr_Item_Output_In_Out_Detail(GARRERIAMain, false);
                vList = (Pr_Item_Output_In_Out_Detail)DataObject;
            }
            else
            {
                // An empty FormName marks the first load. On later calls ParaSQL is not rebuilt
                // here, so it relies on the event handlers to keep @DATE_START and @DATE_END
                // current.
                if (vList.FormName == string.Empty)
                {
                    vList.FormName = this.Name;
                    vList.ParaSQL = new System.Collections.Hashtable();
                    // Dates are formatted yyyy-MM-dd and placed between two single-quote strings,
                    // giving a four-digit year, then month and day, inside quotes.
                    vList.ParaSQL.Add("@DATE_START", Functions.PopulateString("'", this.mDay_Start.ToString("yyyy-MM-dd"), "'"));
                    vList.ParaSQL.Add("@DATE_END", Functions.PopulateString("'", this.mDayEnd.ToString("yyyy-MM-dd"), "'"));
                }
                // Day_Start and Day_End are refreshed on every load, unlike ParaSQL, which is
                // built only once.
                vList.Day_Start = this.mDay_Start;
                vList.Day_End = this.mDayEnd;
                vList.LoadData();
            }
        }

        /// <summary>
        /// Maps a table name to its edit-list form type through the HRM dictionary.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// The list form type comes from the shared common dictionary, not the HRM one.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion
        #endregion

        #region Event controls

        #region Toolbar
        /// <summary>
        /// Copies the chosen preset's bounds into the editors, the period fields and ParaSQL
        /// without reloading. Only GARRERIAException is routed to the exception manager here.
        /// </summary>
        private void cboDateCom_Changed(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod p = (ReportPeriod)this.cboDateCom.ComboBox.SelectedItem;
                this.fDateStart.DateTime.EditValue = p.DayStart;
                this.fDateEnd.DateTime.EditValue = p.DayEnd;
                mDay_Start = p.DayStart;
                mDayEnd = p.DayEnd;
                // ParaSQL is null until LoadData has run its first-load branch; in that case only
                // the fields change, and that first load later reads them.
                if (vList.ParaSQL != null)
                {
                    vList.ParaSQL["@DATE_START"] = Functions.PopulateString("'", this.mDay_Start.ToString("yyyy-MM-dd"), "'");
                    vList.ParaSQL["@DATE_END"] = Functions.PopulateString("'", this.mDayEnd.ToString("yyyy-MM-dd"), "'");
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Takes the period from the editors only when both hold a value that is neither null nor
        /// DBNull. Otherwise the previous period is kept, and LoadData runs in either case.
        /// </summary>
        private void btnCboDateStEn_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.fDateStart.DateTime.EditValue != null)
                {
                    if (this.fDateStart.DateTime.EditValue != System.DBNull.Value)
                    {
                        if (this.fDateEnd.DateTime.EditValue != null)
                        {
                            if (this.fDateEnd.DateTime.EditValue != System.DBNull.Value)
                            {
                                mDay_Start = Convert.ToDateTime(this.fDateStart.DateTime.EditValue);
                                mDayEnd = Convert.ToDateTime(this.fDateEnd.DateTime.EditValue);
                            }
                        }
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
        /// Fires after the start editor loses focus and validates. It applies both editors' dates
        /// to the fields and to ParaSQL under the same both-present check, but waits for the button
        /// to reload.
        /// </summary>
        private void fDateStart_Validated(Object sender, EventArgs e)
        {
            try
            {
                if (this.fDateStart.DateTime.EditValue != null)
                {
                    if (this.fDateStart.DateTime.EditValue != System.DBNull.Value)
                    {
                        if (this.fDateEnd.DateTime.EditValue != null)
                        {
                            if (this.fDateEnd.DateTime.EditValue != System.DBNull.Value)
                            {
                                mDay_Start = Convert.ToDateTime(this.fDateStart.DateTime.EditValue);
                                mDayEnd = Convert.ToDateTime(this.fDateEnd.DateTime.EditValue);
                                if (vList.ParaSQL != null)
                                {
                                    vList.ParaSQL["@DATE_START"] = Functions.PopulateString("'", this.mDay_Start.ToString("yyyy-MM-dd"), "'");
                                    vList.ParaSQL["@DATE_END"] = Functions.PopulateString("'", this.mDayEnd.ToString("yyyy-MM-dd"), "'");
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Mirrors fDateStart_Validated for the end editor, so editing either bound re-reads both
        /// editors together.
        /// </summary>
        private void fDateEnd_Validated(Object sender, EventArgs e)
        {
            try
            {
                if (this.fDateStart.DateTime.EditValue != null)
                {
                    if (this.fDateStart.DateTime.EditValue != System.DBNull.Value)
                    {
                        if (this.fDateEnd.DateTime.EditValue != null)
                        {
                            if (this.fDateEnd.DateTime.EditValue != System.DBNull.Value)
                            {
                                mDay_Start = Convert.ToDateTime(this.fDateStart.DateTime.EditValue);
                                mDayEnd = Convert.ToDateTime(this.fDateEnd.DateTime.EditValue);
                                if (vList.ParaSQL != null)
                                {
                                    vList.ParaSQL["@DATE_START"] = Functions.PopulateString("'", this.mDay_Start.ToString("yyyy-MM-dd"), "'");
                                    vList.ParaSQL["@DATE_END"] = Functions.PopulateString("'", this.mDayEnd.ToString("yyyy-MM-dd"), "'");
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release the rest.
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
        /// Creates the period controls, places them in groupTop, and wires the button click, the
        /// two Validated handlers and the combo change. Sizes, positions, flags and texts are read
        /// from IntConstants and StringTable entries.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Output_In_Out_Detail_EditList));
            this.btnCboDateStEn = new GARRERIAButton();
            this.fDateEnd = new GARRERIADateCom();
            this.fDateStart = new GARRERIADateCom();
            this.cboDateCom = new GARRERIASingleComboCom();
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
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(84144) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(84148), IntConstants.ReadInt(84152));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(84156), IntConstants.ReadInt(84160));
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(84164);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(84168), IntConstants.ReadInt(84172));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(84176), IntConstants.ReadInt(84180));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(84184), IntConstants.ReadInt(84188));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnCboDateStEn);
            this.groupTop.Controls.Add(this.fDateEnd);
            this.groupTop.Controls.Add(this.fDateStart);
            this.groupTop.Controls.Add(this.cboDateCom);
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(84192), IntConstants.ReadInt(84196));
            // 
            // btnCboDateStEn
            // 
            this.btnCboDateStEn.HelpText = "";
            this.btnCboDateStEn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(31153))));
            this.btnCboDateStEn.Location = new System.Drawing.Point(IntConstants.ReadInt(84200), IntConstants.ReadInt(84204));
            this.btnCboDateStEn.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(84208));
            this.btnCboDateStEn.Name = StringTable.Get(31214);
            this.btnCboDateStEn.Size = new System.Drawing.Size(IntConstants.ReadInt(84212), IntConstants.ReadInt(84216));
            this.btnCboDateStEn.TabIndex = IntConstants.ReadInt(84220);
            this.btnCboDateStEn.Text = StringTable.Get(301028);
            this.btnCboDateStEn.ToolTip = StringTable.Get(301051);
            this.btnCboDateStEn.Click += new System.EventHandler(this.btnCboDateStEn_Click);
            // 
            // fDateEnd
            // 
            this.fDateEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fDateEnd.HelpText = "";
            this.fDateEnd.IsChanged = IntConstants.ReadInt(84224) != 0;
            this.fDateEnd.LabelText = StringTable.Get(301122);
            this.fDateEnd.Location = new System.Drawing.Point(IntConstants.ReadInt(84228), IntConstants.ReadInt(84232));
            this.fDateEnd.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(84236));
            this.fDateEnd.Name = StringTable.Get(301129);
            this.fDateEnd.Size = new System.Drawing.Size(IntConstants.ReadInt(84240), IntConstants.ReadInt(84244));
            this.fDateEnd.TabIndex = IntConstants.ReadInt(84248);
            this.fDateEnd.Text = StringTable.Get(301122);
            this.fDateEnd.Validated += new System.EventHandler(this.fDateEnd_Validated);
            // 
            // fDateStart
            // 
            this.fDateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fDateStart.HelpText = "";
            this.fDateStart.IsChanged = IntConstants.ReadInt(84252) != 0;
            this.fDateStart.LabelText = StringTable.Get(301146);
            this.fDateStart.Location = new System.Drawing.Point(IntConstants.ReadInt(84256), IntConstants.ReadInt(84260));
            this.fDateStart.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(84264));
            this.fDateStart.Name = StringTable.Get(301151);
            this.fDateStart.Size = new System.Drawing.Size(IntConstants.ReadInt(84268), IntConstants.ReadInt(84272));
            this.fDateStart.TabIndex = IntConstants.ReadInt(84276);
            this.fDateStart.Text = StringTable.Get(301146);
            this.fDateStart.Validated += new System.EventHandler(this.fDateStart_Validated);
            // 
            // cboDateCom
            // 
            this.cboDateCom.BackColor = System.Drawing.Color.Transparent;
            this.cboDateCom.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(84280), (System.Drawing.FontStyle)IntConstants.ReadInt(84284), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(84288), (byte)IntConstants.ReadInt(84292));
            this.cboDateCom.HelpText = "";
            this.cboDateCom.LabelText = StringTable.Get(11269);
            this.cboDateCom.Location = new System.Drawing.Point(IntConstants.ReadInt(84296), IntConstants.ReadInt(84300));
            this.cboDateCom.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(84304));
            this.cboDateCom.Name = StringTable.Get(11292);
            this.cboDateCom.Size = new System.Drawing.Size(IntConstants.ReadInt(84308), IntConstants.ReadInt(84312));
            this.cboDateCom.TabIndex = IntConstants.ReadInt(84316);
            this.cboDateCom.Text = StringTable.Get(11269);
            this.cboDateCom.ComboChange += new ComboChangedEventHandler(this.cboDateCom_Changed);
            // 
            // FrmPr_Item_Output_In_Out_Detail_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(84320), IntConstants.ReadFloat(84324));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(84328);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(84332), IntConstants.ReadInt(84336));
            this.Name = StringTable.Get(301174);
            this.Text = StringTable.Get(301255);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(84340) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.ReadInt(84344) != 0);
            this.ResumeLayout(IntConstants.ReadInt(84348) != 0);
        }

        #endregion
    }
}
