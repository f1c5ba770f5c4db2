/*
 * Edit form for a single building record. Three controls are bound to the ID, name and active
 * columns of the table held by DataObject. The form then either starts a new row or loads the row
 * for the key it was given. The parameterised constructor fixes the order of work: mode flags
 * first, then the designer controls, layout, bindings and control settings, and the data last. The
 * ID box can be edited only while the record is new.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA.Base.Layout;
using GARRERIA;


namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Building_EditDetail.
	/// </summary>
	public class FrmDm_Building_EditDetail : FrmDataEditDetail
	{
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
		private GARRERIA.Base.Controls.GARRERIATextCom txtBuildingName;
		private GARRERIA.Base.Controls.GARRERIATextCom txtBuildingId;
        public FrmDm_Building_EditDetail()
		{
			InitializeComponent();
		}
		/// <summary>
		/// FlagNew and IdValue are set before anything else because the last step reads them to
		/// choose between NewRecord and LoadDataByID.
		/// </summary>
		public FrmDm_Building_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition ) :base(ftsmain, SaveandClose, condition)
		{
			FlagNew = isnew;
            FrmParent = frm;
			IdValue = id;
			InitializeComponent();
			LoadLayout();
			// BinControls and SetControls both read DataObject, so it must already exist when the
			// constructor body reaches them; LoadData is where this form creates it.
			BinControls();
			SetControls();
			// The bindings are already in place, so the new or loaded row appears in the controls
			// through them.
			if (FlagNew) NewRecord();
			else DataObject.LoadDataByID(IdValue);
		}
		#region Załąn ĐŠŊ Hąm Overrided
		public override void BinControls()
		{
			// Each binding uses a "Table.Column" path on the DataSet, so the control follows the
			// current row of DataObject's table; a misspelt column name breaks the binding.
			txtBuildingId.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".BUILDING_ID");
			txtBuildingName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".BUILDING_NAME");
			chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,DataObject.TableName + ".ACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Building(base.GARRERIAMain,true);
		}

		public override void SetControls()
		{
            txtBuildingId.SetCase(true);
			txtBuildingId.SetTextLength(DataObject.GetFieldInfo("BUILDING_ID"));
			txtBuildingId.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            txtBuildingName.SetTextLength(DataObject.GetFieldInfo("BUILDING_NAME"));
            FocusControl = txtBuildingId;
		}
		#endregion
		

		#region Load ToolBar, Layout
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// A new record always shows Save-and-Close, while an existing record hides
			// Save-and-New.
			if (this.FlagNew) 
			{
				this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}else
			{
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}

			
		}

		
		#endregion

		#region Ừlạn ĐŠŊ Hąm Overrided
		public override void UpdateInfo()
		{
			base.UpdateInfo ();
			// The key stays fixed once the record exists; base.UpdateInfo runs first so this
			// choice is applied after the base class's own updates.
			if (!this.FlagNew) this.txtBuildingId.Enabled=false;
			else this.txtBuildingId.Enabled=true;
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}
        #endregion

		#region Ú­ng dáťĨng tháŧąc hiáŧn Clean up tĂ i nguyÃŠn

		protected override void Dispose(bool disposing)
		{
			// This class's InitializeComponent never assigns components, so here the null check
			// keeps Dispose from touching it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

        #region Designer generated code

		/// <summary>
		/// The tab order is ID (0), active (1), name (2), which matches the screen: the active box
		/// sits to the right of the ID at x=177. The client height of 85 is the 26-pixel toolbar
		/// plus the 59-pixel panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtBuildingId = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtBuildingName = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(247, 26);
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtBuildingId);
			this.palMain.Controls.Add(this.txtBuildingName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(247, 59);
			// 
			// txtBuildingId
			// 
			this.txtBuildingId.BackColor = System.Drawing.Color.Transparent;
			this.txtBuildingId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtBuildingId.HelpText = "";
			this.txtBuildingId.LabelText = "txtBuildingId";
			this.txtBuildingId.Location = new System.Drawing.Point(6, 6);
			this.txtBuildingId.Name = "txtBuildingId";
			this.txtBuildingId.Size = new System.Drawing.Size(165, 20);
			this.txtBuildingId.TabIndex = 0;
			this.txtBuildingId.Text = "txtBuildingId";
			// 
			// txtBuildingName
			// 
			this.txtBuildingName.BackColor = System.Drawing.Color.Transparent;
			this.txtBuildingName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtBuildingName.HelpText = "";
			this.txtBuildingName.LabelText = "txtBuildingName";
			this.txtBuildingName.Location = new System.Drawing.Point(6, 32);
			this.txtBuildingName.Name = "txtBuildingName";
			this.txtBuildingName.Size = new System.Drawing.Size(232, 20);
			this.txtBuildingName.TabIndex = 2;
			this.txtBuildingName.Text = "txtBuildingName";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 44;
			this.chkActive.LabelText = "Active";
			this.chkActive.Location = new System.Drawing.Point(177, 6);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(64, 20);
			this.chkActive.TabIndex = 1;
			this.chkActive.Text = "Active";
			// 
			// FrmDm_Building_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(247, 85);
			this.Name = "FrmDm_Building_EditDetail";
			this.Text = "FrmDm_Building_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
