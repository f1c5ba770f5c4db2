using System;
using GARRERIA.ShareBusiness;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using System.Data;
using Common=GARRERIA.ShareUI.Common;
using Com = GARRERIA.Base.Controls;
using GARRERIA.Base;
namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// Summary description for FrmHr_Time_Tmp_Type_EditDetail.
	/// </summary>
	public class FrmHr_Time_Tmp_Type_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Variables
		#region Products
		private GARRERIA.Base.Controls.GARRERIATextCom txtTHOIDIEMCHAMCONG;
		#endregion Products
		private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom4;
		private GARRERIA.Base.Controls.GARRERIACheckCom garreriaCheckCom5;
		private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom7;
		private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom3;
		#endregion Variables
		#region Init Function

		public FrmHr_Time_Tmp_Type_EditDetail()
		{
			InitializeComponent();
		}

        public FrmHr_Time_Tmp_Type_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
		{
			FlagNew = isnew;
			this.FrmParent = (GARRERIA.Base.Forms.GARRERIAForm)frm;
			IdValue = id;
            InitializeComponent();
			LoadLayout();
            LayoutItems();
			BinControls();
			SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
		}
		#endregion Init Function
		#region Override Function
		public override void BinControls()
		{
			Binding bind = this.txtTHOIDIEMCHAMCONG.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName+ "."+"THOIDIEMCHAMCONG");
            Binding bind1 = this.garreriaTextCom4.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "TOI_THIEU_PHUT");
            Binding bind2 = this.garreriaCheckCom5.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "SYSTEM_PRODUCT");
            Binding bind3 = this.garreriaTextCom7.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "code_sync");
            Binding bind4 = this.garreriaComboCom3.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "TYPE_CAL_TIME");
        }
		
		public override void LoadData()
		{
			this.DataObject = new GARRERIA.ShareBusiness.HR.Hr_Time_Tmp_Type(this.GARRERIAMain, false);
		}
				
		public override void SetControls()
		{
			#region Combo
			this.txtTHOIDIEMCHAMCONG.SetCase(true);
			this.txtTHOIDIEMCHAMCONG.SetTextLength(this.DataObject.GetFieldInfo("THOIDIEMCHAMCONG"));
            this.garreriaTextCom4.SetTextLength(this.DataObject.GetFieldInfo("TOI_THIEU_PHUT"));
            this.garreriaComboCom3.Set(this.GARRERIAMain,"TYPE_CAL_TIME", this.DataObject.DataSet, "sysTypeTimeCal", "CODE_TYPE", GARRERIA.Base.Controls.ComboComType.NameOnly, false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.DropDownList);
			#endregion Combo
			this.FocusControl = this.txtTHOIDIEMCHAMCONG;
		}

		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
            if (this.FlagNew)
            {
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}

		public override void UpdateInfo()
		{
            base.UpdateInfo();
            if (!this.FlagNew)
            {
                this.txtTHOIDIEMCHAMCONG.Enabled = false;
            }
            else
            {
                this.txtTHOIDIEMCHAMCONG.Enabled = true;
            }
		}

		public override Type GetFrmDicList(string tablename)
		{
			return Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		#endregion Override Function
		#region Private Function

		private void InitializeComponent()
        {
            #region Initialize
            this.txtTHOIDIEMCHAMCONG = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaCheckCom5 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaTextCom7 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaComboCom3 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(406, 36);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.garreriaComboCom3);
            this.palMain.Controls.Add(this.garreriaTextCom7);
            this.palMain.Controls.Add(this.garreriaCheckCom5);
            this.palMain.Controls.Add(this.txtTHOIDIEMCHAMCONG);
            this.palMain.Controls.Add(this.garreriaTextCom4);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(406, 258);
            // 
            // txtTHOIDIEMCHAMCONG
            // 
            this.txtTHOIDIEMCHAMCONG.BackColor = System.Drawing.Color.Transparent;
            this.txtTHOIDIEMCHAMCONG.CharacterCasing = CharacterCasing.Normal;
            this.txtTHOIDIEMCHAMCONG.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTHOIDIEMCHAMCONG.HelpText = "";
            this.txtTHOIDIEMCHAMCONG.LabelText = "THOIDIEMCHAMCONG";
            this.txtTHOIDIEMCHAMCONG.Location = new System.Drawing.Point(29, 18);
            this.txtTHOIDIEMCHAMCONG.Name = "txtTHOIDIEMCHAMCONG";
            this.txtTHOIDIEMCHAMCONG.Size = new System.Drawing.Size(325, 23);
            this.txtTHOIDIEMCHAMCONG.TabIndex = 0;
            this.txtTHOIDIEMCHAMCONG.Text = "THOIDIEMCHAMCONG";
            // 
            // garreriaTextCom4
            // 
            this.garreriaTextCom4.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom4.CharacterCasing = CharacterCasing.Normal;
            this.garreriaTextCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom4.HelpText = "";
            this.garreriaTextCom4.LabelText = "TOI_THIEU_PHUT";
            this.garreriaTextCom4.Location = new System.Drawing.Point(43, 51);
            this.garreriaTextCom4.Name = "garreriaTextCom4";
            this.garreriaTextCom4.Size = new System.Drawing.Size(310, 23);
            this.garreriaTextCom4.TabIndex = 1;
            this.garreriaTextCom4.Text = "TOI_THIEU_PHUT";
            // 
            // garreriaCheckCom5
            // 
            this.garreriaCheckCom5.BackColor = System.Drawing.Color.Transparent;
            this.garreriaCheckCom5.HelpText = "";
            this.garreriaCheckCom5.LabelLenght = 150;
            this.garreriaCheckCom5.LabelText = "SYSTEM_PRODUCT";
            this.garreriaCheckCom5.Location = new System.Drawing.Point(24, 84);
            this.garreriaCheckCom5.Name = "garreriaCheckCom5";
            this.garreriaCheckCom5.Size = new System.Drawing.Size(330, 24);
            this.garreriaCheckCom5.TabIndex = 2;
            this.garreriaCheckCom5.Text = "SYSTEM_PRODUCT";
            // 
            // garreriaTextCom7
            // 
            this.garreriaTextCom7.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom7.CharacterCasing = CharacterCasing.Normal;
            this.garreriaTextCom7.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom7.HelpText = "";
            this.garreriaTextCom7.LabelText = "code_sync";
            this.garreriaTextCom7.Location = new System.Drawing.Point(66, 117);
            this.garreriaTextCom7.Name = "garreriaTextCom7";
            this.garreriaTextCom7.Size = new System.Drawing.Size(287, 23);
            this.garreriaTextCom7.TabIndex = 0;
            this.garreriaTextCom7.Text = "code_sync";
            // 
            // garreriaComboCom3
            // 
            this.garreriaComboCom3.DisableBackColor =  System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom3.HelpText = "";
            this.garreriaComboCom3.IsChanged = true;
            this.garreriaComboCom3.LabelText = "TYPE_CAL_TIME";
            this.garreriaComboCom3.Location = new System.Drawing.Point(58, 150);
            this.garreriaComboCom3.Name = "garreriaComboCom3";
            this.garreriaComboCom3.Size = new System.Drawing.Size(295, 23);
            this.garreriaComboCom3.TabIndex = 3;
            this.garreriaComboCom3.Text = "TYPE_CAL_TIME";
            // 
            // FrmHr_Time_Tmp_Type_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(406, 258);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.Name = "TYPE_CAL_TIME";
            this.Text = "TYPE_CAL_TIME";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
            #endregion Initialize
		}
		#endregion Private Function

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
