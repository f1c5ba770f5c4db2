using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.TP.Route;

namespace GARRERIA.ShareUI.TP.Route
{
	/// <summary>
	/// One record of Dm_Route_Point_Class, with the columns FrmDm_Route_Point_Group_List shows, bound to the data object's
	/// table. ROUTE_POINT_CLASS_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Route_Point_Group_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtRoutePointClassId;
		private GARRERIATextCom txtRoutePointClassName;
		private GARRERIACheckCom chkActive;

		public FrmDm_Route_Point_Group_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Route_Point_Group_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtRoutePointClassId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ROUTE_POINT_CLASS_ID");
			this.txtRoutePointClassName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ROUTE_POINT_CLASS_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Route_Point_Class(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtRoutePointClassId.SetCase(true);
			this.txtRoutePointClassId.SetTextLength(DataObject.GetFieldInfo("ROUTE_POINT_CLASS_ID"));
			this.txtRoutePointClassName.SetTextLength(DataObject.GetFieldInfo("ROUTE_POINT_CLASS_NAME"));
			base.FocusControl = this.txtRoutePointClassId;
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
			this.txtRoutePointClassId.Enabled = FlagNew;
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
			this.txtRoutePointClassId = new GARRERIATextCom();
			this.txtRoutePointClassName = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtRoutePointClassId);
			this.palMain.Controls.Add(this.txtRoutePointClassName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 90);
			// 
			// txtRoutePointClassId
			// 
			this.txtRoutePointClassId.BackColor = Color.Transparent;
			this.txtRoutePointClassId.LabelText = "ROUTE_POINT_CLASS_ID";
			this.txtRoutePointClassId.Location = new Point(6, 6);
			this.txtRoutePointClassId.Name = "txtRoutePointClassId";
			this.txtRoutePointClassId.Size = new Size(360, 20);
			this.txtRoutePointClassId.TabIndex = 0;
			// 
			// txtRoutePointClassName
			// 
			this.txtRoutePointClassName.BackColor = Color.Transparent;
			this.txtRoutePointClassName.LabelText = "ROUTE_POINT_CLASS_NAME";
			this.txtRoutePointClassName.Location = new Point(6, 32);
			this.txtRoutePointClassName.Name = "txtRoutePointClassName";
			this.txtRoutePointClassName.Size = new Size(360, 20);
			this.txtRoutePointClassName.TabIndex = 1;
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
			// FrmDm_Route_Point_Group_EditDetail
			// 
			this.ClientSize = new Size(374, 120);
			this.Name = "FrmDm_Route_Point_Group_EditDetail";
			this.Text = "FrmDm_Route_Point_Group_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
