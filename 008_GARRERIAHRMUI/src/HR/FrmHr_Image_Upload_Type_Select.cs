/*
 * A modal dialog for choosing how employee images are uploaded: the key used to match employees
 * (ID, code or enroll number) and whether each image is a photo or another kind. The constructor
 * preselects ID and photo. Accept copies the radio states into three public flags and closes with
 * OK. Close returns Cancel and leaves the flags unchanged.
 */
using System;
using System.Windows.Forms;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Image_Upload_Type_Select : GARRERIA.Base.Forms.GARRERIAForm
    {
        /// <summary>
        /// Kept only to pass to CreateCustomizationForm.
        /// </summary>
        GARRERIA.Base.Systems.GARRERIAMain ftsmain;
        public bool IsUsingEmployeeId;
        public bool IsEmployeePhoto;
        public bool IsEnrollNumber;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRbUsingEmployeeId;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRbUsingEmployeeCode;
        private GARRERIA.Base.Controls.GARRERIAButton btnAccept;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBoxKey;
        private GARRERIA.Base.Controls.GARRERIAButton btnClose;
        private GARRERIA.Base.Controls.GARRERIAButton btnCustomization;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBoxImageType;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRdOtherImage;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRdPhoto;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRdEnrollNo;

        public FrmHr_Image_Upload_Type_Select(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            this.ftsmain = ftsmain;
            InitializeComponent();
            // Each group starts with one radio selected, so accepting without changes gives
            // IsUsingEmployeeId true, IsEmployeePhoto true and IsEnrollNumber false.
            garreriaRbUsingEmployeeId.Checked = true;
            garreriaRdPhoto.Checked = true;
        }
        private void BtnCustomization_Click(object sender, EventArgs e)
        {
            // The earlier customization form is torn down first, so repeated clicks still leave
            // one owned form, shown at a fixed point.
            base.DestroyCustomization();
            customizationForm = this.CreateCustomizationForm(ftsmain);
            base.AddOwnedForm(customizationForm);
            customizationForm.ShowCustomization(new System.Drawing.Point(400, 350));
            base.SaveConfig = true;
        }
        private void BtnAccept_Click(object sender, EventArgs e)
        {
            // The three key radios share garreriaGroupBoxKey and are mutually exclusive. When the
            // employee code is chosen, IsUsingEmployeeId and IsEnrollNumber are both false.
            if (garreriaRbUsingEmployeeId.Checked)
                IsUsingEmployeeId = true;
            else
                IsUsingEmployeeId = false;
            // Photo and other-image share garreriaGroupBoxImageType, so false here means other
            // image.
            if (garreriaRdPhoto.Checked)
                IsEmployeePhoto = true;
            else
                IsEmployeePhoto = false;
            if (garreriaRdEnrollNo.Checked)
                IsEnrollNumber = true;
            else
                IsEnrollNumber = false;
            // Setting DialogResult before Close makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sizes, positions and texts are looked up by number in IntConstants and StringTable, and
        /// any nonzero number becomes true for a boolean property.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager ResourceLookup = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Image_Upload_Type_Select));
            this.garreriaRbUsingEmployeeId = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.garreriaRbUsingEmployeeCode = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.btnAccept = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaGroupBoxKey = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCustomization = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaGroupBoxImageType = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaRdOtherImage = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.garreriaRdPhoto = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.garreriaRdEnrollNo = new GARRERIA.Base.Controls.GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBoxKey)).BeginInit();
            this.garreriaGroupBoxKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBoxImageType)).BeginInit();
            this.garreriaGroupBoxImageType.SuspendLayout();
            this.SuspendLayout();
            // 
            // garreriaRbUsingEmployeeId
            // 
            this.garreriaRbUsingEmployeeId.AutoSize = IntConstants.Get(679076) != 0;
            this.garreriaRbUsingEmployeeId.HelpText = "";
            this.garreriaRbUsingEmployeeId.Location = new System.Drawing.Point(IntConstants.Get(679080), IntConstants.Get(679084));
            this.garreriaRbUsingEmployeeId.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679088), IntConstants.Get(679092), IntConstants.Get(679096), IntConstants.Get(679100));
            this.garreriaRbUsingEmployeeId.Name = StringTable.Get(1736543);
            this.garreriaRbUsingEmployeeId.Size = new System.Drawing.Size(IntConstants.Get(679104), IntConstants.Get(679108));
            this.garreriaRbUsingEmployeeId.TabIndex = IntConstants.Get(679112);
            this.garreriaRbUsingEmployeeId.TabStop = IntConstants.Get(679116) != 0;
            this.garreriaRbUsingEmployeeId.Text = StringTable.Get(1736578);
            this.garreriaRbUsingEmployeeId.UseVisualStyleBackColor = IntConstants.Get(679120) != 0;
            // 
            // garreriaRbUsingEmployeeCode
            // 
            this.garreriaRbUsingEmployeeCode.AutoSize = IntConstants.Get(679124) != 0;
            this.garreriaRbUsingEmployeeCode.HelpText = "";
            this.garreriaRbUsingEmployeeCode.Location = new System.Drawing.Point(IntConstants.Get(679128), IntConstants.Get(679132));
            this.garreriaRbUsingEmployeeCode.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679136), IntConstants.Get(679140), IntConstants.Get(679144), IntConstants.Get(679148));
            this.garreriaRbUsingEmployeeCode.Name = StringTable.Get(1736613);
            this.garreriaRbUsingEmployeeCode.Size = new System.Drawing.Size(IntConstants.Get(679152), IntConstants.Get(679156));
            this.garreriaRbUsingEmployeeCode.TabIndex = IntConstants.Get(679160);
            this.garreriaRbUsingEmployeeCode.TabStop = IntConstants.Get(679164) != 0;
            this.garreriaRbUsingEmployeeCode.Text = StringTable.Get(1736648);
            this.garreriaRbUsingEmployeeCode.UseVisualStyleBackColor = IntConstants.Get(679168) != 0;
            // 
            // btnAccept
            // 
            this.btnAccept.Appearance.Options.UseTextOptions = IntConstants.Get(679172) != 0;
            this.btnAccept.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(679176);
            this.btnAccept.HelpText = "";
            this.btnAccept.ImageOptions.Image = (System.Drawing.Image)ResourceLookup.GetObject(StringTable.Get(29374));
            this.btnAccept.Location = new System.Drawing.Point(IntConstants.Get(679180), IntConstants.Get(679184));
            this.btnAccept.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679188), IntConstants.Get(679192), IntConstants.Get(679196), IntConstants.Get(679200));
            this.btnAccept.Name = StringTable.Get(29423);
            this.btnAccept.Size = new System.Drawing.Size(IntConstants.Get(679204), IntConstants.Get(679208));
            this.btnAccept.TabIndex = IntConstants.Get(679212);
            this.btnAccept.Text = StringTable.Get(23447);
            this.btnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
            // 
            // garreriaGroupBoxKey
            // 
            this.garreriaGroupBoxKey.Controls.Add(this.garreriaRbUsingEmployeeCode);
            this.garreriaGroupBoxKey.Controls.Add(this.garreriaRdEnrollNo);
            this.garreriaGroupBoxKey.Controls.Add(this.garreriaRbUsingEmployeeId);
            this.garreriaGroupBoxKey.Location = new System.Drawing.Point(IntConstants.Get(679216), IntConstants.Get(679220));
            this.garreriaGroupBoxKey.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679224), IntConstants.Get(679228), IntConstants.Get(679232), IntConstants.Get(679236));
            this.garreriaGroupBoxKey.Name = StringTable.Get(1736681);
            this.garreriaGroupBoxKey.Size = new System.Drawing.Size(IntConstants.Get(679240), IntConstants.Get(679244));
            this.garreriaGroupBoxKey.TabIndex = IntConstants.Get(679248);
            this.garreriaGroupBoxKey.Text = StringTable.Get(1736706);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseTextOptions = IntConstants.Get(679252) != 0;
            this.btnClose.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(679256);
            this.btnClose.HelpText = "";
            this.btnClose.ImageOptions.Image = (System.Drawing.Image)ResourceLookup.GetObject(StringTable.Get(29298));
            this.btnClose.Location = new System.Drawing.Point(IntConstants.Get(679260), IntConstants.Get(679264));
            this.btnClose.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679268), IntConstants.Get(679272), IntConstants.Get(679276), IntConstants.Get(679280));
            this.btnClose.Name = StringTable.Get(29355);
            this.btnClose.Size = new System.Drawing.Size(IntConstants.Get(679284), IntConstants.Get(679288));
            this.btnClose.TabIndex = IntConstants.Get(679292);
            this.btnClose.Text = StringTable.Get(79723);
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnCustomization
            // 
            this.btnCustomization.Appearance.Options.UseTextOptions = IntConstants.Get(679296) != 0;
            this.btnCustomization.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(679300);
            this.btnCustomization.HelpText = "";
            this.btnCustomization.ImageOptions.Image = (System.Drawing.Image)ResourceLookup.GetObject(StringTable.Get(1736763));
            this.btnCustomization.Location = new System.Drawing.Point(IntConstants.Get(679304), IntConstants.Get(679308));
            this.btnCustomization.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679312), IntConstants.Get(679316), IntConstants.Get(679320), IntConstants.Get(679324));
            this.btnCustomization.Name = StringTable.Get(1736404);
            this.btnCustomization.Size = new System.Drawing.Size(IntConstants.Get(679328), IntConstants.Get(679332));
            this.btnCustomization.TabIndex = IntConstants.Get(679336);
            this.btnCustomization.Click += new System.EventHandler(this.BtnCustomization_Click);
            // 
            // garreriaGroupBoxImageType
            // 
            this.garreriaGroupBoxImageType.Controls.Add(this.garreriaRdOtherImage);
            this.garreriaGroupBoxImageType.Controls.Add(this.garreriaRdPhoto);
            this.garreriaGroupBoxImageType.Location = new System.Drawing.Point(IntConstants.Get(679340), IntConstants.Get(679344));
            this.garreriaGroupBoxImageType.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679348), IntConstants.Get(679352), IntConstants.Get(679356), IntConstants.Get(679360));
            this.garreriaGroupBoxImageType.Name = StringTable.Get(1736828);
            this.garreriaGroupBoxImageType.Size = new System.Drawing.Size(IntConstants.Get(679364), IntConstants.Get(679368));
            this.garreriaGroupBoxImageType.TabIndex = IntConstants.Get(679372);
            this.garreriaGroupBoxImageType.Text = StringTable.Get(1736853);
            // 
            // garreriaRdOtherImage
            // 
            this.garreriaRdOtherImage.AutoSize = IntConstants.Get(679376) != 0;
            this.garreriaRdOtherImage.HelpText = "";
            this.garreriaRdOtherImage.Location = new System.Drawing.Point(IntConstants.Get(679380), IntConstants.Get(679384));
            this.garreriaRdOtherImage.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679388), IntConstants.Get(679392), IntConstants.Get(679396), IntConstants.Get(679400));
            this.garreriaRdOtherImage.Name = StringTable.Get(1736870);
            this.garreriaRdOtherImage.Size = new System.Drawing.Size(IntConstants.Get(679404), IntConstants.Get(679408));
            this.garreriaRdOtherImage.TabIndex = IntConstants.Get(679412);
            this.garreriaRdOtherImage.TabStop = IntConstants.Get(679416) != 0;
            this.garreriaRdOtherImage.Text = StringTable.Get(1736340);
            this.garreriaRdOtherImage.UseVisualStyleBackColor = IntConstants.Get(679420) != 0;
            // 
            // garreriaRdPhoto
            // 
            this.garreriaRdPhoto.AutoSize = IntConstants.Get(679424) != 0;
            this.garreriaRdPhoto.HelpText = "";
            this.garreriaRdPhoto.Location = new System.Drawing.Point(IntConstants.Get(679428), IntConstants.Get(679432));
            this.garreriaRdPhoto.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679436), IntConstants.Get(679440), IntConstants.Get(679444), IntConstants.Get(679448));
            this.garreriaRdPhoto.Name = StringTable.Get(1736251);
            this.garreriaRdPhoto.Size = new System.Drawing.Size(IntConstants.Get(679452), IntConstants.Get(679456));
            this.garreriaRdPhoto.TabIndex = IntConstants.Get(679460);
            this.garreriaRdPhoto.TabStop = IntConstants.Get(679464) != 0;
            this.garreriaRdPhoto.Text = StringTable.Get(1736282);
            this.garreriaRdPhoto.UseVisualStyleBackColor = IntConstants.Get(679468) != 0;
            // 
            // garreriaRdEnrollNo
            // 
            this.garreriaRdEnrollNo.AutoSize = IntConstants.Get(679472) != 0;
            this.garreriaRdEnrollNo.HelpText = "";
            this.garreriaRdEnrollNo.Location = new System.Drawing.Point(IntConstants.Get(679476), IntConstants.Get(679480));
            this.garreriaRdEnrollNo.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679484));
            this.garreriaRdEnrollNo.Name = StringTable.Get(1736901);
            this.garreriaRdEnrollNo.Size = new System.Drawing.Size(IntConstants.Get(679488), IntConstants.Get(679492));
            this.garreriaRdEnrollNo.TabIndex = IntConstants.Get(679496);
            this.garreriaRdEnrollNo.TabStop = IntConstants.Get(679500) != 0;
            this.garreriaRdEnrollNo.Text = StringTable.Get(1493559);
            this.garreriaRdEnrollNo.UseVisualStyleBackColor = IntConstants.Get(679504) != 0;
            // 
            // FrmHr_Image_Upload_Type_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(679508), IntConstants.FloatResources(679512));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(679516);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(679520), IntConstants.Get(679524));
            this.Controls.Add(this.garreriaGroupBoxImageType);
            this.Controls.Add(this.btnCustomization);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.garreriaGroupBoxKey);
            this.Controls.Add(this.btnAccept);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)IntConstants.Get(679528);
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(679532), IntConstants.Get(679536), IntConstants.Get(679540), IntConstants.Get(679544));
            this.Name = StringTable.Get(1736930);
            this.Text = StringTable.Get(1736991);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBoxKey)).EndInit();
            this.garreriaGroupBoxKey.ResumeLayout(IntConstants.Get(679548) != 0);
            this.garreriaGroupBoxKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBoxImageType)).EndInit();
            this.garreriaGroupBoxImageType.ResumeLayout(IntConstants.Get(679552) != 0);
            this.garreriaGroupBoxImageType.PerformLayout();
            this.ResumeLayout(IntConstants.Get(679556) != 0);
        }
    }
}
