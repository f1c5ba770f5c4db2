/*
 * Shows production quantity plan rows for one report period in an editable grid. From the toolbar
 * the user can reload, copy to another period, run a calculation, lock the period and print
 * selected rows. The month combo holds the chosen period in dayStart/dayEnd. LoadData copies that
 * period and the filter fields into the shared Pr_Sa_Qty_Plan object, reloads it, then sets grid
 * editability from the lock state. The main constructor fills the combo and defines the grid
 * columns before LoadData. While no data object exists, LoadData only creates one and stores it as
 * DataObject. The Load button and later month changes run the full reload.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMBusiness.PR;
using System.Linq;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.TimeKeeping;
using System.Windows.Forms;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR_ITEM.Pr_Sa_Lock_Type;
using TableName = GARRERIA.HRMBusiness.PR_ITEM.TableName;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// FrmDataEditList supplies the grid, DataObject, UpdateRecord, RestoreRecord,
    /// ExpressionCalculation and the lookup helpers used below. This class adds the period filter,
    /// the column definitions and the toolbar actions.
    /// </summary>
    public class FrmPr_Sa_Qty_Plan_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the object also held in the base DataObject. While it is null, the
        /// next LoadData call creates it instead of reloading.
        /// </summary>
        private Pr_Sa_Qty_Plan pr_Sa_Qty_Plan;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds ReportPeriod items. Its selection drives dayStart/dayEnd and the reload, and
        /// bnLock_Click reads the selected period from it directly.
        /// </summary>
        private GARRERIASingleComboCom scbMonth;
        private GARRERIAButton btCopy;
        private GARRERIAButton bnLoadCalculator;
        private GARRERIAButton btLoad;
        private GARRERIAButton bnLock;
        private GARRERIAButton btPrint;
        /// <summary>
        /// Builds only the controls. No period, data object or grid columns are set up for a form
        /// created this way.
        /// </summary>
        public FrmPr_Sa_Qty_Plan_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Backing fields for the properties below; both dates start as today until LoadDataCombo
        /// finds a matching period. Nothing in this class gives itemId, shiftId or prOrgId a
        /// non-empty value, and LoadData passes them to the data object unchanged.
        /// </summary>
        DateTime dayStart1 = DateTime.Today;
        DateTime dayEnd1 = DateTime.Today;
        string itemId1 = string.Empty;
        string shiftId = string.Empty;
        string typeData1 = string.Empty;
        private string prOrgId1 = string.Empty;
        /// <summary>
        /// Order matters. The name must be final before LoadData copies it into the data object as
        /// FormName, and the combo must set the period before any load. typedata must not be null,
        /// because ToUpper is called on it.
        /// </summary>
        public FrmPr_Sa_Qty_Plan_EditList(GARRERIAMain ftsmain, string typedata) : base(ftsmain)
        {
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            itemId = string.Empty;
            shiftId = string.Empty;
            TypeData = string.Empty;
            prOrgId = string.Empty;
            this.TypeData = typedata;
            this.InitializeComponent();
            // InitializeComponent has already assigned a base Name, so this line must follow it.
            // The result is that name upper-cased, followed by the table name and the upper-cased
            // type, e.g. type "ab" ends in "AB".
            this.Name = Name.ToUpper() + TableName.PR_SA_QTY_PLAN + typedata.ToUpper();
            // Called with today's dates, so the period whose end month equals the current month is
            // selected.
            LoadDataCombo(this.dayStart, this.dayEnd);
            // A non-zero numeric setting turns the grid footer text on.
            this.ShowTextFooter = Lookup.NumberLookup.Get(102128) != 0;
            // Columns are defined first so that ConfigGrid and the saved layout apply to existing
            // columns.
            BindGrid();
            base.ConfigGrid();
            LoadData();
            base.LoadLayout();
        }
        /// <summary>
        /// Ngày bắt đầu
        /// </summary>
        public DateTime dayStart { get => dayStart1; set => dayStart1 = value; }
        /// <summary>
        /// Ngày kết thúc
        /// </summary>
        public DateTime dayEnd { get => dayEnd1; set => dayEnd1 = value; }
        /// <summary>
        /// Mã hàng
        /// </summary>
        private string itemId { get => itemId1; set => itemId1 = value; }
        /// <summary>
        /// Loại chấm công
        /// </summary>
        public string TypeData { get => typeData1; set => typeData1 = value; }
        /// <summary>
        /// Mã phân xưởng
        /// </summary>
        private string prOrgId { get => prOrgId1; set => prOrgId1 = value; }
        /// <summary>
        /// Load Combdobox
        /// </summary>
        /// <param name="DayStart">Biến ngày bắt đầu</param>
        /// <param name="DayEnd">Biến ngày kết thúc</param>
        private void LoadDataCombo(DateTime DayStart, DateTime DayEnd)
        {
            // The flag passed to the period loader is true when its numeric setting is non-zero.
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, Lookup.NumberLookup.Get(101124) != 0);
            this.scbMonth.Set(periods);
            // Scanning starts at index 2, so the first two items are never chosen here. Only the
            // month of DayEnd is compared, not the year. The first item in list order whose end
            // month matches wins; e.g. a March DayEnd selects the first March-ending period. If
            // nothing matches, no index is set and dayStart/dayEnd keep their previous values.
            for (int i = 2; i < this.scbMonth.ComboBox.Properties.Items.Count; i++)
            {
                var item = ((ReportPeriod)this.scbMonth.ComboBox.Properties.Items[i]);
                if (item.DayEnd.Month == DayEnd.Month)
                {
                    this.scbMonth.ComboBox.SelectedIndex = i;
                    this.dayStart = item.DayStart;
                    this.dayEnd = item.DayEnd;
                    break;
                }
            }
        }

        /// <summary>
        /// Load Dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // The first call only creates the data object and returns without querying. Data is
            // loaded on the next call.
            if (pr_Sa_Qty_Plan == null)
            {
                base.DataObject = new Pr_Sa_Qty_Plan(GARRERIAMain, Lookup.NumberLookup.Get(101136) != 0);
                pr_Sa_Qty_Plan = (Pr_Sa_Qty_Plan)DataObject;
                return;
            }
            else
            {
                // An empty FormName marks a data object that has not been prepared, so the form
                // name and the two date parameters are added once. Afterwards scbMonth_ComboChange
                // updates the parameters in place. Each date uses a lookup format string and is
                // wrapped on both sides by the same lookup text.
                if (pr_Sa_Qty_Plan.FormName == string.Empty)
                {
                    pr_Sa_Qty_Plan.FormName = this.Name;
                    pr_Sa_Qty_Plan.ParaSQL = new Hashtable();
                    pr_Sa_Qty_Plan.ParaSQL.Add("@Day_Start", Lookup.TextLookup.Get(6511) + dayStart.ToString(Lookup.TextLookup.Get(93627)) + Lookup.TextLookup.Get(6511));
                    pr_Sa_Qty_Plan.ParaSQL.Add("@Day_End", Lookup.TextLookup.Get(6511) + dayEnd.ToString(Lookup.TextLookup.Get(93627)) + Lookup.TextLookup.Get(6511));
                }
            }

            // Filters are pushed on every reload, so the query always uses the current period.
            // Check_LockData runs after the load so editability matches the freshly loaded lock
            // state.
            pr_Sa_Qty_Plan.Day_Start = dayStart;
            pr_Sa_Qty_Plan.Day_End = dayEnd;
            pr_Sa_Qty_Plan.PrOrgId = prOrgId;
            pr_Sa_Qty_Plan.ShiftId = shiftId;
            pr_Sa_Qty_Plan.ItemId = itemId;
            pr_Sa_Qty_Plan.TimeKeepingType = TypeData;
            pr_Sa_Qty_Plan.LoadData();
            Check_LockData();
        }
        /// <summary>
        /// Load Grid
        /// </summary>
        public void BindGrid()
        {
            // Columns come from the data object's DataSet and table. Each field must exist there
            // for GetFieldInfo to resolve it, and BindData at the end binds only after every
            // column is configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // btPrint_Click collects CHECKMARK values from rows whose SEL check column is ticked.
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.CHECKMARK), false, false);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(InfoTableSAQTY.SEL));
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.CODE), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.NAME), Lookup.NumberLookup.Get(101156) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.ITEM_ID), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.DRAW_CODE));
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.LOC_ID), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.LEN_NAME));
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.SHIFT_ID), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(InfoTableSAQTY.DAY_START), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(InfoTableSAQTY.DAY_END), "", "");
            
            grid.SetNumberColumn(DataObject.GetFieldInfo(InfoTableSAQTY.QTY_COMPLETE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(InfoTableSAQTY.QTY_INIT));
            grid.SetNumberColumn(DataObject.GetFieldInfo(InfoTableSAQTY.QTY_SPLIT));
            // These numeric field names are resolved through TextLookup at run time. Adding a
            // numeric column means adding another line to this run.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203337)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203348)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203359)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203370)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203381)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203392)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203403)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203414)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203425)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203436)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203447)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203458)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203469)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203480)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203491)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203502)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203513)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(203524)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(293918)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(293929)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(293940)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(293951)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(293962)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(293973)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(293984)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(293995)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(294006)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302853)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302864)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302875)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302886)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302897)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302908)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302919)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302930)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302941)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302952)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302963)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302974)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302985)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(302996)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(303007)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(303018)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(303029)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(303040)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322106)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322117)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322128)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322139)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322150)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322161)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322172)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322183)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322194)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322205)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322216)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322227)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322238)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322249)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322260)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322271)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322282)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322293)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322304)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322315)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322326)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322337)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322348)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322359)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322370)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322381)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322392)));

            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR01), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR02), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR03), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR04), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR05), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR06), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR07), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR08), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR09), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR10), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR11), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR12), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR13), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR14), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.TEXT_CHAR15), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322517)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322536)), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(322555)), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(InfoTableSAQTY.DATE_TIME01), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(InfoTableSAQTY.DATE_TIME02), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.NAME_TAB), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.CODE_TAB), false, false);

            // The employee combo is fed by the employee table inside the same DataSet, so that
            // table must be loaded before BindGrid runs.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR_PROFILE.InforEmpInfoTable.EMPLOYEE_ID),
                                    DataObject.DataSet.Tables[InforEmpInfoTable.TABLE_NAME], InforEmpInfoTable.CODE,
                                    GARRERIA.HRMBusiness.HR_PROFILE.InforEmpInfoTable.EMPLOYEE_ID, ComboComType.NameOnly);

            // The shift combo reads its items from the shift table in the same DataSet, in the
            // same way as the employee column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Sa_Qty_Plan_Obj.SHIFT_NAME),
                                    DataObject.DataSet.Tables[PrShiftTable.TABLE_NAME], PrShiftTable.DESCRIPTION,
                                    Pr_Sa_Qty_Plan_Obj.SHIFT_NAME, ComboComType.NameOnly);

            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Qty_Plan_Obj.SHIFT_CODE), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Qty_Plan_Obj.SHIFT_CW_NAME), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Sa_Qty_Plan_Obj.SHIFT_CW_CODE), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Qty_Plan_Obj.EMPLOYEE_NAME), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(InfoTableSAQTY.CODE_NTER), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(Lookup.TextLookup.Get(5138)), false, false);

            grid.SetNumberColumn(DataObject.GetFieldInfo(InfoTableSAQTY.COST_OF_LABOR), 3);

            // Binding comes last so the grid picks up every column configured above.
            grid.BindData();
        }
        /// <summary>
        /// Xử lý GritextboxPopup
        /// </summary>
        /// <param name="textbox">ô textbox</param>
        /// <param name="nrow">vị trí hàng</param>
        /// <param name="ncol">tên cột</param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                object val = sendgrid.GetValue(nrow, ncol);
                // The field name is upper-cased before matching, so the case labels must be
                // upper-case to match. Columns without a case open no lookup.
                string fieldName = ncol.FieldName.ToUpper();
                switch (fieldName)
                {
                    // LEN_NAME opens a tree lookup and passes SHIFT_ID in both column lists.
                    case InfoTableSAQTY.LEN_NAME:
                        this.ProcessLookupColumnTree(sendgrid, textbox, PrProductionPlanInfoTable.PR_PRODUCTION_LINE_TREETABLE, Lookup.TextLookup.Get(55744),
                                                      nrow, ncol, new string[]
                                                      {
                                                        InfoTableSAQTY.SHIFT_ID
                                                      },
                                                      new string[] { InfoTableSAQTY.SHIFT_ID });
                        break;
                    // DRAW_CODE opens a flat lookup over the item category tree view, passing
                    // LOC_ID in both lists.
                    case InfoTableSAQTY.DRAW_CODE:
                        this.ProcessLookupColumn(sendgrid, textbox, RPT_ItemsToolTable.VIEW_ITEMCATEGORY_TREE, Lookup.TextLookup.Get(55744),
                                                      nrow, ncol, new string[]
                                                      {
                                                        InfoTableSAQTY.LOC_ID
                                                      },
                                                      new string[] { InfoTableSAQTY.LOC_ID });
                        break;
                    // The NAME lookup source is filtered by the user's organization ID list,
                    // appended through PopulateString. The two arrays run in parallel. In the
                    // LEN_NAME position, the second array names a lookup-resolved field instead.
                    case InfoTableSAQTY.NAME:
                        this.ProcessLookupColumn(sendgrid, textbox, Lookup.TextLookup.Get(285635), Lookup.TextLookup.Get(300983) + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID),
                                                          nrow, ncol, new string[]
                                                          {
                                                            InfoTableSAQTY.ITEM_ID,
                                                            InfoTableSAQTY.DRAW_CODE,
                                                            InfoTableSAQTY.LEN_NAME
                                                          },
                                                          new string[] { InfoTableSAQTY.ITEM_ID, InfoTableSAQTY.DRAW_CODE, Lookup.TextLookup.Get(29148) });
                        break;
                }
            }
            catch (Exception ex)
            {
                // Lookup failures go to the exception manager rather than a plain message box.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Cấu hình Controls
        /// </summary>
        public override void SetControls()
        {
        }
        /// <summary>
        /// Tải Layout
        /// </summary>
        /// <param name="ftsmain">class GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is restored first, then these columns are made read-only.
            // Check_LockData also sets AllowEdit on every column, so whichever of the two runs
            // last decides these columns' editability.
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[InfoTableSAQTY.NAME_TAB].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[InfoTableSAQTY.CODE_TAB].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[InfoTableSAQTY.DATE_TIME01].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[InfoTableSAQTY.DATE_TIME02].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[InfoTableSAQTY.DAY_START].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[InfoTableSAQTY.DAY_END].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[InfoTableSAQTY.ITEM_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[InfoTableSAQTY.SHIFT_ID].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared UI helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the dictionary edit-detail form type for a table name through the HRM helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Wired to the Load button's click, not to the combo. It reloads with the current period
        /// and filters.
        /// </summary>
        private void cbMonth_SelectedChanged(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// SelectedItem must be a ReportPeriod; a null selection throws when DayStart is read.
        /// Parameters are rewritten only when ParaSQL already exists, which happens after LoadData
        /// has prepared the data object.
        /// </summary>
        private void scbMonth_ComboChange(object sender, ComboChangedEventArgs e)
        {
            ReportPeriod r = (ReportPeriod)scbMonth.ComboBox.SelectedItem;
            dayStart = r.DayStart;
            dayEnd = r.DayEnd;
            if (pr_Sa_Qty_Plan.ParaSQL != null)
            {
                pr_Sa_Qty_Plan.ParaSQL["@Day_Start"] = Lookup.TextLookup.Get(6511) + dayStart.ToString(Lookup.TextLookup.Get(93627)) + Lookup.TextLookup.Get(6511);
                pr_Sa_Qty_Plan.ParaSQL["@Day_End"] = Lookup.TextLookup.Get(6511) + dayEnd.ToString(Lookup.TextLookup.Get(93627)) + Lookup.TextLookup.Get(6511);
            }
            LoadData();
        }

        private void btCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The period picker opens on the current month.
                FrmGetPeriod frm = new FrmGetPeriod(GARRERIAMain, true, dayStart.Month, Lookup.NumberLookup.Get(101804) != 0, string.Empty, Lookup.NumberLookup.Get(101808) != 0, "");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Copying runs only when both the start and the end differ from the current
                    // period. A target sharing either date, e.g. the same start with a different
                    // end, gets the same-period error instead.
                    if (frm.Period.DayStart != dayStart && frm.Period.DayEnd != dayEnd)
                    {
                        bool Ret = pr_Sa_Qty_Plan.CopyData(frm.Period.DayStart, frm.Period.DayEnd);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(SystemMessage.PR_TIME_COPY_IS_SAME));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void bnLoadCalculator_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the inherited calculation is shown as a message box.
                ExpressionCalculation();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void bnLock_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission check runs before any dialog is built. An exception from it ends
                // in the catch below.
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
                // The lock dialog uses the period selected in the combo, not the dayStart/dayEnd
                // fields.
                ReportPeriod r = (ReportPeriod)scbMonth.ComboBox.SelectedItem;
                FrmPr_Sa_Lock frmlock = new FrmPr_Sa_Lock(base.GARRERIAMain, r.DayStart, r.DayEnd, Pr_Sa_Lock_Type.PR_SA_QTY_PLAN, false);
                // With unsaved changes, Yes saves and then continues to the approval check and
                // lock dialog. No restores the rows and stops without locking, and Cancel leaves
                // at once. Without changes, the process goes straight to the approval check.
                if (this.pr_Sa_Qty_Plan.HasChanged())
                {
                    DialogResult ret = GARRERIAMessageBox.ShowYesNoCancelMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(SystemMessage.MSG_IS_SAVE_DATA_INFORMATION, MsgSystem.IS_SAVE_DATA_INFORMATION));
                    switch (ret)
                    {
                        case DialogResult.Yes:
                            UpdateRecord();

                            // The lock dialog opens only when the data object reports the data as
                            // approved; otherwise a lookup error text is shown.
                            if (pr_Sa_Qty_Plan.Check_ApprovedData())
                            {
                                if (frmlock.ShowDialog() == DialogResult.OK)
                                {
                                    // After a confirmed lock, the form's Check_LockData reapplies
                                    // editability from the data object's lock state.
                                    bool ret1 = pr_Sa_Qty_Plan.Check_LockData();
                                    Check_LockData();
                                }
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(Lookup.TextLookup.Get(322681));
                            }
                            break;
                        case DialogResult.No:
                            RestoreRecord();
                            break;
                        case DialogResult.Cancel:
                            return;
                    }

                }
                else
                {
                    if (pr_Sa_Qty_Plan.Check_ApprovedData())
                    {
                        if (frmlock.ShowDialog() == DialogResult.OK)
                        {
                            bool ret = pr_Sa_Qty_Plan.Check_LockData();
                            Check_LockData();
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(Lookup.TextLookup.Get(322681));
                    }

                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// A locked period makes every grid column read-only, and an unlocked one makes every
        /// column editable, including those LoadLayout had locked. Errors are shown with the full
        /// exception text.
        /// </summary>
        void Check_LockData()
        {
            try
            {
                if (pr_Sa_Qty_Plan.Check_LockData())
                {
                    foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.grid.ViewGrid.Columns)
                    {
                        column.OptionsColumn.AllowEdit = false;
                    }
                }
                else
                {
                    foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.grid.ViewGrid.Columns)
                    {
                        column.OptionsColumn.AllowEdit = true;
                    }
                }
            }
            catch (Exception ex)
            {

                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize(SystemMessage.MSG_INFORM) + ex.ToString());
            }
        }
        private void btPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds one string from the CHECKMARK value of each ticked row. Each value gets
                // one lookup text before it and another after it.
                string cEmployeeId = "";
                foreach (DataRow dr in pr_Sa_Qty_Plan.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading their current values throws.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Convert.ToBoolean throws on a DBNull SEL cell, and the catch below shows
                        // that as a message.
                        if (Convert.ToBoolean(dr[InfoTableSAQTY.SEL]))
                        {
                            cEmployeeId = cEmployeeId + Lookup.TextLookup.Get(6511) + dr[InfoTableSAQTY.CHECKMARK].ToString().Trim() + Lookup.TextLookup.Get(182151);
                        }
                    }
                }
                // With no ticked row, a selection message is shown and nothing is printed.
                if (cEmployeeId == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(SystemMessage.PR_SA_SELECT_EMP_ID, MsgPr_EditList.SELECT_PEOPLE_PRINT));
                    return;
                }
                // Removes only the final character of the built string, which is the last
                // character of the text appended after the last value.
                cEmployeeId = cEmployeeId.Remove(cEmployeeId.Length - 1);
                // The print form opens modally with the data object and the built list.
                DialogResult DiaRet = new FrmPr_Sa_Qty_Plan_Print(base.GARRERIAMain, pr_Sa_Qty_Plan, cEmployeeId, string.Empty).ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base form dispose its own
        /// resources.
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
        /// Positions, sizes, margins, fonts, names and texts all come from Lookup values rather
        /// than literals. Layout is suspended while the toolbar controls are added and wired, then
        /// resumed. The Load button is wired to cbMonth_SelectedChanged and the combo change to
        /// scbMonth_ComboChange. The Name set here is the base that the main constructor extends.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Sa_Qty_Plan_EditList));
            this.scbMonth = new GARRERIASingleComboCom();
            this.btLoad = new GARRERIAButton();
            this.bnLoadCalculator = new GARRERIAButton();
            this.btCopy = new GARRERIAButton();
            this.bnLock = new GARRERIAButton();
            this.btPrint = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();

            this.groupGrid.Location = new System.Drawing.Point(Lookup.NumberLookup.Get(101852), Lookup.NumberLookup.Get(101856));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(101860));
            this.groupGrid.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(101864), Lookup.NumberLookup.Get(101868));

            this.groupBox.Location = new System.Drawing.Point(Lookup.NumberLookup.Get(101872), Lookup.NumberLookup.Get(101876));
            this.groupBox.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(101880));
            this.groupBox.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(101884), Lookup.NumberLookup.Get(101888));

            this.split.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(101892));
            this.split.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(101896), Lookup.NumberLookup.Get(101900));

            this.groupTop.Controls.Add(this.btPrint);
            this.groupTop.Controls.Add(this.bnLock);
            this.groupTop.Controls.Add(this.btCopy);
            this.groupTop.Controls.Add(this.bnLoadCalculator);
            this.groupTop.Controls.Add(this.btLoad);
            this.groupTop.Controls.Add(this.scbMonth);
            this.groupTop.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(101904));
            this.groupTop.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(101908), Lookup.NumberLookup.Get(101912));

            this.scbMonth.BackColor = System.Drawing.Color.Transparent;
            this.scbMonth.Font = new System.Drawing.Font(Lookup.TextLookup.Get(2050), Lookup.NumberLookup.FloatResources(101916), (System.Drawing.FontStyle)Lookup.NumberLookup.Get(101920), (System.Drawing.GraphicsUnit)Lookup.NumberLookup.Get(101924), (byte)Lookup.NumberLookup.Get(101928));
            this.scbMonth.HelpText = "";
            this.scbMonth.LabelLength = Lookup.NumberLookup.Get(101932);
            this.scbMonth.LabelText = Lookup.TextLookup.Get(11269);
            this.scbMonth.Location = new System.Drawing.Point(Lookup.NumberLookup.Get(101936), Lookup.NumberLookup.Get(101940));
            this.scbMonth.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(101944));
            this.scbMonth.Name = Lookup.TextLookup.Get(11292);
            this.scbMonth.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(101948), Lookup.NumberLookup.Get(101952));
            this.scbMonth.TabIndex = Lookup.NumberLookup.Get(101956);
            this.scbMonth.Text = Lookup.TextLookup.Get(11269);
            this.scbMonth.ComboChange += new ComboChangedEventHandler(this.scbMonth_ComboChange);

            this.btLoad.HelpText = "";
            this.btLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookup.TextLookup.Get(31153))));
            this.btLoad.Location = new System.Drawing.Point(Lookup.NumberLookup.Get(101960), Lookup.NumberLookup.Get(101964));
            this.btLoad.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(101968));
            this.btLoad.Name = Lookup.TextLookup.Get(31214);
            this.btLoad.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(101972), Lookup.NumberLookup.Get(101976));
            this.btLoad.TabIndex = Lookup.NumberLookup.Get(101980);
            this.btLoad.Text = Lookup.TextLookup.Get(306524);
            this.btLoad.ToolTip = Lookup.TextLookup.Get(301028);
            this.btLoad.Click += new System.EventHandler(this.cbMonth_SelectedChanged);

            this.bnLoadCalculator.HelpText = "";
            this.bnLoadCalculator.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookup.TextLookup.Get(306539))));
            this.bnLoadCalculator.Location = new System.Drawing.Point(Lookup.NumberLookup.Get(101984), Lookup.NumberLookup.Get(101988));
            this.bnLoadCalculator.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(101992));
            this.bnLoadCalculator.Name = Lookup.TextLookup.Get(306596);
            this.bnLoadCalculator.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(101996), Lookup.NumberLookup.Get(102000));
            this.bnLoadCalculator.TabIndex = Lookup.NumberLookup.Get(102004);
            this.bnLoadCalculator.Text = Lookup.TextLookup.Get(306615);
            this.bnLoadCalculator.ToolTip = Lookup.TextLookup.Get(306634);
            this.bnLoadCalculator.Click += new System.EventHandler(this.bnLoadCalculator_Click);

            this.btCopy.HelpText = "";
            this.btCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookup.TextLookup.Get(303188))));
            this.btCopy.Location = new System.Drawing.Point(Lookup.NumberLookup.Get(102008), Lookup.NumberLookup.Get(102012));
            this.btCopy.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(102016));
            this.btCopy.Name = Lookup.TextLookup.Get(303241);
            this.btCopy.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(102020), Lookup.NumberLookup.Get(102024));
            this.btCopy.TabIndex = Lookup.NumberLookup.Get(102028);
            this.btCopy.Text = Lookup.TextLookup.Get(303256);
            this.btCopy.ToolTip = Lookup.TextLookup.Get(306677);
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);

            this.bnLock.HelpText = "";
            this.bnLock.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookup.TextLookup.Get(322797))));
            this.bnLock.Location = new System.Drawing.Point(Lookup.NumberLookup.Get(102032), Lookup.NumberLookup.Get(102036));
            this.bnLock.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(102040));
            this.bnLock.Name = Lookup.TextLookup.Get(315033);
            this.bnLock.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(102044), Lookup.NumberLookup.Get(102048));
            this.bnLock.TabIndex = Lookup.NumberLookup.Get(102052);
            this.bnLock.ToolTip = Lookup.TextLookup.Get(322850);
            this.bnLock.Click += new System.EventHandler(this.bnLock_Click);

            this.btPrint.HelpText = "";
            this.btPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookup.TextLookup.Get(321846))));
            this.btPrint.Location = new System.Drawing.Point(Lookup.NumberLookup.Get(102056), Lookup.NumberLookup.Get(102060));
            this.btPrint.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(102064));
            this.btPrint.Name = Lookup.TextLookup.Get(321921);
            this.btPrint.Size = new System.Drawing.Size(Lookup.NumberLookup.Get(102068), Lookup.NumberLookup.Get(102072));
            this.btPrint.TabIndex = Lookup.NumberLookup.Get(102076);
            this.btPrint.ToolTip = Lookup.TextLookup.Get(321958);
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(Lookup.NumberLookup.FloatResources(102080), Lookup.NumberLookup.FloatResources(102084));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Lookup.NumberLookup.Get(102088);
            this.ClientSize = new System.Drawing.Size(Lookup.NumberLookup.Get(102092), Lookup.NumberLookup.Get(102096));
            this.Margin = new System.Windows.Forms.Padding(Lookup.NumberLookup.Get(102100), Lookup.NumberLookup.Get(102104), Lookup.NumberLookup.Get(102108), Lookup.NumberLookup.Get(102112));
            this.Name = Lookup.TextLookup.Get(322875);
            this.Text = Lookup.TextLookup.Get(322875);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(Lookup.NumberLookup.Get(102116) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(Lookup.NumberLookup.Get(102120) != 0);
            this.ResumeLayout(Lookup.NumberLookup.Get(102124) != 0);
        }
    }
}
