using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// One record of Dm_Hospital, with the columns FrmDm_Hospital_List shows, bound to the data object's
	/// table. HOSPITAL_NAMEVN is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Hospital_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtHospitalNamevn;
		private GARRERIATextCom txtHospitalNameen;
		private GARRERIATextCom txtAddress1;
		private GARRERIATextCom txtEmail;
		private GARRERIATextCom txtDes;
		private GARRERIATextCom txtBranchname;
		private GARRERIACheckCom chkChkbox;

		public FrmDm_Hospital_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Hospital_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;

			InitializeComponent();
			LoadLayout();
			BinControls();
			SetControls();
			if (FlagNew)
			{
				NewRecord();
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
			}
		}

		public override void BinControls()
		{
			this.txtHospitalNamevn.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".HOSPITAL_NAMEVN");
			this.txtHospitalNameen.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".HOSPITAL_NAMEEN");
			this.txtAddress1.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ADDRESS1");
			this.txtEmail.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EMAIL");
			this.txtDes.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DES");
			this.txtBranchname.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BRANCHNAME");
			this.chkChkbox.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CHKBOX");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Hospital(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtHospitalNamevn.SetCase(true);
			this.txtHospitalNamevn.SetTextLength(DataObject.GetFieldInfo("HOSPITAL_NAMEVN"));
			this.txtHospitalNameen.SetTextLength(DataObject.GetFieldInfo("HOSPITAL_NAMEEN"));
			this.txtAddress1.SetTextLength(DataObject.GetFieldInfo("ADDRESS1"));
			this.txtEmail.SetTextLength(DataObject.GetFieldInfo("EMAIL"));
			this.txtDes.SetTextLength(DataObject.GetFieldInfo("DES"));
			this.txtBranchname.SetTextLength(DataObject.GetFieldInfo("BRANCHNAME"));
			base.FocusControl = this.txtHospitalNamevn;
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			if (FlagNew)
			{
				this.toolbar.SaveCloseVisible = BarItemVisibility.Always;
			}
			else
			{
				this.toolbar.SaveNewVisible = BarItemVisibility.Never;
			}
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
			this.txtHospitalNamevn.Enabled = FlagNew;
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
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
			this.txtHospitalNamevn = new GARRERIATextCom();
			this.txtHospitalNameen = new GARRERIATextCom();
			this.txtAddress1 = new GARRERIATextCom();
			this.txtEmail = new GARRERIATextCom();
			this.txtDes = new GARRERIATextCom();
			this.txtBranchname = new GARRERIATextCom();
			this.chkChkbox = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtHospitalNamevn);
			this.palMain.Controls.Add(this.txtHospitalNameen);
			this.palMain.Controls.Add(this.txtAddress1);
			this.palMain.Controls.Add(this.txtEmail);
			this.palMain.Controls.Add(this.txtDes);
			this.palMain.Controls.Add(this.txtBranchname);
			this.palMain.Controls.Add(this.chkChkbox);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 194);
			// 
			// txtHospitalNamevn
			// 
			this.txtHospitalNamevn.BackColor = Color.Transparent;
			this.txtHospitalNamevn.LabelText = "HOSPITAL_NAMEVN";
			this.txtHospitalNamevn.Location = new Point(6, 6);
			this.txtHospitalNamevn.Name = "txtHospitalNamevn";
			this.txtHospitalNamevn.Size = new Size(360, 20);
			this.txtHospitalNamevn.TabIndex = 0;
			// 
			// txtHospitalNameen
			// 
			this.txtHospitalNameen.BackColor = Color.Transparent;
			this.txtHospitalNameen.LabelText = "HOSPITAL_NAMEEN";
			this.txtHospitalNameen.Location = new Point(6, 32);
			this.txtHospitalNameen.Name = "txtHospitalNameen";
			this.txtHospitalNameen.Size = new Size(360, 20);
			this.txtHospitalNameen.TabIndex = 1;
			// 
			// txtAddress1
			// 
			this.txtAddress1.BackColor = Color.Transparent;
			this.txtAddress1.LabelText = "ADDRESS1";
			this.txtAddress1.Location = new Point(6, 58);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new Size(360, 20);
			this.txtAddress1.TabIndex = 2;
			// 
			// txtEmail
			// 
			this.txtEmail.BackColor = Color.Transparent;
			this.txtEmail.LabelText = "EMAIL";
			this.txtEmail.Location = new Point(6, 84);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new Size(360, 20);
			this.txtEmail.TabIndex = 3;
			// 
			// txtDes
			// 
			this.txtDes.BackColor = Color.Transparent;
			this.txtDes.LabelText = "DES";
			this.txtDes.Location = new Point(6, 110);
			this.txtDes.Name = "txtDes";
			this.txtDes.Size = new Size(360, 20);
			this.txtDes.TabIndex = 4;
			// 
			// txtBranchname
			// 
			this.txtBranchname.BackColor = Color.Transparent;
			this.txtBranchname.LabelText = "BRANCHNAME";
			this.txtBranchname.Location = new Point(6, 136);
			this.txtBranchname.Name = "txtBranchname";
			this.txtBranchname.Size = new Size(360, 20);
			this.txtBranchname.TabIndex = 5;
			// 
			// chkChkbox
			// 
			this.chkChkbox.BackColor = Color.Transparent;
			this.chkChkbox.LabelText = "CHKBOX";
			this.chkChkbox.Location = new Point(6, 162);
			this.chkChkbox.Name = "chkChkbox";
			this.chkChkbox.Size = new Size(360, 20);
			this.chkChkbox.TabIndex = 6;
			// 
			// FrmDm_Hospital_EditDetail
			// 
			this.ClientSize = new Size(374, 224);
			this.Name = "FrmDm_Hospital_EditDetail";
			this.Text = "FrmDm_Hospital_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
