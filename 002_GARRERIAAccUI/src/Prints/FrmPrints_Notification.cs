/*
 * Edits one print-notification voucher: its header fields are bound to the single notification
 * table in a Prints_NotificationManager, and its detail lines to a grid over the manager's detail
 * table. Each constructor first fixes TranId, then calls LoadData, which creates the manager,
 * before the bind, grid and control-setup steps that read the manager's DataSet. Grid lookups and
 * cell validation fill detail rows from DM_PRINTS or from a release-VAT picker, then pass the row
 * to Prints_Changed. The bottom buttons move STATUS through the workflow: approve from DRAFT,
 * unapprove from WAIT, send through PrintsExport.ExportTBSS when WAIT, query the returned status,
 * and download the sent file when POSTED. Saving a POSTED record also exports and uploads a
 * delete-type XML for each referencing detail line and updates the linked sale or POS sale record.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccBusiness.Sale;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Xml.Serialization;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.AccUI.Prints;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Voucher form built on FrmBase2; the base class drives the toolbar actions, and this class
    /// overrides the hooks for binding, layout, lookups, deletion, saving and printing.
    /// </summary>
    public class FrmPrints_Notification : FrmBase2
    {
        #region BIẾN
        /// <summary>
        /// Typed alias of ObjectManager, assigned in LoadData; every binding and button handler
        /// reaches the header table mPrints_Notification and the detail table
        /// mPrints_Notification_Detail through it.
        /// </summary>
        protected Prints_NotificationManager mPrints_NotificationManager;
        private System.ComponentModel.IContainer components;
        private GARRERIADateCom txtTran_Date;
        private GARRERIATextCom txtTran_No;
        private GARRERIATextCom txtPlaces;
        private GARRERIANameIDCom txtOrganization_Id;
        protected GARRERIAShadowPanel groupPr_Detail;
        protected GARRERIATextCom txtContact_Person;
        private GARRERIAShadowPanel groupVoucher;
        private readonly string TRAN_CLASS = "PRINTS_NOTIFI";
        private GARRERIAComboCom cboStatus;
        private GARRERIATextCom txtComments;

        private GARRERIATextCom txtTK_Name;
        private GARRERIAComboCom cboTK_Type;

        public object vat_tax_rate = 0;
        private GARRERIATextCom txtMCQT_Tran_No;
        private GARRERIADateCom txtMCQT_Tran_Date;
        private GARRERIANameIDCom txtPr_Detail_Id;
        private GARRERIANameIDCom txtVat_Pr_Detail_Id;
        protected GARRERIATextCom txtTax_File_Number;
        private GARRERIATextCom txtMDVQHNSach;
        private GARRERIAButton cmdPostTVan;
        private GARRERIAButton cmdReceived;
        private GARRERIAComboCom cboTK_Code;
        private GARRERIAButton cmdUnAprroved;
        private GARRERIAButton cmdApproved;
        private GARRERIAButton cmdView;
       

        #endregion

        #region KHỞI TẠO FORM
        /// <summary>
        /// Opens on a transaction picked by FrmSelectTransaction. If the selector is not already OK
        /// it is shown modally, and cancelling it throws a GARRERIAException with an empty message,
        /// so the form is never built without a TranId.
        /// </summary>
        public FrmPrints_Notification(GARRERIAMain ftsmain, string transubclass) : base(ftsmain)
        {
            InitializeComponent();
            FrmSelectTransaction sel = new FrmSelectTransaction(GARRERIAMain, transubclass);
            if (sel.OK)
            {
                TranId = sel.TranId;
            }
            else
            {
                sel.ShowDialog();
                if (sel.OK)
                {
                    TranId = sel.TranId;
                }
                else
                {
                    throw new GARRERIAException(string.Empty);
                }
            }

            sel.Close();
            // Name is "FrmPrints_Notification" from InitializeComponent, so a TranId of PN01 turns
            // it into "FrmPrints_Notification_PN01".
            Name = Name + "_" + TranId;
            // LoadData must come first: BindHeaderControls, BindGrid and SetControls all read the
            // DataSet of the manager it creates.
            LoadData();
            BindHeaderControls();
            BindGrid();

            LoadContextMenu();
            ConfigGrid();

            SetControls();

            LoadLayout();
            LayoutItems();
            FocusControl = this.txtTran_No;
            this.grid.ViewGrid.OptionsView.RowAutoHeight = true;
            this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Both system variables are cast straight to bool. NEW_RECORD_ON_LOAD takes
            // precedence; LAST_RECORD_ON_LOAD is read only when it is false, and if true the form
            // moves with NextRecord.
            Object o = GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD");
            if ((bool)o == true)
            {
                this.NewRecord();
            }
            else
            {
                Object o2 = GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD");
                if ((bool)o2 == true)
                {
                    this.NextRecord();
                }
            }
            
        }

        /// <summary>
        /// Same start-up sequence as the selecting constructor, but the caller supplies TranId, so
        /// no selection dialog appears.
        /// </summary>
        public FrmPrints_Notification(GARRERIAMain ftsmain, string transubclass, string tranid) : base(ftsmain)
        {
            InitializeComponent();
            TranId = tranid;
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();

            LoadContextMenu();
            ConfigGrid();

            SetControls();

            LoadLayout();
            LayoutItems();
            FocusControl = this.txtTran_No;
            this.grid.ViewGrid.OptionsView.RowAutoHeight = true;
            this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            Object o = GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD");
            if ((bool)o == true)
            {
                this.NewRecord();
            }
            else
            {
                Object o2 = GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD");
                if ((bool)o2 == true)
                {
                    this.NextRecord();
                }
            }
        }

        /// <summary>
        /// Opens one existing record: after the usual setup it loads the row whose key is pr_key
        /// and switches to EDIT mode. It does not read NEW_RECORD_ON_LOAD or LAST_RECORD_ON_LOAD,
        /// which would otherwise move away from that record.
        /// </summary>
        public FrmPrints_Notification(GARRERIAMain ftsmain, string tran_id, object pr_key) : base(ftsmain)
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
            FocusControl = this.txtTran_No;
            mPrints_NotificationManager.LoadRecordWithPrkey(pr_key);
            Mode = DataMode.EDIT;

            LayoutItems();
            this.grid.ViewGrid.OptionsView.RowAutoHeight = true;
            this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void LoadData()
        {
            // The base form works through ObjectManager and this form through the typed field.
            // Both point to the same new manager, so calling LoadData again replaces both.
            this.ObjectManager = new Prints_NotificationManager(GARRERIAMain, this.TranId);
            this.mPrints_NotificationManager = (Prints_NotificationManager)this.ObjectManager;
        }

        /// <summary>
        /// Each header editor binds its EditValue to "TableName.COLUMN" of the notification table
        /// in the manager's DataSet, so edits go into the current header row and record navigation
        /// refreshes the editors.
        /// </summary>
        public override void BindHeaderControls()
        {
            txtTran_No.Textbox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".TRAN_NO");
            txtTran_Date.DateTime.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".TRAN_DATE");
            this.txtOrganization_Id.txtID.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".ORGANIZATION_ID");
            this.txtContact_Person.Textbox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".CONTACT_PERSON");
            this.txtPlaces.Textbox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".PLACES");
            this.txtComments.Textbox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".COMMENTS");           
            this.cboTK_Code.ComboBox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".TK_CODE");
            this.txtTK_Name.Textbox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".TK_NAME");
            this.cboTK_Type.ComboBox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".TK_TYPE");

            this.txtMCQT_Tran_No.Textbox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".MCQT_TRAN_NO");
            this.txtMCQT_Tran_Date.DateTime.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".MCQT_TRAN_DATE");
            this.txtPr_Detail_Id.txtID.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".PR_DETAIL_ID");
            this.txtVat_Pr_Detail_Id.txtID.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".VAT_PR_DETAIL_ID");
            this.txtTax_File_Number.Textbox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".TAX_FILE_NUMBER");
            this.txtMDVQHNSach.Textbox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".MDVQHNSach");
            this.cboStatus.ComboBox.DataBindings
                .Add("EditValue", this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification.TableName + ".STATUS");
        }

        public override void BindGrid()
        {
            // CreateGrid must run before the column setup calls below, and BindData runs only
            // after all of them.
            this.Grid.CreateGrid(this.ObjectManager.DataSet, this.mPrints_NotificationManager.mPrints_Notification_Detail.DataTable, this.mPrints_NotificationManager.mPrints_Notification_Detail.TableName);
            Grid.SetLookupTextColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("PRINTS_ID"), false);
            Grid.SetTextColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("PRINTS_NAME"), false);
            // PRINTS_TYPE_ID and NOTIFICATION_TYPE are combo columns filled from fixed lists; the
            // rest are text, lookup or date columns.
            Grid.SetComboMultiColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("PRINTS_TYPE_ID"), PrintsNotiType.GetPrintsNotiTypeList(GARRERIAMain));
            Grid.SetTextColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("DESCRIPTION"), true);
            Grid.SetTextColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("VAT_CODE"), true);
            Grid.SetTextColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("TEMPLATE_PRINTS"), true);
            Grid.SetTextColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("VAT_TRAN_SERIE"), true);
            Grid.SetLookupTextColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("VAT_TRAN_NO"), true);
            Grid.SetDateColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("VAT_TRAN_DATE"));
            // Only the exact value "2.1.0" of PBAN_XML_TBSS selects the ND70 notification-type
            // list; any other value uses the general list.
            if ((this.GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TBSS")).ToString() == "2.1.0")
            {
                Grid.SetComboMultiColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("NOTIFICATION_TYPE"), NotificationType.GetNotificationTypeND70List(GARRERIAMain));
            }
            else
            {
                Grid.SetComboMultiColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("NOTIFICATION_TYPE"), NotificationType.GetNotificationTypeList(GARRERIAMain));
            }
            Grid.SetTextColumn(this.mPrints_NotificationManager.mPrints_Notification_Detail.GetFieldInfo("VAT_TRAN_ID"), true);

            Grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region HÀM XỬ LÝ SỰ KIỆN TRÊN FORM GỌI TỚI POPUPFORM
        /// <summary>
        /// FormFind is created once and reused on later searches. Its OK result is cast to Guid and
        /// loaded as the current record.
        /// </summary>
        public override void LoadFormFind()
        {
            if (FormFind == null)
            {
                FormFind =
                    new FrmPrints_Notification_Listing(GARRERIAMain, this.mPrints_NotificationManager, "PRINTS_REG", "PRINTS_REG",
                        this.mPrints_NotificationManager.TranId, true);
            }
            FormFind.ShowDialog();
            if (FormFind.Ok)
            {
                this.mPrints_NotificationManager.LoadRecordWithPrkey((Guid)FormFind.RetValue);
            }
        }
        #endregion

        #region HÀM SETTING CONFIG FORM
        /// <summary>
        /// Organization, PR-detail and VAT-company lookups read their tables through the manager's
        /// DataSet; the status, TK type and TK code combos get fixed lists.
        /// </summary>
        public override void SetControls()
        {
            this.txtOrganization_Id.Set(GARRERIAMain, this.ObjectManager.DataSet, "DM_ORGANIZATION", false);
            cboStatus.Set(PrintsNotification.GetPrintsNotificationList(GARRERIAMain));
            this.cboTK_Type.Set(TKType.GetTKFormList(GARRERIAMain));
            txtPr_Detail_Id.Set(GARRERIAMain, this.ObjectManager.DataSet, "DM_PR_DETAIL",this.ObjectManager.PrDetailFieldList, string.Empty, false);
            this.txtVat_Pr_Detail_Id.Set(GARRERIAMain, this.ObjectManager.DataSet, "DM_VAT_COMPANY", false);
            this.cboTK_Code.Set(TKCode.GetTKCodeList(GARRERIAMain));
            // SetCase(true) on txtTran_No and the two SetTabIndex calls apply the base class's
            // casing and tab-order handling to the voucher number and date.
            this.txtTran_No.SetCase(true);
            this.SetTabIndex(this.txtTran_No);
            this.SetTabIndex(this.txtTran_Date);
        }
        #endregion

        #region HÀM THAO TÁC TRÊN CÁC TOOLBAR CỦA FORM
        public override void UpdateInfo()
        {
            // After the base refresh, txtOrganization_Id runs its own UpdateInfo as well.
            base.UpdateInfo();
            this.txtOrganization_Id.UpdateInfo();
        }

        public override void EditRecord()
        {
            base.EditRecord();
        }

        public override void DeleteRecord()
        {
            // A DRAFT record is deleted without further checks. For any other status,
            // CheckExitsPrints returning true aborts with "IS_EXITS_USE_PRINTS" before
            // base.DeleteRecord runs.
            if (this.mPrints_NotificationManager.mPrints_Notification.GetValue("STATUS").ToString() != PrintsNotification.DRAFT)
            {
                if (this.mPrints_NotificationManager.CheckExitsPrints() == true)
                {
                    throw (new GARRERIAException("IS_EXITS_USE_PRINTS"));
                }
            }
            base.DeleteRecord();
        }
        #endregion

        #region HÀM XỬ LÝ SỰ KIỆN NHẬP LIỆU TRÊN MÀN HÌNH

        /// <summary>
        /// Three FlowLayouts, for the header, the PR-detail panel and the voucher panel. They share
        /// TopRow alignment, AutoHeight and AutoLayout and differ only in margins (3 for the
        /// header, 5 for the others) and horizontal gap (0, 4 and 5).
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout flowLayoutHeader = new FlowLayout();
            flowLayoutHeader.Alignment = FlowAlignment.TopRow;
            flowLayoutHeader.TopMargin = 3;
            flowLayoutHeader.BottomMargin = 3;
            flowLayoutHeader.HorzNearMargin = 5;
            flowLayoutHeader.VGap = 1;
            flowLayoutHeader.HGap = 0;
            flowLayoutHeader.ContainerControl = this.groupHeader;
            flowLayoutHeader.AutoHeight = true;
            flowLayoutHeader.AutoLayout = true;

            FlowLayout flowLayoutDPD = new FlowLayout();
            flowLayoutDPD.Alignment = FlowAlignment.TopRow;
            flowLayoutDPD.TopMargin = 5;
            flowLayoutDPD.BottomMargin = 5;
            flowLayoutDPD.HorzNearMargin = 5;
            flowLayoutDPD.VGap = 1;
            flowLayoutDPD.HGap = 4;
            flowLayoutDPD.ContainerControl = this.groupPr_Detail;
            flowLayoutDPD.AutoHeight = true;
            flowLayoutDPD.AutoLayout = true;

            FlowLayout flowLayoutVoucher = new FlowLayout();
            flowLayoutVoucher.Alignment = FlowAlignment.TopRow;
            flowLayoutVoucher.TopMargin = 5;
            flowLayoutVoucher.BottomMargin = 5;
            flowLayoutVoucher.HorzNearMargin = 5;
            flowLayoutVoucher.VGap = 1;
            flowLayoutVoucher.HGap = 5;
            flowLayoutVoucher.ContainerControl = this.groupVoucher;
            flowLayoutVoucher.AutoHeight = true;
            flowLayoutVoucher.AutoLayout = true;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // In multi-organization mode the top panel and organization lookup are shown. The
            // lookup is locked whenever the user's OrganizationID is not string.Empty; a null
            // value also counts as not empty. In single-organization mode the panel is hidden.
            if (GARRERIAMain.IsMultiOrganization)
            {
                this.palExtTop.Visible = true;
                this.txtOrganization_Id.Visible = true;
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    this.txtOrganization_Id.Enabled = false;
                }
                else this.txtOrganization_Id.Enabled = true;
            }
            else
            {
                this.palExtTop.Visible = false;
            }
        }
        #endregion

        #region HÀM LOAD GIAO DIỆN
        public override Type GetFrmDicEditList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

        #region HÀM XỬ LÝ SỰ KIỆN THÊM, SỦA, XÓA DETAIL
        public override void DeleteDetail()
        {
            base.DeleteDetail();
        }
        #endregion

        #region HANDLE EVENT TRÊN CÁC CONTROL KHI NHẬP LIỆU
        /// <summary>
        /// Leave handler shared by the three name/ID lookups. ProcessMa resolves the typed code,
        /// and the follow-up runs only when the value actually changed.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // EndCurrentEdit pushes the new ID into the header row first, so
                    // PrDetailChanged and any later read see the committed value.
                    this.BindingContext[this.mPrints_NotificationManager.mPrints_Notification.DataSet,
                                        this.mPrints_NotificationManager.mPrints_Notification.TableName].EndCurrentEdit();
                    // Control names are compared upper-cased, so "txtOrganization_Id" matches
                    // "TXTORGANIZATION_ID". A change of organization moves focus to the voucher
                    // number.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTORGANIZATION_ID")
                    {
                        this.txtTran_No.Focus();
                    }
					if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        // A changed PR-detail ID is passed as text to the manager's
                        // PrDetailChanged.
                        this.mPrints_NotificationManager.PrDetailChanged(this.txtPr_Detail_Id.txtID.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as Control_Leave, but driven by the lookup button through ProcessLookup
        /// instead of typed entry.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.mPrints_NotificationManager.mPrints_Notification.DataSet,
                                        this.mPrints_NotificationManager.mPrints_Notification.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTORGANIZATION_ID")
                    {
                        this.txtTran_No.Focus();
                    }
					if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        this.mPrints_NotificationManager.PrDetailChanged(this.txtPr_Detail_Id.txtID.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Handles the lookup button in a detail-grid cell, chosen by column name; other columns
        /// only trigger the refresh at the end.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                DataRow rw = gr.ViewGrid.GetDataRow(nrow);

                switch (ncol.FieldName.ToUpper())
                {
                    case "PRINTS_ID":
                        // Reloads DM_PRINTS limited to ACTIVE = 1 and an ORGANIZATION_ID
                        // containing the user's organization. Quotes are doubled so an ID such as
                        // A'B becomes LIKE '%A''B%'. A null organization gives '%%'.
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.mPrints_NotificationManager.DataSet, "DM_PRINTS", "*"
                            , "ACTIVE = 1 AND ORGANIZATION_ID LIKE '%" + (GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''") + "%'");                        
                        ProcessLookupColumn(gr, textbox, "DM_PRINTS", "1=1", nrow, ncol);
                            // Once ProcessLookupColumn has filled PRINTS_ID, Prints_Changed
                            // updates the dependent fields of the same DataRow.
                            mPrints_NotificationManager.Prints_Changed(rw);                          
                        break;
                    case "VAT_TRAN_NO":
                            // The picker writes straight into the DataRow. The two SetValue calls
                            // then copy VAT_TRAN_NO and VAT_CODE into the grid cells from that
                            // row.
                            VatTranNoChanged(rw);
                            Grid.SetValue(nrow, "VAT_TRAN_NO", rw["VAT_TRAN_NO"]);
                            Grid.SetValue(nrow, "VAT_CODE", rw["VAT_CODE"]);                       
                        break;
                }
                this.grid.Refresh();
                // The grid refresh and UpdateBottom run after either lookup case and after an
                // unmatched column.
                UpdateBottom();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Commits the edited cell value before the column-specific logic. The value is written
        /// through both Grid and the view's own GARRERIADataGrid, then the header binding and the
        /// manager's edit are ended.
        /// </summary>
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit ed = gridview.ActiveEditor;
                try
                {
                    bool lookupedit = (bool)ed.Tag;
                }
                catch (Exception)
                { }
                // Only rows with a non-negative handle are processed; negative handles, such as a
                // new-item or group row, are skipped.
                if (gridview.FocusedRowHandle >= 0)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                    int nrow = gridview.FocusedRowHandle;
                    Grid.SetValue(nrow, col.FieldName, e.Value);
                    GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                    gr.SetValue(nrow, col.FieldName, e.Value);
                    this.BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    this.mPrints_NotificationManager.EndEdit();

                    DataRow rw = gridview.GetDataRow(nrow);

                    switch (col.FieldName.ToUpper())
                    {
                        case "PRINTS_ID":
                            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.mPrints_NotificationManager.DataSet, "DM_PRINTS", "*"
                                , "ACTIVE = 1 AND ORGANIZATION_ID LIKE '%" + (GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''") + "%'");
                            ProcessGridColumn(gr, ed, "DM_PRINTS", "1=1", nrow, col);
                            // e.Value is replaced with the editor's value after ProcessGridColumn,
                            // so the cell keeps the looked-up code rather than the raw typed text.
                            e.Value = ed.EditValue;
                            mPrints_NotificationManager.Prints_Changed(rw);                           
                            break;
                        case "VAT_TRAN_NO":
                            VatTranNoChanged(rw);
                            // e.Value becomes the VAT_TRAN_NO now in the row. That is the picked
                            // number, or the existing one if the picker was cancelled.
                            e.Value = rw["VAT_TRAN_NO"].ToString();
                            break;
                    }
                    UpdateBottom();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region BẮT SỰ KIỆN HIỂN THỊ CÁC FORM HỖ TRỢ

        /// <summary>
        /// The calculation setup for this TranId opens modally; the config form below opens
        /// modeless with Show.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            FrmSys_Tran_Calculation_EditList f = new FrmSys_Tran_Calculation_EditList(this.GARRERIAMain, this.TranId, true);
            f.ShowDialog();
        }

        protected override void ShowConfigForm()
        {
            FrmSys_Tran_Config_EditList f = new FrmSys_Tran_Config_EditList(this.GARRERIAMain, this.TranId, false);
            f.Show();
        }
        #endregion

        #region BẮT SỰ KIỆN BUTTON
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.txtComments.Textbox.EditValue = f.FileName;
            }
        }
        private void cmdGetData_Click(object sender, EventArgs e)
        {
        }
        private void cmdPostTVan_Click(object sender, EventArgs e)
        {
            // The security check runs before the try block, so a denial is not passed to
            // ExceptionManager by this handler.
            this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PRINTS_NOTIFI_POST, DataAction.ExecuteAction, string.Empty);
            try
            {
                // STATUS is read through GetStatusNoti by PR_KEY, not from the bound row, and only
                // WAIT leads to export and sending.
                if (this.mPrints_NotificationManager.GetStatusNoti((Guid)this.mPrints_NotificationManager.mPrints_Notification.GetValue("PR_KEY")) == PrintsNotification.WAIT)
                {
                    string file_path = String.Empty;
                    string file_path_convert = String.Empty;
                    // Each send works in its own folder, named by a new Guid under
                    // PrintsExport.getForderTemp, so repeated sends do not share files.
                    string forder_path = PrintsExport.getForderTemp() + System.Guid.NewGuid().ToString();
                    PrintsExport.CreateDirectory(forder_path);                    
                    string template_serie = string.Empty;
                    // Slashes in TRAN_NO become underscores, so "01/TB" gives "01_TB_" followed by
                    // today's date in yyyy-MM-dd and ".xml".
                    file_path = forder_path + "\\" + this.mPrints_NotificationManager.mPrints_Notification.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    file_path_convert = forder_path + "\\" + this.mPrints_NotificationManager.mPrints_Notification.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    PrintsExport.ExportTBSS(this.GARRERIAMain, this.mPrints_NotificationManager, file_path, file_path_convert, forder_path, this.mPrints_NotificationManager.mPrints_Notification.GetValue("PR_KEY").ToString(), this.mPrints_NotificationManager.mPrints_Notification.GetValue("TAX_FILE_NUMBER").ToString());
                   GARRERIAMessageBox.ShowInfoMessage("TBSS đã được gửi đi CQT. Vui lòng thoát màn hình phiếu vào lại để cập nhật trạng thái !!");
                }
                else
                {
                    // Outside WAIT the status is fetched again. DRAFT raises the approval message,
                    // and any other status raises the send-failure message; both go to
                    // ExceptionManager.
                    if (this.mPrints_NotificationManager.GetStatusNoti((Guid)this.mPrints_NotificationManager.mPrints_Notification.GetValue("PR_KEY")) == PrintsNotification.DRAFT)
                    {
                        throw (new GARRERIAException("TBSS cần được lãnh đạo duyệt !!"));
                    }
                    else throw (new GARRERIAException("TBSS gửi không thành công. Vui lòng thoát màn hình phiếu vào lại để cập nhật trạng thái !!"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lets the user pick an issued VAT voucher for a detail row. An empty DM_RELEASE_VAT table
        /// from the manager is wrapped in a new DataSet for FrmDm_Release_Vat_List, filtered by the
        /// current PR-detail ID.
        /// </summary>
        public void VatTranNoChanged(DataRow row)
        {
            DataTable emptytable = this.mPrints_NotificationManager.LoadEmptyReleaseVAT();
            emptytable.TableName = "DM_RELEASE_VAT";
            DataSet dts = new DataSet();
            dts.Tables.Add(emptytable);
            FrmDm_Release_Vat_List frrl = new FrmDm_Release_Vat_List(GARRERIAMain, dts, "DM_RELEASE_VAT",string.Empty,string.Empty,true, (this.txtPr_Detail_Id.txtID.EditValue).ToString());
            if (frrl.ShowDialog() == DialogResult.OK)
            {
                // On OK the row takes the voucher's number, date, series and PRINTS_ID.
                // TEMPLATE_PRINTS comes from TEMPLATE_SERIE, PR_KEY_REFERENCE from PR_KEY,
                // VAT_TRAN_ID from TRAN_ID, and VAT_CODE is looked up by that key.
                row["VAT_TRAN_NO"] = frrl.RetRow["VAT_TRAN_NO"];
                row["VAT_TRAN_DATE"] = frrl.RetRow["VAT_TRAN_DATE"];
                row["VAT_TRAN_SERIE"] = frrl.RetRow["VAT_TRAN_SERIE"];
                row["PRINTS_ID"] = frrl.RetRow["PRINTS_ID"];
                row["TEMPLATE_PRINTS"] = frrl.RetRow["TEMPLATE_SERIE"];
                row["PR_KEY_REFERENCE"] = frrl.RetRow["PR_KEY"];
                row["VAT_TRAN_ID"] = frrl.RetRow["TRAN_ID"];
                row["VAT_CODE"] = PrintsExport.GetVatCode(GARRERIAMain, frrl.RetRow["PR_KEY"].ToString());
                mPrints_NotificationManager.Prints_Changed(row);
            }
            // Cancelling leaves the row untouched; the picker is closed in both cases.
            frrl.Close();
        }

        private void cmdReceived_Click(object sender, EventArgs e)
        {
            try
            {
                string StatusTBSS = string.Empty;
                // Fetches the stored status string for this PR_KEY.
                StatusTBSS = PrintsExport.GetStatusTBSS(this.GARRERIAMain, this.mPrints_NotificationManager.mPrints_Notification.GetValue("PR_KEY").ToString());
                // UpdateTBSS runs only for an empty or null status or one of the listed codes,
                // passing the value from GetMGDichTBSS; any other status does nothing.
                if ((StatusTBSS == String.Empty) || (StatusTBSS == null) || (StatusTBSS == "204_2") || (StatusTBSS == "204_3") || (StatusTBSS == "204_9") || (StatusTBSS == "999_0") || (StatusTBSS == "999_1"))
                    PrintsExport.UpdateTBSS(GARRERIAMain, PrintsExport.GetMGDichTBSS(GARRERIAMain, this.mPrints_NotificationManager.mPrints_Notification.GetValue("PR_KEY").ToString()), this.mPrints_NotificationManager, this.mPrints_NotificationManager.mPrints_Notification.GetValue("PR_KEY").ToString(), StatusTBSS);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Saves through the base class first. Then, for a POSTED notification, each referencing
        /// detail line is exported as a delete-type XML, uploaded, and its source voucher is
        /// updated.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();

            string file_path = String.Empty;
            string file_path_convert = String.Empty;
            string report_name = string.Empty;
            string report_data_binary = string.Empty;
            string reference_key = string.Empty;
            string xmltype = string.Empty;

            if (this.mPrints_NotificationManager.mPrints_Notification.GetValue("STATUS").ToString() == PrintsNotification.POSTED)
            {
                foreach (DataRow dr in this.mPrints_NotificationManager.mPrints_Notification_Detail.DataTable.Rows)
                {
                    // Only NOTIFICATION_TYPE "1" or "3" is processed, and only when
                    // PR_KEY_REFERENCE differs from Guid.Empty.
                    if ((dr["NOTIFICATION_TYPE"].ToString() == "1") || (dr["NOTIFICATION_TYPE"].ToString() == "3"))
                    {
                        if ((dr["PR_KEY_REFERENCE"].ToString() != Guid.Empty.ToString()))
                        {
                            // The verification code is looked up by PRINTS_ID, series and number
                            // before the upload that needs it.
                            string verificationCode = PrintsExport.GetverificationCode(GARRERIAMain, dr["PRINTS_ID"].ToString(), dr["VAT_TRAN_SERIE"].ToString(), dr["VAT_TRAN_NO"].ToString());
                            DataRow drprint;
                            drprint = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", dr["PRINTS_ID"].ToString());

                            // The report name comes from the referenced voucher. If it is empty,
                            // REPORT_NAME from the DM_PRINTS row is used; XML_TYPE is read only
                            // when that row is found.
                            report_name = PrintsExport.GetReportName(GARRERIAMain, dr["PR_KEY_REFERENCE"].ToString());
                            if (drprint != null)
                            {
                                xmltype = drprint["XML_TYPE"].ToString();
                                if (report_name == string.Empty)
                                {
                                    report_name = drprint["REPORT_NAME"].ToString();
                                }
                            }

                            // Report data is read from the converted file when CheckPdfFileConvert
                            // reports one exists, otherwise from the normal file. It is then
                            // embedded in the delete XML.
                            if (PrintsExport.CheckPdfFileConvert(GARRERIAMain, dr["PR_KEY_REFERENCE"].ToString()))
                            {
                                report_data_binary = PrintsExport.ReadFileConvert(GARRERIAMain, dr["PR_KEY_REFERENCE"].ToString(), report_name);
                            }
                            else
                            {
                                report_data_binary = PrintsExport.ReadFile(GARRERIAMain, dr["PR_KEY_REFERENCE"].ToString(), report_name);
                            }

                            string forder_path = PrintsExport.getForderTemp() + System.Guid.NewGuid().ToString();
                            PrintsExport.CreateDirectory(forder_path);
                            // Each line gets a fresh Guid folder. The file name joins VAT_TRAN_NO,
                            // PRINTS_ID and VAT_TRAN_SERIE, with slashes replaced by underscores,
                            // plus today's date.
                            file_path = forder_path + "\\" + dr["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + dr["PRINTS_ID"].ToString().Replace("/", "_") + "_" + dr["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                            PrintsExport.ExportXmlDelete(GARRERIAMain, dr["VAT_TRAN_NO"].ToString(), dr["PRINTS_ID"].ToString(), dr["VAT_TRAN_SERIE"].ToString(), report_data_binary, file_path, PrintsDeleteType.DELETE, xmltype);

                            // gửi chuyển đổi
                            PrintsExport.UploadConvert(GARRERIAMain, file_path, dr["PR_KEY_REFERENCE"].ToString(), verificationCode, report_name
                                , dr["VAT_TRAN_NO"].ToString(), dr["VAT_TRAN_SERIE"].ToString(), dr["PRINTS_ID"].ToString(), (DateTime)dr["VAT_TRAN_DATE"], dr["TEMPLATE_PRINTS"].ToString());
                           
                            // The source transaction's TRAN_CLASS is found by VAT_TRAN_ID in
                            // SYS_TRAN through Rows.Find. "SALE" reloads the voucher with
                            // SaleManager; any other class uses Pos_SaleManager.
                            if (this.mPrints_NotificationManager.DataSet.Tables["SYS_TRAN"].Rows.Find(dr["VAT_TRAN_ID"].ToString())["TRAN_CLASS"].ToString() == "SALE")
                            {
                                Base.Classes.ManagerBase msale = new AccBusiness.Sale.SaleManager(GARRERIAMain, dr["VAT_TRAN_ID"].ToString());
                                msale.LoadRecordWithPrkey(dr["PR_KEY_REFERENCE"]);                               
                                mPrints_NotificationManager.UpdatePostSale(msale);
                            }
                            else
                            {
                                Base.Classes.ManagerBase mpos = new POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, dr["VAT_TRAN_ID"].ToString());
                                mpos.LoadRecordWithPrkey(dr["PR_KEY_REFERENCE"]);
                                mPrints_NotificationManager.UpdatePostPOSSale(mpos);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Printing opens only when the toolbar's PrintEnable is set; the print form works on this
        /// same manager.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                FrmPrints_Notification_Prints f = new FrmPrints_Notification_Prints(this.GARRERIAMain, this.mPrints_NotificationManager);
                f.ShowDialog();
            }
        }

        private void cmdApproved_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike cmdPostTVan, the security check here is inside the try, so a denial is
                // shown through ExceptionManager.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PRINTS_NOTIFI_APPROVE, DataAction.ExecuteAction, string.Empty);
                // Approval needs a saved record (not Added) whose STATUS is "DRAFT". UpdateInfo
                // then refreshes the form after Approve.
                if ((CheckChanged() != ChangedStatus.Added) && ((this.mPrints_NotificationManager.mPrints_Notification.GetValue("STATUS")).ToString() == "DRAFT"))
                {                  
                    this.mPrints_NotificationManager.Approve();
                    this.UpdateInfo();
                }
                else throw (new GARRERIAException("Trạng thái TBSS ko đc phép duyệt !!"));
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdUnAprroved_Click(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PRINTS_NOTIFI_UNAPPROVE, DataAction.ExecuteAction, string.Empty);
                // Unapprove requires a saved record whose status is WAIT, the status of an
                // approved notice that has not been sent yet.
                if ((CheckChanged() != ChangedStatus.Added) && ((this.mPrints_NotificationManager.mPrints_Notification.GetValue("STATUS")).ToString() == PrintsNotification.WAIT))
                {                    
                    // UpdateInfo refreshes the form after the manager's UnApprove.
                    this.mPrints_NotificationManager.UnApprove();
                    this.UpdateInfo();
                }
                else throw (new GARRERIAException("Trạng thái TBSS ko được phép hủy duyệt!!"));
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The download name is built like the sent file name, TRAN_NO with slashes replaced plus
        /// today's date, but without a folder. Only a POSTED record is downloaded; other statuses
        /// do nothing.
        /// </summary>
        private void cmdView_Click(object sender, EventArgs e)
        {
            try
            {
                string file_path = String.Empty;
                file_path = this.mPrints_NotificationManager.mPrints_Notification.GetValue("TRAN_NO").ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
               
                if (this.mPrints_NotificationManager.mPrints_Notification.GetValue("STATUS").ToString() == PrintsNotification.POSTED)                
                    PrintsExport.DownloadTBSS(this.GARRERIAMain, (Guid)this.mPrints_NotificationManager.mPrints_Notification.GetValue("PR_KEY"),file_path);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// The components container is disposed only on an explicit dispose; base.Dispose always
        /// runs.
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
        #endregion

        /// <summary>
        /// Designer setup: creates the header editors in two shadow panels and five bottom buttons
        /// docked right, placed from cmdPostTVan at x 946 down to cmdView at 462. It wires Lookup
        /// and Leave on the three name/ID lookups and Click on the buttons, between SuspendLayout
        /// and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPlaces = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.groupPr_Detail = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtVat_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTax_File_Number = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMDVQHNSach = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupVoucher = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboTK_Code = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtTK_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboTK_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtMCQT_Tran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMCQT_Tran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmdPostTVan = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdReceived = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdApproved = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdUnAprroved = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdView = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.toolbar.Size = new System.Drawing.Size(1080, 32);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palMain.Size = new System.Drawing.Size(1080, 506);
            // 
            // palFill
            // 
            this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palFill.Appearance.Options.UseBackColor = true;
            this.palFill.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palFill.Size = new System.Drawing.Size(1067, 506);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 455);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.groupBottom.Size = new System.Drawing.Size(1067, 12);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom0.Appearance.Options.UseBackColor = true;
            this.groupBottom0.Controls.Add(this.cmdView);
            this.groupBottom0.Controls.Add(this.cmdUnAprroved);
            this.groupBottom0.Controls.Add(this.cmdApproved);
            this.groupBottom0.Controls.Add(this.cmdReceived);
            this.groupBottom0.Controls.Add(this.cmdPostTVan);
            this.groupBottom0.Location = new System.Drawing.Point(0, 467);
            this.groupBottom0.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.groupBottom0.Size = new System.Drawing.Size(1067, 39);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupVoucher);
            this.groupHeader.Controls.Add(this.groupPr_Detail);
            this.groupHeader.Location = new System.Drawing.Point(0, 38);
            this.groupHeader.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.groupHeader.Size = new System.Drawing.Size(1067, 246);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 284);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.groupGrid.Size = new System.Drawing.Size(1067, 171);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtOrganization_Id);
            this.palExtTop.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palExtTop.Size = new System.Drawing.Size(1067, 38);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(1067, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palRight.Size = new System.Drawing.Size(13, 506);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.split.Size = new System.Drawing.Size(5, 506);
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelLength = 107;
            this.txtTran_Date.LabelText = "Ngày ctừ:";
            this.txtTran_Date.Location = new System.Drawing.Point(265, 7);
            this.txtTran_Date.Margin = new System.Windows.Forms.Padding(4);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(244, 25);
            this.txtTran_Date.TabIndex = 1;
            this.txtTran_Date.Text = "Ngày ctừ:";
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelLength = 107;
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(8, 7);
            this.txtTran_No.Margin = new System.Windows.Forms.Padding(4);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(251, 25);
            this.txtTran_No.TabIndex = 0;
            this.txtTran_No.Text = "Số ctừ:";
            // 
            // txtPlaces
            // 
            this.txtPlaces.BackColor = System.Drawing.Color.Transparent;
            this.txtPlaces.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPlaces.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPlaces.HelpText = "";
            this.txtPlaces.LabelLength = 107;
            this.txtPlaces.LabelText = "Định danh:";
            this.txtPlaces.Location = new System.Drawing.Point(8, 68);
            this.txtPlaces.Margin = new System.Windows.Forms.Padding(4);
            this.txtPlaces.Name = "txtPlaces";
            this.txtPlaces.Size = new System.Drawing.Size(500, 25);
            this.txtPlaces.TabIndex = 5;
            this.txtPlaces.Text = "Định danh:";
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.Condition = "";
            this.txtOrganization_Id.DisplayName = "";
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.IsChanged = false;
            this.txtOrganization_Id.LabelLength = 107;
            this.txtOrganization_Id.LabelText = "Tổ chức :";
            this.txtOrganization_Id.Location = new System.Drawing.Point(16, 7);
            this.txtOrganization_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(728, 25);
            this.txtOrganization_Id.TabIndex = 1;
            this.txtOrganization_Id.Text = "Tổ chức :";
            this.txtOrganization_Id.TextIDLength = 141;
            this.txtOrganization_Id.TextNameLength = 480;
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
            this.groupPr_Detail.Controls.Add(this.txtVat_Pr_Detail_Id);
            this.groupPr_Detail.Controls.Add(this.txtContact_Person);
            this.groupPr_Detail.Controls.Add(this.txtTax_File_Number);
            this.groupPr_Detail.Controls.Add(this.txtPlaces);
            this.groupPr_Detail.Controls.Add(this.txtMDVQHNSach);
            this.groupPr_Detail.Controls.Add(this.txtComments);
            this.groupPr_Detail.Location = new System.Drawing.Point(16, 110);
            this.groupPr_Detail.Margin = new System.Windows.Forms.Padding(4);
            this.groupPr_Detail.Name = "groupPr_Detail";
            this.groupPr_Detail.ShowCaption = false;
            this.groupPr_Detail.Size = new System.Drawing.Size(1038, 132);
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
            this.txtPr_Detail_Id.LabelLength = 107;
            this.txtPr_Detail_Id.LabelText = "NNT:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(7, 7);
            this.txtPr_Detail_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(501, 25);
            this.txtPr_Detail_Id.TabIndex = 7;
            this.txtPr_Detail_Id.Text = "NNT:";
            this.txtPr_Detail_Id.TextIDLength = 143;
            this.txtPr_Detail_Id.TextNameLength = 251;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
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
            this.txtVat_Pr_Detail_Id.Location = new System.Drawing.Point(516, 4);
            this.txtVat_Pr_Detail_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtVat_Pr_Detail_Id.Name = "txtVat_Pr_Detail_Id";
            this.txtVat_Pr_Detail_Id.Size = new System.Drawing.Size(513, 25);
            this.txtVat_Pr_Detail_Id.TabIndex = 8;
            this.txtVat_Pr_Detail_Id.Text = "Cơ quan thuế:";
            this.txtVat_Pr_Detail_Id.TextIDLength = 155;
            this.txtVat_Pr_Detail_Id.TextNameLength = 251;
            this.txtVat_Pr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtVat_Pr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelLength = 107;
            this.txtContact_Person.LabelText = "Người liên hệ:";
            this.txtContact_Person.Location = new System.Drawing.Point(8, 37);
            this.txtContact_Person.Margin = new System.Windows.Forms.Padding(4);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(500, 25);
            this.txtContact_Person.TabIndex = 2;
            this.txtContact_Person.Text = "Người liên hệ:";
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelLength = 107;
            this.txtTax_File_Number.LabelText = "MST:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(515, 37);
            this.txtTax_File_Number.Margin = new System.Windows.Forms.Padding(4);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(514, 25);
            this.txtTax_File_Number.TabIndex = 3;
            this.txtTax_File_Number.Text = "MST:";
            // 
            // txtMDVQHNSach
            // 
            this.txtMDVQHNSach.BackColor = System.Drawing.Color.Transparent;
            this.txtMDVQHNSach.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMDVQHNSach.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMDVQHNSach.HelpText = "";
            this.txtMDVQHNSach.LabelLength = 107;
            this.txtMDVQHNSach.LabelText = "Mã đvqhns:";
            this.txtMDVQHNSach.Location = new System.Drawing.Point(515, 68);
            this.txtMDVQHNSach.Margin = new System.Windows.Forms.Padding(4);
            this.txtMDVQHNSach.Name = "txtMDVQHNSach";
            this.txtMDVQHNSach.Size = new System.Drawing.Size(514, 25);
            this.txtMDVQHNSach.TabIndex = 6;
            this.txtMDVQHNSach.Text = "Mã đvqhns:";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 107;
            this.txtComments.LabelText = "Diễn giải:";
            this.txtComments.Location = new System.Drawing.Point(8, 99);
            this.txtComments.Margin = new System.Windows.Forms.Padding(4);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(1020, 25);
            this.txtComments.TabIndex = 6;
            this.txtComments.Text = "Diễn giải:";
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
            this.groupVoucher.Controls.Add(this.cboTK_Code);
            this.groupVoucher.Controls.Add(this.txtTK_Name);
            this.groupVoucher.Controls.Add(this.cboTK_Type);
            this.groupVoucher.Controls.Add(this.txtMCQT_Tran_No);
            this.groupVoucher.Controls.Add(this.txtMCQT_Tran_Date);
            this.groupVoucher.Location = new System.Drawing.Point(16, 7);
            this.groupVoucher.Margin = new System.Windows.Forms.Padding(4);
            this.groupVoucher.Name = "groupVoucher";
            this.groupVoucher.NoBorderColor = true;
            this.groupVoucher.ShowCaption = false;
            this.groupVoucher.Size = new System.Drawing.Size(1038, 97);
            this.groupVoucher.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.TabIndex = 5;
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 107;
            this.cboStatus.LabelText = "Trạng thái:";
            this.cboStatus.Location = new System.Drawing.Point(516, 7);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(216, 25);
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
            this.cboTK_Code.Location = new System.Drawing.Point(740, 7);
            this.cboTK_Code.Margin = new System.Windows.Forms.Padding(4);
            this.cboTK_Code.Name = "cboTK_Code";
            this.cboTK_Code.Size = new System.Drawing.Size(261, 25);
            this.cboTK_Code.TabIndex = 4;
            this.cboTK_Code.Text = "Mẫu số:";
            // 
            // txtTK_Name
            // 
            this.txtTK_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtTK_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTK_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTK_Name.HelpText = "";
            this.txtTK_Name.LabelLength = 107;
            this.txtTK_Name.LabelText = "Tên thông báo:";
            this.txtTK_Name.Location = new System.Drawing.Point(7, 37);
            this.txtTK_Name.Margin = new System.Windows.Forms.Padding(4);
            this.txtTK_Name.Name = "txtTK_Name";
            this.txtTK_Name.Size = new System.Drawing.Size(501, 25);
            this.txtTK_Name.TabIndex = 2;
            this.txtTK_Name.Text = "Tên thông báo:";
            // 
            // cboTK_Type
            // 
            this.cboTK_Type.BackColor = System.Drawing.Color.Transparent;
            this.cboTK_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTK_Type.HelpText = "";
            this.cboTK_Type.IsChanged = false;
            this.cboTK_Type.LabelLength = 107;
            this.cboTK_Type.LabelText = "Loại thông báo:";
            this.cboTK_Type.Location = new System.Drawing.Point(515, 37);
            this.cboTK_Type.Margin = new System.Windows.Forms.Padding(4);
            this.cboTK_Type.Name = "cboTK_Type";
            this.cboTK_Type.Size = new System.Drawing.Size(514, 25);
            this.cboTK_Type.TabIndex = 21;
            this.cboTK_Type.Text = "Loại thông báo:";
            // 
            // txtMCQT_Tran_No
            // 
            this.txtMCQT_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtMCQT_Tran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMCQT_Tran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMCQT_Tran_No.HelpText = "";
            this.txtMCQT_Tran_No.LabelLength = 107;
            this.txtMCQT_Tran_No.LabelText = "Số TB CQT:";
            this.txtMCQT_Tran_No.Location = new System.Drawing.Point(8, 66);
            this.txtMCQT_Tran_No.Margin = new System.Windows.Forms.Padding(4);
            this.txtMCQT_Tran_No.Name = "txtMCQT_Tran_No";
            this.txtMCQT_Tran_No.Size = new System.Drawing.Size(251, 25);
            this.txtMCQT_Tran_No.TabIndex = 2;
            this.txtMCQT_Tran_No.Text = "Số TB CQT:";
            // 
            // txtMCQT_Tran_Date
            // 
            this.txtMCQT_Tran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtMCQT_Tran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMCQT_Tran_Date.HelpText = "";
            this.txtMCQT_Tran_Date.IsChanged = false;
            this.txtMCQT_Tran_Date.LabelLength = 107;
            this.txtMCQT_Tran_Date.LabelText = "Ngày TB CQT:";
            this.txtMCQT_Tran_Date.Location = new System.Drawing.Point(265, 66);
            this.txtMCQT_Tran_Date.Margin = new System.Windows.Forms.Padding(4);
            this.txtMCQT_Tran_Date.Name = "txtMCQT_Tran_Date";
            this.txtMCQT_Tran_Date.Size = new System.Drawing.Size(244, 25);
            this.txtMCQT_Tran_Date.TabIndex = 3;
            this.txtMCQT_Tran_Date.Text = "Ngày TB CQT:";
            // 
            // cmdPostTVan
            // 
            this.cmdPostTVan.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdPostTVan.HelpText = "";
            this.cmdPostTVan.Location = new System.Drawing.Point(946, 0);
            this.cmdPostTVan.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPostTVan.Name = "cmdPostTVan";
            this.cmdPostTVan.Size = new System.Drawing.Size(121, 39);
            this.cmdPostTVan.TabIndex = 51;
            this.cmdPostTVan.Text = "Gửi TVAN";
            this.cmdPostTVan.Click += new System.EventHandler(this.cmdPostTVan_Click);
            // 
            // cmdReceived
            // 
            this.cmdReceived.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdReceived.HelpText = "";
            this.cmdReceived.Location = new System.Drawing.Point(825, 0);
            this.cmdReceived.Margin = new System.Windows.Forms.Padding(4);
            this.cmdReceived.Name = "cmdReceived";
            this.cmdReceived.Size = new System.Drawing.Size(121, 39);
            this.cmdReceived.TabIndex = 52;
            this.cmdReceived.Text = "Xác nhận";
            this.cmdReceived.Click += new System.EventHandler(this.cmdReceived_Click);
            // 
            // cmdApproved
            // 
            this.cmdApproved.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdApproved.HelpText = "";
            this.cmdApproved.Location = new System.Drawing.Point(704, 0);
            this.cmdApproved.Margin = new System.Windows.Forms.Padding(4);
            this.cmdApproved.Name = "cmdApproved";
            this.cmdApproved.Size = new System.Drawing.Size(121, 39);
            this.cmdApproved.TabIndex = 53;
            this.cmdApproved.Text = "Duyệt";
            this.cmdApproved.Click += new System.EventHandler(this.cmdApproved_Click);
            // 
            // cmdUnAprroved
            // 
            this.cmdUnAprroved.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdUnAprroved.HelpText = "";
            this.cmdUnAprroved.Location = new System.Drawing.Point(583, 0);
            this.cmdUnAprroved.Margin = new System.Windows.Forms.Padding(4);
            this.cmdUnAprroved.Name = "cmdUnAprroved";
            this.cmdUnAprroved.Size = new System.Drawing.Size(121, 39);
            this.cmdUnAprroved.TabIndex = 54;
            this.cmdUnAprroved.Text = "Hủy duyệt";
            this.cmdUnAprroved.Click += new System.EventHandler(this.cmdUnAprroved_Click);
            // 
            // cmdView
            // 
            this.cmdView.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdView.HelpText = "";
            this.cmdView.Location = new System.Drawing.Point(462, 0);
            this.cmdView.Margin = new System.Windows.Forms.Padding(4);
            this.cmdView.Name = "cmdView";
            this.cmdView.Size = new System.Drawing.Size(121, 39);
            this.cmdView.TabIndex = 55;
            this.cmdView.Text = "Xem TBSS";
            this.cmdView.Click += new System.EventHandler(this.cmdView_Click);
            // 
            // FrmPrints_Notification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 538);
            this.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.Name = "FrmPrints_Notification";
            this.Text = "FrmPrints_Notification";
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
    }
}
