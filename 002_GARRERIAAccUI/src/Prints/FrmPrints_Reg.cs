/*
 * Implements a Windows Forms data-entry screen for a print registration record: a header bound to
 * fields of the manager's header table, and a grid of detail lines. Each constructor fixes a
 * transaction id, creates the Prints_RegManager in LoadData, and only then binds controls, grid,
 * layout and lookups, because those steps read the manager's tables. Grid edits and lookups push
 * values into the dataset and, for PRINTS_ID, reload the prints list and let the manager refresh
 * the row. Saving also uploads an attached file, a button downloads it back over FTP, and a posted
 * record can be turned into a receipt on another form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.AccUI.Prints
{
    public class FrmPrints_Reg : FrmBase2
    {
        #region Member variables
        /// <summary>
        /// The same object as ObjectManager, typed as Prints_RegManager. It is null until LoadData
        /// runs, so any method that reads it must run after LoadData.
        /// </summary>
        protected Prints_RegManager mPrints_RegManager = null;
        private System.ComponentModel.IContainer components;
        public object vat_tax_rate = 0;
        private readonly string TRAN_CLASS = "PRINTS_REG";
        #endregion

        #region Constructor
        /// <summary>
        /// Opens the form for a transaction chosen in FrmSelectTransaction. OK may already be true
        /// once the selector is built, and then no dialog is shown. Otherwise the dialog is shown,
        /// and if nothing is picked the constructor throws a GARRERIAException with an empty
        /// message, so no form is created.
        /// </summary>
        public FrmPrints_Reg(GARRERIAMain ftsmain, string transubclass)
            : base(ftsmain)
        {
            InitializeComponent();

            //* Get Tran_ID
            FrmSelectTransaction frmSelectTran = new FrmSelectTransaction(this.GARRERIAMain, transubclass);

            if (frmSelectTran.OK)
            {
                this.TranId = frmSelectTran.TranId;
            }
            else
            {
                frmSelectTran.ShowDialog();
                if (frmSelectTran.OK)
                {
                    this.TranId = frmSelectTran.TranId;
                }
                else
                {
                    throw new GARRERIAException(string.Empty);
                }
            }
            // Closed on both success paths. The TranId has already been copied out, so the
            // selector is no longer needed.
            frmSelectTran.Close();

            //** Init
            this.Name = this.Name + "_" + this.TranId;

            // Must come first. BindHeaderControls, BindGrid and SetControls all read
            // mPrints_RegManager and its DataSet, which LoadData creates.
            LoadData();
            //* Process controls
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            //* Reset the focused control
            this.FocusControl = txtTran_No;
            grid.ViewGrid.OptionsView.RowAutoHeight = true;

            // NEW_RECORD_ON_LOAD takes precedence: the return skips the LAST_RECORD_ON_LOAD
            // branch, so at most one of NewRecord or NextRecord runs. Both values are cast
            // straight to bool.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                NewRecord();
                return;
            }
            //else call last record
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Same setup as the first constructor, but it takes the transaction id directly and shows
        /// no selector dialog.
        /// </summary>
        public FrmPrints_Reg(GARRERIAMain ftsmain, string transubclass, string tranid): base(ftsmain)
        {
            //*
            InitializeComponent();
            this.TranId = tranid;

            //**
            this.Name = this.Name + "_" + this.TranId;

            this.LoadData();
            //* Process controls
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();
            //* Reset the focused control
            this.FocusControl = this.txtTran_No;
            grid.ViewGrid.OptionsView.RowAutoHeight = true;

            if (((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD")))
            {
                this.NewRecord();
                return;
            }
            //else call last record
            if (((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD")))
            {
                this.NextRecord();
            }
        }
        /// <summary>
        /// Opens one existing record by its primary key. This path calls LoadLayout before
        /// SetControls, then loads the record and sets READ mode. It ignores the NEW_RECORD_ON_LOAD
        /// and LAST_RECORD_ON_LOAD settings.
        /// </summary>
        public FrmPrints_Reg(GARRERIAMain ftsmain, string tran_id, object pr_key) : base(ftsmain)
        {
            this.TranId = tran_id;

            InitializeComponent();


            //** Init
            this.Name = this.Name + "_" + this.TranId;

            LoadData();
            //* Process controls
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            //* Reset the focused control
            this.FocusControl = txtTran_No;
            //*
            mPrints_RegManager.LoadRecordWithPrkey(pr_key);
            this.Mode = DataMode.READ;
            LayoutItems();
            grid.ViewGrid.OptionsView.RowAutoHeight = true;
        }
        #endregion

        #region Event handler
        #endregion

        /// <summary>
        /// Creates the manager for the current TranId and stores it both as the base ObjectManager
        /// and in the typed field.
        /// </summary>
        public override void LoadData()
        {
            this.ObjectManager = new Prints_RegManager(this.GARRERIAMain, this.TranId);
            mPrints_RegManager = (Prints_RegManager)this.ObjectManager;
        }

        /// <summary>
        /// Binds each header editor's EditValue to a column of the header table in the shared
        /// DataSet. For example, txtTran_No is bound to "&lt;header table&gt;.TRAN_NO", so editing
        /// the box writes that column of the current row.
        /// </summary>
        public override void BindHeaderControls()
        {            
            txtTran_No.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, mPrints_RegManager.mPrint_Reg.TableName + ".TRAN_NO");
            txtTran_Date.DateTime.DataBindings.Add("EditValue", this.ObjectManager.DataSet, mPrints_RegManager.mPrint_Reg.TableName + ".TRAN_DATE");
            txtOrganization_Id.txtID.DataBindings.Add("EditValue", this.ObjectManager.DataSet, mPrints_RegManager.mPrint_Reg.TableName + ".ORGANIZATION_ID");
            txtEmployee_Id.txtID.DataBindings.Add("EditValue", this.ObjectManager.DataSet, mPrints_RegManager.mPrint_Reg.TableName + ".EMPLOYEE_ID");
            txtComments.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, mPrints_RegManager.mPrint_Reg.TableName + ".COMMENTS");
            txtFile_Path.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, mPrints_RegManager.mPrint_Reg.TableName + ".FILE_PATH");
            cboStatus.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, mPrints_RegManager.mPrint_Reg.TableName + ".STATUS");
            txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", this.ObjectManager.DataSet, mPrints_RegManager.mPrint_Reg.TableName + ".PR_DETAIL_ID");
        }


        /// <summary>
        /// Builds the detail grid over the detail table, sets one editor per column, and binds the
        /// data last. The final bool on text columns is passed per column (true only for
        /// DESCRIPTION). Number columns get 0 as their last argument.
        /// </summary>
        public override void BindGrid()
        {
            this.Grid.CreateGrid(this.ObjectManager.DataSet, this.mPrints_RegManager.mPrint_Reg_Detail.DataTable, this.mPrints_RegManager.mPrint_Reg_Detail.TableName);

            this.Grid.SetLookupTextColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("PRINTS_ID"), false);
            this.Grid.SetTextColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("PRINTS_NAME"), false);
            this.Grid.SetComboMultiColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("PRINTS_TYPE_ID"), ShareBusiness.Prints.PrintType.GetPrintTypeList(this.GARRERIAMain));
            this.Grid.SetTextColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("DESCRIPTION"), true);
            // The unit combo reads DM_UNIT from the detail's DataSet. It shows UNIT_NAME and
            // stores UNIT_ID.
            this.Grid.SetComboMultiColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("UNIT_ID"), this.mPrints_RegManager.mPrint_Reg_Detail.DataSet.Tables["DM_UNIT"], "UNIT_NAME", "UNIT_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("PRINTS_SERIE"), false);
            grid.SetTextColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("TEMPLATE_PRINTS"), false);
            grid.SetNumberColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("SERI_START"), 0);
            grid.SetNumberColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("SERI_END"), 0);
            grid.SetNumberColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("SERI_QUANTITY"), 0);
            grid.SetNumberColumn(this.mPrints_RegManager.mPrint_Reg_Detail.GetFieldInfo("QUANTITY"), 0);

            this.Grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Creates the listing form on the first call and reuses it after that. Only when it
        /// reports Ok is RetValue cast to Guid and loaded as the current record.
        /// </summary>
        public override void LoadFormFind()
        {
            if (this.FormFind == null)
            {
                this.FormFind = new FrmPrints_Reg_Listing(base.GARRERIAMain, this.mPrints_RegManager, "PRINTS_REG", "PRINTS_REG", this.mPrints_RegManager.TranId, true);
            }
            this.FormFind.ShowDialog();
            if (this.FormFind.Ok)
            {
                this.mPrints_RegManager.LoadRecordWithPrkey((Guid)this.FormFind.RetValue);
            }
        }

        /// <summary>
        /// Links each ID picker to the shared DataSet and its source table. The PR detail picker
        /// also gets the manager's PrDetailFieldList. txtTran_No is passed true through SetCase,
        /// and the two transaction fields get tab order through SetTabIndex.
        /// </summary>
        public override void SetControls()
        {
            this.txtOrganization_Id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_ORGANIZATION", false);
            this.txtPr_Detail_Id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, string.Empty, false);
            this.txtEmployee_Id.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "HR_EMPLOYEE_INFO", false);
            this.cboStatus.Set(GARRERIATransactionStatus.GetGARRERIATransactionStatusList(this.GARRERIAMain));

            this.txtTran_No.SetCase(true);

            this.SetTabIndex(txtTran_No);
            this.SetTabIndex(txtTran_Date);
        }

        /// <summary>
        /// Refreshes the pickers' display text after the base update. The PR detail picker uses
        /// UpdateInfoNoLoad instead of UpdateInfo.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.txtOrganization_Id.UpdateInfo();
            this.txtPr_Detail_Id.UpdateInfoNoLoad();
            this.txtEmployee_Id.UpdateInfo();

            // Download, Add serial and Approve are enabled only in READ or EDIT mode; any other
            // mode disables all three. cmdCreatePrints is not changed here.
            if (this.Mode != DataMode.READ && this.Mode != DataMode.EDIT)
            {
                this.cmDownload.Enabled = false;
                this.cmdAddSeri.Enabled = false;
                this.cmdApprove.Enabled = false;
            }
            else
            {
                this.cmDownload.Enabled = true;
                this.cmdAddSeri.Enabled = true;
                this.cmdApprove.Enabled = true;
            }
        }

        /// <summary>
        /// Blocks editing when CheckExitsPrints returns true. The exception is thrown before
        /// base.EditRecord, so the mode does not change.
        /// </summary>
        public override void EditRecord()
        {
            if(mPrints_RegManager.CheckExitsPrints())
            {
                throw new GARRERIAException("IS_EXITS_USE_PRINTS");
            }
            base.EditRecord();
        }

        /// <summary>
        /// Uses the same check as EditRecord: a record for which CheckExitsPrints is true cannot be
        /// deleted, and base.DeleteRecord is never reached.
        /// </summary>
        public override void DeleteRecord()
        {
            if (mPrints_RegManager.CheckExitsPrints())
            {
                throw new GARRERIAException("IS_EXITS_USE_PRINTS");
            }
            base.DeleteRecord();
        }


        /// <summary>
        /// Attaches three auto-layout flow layouts to the header, PR detail and voucher panels.
        /// Their margins differ (top and bottom 3 for the header, 5 for the others) and so do their
        /// horizontal gaps (0, 4 and 5).
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout horDetail = new FlowLayout();
            horDetail.Alignment = FlowAlignment.Near;
            horDetail.TopMargin = 3;
            horDetail.BottomMargin = 3;
            horDetail.HorzNearMargin = 5;
            horDetail.VGap = 1;
            horDetail.HGap = 0;
            horDetail.ContainerControl = this.groupHeader;
            horDetail.AutoHeight = true;
            horDetail.AutoLayout = true;

            FlowLayout db0 = new FlowLayout();
            db0.Alignment = FlowAlignment.Near;
            db0.TopMargin = 5;
            db0.BottomMargin = 5;
            db0.HorzNearMargin = 5;
            db0.VGap = 1;
            db0.HGap = 4;
            db0.ContainerControl = this.groupPr_Detail;
            db0.AutoHeight = true;
            db0.AutoLayout = true;


            FlowLayout horGroup1 = new FlowLayout();
            horGroup1.Alignment = FlowAlignment.Near;
            horGroup1.TopMargin = 5;
            horGroup1.BottomMargin = 5;
            horGroup1.HorzNearMargin = 5;
            horGroup1.VGap = 1;
            horGroup1.HGap = 5;
            horGroup1.ContainerControl = this.groupVoucher;
            horGroup1.AutoHeight = true;
            horGroup1.AutoLayout = true;
        }

        /// <summary>
        /// Shows the organization bar only in multi-organization mode. If the user has a fixed
        /// OrganizationID, the picker is shown but disabled. With an empty OrganizationID the user
        /// can choose one.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                this.palExtTop.Visible = true;
                this.txtOrganization_Id.Visible = true;
                if (this.GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    this.txtOrganization_Id.Enabled = false;
                }
                else
                {
                    this.txtOrganization_Id.Enabled = true;
                }
            }
            else
            {
                this.palExtTop.Visible = false;
            }
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        public override void DeleteDetail()
        {
            base.DeleteDetail();
        }

        /// <summary>
        /// Leave handler for the ID pickers. ProcessMa resolves the typed code, and if the value
        /// changed, EndCurrentEdit writes it into the header table at once.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    //Force update dataset after edit
                    this.BindingContext[this.mPrints_RegManager.mPrint_Reg.DataSet, this.mPrints_RegManager.mPrint_Reg.TableName].EndCurrentEdit();
                    // After the organization changes, focus moves to the transaction number.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTORGANIZATION_ID")
                    {
                        txtTran_No.Focus();
                    }
                }
            }
            catch (Exception er)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(er);
            }
        }

        /// <summary>
        /// Lookup handler shared by the ID pickers. Like Control_Leave, it commits a changed value
        /// to the header row right away.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    //Force update dataset after edit
                    this.BindingContext[this.mPrints_RegManager.mPrint_Reg.DataSet, this.mPrints_RegManager.mPrint_Reg.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTORGANIZATION")
                    {
                        txtTran_No.Focus();
                    }
                }
            }
            catch (Exception er)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(er);
            }
        }

        /// <summary>
        /// Handles the lookup button in a grid cell. Only the PRINTS_ID column does anything beyond
        /// UpdateBottom.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                //*
                //Get the cell value
                System.Data.DataRow dr = gr.ViewGrid.GetDataRow(nrow);
                if (ncol.FieldName.ToUpper() == "PRINTS_ID")
                {
                    // Reloads DM_PRINTS with only active rows whose ORGANIZATION_ID contains the
                    // user's organization, with single quotes doubled inside the literal. For
                    // organization "A01" the filter is "ACTIVE = 1 AND ORGANIZATION_ID LIKE
                    // '%A01%'". A null OrganizationID becomes "%%", which matches any non-null
                    // value. The lookup then uses "1=1" because the table is already filtered.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.mPrints_RegManager.DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND ORGANIZATION_ID LIKE '%" + (this.GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''") + "%'");
                    base.ProcessLookupColumn(gr, textbox, "DM_PRINTS", "1=1", nrow, ncol, null, null);
                    // The row was fetched before the lookup, so the manager updates the same
                    // detail row once the new PRINTS_ID is in place.
                    mPrints_RegManager.Prints_Changed(dr);
                }
                this.UpdateBottom();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Validates a grid cell edit. The value is written to the grid, and the header and manager
        /// edits are ended before any column-specific processing, so that processing reads
        /// committed data.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit textbox = gridview.ActiveEditor;
                bool IsTextbox = false;
                try
                {
                    // A missing or non-bool Tag throws here. The exception is swallowed, and
                    // IsTextbox stays false.
                    IsTextbox = (bool)textbox.Tag;
                }
                catch (Exception)
                {
                    //* An exception will occur if tag is empty, this is NORMAL
                }
                // Negative row handles, such as the new-item row, are skipped, so validation
                // changes nothing for them.
                if (gridview.FocusedRowHandle >= 0)
                {
                    GridColumn gridColumn = gridview.FocusedColumn;
                    int nRow = gridview.FocusedRowHandle;
                    //Update the dataset
                    this.Grid.SetValue(nRow, gridColumn.FieldName, e.Value);
                    //Force the focus of the grid
                    GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                    gr.SetValue(nRow, gridColumn.FieldName, e.Value);
                    //Force to update the memory
                    this.BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    this.mPrints_RegManager.EndEdit();
                    System.Data.DataRow dr = gridview.GetDataRow(nRow);
                    if (gridColumn.FieldName.ToUpper() == "PRINTS_ID")
                    {
                        // Uses the same organization filter as GridTextBoxLookup.
                        // ProcessGridColumn may change the editor's value, so e.Value is replaced
                        // with it and the grid keeps the processed value instead of the raw input.
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.mPrints_RegManager.DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND ORGANIZATION_ID LIKE '%" + (this.GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''") + "%'");
                        this.ProcessGridColumn(gr, textbox, "DM_PRINTS", "1=1", nRow, gridColumn, null, null);
                        e.Value = textbox.EditValue;
                        mPrints_RegManager.Prints_Changed(dr);
                    }
                    this.UpdateBottom();
                }
            }
            catch (GARRERIAException ft)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ft);
            }
        }

        /// <summary>
        /// The calculation setup form is modal, while the config form below is opened modeless with
        /// Show.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            FrmSys_Tran_Calculation_EditList newform = new FrmSys_Tran_Calculation_EditList(this.GARRERIAMain, this.TranId, true);
            newform.ShowDialog();
        }

        protected override void ShowConfigForm()
        {
            FrmSys_Tran_Config_EditList newform = new FrmSys_Tran_Config_EditList(this.GARRERIAMain, this.TranId, false);
            newform.Show();
        }

        /// <summary>
        /// Only fills the path box. The file itself is uploaded when the record is saved in
        /// UpdateRecord.
        /// </summary>
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFile_Path.Textbox.EditValue = fileDialog.FileName;
            }
        }

        /// <summary>
        /// Saves first, then reads PR_KEY from the header and uploads the file at the path under
        /// that key. An empty path skips the upload.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            if(txtFile_Path.Textbox.EditValue.ToString() != string.Empty)
            {
                Guid pr_key = new Guid(mPrints_RegManager.mPrint_Reg.GetValue("PR_KEY").ToString());
                mPrints_RegManager.Upload(txtFile_Path.Textbox.EditValue.ToString(), pr_key);
            }
        }

        /// <summary>
        /// Asks the manager for the stored file name, suggests only its name part, and downloads it
        /// from the FTP path TranId + "/" + filename. With TranId "T1" and file "a.pdf" the remote
        /// path is "T1/a.pdf".
        /// </summary>
        private void cmDownload_Click(object sender, EventArgs e)
        {
            try
            {
                Guid pr_key = new Guid(mPrints_RegManager.mPrint_Reg.GetValue("PR_KEY").ToString());
                string filename = mPrints_RegManager.GetFile(pr_key);
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Filter = "All files (*.*)|*.*";
                if (!string.IsNullOrEmpty(filename))
                {
                    fileDialog.FileName = new System.IO.FileInfo(filename).Name;
                }
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // With no stored name the save dialog still appears, but confirming it throws
                    // FILE_NOT_EXIT. The catch reports it, and the success message is skipped.
                    if (!string.IsNullOrEmpty(filename))
                    {
                        AccBusiness.Systems.FTP_Manager.Download(mPrints_RegManager.ftpURI, mPrints_RegManager.ftpUserID, mPrints_RegManager.ftpPassword, this.TranId + "/" + filename, fileDialog.FileName);
                    }
                    else
                    {
                        throw new GARRERIAException("FILE_NOT_EXIT");
                    }
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
                }
            }
            catch (GARRERIAException ft)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ft);
            }
        }

        private void cmdAddSeri_Click(object sender, EventArgs e)
        {
            mPrints_RegManager.AddSeri();
        }

        private void cmdApprove_Click(object sender, EventArgs e)
        {
            mPrints_RegManager.Approve();
        }

        private void cmdCreatePrints_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs only for users who are not in a sub-organization, or when
                // SUB_ORG_APPROVE_ON_CREATED is true. After the conversion, the header row is
                // reloaded by its own PR_KEY to show any changes.
                if (!this.GARRERIAMain.UserInfo.IsSubOrg || (bool)this.mPrints_RegManager.GetConfigValue("SUB_ORG_APPROVE_ON_CREATED"))
                {
                    string tranid = this.ObjectManager.GetConfigValue("PRINTS_TRAN_ID_TO_CREATE").ToString();
                    ConvertTransaction(tranid);
                    this.mPrints_RegManager.LoadRecordWithPrkey(this.mPrints_RegManager.mPrint_Reg.DataTable.Rows[0]["PR_KEY"]);
                }
            }
            catch (GARRERIAException ft)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ft);
            }
        }

        /// <summary>
        /// Acts only when there are no unsaved changes, a header row exists and STATUS is "POSTED";
        /// otherwise it does nothing.
        /// </summary>
        private void ConvertTransaction(string tranid)
        {
            if (this.CheckChanged() != ChangedStatus.DataChanged)
            {
                if (this.mPrints_RegManager.mPrint_Reg.IsValidRow(0) && this.mPrints_RegManager.mPrint_Reg.GetValue("STATUS").ToString() == "POSTED")
                {
                    // If a matching transaction exists, element 0 is used as its transaction id
                    // and element 1 as its key, and that receipt is opened instead of a new one
                    // being created.
                    object[] tran = this.mPrints_RegManager.GetCorrespondingTransaction();
                    if (tran != null)
                    {
                        FrmPrints_Receipt frmPrints_Receipt = new FrmPrints_Receipt(this.GARRERIAMain, tran[0].ToString(), tran[1]);
                        frmPrints_Receipt.UpdateBottom();
                        // Cleared so the form is top-level, because WinForms cannot show an MDI
                        // child with ShowDialog.
                        frmPrints_Receipt.MdiParent = null;
                        frmPrints_Receipt.ShowDialog();
                    }
                    else
                    {
                        // Opens a new receipt. The manager fills the receipt's manager from this
                        // record and its PR_DETAIL_ID, and the receipt is then shown modally for
                        // the user to finish.
                        FrmPrints_Receipt frm = new FrmPrints_Receipt(this.GARRERIAMain, string.Empty, tranid);
                        frm.NewRecord();
                        this.mPrints_RegManager.CreateTransaction((Prints_ReceiptManager)frm.ObjectManager, this.mPrints_RegManager.mPrint_Reg.GetValue("PR_DETAIL_ID").ToString());
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                    }
                }
            }
        }

        #region Dispose function
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // clean up its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.groupPr_Detail = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtEmployee_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtFile_Path = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdSelect = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmDownload = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupVoucher = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdAddSeri = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdApprove = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCreatePrints = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.toolbar.Size = new System.Drawing.Size(822, 26);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.palMain.Size = new System.Drawing.Size(822, 398);
            // 
            // palFill
            // 
            this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palFill.Appearance.Options.UseBackColor = true;
            this.palFill.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.palFill.Size = new System.Drawing.Size(812, 398);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 356);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBottom.Size = new System.Drawing.Size(812, 10);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom0.Appearance.Options.UseBackColor = true;
            this.groupBottom0.Controls.Add(this.cmdCreatePrints);
            this.groupBottom0.Controls.Add(this.cmdApprove);
            this.groupBottom0.Controls.Add(this.cmdAddSeri);
            this.groupBottom0.Controls.Add(this.cmDownload);
            this.groupBottom0.Location = new System.Drawing.Point(0, 366);
            this.groupBottom0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBottom0.Size = new System.Drawing.Size(812, 32);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupVoucher);
            this.groupHeader.Controls.Add(this.groupPr_Detail);
            this.groupHeader.Location = new System.Drawing.Point(0, 31);
            this.groupHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupHeader.Size = new System.Drawing.Size(812, 135);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 166);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupGrid.Size = new System.Drawing.Size(812, 190);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtOrganization_Id);
            this.palExtTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.palExtTop.Size = new System.Drawing.Size(812, 31);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(812, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.palRight.Size = new System.Drawing.Size(10, 398);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.split.Size = new System.Drawing.Size(5, 398);
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelText = "Ngày ctừ:";
            this.txtTran_Date.Location = new System.Drawing.Point(248, 6);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(183, 20);
            this.txtTran_Date.TabIndex = 1;
            this.txtTran_Date.Text = "Ngày ctừ:";
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(6, 6);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(188, 20);
            this.txtTran_No.TabIndex = 0;
            this.txtTran_No.Text = "Số ctừ:";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelText = "Về việc:";
            this.txtComments.Location = new System.Drawing.Point(6, 30);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(773, 20);
            this.txtComments.TabIndex = 5;
            this.txtComments.Text = "Về việc:";
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.Condition = "";
            this.txtOrganization_Id.DisplayName = "";
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.IsChanged = false;
            this.txtOrganization_Id.LabelText = "Tổ chức :";
            this.txtOrganization_Id.Location = new System.Drawing.Point(12, 6);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(546, 20);
            this.txtOrganization_Id.TabIndex = 1;
            this.txtOrganization_Id.Text = "Tổ chức :";
            this.txtOrganization_Id.TextIDLength = 106;
            this.txtOrganization_Id.TextNameLength = 360;
            this.txtOrganization_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupPr_Detail
            // 
            this.groupPr_Detail.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.Appearance.Options.UseBackColor = true;
            this.groupPr_Detail.BorderColor = System.Drawing.Color.Empty;
            this.groupPr_Detail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Id);
            this.groupPr_Detail.Controls.Add(this.txtEmployee_Id);
            this.groupPr_Detail.Controls.Add(this.txtComments);
            this.groupPr_Detail.Controls.Add(this.txtFile_Path);
            this.groupPr_Detail.Controls.Add(this.cmdSelect);
            this.groupPr_Detail.Location = new System.Drawing.Point(12, 41);
            this.groupPr_Detail.Name = "groupPr_Detail";
            this.groupPr_Detail.ShowCaption = false;
            this.groupPr_Detail.Size = new System.Drawing.Size(793, 87);
            this.groupPr_Detail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.TabIndex = 3;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelText = "Cơ quan thuế:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(406, 5);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(373, 20);
            this.txtPr_Detail_Id.TabIndex = 8;
            this.txtPr_Detail_Id.Text = "Cơ quan thuế:";
            this.txtPr_Detail_Id.TextIDLength = 93;
            this.txtPr_Detail_Id.TextNameLength = 200;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.Condition = "";
            this.txtEmployee_Id.DisplayName = "";
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelText = "Người ký:";
            this.txtEmployee_Id.Location = new System.Drawing.Point(6, 4);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(376, 20);
            this.txtEmployee_Id.TabIndex = 2;
            this.txtEmployee_Id.Text = "Người ký:";
            this.txtEmployee_Id.TextIDLength = 96;
            this.txtEmployee_Id.TextNameLength = 200;
            this.txtEmployee_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtFile_Path
            // 
            this.txtFile_Path.BackColor = System.Drawing.Color.Transparent;
            this.txtFile_Path.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFile_Path.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFile_Path.HelpText = "";
            this.txtFile_Path.LabelText = "Tệp đính kèm:";
            this.txtFile_Path.Location = new System.Drawing.Point(6, 56);
            this.txtFile_Path.Name = "txtFile_Path";
            this.txtFile_Path.Size = new System.Drawing.Size(739, 20);
            this.txtFile_Path.TabIndex = 6;
            this.txtFile_Path.Text = "Tệp đính kèm:";
            // 
            // cmdSelect
            // 
            this.cmdSelect.HelpText = "";
            this.cmdSelect.Location = new System.Drawing.Point(751, 55);
            this.cmdSelect.Name = "cmdSelect";
            this.cmdSelect.Size = new System.Drawing.Size(25, 21);
            this.cmdSelect.TabIndex = 7;
            this.cmdSelect.Text = "...";
            this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
            // 
            // cmDownload
            // 
            this.cmDownload.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmDownload.HelpText = "";
            this.cmDownload.Location = new System.Drawing.Point(737, 0);
            this.cmDownload.Name = "cmDownload";
            this.cmDownload.Size = new System.Drawing.Size(75, 32);
            this.cmDownload.TabIndex = 8;
            this.cmDownload.Text = "Tải file";
            this.cmDownload.Click += new System.EventHandler(this.cmDownload_Click);
            // 
            // groupVoucher
            // 
            this.groupVoucher.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.Appearance.Options.UseBackColor = true;
            this.groupVoucher.BorderColor = System.Drawing.Color.Empty;
            this.groupVoucher.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupVoucher.Controls.Add(this.txtTran_No);
            this.groupVoucher.Controls.Add(this.txtTran_Date);
            this.groupVoucher.Controls.Add(this.cboStatus);
            this.groupVoucher.Location = new System.Drawing.Point(12, 6);
            this.groupVoucher.Name = "groupVoucher";
            this.groupVoucher.NoBorderColor = true;
            this.groupVoucher.ShowCaption = false;
            this.groupVoucher.Size = new System.Drawing.Size(793, 33);
            this.groupVoucher.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.TabIndex = 5;
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelText = "Trạng thái:";
            this.cboStatus.Location = new System.Drawing.Point(511, 6);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(162, 20);
            this.cboStatus.TabIndex = 19;
            this.cboStatus.Text = "Trạng thái:";
            // 
            // cmdAddSeri
            // 
            this.cmdAddSeri.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdAddSeri.HelpText = "";
            this.cmdAddSeri.Location = new System.Drawing.Point(653, 0);
            this.cmdAddSeri.Name = "cmdAddSeri";
            this.cmdAddSeri.Size = new System.Drawing.Size(84, 32);
            this.cmdAddSeri.TabIndex = 9;
            this.cmdAddSeri.Text = "Lấy số seri";
            this.cmdAddSeri.Click += new System.EventHandler(this.cmdAddSeri_Click);
            // 
            // cmdApprove
            // 
            this.cmdApprove.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdApprove.HelpText = "";
            this.cmdApprove.Location = new System.Drawing.Point(569, 0);
            this.cmdApprove.Name = "cmdApprove";
            this.cmdApprove.Size = new System.Drawing.Size(84, 32);
            this.cmdApprove.TabIndex = 10;
            this.cmdApprove.Text = "Xác nhận";
            this.cmdApprove.Click += new System.EventHandler(this.cmdApprove_Click);
            // 
            // cmdCreatePrints
            // 
            this.cmdCreatePrints.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreatePrints.HelpText = "";
            this.cmdCreatePrints.Location = new System.Drawing.Point(475, 0);
            this.cmdCreatePrints.Name = "cmdCreatePrints";
            this.cmdCreatePrints.Size = new System.Drawing.Size(94, 32);
            this.cmdCreatePrints.TabIndex = 11;
            this.cmdCreatePrints.Text = "Tạo thông báo PH";
            this.cmdCreatePrints.Click += new System.EventHandler(this.cmdCreatePrints_Click);
            // 
            // FrmPrints_Reg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 424);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "FrmPrints_Reg";
            this.Text = "FrmPrints_Reg";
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
            this.ResumeLayout(false);

        }
        #endregion

        private GARRERIADateCom txtTran_Date;
        private GARRERIATextCom txtTran_No;
        protected GARRERIAShadowPanel groupPr_Detail;
        private GARRERIATextCom txtComments;
        /// <summary>
        /// Visibility and enabled state are controlled in LoadLayout according to the organization
        /// mode.
        /// </summary>
        private GARRERIANameIDCom txtOrganization_Id;
        protected GARRERIANameIDCom txtEmployee_Id;
        private GARRERIAShadowPanel groupVoucher;
        private GARRERIAComboCom cboStatus;
        private GARRERIAButton cmdSelect;
        /// <summary>
        /// Bound to FILE_PATH. A non-empty value triggers an upload on every UpdateRecord.
        /// </summary>
        private GARRERIATextCom txtFile_Path;
        private GARRERIAButton cmDownload;
        /// <summary>
        /// Refreshed through UpdateInfoNoLoad in UpdateInfo, unlike the other pickers.
        /// </summary>
        private GARRERIANameIDCom txtPr_Detail_Id;
        /// <summary>
        /// Enabled together with cmdApprove and cmDownload only in READ or EDIT mode.
        /// </summary>
        private GARRERIAButton cmdAddSeri;
        private GARRERIAButton cmdApprove;
        private GARRERIAButton cmdCreatePrints;
    }
}
