/*
 * Shows and edits a grid of Pr_Sa_Unitprice_Plan rows for one pay period. The full constructor
 * fills the period combo and picks the period for the current month. It then sets up the grid
 * columns and loads rows filtered by that period's dates. The dates are held in form fields and
 * copied into the data object's ParaSQL hashtable and Day_Start/Day_End on every LoadData.
 * Choosing another period only rewrites ParaSQL, so its rows appear after Refresh. The toolbar
 * buttons reload the rows, run the expression calculation, or copy data for the selected period.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Sa_Unitprice_Plan_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, created lazily by LoadData; the other
        /// handlers assume it is already set.
        /// </summary>
        private Pr_Sa_Unitprice_Plan ObjData;
        private System.ComponentModel.IContainer components;
        private GARRERIASingleComboCom combotime;
        private GARRERIAButton toolbtnRefresh;
        private GARRERIAButton toolbtnCalc;
        private GARRERIAButton toolbtnCopyData;
        /// <summary>
        /// Both dates stay at today until LoadTime or the period combo supplies a period's start
        /// and end.
        /// </summary>
        private DateTime dayStart_Value = DateTime.Today;
        private DateTime dayEnd_Value = DateTime.Today;

        /// <summary>
        /// itemId, shiftId and prOrgId are passed to the data object as filters on every load;
        /// nothing in this class sets them to anything but empty.
        /// </summary>
        private string itemId_Value = string.Empty;
        private string shiftId = string.Empty;
        private string prOrgId_Value = string.Empty;

        public FrmPr_Sa_Unitprice_Plan_EditList()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: LoadTime must run after InitializeComponent, which creates combotime,
        /// and before LoadData, so the parameters are built from the chosen period instead of
        /// today's date.
        /// </summary>
        public FrmPr_Sa_Unitprice_Plan_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;

          itemId = string.Empty;
          shiftId = string.Empty;
          prOrgId = string.Empty;

            InitializeComponent();
            LoadTime();
            // The footer is shown unless the user's config value for this key is exactly "0".
            ShowTextFooter = GARRERIAMain.UserInfo.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_SHOW_FOOTER) != "0";
            BindGrid();
            ConfigGrid();
            LoadData();
            LoadLayout();
        }

        #region properties
        private DateTime dayStart
        {
            get { return this.dayStart_Value; }
            set { this.dayStart_Value = value; }
        }
        private DateTime dayEnd
        {
            get { return this.dayEnd_Value; }
            set { this.dayEnd_Value = value; }
        }
        private string itemId
        {
            get { return itemId_Value; }
            set { itemId_Value = value; }
        }
        private string prOrgId
        {
            get { return prOrgId_Value; }
            set { prOrgId_Value = value; }
        }
        #endregion

        #region Auto load data
        /// <summary>
        /// Fills the combo with monthly periods. It then selects the first item, scanning from
        /// index 1, whose DayEnd falls in the current month number; the year is not compared. For
        /// example, today in March selects the first March period listed. If no item matches, the
        /// selection and both dates are left unchanged. Index 0 is never examined.
        /// </summary>
        private void LoadTime()
        {
            ArrayList arr = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, Convert.ToBoolean(GARRERIAMain.UserInfo.GetConfigValue(Pr_TimeKeepingData.PR_HIDENPERIODAUTO) != "0"));
            combotime.Set(arr);
            GARRERIA.Base.Systems.ReportPeriod pd;
            for (int i = 1; i < this.combotime.ComboBox.Properties.Items.Count; i++)
            {
                pd = combotime.ComboBox.Properties.Items[i] as GARRERIA.Base.Systems.ReportPeriod;
                if (pd.DayEnd.Month == DateTime.Today.Month)
                {
                    this.combotime.ComboBox.SelectedIndex = i;
                    dayStart = pd.DayStart;
                    dayEnd = pd.DayEnd;
                    break;
                }
            }

        }
        #endregion

        /// <summary>
        /// Rebuilds ParaSQL only when the data object was last used by another form or lacks either
        /// date key. Otherwise it keeps the existing entries, which combotime_ComboChange updates
        /// in place. Each date value is formatted with DateFormatPost and wrapped on both sides by
        /// the same StringTable entry. The typed dates and the three filters are then assigned
        /// before ObjData.LoadData runs the query.
        /// </summary>
        public override void LoadData()
        {
            if (ObjData == null)
            {
                DataObject = new Pr_Sa_Unitprice_Plan(GARRERIAMain);
                ObjData = DataObject as Pr_Sa_Unitprice_Plan;
            }
            if (ObjData.FormName != this.Name
                || ((Pr_Sa_Unitprice_Plan)ObjData).ParaSQL == null
                || ((Pr_Sa_Unitprice_Plan)ObjData).ParaSQL.Contains(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_PARA_DAYSTART) == false
                || ((Pr_Sa_Unitprice_Plan)ObjData).ParaSQL.Contains(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_PARA_DAYEND) == false)
            {
                ((Pr_Sa_Unitprice_Plan)ObjData).FormName = this.Name;
                ((Pr_Sa_Unitprice_Plan)ObjData).ParaSQL = new System.Collections.Hashtable();
                ((Pr_Sa_Unitprice_Plan)ObjData).ParaSQL.Add(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_PARA_DAYSTART, StringTable.Get(6511) + dayStart.ToString(GARRERIAMain.DateFormatPost) + StringTable.Get(6511));
                ((Pr_Sa_Unitprice_Plan)ObjData).ParaSQL.Add(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_PARA_DAYEND, StringTable.Get(6511) + dayEnd.ToString(GARRERIAMain.DateFormatPost) + StringTable.Get(6511));
            }
            ((Pr_Sa_Unitprice_Plan)ObjData).Day_Start = this.dayStart;
            ((Pr_Sa_Unitprice_Plan)ObjData).Day_End = this.dayEnd;
            
          ((Pr_Sa_Unitprice_Plan)ObjData).PrOrgId = this.prOrgId;
          ((Pr_Sa_Unitprice_Plan)ObjData).ShiftId = this.shiftId;
            
            ((Pr_Sa_Unitprice_Plan)ObjData).ItemId = this.itemId;
            ObjData.LoadData();
        }

        /// <summary>
        /// Each text column reads two config flags, a visible key and a VISIBLE_WITH key; any value
        /// other than "0" enables the flag. Each *_TEXT lookup column is registered after its ID
        /// column.
        /// </summary>
        public void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
           
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.MAST_ORG_ID), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_MAST_ORG_ID) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_MAST_ORG_ID) != "0");

            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.PR_ORG_ID), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_PR_ORG_ID) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_PR_ORG_ID) != "0");
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.PR_ORG_ID_TEXT));

            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.SHIFT_ID), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_SHIFT_ID) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_SHIFT_ID) != "0");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.ITEM_ID), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_ITEM_ID) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_ITEM_ID) != "0");
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.ITEM_ID_TEXT));
            
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.EMPLOYEE_ID), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_EMPLOYEE_ID) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_EMPLOYEE_ID) != "0");
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.EMPLOYEE_ID_TEXT));

            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_MAST_ORG_ID_TREE) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_MAST_ORG_ID_TREE) != "0");
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE_TEXT));

            // The user column is a combo over the Fs_Users table in the same DataSet, matching on
            // USER_ID and showing only the name.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.USER_ID), DataObject.DataSet.Tables[Fs_Users.TABLE_NAME], Fs_Users.USER_ID_TEXT, Fs_Users.USER_ID, ComboComType.NameOnly, GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_USER_ID) != "0");

            
            this.grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.DAY_START), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.DAY_END), "", "");
            
            this.grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_ID), "", "");
            this.grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_ACTIVE));

            // SL_CK and SL_HT_CK are rounded to Point decimals; the amount and unit price columns
            // use AmountPoint.
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.CPAMOUNT_PROCESS), GARRERIAMain.AmountPoint);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.AMOUNT_CK),GARRERIAMain.AmountPoint);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.SL_CK),GARRERIAMain.Point);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.UNIT_PRICE_CK), GARRERIAMain.AmountPoint);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.SL_HT_CK),GARRERIAMain.Point);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.UNIT_PRICE_HT_CK), GARRERIAMain.AmountPoint);

            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.NOTE), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_NOTE) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_NOTE) != "0");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.SHORT_NOTE), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_SHORT_NOTE) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_SHORT_NOTE) != "0");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.DESCRIP), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_DESCRIP) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_DESCRIP) != "0");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.TEXT1), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_TEXT1) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_TEXT1) != "0");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.TEXT2), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_TEXT2) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_TEXT2) != "0");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.TEXT3), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_TEXT3) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_TEXT3) != "0");
          
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.USER_CREATE), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_USER_CREATE) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_USER_CREATE) != "0");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Sa_Unitprice_Plan.USER_MODIFY), GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_USER_MODIFY) != "0", GARRERIAMain.GetConfigValue(Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_VISIBLE_WITH_USER_MODIFY) != "0");
            // Binds only after every column has been configured.
            this.grid.BindData();
        }

        /// <summary>
        /// Dispatches on the upper-cased field name, so a case label matches only if its constant
        /// is upper case. Shift and MAST_ORG_ID_TREE open tree lookups; item and employee open flat
        /// lookups. In every call the two column arrays are identical, so each picked field is
        /// written back under the same name. Any exception goes to the exception manager instead of
        /// propagating.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow,
            GridColumn ncol)
        {
            try
            {
                object val = sendgrid.GetValue(nrow, ncol);
                string col = ncol.FieldName.ToUpper();

                switch (col)
                {
                  case Pr_Sa_Unitprice_Plan.SHIFT_ID:
                      
                    ProcessLookupColumnTree(sendgrid, textbox, Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_SHIFT_ID_TABLE, Pr_Sa_Unitprice_Plan.SHIFT_ID, nrow, ncol, new string[]{Pr_Sa_Unitprice_Plan.SHIFT_ID_TEXT, Pr_Sa_Unitprice_Plan.SHIFT_ID_FROMDATE_TEXT}, new string[]{Pr_Sa_Unitprice_Plan.SHIFT_ID_TEXT, Pr_Sa_Unitprice_Plan.SHIFT_ID_FROMDATE_TEXT});
                    break;


                  case Pr_Sa_Unitprice_Plan.ITEM_ID:
                    
                    ProcessLookupColumn(sendgrid, textbox, Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_ITEM_ID_TABLE, Pr_Sa_Unitprice_Plan.ITEM_ID, nrow, ncol, new string[]{Pr_Sa_Unitprice_Plan.ITEM_ID_TEXT, Pr_Sa_Unitprice_Plan.ITEM_CHARACTER_ID}, new string[]{Pr_Sa_Unitprice_Plan.ITEM_ID_TEXT, Pr_Sa_Unitprice_Plan.ITEM_CHARACTER_ID});
                    break;

                  case Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE:
                    ProcessLookupColumnTree(sendgrid, textbox, Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_MAST_ORG_ID_TREE_TABLE, Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE, nrow, ncol, new string[] { Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE_TEXT, Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE_SHORT_NAME }, new string[] { Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE_TEXT, Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE_SHORT_NAME });
                    // After picking an organisation node, the row's PR_ORG_ID and its text are
                    // overwritten with the current user's payroll organisation lists, joined by
                    // PopulateString, whatever node was picked.
                    sendgrid.SetValue(nrow, Pr_Sa_Unitprice_Plan.PR_ORG_ID, GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                    sendgrid.SetValue(nrow, Pr_Sa_Unitprice_Plan.PR_ORG_ID_TEXT, GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationTextID));
                    break;

                  case Pr_Sa_Unitprice_Plan.EMPLOYEE_ID:
                    ProcessLookupColumn(sendgrid, textbox, Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_EMPLOYEE_ID_TABLE, Pr_Sa_Unitprice_Plan.EMPLOYEE_ID, nrow, ncol, new string[] { Pr_Sa_Unitprice_Plan.EMPLOYEE_ID_TEXT, Pr_Sa_Unitprice_Plan.EMPLOYEE_EMPLOYEE_ID }, new string[] { Pr_Sa_Unitprice_Plan.EMPLOYEE_ID_TEXT, Pr_Sa_Unitprice_Plan.EMPLOYEE_EMPLOYEE_ID });
                    break;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void SetControls()
        {

        }

        /// <summary>
        /// Runs base.LoadLayout first, so these edit locks are applied on top of whatever the base
        /// restores. These columns can be changed only through lookups or code, not typed into.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            
          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.MAST_ORG_ID_TREE].OptionsColumn.AllowEdit = false;
          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.EMPLOYEE_ID].OptionsColumn.AllowEdit = false;
          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.EMPLOYEE_ID_TEXT].OptionsColumn.AllowEdit = false;

          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.DAY_START].OptionsColumn.AllowEdit = false;
          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.DAY_END].OptionsColumn.AllowEdit = false;

          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_ID].OptionsColumn.AllowEdit = false;
          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.USER_ID].OptionsColumn.AllowEdit = false;
          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.ITEM_ID].OptionsColumn.AllowEdit = false;
          grid.ViewGrid.Columns[Pr_Sa_Unitprice_Plan.PR_ORG_ID_TEXT].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Maps a lookup table name to its list form type through the shared dictionary resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a lookup table name to its edit-detail form type through the HRM resolver.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// refresh lai man hinh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnrefresh_Click(object sender, EventArgs e)
        {
            // Reloads using the current period dates and the ParaSQL values the combo may have
            // updated.
            LoadData();
        }

        /// <summary>
        /// Stores the new period's dates and rewrites both ParaSQL date entries in place, in the
        /// same quoted format LoadData uses. It does not reload; the grid still shows the old
        /// period until LoadData runs. If ParaSQL is null, only the fields change, and the next
        /// LoadData builds the entries from them.
        /// </summary>
        private void combotime_ComboChange(object sender, ComboChangedEventArgs e)
        {
            GARRERIA.Base.Systems.ReportPeriod pd = this.combotime.ComboBox.SelectedItem as GARRERIA.Base.Systems.ReportPeriod;
            dayStart = pd.DayStart;
            dayEnd = pd.DayEnd;
            if (ObjData.ParaSQL != null)
            {
                ObjData.ParaSQL[Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_PARA_DAYSTART] = StringTable.Get(6511) + dayStart.ToString(GARRERIAMain.DateFormatPost) + StringTable.Get(6511);
                ObjData.ParaSQL[Pr_Sa_Unitprice_Plan.PR_SA_UNITPRICE_PLAN_PARA_DAYEND] = StringTable.Get(6511) + dayEnd.ToString(GARRERIAMain.DateFormatPost) + StringTable.Get(6511);
            }
        }

        private void toolbtnCopyData_Click(object sender, EventArgs e)
        {
            try
            {
                // The period dialog opens on the month of the current period start.
                FrmGetPeriod frm = new FrmGetPeriod(GARRERIAMain, false, dayStart.Month, false, string.Empty, false, "");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                        // Copying runs only when the chosen period exactly matches the one on
                        // screen, both start and end. Any other choice shows the out-of-period
                        // error and copies nothing.
                        if (frm.Period.DayStart == dayStart && frm.Period.DayEnd == dayEnd)
                            ObjData.CopyData(frm.Period.DayStart, frm.Period.DayEnd);
                        else
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HRMMessage.KY_KHONG_DUOCPHEP_SOANKHINGAYNGOAIKYLAMVIEC));
                }
            }
            catch (Exception ex)
            {
                // Failures, whether in the dialog or the copy, are shown as a message box, not
                // passed to the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void toolbtnCalc_Click(object sender, EventArgs e)
        {
            try
            {
                // Calculation errors are shown to the user as a message box instead of
                // propagating.
                ExpressionCalculation();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        #region Dispose
        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal; the base class then releases
            // its own resources.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Form Designer
        /// <summary>
        /// Designer layout: places the three toolbar buttons and the period combo in groupTop, and
        /// wires their Click and ComboChange events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Sa_Unitprice_Plan_EditList));
            this.toolbtnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.toolbtnCalc = new GARRERIA.Base.Controls.GARRERIAButton();
            this.toolbtnCopyData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.combotime = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 80);
            this.groupGrid.Size = new System.Drawing.Size(1040, 427);
            // 
            // groupGrid.Panel
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            // 
            // grid
            // 
            this.grid.Font = new System.Drawing.Font("Arial", 10F);
            this.grid.Size = new System.Drawing.Size(1036, 423);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 2);
            this.groupBox.Size = new System.Drawing.Size(1044, 78);
            // 
            // groupBox.Panel
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox.Appearance.Options.UseBackColor = true;
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(0, 77);
            this.split.Size = new System.Drawing.Size(1040, 3);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.toolbtnCopyData);
            this.groupTop.Controls.Add(this.toolbtnCalc);
            this.groupTop.Controls.Add(this.toolbtnRefresh);
            this.groupTop.Controls.Add(this.combotime);
            this.groupTop.Size = new System.Drawing.Size(1040, 73);
            // 
            // toolbtnRefresh
            // 
            this.toolbtnRefresh.AccessibleDescription = "";
            this.toolbtnRefresh.HelpText = "";
            this.toolbtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnRefresh.Image")));
            this.toolbtnRefresh.Location = new System.Drawing.Point(340, 14);
            this.toolbtnRefresh.Name = "toolbtnRefresh";
            this.toolbtnRefresh.Size = new System.Drawing.Size(25, 25);
            this.toolbtnRefresh.TabIndex = 107;
            this.toolbtnRefresh.Text = "Refresh";
            this.toolbtnRefresh.ToolTip = "Load Lại danh sách";
            this.toolbtnRefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // toolbtnCalc
            // 
            this.toolbtnCalc.AccessibleDescription = "";
            this.toolbtnCalc.HelpText = "";
            this.toolbtnCalc.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnCalc.Image")));
            this.toolbtnCalc.Location = new System.Drawing.Point(683, 14);
            this.toolbtnCalc.Name = "toolbtnCalc";
            this.toolbtnCalc.Size = new System.Drawing.Size(25, 25);
            this.toolbtnCalc.TabIndex = 109;
            this.toolbtnCalc.Text = "garreria";
            this.toolbtnCalc.ToolTip = "Tính công";
            this.toolbtnCalc.Click += new System.EventHandler(this.toolbtnCalc_Click);
            // 
            // toolbtnCopyData
            // 
            this.toolbtnCopyData.AccessibleDescription = "";
            this.toolbtnCopyData.HelpText = "";
            this.toolbtnCopyData.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnCopyData.Image")));
            this.toolbtnCopyData.Location = new System.Drawing.Point(369, 14);
            this.toolbtnCopyData.Name = "toolbtnCopyData";
            this.toolbtnCopyData.Size = new System.Drawing.Size(25, 25);
            this.toolbtnCopyData.TabIndex = 108;
            this.toolbtnCopyData.Text = "Copy data";
            this.toolbtnCopyData.ToolTip = "Copy dữ liệu";
            this.toolbtnCopyData.Click += new System.EventHandler(this.toolbtnCopyData_Click);
            // 
            // combotime
            // 
            this.combotime.BackColor = System.Drawing.Color.Transparent;
            this.combotime.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.combotime.HelpText = "";
            this.combotime.LabelLength = 130;
            this.combotime.LabelText = "Kỳ tính công";
            this.combotime.Location = new System.Drawing.Point(684, 40);
            this.combotime.Name = "combotime";
            this.combotime.Size = new System.Drawing.Size(320, 25);
            this.combotime.TabIndex = 98;
            this.combotime.Text = "Kỳ tính công";
            this.combotime.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.combotime_ComboChange);
            // 
            // FrmPr_Sa_Unitprice_Plan_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 508);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPr_Sa_Unitprice_Plan_EditList";
            this.Text = "Bảng chấm công";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
