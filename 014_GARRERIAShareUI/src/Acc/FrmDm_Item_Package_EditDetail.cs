using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_Item_Package, with the columns FrmDm_Item_Package_List shows, bound to the data object's
	/// table. ID_ITEM_LAST_MODIFIED is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Item_Package_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIACheckCom chkChecked;
		private GARRERIATextCom txtIdItemLastModified;
		private GARRERIATextCom txtIdRelation;
		private GARRERIATextCom txtIdLastModified;
		private GARRERIADateCom txtDateLastModified;
		private GARRERIANumericCom txtPartBalance;

		public FrmDm_Item_Package_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Item_Package_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.chkChecked.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CHECKED");
			this.txtIdItemLastModified.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ID_ITEM_LAST_MODIFIED");
			this.txtIdRelation.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ID_RELATION");
			this.txtIdLastModified.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ID_LAST_MODIFIED");
			this.txtDateLastModified.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DATE_LAST_MODIFIED");
			this.txtPartBalance.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PART_BALANCE");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Item_Package(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtIdItemLastModified.SetCase(true);
			this.txtIdItemLastModified.SetTextLength(DataObject.GetFieldInfo("ID_ITEM_LAST_MODIFIED"));
			this.txtIdRelation.SetTextLength(DataObject.GetFieldInfo("ID_RELATION"));
			this.txtIdLastModified.SetTextLength(DataObject.GetFieldInfo("ID_LAST_MODIFIED"));
			base.FocusControl = this.txtIdItemLastModified;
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
			this.txtIdItemLastModified.Enabled = FlagNew;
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
			this.chkChecked = new GARRERIACheckCom();
			this.txtIdItemLastModified = new GARRERIATextCom();
			this.txtIdRelation = new GARRERIATextCom();
			this.txtIdLastModified = new GARRERIATextCom();
			this.txtDateLastModified = new GARRERIADateCom();
			this.txtPartBalance = new GARRERIANumericCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.chkChecked);
			this.palMain.Controls.Add(this.txtIdItemLastModified);
			this.palMain.Controls.Add(this.txtIdRelation);
			this.palMain.Controls.Add(this.txtIdLastModified);
			this.palMain.Controls.Add(this.txtDateLastModified);
			this.palMain.Controls.Add(this.txtPartBalance);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 168);
			// 
			// chkChecked
			// 
			this.chkChecked.BackColor = Color.Transparent;
			this.chkChecked.LabelText = "CHECKED";
			this.chkChecked.Location = new Point(6, 6);
			this.chkChecked.Name = "chkChecked";
			this.chkChecked.Size = new Size(360, 20);
			this.chkChecked.TabIndex = 0;
			// 
			// txtIdItemLastModified
			// 
			this.txtIdItemLastModified.BackColor = Color.Transparent;
			this.txtIdItemLastModified.LabelText = "ID_ITEM_LAST_MODIFIED";
			this.txtIdItemLastModified.Location = new Point(6, 32);
			this.txtIdItemLastModified.Name = "txtIdItemLastModified";
			this.txtIdItemLastModified.Size = new Size(360, 20);
			this.txtIdItemLastModified.TabIndex = 1;
			// 
			// txtIdRelation
			// 
			this.txtIdRelation.BackColor = Color.Transparent;
			this.txtIdRelation.LabelText = "ID_RELATION";
			this.txtIdRelation.Location = new Point(6, 58);
			this.txtIdRelation.Name = "txtIdRelation";
			this.txtIdRelation.Size = new Size(360, 20);
			this.txtIdRelation.TabIndex = 2;
			// 
			// txtIdLastModified
			// 
			this.txtIdLastModified.BackColor = Color.Transparent;
			this.txtIdLastModified.LabelText = "ID_LAST_MODIFIED";
			this.txtIdLastModified.Location = new Point(6, 84);
			this.txtIdLastModified.Name = "txtIdLastModified";
			this.txtIdLastModified.Size = new Size(360, 20);
			this.txtIdLastModified.TabIndex = 3;
			// 
			// txtDateLastModified
			// 
			this.txtDateLastModified.BackColor = Color.Transparent;
			this.txtDateLastModified.LabelText = "DATE_LAST_MODIFIED";
			this.txtDateLastModified.Location = new Point(6, 110);
			this.txtDateLastModified.Name = "txtDateLastModified";
			this.txtDateLastModified.Size = new Size(360, 20);
			this.txtDateLastModified.TabIndex = 4;
			// 
			// txtPartBalance
			// 
			this.txtPartBalance.BackColor = Color.Transparent;
			this.txtPartBalance.LabelText = "PART_BALANCE";
			this.txtPartBalance.Location = new Point(6, 136);
			this.txtPartBalance.Name = "txtPartBalance";
			this.txtPartBalance.Size = new Size(360, 20);
			this.txtPartBalance.TabIndex = 5;
			// 
			// FrmDm_Item_Package_EditDetail
			// 
			this.ClientSize = new Size(374, 198);
			this.Name = "FrmDm_Item_Package_EditDetail";
			this.Text = "FrmDm_Item_Package_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
