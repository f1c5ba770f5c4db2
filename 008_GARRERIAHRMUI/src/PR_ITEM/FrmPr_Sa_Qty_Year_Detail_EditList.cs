/*
 * Shows one year's detail records in an editable grid for a given timekeeping type, and lets the
 * user reload them, run a calculation and copy data between periods. The constructor sets up the
 * form in a fixed order: it names the form, builds the grid columns, sets the date range to the
 * whole chosen year, loads data and then applies the saved layout. LoadData passes the date range
 * and filter fields to a Pr_Sa_Qty_Year_Detail object and asks it to load. Lookup, layout and save
 * overrides add per-column pickers, lock key columns and set IsUpdate after a save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Sa_Qty_Year_Detail_EditList : FrmDataEditList
    {
        /// <summary>
        /// Stays false until UpdateRecord or UpdateAndClose returns without throwing; nothing in
        /// this class sets it back to false.
        /// </summary>
        public bool IsUpdate = false;

        /// <summary>
        /// The same object as DataObject, kept with its concrete type so the Pr_Sa_Qty_Year_Detail
        /// members can be used without a cast.
        /// </summary>
        private Pr_Sa_Qty_Year_Detail m_DataObject;

        /// <summary>
        /// Builds only the controls: no data object, grid columns, date range or data are set up
        /// here.
        /// </summary>
        public FrmPr_Sa_Qty_Year_Detail_EditList()
        {
            InitializeComponent();
        }

        public FrmPr_Sa_Qty_Year_Detail_EditList(GARRERIAMain ftsmain, string typedata, int num_preyear)
            : base(ftsmain)
        {
            TypeData = typedata;
            InitializeComponent();
            // Adds the upper-cased type to the form name. LoadData later copies this name into the
            // data object, so each type gets its own name.
            this.Name = Name.ToUpper() + "_" + typedata.ToUpper();
            this.numyear = num_preyear;
            ShowTextFooter = true;
            BindGrid();
            base.ConfigGrid();
            // The range always covers the whole of num_preyear, from the first of January to the
            // thirty-first of December.
            dayStart = new DateTime(num_preyear, 1, 1);
            dayEnd = new DateTime(num_preyear, 12, 31);
            LoadData();
            base.LoadLayout();
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        #region "DateTime - Private"
        private DateTime dayStart { get; set; } = DateTime.Today;
        private DateTime dayEnd { get; set; } = DateTime.Today;
        #endregion

        #region "String - Public"
        public string TypeData { get; set; } = string.Empty;
        #endregion
        #region "String - Private"
        private string itemId { get; set; } = string.Empty;
        private string prOrgId { get; set; } = string.Empty;
        private string shiftId = string.Empty;
        #endregion

        #region "Integer - Public"
        public int numyear { get; set; } = DateTime.Now.Year;
        #endregion

        #region "Function"

        /// <summary>
        /// Hàm nạp dữ liệu cho form
        /// </summary>
        public override void LoadData()
        {
            // The first call only creates the data object and returns without loading anything.
            // Later calls, such as the one from Refresh, pass in the parameters and run the query.
            if (m_DataObject == null)
            {
                DataObject = new Pr_Sa_Qty_Year_Detail(GARRERIAMain, false);
                m_DataObject = (Pr_Sa_Qty_Year_Detail)DataObject;
                return;
            }
            else
            {
                // FormName is blank only on the first loading call. The SQL parameters are
                // therefore built once and reused by every later refresh.
                if (m_DataObject.FormName == string.Empty)
                {
                    m_DataObject.FormName = Name;
                    m_DataObject.ParaSQL = new Hashtable();
                    // Each date is wrapped in single quotes. In a .NET custom format, "/" becomes
                    // the current culture's date separator, so the exact text can vary by culture.
                    m_DataObject.ParaSQL.Add("DayStart", "'" + dayStart.ToString("yyyy/MM/dd") + "'");
                    m_DataObject.ParaSQL.Add("DayEnd", "'" + dayEnd.ToString("yyyy/MM/dd") + "'");
                }
            }
            m_DataObject.Day_Start = dayStart;
            m_DataObject.Day_End = dayEnd;
            // These filter fields start empty, and nothing in this class changes them.
            m_DataObject.PrOrgId = prOrgId;
            m_DataObject.ShiftId = shiftId;
            m_DataObject.ItemId = itemId;
            m_DataObject.TimeKeepingType = TypeData;
            m_DataObject.LoadData();
        }

        /// <summary>
        /// Thiết lập bảng grid detail
        /// </summary>
        public void BindGrid()
        {
            // Columns are set up first, and BindData runs only after every column has been
            // configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PK_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INDEX_NO"), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_ID"), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_ORG_ID_NAME"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ORG_ID"), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("SHIFT_ID_NAME"));
            grid.SetTextColumn(DataObject.GetFieldInfo("SHIFT_ID"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_START"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_END"));
            grid.SetTextColumn(DataObject.GetFieldInfo("FLAG_SATU"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EST_OT"));
            grid.SetDateColumn(DataObject.GetFieldInfo("SIGNIN_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("SIGNOUT_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("FINGER_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_ID"), false, false);

            // The pickers read their items from the TABLE_HR_FRM02 and TABLE_TEAM_LEADER tables of
            // the data object's dataset, so the data object must already hold those tables when
            // this runs.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MANAGER"), DataObject.DataSet.Tables["TABLE_HR_FRM02"], "V_NAME4", "MANAGER", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TEAM_LEADER"), DataObject.DataSet.Tables["TABLE_TEAM_LEADER"], "TEAM_LEADER_NAME", "TEAM_LEADER", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON_CANCEL"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON_CANCEL_EN"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("HR_CONFIRM_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("MANAGER_CONFIRM_DATE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IP_ADDRESS"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MAC_ADDRESS"), false, false);

            grid.BindData();
        }
        /// <summary>
        /// Event popup grid
        /// </summary>
        /// <param name="sendgrid"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                object dataValue = sendgrid.GetValue(nrow, ncol);
                // Upper-casing the field name lets the cases below match it regardless of its
                // case. Columns with no case get no lookup.
                string colfield = ncol.FieldName.ToUpper();
                switch (colfield)
                {
                    case "SHIFT_ID_NAME":
                        // Shift choices come from TABLE_HRCODE35 through a tree lookup, with no
                        // filter ("1=1").
                        ProcessLookupColumnTree(sendgrid, textbox, "TABLE_HRCODE35", "1=1", nrow, ncol, new string[] { "SHIFT_ID" }, new string[] { "SHIFT_ID" });
                        break;
                    case "PR_ORG_ID_NAME":
                        ProcessLookupColumn(sendgrid, textbox, "TABLE_HRCODE29", "1=1", nrow, ncol, new string[] { "PR_ORG_ID" }, new string[] { "PR_ORG_ID" });
                        break;
                    case "ITEM_ID_NAME":
                        // Item choices are limited to the current user's payroll organisations
                        // through an IN list. Picking an item fills three grid columns at once:
                        // ITEM_ID, PR_ORG_ID_NAME and SHIFT_ID_NAME, the last from the lookup's
                        // SHIFT_NAME.
                        ProcessLookupColumn(sendgrid, textbox, "TABLE_HRCODE34", "PR_ORG_ID IN " + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID), nrow, ncol, new string[] { "ITEM_ID", "PR_ORG_ID_NAME", "SHIFT_ID_NAME" }, new string[] { "ITEM_ID", "PR_ORG_ID_NAME", "SHIFT_NAME" });
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Lookup errors go to the main exception manager instead of being raised to the
                // grid.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void SetControls()
        {
        }
        #endregion

        #region "Event"
        /// <summary>
        /// Load the grid layout and set the editable columns
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, so these locks override whatever editability it
            // sets. Each named column must exist, or the indexer yields nothing to set.
            base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns["FINGER_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["EMP_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["SIGNIN_DATE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["SIGNOUT_DATE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DAY_START"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DAY_END"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ITEM_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["SHIFT_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["PR_ORG_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["PR_ORG_ID_NAME"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Gets the Dic List screen object
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a lookup table name to the form type used to list its entries.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }


        /// <summary>
        /// Get the Dic Detail screen object
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a lookup table name to the form type used to edit one of its entries.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region "ChangeRegion - Event Main - Controls - SimpleButton"


        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads with the stored parameters, because FormName is already set by the time the
            // user can click this.
            LoadData();
        }

        private void btnCopyData_Click(object sender, EventArgs e)
        {
            try
            {
                // The period dialog opens on the month of dayStart, which is always January here.
                FrmGetPeriod frm = new FrmGetPeriod(GARRERIAMain, true, dayStart.Month, true, string.Empty, false, "");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Both ends of the chosen period must differ from the form's own range. For
                    // example, a period that starts on the first of January of the form's year
                    // fails this check even if its end date differs, and the error message is
                    // shown.
                    if (frm.Period.DayStart != dayStart && frm.Period.DayEnd != dayEnd)
                    {
                        m_DataObject.CopyData(frm.Period.DayStart, frm.Period.DayEnd);
                    }
                    else
                    {
                        // The message text is passed through the localizer before it is shown.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Thông tin dữ liệu nguồn và đích phải là các tháng."));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// caculation variables ot
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCaculate_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the calculation is shown to the user as a message box, not
                // rethrown.
                ExpressionCalculation();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Update record
        /// </summary>
        public override void UpdateRecord()
        {

            base.UpdateRecord();
            // The flag is set only after the base save returns without throwing; if the save
            // throws, it keeps its previous value.
            IsUpdate = true;
        }


        /// <summary>
        /// Update and close
        /// </summary>
        public override void UpdateAndClose()
        {
            base.UpdateAndClose();
            // As in UpdateRecord, the flag is set only after the base save-and-close returns
            // without throwing.
            IsUpdate = true;
        }
        #endregion
        #endregion

    }
}
