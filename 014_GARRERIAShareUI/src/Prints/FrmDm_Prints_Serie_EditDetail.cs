using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.ShareUI.Prints
{
	/// <summary>
	/// One record of Dm_Prints_Serie, with the columns FrmDm_Prints_Serie_List shows, bound to the data object's
	/// table. PRINTS_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Prints_Serie_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtPrintsId;
		private GARRERIATextCom txtPrintsSerie;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_Prints_Serie_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Prints_Serie_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtPrintsId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PRINTS_ID");
			this.txtPrintsSerie.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PRINTS_SERIE");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Prints_Serie(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtPrintsId.SetCase(true);
			this.txtPrintsId.SetTextLength(DataObject.GetFieldInfo("PRINTS_ID"));
			this.txtPrintsSerie.SetTextLength(DataObject.GetFieldInfo("PRINTS_SERIE"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtPrintsId;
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
			this.txtPrintsId.Enabled = FlagNew;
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
			this.txtPrintsId = new GARRERIATextCom();
			this.txtPrintsSerie = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtPrintsId);
			this.palMain.Controls.Add(this.txtPrintsSerie);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtPrintsId
			// 
			this.txtPrintsId.BackColor = Color.Transparent;
			this.txtPrintsId.LabelText = "PRINTS_ID";
			this.txtPrintsId.Location = new Point(6, 6);
			this.txtPrintsId.Name = "txtPrintsId";
			this.txtPrintsId.Size = new Size(360, 20);
			this.txtPrintsId.TabIndex = 0;
			// 
			// txtPrintsSerie
			// 
			this.txtPrintsSerie.BackColor = Color.Transparent;
			this.txtPrintsSerie.LabelText = "PRINTS_SERIE";
			this.txtPrintsSerie.Location = new Point(6, 32);
			this.txtPrintsSerie.Name = "txtPrintsSerie";
			this.txtPrintsSerie.Size = new Size(360, 20);
			this.txtPrintsSerie.TabIndex = 1;
			// 
			// chkActive
			// 
			this.chkActive.BackColor = Color.Transparent;
			this.chkActive.LabelText = "ACTIVE";
			this.chkActive.Location = new Point(6, 58);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new Size(360, 20);
			this.chkActive.TabIndex = 2;
			// 
			// txtUserId
			// 
			this.txtUserId.BackColor = Color.Transparent;
			this.txtUserId.LabelText = "USER_ID";
			this.txtUserId.Location = new Point(6, 84);
			this.txtUserId.Name = "txtUserId";
			this.txtUserId.Size = new Size(360, 20);
			this.txtUserId.TabIndex = 3;
			// 
			// FrmDm_Prints_Serie_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Prints_Serie_EditDetail";
			this.Text = "FrmDm_Prints_Serie_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
