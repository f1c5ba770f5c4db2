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
	/// One record of Dm_Bridge_Route, with the columns FrmDm_Bridge_Route_List shows, bound to the data object's
	/// table. BRIDGE_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Bridge_Route_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtPrKey;
		private GARRERIATextCom txtBridgeId;
		private GARRERIATextCom txtRouteId;
		private GARRERIACheckCom chkIsReturn;
		private GARRERIACheckCom chkActive;

		public FrmDm_Bridge_Route_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Bridge_Route_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: this(ftsmain, frm, isnew, SaveandClose, id, condition, null)
		{
		}

		/// <summary>
		/// routeId is the route the calling list is embedded in; a new record takes it as ROUTE_ID.
		/// </summary>
		public FrmDm_Bridge_Route_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, object routeId)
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
				if (routeId != null)
				{
					CurrentRow["ROUTE_ID"] = routeId;
				}
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
			}
		}

		public override void BinControls()
		{
			this.txtPrKey.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PR_KEY");
			this.txtBridgeId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BRIDGE_ID");
			this.txtRouteId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ROUTE_ID");
			this.chkIsReturn.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IS_RETURN");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Bridge_Route(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtBridgeId.SetCase(true);
			this.txtPrKey.SetTextLength(DataObject.GetFieldInfo("PR_KEY"));
			this.txtBridgeId.SetTextLength(DataObject.GetFieldInfo("BRIDGE_ID"));
			this.txtRouteId.SetTextLength(DataObject.GetFieldInfo("ROUTE_ID"));
			base.FocusControl = this.txtBridgeId;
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
			this.txtBridgeId.Enabled = FlagNew;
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
			this.txtPrKey = new GARRERIATextCom();
			this.txtBridgeId = new GARRERIATextCom();
			this.txtRouteId = new GARRERIATextCom();
			this.chkIsReturn = new GARRERIACheckCom();
			this.chkActive = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtPrKey);
			this.palMain.Controls.Add(this.txtBridgeId);
			this.palMain.Controls.Add(this.txtRouteId);
			this.palMain.Controls.Add(this.chkIsReturn);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 142);
			// 
			// txtPrKey
			// 
			this.txtPrKey.BackColor = Color.Transparent;
			this.txtPrKey.LabelText = "PR_KEY";
			this.txtPrKey.Location = new Point(6, 6);
			this.txtPrKey.Name = "txtPrKey";
			this.txtPrKey.Size = new Size(360, 20);
			this.txtPrKey.TabIndex = 0;
			// 
			// txtBridgeId
			// 
			this.txtBridgeId.BackColor = Color.Transparent;
			this.txtBridgeId.LabelText = "BRIDGE_ID";
			this.txtBridgeId.Location = new Point(6, 32);
			this.txtBridgeId.Name = "txtBridgeId";
			this.txtBridgeId.Size = new Size(360, 20);
			this.txtBridgeId.TabIndex = 1;
			// 
			// txtRouteId
			// 
			this.txtRouteId.BackColor = Color.Transparent;
			this.txtRouteId.LabelText = "ROUTE_ID";
			this.txtRouteId.Location = new Point(6, 58);
			this.txtRouteId.Name = "txtRouteId";
			this.txtRouteId.Size = new Size(360, 20);
			this.txtRouteId.TabIndex = 2;
			// 
			// chkIsReturn
			// 
			this.chkIsReturn.BackColor = Color.Transparent;
			this.chkIsReturn.LabelText = "IS_RETURN";
			this.chkIsReturn.Location = new Point(6, 84);
			this.chkIsReturn.Name = "chkIsReturn";
			this.chkIsReturn.Size = new Size(360, 20);
			this.chkIsReturn.TabIndex = 3;
			// 
			// chkActive
			// 
			this.chkActive.BackColor = Color.Transparent;
			this.chkActive.LabelText = "ACTIVE";
			this.chkActive.Location = new Point(6, 110);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new Size(360, 20);
			this.chkActive.TabIndex = 4;
			// 
			// FrmDm_Bridge_Route_EditDetail
			// 
			this.ClientSize = new Size(374, 172);
			this.Name = "FrmDm_Bridge_Route_EditDetail";
			this.Text = "FrmDm_Bridge_Route_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
