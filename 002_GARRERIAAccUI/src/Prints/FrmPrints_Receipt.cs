/*
 * Edits a header record and its detail rows held by a Prints_ReceiptManager, and drives the export
 * and sub-list dialogs for that record. Each constructor creates the manager in LoadData first,
 * because the bindings, grid setup and lookup sources that follow all read from it. Header edits
 * return to the manager through Control_Leave and Control_Lookup, and grid edits through
 * GridTextBoxLookup and GridValidatingCell. Each of those routes first commits the pending edit
 * and then calls the matching manager method. The buttons along the bottom read PR_KEY, TRAN_NO,
 * STATUS and ORGANIZATION_ID from the header row. They pass those values to PrintsExport or to
 * dialogs, and then reload the record by PR_KEY where the record state may have changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareUI.Common;
using System.IO;
using System.Drawing.Imaging;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// ObjectManager and mPrints_ReceiptManager point to the same manager object once LoadData has
    /// run. Code that uses either one must run after LoadData.
    /// </summary>
    public class FrmPrints_Receipt : FrmBase2
    {
        /// <summary>
        ///  Tham chiếu đèn <see cref="ObjectManager"/>
        /// </summary>
        protected Prints_ReceiptManager mPrints_ReceiptManager;
		public object vat_tax_rate = 0;
		private readonly string TRAN_CLASS = "PRINTS_RECEIPT";
		/// <summary>
        /// Tạo form mới. TranSubClass là một giá trị đúng
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="transubclass"></param>
        public FrmPrints_Receipt(GARRERIAMain ftsmain, string transubclass) : base(ftsmain)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // If the selector already reports OK right after it is built, its TranId is taken
            // without showing it. Otherwise it is shown modally.
            FrmSelectTransaction frm = new FrmSelectTransaction(GARRERIAMain, transubclass);
            if (frm.OK)
            {
                this.TranId = frm.TranId;
            }
            else
            {
                frm.ShowDialog();
                if (frm.OK)
                {
                    this.TranId = frm.TranId;
                }
                else
                {
                    // Cancelling the selector throws with an empty message, so the form is never
                    // fully built. The code that creates this form has to catch the exception.
                    throw new GARRERIAException(string.Empty);
                }
            }
            // The selector is closed only after its TranId has been copied. The rest of the
            // constructor depends on TranId.
            frm.Close();
            // The name gets the transaction id as a suffix. For example, "FrmPrints_Receipt" with
            // TranId "PR01" becomes "FrmPrints_Receipt_PR01", so forms for different transaction
            // ids get different names.
            this.Name = this.Name + "_" + this.TranId;
            // The manager must exist before the next steps, because they bind to its DataSets and
            // tables.
            this.LoadData();
            // load header controls
            this.BindHeaderControls();
            // load grid controls
            this.BindGrid();
            // The context menu, grid configuration, lookup sources and layout are set up only
            // after the grid columns exist.
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = DateTranDate;
            //---
            grid.ViewGrid.OptionsView.RowAutoHeight = true;

            // The cast to bool throws if the system variable holds anything other than a bool.
            // When both flags are true, only NEW_RECORD_ON_LOAD takes effect, because of the
            // else-if.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD") == true)
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD") == true)
            {
                // NextRecord is the call used when LAST_RECORD_ON_LOAD is set.
                this.NextRecord();
            }
		}

        /// <summary>
        /// TranId comes straight from the caller, so no selector is shown. The remaining setup and
        /// start-up behaviour match the first constructor.
        /// </summary>
        public FrmPrints_Receipt(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            this.TranId = tranid;
            this.Name = this.Name + "_" + this.TranId;
            this.LoadData();
            // load header controls
            this.BindHeaderControls();
            // load grid controls
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = DateTranDate;
            //---
            grid.ViewGrid.OptionsView.RowAutoHeight = true;

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD") == true)
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD") == true)
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Opens one existing record by pr_key in READ mode. The NEW_RECORD_ON_LOAD and
        /// LAST_RECORD_ON_LOAD variables are not consulted here.
        /// </summary>
        public FrmPrints_Receipt(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            // TranId is set before InitializeComponent. Name is suffixed only after
            // InitializeComponent has reset it to "FrmPrints_Receipt".
            TranId = tran_id;
            this.InitializeComponent();
            this.Name = this.Name + "_" + this.TranId;
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            // In this constructor LoadLayout runs before SetControls, which is the reverse of the
            // other two constructors.
            this.LoadLayout();
            this.SetControls();
            this.FocusControl = DateTranDate;
            // The record is loaded only after the bindings and grid exist, so the bound controls
            // show its values.
            this.mPrints_ReceiptManager.LoadRecordWithPrkey(pr_key);
            // READ mode is set after the load. The dialogs opened from the bottom buttons then
            // receive false for their editable argument.
            this.Mode = DataMode.READ;
            // LayoutItems runs last here, after the record and mode are in place.
            this.LayoutItems();

            grid.ViewGrid.OptionsView.RowAutoHeight = true;
		}
        /// <summary>
        /// Replaces ObjectManager with a new manager for the current TranId and keeps a typed alias
        /// to it. Calling it again would leave existing bindings pointing at the old manager's
        /// DataSet.
        /// </summary>
        public override void LoadData()
        {
            // initialize manager
            this.ObjectManager = new Prints_ReceiptManager(this.GARRERIAMain, this.TranId);
            this.mPrints_ReceiptManager = (Prints_ReceiptManager)this.ObjectManager;
        }
        /// <summary>
        /// Binds each header control's EditValue to one column of the header table, using the data
        /// member form "TableName.COLUMN". Some bindings use ObjectManager.DataSet and others use
        /// mPrint_Receipt.DataSet as the source. All of them prefix the column with
        /// mPrint_Receipt.TableName.
        /// </summary>
        public override void BindHeaderControls()
        {
            // The data member is, for example, "<header table name>.TRAN_NO". The part before the
            // dot must match a table in the bound DataSet.
            this.txtTran_No.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".TRAN_NO");
            this.DateTranDate.DateTime.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".TRAN_DATE");
            this.txtOrganization.txtID.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".ORGANIZATION_ID");
            this.txtEmployee_id.txtID.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".EMPLOYEE_ID");
            this.txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".PR_DETAIL_ID");
            this.txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".PR_DETAIL_NAME");
            this.txtVat_Pr_Detail_Id.txtID.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".VAT_PR_DETAIL_ID");
            this.txtItem_Op_Id.txtID.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".ITEM_OP_ID");
            this.txtDealerId.txtID.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".DEALER_ID");
            this.txtWarehouse_Receipt_Id.txtID.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".WAREHOUSE_ID");
            // The shift combo stores POS_SHIFT_PR_KEY. Its list is attached separately in
            // SetControls.
            this.cboPos_Shift_Pr_Key.ComboBox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".POS_SHIFT_PR_KEY");
            this.txtDescription.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".COMMENTS");
            this.cboStatus.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".STATUS");
            this.txtTax_File_Number.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".TAX_FILE_NUMBER");
            this.txtContact_Person.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".CONTACT_PERSON");
            this.txtPhone.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".PHONE");
            this.txtAddress.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".ADDRESS");
            this.txtPlaces.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".PLACES");
            this.txtEmail.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".EMAIL");
            this.cboTK_Code.ComboBox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".TK_CODE");
            this.txtTK_Name.Textbox.DataBindings.Add("EditValue", this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".TK_NAME");
            this.cboTK_Form.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".TK_FORM");
            this.cboTransfer_Form.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".TRANSFER_FORM");
            this.cboMethod_Form.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".METHOD_FORM");

            // The legal-representative controls are bound in the same way and read from the same
            // header row.
            this.txtPr_Detail_Legal_Id.txtID.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".PR_DETAIL_LEGAL_ID");
            this.txtPr_Detail_Legal_Name.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".PR_DETAIL_LEGAL_NAME");
            this.txtIdentity_No_Legal.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".IDENTITY_NO_LEGAL");
            this.txtPhone_Legal.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".PHONE_LEGAL");
            this.txtPassport_No_Legal.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".PASSPORT_NO_LEGAL");
            // The date control is bound to the column spelled DBO_LEGAL. A column rename has to
            // match this string exactly.
            this.txtDOB_Legal.DateTime.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".DBO_LEGAL");
            this.cboSex_Legal.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName + ".SEX_LEGAL");
        }
        /// <summary>
        /// Builds the detail grid over mPrint_Receipt_Detail's table. It then sets an editor type
        /// for each column looked up by field name, and binds data only after every column is
        /// configured.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt_Detail.DataTable, this.mPrints_ReceiptManager.mPrint_Receipt_Detail.TableName);
            this.grid.SetLookupTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("PRINTS_ID"), true);
            this.grid.SetTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("BATCH_NO"), false);
            // The UNIT_ID combo takes its rows from the DM_UNIT table of the detail DataSet, using
            // the UNIT_NAME and UNIT_ID columns with ComboComType.IDName. DM_UNIT must already be
            // loaded into that DataSet.
            this.grid.SetComboMultiColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("UNIT_ID"), this.mPrints_ReceiptManager.mPrint_Receipt_Detail.DataSet.Tables["DM_UNIT"], "UNIT_NAME", "UNIT_ID", ComboComType.IDName, false);
            this.grid.SetTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("PRINTS_NAME"), false);
            this.grid.SetNumberColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("BATCH_QUANTITY"));
            this.grid.SetNumberColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("SERI_START"));
            this.grid.SetNumberColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("SERI_END"));
            this.grid.SetNumberColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("SERI_QUANTITY"));
            this.grid.SetNumberColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("QUANTITY"));
            this.grid.SetNumberColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("UNIT_PRICE"));
            this.grid.SetNumberColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("AMOUNT"));
            // PRINTS_SERIE is a lookup-style text column. Its lookups and validations trigger the
            // serial number logic in GridTextBoxLookup and GridValidatingCell.
            this.grid.SetTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("PRINTS_SERIE"), true);
            this.Grid.SetLookupTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("ACCOUNT_ID_COST"), false);
            this.Grid.SetLookupTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("ACCOUNT_ID_CONTRA"), false);
            this.Grid.SetLookupTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("JOB_ID"), false);
            this.Grid.SetLookupTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("EXPENSE_ID"), false);
            this.Grid.SetLookupTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("EMPLOYEE_ID"), false);
            this.Grid.SetLookupTextColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("ITEM_ID"), false);
            this.Grid.SetDateColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("VALID_DATE_END"));
            this.Grid.SetDateColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("VALID_DATE_START"));

            // These three combo columns get their item lists from static list providers that take
            // GARRERIAMain.
            this.grid.SetComboMultiColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("EINV_FORM"), EInvForm.GetEInvFormList(GARRERIAMain));
            this.grid.SetComboMultiColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("PRINTS_TYPE_ID"), TemplatePrints.GetTemplatePrintsList(GARRERIAMain));
            this.grid.SetComboMultiColumn(this.mPrints_ReceiptManager.mPrint_Receipt_Detail.GetFieldInfo("METHOD_FORM"), MethodForm.GetMethodFormList(GARRERIAMain));

            // BindData comes last, so the grid binds with all the column editors above already in
            // place.
            this.grid.BindData();
        }
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }
        /// <summary>
        /// The serial check runs before the base edit, so if it throws, the record does not enter
        /// edit mode.
        /// </summary>
        public override void EditRecord()
        {
            this.mPrints_ReceiptManager.CheckIsExistUseSeri();
            base.EditRecord();
        }
        /// <summary>
        /// The same serial check guards deletion. An exception from it stops the base delete.
        /// </summary>
        public override void DeleteRecord()
        {
            this.mPrints_ReceiptManager.CheckIsExistUseSeri();
            base.DeleteRecord();
        }
        /// <summary>
        /// After the base refresh, each header lookup box refreshes its displayed info. The
        /// PR_DETAIL and VAT_PR_DETAIL boxes use UpdateInfoNoLoad, and the others use UpdateInfo.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.txtOrganization.UpdateInfo();
            this.txtEmployee_id.UpdateInfo();
            this.txtWarehouse_Receipt_Id.UpdateInfo();
            this.txtPr_Detail_Id.UpdateInfoNoLoad();
            this.txtItem_Op_Id.UpdateInfo();
            this.txtVat_Pr_Detail_Id.UpdateInfoNoLoad();
            this.txtPr_Detail_Legal_Id.UpdateInfo();
        }

        /// <summary>
        /// Handles a lookup request from a grid text cell. The upper-cased field name picks the
        /// dictionary table, and UpdateBottom runs afterwards whichever branch ran, including
        /// fields not listed. Exceptions are passed to the ExceptionManager rather than escaping
        /// the grid event.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The detail row is read before the lookup runs, so the PRINTS_ID and PRINTS_SERIE
                // branches change that same row.
                DataRow armain_current = gr.ViewGrid.GetDataRow(nrow);
                string sFieldName = ncol.FieldName.ToUpper();
                switch (sFieldName)
                {
                    case "PRINTS_ID":
                        // The cast assumes the config value USE_PRINTS_REG is a bool. DM_PRINTS is
                        // reloaded with a fresh filter before each lookup, so the list follows the
                        // current user's organization.
                        if ((bool)this.mPrints_ReceiptManager.GetConfigValue("USE_PRINTS_REG") == true)
                        {
                            // With registration on, a DM_PRINTS row passes when it is active and
                            // either has an empty ORGANIZATION_ID or is listed in
                            // PRINTS_REG_DETAIL with a matching organization. Apostrophes in the
                            // organization id are doubled, so A'B becomes A''B inside the SQL
                            // literal. LIKE with % on both sides matches anywhere in the text, so
                            // "HN" matches "HN01".
                            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.mPrints_ReceiptManager.DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND (ORGANIZATION_ID = '' OR (PRINTS_ID IN (SELECT PRINTS_ID FROM PRINTS_REG_DETAIL) AND ORGANIZATION_ID LIKE '%" + this.GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + "%'))");
                        }
                        else
                        {
                            // Without registration, the only conditions are active and an
                            // organization substring match.
                            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.mPrints_ReceiptManager.DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND ORGANIZATION_ID LIKE '%" + this.GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + "%' ");
                        }
                        // The filter "1=1" adds no restriction beyond the rows just loaded into
                        // DM_PRINTS.
                        this.ProcessLookupColumn(gr, textbox, "DM_PRINTS", "1=1", nrow, ncol);
                        // Prints_Changed runs after the lookup has written the chosen PRINTS_ID
                        // into the row.
                        this.mPrints_ReceiptManager.Prints_Changed(armain_current);
                        break;
                    case "ACCOUNT_ID_COST":
                    case "ACCOUNT_ID_CONTRA":
                        this.ProcessLookupColumn(gr, textbox, "DM_ACCOUNT", "1=1", nrow, ncol);
                        break;
                    case "JOB_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol);
                        break;
                    case "EMPLOYEE_ID":
                        this.ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE_INFO", "1=1", nrow, ncol);
                        break;
                    case "EXPENSE_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_EXPENSE", "1=1", nrow, ncol);
                        break;
                    case "PRINTS_SERIE":
                        // SERI_START is overwritten with the next serial from GetNewSerie, using
                        // the row's PRINTS_ID and PRINTS_SERIE as strings. A DBNull in either
                        // column becomes an empty string through ToString.
                        armain_current["SERI_START"] = this.mPrints_ReceiptManager.printsManager.GetNewSerie(armain_current["PRINTS_ID"].ToString(), armain_current["PRINTS_SERIE"].ToString());
                        // The manager is told that SERI_START changed, so it can update the other
                        // serial columns of the row.
                        this.mPrints_ReceiptManager.Serie_Changed(armain_current, "SERI_START");
                        break;
                    case "ITEM_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow, ncol);
                        break;
                }
                this.UpdateBottom();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shows the organization panel only for multi-organization setups. A user who has an
        /// organization id gets the box disabled, so they cannot choose another organization; an
        /// empty id leaves it editable.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.GARRERIAMain.IsMultiOrganization == true)
            {
                this.palExtTop.Visible = true;
                this.txtOrganization.Visible = true;
                if (this.GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    this.txtOrganization.Enabled = false;
                }
                else
                {
                    this.txtOrganization.Enabled = true;
                }
            }
            else
            {
                this.palExtTop.Visible = false;
            }
        }

        /// <summary>
        /// Wired to the Leave event of every GARRERIANameIDCom in InitializeComponent. It resolves
        /// the typed code and acts only if the control reports a change. Which manager call follows
        /// depends on the control's upper-cased Name.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged == true)
                {
                    // Ending the current edit pushes the control's value into the header row
                    // before any manager method reads that row.
                    this.BindingContext[this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTORGANIZATION")
                    {
                        // After the organization changes, focus moves to the transaction number
                        // box.
                        this.txtTran_No.Focus();
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        // The taxpayer code is passed as the raw text of the ID box, after the
                        // binding has committed it.
                        this.mPrints_ReceiptManager.PrDetailChanged(this.txtPr_Detail_Id.txtID.Text);
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_LEGAL_ID")
                    {
                        // The legal-representative code is passed the same way.
                        this.mPrints_ReceiptManager.PrDetailLegalChanged(this.txtPr_Detail_Legal_Id.txtID.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Same flow as Control_Leave, but fired by the controls' Lookup event and resolved with
        /// ProcessLookup instead of ProcessMa.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged == true)
                {
                    this.BindingContext[this.mPrints_ReceiptManager.mPrint_Receipt.DataSet, this.mPrints_ReceiptManager.mPrint_Receipt.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTORGANIZATION")
                    {
                        this.txtTran_No.Focus();
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        this.mPrints_ReceiptManager.PrDetailChanged(this.txtPr_Detail_Id.txtID.Text);
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_LEGAL_ID")
                    {
                        this.mPrints_ReceiptManager.PrDetailLegalChanged(this.txtPr_Detail_Legal_Id.txtID.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Handles validation of a grid cell edit. The value is written into the row through both
        /// grid references, and the header binding and manager edits are ended. Then the
        /// upper-cased field name picks the lookup or recalculation, and UpdateBottom runs once at
        /// the end.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                try
                {
                    bool IsRefNo = (bool)edit.Tag;
                }
                catch (Exception)
                {
                }
                int rtrow;
                // Only rows with a handle of zero or more are processed. The negative handles that
                // the DevExpress grid uses for special rows such as group rows are skipped.
                if (gridview.FocusedRowHandle >= 0)
                {
                    GridColumn col;
                    col = gridview.FocusedColumn;
                    rtrow = gridview.FocusedRowHandle;
                    // The edited value is set on this.Grid and on the grid behind the view before
                    // any manager call, so later steps read the new value from the row.
                    this.Grid.SetValue(rtrow, col.FieldName, e.Value);
                    GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                    gr.SetValue(rtrow, col.FieldName, e.Value);
                    // The binding for the first table in ObjectList is committed first, then the
                    // manager's EndEdit, so the header and manager agree before the column
                    // handlers run.
                    this.BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    this.ObjectManager.EndEdit();
                    string sFieldName = col.FieldName.ToUpper();
                    DataRow armain_current;
                    armain_current = gridview.GetDataRow(rtrow);
                    switch (sFieldName)
                    {
                        case "PRINTS_ID":
                            // This filter requires PRINTS_REG_DETAIL membership together with the
                            // organization match, without the empty-organization alternative used
                            // in GridTextBoxLookup.
                            if ((bool)this.mPrints_ReceiptManager.GetConfigValue("USE_PRINTS_REG") == true)
                            {
                                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.mPrints_ReceiptManager.DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND PRINTS_ID IN (SELECT PRINTS_ID FROM PRINTS_REG_DETAIL) AND ORGANIZATION_ID LIKE '%" + this.GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + "%'");

                            }
                            else
                            {
                                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.mPrints_ReceiptManager.DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND ORGANIZATION_ID LIKE '%" + this.GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''") + "%' ");
                            }
                            // After the lookup, e.Value takes the editor's resolved value, so the
                            // cell keeps what the lookup chose rather than the raw typed text.
                            this.ProcessGridColumn(gr, edit, "DM_PRINTS", "1=1", rtrow, col);
                            e.Value = edit.EditValue;
                            this.mPrints_ReceiptManager.Prints_Changed(armain_current);
                            break;
                        case "ACCOUNT_ID_COST":
                        case "ACCOUNT_ID_CONTRA":
                            this.ProcessGridColumn(gr, edit, "DM_ACCOUNT", "1=1", rtrow, col);
                            e.Value = edit.EditValue;
                            break;
                        case "JOB_ID":
                            this.ProcessGridColumn(gr, edit, "DM_JOB", "1=1", rtrow, col);
                            e.Value = edit.EditValue;
                            break;
                        case "EMPLOYEE_ID":
                            this.ProcessGridColumn(gr, edit, "HR_EMPLOYEE_INFO", "1=1", rtrow, col);
                            e.Value = edit.EditValue;
                            break;
                        case "EXPENSE_ID":
                            this.ProcessGridColumn(gr, edit, "DM_EXPENSE", "1=1", rtrow, col);
                            e.Value = edit.EditValue;
                            break;
                        case "PRINTS_SERIE":
                            // A serial is generated only when SERI_START is 0, so an existing
                            // non-zero start is kept. Convert.ToInt32 throws on DBNull or on
                            // values that cannot be converted.
                            if (Convert.ToInt32(armain_current["SERI_START"]) == 0)
                            {
                                // The serial helper is created on first use and has business rule
                                // checks switched on.
                                if (this.mPrints_ReceiptManager.printsManager == null)
                                {
                                    this.mPrints_ReceiptManager.printsManager = new GARRERIA.AccBusiness.Prints.PrintsManager(GARRERIAMain);
                                    this.mPrints_ReceiptManager.printsManager.HasCheckBusinessRules = true;
                                }
                                armain_current["SERI_START"] = this.mPrints_ReceiptManager.printsManager.GetNewSerie(armain_current["PRINTS_ID"].ToString(), armain_current["PRINTS_SERIE"].ToString());
                                this.mPrints_ReceiptManager.Serie_Changed(armain_current, "SERI_START");
                            }
                            break;
                        case "SERI_START":
                            // Each serial column passes its own name to Serie_Changed, so the
                            // manager knows which value the user edited.
                            this.mPrints_ReceiptManager.Serie_Changed(armain_current, "SERI_START");
                            break;
                        case "SERI_END":
                            this.mPrints_ReceiptManager.Serie_Changed(armain_current, "SERI_END");
                            break;
                        case "SERI_QUANTITY":
                            // A change of serial quantity is handled as a serial change and then
                            // as a general column change, in that order.
                            this.mPrints_ReceiptManager.Serie_Changed(armain_current, "SERI_QUANTITY");
                            this.mPrints_ReceiptManager.ColumnValueChanged(armain_current, col.FieldName);
                            break;
                        case "QUANTITY":
                            // The row is fetched again by the same handle, so it is the same row
                            // as armain_current.
                            this.mPrints_ReceiptManager.Serie_Changed(gridview.GetDataRow(rtrow), "QUANTITY");
                            this.mPrints_ReceiptManager.ColumnValueChanged(armain_current, col.FieldName);
                            break;
                        case "UNIT_PRICE":
                        case "AMOUNT":
                            // Price and amount changes go only to ColumnValueChanged and not to
                            // the serial logic.
                            this.mPrints_ReceiptManager.ColumnValueChanged(armain_current, col.FieldName);
                            break;
                        case "ITEM_ID":
                            // Item lookup uses ProcessLookupColumn on the grid field, unlike the
                            // ProcessGridColumn calls in the other branches.
                            this.ProcessLookupColumn(grid, edit, "DM_ITEM", "1=1", rtrow, col);
                            e.Value = edit.EditValue;
                            break;
                    }

                    this.UpdateBottom();
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Builds four FlowLayout objects, one for the header group and one each for the voucher,
        /// taxpayer and legal panels. The header uses margins of 3 and no horizontal gap, while the
        /// three inner panels use margins of 5 and a horizontal gap of 5. All four use centered
        /// alignment, auto height and auto layout.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout fl = new FlowLayout();
            fl.Alignment = FlowAlignment.Center;
            fl.TopMargin = 3;
            fl.BottomMargin = 3;
            fl.HorzNearMargin = 5;
            fl.VGap = 1;
            fl.HGap = 0;
            fl.ContainerControl = this.groupHeader;
            fl.AutoHeight = true;
            fl.AutoLayout = true;

            FlowLayout fl2 = new FlowLayout();
            fl2.Alignment = FlowAlignment.Center;
            fl2.TopMargin = 5;
            fl2.BottomMargin = 5;
            fl2.HorzNearMargin = 5;
            fl2.VGap = 1;
            fl2.HGap = 5;
            fl2.ContainerControl = this.groupPr_Detail;
            fl2.AutoHeight = true;
            fl2.AutoLayout = true;

            FlowLayout fl3 = new FlowLayout();
            fl3.Alignment = FlowAlignment.Center;
            fl3.TopMargin = 5;
            fl3.BottomMargin = 5;
            fl3.HorzNearMargin = 5;
            fl3.VGap = 1;
            fl3.HGap = 5;
            fl3.ContainerControl = this.groupVoucher;
            fl3.AutoHeight = true;
            fl3.AutoLayout = true;

            FlowLayout fl4 = new FlowLayout();
            fl4.Alignment = FlowAlignment.Center;
            fl4.TopMargin = 5;
            fl4.BottomMargin = 5;
            fl4.HorzNearMargin = 5;
            fl4.VGap = 1;
            fl4.HGap = 5;
            fl4.ContainerControl = this.groupLegal;
            fl4.AutoHeight = true;
            fl4.AutoLayout = true;
        }

        /// <summary>
        /// Picks the dictionary list form type for a table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Builds the listing form the first time and reuses it on later calls. When the user
        /// confirms, the chosen key is cast to Guid, which throws if RetValue holds anything else.
        /// </summary>
        public override void LoadFormFind()
        {
            if (this.FormFind == null)
            {
                this.FormFind = new FrmPrints_Receipt_Listing(this.GARRERIAMain, this.mPrints_ReceiptManager, "PRINTS_RECEIPT", "PRINTS_RECEIPT", this.mPrints_ReceiptManager.TranId, true);
            }
            this.FormFind.ShowDialog();
            if (FormFind.Ok == true)
            {
                this.mPrints_ReceiptManager.LoadRecordWithPrkey((Guid)FormFind.RetValue);
            }
        }

        /// <summary>
        /// Attaches dictionary tables and list sources to the header lookups and combos. The
        /// lookups read tables from ObjectManager.DataSet, so LoadData must already have run.
        /// </summary>
        public override void SetControls()
        {
            this.txtWarehouse_Receipt_Id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_WAREHOUSE");
            this.txtEmployee_id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "HR_EMPLOYEE_INFO");
            // The taxpayer lookup also receives the manager's PrDetailFieldList.
            this.txtPr_Detail_Id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_PR_DETAIL", this.ObjectManager.PrDetailFieldList);
            this.txtItem_Op_Id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_ITEM_OP");
            this.txtOrganization.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_ORGANIZATION");
            this.txtDealerId.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_DEALER", true);
            // The shift combo lists DM_POS_SHIFT_PR_KEY rows, storing PR_KEY and showing COMMENTS
            // only.
            this.cboPos_Shift_Pr_Key.Set(this.GARRERIAMain, "DM_POS_SHIFT_PR_KEY", this.ObjectManager.DataSet, "PR_KEY", "COMMENTS", ComboComType.NameOnly, false);
            this.cboStatus.Set(GARRERIA.ShareBusiness.Prints.PrintsReceiptStatus.GetPrintStatusList(GARRERIAMain));
            this.txtVat_Pr_Detail_Id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_VAT_COMPANY");
            this.cboTK_Form.Set(TKForm.GetTKFormList(GARRERIAMain));
            this.cboTransfer_Form.Set(TransferForm.GetTransferFormList(GARRERIAMain));
            this.cboMethod_Form.Set(MethodForm.GetMethodFormList(GARRERIAMain));
            this.cboTK_Code.Set(TKCode.GetTKCodeList(GARRERIAMain));

            // The legal representative is looked up in the same HR_EMPLOYEE_INFO table as the
            // employee box.
            this.txtPr_Detail_Legal_Id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "HR_EMPLOYEE_INFO");
            this.cboSex_Legal.Set(Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            this.txtTran_No.SetCase(true);
            // Puts a fixed Vietnamese title into the declaration name box, which is also bound to
            // TK_NAME.
            this.txtTK_Name.Textbox.EditValue = "Tờ khai đăng ký/thay đổi thông tin sử dụng hóa đơn điện tử";
        }
        public override void NewRecord()
        {
            base.NewRecord();

        }
        /// <summary>
        /// Does nothing while the toolbar's print button is disabled. Otherwise it opens the print
        /// dialog modally with the current manager.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable == false) return;

            FrmPrints_Receipt_Prints frm = new FrmPrints_Receipt_Prints(this.GARRERIAMain, this.mPrints_ReceiptManager);
            frm.ShowDialog();
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        public override void DeleteDetail()
        {
            base.DeleteDetail();
        }
        /// <summary>
        /// Opens the calculation list modally for the current TranId.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            FrmSys_Tran_Calculation_EditList frm = new FrmSys_Tran_Calculation_EditList(this.GARRERIAMain, this.TranId, true);
            frm.ShowDialog();
        }
        protected override void ShowConfigForm()
        {
            // The config list opens modelessly, so it stays open while the user works in this
            // form.
            FrmSys_Tran_Config_EditList frm = new FrmSys_Tran_Config_EditList(this.GARRERIAMain, this.TranId, false);
            frm.Show();
        }
        #region " event "
        /// <summary>
        /// Asks for the declaration status by the record's PR_KEY. An empty or null status, or one
        /// of the listed codes, triggers UpdateTKhai with the value returned by GetMGDichTK. The
        /// record is reloaded whichever branch ran, so the form shows the stored result.
        /// </summary>
        private void cmdApprove_Click(object sender, EventArgs e)
        {
            try
            {
                string message = PrintsExport.GetStatusTK(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY").ToString());
                // The comparison with string.Empty comes before the null check, which is safe
                // because == on strings accepts null.
                if (message == string.Empty || message == null || message == "102_1" || message == "102_2" || message == "102_3" || message == "102_4" || message == "999_0" || message == "999_1")
                {
                    PrintsExport.UpdateTKhai(this.GARRERIAMain, PrintsExport.GetMGDichTK(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY").ToString()), this.mPrints_ReceiptManager, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY").ToString(), message);
                }
                this.mPrints_ReceiptManager.LoadRecordWithPrkey(this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY"));
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
       
        }
        /// <summary>
        /// Opens the certificate list only when header row 0 is valid. The dialog is editable
        /// unless the form is in READ mode, so READ passes false and any other mode passes true.
        /// </summary>
        private void cmdCert_Click(object sender, EventArgs e)
        {
            try
            {
              
                if (this.mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0) == true)
                {
                    FrmPrints_Receipt_Cert frm = new FrmPrints_Receipt_Cert(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt_Cert, this.Mode == DataMode.READ ? false : true);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Posting runs only when STATUS is CHECKED or DRAFT. Any other status makes the click do
        /// nothing.
        /// </summary>
        private void cmdPostCQT_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("STATUS").ToString() == "CHECKED" || this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("STATUS").ToString() == "DRAFT")
                {
                    string pathXML = string.Empty;
                    string pathXML_unSigned = string.Empty;
                    string fileName = string.Empty;
                    DataRow drRDeclare = null;
                    // A new Guid is added to the temp folder path, so each post writes into its
                    // own empty folder.
                    string forderTemp = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                    PrintsExport.CreateDirectory(forderTemp);
                    string forderSave = string.Empty;
                    // The file name is TRAN_NO with slashes turned into underscores, plus today's
                    // date. "TK/001" becomes "TK_001_yyyy-MM-dd.xml" with the current date filled
                    // in.
                    pathXML = forderTemp + "\\" + this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    pathXML_unSigned = forderTemp + "\\" + this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    fileName = this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                    if (this.mPrints_ReceiptManager.mPrint_Receipt_Detail.DataTable.Rows.Count > 0)
                    {
                        // The organization's declaration row is looked up only when the record has
                        // detail rows. Otherwise null is passed on.
                        drRDeclare = this.mPrints_ReceiptManager.GetRowPrintsByOrg(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("ORGANIZATION_ID").ToString());
                    }
                    // A separate manager for the same TRAN_ID loads the record by PR_KEY, and the
                    // export reads from that instance instead of the form's manager.
                    GARRERIA.AccBusiness.Prints.Prints_ReceiptManager mReceipt = new GARRERIA.AccBusiness.Prints.Prints_ReceiptManager(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("TRAN_ID").ToString());
                    mReceipt.LoadRecordWithPrkey(this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY"));
                    PrintsExport.ExportTKhai(this.GARRERIAMain, mReceipt, pathXML, pathXML_unSigned, fileName, forderTemp, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY").ToString(), drRDeclare);
                    // The form reloads afterwards so it shows any status the export stored.
                    this.mPrints_ReceiptManager.LoadRecordWithPrkey(this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Creates a follow-up transaction from a posted record. Four conditions must all hold: the
        /// pending-changes check is not cancelled, header row 0 is valid, PRINTS_TRAN_ID_TO_CREATE
        /// is non-empty and differs from this TranId, and the status is POSTED. For example, with
        /// the config value "PR02" and the current TranId "PR01" it proceeds. If the config value
        /// is empty or equals "PR01", it does nothing.
        /// </summary>
        private void cmdCreateBS_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckChanged() != ChangedStatus.Cancel)
                {
                    if (this.mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0))
                    {
                        if (this.TranId != this.mPrints_ReceiptManager.GetConfigValue("PRINTS_TRAN_ID_TO_CREATE").ToString() && this.mPrints_ReceiptManager.GetConfigValue("PRINTS_TRAN_ID_TO_CREATE").ToString() != string.Empty)
                        {
                            if (this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("Status").ToString() == GARRERIA.ShareBusiness.Prints.PrintsReceiptStatus.POSTED)
                            {
                                // The new form is opened on the configured transaction id with an
                                // empty sub-class, so it skips the selector.
                                FrmPrints_Receipt frm = new FrmPrints_Receipt(GARRERIAMain, string.Empty, this.mPrints_ReceiptManager.GetConfigValue("PRINTS_TRAN_ID_TO_CREATE").ToString());
                                frm.NewRecord();
                                // The new form's manager is filled from this record after
                                // NewRecord, and its totals are then refreshed.
                                this.mPrints_ReceiptManager.CreatePrintsTransaction((Prints_ReceiptManager)frm.ObjectManager);
                                frm.UpdateBottom();
                                // MdiParent is cleared so the form can be shown as a modal dialog.
                                frm.MdiParent = null;
                                frm.ShowDialog();
                                frm.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Lets the user save the declaration XML to a chosen path. It builds the file in a new
        /// temp folder the same way as posting, with GetXmlTKhai returning the path of the file
        /// written. Failures appear in an error message box instead of going through the
        /// ExceptionManager.
        /// </summary>
        private void cmdGetXml_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "Save file XML";
                saveFileDialog.Filter = "XML Files (*.xml)|*.xml";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Get the path, file name
                    string filePath = saveFileDialog.FileName;
                    try
                    {
                        string pathXML = string.Empty;
                        string pathXML_unSigned = string.Empty;
                        string fileName = string.Empty;
                        DataRow drRDeclare = null;
                        string forderTemp = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
                        PrintsExport.CreateDirectory(forderTemp);
                        string forderSave = string.Empty;
                        pathXML = forderTemp + "\\" + this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                        pathXML_unSigned = forderTemp + "\\" + this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                        fileName = this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

                        if (this.mPrints_ReceiptManager.mPrint_Receipt_Detail.DataTable.Rows.Count > 0)
                        {
                            drRDeclare = this.mPrints_ReceiptManager.GetRowPrintsByOrg(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("ORGANIZATION_ID").ToString());
                        }
                        GARRERIA.AccBusiness.Prints.Prints_ReceiptManager mReceipt = new GARRERIA.AccBusiness.Prints.Prints_ReceiptManager(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("TRAN_ID").ToString());
                        mReceipt.LoadRecordWithPrkey(this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY"));
                        string xmlFilePath = PrintsExport.GetXmlTKhai(this.GARRERIAMain, mReceipt, pathXML, pathXML_unSigned, fileName, forderTemp, this.mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY").ToString(), drRDeclare );
                        // Copy to PC user
                        File.Copy(xmlFilePath, filePath, true);
                        // After the copy, which overwrites any existing file at the target, the
                        // temp file and its whole folder are removed.
                        File.Delete(xmlFilePath);
                        Directory.Delete(forderTemp, true);
                        GARRERIAMessageBox.ShowInfoMessage("Save file XML successful!");
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Error khi tải file: " + ex.Message);
                    }
                }
            };
            
        }
        /// <summary>
        /// Opens the TCGP list for a valid header row. It passes the LIST_PR_DETAIL_CLASS_TCGP
        /// config value as text, so a missing config value throws on ToString.
        /// </summary>
        private void cmdTCGP_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0) == true)
                {
                    FrmPrints_Receipt_TCGP frm = new FrmPrints_Receipt_TCGP(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt_TCGP, this.mPrints_ReceiptManager.GetConfigValue("LIST_PR_DETAIL_CLASS_TCGP").ToString(), this.Mode == DataMode.READ ? false : true);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Same pattern as the TCGP button, using the TCTN table and the LIST_PR_DETAIL_CLASS_TCTN
        /// config value.
        /// </summary>
        private void cmdTCTN_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0) == true)
                {
                    FrmPrints_Receipt_TCTN frm = new FrmPrints_Receipt_TCTN(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt_TCTN, this.mPrints_ReceiptManager.GetConfigValue("LIST_PR_DETAIL_CLASS_TCTN").ToString(), this.Mode == DataMode.READ ? false : true);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Opens the NSD list with the NSD table and the LIST_PR_DETAIL_CLASS_TCGP config value. It
        /// is editable unless the form is in READ mode.
        /// </summary>
        private void cmdStopUseEInv_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0) == true)
                {
                    FrmPrints_Receipt_NSD frm = new FrmPrints_Receipt_NSD(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt_NSD, this.mPrints_ReceiptManager.GetConfigValue("LIST_PR_DETAIL_CLASS_TCGP").ToString(), this.Mode == DataMode.READ ? false : true);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Opens the SEINV list for a valid header row, with the same editable rule as the other
        /// list buttons.
        /// </summary>
        private void cmDVSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0) == true)
                {
                    FrmPrints_Receipt_SEINV frm = new FrmPrints_Receipt_SEINV(this.GARRERIAMain, this.mPrints_ReceiptManager.mPrint_Receipt_SEINV, this.Mode == DataMode.READ ? false : true);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion " event "

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from a finalizer, and
        /// then lets the base form release its own resources.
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

        #region " Windows Form Designer generated code "

        private IContainer components;
        /// <summary>
        /// The fields from here to the end of the class are the designer-created controls.
        /// BindHeaderControls and SetControls refer to them by these names.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom DateTranDate;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTran_No;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtWarehouse_Receipt_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDescription;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupPr_Detail;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtEmployee_id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPos_Shift_Pr_Key;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupVoucher;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtItem_Op_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtDealerId;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtVat_Pr_Detail_Id;
        private GARRERIAButton cmdApprove;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTK_Form;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTK_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPlaces;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmail;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTax_File_Number;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTransfer_Form;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboMethod_Form;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContact_Person;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIAButton cmdCert;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTK_Code;
        private GARRERIAButton cmdPostCQT;
        private GARRERIAButton cmdCreateBS;

        /// <summary>
        /// Creates the controls, sets their labels and sizes, and places them in the inherited
        /// panels. It wires each GARRERIANameIDCom's Lookup and Leave events to Control_Lookup and
        /// Control_Leave, and each button's Click to its handler. Layout is suspended during setup
        /// and resumed at the end. DebuggerStepThrough makes the debugger step over this method.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txtWarehouse_Receipt_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtOrganization = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DateTranDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupPr_Detail = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtPr_Detail_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtVat_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtTax_File_Number = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPlaces = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboMethod_Form = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboTransfer_Form = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtItem_Op_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDealerId = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtEmployee_id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboPos_Shift_Pr_Key = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupVoucher = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboTK_Code = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtTK_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboTK_Form = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdApprove = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCert = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdPostCQT = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCreateBS = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupLegal = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_Detail_Legal_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtPr_Detail_Legal_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone_Legal = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtIdentity_No_Legal = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPassport_No_Legal = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDOB_Legal = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboSex_Legal = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdGetXml = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmDVSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdStopUseEInv = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdTCTN = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdTCGP = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            this.groupBottom0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_Detail)).BeginInit();
            this.groupPr_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).BeginInit();
            this.groupVoucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupLegal)).BeginInit();
            this.groupLegal.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolbar.Size = new System.Drawing.Size(1231, 32);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(5);
            this.palMain.Size = new System.Drawing.Size(1231, 617);
            // 
            // palFill
            // 
            this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palFill.Appearance.Options.UseBackColor = true;
            this.palFill.Margin = new System.Windows.Forms.Padding(5);
            this.palFill.Size = new System.Drawing.Size(1218, 617);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 567);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(5);
            this.groupBottom.Size = new System.Drawing.Size(1218, 12);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Controls.Add(this.cmdGetXml);
            this.groupBottom0.Controls.Add(this.cmdCreateBS);
            this.groupBottom0.Controls.Add(this.cmdPostCQT);
            this.groupBottom0.Controls.Add(this.cmDVSearch);
            this.groupBottom0.Controls.Add(this.cmdStopUseEInv);
            this.groupBottom0.Controls.Add(this.cmdTCTN);
            this.groupBottom0.Controls.Add(this.cmdTCGP);
            this.groupBottom0.Controls.Add(this.cmdCert);
            this.groupBottom0.Controls.Add(this.cmdApprove);
            this.groupBottom0.Location = new System.Drawing.Point(0, 579);
            this.groupBottom0.Margin = new System.Windows.Forms.Padding(5);
            this.groupBottom0.Size = new System.Drawing.Size(1218, 38);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupVoucher);
            this.groupHeader.Controls.Add(this.groupPr_Detail);
            this.groupHeader.Controls.Add(this.groupLegal);
            this.groupHeader.Location = new System.Drawing.Point(0, 42);
            this.groupHeader.Margin = new System.Windows.Forms.Padding(5);
            this.groupHeader.Size = new System.Drawing.Size(1218, 410);
            this.groupHeader.TabIndex = 0;
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 452);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(5);
            this.groupGrid.Size = new System.Drawing.Size(1218, 115);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtOrganization);
            this.palExtTop.Margin = new System.Windows.Forms.Padding(5);
            this.palExtTop.Size = new System.Drawing.Size(1218, 42);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(1218, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(5);
            this.palRight.Size = new System.Drawing.Size(13, 617);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5);
            this.split.Size = new System.Drawing.Size(5, 617);
            // 
            // txtWarehouse_Receipt_Id
            // 
            this.txtWarehouse_Receipt_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtWarehouse_Receipt_Id.Condition = "";
            this.txtWarehouse_Receipt_Id.DisplayName = "";
            this.txtWarehouse_Receipt_Id.HelpText = "";
            this.txtWarehouse_Receipt_Id.IsChanged = false;
            this.txtWarehouse_Receipt_Id.LabelLength = 107;
            this.txtWarehouse_Receipt_Id.LabelText = "Kho nhập:";
            this.txtWarehouse_Receipt_Id.Location = new System.Drawing.Point(8, 154);
            this.txtWarehouse_Receipt_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtWarehouse_Receipt_Id.Name = "txtWarehouse_Receipt_Id";
            this.txtWarehouse_Receipt_Id.Size = new System.Drawing.Size(567, 25);
            this.txtWarehouse_Receipt_Id.TabIndex = 1;
            this.txtWarehouse_Receipt_Id.Text = "Kho nhập:";
            this.txtWarehouse_Receipt_Id.TextIDLength = 133;
            this.txtWarehouse_Receipt_Id.TextNameLength = 327;
            this.txtWarehouse_Receipt_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtWarehouse_Receipt_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtOrganization
            // 
            this.txtOrganization.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization.Condition = "";
            this.txtOrganization.DisplayName = "";
            this.txtOrganization.HelpText = "";
            this.txtOrganization.IsChanged = false;
            this.txtOrganization.LabelLength = 107;
            this.txtOrganization.LabelText = "Tổ chức :";
            this.txtOrganization.Location = new System.Drawing.Point(16, 11);
            this.txtOrganization.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrganization.Name = "txtOrganization";
            this.txtOrganization.Size = new System.Drawing.Size(664, 25);
            this.txtOrganization.TabIndex = 0;
            this.txtOrganization.Text = "Tổ chức :";
            this.txtOrganization.TextIDLength = 144;
            this.txtOrganization.TextNameLength = 413;
            this.txtOrganization.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.Color.Transparent;
            this.txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescription.HelpText = "";
            this.txtDescription.LabelLength = 107;
            this.txtDescription.LabelText = "Ghi chú:";
            this.txtDescription.Location = new System.Drawing.Point(8, 208);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(4);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(1141, 25);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.Text = "Ghi chú:";
            // 
            // DateTranDate
            // 
            this.DateTranDate.BackColor = System.Drawing.Color.Transparent;
            this.DateTranDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateTranDate.HelpText = "";
            this.DateTranDate.IsChanged = false;
            this.DateTranDate.LabelLength = 107;
            this.DateTranDate.LabelText = "Ngày ctừ:";
            this.DateTranDate.Location = new System.Drawing.Point(287, 12);
            this.DateTranDate.Margin = new System.Windows.Forms.Padding(4);
            this.DateTranDate.Name = "DateTranDate";
            this.DateTranDate.Size = new System.Drawing.Size(244, 25);
            this.DateTranDate.TabIndex = 1;
            this.DateTranDate.Text = "Ngày ctừ:";
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelLength = 107;
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(8, 12);
            this.txtTran_No.Margin = new System.Windows.Forms.Padding(4);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(251, 25);
            this.txtTran_No.TabIndex = 0;
            this.txtTran_No.Text = "Số ctừ:";
            // 
            // groupPr_Detail
            // 
            this.groupPr_Detail.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.Appearance.Options.UseBackColor = true;
            this.groupPr_Detail.BorderColor = System.Drawing.Color.Empty;
            this.groupPr_Detail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Id);
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Name);
            this.groupPr_Detail.Controls.Add(this.txtVat_Pr_Detail_Id);
            this.groupPr_Detail.Controls.Add(this.txtTax_File_Number);
            this.groupPr_Detail.Controls.Add(this.txtPhone);
            this.groupPr_Detail.Controls.Add(this.txtPlaces);
            this.groupPr_Detail.Controls.Add(this.txtEmail);
            this.groupPr_Detail.Controls.Add(this.txtContact_Person);
            this.groupPr_Detail.Controls.Add(this.txtAddress);
            this.groupPr_Detail.Controls.Add(this.cboMethod_Form);
            this.groupPr_Detail.Controls.Add(this.cboTransfer_Form);
            this.groupPr_Detail.Controls.Add(this.txtWarehouse_Receipt_Id);
            this.groupPr_Detail.Controls.Add(this.txtItem_Op_Id);
            this.groupPr_Detail.Controls.Add(this.txtDealerId);
            this.groupPr_Detail.Controls.Add(this.txtEmployee_id);
            this.groupPr_Detail.Controls.Add(this.txtDescription);
            this.groupPr_Detail.Location = new System.Drawing.Point(12, 92);
            this.groupPr_Detail.Margin = new System.Windows.Forms.Padding(4);
            this.groupPr_Detail.Name = "groupPr_Detail";
            this.groupPr_Detail.ShowCaption = false;
            this.groupPr_Detail.Size = new System.Drawing.Size(1177, 239);
            this.groupPr_Detail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.TabIndex = 0;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelLength = 107;
            this.txtPr_Detail_Id.LabelText = "NNT:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(8, 7);
            this.txtPr_Detail_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(251, 25);
            this.txtPr_Detail_Id.TabIndex = 1;
            this.txtPr_Detail_Id.Text = "NNT:";
            this.txtPr_Detail_Id.TextIDLength = 144;
            this.txtPr_Detail_Id.TextNameLength = 0;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 0;
            this.txtPr_Detail_Name.LabelText = "";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(267, 7);
            this.txtPr_Detail_Name.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(308, 25);
            this.txtPr_Detail_Name.TabIndex = 27;
            // 
            // txtVat_Pr_Detail_Id
            // 
            this.txtVat_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Pr_Detail_Id.Condition = "";
            this.txtVat_Pr_Detail_Id.DisplayName = "";
            this.txtVat_Pr_Detail_Id.HelpText = "";
            this.txtVat_Pr_Detail_Id.IsChanged = false;
            this.txtVat_Pr_Detail_Id.LabelLength = 107;
            this.txtVat_Pr_Detail_Id.LabelText = "Cơ quan thuế:";
            this.txtVat_Pr_Detail_Id.Location = new System.Drawing.Point(599, 7);
            this.txtVat_Pr_Detail_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtVat_Pr_Detail_Id.Name = "txtVat_Pr_Detail_Id";
            this.txtVat_Pr_Detail_Id.Size = new System.Drawing.Size(567, 25);
            this.txtVat_Pr_Detail_Id.TabIndex = 2;
            this.txtVat_Pr_Detail_Id.Text = "Cơ quan thuế:";
            this.txtVat_Pr_Detail_Id.TextIDLength = 133;
            this.txtVat_Pr_Detail_Id.TextNameLength = 327;
            this.txtVat_Pr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtVat_Pr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelLength = 107;
            this.txtTax_File_Number.LabelText = "MST:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(8, 39);
            this.txtTax_File_Number.Margin = new System.Windows.Forms.Padding(4);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(286, 25);
            this.txtTax_File_Number.TabIndex = 5;
            this.txtTax_File_Number.Text = "MST:";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 107;
            this.txtPhone.LabelText = "ĐT liên hệ:";
            this.txtPhone.Location = new System.Drawing.Point(300, 39);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(4);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(275, 25);
            this.txtPhone.TabIndex = 6;
            this.txtPhone.Text = "ĐT liên hệ:";
            // 
            // txtPlaces
            // 
            this.txtPlaces.BackColor = System.Drawing.Color.Transparent;
            this.txtPlaces.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPlaces.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPlaces.HelpText = "";
            this.txtPlaces.LabelLength = 107;
            this.txtPlaces.LabelText = "Địa danh:";
            this.txtPlaces.Location = new System.Drawing.Point(599, 39);
            this.txtPlaces.Margin = new System.Windows.Forms.Padding(4);
            this.txtPlaces.Name = "txtPlaces";
            this.txtPlaces.Size = new System.Drawing.Size(294, 25);
            this.txtPlaces.TabIndex = 7;
            this.txtPlaces.Text = "Địa danh:";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelLength = 107;
            this.txtEmail.LabelText = "Email:";
            this.txtEmail.Location = new System.Drawing.Point(900, 39);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(264, 25);
            this.txtEmail.TabIndex = 8;
            this.txtEmail.Text = "Email:";
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelLength = 107;
            this.txtContact_Person.LabelText = "Người liên hệ:";
            this.txtContact_Person.Location = new System.Drawing.Point(8, 69);
            this.txtContact_Person.Margin = new System.Windows.Forms.Padding(4);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(565, 25);
            this.txtContact_Person.TabIndex = 10;
            this.txtContact_Person.Text = "Người liên hệ:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 107;
            this.txtAddress.LabelText = "Địa chỉ liên hệ:";
            this.txtAddress.Location = new System.Drawing.Point(599, 69);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(4);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(565, 25);
            this.txtAddress.TabIndex = 9;
            this.txtAddress.Text = "Địa chỉ liên hệ:";
            // 
            // cboMethod_Form
            // 
            this.cboMethod_Form.BackColor = System.Drawing.Color.Transparent;
            this.cboMethod_Form.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboMethod_Form.HelpText = "";
            this.cboMethod_Form.IsChanged = false;
            this.cboMethod_Form.LabelLength = 107;
            this.cboMethod_Form.LabelText = "PT chuyển:";
            this.cboMethod_Form.Location = new System.Drawing.Point(9, 98);
            this.cboMethod_Form.Margin = new System.Windows.Forms.Padding(4);
            this.cboMethod_Form.Name = "cboMethod_Form";
            this.cboMethod_Form.Size = new System.Drawing.Size(567, 25);
            this.cboMethod_Form.TabIndex = 25;
            this.cboMethod_Form.Text = "PT chuyển:";
            // 
            // cboTransfer_Form
            // 
            this.cboTransfer_Form.BackColor = System.Drawing.Color.Transparent;
            this.cboTransfer_Form.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTransfer_Form.HelpText = "";
            this.cboTransfer_Form.IsChanged = false;
            this.cboTransfer_Form.LabelLength = 107;
            this.cboTransfer_Form.LabelText = "HT gửi dữ liệu:";
            this.cboTransfer_Form.Location = new System.Drawing.Point(9, 129);
            this.cboTransfer_Form.Margin = new System.Windows.Forms.Padding(4);
            this.cboTransfer_Form.Name = "cboTransfer_Form";
            this.cboTransfer_Form.Size = new System.Drawing.Size(1158, 25);
            this.cboTransfer_Form.TabIndex = 26;
            this.cboTransfer_Form.Text = "HT gửi dữ liệu:";
            // 
            // txtItem_Op_Id
            // 
            this.txtItem_Op_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Op_Id.Condition = "";
            this.txtItem_Op_Id.DisplayName = "";
            this.txtItem_Op_Id.HelpText = "";
            this.txtItem_Op_Id.IsChanged = false;
            this.txtItem_Op_Id.LabelLength = 107;
            this.txtItem_Op_Id.LabelText = "Pt nhập:";
            this.txtItem_Op_Id.Location = new System.Drawing.Point(599, 151);
            this.txtItem_Op_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtItem_Op_Id.Name = "txtItem_Op_Id";
            this.txtItem_Op_Id.Size = new System.Drawing.Size(567, 25);
            this.txtItem_Op_Id.TabIndex = 0;
            this.txtItem_Op_Id.Text = "Pt nhập:";
            this.txtItem_Op_Id.TextIDLength = 133;
            this.txtItem_Op_Id.TextNameLength = 327;
            this.txtItem_Op_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_Op_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDealerId
            // 
            this.txtDealerId.BackColor = System.Drawing.Color.Transparent;
            this.txtDealerId.Condition = "";
            this.txtDealerId.DisplayName = "";
            this.txtDealerId.HelpText = "";
            this.txtDealerId.IsChanged = false;
            this.txtDealerId.LabelLength = 107;
            this.txtDealerId.LabelText = "Đại lý :";
            this.txtDealerId.Location = new System.Drawing.Point(8, 181);
            this.txtDealerId.Margin = new System.Windows.Forms.Padding(4);
            this.txtDealerId.Name = "txtDealerId";
            this.txtDealerId.Size = new System.Drawing.Size(567, 25);
            this.txtDealerId.TabIndex = 1;
            this.txtDealerId.Text = "Đại lý :";
            this.txtDealerId.TextIDLength = 133;
            this.txtDealerId.TextNameLength = 327;
            this.txtDealerId.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtDealerId.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtEmployee_id
            // 
            this.txtEmployee_id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_id.Condition = "";
            this.txtEmployee_id.DisplayName = "";
            this.txtEmployee_id.HelpText = "";
            this.txtEmployee_id.IsChanged = false;
            this.txtEmployee_id.LabelLength = 107;
            this.txtEmployee_id.LabelText = "Người nhập:";
            this.txtEmployee_id.Location = new System.Drawing.Point(599, 183);
            this.txtEmployee_id.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmployee_id.Name = "txtEmployee_id";
            this.txtEmployee_id.Size = new System.Drawing.Size(567, 25);
            this.txtEmployee_id.TabIndex = 0;
            this.txtEmployee_id.Text = "Người nhập:";
            this.txtEmployee_id.TextIDLength = 133;
            this.txtEmployee_id.TextNameLength = 327;
            this.txtEmployee_id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtEmployee_id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboPos_Shift_Pr_Key
            // 
            this.cboPos_Shift_Pr_Key.BackColor = System.Drawing.Color.Transparent;
            this.cboPos_Shift_Pr_Key.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPos_Shift_Pr_Key.HelpText = "";
            this.cboPos_Shift_Pr_Key.IsChanged = false;
            this.cboPos_Shift_Pr_Key.LabelLength = 107;
            this.cboPos_Shift_Pr_Key.LabelText = "Ca làm:";
            this.cboPos_Shift_Pr_Key.Location = new System.Drawing.Point(905, 44);
            this.cboPos_Shift_Pr_Key.Margin = new System.Windows.Forms.Padding(4);
            this.cboPos_Shift_Pr_Key.Name = "cboPos_Shift_Pr_Key";
            this.cboPos_Shift_Pr_Key.Size = new System.Drawing.Size(261, 25);
            this.cboPos_Shift_Pr_Key.TabIndex = 2;
            this.cboPos_Shift_Pr_Key.Text = "Ca làm:";
            // 
            // groupVoucher
            // 
            this.groupVoucher.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.Appearance.Options.UseBackColor = true;
            this.groupVoucher.BorderColor = System.Drawing.Color.Empty;
            this.groupVoucher.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupVoucher.Controls.Add(this.txtTran_No);
            this.groupVoucher.Controls.Add(this.DateTranDate);
            this.groupVoucher.Controls.Add(this.cboStatus);
            this.groupVoucher.Controls.Add(this.cboTK_Code);
            this.groupVoucher.Controls.Add(this.txtTK_Name);
            this.groupVoucher.Controls.Add(this.cboTK_Form);
            this.groupVoucher.Controls.Add(this.cboPos_Shift_Pr_Key);
            this.groupVoucher.Location = new System.Drawing.Point(12, 6);
            this.groupVoucher.Margin = new System.Windows.Forms.Padding(4);
            this.groupVoucher.Name = "groupVoucher";
            this.groupVoucher.ShowCaption = false;
            this.groupVoucher.Size = new System.Drawing.Size(1177, 77);
            this.groupVoucher.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.TabIndex = 2;
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 107;
            this.cboStatus.LabelText = "Trạng thái:";
            this.cboStatus.Location = new System.Drawing.Point(542, 12);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(249, 25);
            this.cboStatus.TabIndex = 19;
            this.cboStatus.Text = "Trạng thái:";
            // 
            // cboTK_Code
            // 
            this.cboTK_Code.BackColor = System.Drawing.Color.Transparent;
            this.cboTK_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTK_Code.HelpText = "";
            this.cboTK_Code.IsChanged = false;
            this.cboTK_Code.LabelLength = 107;
            this.cboTK_Code.LabelText = "Mẫu số:";
            this.cboTK_Code.Location = new System.Drawing.Point(799, 12);
            this.cboTK_Code.Margin = new System.Windows.Forms.Padding(4);
            this.cboTK_Code.Name = "cboTK_Code";
            this.cboTK_Code.Size = new System.Drawing.Size(261, 25);
            this.cboTK_Code.TabIndex = 3;
            this.cboTK_Code.Text = "Mẫu số:";
            // 
            // txtTK_Name
            // 
            this.txtTK_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtTK_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTK_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTK_Name.HelpText = "";
            this.txtTK_Name.LabelLength = 107;
            this.txtTK_Name.LabelText = "Tên tờ khai:";
            this.txtTK_Name.Location = new System.Drawing.Point(8, 44);
            this.txtTK_Name.Margin = new System.Windows.Forms.Padding(4);
            this.txtTK_Name.Name = "txtTK_Name";
            this.txtTK_Name.Size = new System.Drawing.Size(521, 25);
            this.txtTK_Name.TabIndex = 21;
            this.txtTK_Name.Text = "Tên tờ khai:";
            // 
            // cboTK_Form
            // 
            this.cboTK_Form.BackColor = System.Drawing.Color.Transparent;
            this.cboTK_Form.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTK_Form.HelpText = "";
            this.cboTK_Form.IsChanged = false;
            this.cboTK_Form.LabelLength = 107;
            this.cboTK_Form.LabelText = "Hình thức đký:";
            this.cboTK_Form.Location = new System.Drawing.Point(542, 44);
            this.cboTK_Form.Margin = new System.Windows.Forms.Padding(4);
            this.cboTK_Form.Name = "cboTK_Form";
            this.cboTK_Form.Size = new System.Drawing.Size(343, 25);
            this.cboTK_Form.TabIndex = 22;
            this.cboTK_Form.Text = "Hình thức đký:";
            // 
            // cmdApprove
            // 
            this.cmdApprove.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdApprove.HelpText = "";
            this.cmdApprove.Location = new System.Drawing.Point(1097, 0);
            this.cmdApprove.Margin = new System.Windows.Forms.Padding(4);
            this.cmdApprove.Name = "cmdApprove";
            this.cmdApprove.Size = new System.Drawing.Size(121, 38);
            this.cmdApprove.TabIndex = 49;
            this.cmdApprove.Text = "Xác nhận";
            this.cmdApprove.Click += new System.EventHandler(this.cmdApprove_Click);
            // 
            // cmdCert
            // 
            this.cmdCert.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCert.HelpText = "";
            this.cmdCert.Location = new System.Drawing.Point(976, 0);
            this.cmdCert.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCert.Name = "cmdCert";
            this.cmdCert.Size = new System.Drawing.Size(121, 38);
            this.cmdCert.TabIndex = 52;
            this.cmdCert.Text = "Danh sách CTS";
            this.cmdCert.Click += new System.EventHandler(this.cmdCert_Click);
            // 
            // cmdPostCQT
            // 
            this.cmdPostCQT.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdPostCQT.HelpText = "";
            this.cmdPostCQT.Location = new System.Drawing.Point(283, 0);
            this.cmdPostCQT.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPostCQT.Name = "cmdPostCQT";
            this.cmdPostCQT.Size = new System.Drawing.Size(121, 38);
            this.cmdPostCQT.TabIndex = 53;
            this.cmdPostCQT.Text = "Gửi CQT";
            this.cmdPostCQT.Click += new System.EventHandler(this.cmdPostCQT_Click);
            // 
            // cmdCreateBS
            // 
            this.cmdCreateBS.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateBS.HelpText = "";
            this.cmdCreateBS.Location = new System.Drawing.Point(162, 0);
            this.cmdCreateBS.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateBS.Name = "cmdCreateBS";
            this.cmdCreateBS.Size = new System.Drawing.Size(121, 38);
            this.cmdCreateBS.TabIndex = 54;
            this.cmdCreateBS.Text = "Tạo bổ sung số";
            this.cmdCreateBS.Click += new System.EventHandler(this.cmdCreateBS_Click);
            // 
            // groupLegal
            // 
            this.groupLegal.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupLegal.Appearance.Options.UseBackColor = true;
            this.groupLegal.BorderColor = System.Drawing.Color.Empty;
            this.groupLegal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupLegal.Controls.Add(this.txtPr_Detail_Legal_Id);
            this.groupLegal.Controls.Add(this.txtPr_Detail_Legal_Name);
            this.groupLegal.Controls.Add(this.txtPhone_Legal);
            this.groupLegal.Controls.Add(this.txtIdentity_No_Legal);
            this.groupLegal.Controls.Add(this.txtPassport_No_Legal);
            this.groupLegal.Controls.Add(this.txtDOB_Legal);
            this.groupLegal.Controls.Add(this.cboSex_Legal);
            this.groupLegal.Location = new System.Drawing.Point(12, 333);
            this.groupLegal.Margin = new System.Windows.Forms.Padding(4);
            this.groupLegal.Name = "groupLegal";
            this.groupLegal.ShowCaption = false;
            this.groupLegal.Size = new System.Drawing.Size(1177, 71);
            this.groupLegal.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupLegal.TabIndex = 28;
            // 
            // txtPr_Detail_Legal_Id
            // 
            this.txtPr_Detail_Legal_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Legal_Id.Condition = "";
            this.txtPr_Detail_Legal_Id.DisplayName = "";
            this.txtPr_Detail_Legal_Id.HelpText = "";
            this.txtPr_Detail_Legal_Id.IsChanged = false;
            this.txtPr_Detail_Legal_Id.LabelLength = 107;
            this.txtPr_Detail_Legal_Id.LabelText = "Ng đại diện PL:";
            this.txtPr_Detail_Legal_Id.Location = new System.Drawing.Point(8, 7);
            this.txtPr_Detail_Legal_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Legal_Id.Name = "txtPr_Detail_Legal_Id";
            this.txtPr_Detail_Legal_Id.Size = new System.Drawing.Size(251, 25);
            this.txtPr_Detail_Legal_Id.TabIndex = 1;
            this.txtPr_Detail_Legal_Id.Text = "Ng đại diện PL:";
            this.txtPr_Detail_Legal_Id.TextIDLength = 144;
            this.txtPr_Detail_Legal_Id.TextNameLength = 0;
            this.txtPr_Detail_Legal_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Legal_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPr_Detail_Legal_Name
            // 
            this.txtPr_Detail_Legal_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Legal_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Legal_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Legal_Name.HelpText = "";
            this.txtPr_Detail_Legal_Name.LabelLength = 0;
            this.txtPr_Detail_Legal_Name.LabelText = "";
            this.txtPr_Detail_Legal_Name.Location = new System.Drawing.Point(267, 7);
            this.txtPr_Detail_Legal_Name.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Legal_Name.Name = "txtPr_Detail_Legal_Name";
            this.txtPr_Detail_Legal_Name.Size = new System.Drawing.Size(308, 25);
            this.txtPr_Detail_Legal_Name.TabIndex = 27;
            // 
            // txtPhone_Legal
            // 
            this.txtPhone_Legal.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone_Legal.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone_Legal.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone_Legal.HelpText = "";
            this.txtPhone_Legal.LabelLength = 107;
            this.txtPhone_Legal.LabelText = "Điện thoại:";
            this.txtPhone_Legal.Location = new System.Drawing.Point(599, 7);
            this.txtPhone_Legal.Margin = new System.Windows.Forms.Padding(4);
            this.txtPhone_Legal.Name = "txtPhone_Legal";
            this.txtPhone_Legal.Size = new System.Drawing.Size(286, 25);
            this.txtPhone_Legal.TabIndex = 5;
            this.txtPhone_Legal.Text = "Điện thoại:";
            // 
            // txtIdentity_No_Legal
            // 
            this.txtIdentity_No_Legal.BackColor = System.Drawing.Color.Transparent;
            this.txtIdentity_No_Legal.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtIdentity_No_Legal.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIdentity_No_Legal.HelpText = "";
            this.txtIdentity_No_Legal.LabelLength = 107;
            this.txtIdentity_No_Legal.LabelText = "CCCD:";
            this.txtIdentity_No_Legal.Location = new System.Drawing.Point(893, 7);
            this.txtIdentity_No_Legal.Margin = new System.Windows.Forms.Padding(4);
            this.txtIdentity_No_Legal.Name = "txtIdentity_No_Legal";
            this.txtIdentity_No_Legal.Size = new System.Drawing.Size(275, 25);
            this.txtIdentity_No_Legal.TabIndex = 6;
            this.txtIdentity_No_Legal.Text = "CCCD:";
            // 
            // txtPassport_No_Legal
            // 
            this.txtPassport_No_Legal.BackColor = System.Drawing.Color.Transparent;
            this.txtPassport_No_Legal.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPassport_No_Legal.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPassport_No_Legal.HelpText = "";
            this.txtPassport_No_Legal.LabelLength = 107;
            this.txtPassport_No_Legal.LabelText = "Hộ chiếu:";
            this.txtPassport_No_Legal.Location = new System.Drawing.Point(8, 36);
            this.txtPassport_No_Legal.Margin = new System.Windows.Forms.Padding(4);
            this.txtPassport_No_Legal.Name = "txtPassport_No_Legal";
            this.txtPassport_No_Legal.Size = new System.Drawing.Size(564, 25);
            this.txtPassport_No_Legal.TabIndex = 7;
            this.txtPassport_No_Legal.Text = "Hộ chiếu:";
            // 
            // txtDOB_Legal
            // 
            this.txtDOB_Legal.BackColor = System.Drawing.Color.Transparent;
            this.txtDOB_Legal.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDOB_Legal.HelpText = "";
            this.txtDOB_Legal.IsChanged = false;
            this.txtDOB_Legal.LabelLength = 107;
            this.txtDOB_Legal.LabelText = "Ngày sinh:";
            this.txtDOB_Legal.Location = new System.Drawing.Point(599, 36);
            this.txtDOB_Legal.Margin = new System.Windows.Forms.Padding(4);
            this.txtDOB_Legal.Name = "txtDOB_Legal";
            this.txtDOB_Legal.Size = new System.Drawing.Size(286, 25);
            this.txtDOB_Legal.TabIndex = 2;
            this.txtDOB_Legal.Text = "Ngày sinh:";
            // 
            // cboSex_Legal
            // 
            this.cboSex_Legal.BackColor = System.Drawing.Color.Transparent;
            this.cboSex_Legal.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboSex_Legal.HelpText = "";
            this.cboSex_Legal.IsChanged = false;
            this.cboSex_Legal.LabelLength = 107;
            this.cboSex_Legal.LabelText = "Giới tính";
            this.cboSex_Legal.Location = new System.Drawing.Point(893, 36);
            this.cboSex_Legal.Margin = new System.Windows.Forms.Padding(4);
            this.cboSex_Legal.Name = "cboSex_Legal";
            this.cboSex_Legal.Size = new System.Drawing.Size(275, 25);
            this.cboSex_Legal.TabIndex = 28;
            this.cboSex_Legal.Text = "Giới tính";
            // 
            // cmdGetXml
            // 
            this.cmdGetXml.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdGetXml.HelpText = "";
            this.cmdGetXml.Location = new System.Drawing.Point(41, 0);
            this.cmdGetXml.Margin = new System.Windows.Forms.Padding(4);
            this.cmdGetXml.Name = "cmdGetXml";
            this.cmdGetXml.Size = new System.Drawing.Size(121, 38);
            this.cmdGetXml.TabIndex = 55;
            this.cmdGetXml.Text = "Check Xml";
            this.cmdGetXml.Click += new System.EventHandler(this.cmdGetXml_Click);
            // 
            // cmDVSearch
            // 
            this.cmDVSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmDVSearch.HelpText = "";
            this.cmDVSearch.Location = new System.Drawing.Point(404, 0);
            this.cmDVSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmDVSearch.Name = "cmDVSearch";
            this.cmDVSearch.Size = new System.Drawing.Size(169, 38);
            this.cmDVSearch.TabIndex = 64;
            this.cmDVSearch.Text = "DS đơn vị htpt  tra hđ";
            this.cmDVSearch.Click += new System.EventHandler(this.cmDVSearch_Click);
            // 
            // cmdStopUseEInv
            // 
            this.cmdStopUseEInv.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdStopUseEInv.HelpText = "";
            this.cmdStopUseEInv.Location = new System.Drawing.Point(573, 0);
            this.cmdStopUseEInv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdStopUseEInv.Name = "cmdStopUseEInv";
            this.cmdStopUseEInv.Size = new System.Drawing.Size(146, 38);
            this.cmdStopUseEInv.TabIndex = 63;
            this.cmdStopUseEInv.Text = "DS tạm ngừng sdhđ";
            this.cmdStopUseEInv.Click += new System.EventHandler(this.cmdStopUseEInv_Click);
            // 
            // cmdTCTN
            // 
            this.cmdTCTN.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdTCTN.HelpText = "";
            this.cmdTCTN.Location = new System.Drawing.Point(719, 0);
            this.cmdTCTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdTCTN.Name = "cmdTCTN";
            this.cmdTCTN.Size = new System.Drawing.Size(128, 38);
            this.cmdTCTN.TabIndex = 62;
            this.cmdTCTN.Text = "Danh sách TCTN";
            this.cmdTCTN.Click += new System.EventHandler(this.cmdTCTN_Click);
            // 
            // cmdTCGP
            // 
            this.cmdTCGP.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdTCGP.HelpText = "";
            this.cmdTCGP.Location = new System.Drawing.Point(847, 0);
            this.cmdTCGP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdTCGP.Name = "cmdTCGP";
            this.cmdTCGP.Size = new System.Drawing.Size(129, 38);
            this.cmdTCGP.TabIndex = 61;
            this.cmdTCGP.Text = "Danh sách TCGP";
            this.cmdTCGP.Click += new System.EventHandler(this.cmdTCGP_Click);
            // 
            // FrmPrints_Receipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1231, 649);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmPrints_Receipt";
            this.Text = "FrmPrints_Receipt";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            this.groupBottom0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_Detail)).EndInit();
            this.groupPr_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).EndInit();
            this.groupVoucher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupLegal)).EndInit();
            this.groupLegal.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		/// <summary>
		/// These legal-representative controls sit in groupLegal and are bound to the *_LEGAL
		/// columns of the header row.
		/// </summary>
		private GARRERIADateCom txtDOB_Legal;
		private GARRERIANameIDCom txtPr_Detail_Legal_Id;
		protected GARRERIATextCom txtPr_Detail_Legal_Name;
		private GARRERIATextCom txtPhone_Legal;
		private GARRERIATextCom txtIdentity_No_Legal;
		private GARRERIATextCom txtPassport_No_Legal;
		private GARRERIAComboCom cboSex_Legal;
		/// <summary>
		/// These bottom-bar buttons are docked right in groupBottom0 and are wired to their click
		/// handlers in InitializeComponent.
		/// </summary>
		private GARRERIAButton cmdGetXml;
        private GARRERIAButton cmDVSearch;
        private GARRERIAButton cmdStopUseEInv;
        private GARRERIAButton cmdTCTN;
        private GARRERIAButton cmdTCGP;
        protected GARRERIATextCom txtPr_Detail_Name;
        /// <summary>
        /// groupLegal is protected and is laid out by the fourth FlowLayout in LayoutItems.
        /// </summary>
        protected GARRERIAShadowPanel groupLegal;
        #endregion

    }
}
