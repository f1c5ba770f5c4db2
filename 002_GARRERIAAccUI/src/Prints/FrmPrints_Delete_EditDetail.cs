/*
 * Edits one record of the Prints_Delete data object, which pairs an issued invoice with the
 * document that deletes, cancels or otherwise replaces it. The full constructor creates the
 * controls, binds each one to a column of the data object's table and then either starts a new
 * record or loads one by id. The user picks the invoice through a release dialog, which copies its
 * values into row 0 along with the hidden keys FR_KEY and EINV_TRAN_ID. Saving marks that source
 * transaction UNPOSTED, saves the record, then builds a PDF or XML file in a fresh temporary
 * folder and uploads it. The transaction type combo decides which file path is taken and whether
 * the agreement group can be edited.
 */
using System;
using System.Linq;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using GARRERIA.AccBusiness.Prints;
using System.IO;
using GARRERIA.Base.Classes;
using Newtonsoft.Json;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.POSBusiness.Sale;
using System.Data.SqlClient;
using System.Net.Http;
using GARRERIA.Tools;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// All data work goes through the base class's DataObject; this class supplies the controls,
    /// bindings, layout and the save and upload steps.
    /// </summary>
    public sealed class FrmPrints_Delete_EditDetail : FrmDataEditDetail
    {
        GARRERIAGroupBox groupOther;
        GARRERIADateCom txtTran_Date;
        GARRERIAGroupBox groupPrints_Delete;
        GARRERIATextCom txtComments;
        private System.ComponentModel.IContainer components;
        private GARRERIANameIDCom txtPr_Detail_Id;
        private GARRERIATextCom txtTran_No;
        private GARRERIAGroupBox groupVAT;
        private GARRERIATextCom txtPrints_Id;
        private GARRERIATextCom txtVat_Tran_Serie;
        private GARRERIATextCom txtAddress;
        private GARRERIADateCom txtVat_Tran_Date;
        private GARRERIATextCom txtFile_Path;
        private GARRERIATextCom txtComment_Del;
        private GARRERIATextCom txtTran_No_Del;
        private GARRERIADateCom txtTran_Date_Del;
        private GARRERIAButton cmdGetVat;
        private GARRERIATextCom txtVat_Tran_No;
        private GARRERIAButton cmdSentMail;
        private GARRERIAComboCom cboTran_Type;
        private GARRERIAButton cmDownload;
        /// <summary>
        /// Typed alias of DataObject, assigned only in LoadData; used for SetRole and for loading
        /// the empty release table.
        /// </summary>
        Prints_Delete mPrints_Delete;
        private string mContractType = string.Empty;

        /// <summary>
        /// Contructor
        /// </summary>
        public FrmPrints_Delete_EditDetail()
        {
            // Runs only InitializeComponent; none of the layout, binding, role or loading steps of
            // the other constructor happen here.
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before anything else so the later steps can read
        /// them. BinControls needs DataObject.DataSet, and SetControls reads field info from it.
        /// SetRole goes through mPrints_Delete, which is assigned only in LoadData, so LoadData
        /// must already have run by this point or the call throws.
        /// </summary>
        public FrmPrints_Delete_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            this.FocusControl = (Control)txtTran_Date;
            mPrints_Delete.SetRole();
            if (FlagNew)
            {
                this.NewRecord();
            }
            else
                DataObject.LoadDataByID(this.IdValue);
        }


        /// <summary>
        /// Clean any resources being used
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three group boxes on palMain: the general group (transaction type, date, number,
        /// reason), the agreement group (date, number, subject, attachment path) and the invoice
        /// group (number with a pick button, date, series, template, object, address), plus the
        /// download and notify buttons. It also wires the combo change, the object lookup and leave
        /// events, and the button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupOther = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtTran_Date_Del = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTran_No_Del = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComment_Del = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFile_Path = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupPrints_Delete = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboTran_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.groupVAT = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtVat_Tran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdGetVat = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtVat_Tran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtVat_Tran_Serie = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPrints_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdSentMail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmDownload = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOther)).BeginInit();
            this.groupOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrints_Delete)).BeginInit();
            this.groupPrints_Delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupVAT)).BeginInit();
            this.groupVAT.SuspendLayout();
            this.SuspendLayout();
            //
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(584, 24);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.cmDownload);
            this.palMain.Controls.Add(this.groupPrints_Delete);
            this.palMain.Controls.Add(this.groupOther);
            this.palMain.Controls.Add(this.groupVAT);
            this.palMain.Controls.Add(this.cmdSentMail);
            this.palMain.Location = new System.Drawing.Point(0, 24);
            this.palMain.Size = new System.Drawing.Size(584, 396);
            // 
            // groupOther
            // 
            this.groupOther.Controls.Add(this.txtTran_Date_Del);
            this.groupOther.Controls.Add(this.txtTran_No_Del);
            this.groupOther.Controls.Add(this.txtComment_Del);
            this.groupOther.Controls.Add(this.txtFile_Path);
            this.groupOther.Location = new System.Drawing.Point(11, 101);
            this.groupOther.Name = "groupOther";
            this.groupOther.Size = new System.Drawing.Size(563, 113);
            this.groupOther.TabIndex = 21;
            this.groupOther.Text = "Biên bản thỏa thuận";
            // 
            // txtTran_Date_Del
            // 
            this.txtTran_Date_Del.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date_Del.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date_Del.HelpText = "";
            this.txtTran_Date_Del.IsChanged = false;
            this.txtTran_Date_Del.LabelLength = 90;
            this.txtTran_Date_Del.LabelText = "Ngày ctừ";
            this.txtTran_Date_Del.Location = new System.Drawing.Point(5, 27);
            this.txtTran_Date_Del.Name = "txtTran_Date_Del";
            this.txtTran_Date_Del.Size = new System.Drawing.Size(197, 20);
            this.txtTran_Date_Del.TabIndex = 29;
            this.txtTran_Date_Del.Text = "Ngày ctừ";
            // 
            // txtTran_No_Del
            // 
            this.txtTran_No_Del.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No_Del.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No_Del.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_No_Del.HelpText = "";
            this.txtTran_No_Del.LabelLength = 90;
            this.txtTran_No_Del.LabelText = "Số ctừ";
            this.txtTran_No_Del.Location = new System.Drawing.Point(222, 28);
            this.txtTran_No_Del.Name = "txtTran_No_Del";
            this.txtTran_No_Del.Size = new System.Drawing.Size(225, 20);
            this.txtTran_No_Del.TabIndex = 30;
            this.txtTran_No_Del.Text = "Số ctừ";
            // 
            // txtComment_Del
            // 
            this.txtComment_Del.BackColor = System.Drawing.Color.Transparent;
            this.txtComment_Del.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComment_Del.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComment_Del.HelpText = "";
            this.txtComment_Del.LabelLength = 90;
            this.txtComment_Del.LabelText = "Về việc";
            this.txtComment_Del.Location = new System.Drawing.Point(5, 54);
            this.txtComment_Del.Name = "txtComment_Del";
            this.txtComment_Del.Size = new System.Drawing.Size(544, 20);
            this.txtComment_Del.TabIndex = 28;
            this.txtComment_Del.Text = "Về việc";
            // 
            // txtFile_Path
            // 
            this.txtFile_Path.BackColor = System.Drawing.Color.Transparent;
            this.txtFile_Path.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFile_Path.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFile_Path.HelpText = "";
            this.txtFile_Path.LabelLength = 90;
            this.txtFile_Path.LabelText = "Tệp đính kèm";
            this.txtFile_Path.Location = new System.Drawing.Point(5, 80);
            this.txtFile_Path.Name = "txtFile_Path";
            this.txtFile_Path.Size = new System.Drawing.Size(544, 20);
            this.txtFile_Path.TabIndex = 29;
            this.txtFile_Path.Text = "Tệp đính kèm";
            // 
            // groupPrints_Delete
            // 
            this.groupPrints_Delete.Controls.Add(this.cboTran_Type);
            this.groupPrints_Delete.Controls.Add(this.txtTran_Date);
            this.groupPrints_Delete.Controls.Add(this.txtTran_No);
            this.groupPrints_Delete.Controls.Add(this.txtComments);
            this.groupPrints_Delete.Location = new System.Drawing.Point(11, 13);
            this.groupPrints_Delete.Name = "groupPrints_Delete";
            this.groupPrints_Delete.Size = new System.Drawing.Size(563, 83);
            this.groupPrints_Delete.TabIndex = 23;
            this.groupPrints_Delete.Text = "Thông tin chung";
            // 
            // cboTran_Type
            // 
            this.cboTran_Type.BackColor = System.Drawing.Color.Transparent;
            this.cboTran_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTran_Type.HelpText = "";
            this.cboTran_Type.IsChanged = false;
            this.cboTran_Type.LabelLength = 90;
            this.cboTran_Type.LabelText = "Loại chứng từ:";
            this.cboTran_Type.Location = new System.Drawing.Point(5, 25);
            this.cboTran_Type.Name = "cboTran_Type";
            this.cboTran_Type.Size = new System.Drawing.Size(212, 20);
            this.cboTran_Type.TabIndex = 61;
            this.cboTran_Type.Text = "Loại chứng từ:";
            this.cboTran_Type.ComboChange += new System.EventHandler(this.cboTran_Type_ComboChange);
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelLength = 70;
            this.txtTran_Date.LabelText = "Ngày ctừ";
            this.txtTran_Date.Location = new System.Drawing.Point(222, 25);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(157, 20);
            this.txtTran_Date.TabIndex = 24;
            this.txtTran_Date.Text = "Ngày ctừ";
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelLength = 70;
            this.txtTran_No.LabelText = "Số ctừ";
            this.txtTran_No.Location = new System.Drawing.Point(384, 26);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(165, 20);
            this.txtTran_No.TabIndex = 28;
            this.txtTran_No.Text = "Số ctừ";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 90;
            this.txtComments.LabelText = "Lý do xóa bỏ";
            this.txtComments.Location = new System.Drawing.Point(5, 52);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(544, 20);
            this.txtComments.TabIndex = 27;
            this.txtComments.Text = "Lý do xóa bỏ";
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelLength = 90;
            this.txtPr_Detail_Id.LabelText = "Đối tượng";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(5, 75);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(544, 20);
            this.txtPr_Detail_Id.TabIndex = 30;
            this.txtPr_Detail_Id.Text = "Đối tượng";
            this.txtPr_Detail_Id.TextIDLength = 94;
            this.txtPr_Detail_Id.TextNameLength = 360;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupVAT
            // 
            this.groupVAT.Controls.Add(this.txtVat_Tran_No);
            this.groupVAT.Controls.Add(this.cmdGetVat);
            this.groupVAT.Controls.Add(this.txtVat_Tran_Date);
            this.groupVAT.Controls.Add(this.txtVat_Tran_Serie);
            this.groupVAT.Controls.Add(this.txtPrints_Id);
            this.groupVAT.Controls.Add(this.txtPr_Detail_Id);
            this.groupVAT.Controls.Add(this.txtAddress);
            this.groupVAT.Location = new System.Drawing.Point(11, 220);
            this.groupVAT.Name = "groupVAT";
            this.groupVAT.Size = new System.Drawing.Size(563, 133);
            this.groupVAT.TabIndex = 31;
            this.groupVAT.Text = "Hóa đơn xóa";
            // 
            // txtVat_Tran_No
            // 
            this.txtVat_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVat_Tran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_No.HelpText = "";
            this.txtVat_Tran_No.LabelLength = 90;
            this.txtVat_Tran_No.LabelText = "Số hóa đơn";
            this.txtVat_Tran_No.Location = new System.Drawing.Point(5, 26);
            this.txtVat_Tran_No.Name = "txtVat_Tran_No";
            this.txtVat_Tran_No.Size = new System.Drawing.Size(225, 20);
            this.txtVat_Tran_No.TabIndex = 32;
            this.txtVat_Tran_No.Text = "Số hóa đơn";
            // 
            // cmdGetVat
            // 
            this.cmdGetVat.HelpText = "";
            this.cmdGetVat.Location = new System.Drawing.Point(233, 26);
            this.cmdGetVat.Name = "cmdGetVat";
            this.cmdGetVat.Size = new System.Drawing.Size(24, 23);
            this.cmdGetVat.TabIndex = 33;
            this.cmdGetVat.Text = "...";
            this.cmdGetVat.Click += new System.EventHandler(this.cmdGetVat_Click);
            // 
            // txtVat_Tran_Date
            // 
            this.txtVat_Tran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_Date.HelpText = "";
            this.txtVat_Tran_Date.IsChanged = false;
            this.txtVat_Tran_Date.LabelLength = 90;
            this.txtVat_Tran_Date.LabelText = "Ngày hóa đơn";
            this.txtVat_Tran_Date.Location = new System.Drawing.Point(284, 26);
            this.txtVat_Tran_Date.Name = "txtVat_Tran_Date";
            this.txtVat_Tran_Date.Size = new System.Drawing.Size(197, 20);
            this.txtVat_Tran_Date.TabIndex = 29;
            this.txtVat_Tran_Date.Text = "Ngày hóa đơn";
            // 
            // txtVat_Tran_Serie
            // 
            this.txtVat_Tran_Serie.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tran_Serie.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVat_Tran_Serie.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVat_Tran_Serie.HelpText = "";
            this.txtVat_Tran_Serie.LabelLength = 90;
            this.txtVat_Tran_Serie.LabelText = "Ký hiệu hóa đơn";
            this.txtVat_Tran_Serie.Location = new System.Drawing.Point(5, 51);
            this.txtVat_Tran_Serie.Name = "txtVat_Tran_Serie";
            this.txtVat_Tran_Serie.Size = new System.Drawing.Size(225, 20);
            this.txtVat_Tran_Serie.TabIndex = 31;
            this.txtVat_Tran_Serie.Text = "Ký hiệu hóa đơn";
            // 
            // txtPrints_Id
            // 
            this.txtPrints_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPrints_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrints_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrints_Id.HelpText = "";
            this.txtPrints_Id.LabelLength = 90;
            this.txtPrints_Id.LabelText = "Mẫu hóa đơn";
            this.txtPrints_Id.Location = new System.Drawing.Point(284, 49);
            this.txtPrints_Id.Name = "txtPrints_Id";
            this.txtPrints_Id.Size = new System.Drawing.Size(225, 20);
            this.txtPrints_Id.TabIndex = 32;
            this.txtPrints_Id.Text = "Mẫu hóa đơn";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 90;
            this.txtAddress.LabelText = "Địa chỉ";
            this.txtAddress.Location = new System.Drawing.Point(5, 101);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(544, 20);
            this.txtAddress.TabIndex = 29;
            this.txtAddress.Text = "Địa chỉ";
            // 
            // cmdSentMail
            // 
            this.cmdSentMail.HelpText = "";
            this.cmdSentMail.Location = new System.Drawing.Point(439, 359);
            this.cmdSentMail.Name = "cmdSentMail";
            this.cmdSentMail.Size = new System.Drawing.Size(133, 23);
            this.cmdSentMail.TabIndex = 32;
            this.cmdSentMail.Text = "Gửi thông báo cho KH";
            this.cmdSentMail.Click += new System.EventHandler(this.cmdSentMail_Click);
            // 
            // cmDownload
            // 
            this.cmDownload.HelpText = "";
            this.cmDownload.Location = new System.Drawing.Point(328, 359);
            this.cmDownload.Name = "cmDownload";
            this.cmDownload.Size = new System.Drawing.Size(105, 23);
            this.cmDownload.TabIndex = 33;
            this.cmDownload.Text = "Tải file";
            this.cmDownload.Click += new System.EventHandler(this.cmDownload_Click);
            //
            // FrmPrints_Delete_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(584, 420);
            this.Name = "FrmPrints_Delete_EditDetail";
            this.Text = "FrmPrints_Delete_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupOther)).EndInit();
            this.groupOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPrints_Delete)).EndInit();
            this.groupPrints_Delete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupVAT)).EndInit();
            this.groupVAT.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each control's EditValue is bound to a column of DataObject.TableName in
        /// DataObject.DataSet, so every named column must exist in that table when this runs. Edits
        /// reach the current row through the form's BindingContext, which is why the lookup
        /// handlers call EndCurrentEdit before reading the data back.
        /// </summary>
        public override void BinControls()
        {
            this.txtTran_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TRAN_DATE");
            this.txtTran_No.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TRAN_NO");
            this.txtComments.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");

            this.txtTran_Date_Del.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TRAN_DATE_DEL");
            this.txtTran_No_Del.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TRAN_NO_DEL");
            this.txtComment_Del.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS_DEL");
            this.txtFile_Path.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FILE_PATH");

            this.txtVat_Tran_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VAT_TRAN_DATE");
            this.txtVat_Tran_No.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VAT_TRAN_NO");
            this.txtVat_Tran_Serie.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VAT_TRAN_SERIE");
            this.txtPrints_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_ID");
            // Only the ID part of the lookup is bound; the name part is filled by the control from
            // DM_PR_DETAIL.
            this.txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_ID");
            this.txtAddress.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ADDRESS");
            // TRAN_TYPE is bound here, but UpdateRecord and the combo change handler also copy the
            // combo value into Prints_Delete.Tran_Type.
            this.cboTran_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TRAN_TYPE");
        }

        /// <summary>
        /// Creates the data object and keeps a typed reference to it, so both fields point to the
        /// same instance.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new Prints_Delete(GARRERIAMain);
            mPrints_Delete = (Prints_Delete)this.DataObject;
        }

        /// <summary>
        /// The three number fields are set to change case and limited to the column lengths
        /// reported by GetFieldInfo. The object lookup reads DM_PR_DETAIL and shows its ID and name
        /// columns.
        /// </summary>
        public override void SetControls()
        {
            this.txtTran_No.SetCase(true);
            this.txtTran_No_Del.SetCase(true);
            this.txtVat_Tran_No.SetCase(true);
            this.txtTran_No.SetTextLength(this.DataObject.GetFieldInfo("TRAN_NO"));
            this.txtTran_No_Del.SetTextLength(this.DataObject.GetFieldInfo("TRAN_NO_DEL"));
            this.txtVat_Tran_No.SetTextLength(this.DataObject.GetFieldInfo("VAT_TRAN_NO"));
            this.txtComments.SetTextLength(this.DataObject.GetFieldInfo("COMMENTS"));
            this.txtPr_Detail_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", string.Empty, false);
            // The default DELETE value is assigned before the item list is loaded into the combo.
            cboTran_Type.SetValue(GARRERIA.ShareBusiness.Prints.PrintsDeleteType.DELETE);// default
            cboTran_Type.Set(GARRERIA.ShareBusiness.Prints.PrintsDeleteType.GetTranTypeList(GARRERIAMain));
            this.FocusControl = txtTran_Date;
            
        }

        /// <summary>
        /// Ghi chứng từ
        /// </summary>

        public override void UpdateRecord()
        {
            //xóa bỏ phải lưu
            ((Prints_Delete)this.DataObject).Tran_Type = cboTran_Type.ComboBox.EditValue.ToString();
            // The combo value is copied to Tran_Type first. EINV_TRAN_ID, set in cmdGetVat_Click
            // from the chosen row's TRAN_ID, is found by primary key in SYS_TRAN to read
            // TRAN_CLASS. If no row matches, Find returns null and the indexer throws before
            // anything is saved.
            string einvtranid = ((Prints_Delete)this.DataObject).DataSet.Tables["SYS_TRAN"].Rows.Find(DataObject.DataTable.Rows[0]["EINV_TRAN_ID"].ToString().ToString())["TRAN_CLASS"].ToString();
            ManagerBase manager;
            // A TRAN_CLASS of exactly "SALE" uses SaleManager; any other class falls to
            // Pos_SaleManager.
            if (einvtranid == "SALE")
            {
                manager = new SaleManager(this.GARRERIAMain, DataObject.DataTable.Rows[0]["EINV_TRAN_ID"].ToString().ToString());
            }
            else
            {
                manager = new Pos_SaleManager(this.GARRERIAMain, DataObject.DataTable.Rows[0]["EINV_TRAN_ID"].ToString().ToString());
            }
            // FR_KEY holds the PR_KEY of the invoice chosen in the release dialog. Its transaction
            // is loaded, STATUS on the first object is set to UNPOSTED, and it is saved through
            // its own UpdateData call before base.UpdateRecord saves this record.
            manager.LoadRecordWithPrkey(DataObject.DataTable.Rows[0]["FR_KEY"]);
            manager.ObjectList[0].SetValue("STATUS", "UNPOSTED");
            manager.UpdateData();
                
            base.UpdateRecord();
            // template_name and xml_type stay empty when no DM_PRINTS row matches PRINTS_ID.
            DataRow rowPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", DataObject.DataTable.Rows[0]["PRINTS_ID"].ToString());

            string reportname = string.Empty;
            string template_name = string.Empty;
            string xml_type = string.Empty;
            if (rowPrints != null)
            {
                template_name = rowPrints["TEMPLATE_PRINTS"].ToString();
                xml_type = rowPrints["XML_TYPE"].ToString();
            }

            // With IS_NEW_XML on, the report name comes from the invoice's FR_KEY. Only when that
            // is empty does it fall back to REPORT_NAME, and that read has no null check on
            // rowPrints. With it off, reportname stays empty if rowPrints is null.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
            {
                reportname = PrintsExport.GetReportName(GARRERIAMain, DataObject.DataTable.Rows[0]["FR_KEY"].ToString());
                if (reportname == string.Empty)
                {
                    reportname = rowPrints["REPORT_NAME"].ToString();
                }    
            }
            else if (rowPrints != null)
            {
                reportname = rowPrints["REPORT_NAME"].ToString();
            }    
            string filepdf = string.Empty;
            // Every type except CANCEL starts from the existing invoice file and produces a marked
            // copy; CANCEL skips to the else branch, which builds a new XML through the
            // transaction manager.
            if (DataObject.DataTable.Rows.Count > 0 && cboTran_Type.ComboBox.EditValue.ToString() != GARRERIA.ShareBusiness.Prints.PrintsDeleteType.CANCEL)
            {
                // Reads the converted file when one exists for FR_KEY, and the original otherwise,
                // both under the same report name.
                if (PrintsExport.CheckPdfFileConvert(GARRERIAMain, DataObject.DataTable.Rows[0]["FR_KEY"].ToString()))
                {
                    filepdf = PrintsExport.ReadFileConvert(GARRERIAMain, DataObject.DataTable.Rows[0]["FR_KEY"].ToString(), reportname);
                }
                else
                {
                    filepdf = PrintsExport.ReadFile(GARRERIAMain, DataObject.DataTable.Rows[0]["FR_KEY"].ToString(), reportname);
                }

                // The folder name is the temp folder string with a new Guid appended directly,
                // with no separator added here, so a fresh folder is made for each save.
                string forder = PrintsExport.getForderTemp();
                Guid g = Guid.NewGuid();
                string forderinvoice = forder + g;
                PrintsExport.CreateDirectory(forderinvoice);
                string filepath = string.Empty;
                // The file name joins the invoice number, template and series with '_', replacing
                // '/' so they cannot act as path separators, then adds today's date as yyyy-MM-dd.
                // For example, number 12, template A/1 and series B/2 give 12_A_1_B_2_ followed by
                // the date and .pdf.
                if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
                {
                    filepath = forderinvoice + "\\" + DataObject.DataTable.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + DataObject.DataTable.Rows[0]["PRINTS_ID"].ToString().Replace("/", "_") + "_" + DataObject.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".pdf";
                    // DELETE stamps the PDF with the MSG_DELETED_PRINTS text; every other
                    // non-CANCEL type gets MSG_LOSS_PRINTS.
                    if (cboTran_Type.ComboBox.EditValue.ToString() == GARRERIA.ShareBusiness.Prints.PrintsDeleteType.DELETE)
                    {
                        PrintsExport.ExportPdfTemp(GARRERIAMain, filepdf, filepath, GARRERIAMain.MsgManager.Localize("MSG_DELETED_PRINTS"));
                    }
                    else
                    {
                        PrintsExport.ExportPdfTemp(GARRERIAMain, filepdf, filepath, GARRERIAMain.MsgManager.Localize("MSG_LOSS_PRINTS"));
                    }
                        
                }
                else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                {
                    filepath = forderinvoice + "\\" + DataObject.DataTable.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + DataObject.DataTable.Rows[0]["PRINTS_ID"].ToString().Replace("/", "_") + "_" + DataObject.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                    PrintsExport.ExportXmlDelete(GARRERIAMain, DataObject.DataTable.Rows[0]["VAT_TRAN_NO"].ToString(), DataObject.DataTable.Rows[0]["PRINTS_ID"].ToString(), DataObject.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), filepdf, filepath, cboTran_Type.ComboBox.EditValue.ToString(),xml_type);
                }    
                // The verification code is looked up by template, series and number. VAT_TRAN_DATE
                // is cast straight to DateTime, so a DBNull value throws InvalidCastException.
                string verificationcode = PrintsExport.GetverificationCode(GARRERIAMain, DataObject.DataTable.Rows[0]["PRINTS_ID"].ToString(), DataObject.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), DataObject.DataTable.Rows[0]["VAT_TRAN_NO"].ToString());
                PrintsExport.UploadConvert(GARRERIAMain, filepath, DataObject.DataTable.Rows[0]["FR_KEY"].ToString(), verificationcode, reportname, DataObject.DataTable.Rows[0]["VAT_TRAN_NO"].ToString(), DataObject.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), DataObject.DataTable.Rows[0]["PRINTS_ID"].ToString(), (DateTime)DataObject.DataTable.Rows[0]["VAT_TRAN_DATE"], template_name);
            }
            else
            {
                // The CANCEL path always writes XML, building it from the transaction manager
                // loaded above with the final flag set to true, and uploads with an empty
                // verification code.
                string forder = PrintsExport.getForderTemp();
        
                Guid g = Guid.NewGuid();
                string forderinvoice = forder + g;
                PrintsExport.CreateDirectory(forderinvoice);
                string filepath = forderinvoice + "\\" + DataObject.DataTable.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "_") + "_" + DataObject.DataTable.Rows[0]["PRINTS_ID"].ToString().Replace("/", "_") + "_" + DataObject.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "_") + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
                PrintsExport.CreateXml(GARRERIAMain, manager, filepath, forderinvoice, DataObject.DataTable.Rows[0]["FR_KEY"].ToString(), DataObject.DataTable.Rows[0]["VAT_TRAN_NO"].ToString(), (DateTime)DataObject.DataTable.Rows[0]["VAT_TRAN_DATE"], reportname, rowPrints,true);
                PrintsExport.Upload(GARRERIAMain, filepath, DataObject.DataTable.Rows[0]["FR_KEY"].ToString(), string.Empty, reportname, DataObject.DataTable.Rows[0]["VAT_TRAN_NO"].ToString(), DataObject.DataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), DataObject.DataTable.Rows[0]["PRINTS_ID"].ToString(), (DateTime)DataObject.DataTable.Rows[0]["VAT_TRAN_DATE"], template_name);
            }
        }

        /// <summary>
        /// Sets up three flow layouts with the same margins, gaps and right alignment, one for each
        /// group box.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout groupPrints_DeleteLayout = new FlowLayout();
            groupPrints_DeleteLayout.ContainerControl = groupPrints_Delete;
            groupPrints_DeleteLayout.TopMargin = 30;
            groupPrints_DeleteLayout.HorzNearMargin = 10;
            groupPrints_DeleteLayout.BottomMargin = 10;
            groupPrints_DeleteLayout.VGap = 3;
            groupPrints_DeleteLayout.HGap = 5;
            groupPrints_DeleteLayout.AutoLayout = true;
            groupPrints_DeleteLayout.Alignment = FlowAlignment.Right;

            FlowLayout groupOtherLayout = new FlowLayout();
            groupOtherLayout.ContainerControl = groupOther;
            groupOtherLayout.TopMargin = 30;
            groupOtherLayout.HorzNearMargin = 10;
            groupOtherLayout.BottomMargin = 10;
            groupOtherLayout.VGap = 3;
            groupOtherLayout.HGap = 5;
            groupOtherLayout.AutoLayout = true;
            groupOtherLayout.Alignment = FlowAlignment.Right;

            FlowLayout groupVATLayout = new FlowLayout();
            groupVATLayout.ContainerControl = groupVAT;
            groupVATLayout.TopMargin = 30;
            groupVATLayout.HorzNearMargin = 10;
            groupVATLayout.BottomMargin = 10;
            groupVATLayout.VGap = 3;
            groupVATLayout.HGap = 5;
            groupVATLayout.AutoLayout = true;
            groupVATLayout.Alignment = FlowAlignment.Right;
        }

        /// <summary>
        /// Resolves the list form type for a dictionary table through Systems.GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit form type for a dictionary table through Systems.GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// ProcessMa resolves the typed code. When the value changed, EndCurrentEdit pushes it into
        /// the dataset before PrDetailChanged reads it back. Exceptions are passed to the exception
        /// manager, not rethrown.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();

                //neu thay doi thi update vao datset
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // ket thuc nhap lieu cua control
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();

                    // Both checks test the same name, so PrDetailChanged runs twice; it only
                    // reassigns the address, so the second run writes the same value.
                    if (((Control)sender as GARRERIANameIDCom).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        PrDetailChanged();
                    }
                    if (((Control)sender as GARRERIANameIDCom).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        PrDetailChanged();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as Control_Leave, but for a value chosen from the lookup list through
        /// ProcessLookup.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    //phát sinh sự kiện change
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();

                    if (((Control)sender as GARRERIANameIDCom).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        PrDetailChanged();
                    }

                    if (((Control)sender).Name == txtVat_Tran_No.Name)
                    {
                        VATTranNoChanged();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Overwrites the address only when the object row exists and its address is not blank, so
        /// an object without an address keeps the previous one.
        /// </summary>
        private void PrDetailChanged()
        {
            DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", txtPr_Detail_Id.txtID.Text);
            if (row != null && row["address"].ToString().Trim() != string.Empty)
            {
                this.txtAddress.Textbox.EditValue = row["address"];
            }
        }
        /// <summary>
        /// Looks up the typed invoice number by primary key in DM_VAT_TRAN_NO and copies the
        /// matching row into the form controls; when nothing matches, no control changes.
        /// </summary>
        private void VATTranNoChanged()
        {
            DataRow vatmangerno = this.DataObject.DataSet.Tables["DM_VAT_TRAN_NO"].Rows.Find(this.txtVat_Tran_No.Textbox.EditValue.ToString());
            if (vatmangerno != null)
            {
                this.txtVat_Tran_No.Textbox.EditValue = vatmangerno["BATCH_NO"];
                this.txtVat_Tran_Serie.Textbox.EditValue = vatmangerno["PRINTS_SERIE"];
                this.txtVat_Tran_Date.DateTime.EditValue = vatmangerno["VAT_TRAN_DATE"];
                this.txtPr_Detail_Id.txtID.EditValue = vatmangerno["PRINTS_ID"];
            }
        }

        /// <summary>
        /// Repeats the enabling rule of cboTran_Type_ComboChange so a freshly loaded CANCEL record
        /// opens with the agreement group disabled. UpdateInfoNoLoad refreshes the lookup display
        /// without reloading its list.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtPr_Detail_Id.UpdateInfoNoLoad();
            if (cboTran_Type.ComboBox.EditValue.ToString() == GARRERIA.ShareBusiness.Prints.PrintsDeleteType.CANCEL)//Thu hồi
            {
                this.groupOther.Enabled = false;
            }
            else
            {
                this.groupOther.Enabled = true;
            }    
        }

        /// <summary>
        /// Opens the release list on an empty DM_RELEASE_VAT table, passing the current transaction
        /// type. On OK, values from the chosen row go to both row 0 and the controls. The dialog is
        /// closed whatever the result.
        /// </summary>
        private void cmdGetVat_Click(object sender, EventArgs e)
        {
            DataTable dt = mPrints_Delete.LoadEmptyReleaseVAT();
            dt.TableName = "DM_RELEASE_VAT";
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            FrmDm_Release_Vat_List frmD = new FrmDm_Release_Vat_List(GARRERIAMain, ds, "DM_RELEASE_VAT", cboTran_Type.ComboBox.EditValue.ToString(), string.Empty, string.Empty, true);
            if (frmD.ShowDialog() == DialogResult.OK)
            {
                // The chained assignment writes the row column first, and the control receives the
                // same value because an assignment yields its right-hand side.
                txtTran_No.Textbox.EditValue = this.DataObject.DataTable.Rows[0]["TRAN_NO"] = frmD.RetRow["TRAN_NO"];
                txtTran_Date.DateTime.EditValue = this.DataObject.DataTable.Rows[0]["TRAN_DATE"] = frmD.RetRow["TRAN_DATE"];
                txtVat_Tran_No.Textbox.EditValue = this.DataObject.DataTable.Rows[0]["VAT_TRAN_NO"] = frmD.RetRow["VAT_TRAN_NO"];
                txtVat_Tran_Date.DateTime.EditValue = this.DataObject.DataTable.Rows[0]["VAT_TRAN_DATE"] = frmD.RetRow["VAT_TRAN_DATE"];
                txtVat_Tran_Serie.Textbox.EditValue = this.DataObject.DataTable.Rows[0]["VAT_TRAN_SERIE"] = frmD.RetRow["VAT_TRAN_SERIE"];
                txtPrints_Id.Textbox.EditValue = this.DataObject.DataTable.Rows[0]["PRINTS_ID"] = frmD.RetRow["PRINTS_ID"];
                txtPr_Detail_Id.txtID.EditValue = this.DataObject.DataTable.Rows[0]["PR_DETAIL_ID"] = frmD.RetRow["PR_DETAIL_ID"];
                DataObject.DataTable.Rows[0]["ORGANIZATION_ID"] = frmD.RetRow["ORGANIZATION_ID"];
                DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", txtPr_Detail_Id.txtID.Text);
                if (row != null && row["address"].ToString().Trim() != string.Empty)
                {
                    // The address is written only when the object row has a non-blank one,
                    // matching the rule in PrDetailChanged.
                    this.txtAddress.Textbox.EditValue = this.DataObject.DataTable.Rows[0]["address"] = row["address"];
                }
                // FR_KEY and EINV_TRAN_ID are not on any control and are set only here;
                // UpdateRecord needs both to find the source transaction.
                DataObject.DataTable.Rows[0]["FR_KEY"] = frmD.RetRow["PR_KEY"];
                DataObject.DataTable.Rows[0]["EINV_TRAN_ID"] = frmD.RetRow["TRAN_ID"];
            }

            frmD.Close();
        }

        /// <summary>
        /// Opens the issue form modally with this form as its source and closes it once the dialog
        /// returns.
        /// </summary>
        private void cmdSentMail_Click(object sender, EventArgs e)
        {
            if (this != null)
            {
                Form f = new Base.Forms.FrmInvoiceIssue(GARRERIAMain, this, true);//Phát hành hóa đơn
                f.ShowDialog();
                f.Close();
            }
        }

        /// <summary>
        /// Keeps Tran_Type in step with the combo. CANCEL disables the agreement group and any
        /// other value enables it.
        /// </summary>
        private void cboTran_Type_ComboChange(object sender, EventArgs e)
        {
            ((Prints_Delete)this.DataObject).Tran_Type = cboTran_Type.ComboBox.EditValue.ToString();
            if (cboTran_Type.ComboBox.EditValue.ToString() == GARRERIA.ShareBusiness.Prints.PrintsDeleteType.CANCEL)//Thu hồi
            {
                this.groupOther.Enabled = false;
            }
            else
            {
                this.groupOther.Enabled = true;
            }    
        }

        private void cmdSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog frmOpen = new OpenFileDialog();
            if (frmOpen.ShowDialog() == DialogResult.OK)
            {
                txtFile_Path.Textbox.EditValue = frmOpen.FileName;
            }
        }

        /// <summary>
        /// Opens the attachment form for this record keyed by PR_KEY and the PRINTS_DELETE table
        /// id, but only when row 0 is valid. PR_KEY is cast directly to Guid. Only
        /// GARRERIAException is handled here; any other exception propagates.
        /// </summary>
        private void cmDownload_Click(object sender, EventArgs e)
        {          
            try
            {
                string tableId = "PRINTS_DELETE";//table name
                if (this.DataObject.IsValidRow(0))
                {
                    Guid prKey = (Guid)DataObject.GetValue("PR_KEY");
                    bool flagEinvoice = false;
                    Form f = new Systems.FrmTranUpload(this.GARRERIAMain, prKey, tableId, flagEinvoice);//Form download
                    f.ShowDialog();
                    f.Close();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


    }
}
