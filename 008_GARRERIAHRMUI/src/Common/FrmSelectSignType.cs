/*
 * A dialog for choosing a sign type and two sign dates, which it returns to the caller through
 * public fields. The constructor fills the combo from Sign_Type.GetSignType, preselects
 * Sign_Type_Value, sets both date editors to the current time, and makes them editable only when
 * issetdate is true. Continue copies the selections into the fields and closes with OK. Cancel
 * closes without touching them, so callers should read the fields only after an OK result.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Systems;
using Resources;

namespace GARRERIA.HRMUI.Common
{
    public class FrmSelectSignType : GARRERIA.Base.Forms.FrmBaseForm
    {
        public bool IsSetDateSign= false;
        bool IsSetDate = false;
        /// <summary>
        /// Preselected in the combo by the constructor and overwritten only by Continue.
        /// </summary>
        public string Sign_Type_Value = Sign_Type.SIGN_TOKEN;
        /// <summary>
        /// Both dates stay DateTime.MinValue unless Continue is pressed.
        /// </summary>
        public DateTime DateSignMan = DateTime.MinValue;
        public DateTime DateSignEmp = DateTime.MinValue;

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection imageCollection;
        private GARRERIA.Base.Controls.GARRERIAButton btn_continue;
        private GARRERIA.Base.Controls.GARRERIAButton btn_cancel;
        private GARRERIA.Base.Controls.GARRERIAComboCom cb_sign_type;
        private GARRERIA.Base.Controls.GARRERIADateCom DateTimeSignEmp;
        private GARRERIA.Base.Controls.GARRERIADateCom DateTimeSignMan;

        public FrmSelectSignType()
        {
            InitializeComponent();
        }

        public FrmSelectSignType(GARRERIAMain ftsmain, bool issetdate)
         : base(ftsmain, true)
        {
            InitializeComponent();
            try { IsSetDate = issetdate; } catch (Exception ex) { }
            cb_sign_type.Set(Sign_Type.GetSignType(base.GARRERIAMain));
            cb_sign_type.ComboBox.EditValue = Sign_Type_Value;
            // Both branches set the current time, so issetdate only decides whether the user may
            // change it.
            if (IsSetDate == true)
            {
                DateTimeSignMan.DateTime.EditValue = DateTime.Now;
                DateTimeSignEmp.DateTime.EditValue = DateTime.Now;
                DateTimeSignMan.DateTime.Properties.ReadOnly = false;
                DateTimeSignEmp.DateTime.Properties.ReadOnly = false;
            }
            else
            {
                DateTimeSignMan.DateTime.EditValue = DateTime.Now;
                DateTimeSignEmp.DateTime.EditValue = DateTime.Now;
                DateTimeSignMan.DateTime.Properties.ReadOnly = true;
                DateTimeSignEmp.DateTime.Properties.ReadOnly = true;
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btn_continue_Click(object sender, EventArgs e)
        {
            Sign_Type_Value = cb_sign_type.ComboBox.EditValue.ToString();
            // Convert.ToDateTime gives DateTime.MinValue when EditValue is null.
            this.DateSignEmp = Convert.ToDateTime(DateTimeSignEmp.DateTime.EditValue);
            this.DateSignMan = Convert.ToDateTime(DateTimeSignMan.DateTime.EditValue);
            // Setting DialogResult on a modal form closes it and makes ShowDialog return this
            // value.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns imageCollection, so disposing it also releases the button images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// groupBox is inherited from the base form; here it only receives the controls and layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectSignType));
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.btn_cancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_continue = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cb_sign_type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.DateTimeSignMan = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.DateTimeSignEmp = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.DateTimeSignEmp);
            this.groupBox.Controls.Add(this.DateTimeSignMan);
            this.groupBox.Controls.Add(this.cb_sign_type);
            this.groupBox.Controls.Add(this.btn_cancel);
            this.groupBox.Controls.Add(this.btn_continue);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(411576);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(411580), IntConstants.Get(411584));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(411588), IntConstants.Get(411592));
            // 
            // imageCollection
            // 
            this.imageCollection.ImageSize = new System.Drawing.Size(IntConstants.Get(411596), IntConstants.Get(411600));
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Get(1098785))));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411604), StringTable.Get(1098828));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411608), StringTable.Get(1098863));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411612), StringTable.Get(1098880));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411616), StringTable.Get(1098903));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411620), StringTable.Get(1098930));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411624), StringTable.Get(1098959));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411628), StringTable.Get(1098984));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411632), StringTable.Get(1099009));
            this.imageCollection.Images.SetKeyName(IntConstants.Get(411636), StringTable.Get(1104085));
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.Options.UseTextOptions = IntConstants.Get(411640) != 0;
            this.btn_cancel.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(411644);
            this.btn_cancel.HelpText = "";
            this.btn_cancel.ImageOptions.ImageIndex = IntConstants.Get(411648);
            this.btn_cancel.ImageOptions.ImageList = this.imageCollection;
            this.btn_cancel.Location = new System.Drawing.Point(IntConstants.Get(411652), IntConstants.Get(411656));
            this.btn_cancel.Name = StringTable.Get(284046);
            this.btn_cancel.Size = new System.Drawing.Size(IntConstants.Get(411660), IntConstants.Get(411664));
            this.btn_cancel.TabIndex = IntConstants.Get(411668);
            this.btn_cancel.Text = StringTable.Get(79723);
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_continue
            // 
            this.btn_continue.Appearance.Options.UseTextOptions = IntConstants.Get(411672) != 0;
            this.btn_continue.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(411676);
            this.btn_continue.HelpText = "";
            this.btn_continue.ImageOptions.ImageIndex = IntConstants.Get(411680);
            this.btn_continue.ImageOptions.ImageList = this.imageCollection;
            this.btn_continue.Location = new System.Drawing.Point(IntConstants.Get(411684), IntConstants.Get(411688));
            this.btn_continue.Name = StringTable.Get(1104114);
            this.btn_continue.Size = new System.Drawing.Size(IntConstants.Get(411692), IntConstants.Get(411696));
            this.btn_continue.TabIndex = IntConstants.Get(411700);
            this.btn_continue.Text = StringTable.Get(1104133);
            this.btn_continue.Click += new System.EventHandler(this.btn_continue_Click);
            // 
            // cb_sign_type
            // 
            this.cb_sign_type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_sign_type.HelpText = "";
            this.cb_sign_type.IsChanged = IntConstants.Get(411704) != 0;
            this.cb_sign_type.LabelLength = IntConstants.Get(411708);
            this.cb_sign_type.LabelText = StringTable.Get(1104146);
            this.cb_sign_type.Location = new System.Drawing.Point(IntConstants.Get(411712), IntConstants.Get(411716));
            this.cb_sign_type.Name = StringTable.Get(1104177);
            this.cb_sign_type.Size = new System.Drawing.Size(IntConstants.Get(411720), IntConstants.Get(411724));
            this.cb_sign_type.TabIndex = IntConstants.Get(411728);
            this.cb_sign_type.Text = StringTable.Get(1104146);
            // 
            // DateTimeSignMan
            // 
            this.DateTimeSignMan.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateTimeSignMan.HelpText = "";
            this.DateTimeSignMan.IsChanged = IntConstants.Get(411732) != 0;
            this.DateTimeSignMan.LabelLength = IntConstants.Get(411736);
            this.DateTimeSignMan.LabelText = StringTable.Get(1104200);
            this.DateTimeSignMan.Location = new System.Drawing.Point(IntConstants.Get(411740), IntConstants.Get(411744));
            this.DateTimeSignMan.Name = StringTable.Get(1104241);
            this.DateTimeSignMan.Size = new System.Drawing.Size(IntConstants.Get(411748), IntConstants.Get(411752));
            this.DateTimeSignMan.TabIndex = IntConstants.Get(411756);
            this.DateTimeSignMan.Text = StringTable.Get(1104200);
            // 
            // DateTimeSignEmp
            // 
            this.DateTimeSignEmp.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateTimeSignEmp.HelpText = "";
            this.DateTimeSignEmp.IsChanged = IntConstants.Get(411760) != 0;
            this.DateTimeSignEmp.LabelLength = IntConstants.Get(411764);
            this.DateTimeSignEmp.LabelText = StringTable.Get(1104262);
            this.DateTimeSignEmp.Location = new System.Drawing.Point(IntConstants.Get(411768), IntConstants.Get(411772));
            this.DateTimeSignEmp.Name = StringTable.Get(1104305);
            this.DateTimeSignEmp.Size = new System.Drawing.Size(IntConstants.Get(411776), IntConstants.Get(411780));
            this.DateTimeSignEmp.TabIndex = IntConstants.Get(411784);
            this.DateTimeSignEmp.Text = StringTable.Get(1104262);
            // 
            // FrmSelectSignType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(411788), IntConstants.FloatResources(411792));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(411796);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(411800), IntConstants.Get(411804));
            this.ControlBox = IntConstants.Get(411808) != 0;
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)IntConstants.Get(411812);
            this.Name = StringTable.Get(1104338);
            this.Text = StringTable.Get(1104338);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(411816) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(IntConstants.Get(411820) != 0);
        }

    }
}
