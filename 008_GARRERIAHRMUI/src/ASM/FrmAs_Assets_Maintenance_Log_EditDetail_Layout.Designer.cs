using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using GARRERIA.HRMBusiness.ASM;

namespace GARRERIA.HRMUI.ASM
{
	public class FrmAs_Assets_Maintenance_Log_EditDetail_Layout: FrmDataEditDetail_Layout
	{
		private System.ComponentModel.IContainer components = null;
		private GARRERIANameIDCom txtAssetID;
		private LayoutControlItem lciAssetID;
		private GARRERIAComboCom cboIsScheduleMaintenance;
		private LayoutControlItem lciIsScheduleMaintenance;
		private GARRERIADateCom dtMaintenanceDate;
		private LayoutControlItem lciMaintenanceDate;
		private GARRERIACheckCom chkIsSendmail;
		private GARRERIADateCom dtNextMaintenance;
		private LayoutControlItem lciNextMaintenance;
		private LayoutControlItem lciIsSendmail;
		private GARRERIAComboCom cboMaintenanceStatusID;
		private GARRERIANumericCom numCost;
		private GARRERIANameIDCom txtSupplierID;
		private GARRERIANameIDCom txtEmpID;
		private GARRERIATextCom txtMaintenanceStatus;
		private GARRERIAMemoCom memoMaintenanceNote;
		private LayoutControlItem lciMaintenanceNote;
		private LayoutControlItem lciMaintenanceStatus;
		private LayoutControlItem lciEmpID;
		private LayoutControlItem lciSupplierID;
		private LayoutControlItem lciCost;
		private LayoutControlItem lciMaintenanceStatusID;
		private GARRERIADateCom dtVerifyDate;
		private GARRERIADateCom dtCompletedDate;
		private GARRERIADateCom dtEndDate;
		private GARRERIADateCom dtStartDate;
		private GARRERIADateCom dtDueDate;
		private GARRERIATextCom txtRefStatus;
		private GARRERIATextCom txtRefType;
		private GARRERIATextCom txtRefDate;
		private GARRERIATextCom txtRefTitle;
		private GARRERIATextCom txtIFRefno;
		private LayoutControlItem lciIFRefno;
		private LayoutControlItem lciRefTitle;
		private LayoutControlItem lciRefDate;
		private LayoutControlItem lciRefType;
		private LayoutControlItem lciRefStatus;
		private LayoutControlItem lciDueDate;
		private LayoutControlItem lciStartDate;
		private LayoutControlItem lciEndDate;
		private LayoutControlItem lciCompletedDate;
		private LayoutControlItem lciVerifyDate;

		public FrmAs_Assets_Maintenance_Log_EditDetail_Layout()
		{
			InitializeComponent();
		}

		public FrmAs_Assets_Maintenance_Log_EditDetail_Layout(GARRERIAMain ftsmain, FrmDataList frm, bool isnew,bool SaveandClose,object id,string condition):
			base(ftsmain, SaveandClose,condition)
		{
			FlagNew = isnew;
            FrmParent = (GARRERIAForm)frm;
			IdValue=id;
			InitializeComponent();
			LoadLayout();
			LayoutItems();
			BinControls();
			SetControls();
			if ( FlagNew ) NewRecord();
			else DataObject.LoadDataByID(IdValue);
		}

		public override void BinControls()
		{
			Binding binden1 = txtAssetID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Asset_ID");
			Binding binden2 = cboIsScheduleMaintenance.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Is_Schedule_Maintenance");
			Binding binden3 = dtMaintenanceDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Maintenance_Date");
			Binding binden4 = dtNextMaintenance.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Next_Maintenance");
			Binding binden5 = chkIsSendmail.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsSendmail");
			Binding binden6 = memoMaintenanceNote.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Maintenance_Note");
			Binding binden7 = txtEmpID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Emp_ID");
			Binding binden8 = txtSupplierID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".As_Supplier_ID");
			Binding binden9 = numCost.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Cost");
			Binding binden10 = cboMaintenanceStatusID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".As_MaintenanceStatusID");
			Binding binden11 = txtIFRefno.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IFRefno");
			Binding binden12 = txtRefTitle.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RefTitle");
			Binding binden13 = txtRefDate.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RefDate");
			Binding binden14 = txtRefType.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RefType");
			Binding binden15 = txtRefStatus.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RefStatus");
			Binding binden16 = dtDueDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DueDate");
			Binding binden17 = dtStartDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".StartDate");
			Binding binden18 = dtEndDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EndDate");
			Binding binden19 = dtCompletedDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CompletedDate");
			Binding binden20 = dtVerifyDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VerifyDate");
		}

		public override void LoadData()
		{
			DataObject = new As_Assets_Maintenance_Log(GARRERIAMain, FlagNew == true);
		}

		public override void SetControls()
		{
			txtAssetID.Set(GARRERIAMain, DataObject.DataSet, "v_As_Assets_Maintenance_Log", FlagNew == false);
			cboIsScheduleMaintenance.Set(GARRERIAMain, "H", DataObject.DataSet, "H", "N", ComboComType.NameOnly, FlagNew == false);
			txtEmpID.Set(GARRERIAMain, DataObject.DataSet, "v_Hr_Employee", FlagNew == false);
			txtSupplierID.Set(GARRERIAMain, DataObject.DataSet, "v_As_Supplier", FlagNew == false);
			cboMaintenanceStatusID.Set(Hr_Maintenance_Status.GetMaintenanceStatus(GARRERIAMain));
			FocusControl = txtAssetID;
			chkIsSendmail.SetDataTypeBoolean();
			dtDueDate.DateTime.Properties.Mask.EditMask = "g";
			dtDueDate.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtStartDate.DateTime.Properties.Mask.EditMask = "g";
			dtStartDate.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtEndDate.DateTime.Properties.Mask.EditMask = "g";
			dtEndDate.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtCompletedDate.DateTime.Properties.Mask.EditMask = "g";
			dtCompletedDate.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtVerifyDate.DateTime.Properties.Mask.EditMask = "g";
			dtVerifyDate.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			if ( FlagNew == true )
			{
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			else
			{
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
			txtAssetID.UpdateInfo();
			txtEmpID.UpdateInfo();
			txtSupplierID.UpdateInfo();
			if ( FlagNew == false )
			{
				txtAssetID.Enabled = false;
			}
			else
			{
				txtAssetID.Enabled = true;
			}
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}


		private void SetNextMaintenance(string assetId)
		{
			if ( DataObject.DataSet.Tables["v_As_Assets_Maintenance_Log"].PrimaryKey.Length == 0 )
			{
				DataObject.DataSet.Tables["v_As_Assets_Maintenance_Log"].PrimaryKey = new DataColumn[]{DataObject.DataSet.Tables["v_As_Assets_Maintenance_Log"].Columns["Asset_ID"]};
			}
			DateTime maintenanceDate = Convert.ToDateTime(dtMaintenanceDate.DateTime.EditValue);
			DataRow row = DataObject.DataSet.Tables["v_As_Assets_Maintenance_Log"].Rows.Find(assetId);
			if ( row != null)
			{
				if ( row["Cycle_type"].ToString().Trim() != string.Empty )
				{
					if ( row["Cycle_type"].ToString().Trim() == "CYCLE_DAY" )
					{
						dtNextMaintenance.DateTime.EditValue = maintenanceDate.AddDays(Convert.ToInt32(row["Cycle_value"]));
					}
					else if ( row["Cycle_type"].ToString().Trim() == "CYCLE_MONTH")
					{
						dtNextMaintenance.DateTime.EditValue = maintenanceDate.AddMonths(Convert.ToInt32(row["Cycle_value"]));
					}
					else if ( row["Cycle_type"].ToString().Trim() == "CYCLE_YEAR")
					{
						dtNextMaintenance.DateTime.EditValue = maintenanceDate.AddYears(Convert.ToInt32(row["Cycle_value"]));
					}
				}
			}
		}

		private void txtAssetID_Lookup(object sender,EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();
				SetNextMaintenance(txtAssetID.txtID.EditValue.ToString().Trim());
			}
			catch ( Exception ) {}
		}

		private void txtEmpID_Lookup(object sender,EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();
			}
			catch ( Exception ) {}
		}

		private void txtSupplierID_Lookup(object sender,EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();
			}
			catch ( Exception ) {}
		}

		private void dtMaintenanceDate_DateChanged(object sender,EventArgs e)
		{
			SetNextMaintenance(txtAssetID.txtID.EditValue.ToString().Trim());
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.txtAssetID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.lciAssetID = new DevExpress.XtraLayout.LayoutControlItem();
			this.cboIsScheduleMaintenance = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.lciIsScheduleMaintenance = new DevExpress.XtraLayout.LayoutControlItem();
			this.dtMaintenanceDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.lciMaintenanceDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.dtNextMaintenance = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.lciNextMaintenance = new DevExpress.XtraLayout.LayoutControlItem();
			this.chkIsSendmail = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.lciIsSendmail = new DevExpress.XtraLayout.LayoutControlItem();
			this.memoMaintenanceNote = new GARRERIA.Base.Controls.GARRERIAMemoCom();
			this.lciMaintenanceNote = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtMaintenanceStatus = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.lciMaintenanceStatus = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtEmpID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.lciEmpID = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtSupplierID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.lciSupplierID = new DevExpress.XtraLayout.LayoutControlItem();
			this.numCost = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.lciCost = new DevExpress.XtraLayout.LayoutControlItem();
			this.cboMaintenanceStatusID = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.lciMaintenanceStatusID = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtIFRefno = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.lciIFRefno = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtRefTitle = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.lciRefTitle = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtRefDate = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.lciRefDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtRefType = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.lciRefType = new DevExpress.XtraLayout.LayoutControlItem();
			this.txtRefStatus = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.lciRefStatus = new DevExpress.XtraLayout.LayoutControlItem();
			this.dtDueDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.lciDueDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.dtStartDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.lciStartDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.dtEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.lciEndDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.dtCompletedDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.lciCompletedDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.dtVerifyDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.lciVerifyDate = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
			this.layoutControl_Detail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciAssetID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciIsScheduleMaintenance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMaintenanceDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciNextMaintenance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciIsSendmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMaintenanceNote)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMaintenanceStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciEmpID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSupplierID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMaintenanceStatusID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciIFRefno)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRefTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRefDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRefType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRefStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDueDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciCompletedDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciVerifyDate)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(914, 29);
			// 
			// palMain
			// 
			this.palMain.Size = new System.Drawing.Size(12, 594);
			// 
			// layoutControl_Detail
			// 
			this.layoutControl_Detail.Controls.Add(this.dtVerifyDate);
			this.layoutControl_Detail.Controls.Add(this.dtCompletedDate);
			this.layoutControl_Detail.Controls.Add(this.dtEndDate);
			this.layoutControl_Detail.Controls.Add(this.dtStartDate);
			this.layoutControl_Detail.Controls.Add(this.dtDueDate);
			this.layoutControl_Detail.Controls.Add(this.txtRefStatus);
			this.layoutControl_Detail.Controls.Add(this.txtRefType);
			this.layoutControl_Detail.Controls.Add(this.txtRefDate);
			this.layoutControl_Detail.Controls.Add(this.txtRefTitle);
			this.layoutControl_Detail.Controls.Add(this.txtIFRefno);
			this.layoutControl_Detail.Controls.Add(this.cboMaintenanceStatusID);
			this.layoutControl_Detail.Controls.Add(this.numCost);
			this.layoutControl_Detail.Controls.Add(this.txtSupplierID);
			this.layoutControl_Detail.Controls.Add(this.txtEmpID);
			this.layoutControl_Detail.Controls.Add(this.txtMaintenanceStatus);
			this.layoutControl_Detail.Controls.Add(this.memoMaintenanceNote);
			this.layoutControl_Detail.Controls.Add(this.chkIsSendmail);
			this.layoutControl_Detail.Controls.Add(this.dtNextMaintenance);
			this.layoutControl_Detail.Controls.Add(this.dtMaintenanceDate);
			this.layoutControl_Detail.Controls.Add(this.cboIsScheduleMaintenance);
			this.layoutControl_Detail.Controls.Add(this.txtAssetID);
			this.layoutControl_Detail.Size = new System.Drawing.Size(914, 589);
			// 
			// layoutControlGroup_Detail
			// 
			this.layoutControlGroup_Detail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciAssetID,
			this.lciIsScheduleMaintenance,
			this.lciMaintenanceDate,
			this.lciNextMaintenance,
			this.lciIsSendmail,
			this.lciMaintenanceNote,
			this.lciMaintenanceStatus,
			this.lciEmpID,
			this.lciSupplierID,
			this.lciCost,
			this.lciMaintenanceStatusID,
			this.lciIFRefno,
			this.lciRefTitle,
			this.lciRefDate,
			this.lciRefType,
			this.lciRefStatus,
			this.lciDueDate,
			this.lciStartDate,
			this.lciEndDate,
			this.lciCompletedDate,
			this.lciVerifyDate});
			this.layoutControlGroup_Detail.Size = new System.Drawing.Size(914, 589);
			// 
			// txtAssetID
			// 
			this.txtAssetID.DisplayName = "";
			this.txtAssetID.HelpText = "";
			this.txtAssetID.IsChanged = true;
			this.txtAssetID.LabelLength = 150;
			this.txtAssetID.LabelText = "";
			this.txtAssetID.Location = new System.Drawing.Point(20, 33);
			this.txtAssetID.Name = "Asset_ID";
			this.txtAssetID.Size = new System.Drawing.Size(366, 24);
			this.txtAssetID.TabIndex = 0;
			this.txtAssetID.TextIDLength = 100;
			this.txtAssetID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtAssetID_Lookup);
			// 
			// lciAssetID
			// 
			this.lciAssetID.Control = this.txtAssetID;
			this.lciAssetID.CustomizationFormText = "Asset_ID";
			this.lciAssetID.Location = new System.Drawing.Point(0, 0);
			this.lciAssetID.Name = "Asset_ID";
			this.lciAssetID.Size = new System.Drawing.Size(368, 26);
			this.lciAssetID.Text = "Asset_ID";
			this.lciAssetID.TextSize = new System.Drawing.Size(140, 13);
			// 
			// cboIsScheduleMaintenance
			// 
			this.cboIsScheduleMaintenance.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cboIsScheduleMaintenance.HelpText = "";
			this.cboIsScheduleMaintenance.IsChanged = true;
			this.cboIsScheduleMaintenance.LabelLength = 150;
			this.cboIsScheduleMaintenance.LabelText = "";
			this.cboIsScheduleMaintenance.Location = new System.Drawing.Point(20, 165);
			this.cboIsScheduleMaintenance.Name = "Is_Schedule_Maintenance";
			this.cboIsScheduleMaintenance.Size = new System.Drawing.Size(366, 24);
			this.cboIsScheduleMaintenance.TabIndex = 2;
			// 
			// lciIsScheduleMaintenance
			// 
			this.lciIsScheduleMaintenance.Control = this.cboIsScheduleMaintenance;
			this.lciIsScheduleMaintenance.CustomizationFormText = "Is_Schedule_Maintenance";
			this.lciIsScheduleMaintenance.Location = new System.Drawing.Point(0, 132);
			this.lciIsScheduleMaintenance.Name = "Is_Schedule_Maintenance";
			this.lciIsScheduleMaintenance.Size = new System.Drawing.Size(368, 33);
			this.lciIsScheduleMaintenance.Text = "Is_Schedule_Maintenance";
			this.lciIsScheduleMaintenance.TextSize = new System.Drawing.Size(140, 13);
			// 
			// dtMaintenanceDate
			// 
			this.dtMaintenanceDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtMaintenanceDate.HelpText = "";
			this.dtMaintenanceDate.IsChanged = true;
			this.dtMaintenanceDate.LabelLength = 150;
			this.dtMaintenanceDate.LabelText = "";
			this.dtMaintenanceDate.Location = new System.Drawing.Point(20, 63);
			this.dtMaintenanceDate.Name = "Maintenance_Date";
			this.dtMaintenanceDate.Size = new System.Drawing.Size(366, 24);
			this.dtMaintenanceDate.TabIndex = 1;
			this.dtMaintenanceDate.DateChanged += new System.EventHandler(this.dtMaintenanceDate_DateChanged);
			// 
			// lciMaintenanceDate
			// 
			this.lciMaintenanceDate.Control = this.dtMaintenanceDate;
			this.lciMaintenanceDate.CustomizationFormText = "Maintenance_Date";
			this.lciMaintenanceDate.Location = new System.Drawing.Point(0, 29);
			this.lciMaintenanceDate.Name = "Maintenance_Date";
			this.lciMaintenanceDate.Size = new System.Drawing.Size(368, 33);
			this.lciMaintenanceDate.Text = "Maintenance_Date";
			this.lciMaintenanceDate.TextSize = new System.Drawing.Size(140, 13);
			// 
			// dtNextMaintenance
			// 
			this.dtNextMaintenance.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtNextMaintenance.HelpText = "";
			this.dtNextMaintenance.IsChanged = true;
			this.dtNextMaintenance.LabelLength = 150;
			this.dtNextMaintenance.LabelText = "";
			this.dtNextMaintenance.Location = new System.Drawing.Point(473, 132);
			this.dtNextMaintenance.Name = "Next_Maintenance";
			this.dtNextMaintenance.Size = new System.Drawing.Size(415, 24);
			this.dtNextMaintenance.TabIndex = 3;
			// 
			// lciNextMaintenance
			// 
			this.lciNextMaintenance.Control = this.dtNextMaintenance;
			this.lciNextMaintenance.CustomizationFormText = "Next_Maintenance";
			this.lciNextMaintenance.Location = new System.Drawing.Point(453, 99);
			this.lciNextMaintenance.Name = "Next_Maintenance";
			this.lciNextMaintenance.Size = new System.Drawing.Size(419, 33);
			this.lciNextMaintenance.Text = "Next_Maintenance";
			this.lciNextMaintenance.TextSize = new System.Drawing.Size(140, 13);
			// 
			// chkIsSendmail
			// 
			this.chkIsSendmail.HelpText = "";
			this.chkIsSendmail.LabelLenght = 150;
			this.chkIsSendmail.LabelText = "";
			this.chkIsSendmail.Location = new System.Drawing.Point(416, 132);
			this.chkIsSendmail.Name = "IsSendmail";
			this.chkIsSendmail.Size = new System.Drawing.Size(24, 24);
			this.chkIsSendmail.TabIndex = 34;
			// 
			// lciIsSendmail
			// 
			this.lciIsSendmail.Control = this.chkIsSendmail;
			this.lciIsSendmail.CustomizationFormText = "IsSendmail";
			this.lciIsSendmail.Location = new System.Drawing.Point(368, 132);
			this.lciIsSendmail.Name = "IsSendmail";
			this.lciIsSendmail.Size = new System.Drawing.Size(48, 28);
			this.lciIsSendmail.Text = "IsSendmail";
			this.lciIsSendmail.TextSize = new System.Drawing.Size(150, 13);
			// 
			// memoMaintenanceNote
			// 
			this.memoMaintenanceNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.memoMaintenanceNote.HelpText = "";
			this.memoMaintenanceNote.LabelLength = 150;
			this.memoMaintenanceNote.LabelText = "";
			this.memoMaintenanceNote.Location = new System.Drawing.Point(20, 270);
			this.memoMaintenanceNote.Name = "Maintenance_Note";
			this.memoMaintenanceNote.Size = new System.Drawing.Size(366, 69);
			this.memoMaintenanceNote.TabIndex = 6;
			// 
			// lciMaintenanceNote
			// 
			this.lciMaintenanceNote.Control = this.memoMaintenanceNote;
			this.lciMaintenanceNote.CustomizationFormText = "Maintenance_Note";
			this.lciMaintenanceNote.Location = new System.Drawing.Point(0, 237);
			this.lciMaintenanceNote.Name = "Maintenance_Note";
			this.lciMaintenanceNote.Size = new System.Drawing.Size(368, 79);
			this.lciMaintenanceNote.Text = "Maintenance_Note";
			this.lciMaintenanceNote.TextSize = new System.Drawing.Size(140, 13);
			// 
			// txtMaintenanceStatus
			// 
			this.txtMaintenanceStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtMaintenanceStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtMaintenanceStatus.HelpText = "";
			this.txtMaintenanceStatus.LabelLength = 150;
			this.txtMaintenanceStatus.LabelText = "";
			this.txtMaintenanceStatus.Location = new System.Drawing.Point(20, 485);
			this.txtMaintenanceStatus.Name = "Maintenance_Status";
			this.txtMaintenanceStatus.Size = new System.Drawing.Size(209, 36);
			this.txtMaintenanceStatus.TabIndex = 21;
			// 
			// lciMaintenanceStatus
			// 
			this.lciMaintenanceStatus.Control = this.txtMaintenanceStatus;
			this.lciMaintenanceStatus.CustomizationFormText = "Maintenance_Status";
			this.lciMaintenanceStatus.Location = new System.Drawing.Point(0, 452);
			this.lciMaintenanceStatus.Name = "Maintenance_Status";
			this.lciMaintenanceStatus.Size = new System.Drawing.Size(229, 68);
			this.lciMaintenanceStatus.Text = "Maintenance_Status";
			this.lciMaintenanceStatus.TextSize = new System.Drawing.Size(140, 13);
			// 
			// txtEmpID
			// 
			this.txtEmpID.DisplayName = "";
			this.txtEmpID.HelpText = "";
			this.txtEmpID.IsChanged = true;
			this.txtEmpID.LabelLength = 150;
			this.txtEmpID.LabelText = "";
			this.txtEmpID.Location = new System.Drawing.Point(385, 348);
			this.txtEmpID.Name = "Emp_ID";
			this.txtEmpID.Size = new System.Drawing.Size(512, 24);
			this.txtEmpID.TabIndex = 13;
			this.txtEmpID.TextIDLength = 50;
			this.txtEmpID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtEmpID_Lookup);
			// 
			// lciEmpID
			// 
			this.lciEmpID.Control = this.txtEmpID;
			this.lciEmpID.CustomizationFormText = "Emp_ID";
			this.lciEmpID.Location = new System.Drawing.Point(365, 315);
			this.lciEmpID.Name = "Emp_ID";
			this.lciEmpID.Size = new System.Drawing.Size(516, 33);
			this.lciEmpID.Text = "Emp_ID";
			this.lciEmpID.TextSize = new System.Drawing.Size(140, 13);
			// 
			// txtSupplierID
			// 
			this.txtSupplierID.DisplayName = "";
			this.txtSupplierID.HelpText = "";
			this.txtSupplierID.IsChanged = true;
			this.txtSupplierID.LabelLength = 150;
			this.txtSupplierID.LabelText = "";
			this.txtSupplierID.Location = new System.Drawing.Point(20, 315);
			this.txtSupplierID.Name = "As_Supplier_ID";
			this.txtSupplierID.Size = new System.Drawing.Size(366, 24);
			this.txtSupplierID.TabIndex = 10;
			this.txtSupplierID.TextIDLength = 92;
			this.txtSupplierID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtSupplierID_Lookup);
			// 
			// lciSupplierID
			// 
			this.lciSupplierID.Control = this.txtSupplierID;
			this.lciSupplierID.CustomizationFormText = "As_Supplier_ID";
			this.lciSupplierID.Location = new System.Drawing.Point(0, 315);
			this.lciSupplierID.Name = "As_Supplier_ID";
			this.lciSupplierID.Size = new System.Drawing.Size(368, 33);
			this.lciSupplierID.Text = "As_Supplier_ID";
			this.lciSupplierID.TextSize = new System.Drawing.Size(140, 13);
			// 
			// numCost
			// 
			this.numCost.HelpText = "";
			this.numCost.IsChanged = true;
			this.numCost.LabelLength = 150;
			this.numCost.LabelText = "";
			this.numCost.Location = new System.Drawing.Point(20, 204);
			this.numCost.Max = new decimal(new int[] {
			100000000,
			0,
			0,
			0});
			this.numCost.Min = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numCost.Name = "Cost";
			this.numCost.Size = new System.Drawing.Size(366, 24);
			this.numCost.TabIndex = 4;
			// 
			// lciCost
			// 
			this.lciCost.Control = this.numCost;
			this.lciCost.CustomizationFormText = "Cost";
			this.lciCost.Location = new System.Drawing.Point(0, 197);
			this.lciCost.Name = "Cost";
			this.lciCost.Size = new System.Drawing.Size(368, 33);
			this.lciCost.Text = "Cost";
			this.lciCost.TextSize = new System.Drawing.Size(140, 13);
			// 
			// cboMaintenanceStatusID
			// 
			this.cboMaintenanceStatusID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cboMaintenanceStatusID.HelpText = "";
			this.cboMaintenanceStatusID.IsChanged = true;
			this.cboMaintenanceStatusID.LabelLength = 150;
			this.cboMaintenanceStatusID.LabelText = "";
			this.cboMaintenanceStatusID.Location = new System.Drawing.Point(351, 485);
			this.cboMaintenanceStatusID.Name = "As_MaintenanceStatusID";
			this.cboMaintenanceStatusID.Size = new System.Drawing.Size(209, 24);
			this.cboMaintenanceStatusID.TabIndex = 28;
			// 
			// lciMaintenanceStatusID
			// 
			this.lciMaintenanceStatusID.Control = this.cboMaintenanceStatusID;
			this.lciMaintenanceStatusID.CustomizationFormText = "As_MaintenanceStatusID";
			this.lciMaintenanceStatusID.Location = new System.Drawing.Point(229, 452);
			this.lciMaintenanceStatusID.Name = "As_MaintenanceStatusID";
			this.lciMaintenanceStatusID.Size = new System.Drawing.Size(228, 68);
			this.lciMaintenanceStatusID.Text = "As_MaintenanceStatusID";
			this.lciMaintenanceStatusID.TextSize = new System.Drawing.Size(140, 13);
			// 
			// txtIFRefno
			// 
			this.txtIFRefno.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtIFRefno.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtIFRefno.HelpText = "";
			this.txtIFRefno.LabelLength = 150;
			this.txtIFRefno.LabelText = "";
			this.txtIFRefno.Location = new System.Drawing.Point(453, 564);
			this.txtIFRefno.Name = "IFRefno";
			this.txtIFRefno.Size = new System.Drawing.Size(209, 25);
			this.txtIFRefno.TabIndex = 29;
			// 
			// lciIFRefno
			// 
			this.lciIFRefno.Control = this.txtIFRefno;
			this.lciIFRefno.CustomizationFormText = "IFRefno";
			this.lciIFRefno.Location = new System.Drawing.Point(433, 532);
			this.lciIFRefno.Name = "IFRefno";
			this.lciIFRefno.Size = new System.Drawing.Size(457, 57);
			this.lciIFRefno.Text = "IFRefno";
			this.lciIFRefno.TextSize = new System.Drawing.Size(140, 13);
			// 
			// txtRefTitle
			// 
			this.txtRefTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtRefTitle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtRefTitle.HelpText = "";
			this.txtRefTitle.LabelLength = 150;
			this.txtRefTitle.LabelText = "";
			this.txtRefTitle.Location = new System.Drawing.Point(20, 561);
			this.txtRefTitle.Name = "RefTitle";
			this.txtRefTitle.Size = new System.Drawing.Size(209, 25);
			this.txtRefTitle.TabIndex = 24;
			// 
			// lciRefTitle
			// 
			this.lciRefTitle.Control = this.txtRefTitle;
			this.lciRefTitle.CustomizationFormText = "RefTitle";
			this.lciRefTitle.Location = new System.Drawing.Point(0, 532);
			this.lciRefTitle.Name = "RefTitle";
			this.lciRefTitle.Size = new System.Drawing.Size(433, 56);
			this.lciRefTitle.Text = "RefTitle";
			this.lciRefTitle.TextSize = new System.Drawing.Size(140, 13);
			// 
			// txtRefDate
			// 
			this.txtRefDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtRefDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtRefDate.HelpText = "";
			this.txtRefDate.LabelLength = 150;
			this.txtRefDate.LabelText = "";
			this.txtRefDate.Location = new System.Drawing.Point(683, 532);
			this.txtRefDate.Name = "RefDate";
			this.txtRefDate.Size = new System.Drawing.Size(207, 25);
			this.txtRefDate.TabIndex = 24;
			// 
			// lciRefDate
			// 
			this.lciRefDate.Control = this.txtRefDate;
			this.lciRefDate.CustomizationFormText = "RefDate";
			this.lciRefDate.Location = new System.Drawing.Point(663, 530);
			this.lciRefDate.Name = "RefDate";
			this.lciRefDate.Size = new System.Drawing.Size(211, 59);
			this.lciRefDate.Text = "RefDate";
			this.lciRefDate.TextSize = new System.Drawing.Size(140, 13);
			// 
			// txtRefType
			// 
			this.txtRefType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtRefType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtRefType.HelpText = "";
			this.txtRefType.LabelLength = 150;
			this.txtRefType.LabelText = "";
			this.txtRefType.Location = new System.Drawing.Point(919, 531);
			this.txtRefType.Name = "RefType";
			this.txtRefType.Size = new System.Drawing.Size(413, 25);
			this.txtRefType.TabIndex = 24;
			// 
			// lciRefType
			// 
			this.lciRefType.Control = this.txtRefType;
			this.lciRefType.CustomizationFormText = "RefType";
			this.lciRefType.Location = new System.Drawing.Point(877, 529);
			this.lciRefType.Name = "RefType";
			this.lciRefType.Size = new System.Drawing.Size(493, 59);
			this.lciRefType.Text = "RefType";
			this.lciRefType.TextSize = new System.Drawing.Size(140, 13);
			// 
			// txtRefStatus
			// 
			this.txtRefStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtRefStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtRefStatus.HelpText = "";
			this.txtRefStatus.LabelLength = 150;
			this.txtRefStatus.LabelText = "";
			this.txtRefStatus.Location = new System.Drawing.Point(1376, 531);
			this.txtRefStatus.Name = "RefStatus";
			this.txtRefStatus.Size = new System.Drawing.Size(323, 25);
			this.txtRefStatus.TabIndex = 24;
			// 
			// lciRefStatus
			// 
			this.lciRefStatus.Control = this.txtRefStatus;
			this.lciRefStatus.CustomizationFormText = "RefStatus";
			this.lciRefStatus.Location = new System.Drawing.Point(1331, 529);
			this.lciRefStatus.Name = "RefStatus";
			this.lciRefStatus.Size = new System.Drawing.Size(383, 59);
			this.lciRefStatus.Text = "RefStatus";
			this.lciRefStatus.TextSize = new System.Drawing.Size(140, 13);
			// 
			// dtDueDate
			// 
			this.dtDueDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtDueDate.HelpText = "";
			this.dtDueDate.IsChanged = true;
			this.dtDueDate.LabelLength = 150;
			this.dtDueDate.LabelText = "";
			this.dtDueDate.Location = new System.Drawing.Point(20, 564);
			this.dtDueDate.Name = "DueDate";
			this.dtDueDate.Size = new System.Drawing.Size(413, 24);
			this.dtDueDate.TabIndex = 25;
			// 
			// lciDueDate
			// 
			this.lciDueDate.Control = this.dtDueDate;
			this.lciDueDate.CustomizationFormText = "DueDate";
			this.lciDueDate.Location = new System.Drawing.Point(0, 531);
			this.lciDueDate.Name = "DueDate";
			this.lciDueDate.Size = new System.Drawing.Size(433, 56);
			this.lciDueDate.Text = "DueDate";
			this.lciDueDate.TextSize = new System.Drawing.Size(140, 13);
			// 
			// dtStartDate
			// 
			this.dtStartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtStartDate.HelpText = "";
			this.dtStartDate.IsChanged = true;
			this.dtStartDate.LabelLength = 150;
			this.dtStartDate.LabelText = "";
			this.dtStartDate.Location = new System.Drawing.Point(20, 597);
			this.dtStartDate.Name = "StartDate";
			this.dtStartDate.Size = new System.Drawing.Size(413, 24);
			this.dtStartDate.TabIndex = 26;
			// 
			// lciStartDate
			// 
			this.lciStartDate.Control = this.dtStartDate;
			this.lciStartDate.CustomizationFormText = "StartDate";
			this.lciStartDate.Location = new System.Drawing.Point(0, 564);
			this.lciStartDate.Name = "StartDate";
			this.lciStartDate.Size = new System.Drawing.Size(433, 56);
			this.lciStartDate.Text = "StartDate";
			this.lciStartDate.TextSize = new System.Drawing.Size(140, 13);
			// 
			// dtEndDate
			// 
			this.dtEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtEndDate.HelpText = "";
			this.dtEndDate.IsChanged = true;
			this.dtEndDate.LabelLength = 150;
			this.dtEndDate.LabelText = "";
			this.dtEndDate.Location = new System.Drawing.Point(449, 597);
			this.dtEndDate.Name = "EndDate";
			this.dtEndDate.Size = new System.Drawing.Size(441, 24);
			this.dtEndDate.TabIndex = 27;
			// 
			// lciEndDate
			// 
			this.lciEndDate.Control = this.dtEndDate;
			this.lciEndDate.CustomizationFormText = "EndDate";
			this.lciEndDate.Location = new System.Drawing.Point(429, 564);
			this.lciEndDate.Name = "EndDate";
			this.lciEndDate.Size = new System.Drawing.Size(445, 56);
			this.lciEndDate.Text = "EndDate";
			this.lciEndDate.TextSize = new System.Drawing.Size(140, 13);
			// 
			// dtCompletedDate
			// 
			this.dtCompletedDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtCompletedDate.HelpText = "";
			this.dtCompletedDate.IsChanged = true;
			this.dtCompletedDate.LabelLength = 150;
			this.dtCompletedDate.LabelText = "";
			this.dtCompletedDate.Location = new System.Drawing.Point(904, 564);
			this.dtCompletedDate.Name = "CompletedDate";
			this.dtCompletedDate.Size = new System.Drawing.Size(446, 24);
			this.dtCompletedDate.TabIndex = 30;
			// 
			// lciCompletedDate
			// 
			this.lciCompletedDate.Control = this.dtCompletedDate;
			this.lciCompletedDate.CustomizationFormText = "CompletedDate";
			this.lciCompletedDate.Location = new System.Drawing.Point(884, 531);
			this.lciCompletedDate.Name = "CompletedDate";
			this.lciCompletedDate.Size = new System.Drawing.Size(450, 57);
			this.lciCompletedDate.Text = "CompletedDate";
			this.lciCompletedDate.TextSize = new System.Drawing.Size(140, 13);
			// 
			// dtVerifyDate
			// 
			this.dtVerifyDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtVerifyDate.HelpText = "";
			this.dtVerifyDate.IsChanged = true;
			this.dtVerifyDate.LabelLength = 150;
			this.dtVerifyDate.LabelText = "";
			this.dtVerifyDate.Location = new System.Drawing.Point(19, 97);
			this.dtVerifyDate.Name = "VerifyDate";
			this.dtVerifyDate.Size = new System.Drawing.Size(367, 24);
			this.dtVerifyDate.TabIndex = 39;
			// 
			// lciVerifyDate
			// 
			this.lciVerifyDate.Control = this.dtVerifyDate;
			this.lciVerifyDate.CustomizationFormText = "Verify Date";
			this.lciVerifyDate.Location = new System.Drawing.Point(0, 66);
			this.lciVerifyDate.Name = "VerifyDate";
			this.lciVerifyDate.Size = new System.Drawing.Size(369, 66);
			this.lciVerifyDate.Text = "VerifyDate";
			this.lciVerifyDate.TextSize = new System.Drawing.Size(140, 13);
			// 
			// FrmAs_Assets_Maintenance_Log_EditDetail_Layout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(914, 623);
			this.Name = "FrmAs_Assets_Maintenance_Log_EditDetail_Layout";
			this.Text = "FrmAs_Assets_Maintenance_Log_EditDetail_Layout";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
			this.layoutControl_Detail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciAssetID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciIsScheduleMaintenance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMaintenanceDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciNextMaintenance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciIsSendmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMaintenanceNote)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMaintenanceStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciEmpID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSupplierID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMaintenanceStatusID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciIFRefno)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRefTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRefDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRefType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciRefStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDueDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciCompletedDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciVerifyDate)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
