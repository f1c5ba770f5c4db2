namespace GARRERIA.HotelUI.Hotel
{
    partial class FrmHotel_Deposit_EditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
           
            this.DateDepositDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboDepositType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPaymentMethod = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboCurrencyId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.numExchangeRate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.NumAmountOrig = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.NumAmount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.MemoComments = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cboPr_Key_Link = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboRoom_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(386, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.cboRoom_Id);
            this.palMain.Controls.Add(this.cboPr_Key_Link);
            this.palMain.Controls.Add(this.DateDepositDate);
            this.palMain.Controls.Add(this.cboDepositType);
            this.palMain.Controls.Add(this.cboPaymentMethod);
            this.palMain.Controls.Add(this.cboCurrencyId);
            this.palMain.Controls.Add(this.numExchangeRate);
            this.palMain.Controls.Add(this.NumAmountOrig);
            this.palMain.Controls.Add(this.NumAmount);
            this.palMain.Controls.Add(this.MemoComments);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(386, 167);
            
            // 
            // DateDepositDate
            // 
            this.DateDepositDate.HelpText = "";
            this.DateDepositDate.IsChanged = false;
            this.DateDepositDate.LabelLength = 90;
            this.DateDepositDate.LabelText = "Deposit Date :";
            this.DateDepositDate.Location = new System.Drawing.Point(12, 32);
            this.DateDepositDate.Name = "DateDepositDate";
            this.DateDepositDate.Size = new System.Drawing.Size(187, 20);
            this.DateDepositDate.TabIndex = 1;
            this.DateDepositDate.Text = "Deposit Date :";
            // 
            // cboDepositType
            // 
            this.cboDepositType.BackColor = System.Drawing.Color.Transparent;
            this.cboDepositType.HelpText = "";
            this.cboDepositType.LabelLength = 90;
            this.cboDepositType.LabelText = "Deposit Type :";
            this.cboDepositType.Location = new System.Drawing.Point(12, 58);
            this.cboDepositType.Name = "cboDepositType";
            this.cboDepositType.Size = new System.Drawing.Size(187, 20);
            this.cboDepositType.TabIndex = 2;
            this.cboDepositType.Text = "Deposit Type :";
            // 
            // cboPaymentMethod
            // 
            this.cboPaymentMethod.HelpText = "";
            this.cboPaymentMethod.LabelLength = 90;
            this.cboPaymentMethod.LabelText = "Payment Method :";
            this.cboPaymentMethod.Location = new System.Drawing.Point(12, 84);
            this.cboPaymentMethod.Name = "cboPaymentMethod";
            this.cboPaymentMethod.Size = new System.Drawing.Size(187, 20);
            this.cboPaymentMethod.TabIndex = 3;
            this.cboPaymentMethod.Text = "Payment Method :";
            // 
            // cboCurrencyId
            // 
            this.cboCurrencyId.HelpText = "";
            this.cboCurrencyId.LabelText = "Currency :";
            this.cboCurrencyId.Location = new System.Drawing.Point(216, 6);
            this.cboCurrencyId.Name = "cboCurrencyId";
            this.cboCurrencyId.Size = new System.Drawing.Size(160, 20);
            this.cboCurrencyId.TabIndex = 4;
            this.cboCurrencyId.Text = "Currency :";
            this.cboCurrencyId.ComboChange += new System.EventHandler(this.cboCurrencyId_ComboChange);
            // 
            // numExchangeRate
            // 
            this.numExchangeRate.HelpText = "";
            this.numExchangeRate.IsChanged = false;
            this.numExchangeRate.LabelText = "Exchange Rate :";
            this.numExchangeRate.Location = new System.Drawing.Point(216, 32);
            this.numExchangeRate.Name = "numExchangeRate";
            this.numExchangeRate.Size = new System.Drawing.Size(160, 20);
            this.numExchangeRate.TabIndex = 5;
            this.numExchangeRate.Text = "Exchange Rate :";
            this.numExchangeRate.NumericTextBox.EditValueChanged += new System.EventHandler(this.numExchangeRate_EditValueChanged);
            // 
            // NumAmountOrig
            // 
            this.NumAmountOrig.HelpText = "";
            this.NumAmountOrig.IsChanged = false;
            this.NumAmountOrig.LabelText = "AmountOrig";
            this.NumAmountOrig.Location = new System.Drawing.Point(216, 58);
            this.NumAmountOrig.Name = "NumAmountOrig";
            this.NumAmountOrig.Size = new System.Drawing.Size(160, 20);
            this.NumAmountOrig.TabIndex = 6;
            this.NumAmountOrig.Text = "AmountOrig";
            this.NumAmountOrig.NumericTextBox.EditValueChanged += new System.EventHandler(this.NumAmountOrig_EditValueChanged);
            // 
            // NumAmount
            // 
            this.NumAmount.HelpText = "";
            this.NumAmount.IsChanged = false;
            this.NumAmount.LabelText = "Amount :";
            this.NumAmount.Location = new System.Drawing.Point(216, 84);
            this.NumAmount.Name = "NumAmount";
            this.NumAmount.Size = new System.Drawing.Size(160, 20);
            this.NumAmount.TabIndex = 6;
            this.NumAmount.Text = "Amount :";
            // 
            // MemoComments
            // 
            this.MemoComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MemoComments.HelpText = "";
            this.MemoComments.LabelLength = 90;
            this.MemoComments.LabelText = "Comments :";
            this.MemoComments.Location = new System.Drawing.Point(12, 110);
            this.MemoComments.Name = "MemoComments";
            this.MemoComments.Size = new System.Drawing.Size(364, 52);
            this.MemoComments.TabIndex = 7;
            // 
            // cboPr_Key_Link
            // 
            this.cboPr_Key_Link.HelpText = "";
            this.cboPr_Key_Link.LabelLength = 90;
            this.cboPr_Key_Link.LabelText = "Pr key Link :";
            this.cboPr_Key_Link.Location = new System.Drawing.Point(12, 6);
            this.cboPr_Key_Link.Name = "cboPr_Key_Link";
            this.cboPr_Key_Link.Size = new System.Drawing.Size(187, 20);
            this.cboPr_Key_Link.TabIndex = 8;
            this.cboPr_Key_Link.Text = "Pr key Link :";
            this.cboPr_Key_Link.ComboChange += new System.EventHandler(this.cboPr_Key_Link_ComboChange);
            // 
            // cboRoom_Id
            // 
            this.cboRoom_Id.HelpText = "";
            this.cboRoom_Id.LabelLength = 90;
            this.cboRoom_Id.LabelText = "Room name:";
            this.cboRoom_Id.Location = new System.Drawing.Point(12, 6);
            this.cboRoom_Id.Name = "cboRoom_Id";
            this.cboRoom_Id.Size = new System.Drawing.Size(187, 20);
            this.cboRoom_Id.TabIndex = 9;
            this.cboRoom_Id.Text = "Room name:";
            // 
            // FrmHotel_Deposit_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 193);
           
            this.Name = "FrmHotel_Deposit_EditDetail";
            this.Text = "FrmHotel_Deposit_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
