#pragma warning disable IDE0019,CA1806,IDE1006
#pragma warning disable
namespace GARRERIA.HRMUI.JobOfferManagement
{
    partial class FrmJob_Production_Detail_EditDetail
    {
        #region Code do Developer tạo, các busines ko được xóa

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJob_Production_Detail_EditDetail));
            this.resourceReason = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.garreriaGroupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaGroupBox2 = new System.Windows.Forms.GroupBox();
            this.resourceWeight = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.resourceInventory = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.resourceQuantityLoss = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.resourcePrice = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.resourceCost = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaButtonCheckin = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButtonAccept = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pictureQR = new System.Windows.Forms.PictureBox();
            this.txtEmployee_Po = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaButtonCheckout = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pictureSign = new GARRERIA.Base.Controls.GARRERIAPictureEdit();
            this.resourceQuantity = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtEffective_date = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCheckout = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCheckin = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtShift_id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployee_id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.resourceCategories = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.resourceResource = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox3)).BeginInit();
            this.garreriaGroupBox3.SuspendLayout();
            this.garreriaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureQR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSign.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(10);
            this.toolbar.Size = new System.Drawing.Size(1152, 39);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.garreriaGroupBox3);
            this.palMain.Controls.Add(this.resourceCategories);
            this.palMain.Controls.Add(this.resourceResource);
            this.palMain.Controls.Add(this.resourceReason);
            this.palMain.Location = new System.Drawing.Point(9, 53);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1139, 316);
            // 
            // resourceReason
            // 
            this.resourceReason.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.resourceReason.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.resourceReason.HelpText = "";
            this.resourceReason.IsEnterBreakLine = false;
            this.resourceReason.LabelLength = 125;
            this.resourceReason.LabelText = "Lý do :";
            this.resourceReason.Location = new System.Drawing.Point(569, 26);
            this.resourceReason.Name = "resourceReason";
            this.resourceReason.Size = new System.Drawing.Size(549, 85);
            this.resourceReason.TabIndex = 1;
            this.resourceReason.Text = "Lý do :";
            // 
            // garreriaGroupBox3
            // 
            this.garreriaGroupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.garreriaGroupBox3.Controls.Add(this.pictureSign);
            this.garreriaGroupBox3.Controls.Add(this.garreriaGroupBox2);
            this.garreriaGroupBox3.Controls.Add(this.garreriaButtonCheckin);
            this.garreriaGroupBox3.Controls.Add(this.garreriaButtonAccept);
            this.garreriaGroupBox3.Controls.Add(this.pictureQR);
            this.garreriaGroupBox3.Controls.Add(this.txtEmployee_Po);
            this.garreriaGroupBox3.Controls.Add(this.garreriaButtonCheckout);
            this.garreriaGroupBox3.Controls.Add(this.resourceQuantity);
            this.garreriaGroupBox3.Controls.Add(this.txtEffective_date);
            this.garreriaGroupBox3.Controls.Add(this.txtCheckout);
            this.garreriaGroupBox3.Controls.Add(this.txtCheckin);
            this.garreriaGroupBox3.Controls.Add(this.txtShift_id);
            this.garreriaGroupBox3.Controls.Add(this.txtEmployee_id);
            this.garreriaGroupBox3.Location = new System.Drawing.Point(6, 9);
            this.garreriaGroupBox3.Name = "garreriaGroupBox3";
            this.garreriaGroupBox3.Size = new System.Drawing.Size(1257, 328);
            this.garreriaGroupBox3.TabIndex = 0;
            this.garreriaGroupBox3.Text = "Nhân viên";
            // 
            // garreriaGroupBox2
            // 
            this.garreriaGroupBox2.Controls.Add(this.resourceWeight);
            this.garreriaGroupBox2.Controls.Add(this.resourceInventory);
            this.garreriaGroupBox2.Controls.Add(this.resourceQuantityLoss);
            this.garreriaGroupBox2.Controls.Add(this.resourcePrice);
            this.garreriaGroupBox2.Controls.Add(this.resourceCost);
            this.garreriaGroupBox2.Location = new System.Drawing.Point(247, 80);
            this.garreriaGroupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaGroupBox2.Name = "garreriaGroupBox2";
            this.garreriaGroupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.garreriaGroupBox2.Size = new System.Drawing.Size(687, 148);
            this.garreriaGroupBox2.TabIndex = 1;
            this.garreriaGroupBox2.TabStop = false;
            this.garreriaGroupBox2.Text = "Chi tiết chấm công";
            // 
            // resourceWeight
            // 
            this.resourceWeight.BackColor = System.Drawing.Color.Transparent;
            this.resourceWeight.HelpText = "";
            this.resourceWeight.IsChanged = false;
            this.resourceWeight.LabelLength = 101;
            this.resourceWeight.LabelText = "KL Thực:";
            this.resourceWeight.Location = new System.Drawing.Point(7, 49);
            this.resourceWeight.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54210,
            0});
            this.resourceWeight.Min = new decimal(new int[] {
            -727379968,
            232,
            0,
            -2147483648});
            this.resourceWeight.Name = "resourceWeight";
            this.resourceWeight.Size = new System.Drawing.Size(344, 29);
            this.resourceWeight.TabIndex = 8;
            this.resourceWeight.Text = "KL Thực:";
            // 
            // resourceInventory
            // 
            this.resourceInventory.BackColor = System.Drawing.Color.Transparent;
            this.resourceInventory.HelpText = "";
            this.resourceInventory.IsChanged = false;
            this.resourceInventory.LabelLength = 101;
            this.resourceInventory.LabelText = "KL Kho";
            this.resourceInventory.Location = new System.Drawing.Point(7, 20);
            this.resourceInventory.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54210,
            0});
            this.resourceInventory.Min = new decimal(new int[] {
            -727379968,
            232,
            0,
            -2147483648});
            this.resourceInventory.Name = "resourceInventory";
            this.resourceInventory.Size = new System.Drawing.Size(344, 29);
            this.resourceInventory.TabIndex = 7;
            this.resourceInventory.Text = "KL Kho";
            // 
            // resourceQuantityLoss
            // 
            this.resourceQuantityLoss.BackColor = System.Drawing.Color.Transparent;
            this.resourceQuantityLoss.HelpText = "";
            this.resourceQuantityLoss.IsChanged = false;
            this.resourceQuantityLoss.LabelLength = 101;
            this.resourceQuantityLoss.LabelText = "Số lượng hao hụt:";
            this.resourceQuantityLoss.Location = new System.Drawing.Point(7, 106);
            this.resourceQuantityLoss.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54210,
            0});
            this.resourceQuantityLoss.Min = new decimal(new int[] {
            -727379968,
            232,
            0,
            -2147483648});
            this.resourceQuantityLoss.Name = "resourceQuantityLoss";
            this.resourceQuantityLoss.Size = new System.Drawing.Size(344, 29);
            this.resourceQuantityLoss.TabIndex = 10;
            this.resourceQuantityLoss.Text = "Số lượng hao hụt:";
            // 
            // resourcePrice
            // 
            this.resourcePrice.BackColor = System.Drawing.Color.Transparent;
            this.resourcePrice.HelpText = "";
            this.resourcePrice.IsChanged = false;
            this.resourcePrice.LabelLength = 101;
            this.resourcePrice.LabelText = "Đơn giá:";
            this.resourcePrice.Location = new System.Drawing.Point(356, 20);
            this.resourcePrice.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54210,
            0});
            this.resourcePrice.Min = new decimal(new int[] {
            -727379968,
            232,
            0,
            -2147483648});
            this.resourcePrice.Name = "resourcePrice";
            this.resourcePrice.Size = new System.Drawing.Size(327, 33);
            this.resourcePrice.TabIndex = 11;
            this.resourcePrice.Text = "Đơn giá:";
            // 
            // resourceCost
            // 
            this.resourceCost.BackColor = System.Drawing.Color.Transparent;
            this.resourceCost.HelpText = "";
            this.resourceCost.IsChanged = false;
            this.resourceCost.LabelLength = 101;
            this.resourceCost.LabelText = "Thành tiền:";
            this.resourceCost.Location = new System.Drawing.Point(356, 49);
            this.resourceCost.Max = new decimal(new int[] {
            -1593835521,
            466537709,
            54210,
            0});
            this.resourceCost.Min = new decimal(new int[] {
            -727379968,
            232,
            0,
            -2147483648});
            this.resourceCost.Name = "resourceCost";
            this.resourceCost.Size = new System.Drawing.Size(327, 33);
            this.resourceCost.TabIndex = 12;
            this.resourceCost.Text = "Thành tiền:";
            // 
            // garreriaButtonCheckin
            // 
            this.garreriaButtonCheckin.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.garreriaButtonCheckin.HelpText = "";
            this.garreriaButtonCheckin.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButtonCheckin.ImageOptions.Image")));
            this.garreriaButtonCheckin.Location = new System.Drawing.Point(348, 240);
            this.garreriaButtonCheckin.Name = "garreriaButtonCheckin";
            this.garreriaButtonCheckin.Size = new System.Drawing.Size(91, 77);
            this.garreriaButtonCheckin.TabIndex = 5;
            this.garreriaButtonCheckin.Text = "Chấm công V";
            this.garreriaButtonCheckin.Click += new System.EventHandler(this.ButtonCheckin_Click);
            // 
            // garreriaButtonAccept
            // 
            this.garreriaButtonAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.garreriaButtonAccept.HelpText = "";
            this.garreriaButtonAccept.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButtonAccept.ImageOptions.Image")));
            this.garreriaButtonAccept.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.garreriaButtonAccept.Location = new System.Drawing.Point(440, 240);
            this.garreriaButtonAccept.Name = "garreriaButtonAccept";
            this.garreriaButtonAccept.Size = new System.Drawing.Size(489, 77);
            this.garreriaButtonAccept.TabIndex = 6;
            this.garreriaButtonAccept.Text = "Duyệt";
            this.garreriaButtonAccept.Click += new System.EventHandler(this.ButtonAccept_Click);
            // 
            // pictureQR
            // 
            this.pictureQR.Location = new System.Drawing.Point(943, 19);
            this.pictureQR.Margin = new System.Windows.Forms.Padding(293);
            this.pictureQR.Name = "pictureQR";
            this.pictureQR.Size = new System.Drawing.Size(112, 117);
            this.pictureQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureQR.TabIndex = 30;
            this.pictureQR.TabStop = false;
            // 
            // txtEmployee_Po
            // 
            this.txtEmployee_Po.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Po.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee_Po.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_Po.HelpText = "";
            this.txtEmployee_Po.LabelLength = 125;
            this.txtEmployee_Po.LabelText = "Lệnh sản xuất:";
            this.txtEmployee_Po.Location = new System.Drawing.Point(569, 19);
            this.txtEmployee_Po.Name = "resourcePo";
            this.txtEmployee_Po.Size = new System.Drawing.Size(356, 21);
            this.txtEmployee_Po.TabIndex = 2;
            this.txtEmployee_Po.Text = "Lệnh sản xuất:";
            // 
            // garreriaButtonCheckout
            // 
            this.garreriaButtonCheckout.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.garreriaButtonCheckout.HelpText = "";
            this.garreriaButtonCheckout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButtonCheckout.ImageOptions.Image")));
            this.garreriaButtonCheckout.Location = new System.Drawing.Point(249, 240);
            this.garreriaButtonCheckout.Name = "garreriaButtonCheckout";
            this.garreriaButtonCheckout.Size = new System.Drawing.Size(95, 77);
            this.garreriaButtonCheckout.TabIndex = 4;
            this.garreriaButtonCheckout.Text = "Chấm công X";
            this.garreriaButtonCheckout.Click += new System.EventHandler(this.ButtonCheckout_Click);
            // 
            // pictureSign
            // 
            this.pictureSign.Location = new System.Drawing.Point(1092, 19);
            this.pictureSign.Name = "pictureSign";
            this.pictureSign.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureSign.Size = new System.Drawing.Size(151, 117);
            this.pictureSign.TabIndex = 31;
            this.pictureSign.ToolTip = "Đã xác nhận bởi";
            // 
            // resourceQuantity
            // 
            this.resourceQuantity.BackColor = System.Drawing.Color.Transparent;
            this.resourceQuantity.HelpText = "";
            this.resourceQuantity.IsChanged = false;
            this.resourceQuantity.LabelLength = 125;
            this.resourceQuantity.LabelText = "Số lượng:";
            this.resourceQuantity.Location = new System.Drawing.Point(121, 108);
            this.resourceQuantity.Max = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.resourceQuantity.Min = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.resourceQuantity.Name = "resourceQuantity";
            this.resourceQuantity.Size = new System.Drawing.Size(120, 25);
            this.resourceQuantity.TabIndex = 3;
            this.resourceQuantity.Text = "Số lượng:";
            // 
            // txtEffective_date
            // 
            this.txtEffective_date.BackColor = System.Drawing.Color.Transparent;
            this.txtEffective_date.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEffective_date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEffective_date.HelpText = "";
            this.txtEffective_date.LabelLength = 125;
            this.txtEffective_date.LabelText = "Ngày làm việc:";
            this.txtEffective_date.Location = new System.Drawing.Point(11, 50);
            this.txtEffective_date.Name = "resourceEffective_date";
            this.txtEffective_date.Size = new System.Drawing.Size(230, 21);
            this.txtEffective_date.TabIndex = 1;
            this.txtEffective_date.Text = "Ngày làm việc:";
            // 
            // txtCheckout
            // 
            this.txtCheckout.BackColor = System.Drawing.Color.Transparent;
            this.txtCheckout.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCheckout.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCheckout.HelpText = "";
            this.txtCheckout.LabelLength = 125;
            this.txtCheckout.LabelText = "Ra:";
            this.txtCheckout.Location = new System.Drawing.Point(11, 194);
            this.txtCheckout.Name = "resourceCheckout";
            this.txtCheckout.Size = new System.Drawing.Size(230, 21);
            this.txtCheckout.TabIndex = 7;
            this.txtCheckout.Text = "Ra:";
            // 
            // txtCheckin
            // 
            this.txtCheckin.BackColor = System.Drawing.Color.Transparent;
            this.txtCheckin.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCheckin.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCheckin.HelpText = "";
            this.txtCheckin.LabelLength = 125;
            this.txtCheckin.LabelText = "Vào:";
            this.txtCheckin.Location = new System.Drawing.Point(11, 165);
            this.txtCheckin.Name = "resourceCheckin";
            this.txtCheckin.Size = new System.Drawing.Size(230, 21);
            this.txtCheckin.TabIndex = 6;
            this.txtCheckin.Text = "Vào:";
            // 
            // txtShift_id
            // 
            this.txtShift_id.BackColor = System.Drawing.Color.Transparent;
            this.txtShift_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtShift_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtShift_id.HelpText = "";
            this.txtShift_id.LabelLength = 125;
            this.txtShift_id.LabelText = "Mã ca:";
            this.txtShift_id.Location = new System.Drawing.Point(11, 137);
            this.txtShift_id.Name = "resourceShift";
            this.txtShift_id.Size = new System.Drawing.Size(230, 21);
            this.txtShift_id.TabIndex = 5;
            this.txtShift_id.Text = "Mã ca:";
            // 
            // txtEmployee_id
            // 
            this.txtEmployee_id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployee_id.HelpText = "";
            this.txtEmployee_id.LabelLength = 125;
            this.txtEmployee_id.LabelText = "Nhân viên:";
            this.txtEmployee_id.Location = new System.Drawing.Point(11, 22);
            this.txtEmployee_id.Name = "resourceEmployee_id";
            this.txtEmployee_id.Size = new System.Drawing.Size(230, 21);
            this.txtEmployee_id.TabIndex = 0;
            this.txtEmployee_id.Text = "Nhân viên:";
            // 
            // resourceCategories
            // 
            this.resourceCategories.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.resourceCategories.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.resourceCategories.HelpText = "";
            this.resourceCategories.IsEnterBreakLine = false;
            this.resourceCategories.LabelLength = 125;
            this.resourceCategories.LabelText = "Sản phẩm :";
            this.resourceCategories.Location = new System.Drawing.Point(9090, 4049);
            this.resourceCategories.Name = "resourceCategories";
            this.resourceCategories.Size = new System.Drawing.Size(765, 85);
            this.resourceCategories.TabIndex = 21;
            this.resourceCategories.Text = "Sản phẩm :";
            // 
            // resourceResource
            // 
            this.resourceResource.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.resourceResource.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.resourceResource.HelpText = "";
            this.resourceResource.IsEnterBreakLine = false;
            this.resourceResource.LabelLength = 125;
            this.resourceResource.LabelText = "Nguyên vật liệu :";
            this.resourceResource.Location = new System.Drawing.Point(9090, 4049);
            this.resourceResource.Name = "resourceResource";
            this.resourceResource.Size = new System.Drawing.Size(765, 85);
            this.resourceResource.TabIndex = 22;
            this.resourceResource.Text = "Nguyên vật liệu :";
            // 
            // FrmJob_Production_Detail_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1171, 374);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmJob_Production_Detail_EditDetail";
            this.Text = "Bắt đầu làm việc";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox3)).EndInit();
            this.garreriaGroupBox3.ResumeLayout(false);
            this.garreriaGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureQR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSign.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private GARRERIA.Base.Controls.GARRERIAMemoCom resourceCategories;
        private GARRERIA.Base.Controls.GARRERIAMemoCom resourceResource;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtShift_id;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtEmployee_id;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtEffective_date;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtCheckout;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtCheckin;
        private GARRERIA.Base.Controls.GARRERIANumericCom resourceQuantity;
        private GARRERIA.Base.Controls.GARRERIAMemoCom resourceReason;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBox3;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButtonCheckin;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButtonAccept;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButtonCheckout;
        private GARRERIA.Base.Controls.GARRERIAPictureEdit pictureSign;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtEmployee_Po;
        private System.Windows.Forms.PictureBox pictureQR;
        private System.Windows.Forms.GroupBox garreriaGroupBox2;
        private GARRERIA.Base.Controls.GARRERIANumericCom resourceWeight;
        private GARRERIA.Base.Controls.GARRERIANumericCom resourceInventory;
        private GARRERIA.Base.Controls.GARRERIANumericCom resourceQuantityLoss;
        private GARRERIA.Base.Controls.GARRERIANumericCom resourcePrice;
        private GARRERIA.Base.Controls.GARRERIANumericCom resourceCost;

        #endregion
    }
}
