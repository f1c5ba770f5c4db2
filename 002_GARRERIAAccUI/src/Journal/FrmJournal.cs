/*
 * A DevExpress WinForms screen for editing journal transactions. A header (organization, number,
 * date, comments, status) is bound to the journal table, and a detail grid is bound to the
 * journal_detail rows, both inside the DataSet of one JournalManager. Each constructor first
 * settles a transaction id, then runs LoadData, the binding steps and the layout steps in a fixed
 * order, because binding reads the manager's tables. Grid edits go through GridValidatingCell and
 * GridTextBoxLookup, which resolve codes and then ask the manager to recompute exchange rates and
 * derived amounts. The bottom VAT and payment buttons open dialogs for detail rows, and they work
 * only in EDIT mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.AccBusiness.Journal;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccUI.Purchase;
using GARRERIA.AccUI.Sale;
using GARRERIA.AccUI.Systems;
using GARRERIA.AccUI.Vat;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using DevExpress.XtraGrid.Views.Grid;
using FrmSys_Tran_Calculation_EditList = GARRERIA.Base.Forms.FrmSys_Tran_Calculation_EditList;

namespace GARRERIA.AccUI.Journal
{
    /// <summary>
    /// Overrides the FrmBase2 hooks (LoadData, BindHeaderControls, BindGrid, SetControls, layout,
    /// grid events) for journal entries. ObjectManager and journalmanager refer to the same
    /// instance, so header and grid edits land in one DataSet.
    /// </summary>
    public class FrmJournal : FrmBase2
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIADateCom txtTran_Date;
        private GARRERIAShadowPanel groupJournal;
        private GARRERIATextCom txtTran_No;
        private GARRERIATextCom txtComments;
        private GARRERIAButton cmdVat;
        private GARRERIAButton cmdPayment;
        protected GARRERIANameIDCom txtOrganization_ID;
        /// <summary>
        /// Typed copy of ObjectManager, set only in LoadData. Every binding, lookup and dialog
        /// method dereferences it, so none of them may run before LoadData.
        /// </summary>
        private JournalManager journalmanager;
        private GARRERIAComboCom cboStatus;
        /// <summary>
        /// Transaction class passed to FrmSelectTransaction and FrmJournal_Listing to limit which
        /// transactions they offer. The value is used as it stands.
        /// </summary>
        private string TRAN_CLASS = "KT";

        public FrmJournal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens without a known transaction id. If FrmSelectTransaction already reports OK after
        /// construction, its TranId is taken without showing it. Otherwise it is shown modally.
        /// Cancelling throws GARRERIAException with an empty message, so the caller's creation of
        /// this form fails instead of opening with no TranId.
        /// </summary>
        public FrmJournal(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            var frm = new FrmSelectTransaction(GARRERIAMain, TRAN_CLASS);
            if (frm.OK)
            {
                TranId = frm.TranId;
            }
            else
            {
                frm.ShowDialog();
                if (frm.OK)
                {
                    TranId = frm.TranId;
                }
                else
                {
                    throw new GARRERIA.Base.Systems.GARRERIAException(string.Empty);
                }
            }
            // The selection form is closed only after its TranId has been read. On the cancel path
            // the throw skips this call.
            frm.Close();
            // Gives each transaction id a distinct form Name. For example, TranId "A" turns
            // "FrmJournal" into "FrmJournal_A".
            Name = Name + "_" + TranId;
            // LoadData has to come first: BindHeaderControls, BindGrid and SetControls all read
            // journalmanager and ObjectManager.DataSet, which do not exist until the manager is
            // created.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();
            // On multi-organization setups with an editable organization field, the cursor starts
            // there. Otherwise it starts on the transaction number.
            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                FocusControl = txtOrganization_ID;
            }
            else
            {
                FocusControl = txtTran_No;
            }
            // Both settings are unboxed straight to bool, so a missing or non-bool system variable
            // throws here. NEW_RECORD_ON_LOAD wins when both are true. With neither set, the form
            // only refreshes its state through UpdateInfo.
            bool newrecord = (bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD");
            bool lastrecord = (bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD");
            if (newrecord)
            {
                NewRecord();
            }
            else if (lastrecord)
            {
                NextRecord();
            }
            else
            {
                UpdateInfo();
            }
        }

        /// <summary>
        /// Same startup sequence as the selecting constructor, but the caller supplies the
        /// transaction id, so no selection dialog is shown and no cancel path exists.
        /// </summary>
        public FrmJournal(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();

            TranId = tranid;
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();
            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                FocusControl = txtOrganization_ID;
            }
            else
            {
                FocusControl = txtTran_No;
            }

            bool newrecord = (bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD");
            bool lastrecord = (bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD");
            if (newrecord)
            {
                NewRecord();
            }
            else if (lastrecord)
            {
                NextRecord();
            }
            else
            {
                UpdateInfo();
            }
        }

        /// <summary>
        /// Opens one existing record. TranId is assigned before InitializeComponent, but the rest
        /// of the sequence matches the other constructors. The NEW_RECORD_ON_LOAD and
        /// LAST_RECORD_ON_LOAD settings are not consulted here.
        /// </summary>
        public FrmJournal(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            TranId = tran_id;
            InitializeComponent();
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            // The record is loaded after SetControls so the already bound header editors and grid
            // show it. Mode is then forced to EDIT, which later lets UpdateInfo enable the bottom
            // buttons.
            journalmanager.LoadRecordWithPrkey(pr_key);
            Mode = GARRERIA.Base.Classes.DataMode.EDIT;
            LayoutItems();
            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                FocusControl = txtOrganization_ID;
            }
            else
            {
                FocusControl = txtTran_No;
            }
        }

        /// <summary>
        /// Builds a fresh JournalManager for the current TranId on each call and stores the same
        /// reference in both fields.
        /// </summary>
        public override void LoadData()
        {
            ObjectManager = new JournalManager(GARRERIAMain, TranId);
            journalmanager = (JournalManager)ObjectManager;
        }

        /// <summary>
        /// Binds each header editor's EditValue to a "table.column" path of the journal table in
        /// the manager's DataSet. Because every binding shares that DataSet and table, all the
        /// editors follow the same current journal row. WinForms DataBindings.Add throws if the
        /// same property is bound twice, so this must run once per form.
        /// </summary>
        public override void BindHeaderControls()
        {
            txtOrganization_ID.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, journalmanager.journal.TableName + ".ORGANIZATION_ID");

            txtTran_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, journalmanager.journal.TableName + ".TRAN_NO");
            txtTran_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, journalmanager.journal.TableName + ".TRAN_DATE");
            txtComments.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, journalmanager.journal.TableName + ".COMMENTS");

            cboStatus.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, journalmanager.journal.TableName + ".STATUS");
        }

        /// <summary>
        /// Decimal places come from system variables, and each cast to int throws if a setting is
        /// missing. The EXTRA amounts use GARRERIAMain.TPSTEXTRA instead.
        /// </summary>
        public override void BindGrid()
        {
            int decqty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decprice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decpriceorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decamt = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decamtorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decexchange_rate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            // Builds grid columns over journal_detail. Each Set*Column call takes the field's
            // metadata plus either a flag or a decimal-place count. For example, LIST_ORDER is
            // shown with 0 decimals.
            Grid.CreateGrid(
                ObjectManager.DataSet,
                journalmanager.journal_detail.DataTable,
                journalmanager.journal_detail.TableName
                );
            Grid.SetTextColumn(journalmanager.journal_detail.GetFieldInfo("PR_KEY"), false);
            Grid.SetTextColumn(journalmanager.journal_detail.GetFieldInfo("FR_KEY"), false);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("LIST_ORDER"), 0);
            Grid.SetTextColumn(journalmanager.journal_detail.GetFieldInfo("DESCRIPTION"), false);
            Grid.SetTextColumn(journalmanager.journal_detail.GetFieldInfo("DESCRIPTION_ULS"), false);
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("ACCOUNT_ID"));
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("PR_DETAIL_ID"));
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("EXPENSE_ID"));
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("JOB_ID"));
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("WAREHOUSE_ID"));
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("ITEM_ID"));
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("CURRENCY_ID"));
            // The extra exchange rate reuses the main DECIMAL_EXCHANGE_RATE precision rather than
            // a setting of its own.
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("EXCHANGE_RATE"), decexchange_rate);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("EXCHANGE_RATE_EXTRA"), decexchange_rate);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("QUANTITY"), decqty);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("UNIT_PRICE_ORIG"), decpriceorig);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("UNIT_PRICE"), decprice);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("AMOUNT_DEBIT_ORIG"), decamtorig);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("AMOUNT_DEBIT"), decamt);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("AMOUNT_DEBIT_EXTRA"), GARRERIAMain.TPSTEXTRA);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("AMOUNT_CREDIT_ORIG"), decamtorig);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("AMOUNT_CREDIT"), decamt);
            Grid.SetNumberColumn(journalmanager.journal_detail.GetFieldInfo("AMOUNT_CREDIT_EXTRA"), GARRERIAMain.TPSTEXTRA);
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("CAPITAL_SOURCE_ID"));
            Grid.SetLookupTextColumn(journalmanager.journal_detail.GetFieldInfo("CHAPTER_ID"));
            // Data is bound only after every column has been configured.
            Grid.BindData();
        }

        public override void SetControls()
        {
            // The organization control looks up DM_ORGANIZATION in the same DataSet. The number
            // and comment lengths come from the table's field info, so typed text is capped to
            // those sizes.
            txtOrganization_ID.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ORGANIZATION", ListType.GRID, true);
            txtTran_No.SetCase(true);
            txtComments.SetTextLength(journalmanager.journal.GetFieldInfo("COMMENTS"));
            txtTran_No.SetTextLength(journalmanager.journal.GetFieldInfo("TRAN_NO"));
            cboStatus.Set(ShareBusiness.Acc.GARRERIATransactionStatus.GetGARRERIATransactionStatusList(GARRERIAMain));
        }

        /// <summary>
        /// With multiple organizations, the top panel and organization field are shown. The field
        /// is locked when the user already carries an OrganizationID, and editable when that ID is
        /// empty. A null OrganizationID also compares unequal to string.Empty and so locks the
        /// field. In single-organization setups the whole panel is hidden.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (GARRERIAMain.IsMultiOrganization)
            {
                palExtTop.Visible = true;
                txtOrganization_ID.Visible = true;
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    txtOrganization_ID.Enabled = false;
                }
                else
                {
                    txtOrganization_ID.Enabled = true;
                }
            }
            else
            {
                palExtTop.Visible = false;
            }
        }

        /// <summary>
        /// Runs after the base grid layout. Here only columns that are still hidden (VisibleIndex
        /// below 0) are placed, so columns that already have a position keep it. The anchor columns
        /// JOB_ID, UNIT_PRICE, CURRENCY_ID and EXCHANGE_RATE are read without a null check, so they
        /// must exist in the grid.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            if (GARRERIAMain.UseForeignCurrency == true)
            {
                // The foreign-currency columns chain after JOB_ID. For example, with JOB_ID at 4:
                // CURRENCY_ID goes to 5, EXCHANGE_RATE to 6, AMOUNT_DEBIT_ORIG to 7 and
                // AMOUNT_CREDIT_ORIG to 8. If JOB_ID is itself hidden (-1), CURRENCY_ID lands at
                // 0.
                if (grid.ViewGrid.Columns["CURRENCY_ID"] != null && grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex < 0)
                    grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex = grid.ViewGrid.Columns["JOB_ID"].VisibleIndex + 1;

                // The original-currency unit price is placed right after UNIT_PRICE, but only when
                // UNIT_PRICE is visible. Otherwise it stays hidden.
                if (grid.ViewGrid.Columns["UNIT_PRICE_ORIG"] != null && grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].VisibleIndex < 0
                    && grid.ViewGrid.Columns["UNIT_PRICE"].VisibleIndex >= 0)
                    grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].VisibleIndex = grid.ViewGrid.Columns["UNIT_PRICE"].VisibleIndex + 1;

                if (grid.ViewGrid.Columns["EXCHANGE_RATE"] != null && grid.ViewGrid.Columns["EXCHANGE_RATE"].VisibleIndex < 0)
                    grid.ViewGrid.Columns["EXCHANGE_RATE"].VisibleIndex = grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex + 1;

                if (grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"] != null && grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"].VisibleIndex < 0)
                    grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["EXCHANGE_RATE"].VisibleIndex + 1;

                if (grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"] != null && grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"].VisibleIndex < 0)
                    grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["EXCHANGE_RATE"].VisibleIndex + 2;
            }
            else
            {
                // Without foreign currency, every original-currency and currency column is hidden,
                // even if a user had positioned it.
                if (grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"] != null)
                    grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"].VisibleIndex = -1;

                if (grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"] != null)
                    grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"].VisibleIndex = -1;

                if (grid.ViewGrid.Columns["UNIT_PRICE_ORIG"] != null)
                    grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].VisibleIndex = -1;

                if (grid.ViewGrid.Columns["EXCHANGE_RATE"] != null)
                    grid.ViewGrid.Columns["EXCHANGE_RATE"].VisibleIndex = -1;

                if (grid.ViewGrid.Columns["CURRENCY_ID"] != null)
                    grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex = -1;
            }

            // When the second currency differs from the main one, the extra debit and credit
            // columns are appended at the end. The second GetLastVisibleIndex call already sees
            // the debit column, so credit lands after debit. EXCHANGE_RATE_EXTRA follows
            // EXCHANGE_RATE, and goes to 0 if that column is hidden.
            if (GARRERIAMain.SecondCurrency != GARRERIAMain.MainCurrency)
            {
                if (grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"] != null && grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"].VisibleIndex < 0)
                    grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"].VisibleIndex = grid.GetLastVisibleIndex() + 1;

                if (grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"] != null && grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"].VisibleIndex < 0)
                    grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"].VisibleIndex = grid.GetLastVisibleIndex() + 1;

                if (grid.ViewGrid.Columns["EXCHANGE_RATE_EXTRA"] != null && grid.ViewGrid.Columns["EXCHANGE_RATE_EXTRA"].VisibleIndex < 0)
                    grid.ViewGrid.Columns["EXCHANGE_RATE_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["EXCHANGE_RATE"].VisibleIndex + 1;
            }
            else
            {
                if (grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"] != null)
                    grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"].VisibleIndex = -1;
                if (grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"] != null)
                    grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"].VisibleIndex = -1;
                if (grid.ViewGrid.Columns["EXCHANGE_RATE_EXTRA"] != null)
                    grid.ViewGrid.Columns["EXCHANGE_RATE_EXTRA"].VisibleIndex = -1;
            }
        }

        /// <summary>
        /// The header flows left-aligned and the number/date/status panel flows centered. In the
        /// bottom grid bag, the VAT button sits in cell (1,1) and the payment button in (1,2), both
        /// filled horizontally. Tab order is assigned once all positions are set.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout gheader = new FlowLayout { Alignment = FlowAlignment.Left };
            gheader.TopMargin = 10;
            gheader.BottomMargin = 10;
            gheader.HorzNearMargin = 10;
            gheader.VGap = 5;
            gheader.HGap = 5;
            gheader.ContainerControl = groupHeader;
            gheader.AutoHeight = true;
            gheader.AutoLayout = true;

            FlowLayout gjournal = new FlowLayout { Alignment = FlowAlignment.Center };
            gjournal.TopMargin = 8;
            gjournal.BottomMargin = 8;
            gjournal.VGap = 2;
            gjournal.HGap = 4;
            gjournal.ContainerControl = groupJournal;
            gjournal.AutoHeight = true;
            gjournal.AutoLayout = true;

            GridBagLayout gbottom = new GridBagLayout(groupBottom);
            GridBagConstraints con = new GridBagConstraints();
            con.GridPosX = 1;
            con.GridPosY = 1;
            con.Fill = FillType.Horizontal;
            gbottom.SetConstraints(cmdVat, con);
            con.GridPosX = 1;
            con.GridPosY = 2;
            con.Fill = FillType.Horizontal;
            gbottom.SetConstraints(cmdPayment, con);
            SetTabIndex(this);
        }

        /// <summary>
        /// The VAT and payment buttons are usable only in EDIT mode. In any other mode the bottom
        /// panel is disabled.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtOrganization_ID.UpdateInfo();

            if (Mode == GARRERIA.Base.Classes.DataMode.EDIT)
            {
                groupBottom.Enabled = true;
            }
            else
            {
                groupBottom.Enabled = false;
            }
        }

        /// <summary>
        /// Shows a description of the focused cell's code in the grid footer. The upper-cased
        /// column name chooses the lookup table, for example CAPITAL_SOURCE_ID reads DM_FA_SOURCE.
        /// GetRowValue is then given the cell value as text. Columns not listed clear the footer.
        /// </summary>
        public override void SetTextFooter()
        {
            string colname = Grid.CurrentColumnName.ToUpper();
            string colvalue = Grid.CurrentCellValue.ToString();

            switch (colname)
            {
                case "ACCOUNT_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(journalmanager.DataSet.Tables["DM_ACCOUNT"], "DM_ACCOUNT", colvalue));
                    break;

                case "EXPENSE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(journalmanager.DataSet.Tables["DM_EXPENSE"], "DM_EXPENSE", colvalue));
                    break;

                case "PR_DETAIL_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(journalmanager.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", colvalue));
                    break;

                case "JOB_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(journalmanager.DataSet.Tables["DM_JOB"], "DM_JOB", colvalue));
                    break;

                case "WAREHOUSE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(journalmanager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", colvalue));
                    break;

                case "ITEM_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(journalmanager.DataSet.Tables["DM_ITEM"], "DM_ITEM", colvalue));
                    break;

                case "CHAPTER_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(journalmanager.DataSet.Tables["DM_CHAPTER"], "DM_CHAPTER", colvalue));
                    break;

                case "CAPITAL_SOURCE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(journalmanager.DataSet.Tables["DM_FA_SOURCE"], "DM_FA_SOURCE", colvalue));
                    break;
                default:
                    Grid.SetTextFooter(string.Empty);
                    break;
            }
            Grid.Refresh();
        }

        private void UpdateStatus()
        {
        }

        /// <summary>
        /// The listing form is created on first use and kept in FormFind, so later searches reuse
        /// it. The chosen primary key is loaded only when the dialog returns Ok.
        /// </summary>
        public override void LoadFormFind()
        {
            if (FormFind == null)
                FormFind = new FrmJournal_Listing(GARRERIAMain, journalmanager, TRAN_CLASS, journalmanager.TranId, true);
            FormFind.ShowDialog();
            if (FormFind.Ok)
                journalmanager.LoadRecordWithPrkey(FormFind.RetValue);
        }

        /// <summary>
        /// Lookup handler for the organization control. After the lookup is resolved, focus jumps
        /// to the transaction number. Both exception types go to the same handler, and neither is
        /// rethrown.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                (sender as GARRERIANameIDCom).ProcessLookup();
                if ((sender as GARRERIANameIDCom).Name.ToUpper() == "TXTORGANIZATION_ID")
                {
                    txtTran_No.Focus();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// When the organization control loses focus, its typed value is processed through
        /// ProcessMa and focus moves to the transaction number. Errors are reported, not rethrown.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                (sender as GARRERIANameIDCom).ProcessMa();
                if ((sender as GARRERIANameIDCom).Name.ToUpper() == "TXTORGANIZATION_ID")
                {
                    txtTran_No.Focus();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Acts only when the active cell editor is a plain TextEdit (not a LookUpEdit) whose Tag
        /// is true and a real row is focused. It writes the value, commits it to the DataSet, then
        /// runs a column-specific step. Other editors and the new-item row (negative handle) pass
        /// through unchanged.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit lookup = gridview.ActiveEditor;
                bool lookupEdit = false;

                try
                {
                    // The unboxing throws when the editor or its Tag is null or not bool. The
                    // empty catch leaves lookupEdit false in those cases, which skips all
                    // processing below.
                    lookupEdit = (bool)lookup.Tag;
                }
                catch (Exception)
                {
                }
               
              
                if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit && lookup != null && lookup.Tag != null && lookupEdit
                    && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn column = gridview.FocusedColumn;
                    int row = gridview.FocusedRowHandle;
                    GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                    gr.SetValue(row, column.FieldName, e.Value);
                    // The pending binding edit on the manager's first table is ended, and then the
                    // manager's EndEdit runs. This way the recalculation below reads the new cell
                    // value from the DataSet instead of a stale one.
                    BindingContext[ObjectManager.DataSet, ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    journalmanager.EndEdit();
                    switch (column.FieldName.ToUpper())
                    {
                        case "ACCOUNT_ID":
                            // The typed account is resolved against dm_account, and the account's
                            // CURRENCY_ID is copied into the row's CURRENCY_ID. Both rate columns
                            // are then filled from GetExchangeRate for that currency. The manager
                            // recomputes first for EXCHANGE_RATE, then for the row as a whole.
                            ProcessGridColumn(gr, lookup, "dm_account", "1=1", row, column, new string[] { "CURRENCY_ID" }, new string[] { "CURRENCY_ID" });
                            // The cell's committed value is replaced by what the lookup resolved,
                            // so the grid keeps the looked-up code rather than the raw text.
                            e.Value = lookup.EditValue;
                            grid.SetValue(row, "EXCHANGE_RATE", journalmanager.GetExchangeRate(grid.GetValue(row, "CURRENCY_ID").ToString(), row));
                            grid.SetValue(row, "EXCHANGE_RATE_EXTRA", journalmanager.GetExchangeRate(grid.GetValue(row, "CURRENCY_ID").ToString(), row));
                            journalmanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(row), "EXCHANGE_RATE");
                            journalmanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(row));
                            break;

                        case "PR_DETAIL_ID":
                            // Detail-item lookups pass an explicit field list, PR_DETAIL_ID and
                            // PR_DETAIL_NAME, unlike the other tables.
                            ProcessGridColumn(gr, lookup, "dm_pr_detail", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", row, column);
                            e.Value = lookup.EditValue;
                            break;

                        case "EXPENSE_ID":
                            ProcessGridColumn(gr, lookup, "dm_expense", "1=1", row, column);
                            e.Value = lookup.EditValue;
                            break;

                        case "JOB_ID":
                            ProcessGridColumn(gr, lookup, "dm_job", "1=1", row, column);
                            e.Value = lookup.EditValue;
                            break;

                        case "WAREHOUSE_ID":
                            ProcessGridColumn(gr, lookup, "dm_WAREHOUSE", "1=1", row, column);
                            e.Value = lookup.EditValue;
                            break;

                        case "ITEM_ID":
                            ProcessGridColumn(gr, lookup, "dm_ITEM", "1=1", row, column);
                            e.Value = lookup.EditValue;
                            break;

                        case "CAPITAL_SOURCE_ID":
                            ProcessGridColumn(gr, lookup, "dm_fa_source", "1=1", row, column);
                            e.Value = lookup.EditValue;
                            break;

                        case "CHAPTER_ID":
                            ProcessGridColumn(gr, lookup, "dm_chapter", "1=1", row, column);
                            e.Value = lookup.EditValue;
                            break;

                        case "CURRENCY_ID":
                            ProcessGridColumn(gr, lookup, "DM_CURRENCY", "1=1", row, column);
                            e.Value = lookup.EditValue;
                            break;

                        // Quantity, prices, original-currency amounts and the main rate feed the
                        // main-currency amounts. The detail table is told which field changed, and
                        // the manager then recomputes for that column and for the row.
                        case "QUANTITY":
                        case "UNIT_PRICE":
                        case "UNIT_PRICE_ORIG":
                        case "AMOUNT_DEBIT_ORIG":
                        case "AMOUNT_CREDIT_ORIG":
                        case "EXCHANGE_RATE":
                            journalmanager.journal_detail.DataChanged(Grid.ViewGrid.GetDataRow(row), column.FieldName.ToUpper());
                            journalmanager.ColumnValueChanged(gridview.GetDataRow(row), column.FieldName);
                            journalmanager.ColumnValueChanged(gridview.GetDataRow(row));
                            break;

                        // When the main-currency amounts or the extra rate change, the
                        // original-currency and extra-currency values are rebuilt from the row
                        // instead of the column-specific recalculation.
                        case "AMOUNT_DEBIT":
                        case "AMOUNT_CREDIT":
                        case "EXCHANGE_RATE_EXTRA":
                            journalmanager.journal_detail.DataChanged(Grid.ViewGrid.GetDataRow(row), column.FieldName.ToUpper());
                            journalmanager.SetOrigValue(gridview.GetDataRow(row));
                            journalmanager.SetExtraValue(gridview.GetDataRow(row));
                            break;
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// An explicit lookup on a grid cell, using the same column-to-table mapping as
        /// GridValidatingCell. It does not write the value first or overwrite the committed value.
        /// For ACCOUNT_ID it repeats the currency copy and rate recalculation. PR_DETAIL_ID uses
        /// the form's Grid and the manager's PrDetailFieldList.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "ACCOUNT_ID":
                        ProcessLookupColumn(gr, textbox, "dm_account", "1=1", nrow, ncol, new string[] { "CURRENCY_ID" }, new string[] { "CURRENCY_ID" });
                        grid.SetValue(nrow, "EXCHANGE_RATE", journalmanager.GetExchangeRate(grid.GetValue(nrow, "CURRENCY_ID").ToString(), nrow));
                        grid.SetValue(nrow, "EXCHANGE_RATE_EXTRA", journalmanager.GetExchangeRate(grid.GetValue(nrow, "CURRENCY_ID").ToString(), nrow));
                        journalmanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "EXCHANGE_RATE");
                        journalmanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                        break;

                    case "PR_DETAIL_ID":
                        ProcessLookupColumn(Grid, textbox, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, "1=1", nrow, ncol);
                        break;

                    case "EXPENSE_ID":
                        ProcessLookupColumn(gr, textbox, "dm_expense", "1=1", nrow, ncol);
                        break;

                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "dm_job", "1=1", nrow, ncol);
                        break;

                    case "WAREHOUSE_ID":
                        ProcessLookupColumn(gr, textbox, "dm_WAREHOUSE", "1=1", nrow, ncol);
                        break;

                    case "ITEM_ID":
                        ProcessLookupColumn(gr, textbox, "dm_ITEM", "1=1", nrow, ncol);
                        break;

                    case "CAPITAL_SOURCE_ID":
                        ProcessLookupColumn(gr, textbox, "dm_fa_source", "1=1", nrow, ncol);
                        break;

                    case "CHAPTER_ID":
                        ProcessLookupColumn(gr, textbox, "dm_chapter", "1=1", nrow, ncol);
                        break;

                    case "CURRENCY_ID":
                        ProcessLookupColumn(gr, textbox, "DM_CURRENCY", "1=1", nrow, ncol);
                        break;
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Maps a dictionary table name to the form type used to list it, through GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a dictionary table name to the form type used to edit one of its entries.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        protected override void ShowConfigForm()
        {
            try
            {
                // The transaction configuration list for this TranId opens modelessly, so the
                // journal form stays usable.
                var frm = new GARRERIA.Base.Forms.FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, false);
                frm.Show();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void ShowCalculationForm()
        {
            try
            {
                // The calculation list uses the alias declared at the top, which resolves to the
                // Base.Forms class.
                var frm = new FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId, false);
                frm.Show();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void ConfigForm()
        {
        }

        public override void PrintRecord()
        {
            try
            {
                // Printing goes through FrmJournal_Print with the same manager, and only when the
                // toolbar's print action is enabled.
                if (ToolBar.PrintEnable == true)
                {
                    var frm = new FrmJournal_Print(GARRERIAMain, journalmanager);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override DataRow NewDetail()
        {
            return base.NewDetail();
        }

        public override DataRow InsertDetail()
        {
            return base.InsertDetail();
        }

        /// <summary>
        /// Leaving the comments field sends focus into the detail grid, which makes the grid the
        /// next stop after the last header field.
        /// </summary>
        private void txtComments_Leave(object sender, EventArgs e)
        {
            try
            {
                Grid.Focus();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Drops a detail row only when it was added in this session and its account_id is blank.
        /// In ADO.NET, RejectChanges on an Added row removes it from the table. Rows that have an
        /// account, or that came from the database, are left alone. BeginInit and EndInit hold grid
        /// updates while the row disappears.
        /// </summary>
        protected override void RemoveRow(int prerowhandle)
        {
            DataRow row = Grid.ViewGrid.GetDataRow(prerowhandle);

            if (row != null)
            {
                if (row.RowState == DataRowState.Added && row["account_id"].ToString().Trim().Length == 0)
                {
                    Grid.BeginInit();
                    row.RejectChanges();
                    Grid.EndInit();
                    Grid.Focus();
                }
            }
        }

        public override void NewRecord()
        {
            base.NewRecord();
            // The detail binding's edit is ended before its position is read, so the new detail
            // row exists in the table when it is indexed below.
            BindingManagerBase bindMng = BindingContext[journalmanager.DataSet, journalmanager.journal_detail.TableName];
            bindMng.EndCurrentEdit();
            int pos = Functions.GetSourcePosition(bindMng);
            // The binding position is used directly as an index into
            // journal_detail.DataTable.Rows, so the two must line up. With foreign currency on, an
            // existing currency is kept and a blank one becomes the main currency. With it off,
            // the main currency is always forced. The extra rate is then taken for today's date,
            // not the transaction date.
            if (pos >= 0)
            {
                if (GARRERIAMain.UseForeignCurrency == true)
                {
                    if (journalmanager.journal_detail.DataTable.Rows[pos]["CURRENCY_ID"].ToString().Trim().Length == 0)
                        journalmanager.journal_detail.DataTable.Rows[pos]["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                }
                else
                {
                    journalmanager.journal_detail.DataTable.Rows[pos]["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                }
                // The main rate is looked up for the row's currency at the header's TRAN_DATE. The
                // DateTime unboxing throws if that date is DBNull.
                journalmanager.journal_detail.DataTable.Rows[pos]["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, journalmanager.journal_detail.DataTable.Rows[pos]["CURRENCY_ID"].ToString().Trim(), (DateTime)journalmanager.journal.DataTable.Rows[0]["TRAN_DATE"]);

                // Transaction currency extra
                journalmanager.journal_detail.DataTable.Rows[pos]["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, DateTime.Today);
            }
            // FocusControl was chosen in the constructor, so the organization field or the
            // transaction number gets the cursor.
            FocusControl.Focus();
        }

        private void cmdPayment_Click(object sender, EventArgs e)
        {
            ShowPayment();
        }

        /// <summary>
        /// Runs only when the date was changed. The edit is committed to the journal table first,
        /// so the manager sees the new date, and the extra exchange rate is then recomputed for
        /// that date.
        /// </summary>
        private void txtTran_Date_Leave(object sender, EventArgs e)
        {
            if (txtTran_Date.IsChanged)
            {
                BindingContext[journalmanager.journal.DataSet, journalmanager.journal.TableName].EndCurrentEdit();
                journalmanager.SetExchangeRateExtra((DateTime)txtTran_Date.DateTime.EditValue);
            }
        }

        protected override void ShowOptionForm()
        {
            // The options dialog works on the same manager instance, so what it changes applies to
            // this form's data.
            var frm = new FrmJournalOption(GARRERIAMain, journalmanager);
            frm.ShowDialog();
        }

        public override void EndEdit()
        {
            base.EndEdit();
        }

        /// <summary>
        /// Works on the focused detail row. A nonzero AMOUNT_CREDIT_ORIG on a sale-payment account
        /// opens the sale payment form with a credit-side ledger object. A nonzero
        /// AMOUNT_DEBIT_ORIG on a purchase-payment account opens the purchase form with a
        /// debit-side one. For example, credit 500 on a sale-payment account opens only the sale
        /// form. If both conditions hold, the two dialogs open one after the other.
        /// </summary>
        private void ShowPayment()
        {
            try
            {
                DataRow grow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (grow != null)
                {
                    string account_id = grow["account_id"].ToString();
                    string journal_id = string.Empty;
                    // The decimal unboxing throws on DBNull amounts. The catch below then reports
                    // the error instead of opening a form. journal_id is always passed as an empty
                    // string.
                    if ((decimal)grow["AMOUNT_CREDIT_ORIG"] != 0 && Dm_Account.IsSalePayment(journalmanager.DataSet.Tables["DM_ACCOUNT"], account_id))
                    {
                        var frm = new FrmSale_Payment(GARRERIAMain,
                            LedgerManager.GetLedgerObject(GARRERIAMain, TranId, grow["pr_key"], account_id, journal_id, DebitCredit.CRD));
                        frm.ShowDialog();
                    }
                    if ((decimal)grow["AMOUNT_DEBIT_ORIG"] != 0 && Dm_Account.IsPurchasePayment(journalmanager.DataSet.Tables["DM_ACCOUNT"], account_id))
                    {
                        var frm = new FrmPurchase_Payment(GARRERIAMain,
                            LedgerManager.GetLedgerObject(GARRERIAMain, TranId, grow["pr_key"], account_id, journal_id, DebitCredit.DEB));
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// F4 does the same as the payment button.
        /// </summary>
        protected override void ProcessF4Key()
        {
            ShowPayment();
        }

        private void cmdVat_Click(object sender, EventArgs e)
        {
            ShowVatForm();
        }

        /// <summary>
        /// The VAT type is decided from detail row 0 only, not from the focused row. A positive
        /// AMOUNT_DEBIT there opens purchase VAT on the debit side. Zero or negative opens sale VAT
        /// on the credit side, so a first row with debit 0 and credit 1000 gives sale VAT. The
        /// dialog opens 200 pixels right of and below this form's top-left corner.
        /// </summary>
        private void ShowVatForm()
        {
            try
            {
                if (journalmanager.journal_detail.IsValidRow(0))
                {
                    if ((decimal)journalmanager.journal_detail.DataTable.Rows[0]["AMOUNT_DEBIT"] > 0)
                    {
                        var frm = new FrmVat_Transaction(GARRERIAMain, ObjectManager, TranIDType.Vat_Purchase, DebitCredit.DEB);
                        frm.Top = Top + 200;
                        frm.Left = Left + 200;
                        frm.ShowDialog();
                    }
                    else
                    {
                        var frm = new FrmVat_Transaction(GARRERIAMain, ObjectManager, TranIDType.Vat_Sale, DebitCredit.CRD);
                        frm.Top = Top + 200;
                        frm.Left = Left + 200;
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer components container when present, then lets the base form release
        /// its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout for the controls this form adds, placed into the groupBottom,
        /// groupHeader and palExtTop panels and sized against the toolbar, all inherited from the
        /// base form. It also wires the Leave, Click and Lookup handlers defined above. Layout is
        /// suspended and the panels' ISupportInitialize brackets are opened before changes, then
        /// closed and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupJournal = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdVat = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdPayment = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtOrganization_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupJournal)).BeginInit();
            this.groupJournal.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBottom
            // 
            this.groupBottom.Controls.Add(this.cmdPayment);
            this.groupBottom.Controls.Add(this.cmdVat);
            this.groupBottom.Location = new System.Drawing.Point(0, 427);
            this.groupBottom.Size = new System.Drawing.Size(703, 27);
            // 
            // groupHeader
            // 
            this.groupHeader.Controls.Add(this.groupJournal);
            this.groupHeader.Controls.Add(this.txtComments);
            this.groupHeader.Location = new System.Drawing.Point(0, 53);
            this.groupHeader.Size = new System.Drawing.Size(703, 72);
            this.groupHeader.Tag = "1";
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(703, 26);
            // 
            // palExtTop
            // 
            this.palExtTop.Controls.Add(this.txtOrganization_ID);
            this.palExtTop.Size = new System.Drawing.Size(703, 27);
            // 
            // groupJournal
            // 
            this.groupJournal.BorderColor = System.Drawing.Color.Empty;
            this.groupJournal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupJournal.Controls.Add(this.txtTran_No);
            this.groupJournal.Controls.Add(this.txtTran_Date);
            this.groupJournal.Controls.Add(this.cboStatus);
            this.groupJournal.Location = new System.Drawing.Point(5, 3);
            this.groupJournal.Name = "groupJournal";
            this.groupJournal.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupJournal.Size = new System.Drawing.Size(536, 30);
            this.groupJournal.TabIndex = 1;
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelLength = 75;
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(6, 4);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(155, 22);
            this.txtTran_No.TabIndex = 2;
            this.txtTran_No.Text = "Số ctừ:";
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelLength = 75;
            this.txtTran_Date.LabelText = "Ngày vào sổ:";
            this.txtTran_Date.Location = new System.Drawing.Point(176, 5);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(155, 21);
            this.txtTran_Date.TabIndex = 4;
            this.txtTran_Date.Text = "Ngày vào sổ:";
            this.txtTran_Date.Leave += new System.EventHandler(this.txtTran_Date_Leave);
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 75;
            this.txtComments.LabelText = "Ghi chú:";
            this.txtComments.Location = new System.Drawing.Point(8, 39);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(646, 21);
            this.txtComments.TabIndex = 24;
            this.txtComments.Text = "Ghi chú:";
            this.txtComments.Leave += new System.EventHandler(this.txtComments_Leave);
            // 
            // cmdVat
            // 
            this.cmdVat.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdVat.HelpText = "";
            this.cmdVat.Location = new System.Drawing.Point(0, 0);
            this.cmdVat.Name = "cmdVat";
            this.cmdVat.Size = new System.Drawing.Size(360, 27);
            this.cmdVat.TabIndex = 31;
            this.cmdVat.Text = "Kê khai thuế GTGT";
            this.cmdVat.Click += new System.EventHandler(this.cmdVat_Click);
            // 
            // cmdPayment
            // 
            this.cmdPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdPayment.HelpText = "";
            this.cmdPayment.Location = new System.Drawing.Point(360, 0);
            this.cmdPayment.Name = "cmdPayment";
            this.cmdPayment.Size = new System.Drawing.Size(343, 27);
            this.cmdPayment.TabIndex = 33;
            this.cmdPayment.Text = "Chi tiết thanh toán công nợ";
            this.cmdPayment.Click += new System.EventHandler(this.cmdPayment_Click);
            // 
            // txtOrganization_ID
            // 
            this.txtOrganization_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_ID.HelpText = "";
            this.txtOrganization_ID.IsChanged = false;
            this.txtOrganization_ID.LabelLength = 74;
            this.txtOrganization_ID.LabelText = "Đơn vị:";
            this.txtOrganization_ID.Location = new System.Drawing.Point(12, 4);
            this.txtOrganization_ID.Name = "txtOrganization_ID";
            this.txtOrganization_ID.Size = new System.Drawing.Size(352, 20);
            this.txtOrganization_ID.TabIndex = 5;
            this.txtOrganization_ID.Text = "Đơn vị:";
            this.txtOrganization_ID.TextIDLength = 80;
            this.txtOrganization_ID.TextNameLength = 198;
            this.txtOrganization_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.HelpText = "";
            this.cboStatus.LabelLength = 85;
            this.cboStatus.LabelText = "Trạng thái:";
            this.cboStatus.Location = new System.Drawing.Point(330, 6);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(203, 21);
            this.cboStatus.TabIndex = 17;
            this.cboStatus.Text = "Trạng thái:";
            // 
            // FrmJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(703, 454);
            this.Name = "FrmJournal";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupJournal)).EndInit();
            this.groupJournal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
