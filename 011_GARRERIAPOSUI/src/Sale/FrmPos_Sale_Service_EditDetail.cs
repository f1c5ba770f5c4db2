/*
 * A WinForms edit screen for one service request record, with a service-type check list, a
 * customer lookup, request and finish dates, request and result memos, a status combo and a Copy
 * button. The constructor loads or creates the record, then converts the stored comma-separated
 * service types into the colon form the check list edits; UpdateRecord converts them back before
 * saving. Choosing a customer through PrDetailChanged fills the unbound address, phone and
 * organization fields from the DM_PR_DETAIL row. ChangeStatus shows the Copy button only while the
 * status is pending, and the button copies a text summary of the request to the clipboard.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraBars;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.POSBusiness.Sale;

using GARRERIA.ShareBusiness.Common;

using GARRERIA.ShareUI.Common;

namespace GARRERIA.POSUI.Sale
{
    public class FrmPos_Sale_Service_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNote;
        private GARRERIA.Base.Controls.GARRERIACheckListCom txtType_Service;
        private GARRERIA.Base.Controls.GARRERIADateCom txtSuccess_Date;
        private GARRERIA.Base.Controls.GARRERIADateCom txtReceived_Date;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtResults;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtComments;
        /// <summary>
        /// Customer lookup bound to PR_DETAIL_ID; its first six characters also supply the
        /// organization ID shown in txtOrganization_Id.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtStatus_Service;
        /// <summary>
        /// Address and phone are never bound to the DataSet; only PrDetailChanged fills them from
        /// the customer row, so they are not saved with the record.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIAButton btnCopy;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_Id;		

        #region init & load data
        public FrmPos_Sale_Service_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The flag, parent and ID are assigned before InitializeComponent and the layout and
        /// binding calls, so LoadLayout can already read FlagNew when it chooses the SaveNew
        /// visibility.
        /// </summary>
        public FrmPos_Sale_Service_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            :base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();

            this.LoadLayout();
            LayoutItems();

            BinControls();

            SetControls();

            if(FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);

                // Converts the stored comma form into the colon-delimited form the check list
                // works with, and skips empty pieces. For example, "S1,,S2" becomes ":S1:S2:", and
                // an empty value stays empty.
                string lTypeService = string.Empty;
                string[] lsTypeService = DataObject.GetValue("TYPE_SERVICE").ToString().Split(',');
                for(int i = 0; i < lsTypeService.Length ; i++)
                {
                    if (lsTypeService[i] != string.Empty)
                    {
                        if (lTypeService == string.Empty)
                        {
                            lTypeService = ":" + lsTypeService[i] + ":";
                        }
                        else
                        {
                            lTypeService = lTypeService + lsTypeService[i] + ":";
                        }
                    }
                }
                DataObject.SetValue("TYPE_SERVICE", lTypeService);

                //kiểm xoát nếu đã có PR_DETAIL_ID
                if (DataObject.GetValue(0, "PR_DETAIL_ID") != null && DataObject.GetValue(0, "PR_DETAIL_ID").ToString().Length > 6)
                {
                    PrDetailChanged();
                }

                //kiểm xoát nếu đã có trạng thái dịch vụ
                if (DataObject.GetValue(0, "STATUS_SERVICE") != null && DataObject.GetValue(0, "STATUS_SERVICE").ToString() != string.Empty)
                {
                    // Sets the Copy button's visibility from the saved status; a status change
                    // made later by the user goes through txtStatus_Service_ComboChange.
                    ChangeStatus(DataObject.GetValue(0, "STATUS_SERVICE").ToString());
                }
            }
        }

        /// <summary>
        /// Binds each editable control to its column in DataObject's table. Address, phone and
        /// organization are left unbound on purpose, because PrDetailChanged fills them.
        /// </summary>
        public override void BinControls()
        {
            //Load du lieu cho du lieu nguon
            this.txtType_Service.PopupEdit.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".TYPE_SERVICE");

            this.txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".PR_DETAIL_ID");

            this.txtComments.Memo.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".COMMENTS");
            this.txtReceived_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".RECEIVED_DATE");
            this.txtSuccess_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".SUCCESS_DATE");
            this.txtResults.Memo.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".RESULTS");
            this.txtStatus_Service.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".STATUS_SERVICE");

            this.txtNote.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".NOTE");

            this.chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".ACTIVE");
        }

        public override void LoadData()
        {
            DataObject = new Pos_Sale_Service(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            // Service types come from POS_SALE_SERVICE_TYPE, with SERVICE_TYPE_ID as the stored
            // value and SERVICE_TYPE_NAME as the displayed text.
            this.txtType_Service.Set(GARRERIAMain, DataObject.DataSet, "POS_SALE_SERVICE_TYPE", "SERVICE_TYPE_ID", "SERVICE_TYPE_NAME");

            this.txtPr_Detail_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", string.Empty, true);

            this.txtOrganization_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_ORGANIZATION", true);

            this.txtStatus_Service.Set(Pos_Sale_Service_Status.GetPos_Sale_Service_StatusList(GARRERIAMain, false));

            FocusControl = txtType_Service;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Save-and-new is offered only while creating a record. The organization field stays
            // disabled because its value always comes from the customer ID.
            if (FlagNew)
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            txtOrganization_Id.Enabled = false;
        }
        #endregion

        #region UpdateRecord

        public override void UpdateRecord()
        {
            // Before saving, turns the colon form back into the stored comma form. For example,
            // ":S1:S2:" becomes "S1,S2".
            string lTypeService = this.txtType_Service.PopupEdit.EditValue.ToString();
            try
            {
                if(lTypeService != string.Empty)
                {
                    string lReturn = string.Empty;
                    string[] lsTypeService = lTypeService.Split(':');
                    for (int i = 0; i < lsTypeService.Length; i++)
                    {
                        if (lsTypeService[i] != string.Empty)
                        {
                            if (lReturn == string.Empty)
                            {
                                lReturn = lsTypeService[i];
                            }
                            else
                            {
                                lReturn = lReturn + ',' + lsTypeService[i];
                            }
                        }
                    }
                    this.txtType_Service.PopupEdit.EditValue = lReturn;
                }
                // If the save fails with a GARRERIAException, the colon form is put back so the
                // check list still shows the user's selection, and the exception is rethrown.
                // Other exception types propagate without this restore.
                base.UpdateRecord();
            }
            catch (GARRERIAException)
            {
                this.txtType_Service.PopupEdit.EditValue = lTypeService;
                throw;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // Refreshes the customer and organization name fields after the base update; the
            // customer field uses the no-load variant.
            this.txtPr_Detail_Id.UpdateInfoNoLoad();
            this.txtOrganization_Id.UpdateInfo();
        }

        #endregion

        /// <summary>
        /// Runs when the user leaves the customer field. It resolves the typed code, and only on a
        /// change does it commit the pending edit to the DataSet row before PrDetailChanged reads
        /// it. Any exception goes to the exception manager instead of escaping the event.
        /// </summary>
        private void Control_Leave(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    PrDetailChanged();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Does the same work as Control_Leave, but resolves the customer through the lookup dialog
        /// instead of the typed code.
        /// </summary>
        private void Control_Lookup(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    PrDetailChanged();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Load thông tin của khách hàng
        /// </summary>
        public void PrDetailChanged()
        {
            // Prefers the ID in the control. It falls back to row 0 only when the table holds
            // exactly one row, which is the case when the constructor calls this method for a
            // loaded record.
            string lPrDetailId = string.Empty;
            if(this.txtPr_Detail_Id.txtID.EditValue.ToString() != string.Empty)
            {
                lPrDetailId = this.txtPr_Detail_Id.txtID.EditValue.ToString();
            }
            else if (this.DataObject.DataTable.Rows.Count == 1)
            {
                if (this.DataObject.GetValue(0, "PR_DETAIL_ID") != null && this.DataObject.GetValue(0, "PR_DETAIL_ID").ToString().Length > 6)
                {
                    lPrDetailId = this.DataObject.GetValue(0, "PR_DETAIL_ID").ToString();
                }
            }

            if (lPrDetailId != string.Empty && lPrDetailId.Length > 6)
            {
                // Reads the customer row by ID. If no row is found, address and phone keep their
                // old values, but the organization is still set from the ID.
                DataRow lPrDetail = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", lPrDetailId);

                if (lPrDetail != null)
                {
                    this.txtAddress.Textbox.EditValue = lPrDetail["ADDRESS"];
                    string lPhone = string.Empty;
                    // Mobile phone comes first and the landline is appended after it. For example,
                    // mobile "0901" and phone "028" give "0901, 028", and only one of them gives
                    // that one alone.
                    if (lPrDetail["MOBILE_PHONE"].ToString() != string.Empty)
                        lPhone = lPrDetail["MOBILE_PHONE"].ToString();
                    if (lPrDetail["PHONE"].ToString() != string.Empty)
                    {
                        if (lPhone == string.Empty)
                            lPhone = lPrDetail["PHONE"].ToString();
                        else
                            lPhone = lPhone + ", " + lPrDetail["PHONE"].ToString();
                    }
                    this.txtPhone.Textbox.EditValue = lPhone;
                }
                //Load thong tin khong
                this.txtOrganization_Id.txtID.EditValue = lPrDetailId.Substring(0,6);
                this.txtOrganization_Id.UpdateInfo();

                EndScreenEdit();
            }
        }
        
        /// <summary>
        /// Resolves the list form type for a lookup table by delegating to GetTypeDic;
        /// GetFrmDicEditDetail does the same for the edit form.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        
        //Copy thông tin của phiếu dịch vụ ra bộ nhớ clipboard
        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            // Checks service type, customer and request content in that order. The first empty
            // field shows an error, takes focus and stops the copy.
            if(this.txtType_Service.PopupEdit.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Bạn chưa chọn loại dịch vụ");
                this.txtType_Service.Focus();
                return;
            }

            if(Convert.ToString(this.txtPr_Detail_Id.txtID.EditValue) == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Không có khách hàng");
                this.txtPr_Detail_Id.txtID.Focus();
                return;
            }

            if(this.txtComments.Memo.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Không có nội dung yêu cầu");
                this.txtComments.Focus();
                return;
            }

            // Builds one line each for creator, customer, address, phone, service type text and
            // request, and adds a note line only when a note exists.
            string lstemp = string.Empty;
            lstemp = lstemp + "Người lập lệnh: " + this.GARRERIAMain.UserInfo.UserID + " - " + this.GARRERIAMain.UserInfo.UserName + Environment.NewLine;
            lstemp = lstemp + "Khách hàng: " + this.txtPr_Detail_Id.txtID.EditValue.ToString() + " - " + this.txtPr_Detail_Id.txtName.Text.ToString() + Environment.NewLine;
            lstemp = lstemp + "Địa chỉ: " + this.txtAddress.Textbox.EditValue.ToString() + Environment.NewLine;
            lstemp = lstemp + "Số điện thoại: " + this.txtPhone.Textbox.EditValue.ToString() + Environment.NewLine;
            lstemp = lstemp + "Loại dịch vụ: " + this.txtType_Service.PopupEdit.Text.ToString() + Environment.NewLine;
            lstemp = lstemp + "Nội dung yêu cầu: " + this.txtComments.Memo.EditValue.ToString() + Environment.NewLine;
            if(this.txtNote.Textbox.EditValue.ToString() != string.Empty)
            {
                lstemp = lstemp + "Ghi chú: " + this.txtNote.Textbox.EditValue.ToString() + Environment.NewLine;
            }

            Clipboard.SetText(lstemp);
        }

        private void txtStatus_Service_ComboChange(object sender, EventArgs e)
        {
            // Passes the combo's new value to ChangeStatus each time the user changes the status.
            ChangeStatus(this.txtStatus_Service.ComboBox.EditValue.ToString());
        }

        /// <summary>
        /// Makes the Copy button visible only for PENDING. APPROVED, CANCEL and any other value,
        /// including an empty one, hide it.
        /// </summary>
        public void ChangeStatus(string status_id)
        {
            if(status_id == Pos_Sale_Service_Status.APPROVED)
            {
                this.btnCopy.Visible = false;
            }
            else if(status_id == Pos_Sale_Service_Status.PENDING)
            {
                this.btnCopy.Visible = true;
            }
            else if(status_id == Pos_Sale_Service_Status.CANCEL)
            {
                this.btnCopy.Visible = false;
            }
            else
            {
                this.btnCopy.Visible = false;
            }
        }

        #region Component Designer generated code

		/// <summary>
		/// Disposes the designer component container when it exists, then lets the base form
		/// release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
				    components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-generated layout. It also wires the customer field's Lookup and Leave events,
		/// the status ComboChange event and the Copy button's Click event to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPos_Sale_Service_EditDetail));
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtReceived_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtSuccess_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtResults = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtStatus_Service = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtType_Service = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.txtNote = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(922, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtOrganization_Id);
            this.palMain.Controls.Add(this.txtAddress);
            this.palMain.Controls.Add(this.txtPhone);
            this.palMain.Controls.Add(this.btnCopy);
            this.palMain.Controls.Add(this.txtNote);
            this.palMain.Controls.Add(this.txtType_Service);
            this.palMain.Controls.Add(this.txtSuccess_Date);
            this.palMain.Controls.Add(this.txtReceived_Date);
            this.palMain.Controls.Add(this.txtResults);
            this.palMain.Controls.Add(this.txtComments);
            this.palMain.Controls.Add(this.txtPr_Detail_Id);
            this.palMain.Controls.Add(this.txtStatus_Service);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(922, 368);
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 36;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(854, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(56, 20);
            this.chkActive.TabIndex = 19;
            this.chkActive.Text = "Active";
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelText = "Khách hàng ";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(12, 32);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(365, 20);
            this.txtPr_Detail_Id.TabIndex = 22;
            this.txtPr_Detail_Id.Text = "Khách hàng ";
            this.txtPr_Detail_Id.TextIDLength = 85;
            this.txtPr_Detail_Id.TextNameLength = 200;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new EventHandler(this.Control_Leave);
            // 
            // txtComments
            // 
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 898;
            this.txtComments.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtComments.LabelText = "Nội dung yêu cầu ";
            this.txtComments.Location = new System.Drawing.Point(12, 84);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(898, 100);
            this.txtComments.TabIndex = 23;
            this.txtComments.Text = "Nội dung yêu cầu ";
            // 
            // txtReceived_Date
            // 
            this.txtReceived_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtReceived_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtReceived_Date.HelpText = "";
            this.txtReceived_Date.IsChanged = false;
            this.txtReceived_Date.LabelText = "Ngày yêu cầu";
            this.txtReceived_Date.Location = new System.Drawing.Point(466, 58);
            this.txtReceived_Date.Name = "txtReceived_Date";
            this.txtReceived_Date.Size = new System.Drawing.Size(207, 20);
            this.txtReceived_Date.TabIndex = 24;
            this.txtReceived_Date.Text = "Ngày yêu cầu";
            // 
            // txtSuccess_Date
            // 
            this.txtSuccess_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtSuccess_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSuccess_Date.HelpText = "";
            this.txtSuccess_Date.IsChanged = false;
            this.txtSuccess_Date.LabelLength = 100;
            this.txtSuccess_Date.LabelText = "Ngày xử lý xong";
            this.txtSuccess_Date.Location = new System.Drawing.Point(679, 58);
            this.txtSuccess_Date.Name = "txtSuccess_Date";
            this.txtSuccess_Date.Size = new System.Drawing.Size(231, 20);
            this.txtSuccess_Date.TabIndex = 24;
            this.txtSuccess_Date.Text = "Ngày xử lý xong";
            // 
            // txtResults
            // 
            this.txtResults.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtResults.HelpText = "";
            this.txtResults.LabelLength = 898;
            this.txtResults.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtResults.LabelText = "Kết quả xử lý";
            this.txtResults.Location = new System.Drawing.Point(12, 190);
            this.txtResults.Name = "txtResults";
            this.txtResults.Size = new System.Drawing.Size(898, 100);
            this.txtResults.TabIndex = 23;
            this.txtResults.Text = "Kết quả xử lý";
            // 
            // txtStatus_Service
            // 
            this.txtStatus_Service.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus_Service.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStatus_Service.HelpText = "";
            this.txtStatus_Service.IsChanged = false;
            this.txtStatus_Service.LabelText = "Trạng thái";
            this.txtStatus_Service.Location = new System.Drawing.Point(12, 322);
            this.txtStatus_Service.Name = "txtStatus_Service";
            this.txtStatus_Service.Size = new System.Drawing.Size(365, 20);
            this.txtStatus_Service.TabIndex = 21;
            this.txtStatus_Service.Text = "Trạng thái";
            this.txtStatus_Service.ComboChange += new System.EventHandler(this.txtStatus_Service_ComboChange);
            // 
            // txtType_Service
            // 
            this.txtType_Service.LabelText = "Loại dịch vụ";
            this.txtType_Service.Location = new System.Drawing.Point(12, 6);
            this.txtType_Service.Name = "txtType_Service";
            this.txtType_Service.Size = new System.Drawing.Size(836, 20);
            this.txtType_Service.TabIndex = 25;
            this.txtType_Service.Text = "Loại dịch vụ";
            // 
            // txtNote
            // 
            this.txtNote.BackColor = System.Drawing.Color.Transparent;
            this.txtNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNote.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNote.HelpText = "";
            this.txtNote.LabelText = "Ghi chú";
            this.txtNote.Location = new System.Drawing.Point(12, 296);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(898, 20);
            this.txtNote.TabIndex = 26;
            this.txtNote.Text = "Ghi chú";
            // 
            // btnCopy
            // 
            this.btnCopy.HelpText = "";
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(383, 322);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(147, 36);
            this.btnCopy.TabIndex = 27;
            this.btnCopy.Text = "Copy thông tin";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelText = "Số điện thoại";
            this.txtPhone.Location = new System.Drawing.Point(383, 32);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(207, 20);
            this.txtPhone.TabIndex = 28;
            this.txtPhone.Text = "Số điện thoại";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelText = "Địa chỉ";
            this.txtAddress.Location = new System.Drawing.Point(596, 32);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(314, 20);
            this.txtAddress.TabIndex = 28;
            this.txtAddress.Text = "Địa chỉ";
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.Condition = "";
            this.txtOrganization_Id.DisplayName = "";
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.IsChanged = false;
            this.txtOrganization_Id.LabelText = "Đơn vị:";
            this.txtOrganization_Id.Location = new System.Drawing.Point(12, 58);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(448, 20);
            this.txtOrganization_Id.TabIndex = 29;
            this.txtOrganization_Id.Text = "Đơn vị:";
            this.txtOrganization_Id.TextIDLength = 83;
            this.txtOrganization_Id.TextNameLength = 285;
            // 
            // FrmPos_Sale_Service_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 394);
            this.Name = "FrmPos_Sale_Service_EditDetail";
            this.Text = "Lệnh dịch vụ";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    }
}
