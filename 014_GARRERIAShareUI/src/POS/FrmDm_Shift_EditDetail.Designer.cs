using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.POS;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.POS
{
    public partial class FrmDm_Shift_EditDetail
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtEnd_Hour = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.txtEnd_Minute = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.txtShift_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtShift_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtStart_Hour = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.txtStart_Minute = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.garreriaGroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaGroupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtList_Order = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.clrShift_Color = new GARRERIA.Base.Controls.GARRERIAColorCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
            this.garreriaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).BeginInit();
            this.garreriaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(325, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.garreriaGroupBox2);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.garreriaGroupBox1);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(325, 255);
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 120;
            this.chkActive.LabelText = "Hoạt động";
            this.chkActive.Location = new System.Drawing.Point(171, 3);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(140, 22);
            this.chkActive.TabIndex = 0;
            this.chkActive.Text = "Hoạt động";
            // 
            // txtEnd_Hour
            // 
            this.txtEnd_Hour.BackColor = System.Drawing.Color.Transparent;
            this.txtEnd_Hour.HelpText = "";
            this.txtEnd_Hour.IsChanged = true;
            this.txtEnd_Hour.LabelText = "Giờ kết thúc";
            this.txtEnd_Hour.Location = new System.Drawing.Point(151, 25);
            this.txtEnd_Hour.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtEnd_Hour.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEnd_Hour.Name = "txtEnd_Hour";
            this.txtEnd_Hour.Size = new System.Drawing.Size(140, 20);
            this.txtEnd_Hour.TabIndex = 1;
            this.txtEnd_Hour.Text = "Giờ kết thúc";
            // 
            // txtEnd_Minute
            // 
            this.txtEnd_Minute.BackColor = System.Drawing.Color.Transparent;
            this.txtEnd_Minute.HelpText = "";
            this.txtEnd_Minute.IsChanged = true;
            this.txtEnd_Minute.LabelText = "Phút kết thúc";
            this.txtEnd_Minute.Location = new System.Drawing.Point(151, 51);
            this.txtEnd_Minute.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtEnd_Minute.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEnd_Minute.Name = "txtEnd_Minute";
            this.txtEnd_Minute.Size = new System.Drawing.Size(140, 20);
            this.txtEnd_Minute.TabIndex = 2;
            this.txtEnd_Minute.Text = "Phút kết thúc";
            // 
            // txtShift_Id
            // 
            this.txtShift_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtShift_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtShift_Id.HelpText = "";
            this.txtShift_Id.LabelText = "Mã ca";
            this.txtShift_Id.Location = new System.Drawing.Point(5, 25);
            this.txtShift_Id.Name = "txtShift_Id";
            this.txtShift_Id.Size = new System.Drawing.Size(140, 22);
            this.txtShift_Id.TabIndex = 3;
            this.txtShift_Id.Text = "Mã ca";
            // 
            // txtShift_Name
            // 
            this.txtShift_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtShift_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtShift_Name.HelpText = "";
            this.txtShift_Name.LabelText = "Tên ca";
            this.txtShift_Name.Location = new System.Drawing.Point(5, 52);
            this.txtShift_Name.Name = "txtShift_Name";
            this.txtShift_Name.Size = new System.Drawing.Size(286, 22);
            this.txtShift_Name.TabIndex = 4;
            this.txtShift_Name.Text = "Tên ca";
            // 
            // txtStart_Hour
            // 
            this.txtStart_Hour.BackColor = System.Drawing.Color.Transparent;
            this.txtStart_Hour.HelpText = "";
            this.txtStart_Hour.IsChanged = true;
            this.txtStart_Hour.LabelText = "Giờ bắt đầu";
            this.txtStart_Hour.Location = new System.Drawing.Point(5, 25);
            this.txtStart_Hour.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtStart_Hour.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStart_Hour.Name = "txtStart_Hour";
            this.txtStart_Hour.Size = new System.Drawing.Size(140, 20);
            this.txtStart_Hour.TabIndex = 5;
            this.txtStart_Hour.Text = "Giờ bắt đầu";
            // 
            // txtStart_Minute
            // 
            this.txtStart_Minute.BackColor = System.Drawing.Color.Transparent;
            this.txtStart_Minute.HelpText = "";
            this.txtStart_Minute.IsChanged = true;
            this.txtStart_Minute.LabelText = "Phút bắt đầu";
            this.txtStart_Minute.Location = new System.Drawing.Point(5, 51);
            this.txtStart_Minute.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtStart_Minute.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStart_Minute.Name = "txtStart_Minute";
            this.txtStart_Minute.Size = new System.Drawing.Size(140, 20);
            this.txtStart_Minute.TabIndex = 6;
            this.txtStart_Minute.Text = "Phút bắt đầu";
            // 
            // garreriaGroupBox1
            // 
            this.garreriaGroupBox1.Controls.Add(this.txtStart_Hour);
            this.garreriaGroupBox1.Controls.Add(this.txtStart_Minute);
            this.garreriaGroupBox1.Controls.Add(this.txtEnd_Hour);
            this.garreriaGroupBox1.Controls.Add(this.txtEnd_Minute);
            this.garreriaGroupBox1.Location = new System.Drawing.Point(20, 140);
            this.garreriaGroupBox1.Name = "garreriaGroupBox1";
            this.garreriaGroupBox1.Size = new System.Drawing.Size(299, 81);
            this.garreriaGroupBox1.TabIndex = 8;
            this.garreriaGroupBox1.Text = "Giờ ca";
            // 
            // garreriaGroupBox2
            // 
            this.garreriaGroupBox2.Controls.Add(this.clrShift_Color);
            this.garreriaGroupBox2.Controls.Add(this.txtList_Order);
            this.garreriaGroupBox2.Controls.Add(this.txtShift_Id);
            this.garreriaGroupBox2.Controls.Add(this.txtShift_Name);
            this.garreriaGroupBox2.Location = new System.Drawing.Point(20, 28);
            this.garreriaGroupBox2.Name = "garreriaGroupBox2";
            this.garreriaGroupBox2.Size = new System.Drawing.Size(299, 106);
            this.garreriaGroupBox2.TabIndex = 9;
            this.garreriaGroupBox2.Text = "Thông tin ca";
            // 
            // txtList_Order
            // 
            this.txtList_Order.BackColor = System.Drawing.Color.Transparent;
            this.txtList_Order.HelpText = "";
            this.txtList_Order.IsChanged = true;
            this.txtList_Order.LabelText = "Thứ tự";
            this.txtList_Order.Location = new System.Drawing.Point(151, 25);
            this.txtList_Order.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtList_Order.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtList_Order.Name = "txtList_Order";
            this.txtList_Order.Size = new System.Drawing.Size(140, 20);
            this.txtList_Order.TabIndex = 5;
            this.txtList_Order.Text = "Thứ tự";
            // 
            // clrShift_Color
            // 
            this.clrShift_Color.BackColor = System.Drawing.Color.Transparent;
            this.clrShift_Color.IsChanged = false;
            this.clrShift_Color.LabelText = "Màu hiển thị";
            this.clrShift_Color.Location = new System.Drawing.Point(5, 79);
            this.clrShift_Color.Name = "clrShift_Color";
            this.clrShift_Color.Size = new System.Drawing.Size(286, 20);
            this.clrShift_Color.TabIndex = 10;
            this.clrShift_Color.Text = "Màu hiển thị";
            // 
            // FrmDm_Shift_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 281);
            this.Name = "FrmDm_Shift_EditDetail";
            this.Text = "Danh mục ca";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
            this.garreriaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).EndInit();
            this.garreriaGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Private Methods
        #endregion
        #region Private consts, varaiables and internal types
        private System.ComponentModel.IContainer components;
        protected GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        protected GARRERIA.Base.Controls.GARRERIAUpDownCom txtEnd_Hour;
        protected GARRERIA.Base.Controls.GARRERIAUpDownCom txtEnd_Minute;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtShift_Id;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtShift_Name;
        protected GARRERIA.Base.Controls.GARRERIAUpDownCom txtStart_Hour;
        protected GARRERIA.Base.Controls.GARRERIAUpDownCom txtStart_Minute;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBox2;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBox1;
        private System.Windows.Forms.PaintEventHandler garreriaGroupBox2_Paint;
        protected GARRERIA.Base.Controls.GARRERIAUpDownCom txtList_Order;
        private GARRERIA.Base.Controls.GARRERIAColorCom clrShift_Color;
        #endregion
        #region Constructors and Destructors
        #endregion
    }
}
