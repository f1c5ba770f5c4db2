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
	/// One record of Dm_Provinces, with the columns FrmDm_Provinces_List shows, bound to the data object's
	/// table. ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Provinces_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtId;
		private GARRERIATextCom txtIdrCountries;
		private GARRERIATextCom txtIdate;
		private GARRERIATextCom txtIdrDistricts;
		private GARRERIATextCom txtDs;
		private GARRERIACheckCom chkDefaultrecord;
		private GARRERIATextCom txtCode;
		private GARRERIATextCom txtName;

		public FrmDm_Provinces_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Provinces_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ID");
			this.txtIdrCountries.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IDR_COUNTRIES");
			this.txtIdate.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IDATE");
			this.txtIdrDistricts.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IDR_DISTRICTS");
			this.txtDs.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DS");
			this.chkDefaultrecord.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DEFAULTRECORD");
			this.txtCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CODE");
			this.txtName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NAME");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Provinces(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtId.SetCase(true);
			this.txtId.SetTextLength(DataObject.GetFieldInfo("ID"));
			this.txtIdrCountries.SetTextLength(DataObject.GetFieldInfo("IDR_COUNTRIES"));
			this.txtIdate.SetTextLength(DataObject.GetFieldInfo("IDATE"));
			this.txtIdrDistricts.SetTextLength(DataObject.GetFieldInfo("IDR_DISTRICTS"));
			this.txtDs.SetTextLength(DataObject.GetFieldInfo("DS"));
			this.txtCode.SetTextLength(DataObject.GetFieldInfo("CODE"));
			this.txtName.SetTextLength(DataObject.GetFieldInfo("NAME"));
			base.FocusControl = this.txtId;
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
			this.txtId.Enabled = FlagNew;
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
			this.txtId = new GARRERIATextCom();
			this.txtIdrCountries = new GARRERIATextCom();
			this.txtIdate = new GARRERIATextCom();
			this.txtIdrDistricts = new GARRERIATextCom();
			this.txtDs = new GARRERIATextCom();
			this.chkDefaultrecord = new GARRERIACheckCom();
			this.txtCode = new GARRERIATextCom();
			this.txtName = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtId);
			this.palMain.Controls.Add(this.txtIdrCountries);
			this.palMain.Controls.Add(this.txtIdate);
			this.palMain.Controls.Add(this.txtIdrDistricts);
			this.palMain.Controls.Add(this.txtDs);
			this.palMain.Controls.Add(this.chkDefaultrecord);
			this.palMain.Controls.Add(this.txtCode);
			this.palMain.Controls.Add(this.txtName);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 220);
			// 
			// txtId
			// 
			this.txtId.BackColor = Color.Transparent;
			this.txtId.LabelText = "ID";
			this.txtId.Location = new Point(6, 6);
			this.txtId.Name = "txtId";
			this.txtId.Size = new Size(360, 20);
			this.txtId.TabIndex = 0;
			// 
			// txtIdrCountries
			// 
			this.txtIdrCountries.BackColor = Color.Transparent;
			this.txtIdrCountries.LabelText = "IDR_COUNTRIES";
			this.txtIdrCountries.Location = new Point(6, 32);
			this.txtIdrCountries.Name = "txtIdrCountries";
			this.txtIdrCountries.Size = new Size(360, 20);
			this.txtIdrCountries.TabIndex = 1;
			// 
			// txtIdate
			// 
			this.txtIdate.BackColor = Color.Transparent;
			this.txtIdate.LabelText = "IDATE";
			this.txtIdate.Location = new Point(6, 58);
			this.txtIdate.Name = "txtIdate";
			this.txtIdate.Size = new Size(360, 20);
			this.txtIdate.TabIndex = 2;
			// 
			// txtIdrDistricts
			// 
			this.txtIdrDistricts.BackColor = Color.Transparent;
			this.txtIdrDistricts.LabelText = "IDR_DISTRICTS";
			this.txtIdrDistricts.Location = new Point(6, 84);
			this.txtIdrDistricts.Name = "txtIdrDistricts";
			this.txtIdrDistricts.Size = new Size(360, 20);
			this.txtIdrDistricts.TabIndex = 3;
			// 
			// txtDs
			// 
			this.txtDs.BackColor = Color.Transparent;
			this.txtDs.LabelText = "DS";
			this.txtDs.Location = new Point(6, 110);
			this.txtDs.Name = "txtDs";
			this.txtDs.Size = new Size(360, 20);
			this.txtDs.TabIndex = 4;
			// 
			// chkDefaultrecord
			// 
			this.chkDefaultrecord.BackColor = Color.Transparent;
			this.chkDefaultrecord.LabelText = "DEFAULTRECORD";
			this.chkDefaultrecord.Location = new Point(6, 136);
			this.chkDefaultrecord.Name = "chkDefaultrecord";
			this.chkDefaultrecord.Size = new Size(360, 20);
			this.chkDefaultrecord.TabIndex = 5;
			// 
			// txtCode
			// 
			this.txtCode.BackColor = Color.Transparent;
			this.txtCode.LabelText = "CODE";
			this.txtCode.Location = new Point(6, 162);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new Size(360, 20);
			this.txtCode.TabIndex = 6;
			// 
			// txtName
			// 
			this.txtName.BackColor = Color.Transparent;
			this.txtName.LabelText = "NAME";
			this.txtName.Location = new Point(6, 188);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(360, 20);
			this.txtName.TabIndex = 7;
			// 
			// FrmDm_Provinces_EditDetail
			// 
			this.ClientSize = new Size(374, 250);
			this.Name = "FrmDm_Provinces_EditDetail";
			this.Text = "FrmDm_Provinces_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
