/*
 * Shows a modal dialog where the user picks an active vehicle record, and hands the chosen ID back
 * through VehicleID. The constructor that takes the main object loads the layout, then fills the
 * lookup control with DM_VEHICLE rows. OK stores the entered ID and closes with Yes, while Cancel
 * clears it and closes with No. Callers check the DialogResult and then read VehicleID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;

namespace GARRERIA.Base.Forms
{
    public class FrmGetVehicle : FrmBaseForm
    {
        private IContainer components;
        private GARRERIANameIDCom txtVehicleID;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;

        /// <summary>
        /// Builds the controls only, so no layout is applied and no vehicle rows are loaded into
        /// the lookup.
        /// </summary>
        public FrmGetVehicle()
        {
            InitializeComponent();
        }

        public FrmGetVehicle(GARRERIAMain ftsmain):base(ftsmain,true)
        {
            InitializeComponent();
            LoadLayout(GARRERIAMain);
            LoadData();
        }
         
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the ID stops a caller from reading an earlier value after a No result.
            mVehicleID = string.Empty;                       
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty ID does nothing, so the dialog stays open with no DialogResult set.
            if (txtVehicleID.txtID.EditValue.ToString() != string.Empty)
            {
                mVehicleID = txtVehicleID.txtID.EditValue.ToString();
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }
         
        private void LoadData()
        {
            DataSet dsDetail = new DataSet();
            // Only rows with ACTIVE=1 are offered for selection.
            GARRERIAMain.TableManager.LoadTableByFilter(dsDetail, "DM_VEHICLE", "ACTIVE=1");
            txtVehicleID.Set(GARRERIAMain, dsDetail, "DM_VEHICLE", false);
        }

        private string mVehicleID;

        public string VehicleID
        {
            get { return mVehicleID; }
            set { mVehicleID = value; }
        }

        private void txtVehicleID_Leave(object sender, EventArgs e)
        {
            txtVehicleID.ProcessMa();
        }

        private void txtVehicleID_Lookup(object sender, EventArgs e)
        {
            this.txtVehicleID.ProcessLookup();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtVehicleID = new GARRERIANameIDCom();
            this.btnCancel = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 4;
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new Size(343, 86);
            // 
            // txtVehicleID
            // 
            this.txtVehicleID.HelpText = "";
            this.txtVehicleID.IsChanged = false;
            this.txtVehicleID.LabelText = "Công việc:";
            this.txtVehicleID.Location = new Point(12, 12);
            this.txtVehicleID.Name = "txtVehicleID";
            this.txtVehicleID.Size = new Size(319, 21);
            this.txtVehicleID.TabIndex = 1;
            this.txtVehicleID.Text = "Công việc:";
            this.txtVehicleID.TextIDLength = 80;
            this.txtVehicleID.TextNameLength = 159;
            this.txtVehicleID.Lookup += new LookupEventHandler(this.txtVehicleID_Lookup);
            this.txtVehicleID.Leave += new EventHandler(this.txtVehicleID_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new Point(255, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new Point(174, 49);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 27;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // FrmGetVehicle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(343, 86);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtVehicleID);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmGetVehicle";
            this.Text = "Chọn công việc";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.txtVehicleID, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
