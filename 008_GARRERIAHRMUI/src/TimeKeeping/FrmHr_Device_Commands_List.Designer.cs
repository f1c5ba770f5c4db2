#pragma warning disable CS1591
namespace GARRERIA.HRMUI.TimeKeeping {
    using System.ComponentModel;
    
    
    public partial class FrmHr_Device_Commands_List : GARRERIA.Base.Forms.FrmDataList {
        private IContainer components;

        private GARRERIA.Base.Controls.GARRERIAButton garreriaSimpleButton1;

        private GARRERIA.Base.Controls.GARRERIADateCom garreriaToDay;

        private GARRERIA.Base.Controls.GARRERIADateCom garreriaFromDay;

        private GARRERIA.Base.Controls.GARRERIASingleComboCom Fchk_days_view;
        
        protected override void Dispose(bool disposing) { if (disposing) { if (components != null) { components.Dispose(); } } base.Dispose(disposing); }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Device_Commands_List));
            this.garreriaSimpleButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaFromDay = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaToDay = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.Fchk_days_view = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(984, 38);
            this.palMain.Location = new System.Drawing.Point(0, 38);
            this.palMain.Size = new System.Drawing.Size(434, 342);
            this.split.Size = new System.Drawing.Size(8, 342);
            this.palBottom.Controls.Add(this.garreriaSimpleButton1);
            this.palBottom.Controls.Add(this.garreriaFromDay);
            this.palBottom.Controls.Add(this.garreriaToDay);
            this.palBottom.Controls.Add(this.Fchk_days_view);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 384);
            this.palBottom.Size = new System.Drawing.Size(984, 24);
            this.palRight.Location = new System.Drawing.Point(442, 38);
            this.palRight.Size = new System.Drawing.Size(542, 342);
            this.splitRight.Location = new System.Drawing.Point(434, 38);
            this.splitRight.Size = new System.Drawing.Size(8, 342);
            this.garreriaSimpleButton1.HelpText = "";
            this.garreriaSimpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("garreriaSimpleButton1.Image")));
            this.garreriaSimpleButton1.Location = new System.Drawing.Point(326, 0);
            this.garreriaSimpleButton1.Name = "garreriaSimpleButton1";
            this.garreriaSimpleButton1.Size = new System.Drawing.Size(89, 24);
            this.garreriaSimpleButton1.TabIndex = 3;
            this.garreriaSimpleButton1.Text = "Tìm";
            this.garreriaSimpleButton1.Click += new System.EventHandler(this.garreriaSimpleButton1_Click);
            this.garreriaToDay.BackColor = System.Drawing.Color.Transparent;
            this.garreriaToDay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaToDay.HelpText = "";
            this.garreriaToDay.IsChanged = false;
            this.garreriaToDay.LabelLength = 95;
            this.garreriaToDay.LabelText = "Từ ngày";
            this.garreriaToDay.Location = new System.Drawing.Point(544, 0);
            this.garreriaToDay.Name = "garreriaToDay";
            this.garreriaToDay.Size = new System.Drawing.Size(216, 24);
            this.garreriaToDay.TabIndex = 6;
            this.garreriaToDay.Text = "Từ ngày";
            this.garreriaFromDay.BackColor = System.Drawing.Color.Transparent;
            this.garreriaFromDay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaFromDay.HelpText = "";
            this.garreriaFromDay.IsChanged = false;
            this.garreriaFromDay.LabelLength = 95;
            this.garreriaFromDay.LabelText = "Đến ngày";
            this.garreriaFromDay.Location = new System.Drawing.Point(784, 0);
            this.garreriaFromDay.Name = "garreriaFromDay";
            this.garreriaFromDay.Size = new System.Drawing.Size(216, 24);
            this.garreriaFromDay.TabIndex = 7;
            this.garreriaFromDay.Text = "Đến ngày";
            this.Fchk_days_view.BackColor = System.Drawing.Color.Transparent;
            this.Fchk_days_view.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Fchk_days_view.HelpText = "";
            this.Fchk_days_view.LabelLength = 125;
            this.Fchk_days_view.LabelText = "Thời gian hiển thị";
            this.Fchk_days_view.Location = new System.Drawing.Point(112, 0);
            this.Fchk_days_view.Name = "Fchk_days_view";
            this.Fchk_days_view.Size = new System.Drawing.Size(214, 24);
            this.Fchk_days_view.TabIndex = 4;
            this.Fchk_days_view.Text = "Thời gian hiển thị";
            this.Fchk_days_view.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.Fchk_days_view_ComboChange);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(984, 432);
            this.Name = "FrmHr_Device_Commands_List";
            this.Text = "frmHr_Device_Commands_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore CS1591
