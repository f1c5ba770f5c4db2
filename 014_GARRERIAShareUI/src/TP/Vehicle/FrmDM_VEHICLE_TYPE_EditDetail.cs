/*
 * Edit form for a single vehicle type record, with one text box for the id and one for the name.
 * The main constructor stores whether the record is new, the calling list and the id, then builds
 * the controls and binds them to the VEHICLE_TYPE_ID and VEHICLE_TYPE_NAME columns of the data
 * object's table. It then either starts a new record or loads the existing one by id. UpdateInfo
 * leaves the id box editable only for a new record.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.TP.Vehicle
{
    public class FrmDm_Vehicle_Type_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpInfo;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel3;
        private GARRERIA.Base.Controls.GARRERIATextCom txtVehicle_Type_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtVehicle_Type_Id;

        /// <summary>
        /// This constructor only builds the controls. It creates no data object, bindings or
        /// record.
        /// </summary>
        public FrmDm_Vehicle_Type_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are set first so that the overrides called below can read
        /// them. BinControls and SetControls read DataObject, which this constructor never creates,
        /// so it must already exist before they run.
        /// </summary>
        public FrmDm_Vehicle_Type_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        #region Overide methods
        public override void LayoutItems()
        {
            // A flow layout is set over panelmain with a 25 top margin, 3 bottom margin, 20
            // near-side margin and 15 between items, justified.
            GARRERIA.Base.Layout.FlowLayout flowlayout = new GARRERIA.Base.Layout.FlowLayout();
            flowlayout.ContainerControl = panelmain;

            flowlayout.TopMargin = 25;
            flowlayout.BottomMargin = 3;
            flowlayout.HorzNearMargin = 20;
            flowlayout.VGap = 15;
            flowlayout.HGap = 15;
            flowlayout.AutoLayout = true;
            flowlayout.Alignment = GARRERIA.Base.Layout.FlowAlignment.Justify;
        }

        public override void LoadData()
        {
            DataObject = new Dm_Vehicle_Type(GARRERIAMain);
        }

        public override void BinControls()
        {
            // Each EditValue is bound to the DataSet with a Table.Column member. The box therefore
            // reads from and writes to the current row of DataObject.TableName.
            txtVehicle_Type_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".VEHICLE_TYPE_ID");
            txtVehicle_Type_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".VEHICLE_TYPE_NAME");
        }

        public override void SetControls()
        {
            txtVehicle_Type_Id.SetCase(true);
            // Both limits come from DataObject field info looked up by the same column names used
            // in BinControls.
            txtVehicle_Type_Id.SetTextLength(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"));
            txtVehicle_Type_Name.SetTextLength(DataObject.GetFieldInfo("VEHICLE_TYPE_NAME"));
        }

        public override void NewRecord()
        {
            base.NewRecord();
            txtVehicle_Type_Id.Enabled = true;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // A stored record keeps its id box disabled, which stops the key from being retyped on
            // this form. Only a new record makes it editable.
            if (FlagNew == false)
            {
                txtVehicle_Type_Id.Enabled = false;
            }
            else
            {
                txtVehicle_Type_Id.Enabled = true;
            }
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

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
            this.grpInfo = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaShadowPanel3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtVehicle_Type_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtVehicle_Type_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).BeginInit();
            this.grpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel3)).BeginInit();
            this.garreriaShadowPanel3.SuspendLayout();
            this.SuspendLayout();

            this.toolbar.Size = new System.Drawing.Size(358, 26);

            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.grpInfo);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(358, 93);

            this.grpInfo.Controls.Add(this.garreriaShadowPanel3);
            this.grpInfo.Location = new System.Drawing.Point(3, 6);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(350, 78);
            this.grpInfo.TabIndex = 12;
            this.grpInfo.Text = "Thông tin loại xe";

            this.garreriaShadowPanel3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel3.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel3.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel3.Controls.Add(this.txtVehicle_Type_Id);
            this.garreriaShadowPanel3.Controls.Add(this.txtVehicle_Type_Name);
            this.garreriaShadowPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreriaShadowPanel3.Location = new System.Drawing.Point(2, 22);
            this.garreriaShadowPanel3.Name = "garreriaShadowPanel3";
            this.garreriaShadowPanel3.NoBorderColor = true;
            this.garreriaShadowPanel3.Size = new System.Drawing.Size(346, 54);
            this.garreriaShadowPanel3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel3.TabIndex = 12;

            this.txtVehicle_Type_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Type_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVehicle_Type_Name.HelpText = "";
            this.txtVehicle_Type_Name.LabelText = "Tên loại xe";
            this.txtVehicle_Type_Name.Location = new System.Drawing.Point(5, 28);
            this.txtVehicle_Type_Name.Name = "txtVehicle_Type_Name";
            this.txtVehicle_Type_Name.Size = new System.Drawing.Size(338, 20);
            this.txtVehicle_Type_Name.TabIndex = 3;
            this.txtVehicle_Type_Name.Text = "Tên loại xe";

            this.txtVehicle_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Type_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVehicle_Type_Id.HelpText = "";
            this.txtVehicle_Type_Id.LabelText = "Mã loại xe";
            this.txtVehicle_Type_Id.Location = new System.Drawing.Point(5, 4);
            this.txtVehicle_Type_Id.Name = "txtVehicle_Type_Id";
            this.txtVehicle_Type_Id.Size = new System.Drawing.Size(169, 20);
            this.txtVehicle_Type_Id.TabIndex = 2;
            this.txtVehicle_Type_Id.Text = "Mã loại xe";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 119);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDm_Vehicle_Type_EditDetail";
            this.Text = "Danh mục loại xe";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).EndInit();
            this.grpInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel3)).EndInit();
            this.garreriaShadowPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
