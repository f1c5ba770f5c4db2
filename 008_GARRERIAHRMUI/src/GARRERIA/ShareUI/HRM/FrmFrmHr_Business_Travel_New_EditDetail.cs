/*
 * Edits or shows one business travel request in a two-tab WinForms form. The master record lives
 * in a Hr_Business_Travel object that is also the form's DataObject. Its fields bind to the
 * editors on the General tab, and another table of the same DataSet feeds grdDetail.
 * Hr_Business_Travel_Detail rows loaded by the master id feed grdSub on the Detail tab. In the
 * list-driven constructor LoadData runs twice: the first call creates the data objects and the
 * second fills them. Grid column layouts are read from GridManager by the reduced-toolbar
 * constructor, and written back when the form closes if the user is an admin.
 */
using GARRERIA.ShareUI.HRM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMBusiness.HR;
using System.Linq;
using GARRERIA.Base.Data;
using GARRERIA.Base.Controls;
using Resources;
using IntConstants = Resources.IntConstants;
using StringTable = Resources.StringTable;

namespace GARRERIA.ShareUI.HRM
{
    /// <summary>
    /// Detail form built on FrmDataEditDetail, which supplies DataObject, IdValue, FlagNew, the
    /// toolbar and saved-layout handling used below.
    /// </summary>
    public class FrmFrmHr_Business_Travel_New_EditDetail : FrmDataEditDetail
    {
        #region Fields.
        /// <summary>
        /// Same instance as DataObject once LoadData has run, so the typed loads here fill the
        /// DataSet the master bindings read from.
        /// </summary>
        HRMBusiness.HR.Hr_Business_Travel _Hr_Business_Travel;
        /// <summary>
        /// Child rows of the travel request, kept in their own DataSet and loaded by the master id
        /// as a foreign key; they feed only grdSub.
        /// </summary>
        HRMBusiness.HR.Hr_Business_Travel_Detail _Hr_Business_Travel_Detail;

        /// <summary>
        /// Designer container for non-visual components; Dispose frees it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected GARRERIATextCom txtEmployee_Req;
        private GARRERIAGroupBox gc_Startpoin;
        protected GARRERIATextCom txtNum_Day;
        protected GARRERIATextCom txtEmployee_id;
        private GARRERIAGroupBox gcDetail;
        protected GARRERIATextCom txtEmployee_Help;
        private GARRERIADataGrid grdDetail;
        protected GARRERIATextCom txtJob_TranName;
        protected GARRERIATextCom txtEmployee_Approved;
        protected GARRERIACheckCom ckOther;
        protected GARRERIACheckCom ckBus;
        protected GARRERIACheckCom ck_Train;
        protected GARRERIACheckCom ck_Airplane;
        protected GARRERIACheckCom ckHotel;
        private System.Windows.Forms.Label lblTransport;
        /// <summary>
        /// Inside this class the name DateTime means this date control, so System.DateTime must be
        /// written in full here.
        /// </summary>
        private GARRERIADateCom DateTime;
        private GARRERIAComboCom ComboBox_Status;
        protected GARRERIATextCom txtLeave_Hour;
        private GARRERIADateCom DateTime_From;
        private GARRERIADateCom DateTime_To;
        protected GARRERIATextCom txtEmployee_Check;
        private GARRERIATabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabPageGeneral;
        private GARRERIAGroupBox gcGeneral;
        private DevExpress.XtraTab.XtraTabPage tabPageDetail;
        private GARRERIAGroupBox gcSub;
        private GARRERIADataGrid grdSub;
        private GARRERIAButton btnCfgGrid;
        private GARRERIAButton btnCfgGridSub;
        protected GARRERIATextCom txtJob_Tran_Status_Id;
        #endregion

        #region Constructor.
        /// <summary>
        /// Parameterless constructor used by the designer: it only builds the controls, loads no
        /// data and adds no bindings or grid columns.
        /// </summary>
        public FrmFrmHr_Business_Travel_New_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opened from a list form: isnew picks between starting a blank record and loading the
        /// record whose key is id.
        /// </summary>
        public FrmFrmHr_Business_Travel_New_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, String condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            // Controls must exist before layout, data binding and control setup touch them.
            InitializeComponent();

            LoadLayout();
            LayoutItems();
            // First LoadData call: _Hr_Business_Travel is still null, so this only creates the
            // data objects that BinControls needs.
            LoadData();
            BinControls();
            SetControls();
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            if (FlagNew)
            {
                // New record: no second load, the form starts from the blank row NewRecord
                // prepares.
                NewRecord();
            }
            else
            {
                // Second LoadData call: the objects now exist, so this one loads the master row,
                // its job steps and its detail rows for IdValue.
                LoadData();
            }
        }

        /// <summary>
        /// Opened by id alone, with most toolbar commands hidden and both grids shown with their
        /// saved column layouts.
        /// </summary>
        public FrmFrmHr_Business_Travel_New_EditDetail(GARRERIAMain ftsmain, bool SaveandClose, object id)
            : base(ftsmain, SaveandClose)
        {
            this.IdValue = id;

            InitializeComponent();

            LoadLayout();
            LayoutItems();
            SetControls();
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            LoadData();
            // Grids are created and given columns before loadLayoutNewGrid and LayoutGrid, which
            // walk those columns; with no columns both loops would do nothing.
            BindNewGrid();
            BindGridDetail();
            BinControls();
            // Hides copy, navigation, refresh, undo, help, print, new, delete, Excel import and
            // all save commands, and disables Save.
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveEnable = false;
            this.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Runs before LayoutGrid, so stored column settings applied there, including
            // AllowEdit, replace the edit flags set here.
            loadLayoutNewGrid();

            LayoutGrid();
        }
        #endregion

        #region Overridable Methods.
        /// <summary>
        /// Builds a flow layout over panelmain: 10 top margin, 1 bottom, 5 near side, gaps of 5
        /// both ways, with automatic layout off.
        /// </summary>
        public override void LayoutItems()
        {
            base.LayoutItems();

            GARRERIA.Base.Layout.FlowLayout flow = new GARRERIA.Base.Layout.FlowLayout();
            flow.ContainerControl = this.panelmain;
            flow.TopMargin = 10; flow.BottomMargin = 1; flow.HorzNearMargin = 5;
            flow.VGap = 5; flow.HGap = 5; flow.AutoLayout = false; flow.Alignment = FlowAlignment.SingleLeast;
        }
        /// <summary>
        /// Two-phase load keyed on _Hr_Business_Travel: while it is null the call only creates the
        /// master and detail objects and reads nothing.
        /// </summary>
        public override void LoadData()
        {
            if (_Hr_Business_Travel == null)
            {
                this.DataObject = new Hr_Business_Travel(this.GARRERIAMain,false);
                _Hr_Business_Travel = this.DataObject as Hr_Business_Travel;

                _Hr_Business_Travel_Detail = new Hr_Business_Travel_Detail(this.GARRERIAMain, false, false);
            }
            else
            {
                // IdValue must not be null here because ToString is called on it; an empty string
                // falls through to a plain LoadData.
                if (!String.IsNullOrEmpty(this.IdValue.ToString()))
                {
                    _Hr_Business_Travel.LoadDataByID(this.IdValue);
                    // Job-step data for the same request is loaded by the id as text, while the
                    // other two loads take the raw id.
                    _Hr_Business_Travel.LoadStepJobTran(this.IdValue.ToString());
                    // Detail rows are fetched by foreign key, so grdSub shows only children of
                    // this master id.
                    _Hr_Business_Travel_Detail.LoadDataByFrkey(this.IdValue);
                }
                else
                {
                    _Hr_Business_Travel.LoadData();
                }
            }
        }

        /// <summary>
        /// Each master field binds by the path "TableName.COLUMN" into DataObject.DataSet, so
        /// DataObject must exist before this runs and the column names must match that table.
        /// WinForms rejects a second binding on the same control property, so call this only once
        /// per form instance. The check boxes bind their EditValue, the checked state.
        /// </summary>
        public override void BinControls()
        {

            //Binding Master
            Binding b1 = txtEmployee_Req.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_ID_REQ");
            Binding b2 = DateTime.DateTime.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".TRAN_DATE");
            Binding b3 = txtEmployee_id.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_ID");
            Binding b4 = DateTime_To.DateTime.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".TO_DATE");
            Binding b5 = DateTime_From.DateTime.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".FROM_DATE");
            Binding b6 = txtNum_Day.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".NUMDAY");
            Binding b7 = txtLeave_Hour.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".NUMHOUR");
            Binding b8 = ckHotel.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".IS_HOTEL");
            Binding b9 = ck_Airplane.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".IS_AIRPLANE");
            Binding b10 = ck_Train.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".IS_TRAIN");
            Binding b11 = ckBus.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".IS_BUS");
            Binding b12 = ckOther.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + ".IS_OTHER");
            Binding b13 = txtEmployee_Check.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_CHECK");
            Binding b14 = txtEmployee_Approved.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_APPROVED");
            Binding b15 = txtEmployee_Help.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_AGENTHELP");
            Binding b16 = txtJob_Tran_Status_Id.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".JOBTRAN_STATUS_ID");
            // The combo's Text, not a selected item value, carries STATUS_ID, so the column
            // receives exactly the text the combo shows.
            Binding b17 = ComboBox_Status.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".STATUS_ID");
            Binding b18 = txtJob_TranName.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, DataObject.TableName + ".JOBTRAN_NAME");



        }

        /// <summary>
        /// grdDetail works over a second table in the master DataSet, found by a name from
        /// StringTable. If no table has that name, Tables returns null and reading TableName
        /// throws. Only IS_CONTROL_DAY (Boolean, check) and NUM_DAY (Int32, text) get explicit
        /// column setup before BindData.
        /// </summary>
        public void BindNewGrid()
        {
            ((GARRERIADataGrid)grdDetail).CreateGrid(this.DataObject.DataSet, this.DataObject.DataSet.Tables[StringTable.Get(1052)], this.DataObject.DataSet.Tables[StringTable.Get(1052)].TableName);

            ((GARRERIADataGrid)grdDetail).SetCheckColumn(GARRERIAMain.FieldManager.GetFieldInfo
                                               (this.DataObject.DataSet.Tables[StringTable.Get(1052)].TableName,
                                               "IS_CONTROL_DAY", System.Data.DbType.Boolean, true));

            ((GARRERIADataGrid)grdDetail).SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo
                                                (this.DataObject.DataSet.Tables[StringTable.Get(1052)].TableName,
                                                "NUM_DAY", System.Data.DbType.Int32, true), true, false);


            ((GARRERIADataGrid)grdDetail).BindData();

        }

        /// <summary>
        /// grdSub binds to the detail object's own table with six columns, three text, two dates,
        /// then a note. BindData comes last so the grid is bound after its columns are defined.
        /// </summary>
        public void BindGridDetail()
        {
            ((GARRERIADataGrid)grdSub).CreateGrid(this._Hr_Business_Travel_Detail.DataSet, this._Hr_Business_Travel_Detail.DataTable, this._Hr_Business_Travel_Detail.TableName);

            ((GARRERIADataGrid)grdSub).SetTextColumn(this._Hr_Business_Travel_Detail.GetFieldInfo("JOB_POINT_NAME"), true, false);
            ((GARRERIADataGrid)grdSub).SetTextColumn(this._Hr_Business_Travel_Detail.GetFieldInfo("JOB_POINT_ID"), true, false);
            ((GARRERIADataGrid)grdSub).SetTextColumn(this._Hr_Business_Travel_Detail.GetFieldInfo("JOB_POINT_ADDRESS"), true, false);
            ((GARRERIADataGrid)grdSub).SetDateColumn(this._Hr_Business_Travel_Detail.GetFieldInfo("FROM_DATE"), "FROM_DATE", "FROM_DATE");
            ((GARRERIADataGrid)grdSub).SetDateColumn(this._Hr_Business_Travel_Detail.GetFieldInfo("TO_DATE"), "TO_DATE", "TO_DATE");
            ((GARRERIADataGrid)grdSub).SetTextColumn(this._Hr_Business_Travel_Detail.GetFieldInfo("NOTE"), true, false);
            ((GARRERIADataGrid)grdSub).BindData();



        }

        /// <summary>
        /// grdDetail columns become read-only and grdSub columns editable, and the master group box
        /// is enabled.
        /// </summary>
        public void loadLayoutNewGrid()
        {
            foreach (GridColumn col in ((GridView)((GARRERIADataGrid)grdDetail).ViewGrid).Columns)
            {
                col.OptionsColumn.AllowEdit = false;
            }
            foreach (GridColumn col in ((GridView)((GARRERIADataGrid)grdSub).ViewGrid).Columns)
            {
                col.OptionsColumn.AllowEdit = true;
            }

            gc_Startpoin.Enabled = true;
        }

        /// <summary>
        /// Shared by btnCfgGrid and btnCfgGridSub, so either button opens one customization window
        /// covering both grids at screen point 300,300.
        /// </summary>
        private void btnCfgGrid_Click(object sender, EventArgs e)
        {
            GARRERIAButton btnCfgGrid = sender as GARRERIAButton;
            this.FormCustomization(new Point(300, 300), this.GARRERIAMain, StringTable.Get(1271));
        }

        /// <summary>
        /// Any earlier customization window is disposed first, so at most one is open. Adding it as
        /// an owned form keeps it above this form and ties it to this form's minimize and close.
        /// </summary>
        protected void FormCustomization(Point showpoint, GARRERIAMain ftsmain, string typegrid)
        {
            this.DestroyCustomization();
            List<GARRERIADataGrid> listgrid = new List<GARRERIADataGrid>(2);
            listgrid.Add(grdDetail);
            listgrid.Add(grdSub);
            customizationForm = new CustomizationForm(this, listgrid, ftsmain, true, true);
            this.AddOwnedForm(customizationForm);
            customizationForm.ShowCustomization(showpoint);
        }

        /// <summary>
        /// Clears the field after disposing so a second call, or the call from OnClosing, does
        /// nothing.
        /// </summary>
        protected void DestroyCustomization()
        {
            if (customizationForm != null)
            {
                customizationForm.Dispose();
                customizationForm = null;
            }
        }

        /// <summary>
        /// Saves the form layout, then the grid layouts, then closes the customization window. If
        /// any step throws, the later steps are skipped and the exception goes to ExceptionManager.
        /// Cancel is set to false so the form still closes.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                System.Windows.Forms.FormWindowState formWindowState = this.WindowState;
                base.SaveLayout(GARRERIAMain);
                this.SaveGridLayout();
                this.DestroyCustomization();
            }
            catch (Exception ex)
            {
                e.Cancel = false;
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion


        /// <summary>
        /// Applies stored per-column settings keyed by form name, grid name and field name. The
        /// first two loops give each column a stored position, falling back to its absolute index;
        /// the third column created defaults to 2. The next loops reload each column's full info
        /// and assign position, width, editability, filtering, caption, left fixing and summary.
        /// </summary>
        protected void LayoutGrid()
        {

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grdSub.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, grdSub.Name, col.FieldName, col.AbsoluteIndex);
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grdDetail.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, grdDetail.Name, col.FieldName, col.AbsoluteIndex);
            }


            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grdSub.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo gridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, grdSub.Name, col.FieldName);
                col.VisibleIndex = gridColumnInfo.VisibleIndex;
                col.Width = gridColumnInfo.Width;
                col.OptionsColumn.AllowEdit = gridColumnInfo.Enabled;
                col.OptionsFilter.AllowFilter = gridColumnInfo.Filtered;
                col.Caption = gridColumnInfo.DisplayName;
                col.Fixed = gridColumnInfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (gridColumnInfo.IsSum) grdSub.SetSummary(col, gridColumnInfo.SumType);

                // Only columns that implement IRequire take the stored required flag; required
                // ones get the Info system colour as cell background.
                GARRERIA.Base.Controls.IRequire control = col as GARRERIA.Base.Controls.IRequire;
                if (control != null)
                {
                    control.Require = gridColumnInfo.Require;
                    if (control.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao get their own font, and only in grdSub; grdDetail keeps its
            // default.
            if (this.GARRERIAMain.Language == Base.Systems.Language.JP)
            {
                grdSub.SetFont("Arial Unicode MS");
            }
            if (this.GARRERIAMain.Language == Base.Systems.Language.LAOS)
            {
                grdSub.SetFont("Phetsarath OT");
            }

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grdDetail.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo gridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, grdDetail.Name, col.FieldName);
                col.VisibleIndex = gridColumnInfo.VisibleIndex;
                col.Width = gridColumnInfo.Width;
                col.OptionsColumn.AllowEdit = gridColumnInfo.Enabled;
                col.OptionsFilter.AllowFilter = gridColumnInfo.Filtered;
                col.Caption = gridColumnInfo.DisplayName;
                col.Fixed = gridColumnInfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (gridColumnInfo.IsSum) grdDetail.SetSummary(col, gridColumnInfo.SumType);

                GARRERIA.Base.Controls.IRequire control = col as GARRERIA.Base.Controls.IRequire;
                if (control != null)
                {
                    control.Require = gridColumnInfo.Require;
                    if (control.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only admins write settings. Each column's current state is compared with the stored info
        /// on nine fields. A write happens only when one differs; a width changed from 100 to 120
        /// triggers one save call.
        /// </summary>
        protected void SaveGridLayout()
        {
            if (GARRERIA.Base.Utilities.Functions.IsAdmin(this.GARRERIAMain))
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in grdSub.ViewGrid.Columns)
                {
                    GARRERIA.Base.Controls.IRequire control = col as GARRERIA.Base.Controls.IRequire;

                    // Columns without IRequire count as not required and are saved with order 0;
                    // required ones are saved with 1.
                    bool require = false; int requireOrder = 0;
                    if (control != null)
                    {
                        requireOrder = control.Require ? (int)1 : (int)0;
                        require = control.Require ? (bool)true : (bool)false;
                    }
                    string sumType = String.Empty;
                    string userFormat = String.Empty;
                    // Only a Sum summary counts; any other summary type saves as no summary with
                    // an empty type text.
                    bool isSum = (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum) == true;
                    bool fixColumn = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (isSum) sumType = GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);

                    GARRERIAGridColumnInfo gridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, grdSub.Name, col.FieldName);
                    if (gridColumnInfo.VisibleIndex != col.VisibleIndex || gridColumnInfo.Enabled != col.OptionsColumn.AllowEdit ||
                        gridColumnInfo.Visible != col.Visible || gridColumnInfo.Width != col.Width ||
                        gridColumnInfo.Filtered != col.OptionsFilter.AllowFilter || gridColumnInfo.Require != require ||
                        gridColumnInfo.FixColumn != fixColumn || gridColumnInfo.IsSum != isSum || gridColumnInfo.SumType != sumType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, grdSub.Name, col.FieldName,
                            col.OptionsColumn.AllowEdit, col.Visible, col.Width, col.VisibleIndex, requireOrder,
                            col.OptionsFilter.AllowFilter, fixColumn, isSum, sumType, userFormat);
                    }
                }
                // Same comparison and save as for grdSub, keyed by grdDetail's name.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in grdDetail.ViewGrid.Columns)
                {
                    GARRERIA.Base.Controls.IRequire control = col as GARRERIA.Base.Controls.IRequire;

                    bool require = false; int requireOrder = 0;
                    if (control != null)
                    {
                        requireOrder = control.Require ? (int)1 : (int)0;
                        require = control.Require ? (bool)true : (bool)false;
                    }
                    string sumType = String.Empty;
                    string userFormat = String.Empty;
                    bool isSum = (col.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum) == true;
                    bool fixColumn = col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    if (isSum) sumType = GARRERIAMain.GridManager.SummaryItemText(col.SummaryItem.SummaryType);

                    GARRERIAGridColumnInfo gridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, grdDetail.Name, col.FieldName);
                    if (gridColumnInfo.VisibleIndex != col.VisibleIndex || gridColumnInfo.Enabled != col.OptionsColumn.AllowEdit ||
                        gridColumnInfo.Visible != col.Visible || gridColumnInfo.Width != col.Width ||
                        gridColumnInfo.Filtered != col.OptionsFilter.AllowFilter || gridColumnInfo.Require != require ||
                        gridColumnInfo.FixColumn != fixColumn || gridColumnInfo.IsSum != isSum || gridColumnInfo.SumType != sumType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, grdDetail.Name, col.FieldName,
                            col.OptionsColumn.AllowEdit, col.Visible, col.Width, col.VisibleIndex, requireOrder,
                            col.OptionsFilter.AllowFilter, fixColumn, isSum, sumType, userFormat);
                    }
                }


            }
        }

        #region Designer.
        /// <summary>
        /// Standard designer cleanup: components are disposed only on an explicit dispose, then the
        /// base form releases its own resources.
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
        /// Designer setup: sizes, positions, flags and texts come from IntConstants and StringTable
        /// entries. Layout is suspended while controls are created and nested, then resumed. The
        /// General tab holds gcGeneral, containing the master editors in gc_Startpoin and grdDetail
        /// in gcDetail. The Detail tab holds grdSub in gcSub. Both configuration buttons are wired
        /// to btnCfgGrid_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFrmHr_Business_Travel_New_EditDetail));
            this.txtEmployee_Req = new GARRERIATextCom();
            this.gc_Startpoin = new GARRERIAGroupBox();
            this.txtLeave_Hour = new GARRERIATextCom();
            this.DateTime_From = new GARRERIADateCom();
            this.DateTime_To = new GARRERIADateCom();
            this.ComboBox_Status = new GARRERIAComboCom();
            this.DateTime = new GARRERIADateCom();
            this.txtJob_TranName = new GARRERIATextCom();
            this.txtEmployee_Approved = new GARRERIATextCom();
            this.txtEmployee_Check = new GARRERIATextCom();
            this.ckOther = new GARRERIACheckCom();
            this.ckBus = new GARRERIACheckCom();
            this.ck_Train = new GARRERIACheckCom();
            this.ck_Airplane = new GARRERIACheckCom();
            this.ckHotel = new GARRERIACheckCom();
            this.lblTransport = new System.Windows.Forms.Label();
            this.txtEmployee_Help = new GARRERIATextCom();
            this.txtEmployee_id = new GARRERIATextCom();
            this.txtNum_Day = new GARRERIATextCom();
            this.gcDetail = new GARRERIAGroupBox();
            this.btnCfgGrid = new GARRERIAButton();
            this.grdDetail = new GARRERIADataGrid();
            this.tabMain = new GARRERIATabControl();
            this.tabPageDetail = new DevExpress.XtraTab.XtraTabPage();
            this.gcSub = new GARRERIAGroupBox();
            this.btnCfgGridSub = new GARRERIAButton();
            this.grdSub = new GARRERIADataGrid();
            this.tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.gcGeneral = new GARRERIAGroupBox();
            this.txtJob_Tran_Status_Id = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Startpoin)).BeginInit();
            this.gc_Startpoin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            this.gcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSub)).BeginInit();
            this.gcSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGeneral)).BeginInit();
            this.gcGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(IntConstants.Get(372), IntConstants.Get(376), IntConstants.Get(380), IntConstants.Get(384));
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(388), IntConstants.Get(392));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.Get(396) != 0;
            this.palMain.Controls.Add(this.tabMain);
            this.palMain.Margin = new System.Windows.Forms.Padding(IntConstants.Get(400));
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(404), IntConstants.Get(408));
            // 
            // txtEmployee_Req
            // 
            this.txtEmployee_Req.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Req.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(412);
            this.txtEmployee_Req.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_Req.HelpText = "";
            this.txtEmployee_Req.LabelLength = IntConstants.Get(416);
            this.txtEmployee_Req.LabelText = StringTable.Get(1336);
            this.txtEmployee_Req.Location = new System.Drawing.Point(IntConstants.Get(420), IntConstants.Get(424));
            this.txtEmployee_Req.Margin = new System.Windows.Forms.Padding(IntConstants.Get(428));
            this.txtEmployee_Req.Name = StringTable.Get(1363);
            this.txtEmployee_Req.Size = new System.Drawing.Size(IntConstants.Get(432), IntConstants.Get(436));
            this.txtEmployee_Req.TabIndex = IntConstants.Get(440);
            this.txtEmployee_Req.Text = StringTable.Get(1336);
            // 
            // gc_Startpoin
            // 
            this.gc_Startpoin.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(444);
            this.gc_Startpoin.Controls.Add(this.txtJob_Tran_Status_Id);
            this.gc_Startpoin.Controls.Add(this.txtLeave_Hour);
            this.gc_Startpoin.Controls.Add(this.DateTime_From);
            this.gc_Startpoin.Controls.Add(this.DateTime_To);
            this.gc_Startpoin.Controls.Add(this.ComboBox_Status);
            this.gc_Startpoin.Controls.Add(this.DateTime);
            this.gc_Startpoin.Controls.Add(this.txtJob_TranName);
            this.gc_Startpoin.Controls.Add(this.txtEmployee_Approved);
            this.gc_Startpoin.Controls.Add(this.txtEmployee_Check);
            this.gc_Startpoin.Controls.Add(this.ckOther);
            this.gc_Startpoin.Controls.Add(this.ckBus);
            this.gc_Startpoin.Controls.Add(this.ck_Train);
            this.gc_Startpoin.Controls.Add(this.ck_Airplane);
            this.gc_Startpoin.Controls.Add(this.ckHotel);
            this.gc_Startpoin.Controls.Add(this.lblTransport);
            this.gc_Startpoin.Controls.Add(this.txtEmployee_Help);
            this.gc_Startpoin.Controls.Add(this.txtEmployee_id);
            this.gc_Startpoin.Controls.Add(this.txtNum_Day);
            this.gc_Startpoin.Controls.Add(this.txtEmployee_Req);
            this.gc_Startpoin.Location = new System.Drawing.Point(IntConstants.Get(448), IntConstants.Get(452));
            this.gc_Startpoin.Margin = new System.Windows.Forms.Padding(IntConstants.Get(456));
            this.gc_Startpoin.Name = StringTable.Get(1394);
            this.gc_Startpoin.Size = new System.Drawing.Size(IntConstants.Get(460), IntConstants.Get(464));
            this.gc_Startpoin.TabIndex = IntConstants.Get(468);
            this.gc_Startpoin.Text = StringTable.Get(1419);
            // 
            // txtLeave_Hour
            // 
            this.txtLeave_Hour.BackColor = System.Drawing.Color.Transparent;
            this.txtLeave_Hour.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(472);
            this.txtLeave_Hour.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLeave_Hour.HelpText = "";
            this.txtLeave_Hour.LabelLength = IntConstants.Get(476);
            this.txtLeave_Hour.LabelText = StringTable.Get(1436);
            this.txtLeave_Hour.Location = new System.Drawing.Point(IntConstants.Get(480), IntConstants.Get(484));
            this.txtLeave_Hour.Margin = new System.Windows.Forms.Padding(IntConstants.Get(488));
            this.txtLeave_Hour.Name = StringTable.Get(1455);
            this.txtLeave_Hour.Size = new System.Drawing.Size(IntConstants.Get(492), IntConstants.Get(496));
            this.txtLeave_Hour.TabIndex = IntConstants.Get(500);
            this.txtLeave_Hour.Text = StringTable.Get(1436);
            // 
            // DateTime_From
            // 
            this.DateTime_From.AccessibleDescription = "";
            this.DateTime_From.BackColor = System.Drawing.Color.Transparent;
            this.DateTime_From.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateTime_From.HelpText = "";
            this.DateTime_From.IsChanged = IntConstants.Get(504) != 0;
            this.DateTime_From.LabelLength = IntConstants.Get(508);
            this.DateTime_From.LabelText = StringTable.Get(1482);
            this.DateTime_From.Location = new System.Drawing.Point(IntConstants.Get(512), IntConstants.Get(516));
            this.DateTime_From.Margin = new System.Windows.Forms.Padding(IntConstants.Get(520));
            this.DateTime_From.Name = StringTable.Get(1497);
            this.DateTime_From.Size = new System.Drawing.Size(IntConstants.Get(524), IntConstants.Get(528));
            this.DateTime_From.TabIndex = IntConstants.Get(532);
            this.DateTime_From.Text = StringTable.Get(1482);
            // 
            // DateTime_To
            // 
            this.DateTime_To.AccessibleDescription = "";
            this.DateTime_To.BackColor = System.Drawing.Color.Transparent;
            this.DateTime_To.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateTime_To.HelpText = "";
            this.DateTime_To.IsChanged = IntConstants.Get(536) != 0;
            this.DateTime_To.LabelLength = IntConstants.Get(540);
            this.DateTime_To.LabelText = StringTable.Get(1520);
            this.DateTime_To.Location = new System.Drawing.Point(IntConstants.Get(544), IntConstants.Get(548));
            this.DateTime_To.Margin = new System.Windows.Forms.Padding(IntConstants.Get(552));
            this.DateTime_To.Name = StringTable.Get(1541);
            this.DateTime_To.Size = new System.Drawing.Size(IntConstants.Get(556), IntConstants.Get(560));
            this.DateTime_To.TabIndex = IntConstants.Get(564);
            this.DateTime_To.Text = StringTable.Get(1520);
            // 
            // ComboBox_Status
            // 
            this.ComboBox_Status.BackColor = System.Drawing.Color.Transparent;
            this.ComboBox_Status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBox_Status.HelpText = "";
            this.ComboBox_Status.IsChanged = IntConstants.Get(568) != 0;
            this.ComboBox_Status.LabelLength = IntConstants.Get(572);
            this.ComboBox_Status.LabelText = StringTable.Get(1568);
            this.ComboBox_Status.Location = new System.Drawing.Point(IntConstants.Get(576), IntConstants.Get(580));
            this.ComboBox_Status.Margin = new System.Windows.Forms.Padding(IntConstants.Get(584));
            this.ComboBox_Status.Name = StringTable.Get(1605);
            this.ComboBox_Status.Size = new System.Drawing.Size(IntConstants.Get(588), IntConstants.Get(592));
            this.ComboBox_Status.TabIndex = IntConstants.Get(596);
            this.ComboBox_Status.Text = StringTable.Get(1568);
            // 
            // DateTime
            // 
            this.DateTime.AccessibleDescription = "";
            this.DateTime.BackColor = System.Drawing.Color.Transparent;
            this.DateTime.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateTime.HelpText = "";
            this.DateTime.IsChanged = IntConstants.Get(600) != 0;
            this.DateTime.LabelLength = IntConstants.Get(604);
            this.DateTime.LabelText = StringTable.Get(1636);
            this.DateTime.Location = new System.Drawing.Point(IntConstants.Get(608), IntConstants.Get(612));
            this.DateTime.Margin = new System.Windows.Forms.Padding(IntConstants.Get(616));
            this.DateTime.Name = StringTable.Get(1661);
            this.DateTime.Size = new System.Drawing.Size(IntConstants.Get(620), IntConstants.Get(624));
            this.DateTime.TabIndex = IntConstants.Get(628);
            this.DateTime.Text = StringTable.Get(1636);
            // 
            // txtJob_TranName
            // 
            this.txtJob_TranName.BackColor = System.Drawing.Color.Transparent;
            this.txtJob_TranName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(632);
            this.txtJob_TranName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtJob_TranName.HelpText = "";
            this.txtJob_TranName.LabelLength = IntConstants.Get(636);
            this.txtJob_TranName.LabelText = StringTable.Get(1684);
            this.txtJob_TranName.Location = new System.Drawing.Point(IntConstants.Get(640), IntConstants.Get(644));
            this.txtJob_TranName.Margin = new System.Windows.Forms.Padding(IntConstants.Get(648));
            this.txtJob_TranName.Name = StringTable.Get(1731);
            this.txtJob_TranName.Size = new System.Drawing.Size(IntConstants.Get(652), IntConstants.Get(656));
            this.txtJob_TranName.TabIndex = IntConstants.Get(660);
            this.txtJob_TranName.Text = StringTable.Get(1684);
            // 
            // txtEmployee_Approved
            // 
            this.txtEmployee_Approved.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Approved.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(664);
            this.txtEmployee_Approved.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_Approved.HelpText = "";
            this.txtEmployee_Approved.LabelLength = IntConstants.Get(668);
            this.txtEmployee_Approved.LabelText = StringTable.Get(1762);
            this.txtEmployee_Approved.Location = new System.Drawing.Point(IntConstants.Get(672), IntConstants.Get(676));
            this.txtEmployee_Approved.Margin = new System.Windows.Forms.Padding(IntConstants.Get(680));
            this.txtEmployee_Approved.Name = StringTable.Get(1787);
            this.txtEmployee_Approved.Size = new System.Drawing.Size(IntConstants.Get(684), IntConstants.Get(688));
            this.txtEmployee_Approved.TabIndex = IntConstants.Get(692);
            this.txtEmployee_Approved.Text = StringTable.Get(1762);
            // 
            // txtEmployee_Check
            // 
            this.txtEmployee_Check.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Check.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(696);
            this.txtEmployee_Check.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_Check.HelpText = "";
            this.txtEmployee_Check.LabelLength = IntConstants.Get(700);
            this.txtEmployee_Check.LabelText = StringTable.Get(1828);
            this.txtEmployee_Check.Location = new System.Drawing.Point(IntConstants.Get(704), IntConstants.Get(708));
            this.txtEmployee_Check.Margin = new System.Windows.Forms.Padding(IntConstants.Get(712));
            this.txtEmployee_Check.Name = StringTable.Get(1859);
            this.txtEmployee_Check.Size = new System.Drawing.Size(IntConstants.Get(716), IntConstants.Get(720));
            this.txtEmployee_Check.TabIndex = IntConstants.Get(724);
            this.txtEmployee_Check.Text = StringTable.Get(1828);
            // 
            // ckOther
            // 
            this.ckOther.BackColor = System.Drawing.Color.Transparent;
            this.ckOther.HelpText = "";
            this.ckOther.LabelLenght = IntConstants.Get(728);
            this.ckOther.LabelText = StringTable.Get(1894);
            this.ckOther.Location = new System.Drawing.Point(IntConstants.Get(732), IntConstants.Get(736));
            this.ckOther.Margin = new System.Windows.Forms.Padding(IntConstants.Get(740));
            this.ckOther.Name = StringTable.Get(1903);
            this.ckOther.Size = new System.Drawing.Size(IntConstants.Get(744), IntConstants.Get(748));
            this.ckOther.TabIndex = IntConstants.Get(752);
            this.ckOther.Text = StringTable.Get(1894);
            // 
            // ckBus
            // 
            this.ckBus.BackColor = System.Drawing.Color.Transparent;
            this.ckBus.HelpText = "";
            this.ckBus.LabelLenght = IntConstants.Get(756);
            this.ckBus.LabelText = StringTable.Get(1918);
            this.ckBus.Location = new System.Drawing.Point(IntConstants.Get(760), IntConstants.Get(764));
            this.ckBus.Margin = new System.Windows.Forms.Padding(IntConstants.Get(768));
            this.ckBus.Name = StringTable.Get(1935);
            this.ckBus.Size = new System.Drawing.Size(IntConstants.Get(772), IntConstants.Get(776));
            this.ckBus.TabIndex = IntConstants.Get(780);
            this.ckBus.Text = StringTable.Get(1918);
            // 
            // ck_Train
            // 
            this.ck_Train.BackColor = System.Drawing.Color.Transparent;
            this.ck_Train.HelpText = "";
            this.ck_Train.LabelLenght = IntConstants.Get(784);
            this.ck_Train.LabelText = StringTable.Get(1946);
            this.ck_Train.Location = new System.Drawing.Point(IntConstants.Get(788), IntConstants.Get(792));
            this.ck_Train.Margin = new System.Windows.Forms.Padding(IntConstants.Get(796));
            this.ck_Train.Name = StringTable.Get(1961);
            this.ck_Train.Size = new System.Drawing.Size(IntConstants.Get(800), IntConstants.Get(804));
            this.ck_Train.TabIndex = IntConstants.Get(808);
            this.ck_Train.Text = StringTable.Get(1946);
            // 
            // ck_Airplane
            // 
            this.ck_Airplane.BackColor = System.Drawing.Color.Transparent;
            this.ck_Airplane.HelpText = "";
            this.ck_Airplane.LabelLenght = IntConstants.Get(812);
            this.ck_Airplane.LabelText = StringTable.Get(1978);
            this.ck_Airplane.Location = new System.Drawing.Point(IntConstants.Get(816), IntConstants.Get(820));
            this.ck_Airplane.Margin = new System.Windows.Forms.Padding(IntConstants.Get(824));
            this.ck_Airplane.Name = StringTable.Get(1993);
            this.ck_Airplane.Size = new System.Drawing.Size(IntConstants.Get(828), IntConstants.Get(832));
            this.ck_Airplane.TabIndex = IntConstants.Get(836);
            this.ck_Airplane.Text = StringTable.Get(1978);
            // 
            // ckHotel
            // 
            this.ckHotel.BackColor = System.Drawing.Color.Transparent;
            this.ckHotel.HelpText = "";
            this.ckHotel.LabelLenght = IntConstants.Get(840);
            this.ckHotel.LabelText = StringTable.Get(2016);
            this.ckHotel.Location = new System.Drawing.Point(IntConstants.Get(844), IntConstants.Get(848));
            this.ckHotel.Margin = new System.Windows.Forms.Padding(IntConstants.Get(852));
            this.ckHotel.Name = StringTable.Get(2035);
            this.ckHotel.Size = new System.Drawing.Size(IntConstants.Get(856), IntConstants.Get(860));
            this.ckHotel.TabIndex = IntConstants.Get(864);
            this.ckHotel.Text = StringTable.Get(2016);
            // 
            // lblTransport
            // 
            this.lblTransport.AutoSize = IntConstants.Get(868) != 0;
            this.lblTransport.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(872), (System.Drawing.FontStyle)IntConstants.Get(876));
            this.lblTransport.Location = new System.Drawing.Point(IntConstants.Get(880), IntConstants.Get(884));
            this.lblTransport.Name = StringTable.Get(2063);
            this.lblTransport.Size = new System.Drawing.Size(IntConstants.Get(888), IntConstants.Get(892));
            this.lblTransport.TabIndex = IntConstants.Get(896);
            this.lblTransport.Text = StringTable.Get(2076);
            // 
            // txtEmployee_Help
            // 
            this.txtEmployee_Help.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Help.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(900);
            this.txtEmployee_Help.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_Help.HelpText = "";
            this.txtEmployee_Help.LabelLength = IntConstants.Get(904);
            this.txtEmployee_Help.LabelText = StringTable.Get(2119);
            this.txtEmployee_Help.Location = new System.Drawing.Point(IntConstants.Get(908), IntConstants.Get(912));
            this.txtEmployee_Help.Margin = new System.Windows.Forms.Padding(IntConstants.Get(916));
            this.txtEmployee_Help.Name = StringTable.Get(2144);
            this.txtEmployee_Help.Size = new System.Drawing.Size(IntConstants.Get(920), IntConstants.Get(924));
            this.txtEmployee_Help.TabIndex = IntConstants.Get(928);
            this.txtEmployee_Help.Text = StringTable.Get(2119);
            // 
            // txtEmployee_id
            // 
            this.txtEmployee_id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_id.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(932);
            this.txtEmployee_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_id.HelpText = "";
            this.txtEmployee_id.LabelLength = IntConstants.Get(936);
            this.txtEmployee_id.LabelText = StringTable.Get(2177);
            this.txtEmployee_id.Location = new System.Drawing.Point(IntConstants.Get(940), IntConstants.Get(944));
            this.txtEmployee_id.Margin = new System.Windows.Forms.Padding(IntConstants.Get(948));
            this.txtEmployee_id.Name = StringTable.Get(2206);
            this.txtEmployee_id.Size = new System.Drawing.Size(IntConstants.Get(952), IntConstants.Get(956));
            this.txtEmployee_id.TabIndex = IntConstants.Get(960);
            this.txtEmployee_id.Text = StringTable.Get(2177);
            // 
            // txtNum_Day
            // 
            this.txtNum_Day.BackColor = System.Drawing.Color.Transparent;
            this.txtNum_Day.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(964);
            this.txtNum_Day.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNum_Day.HelpText = "";
            this.txtNum_Day.LabelLength = IntConstants.Get(968);
            this.txtNum_Day.LabelText = StringTable.Get(2235);
            this.txtNum_Day.Location = new System.Drawing.Point(IntConstants.Get(972), IntConstants.Get(976));
            this.txtNum_Day.Margin = new System.Windows.Forms.Padding(IntConstants.Get(980));
            this.txtNum_Day.Name = StringTable.Get(2254);
            this.txtNum_Day.Size = new System.Drawing.Size(IntConstants.Get(984), IntConstants.Get(988));
            this.txtNum_Day.TabIndex = IntConstants.Get(992);
            this.txtNum_Day.Text = StringTable.Get(2235);
            // 
            // gcDetail
            // 
            this.gcDetail.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(996);
            this.gcDetail.Controls.Add(this.btnCfgGrid);
            this.gcDetail.Controls.Add(this.grdDetail);
            this.gcDetail.Location = new System.Drawing.Point(IntConstants.Get(1000), IntConstants.Get(1004));
            this.gcDetail.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1008));
            this.gcDetail.Name = StringTable.Get(2275);
            this.gcDetail.Size = new System.Drawing.Size(IntConstants.Get(1012), IntConstants.Get(1016));
            this.gcDetail.TabIndex = IntConstants.Get(1020);
            this.gcDetail.Text = StringTable.Get(2300);
            // 
            // btnCfgGrid
            // 
            this.btnCfgGrid.HelpText = "";
            this.btnCfgGrid.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(2331));
            this.btnCfgGrid.Location = new System.Drawing.Point(IntConstants.Get(1024), IntConstants.Get(1028));
            this.btnCfgGrid.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1032));
            this.btnCfgGrid.Name = StringTable.Get(2390);
            this.btnCfgGrid.Size = new System.Drawing.Size(IntConstants.Get(1036), IntConstants.Get(1040));
            this.btnCfgGrid.TabIndex = IntConstants.Get(1044);
            this.btnCfgGrid.ToolTip = StringTable.Get(2411);
            this.btnCfgGrid.Click += new System.EventHandler(this.btnCfgGrid_Click);
            // 
            // grdDetail
            // 
            this.grdDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1048));
            this.grdDetail.Location = new System.Drawing.Point(IntConstants.Get(1052), IntConstants.Get(1056));
            this.grdDetail.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1060));
            this.grdDetail.MinimumSize = new System.Drawing.Size(IntConstants.Get(1064), IntConstants.Get(1068));
            this.grdDetail.Name = StringTable.Get(2436);
            this.grdDetail.Size = new System.Drawing.Size(IntConstants.Get(1072), IntConstants.Get(1076));
            this.grdDetail.TabIndex = IntConstants.Get(1080);
            // 
            // tabMain
            // 
            this.tabMain.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(1084);
            this.tabMain.Location = new System.Drawing.Point(IntConstants.Get(1088), IntConstants.Get(1092));
            this.tabMain.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1096));
            this.tabMain.Name = StringTable.Get(2461);
            this.tabMain.SelectedTabPage = this.tabPageGeneral;
            this.tabMain.Size = new System.Drawing.Size(IntConstants.Get(1100), IntConstants.Get(1104));
            this.tabMain.TabIndex = IntConstants.Get(1108);
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGeneral,
            this.tabPageDetail});
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.gcSub);
            this.tabPageDetail.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1124));
            this.tabPageDetail.Name = StringTable.Get(2476);
            this.tabPageDetail.Size = new System.Drawing.Size(IntConstants.Get(1128), IntConstants.Get(1132));
            this.tabPageDetail.Text = StringTable.Get(2495);
            // 
            // gcSub
            // 
            this.gcSub.Controls.Add(this.btnCfgGridSub);
            this.gcSub.Controls.Add(this.grdSub);
            this.gcSub.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(1136);
            this.gcSub.Location = new System.Drawing.Point(IntConstants.Get(1140), IntConstants.Get(1144));
            this.gcSub.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1148));
            this.gcSub.Name = StringTable.Get(2516);
            this.gcSub.ShowCaption = IntConstants.Get(1152) != 0;
            this.gcSub.Size = new System.Drawing.Size(IntConstants.Get(1156), IntConstants.Get(1160));
            this.gcSub.TabIndex = IntConstants.Get(1164);
            this.gcSub.Text = StringTable.Get(2543);
            // 
            // btnCfgGridSub
            // 
            this.btnCfgGridSub.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(1168);
            this.btnCfgGridSub.HelpText = "";
            this.btnCfgGridSub.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(2568));
            this.btnCfgGridSub.Location = new System.Drawing.Point(IntConstants.Get(1172), IntConstants.Get(1176));
            this.btnCfgGridSub.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1180));
            this.btnCfgGridSub.Name = StringTable.Get(2627);
            this.btnCfgGridSub.Size = new System.Drawing.Size(IntConstants.Get(1184), IntConstants.Get(1188));
            this.btnCfgGridSub.TabIndex = IntConstants.Get(1192);
            this.btnCfgGridSub.ToolTip = StringTable.Get(2411);
            this.btnCfgGridSub.Click += new System.EventHandler(this.btnCfgGrid_Click);
            // 
            // grdSub
            // 
            this.grdSub.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(1196);
            this.grdSub.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdSub.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1200));
            this.grdSub.Location = new System.Drawing.Point(IntConstants.Get(1204), IntConstants.Get(1208));
            this.grdSub.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1212));
            this.grdSub.MinimumSize = new System.Drawing.Size(IntConstants.Get(1216), IntConstants.Get(1220));
            this.grdSub.Name = StringTable.Get(2648);
            this.grdSub.Size = new System.Drawing.Size(IntConstants.Get(1224), IntConstants.Get(1228));
            this.grdSub.TabIndex = IntConstants.Get(1232);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.gcGeneral);
            this.tabPageGeneral.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1236));
            this.tabPageGeneral.Name = StringTable.Get(2669);
            this.tabPageGeneral.Size = new System.Drawing.Size(IntConstants.Get(1240), IntConstants.Get(1244));
            this.tabPageGeneral.Text = StringTable.Get(2684);
            // 
            // gcGeneral
            // 
            this.gcGeneral.Controls.Add(this.gcDetail);
            this.gcGeneral.Controls.Add(this.gc_Startpoin);
            this.gcGeneral.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(1248);
            this.gcGeneral.Location = new System.Drawing.Point(IntConstants.Get(1252), IntConstants.Get(1256));
            this.gcGeneral.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1260));
            this.gcGeneral.Name = StringTable.Get(2717);
            this.gcGeneral.ShowCaption = IntConstants.Get(1264) != 0;
            this.gcGeneral.Size = new System.Drawing.Size(IntConstants.Get(1268), IntConstants.Get(1272));
            this.gcGeneral.TabIndex = IntConstants.Get(1276);
            this.gcGeneral.Text = StringTable.Get(2543);
            // 
            // txtJob_Tran_Status_Id
            // 
            this.txtJob_Tran_Status_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtJob_Tran_Status_Id.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(1280);
            this.txtJob_Tran_Status_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtJob_Tran_Status_Id.HelpText = "";
            this.txtJob_Tran_Status_Id.LabelLength = IntConstants.Get(1284);
            this.txtJob_Tran_Status_Id.LabelText = StringTable.Get(2758);
            this.txtJob_Tran_Status_Id.Location = new System.Drawing.Point(IntConstants.Get(1288), IntConstants.Get(1292));
            this.txtJob_Tran_Status_Id.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1296));
            this.txtJob_Tran_Status_Id.Name = StringTable.Get(2779);
            this.txtJob_Tran_Status_Id.Size = new System.Drawing.Size(IntConstants.Get(1300), IntConstants.Get(1304));
            this.txtJob_Tran_Status_Id.TabIndex = IntConstants.Get(1308);
            this.txtJob_Tran_Status_Id.Text = StringTable.Get(2758);
            // 
            // FrmFrmHr_Business_Travel_New_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(1312), IntConstants.FloatResources(1316));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(1320);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(1324), IntConstants.Get(1328));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(1332), IntConstants.Get(1336), IntConstants.Get(1340), IntConstants.Get(1344));
            this.Name = StringTable.Get(2822);
            this.Text = StringTable.Get(2822);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(1348) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Startpoin)).EndInit();
            this.gc_Startpoin.ResumeLayout(IntConstants.Get(1352) != 0);
            this.gc_Startpoin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            this.gcDetail.ResumeLayout(IntConstants.Get(1356) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(IntConstants.Get(1360) != 0);
            this.tabPageDetail.ResumeLayout(IntConstants.Get(1364) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.gcSub)).EndInit();
            this.gcSub.ResumeLayout(IntConstants.Get(1368) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).EndInit();
            this.tabPageGeneral.ResumeLayout(IntConstants.Get(1372) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.gcGeneral)).EndInit();
            this.gcGeneral.ResumeLayout(IntConstants.Get(1376) != 0);
            this.ResumeLayout(IntConstants.Get(1380) != 0);
        }
        #endregion
    }
}
