/*
 * Edits one vehicle quality record through two text boxes bound to the VEHICLE_QUALITY_ID and
 * VEHICLE_QUALITY_NAME columns of a Dm_Vehicle_Quality data object. The full constructor records
 * whether the record is new, the parent list form and the record id. It then builds and binds the
 * controls, and either starts a new record or loads the one with that id. UpdateInfo keeps the id
 * box editable only for new records.
 */
#region Using

using System;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.TP.Vehicle;
using System.Windows.Forms;
using GARRERIA.ShareUI.Common;

#endregion

namespace GARRERIA.ShareUI.TP.Vehicle
{
	public class FrmDm_Vehicle_Quality_EditDetail: FrmDataEditDetail
    {
		private System.ComponentModel.IContainer components;
		protected GARRERIA.Base.Controls.GARRERIATextCom txtVehicle_Quality_Id;
		protected GARRERIA.Base.Controls.GARRERIATextCom txtVehicle_Quality_Name;
        #region Contructor
		
        public FrmDm_Vehicle_Quality_EditDetail()
            : base()
        {
            InitializeComponent();
        }

        public FrmDm_Vehicle_Quality_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew,
            bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew drives both the branch at the end of this constructor and whether UpdateInfo
            // enables the id box.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
		    LayoutItems();

			// Bindings are added after InitializeComponent has created the two text boxes, and
			// before the record is created or loaded below.
			BinControls();
			
			SetControls();
			
			this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }
        #endregion
        #region Funtion

        //===========OVERRIDE=============
        public override void LoadData()
		{
			DataObject = new Dm_Vehicle_Quality(GARRERIAMain);
		}
		
		public override void BinControls()
		{
			// Each binding path is the table name plus a column, so each box follows the current
			// row of that table in DataObject.DataSet.
			txtVehicle_Quality_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_QUALITY_ID");
			txtVehicle_Quality_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_QUALITY_NAME");
		}
		
		public override void SetControls()
		{
			// Only the id box gets SetCase(true); both boxes take their length limit from their
			// column's field info.
			this.txtVehicle_Quality_Id.SetCase(true);
			txtVehicle_Quality_Id.SetTextLength(DataObject.GetFieldInfo("VEHICLE_QUALITY_ID"));
			txtVehicle_Quality_Name.SetTextLength(DataObject.GetFieldInfo("VEHICLE_QUALITY_NAME"));
		}

        public override void UpdateInfo()
        {
			base.UpdateInfo();
			
            // After the base update, the id box of an existing record is disabled so its key
            // cannot be changed, while the id of a new record stays editable.
            if (!FlagNew)
            {
                txtVehicle_Quality_Id.Enabled = false;
            }
            else
            {
                this.txtVehicle_Quality_Id.Enabled = true;
            }
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtVehicle_Quality_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtVehicle_Quality_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(295, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtVehicle_Quality_Id);
            this.palMain.Controls.Add(this.txtVehicle_Quality_Name);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(295, 67);
            // 
            // txtVehicle_Quality_Id
            // 
            this.txtVehicle_Quality_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Quality_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVehicle_Quality_Id.HelpText = "";
            this.txtVehicle_Quality_Id.LabelLength = 100;
            this.txtVehicle_Quality_Id.LabelText = "Mã chất lượng xe";
            this.txtVehicle_Quality_Id.Location = new System.Drawing.Point(12, 6);
            this.txtVehicle_Quality_Id.Name = "txtVehicle_Quality_Id";
            this.txtVehicle_Quality_Id.Size = new System.Drawing.Size(187, 22);
            this.txtVehicle_Quality_Id.TabIndex = 0;
            this.txtVehicle_Quality_Id.Text = "Mã chất lượng xe";
            // 
            // txtVehicle_Quality_Name
            // 
            this.txtVehicle_Quality_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Quality_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVehicle_Quality_Name.HelpText = "";
            this.txtVehicle_Quality_Name.LabelLength = 100;
            this.txtVehicle_Quality_Name.LabelText = "Chất lượng xe";
            this.txtVehicle_Quality_Name.Location = new System.Drawing.Point(12, 34);
            this.txtVehicle_Quality_Name.Name = "txtVehicle_Quality_Name";
            this.txtVehicle_Quality_Name.Size = new System.Drawing.Size(275, 22);
            this.txtVehicle_Quality_Name.TabIndex = 1;
            this.txtVehicle_Quality_Name.Text = "Chất lượng xe";
            // 
            // FrmDm_Vehicle_Quality_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 93);
            this.Name = "FrmDm_Vehicle_Quality_EditDetail";
            this.Text = "Danh mục chất lượng xe";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
