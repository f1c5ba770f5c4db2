namespace GARRERIA.AccUI.Voucher
{
    partial class FrmVoucher
    {
        private void InitializeComponent()
        {
            this.groupVoucher = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupPr_Detail = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupCurrency = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtReference_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtOrganization_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAccount_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCurrency_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtExchange_Rate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtTotal_Amount_Orig = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtTotal_Amount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.groupHeader.SuspendLayout();
            this.groupVoucher.SuspendLayout();
            this.groupPr_Detail.SuspendLayout();
            this.groupCurrency.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupVoucher
            // 
            this.groupVoucher.Controls.Add(this.txtTran_No);
            this.groupVoucher.Controls.Add(this.txtTran_Date);
            this.groupVoucher.Controls.Add(this.txtReference_No);
            this.groupVoucher.Controls.Add(this.cboStatus);
            this.groupVoucher.Location = new System.Drawing.Point(4, 4);
            this.groupVoucher.Name = "groupVoucher";
            this.groupVoucher.ShowCaption = false;
            this.groupVoucher.Size = new System.Drawing.Size(180, 96);
            this.groupHeader.Controls.Add(this.groupVoucher);
            // 
            // groupPr_Detail
            // 
            this.groupPr_Detail.Controls.Add(this.txtOrganization_ID);
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Id);
            this.groupPr_Detail.Controls.Add(this.txtContact_Person);
            this.groupPr_Detail.Controls.Add(this.txtAddress);
            this.groupPr_Detail.Controls.Add(this.txtComments);
            this.groupPr_Detail.Location = new System.Drawing.Point(190, 4);
            this.groupPr_Detail.Name = "groupPr_Detail";
            this.groupPr_Detail.ShowCaption = false;
            this.groupPr_Detail.Size = new System.Drawing.Size(384, 118);
            this.groupHeader.Controls.Add(this.groupPr_Detail);
            // 
            // groupCurrency
            // 
            this.groupCurrency.Controls.Add(this.txtAccount_Id);
            this.groupCurrency.Controls.Add(this.txtCurrency_Id);
            this.groupCurrency.Controls.Add(this.txtExchange_Rate);
            this.groupCurrency.Location = new System.Drawing.Point(580, 4);
            this.groupCurrency.Name = "groupCurrency";
            this.groupCurrency.ShowCaption = false;
            this.groupCurrency.Size = new System.Drawing.Size(196, 75);
            this.groupHeader.Controls.Add(this.groupCurrency);
            this.groupBottom.Controls.Add(this.txtTotal_Amount_Orig);
            this.groupBottom.Controls.Add(this.txtTotal_Amount);
            // 
            // txtTran_No
            // 
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(9, 5);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(161, 20);
            this.txtTran_No.TabIndex = 0;
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.LabelText = "Ngày vào sổ:";
            this.txtTran_Date.Location = new System.Drawing.Point(9, 27);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(161, 20);
            this.txtTran_Date.TabIndex = 1;
            // 
            // txtReference_No
            // 
            this.txtReference_No.LabelText = "Số ctừ gốc:";
            this.txtReference_No.Location = new System.Drawing.Point(9, 49);
            this.txtReference_No.Name = "txtReference_No";
            this.txtReference_No.Size = new System.Drawing.Size(161, 20);
            this.txtReference_No.TabIndex = 2;
            // 
            // cboStatus
            // 
            this.cboStatus.LabelText = "Trạng thái:";
            this.cboStatus.Location = new System.Drawing.Point(9, 71);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(161, 20);
            this.cboStatus.TabIndex = 3;
            // 
            // txtOrganization_ID
            // 
            this.txtOrganization_ID.LabelText = "Đơn vị:";
            this.txtOrganization_ID.Location = new System.Drawing.Point(5, 5);
            this.txtOrganization_ID.Name = "txtOrganization_ID";
            this.txtOrganization_ID.Size = new System.Drawing.Size(369, 20);
            this.txtOrganization_ID.TabIndex = 4;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.LabelText = "";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(5, 27);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(369, 20);
            this.txtPr_Detail_Id.TabIndex = 5;
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.LabelText = "Người giao dịch:";
            this.txtContact_Person.Location = new System.Drawing.Point(5, 49);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(369, 20);
            this.txtContact_Person.TabIndex = 6;
            // 
            // txtAddress
            // 
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(5, 71);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(369, 20);
            this.txtAddress.TabIndex = 7;
            // 
            // txtComments
            // 
            this.txtComments.LabelText = "Ghi chú:";
            this.txtComments.Location = new System.Drawing.Point(5, 93);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(369, 20);
            this.txtComments.TabIndex = 8;
            // 
            // txtAccount_Id
            // 
            this.txtAccount_Id.LabelText = "Tài khoản:";
            this.txtAccount_Id.Location = new System.Drawing.Point(5, 5);
            this.txtAccount_Id.Name = "txtAccount_Id";
            this.txtAccount_Id.Size = new System.Drawing.Size(184, 20);
            this.txtAccount_Id.TabIndex = 9;
            // 
            // txtCurrency_Id
            // 
            this.txtCurrency_Id.LabelText = "Tiền tệ:";
            this.txtCurrency_Id.Location = new System.Drawing.Point(5, 27);
            this.txtCurrency_Id.Name = "txtCurrency_Id";
            this.txtCurrency_Id.Size = new System.Drawing.Size(184, 20);
            this.txtCurrency_Id.TabIndex = 10;
            // 
            // txtExchange_Rate
            // 
            this.txtExchange_Rate.LabelText = "Tỷ giá:";
            this.txtExchange_Rate.Location = new System.Drawing.Point(5, 49);
            this.txtExchange_Rate.Name = "txtExchange_Rate";
            this.txtExchange_Rate.Size = new System.Drawing.Size(184, 20);
            this.txtExchange_Rate.TabIndex = 11;
            // 
            // txtTotal_Amount_Orig
            // 
            this.txtTotal_Amount_Orig.LabelText = "Tổng ntệ:";
            this.txtTotal_Amount_Orig.Location = new System.Drawing.Point(5, 3);
            this.txtTotal_Amount_Orig.Name = "txtTotal_Amount_Orig";
            this.txtTotal_Amount_Orig.Size = new System.Drawing.Size(155, 20);
            this.txtTotal_Amount_Orig.TabIndex = 12;
            // 
            // txtTotal_Amount
            // 
            this.txtTotal_Amount.LabelText = "Tổng VNĐ";
            this.txtTotal_Amount.Location = new System.Drawing.Point(165, 3);
            this.txtTotal_Amount.Name = "txtTotal_Amount";
            this.txtTotal_Amount.Size = new System.Drawing.Size(155, 20);
            this.txtTotal_Amount.TabIndex = 13;
            this.txtCurrency_Id.Leave += new System.EventHandler(this.txtCurrency_Id_Leave);
            this.txtExchange_Rate.Leave += new System.EventHandler(this.txtExchange_Rate_Leave);
            // 
            // FrmVoucher
            // 
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Name = "FrmVoucher";
            this.groupVoucher.ResumeLayout(false);
            this.groupPr_Detail.ResumeLayout(false);
            this.groupCurrency.ResumeLayout(false);
            this.groupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupVoucher;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupPr_Detail;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupCurrency;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtTran_No;
        protected GARRERIA.Base.Controls.GARRERIADateCom txtTran_Date;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtReference_No;
        protected GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_ID;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtContact_Person;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtComments;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtAccount_Id;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtCurrency_Id;
        protected GARRERIA.Base.Controls.GARRERIANumericCom txtExchange_Rate;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotal_Amount_Orig;
        protected GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotal_Amount;
    }
}
