/*
 * Edits a single warehouse record, with each control bound to a column of the Dm_Warehouse table
 * so that edits go straight into the shared DataSet. The constructor stores the new-record flag,
 * the parent list form and the record id, then builds controls, loads the layout, binds and
 * configures the controls. It then either starts a new record or loads the existing one by id.
 * FlagNew drives several steps: the id box is set up and enabled only for new records, and the
 * save-new toolbar button appears only for them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for Frm_Warehouse_EditDetail.
	/// </summary>
	public class FrmDm_Warehouse_EditDetail : FrmDataEditDetail
	{
		private GARRERIA.Base.Controls.GARRERIATextCom txtWarehouse_Id;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
		private GARRERIA.Base.Controls.GARRERIATextCom txtWarehouse_Name;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboRoom_Id;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboOrganization_Id;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboWarehouse_Class_Id;
		private GARRERIA.Base.Controls.GARRERIAComboCom txtCost_Account_Id;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Parent;
		private GARRERIA.Base.Controls.GARRERIATextCom txtComment;
		private System.ComponentModel.IContainer components;

		public FrmDm_Warehouse_EditDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		public FrmDm_Warehouse_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, 
			bool SaveandClose, Object id, string condition) : base(ftsmain,SaveandClose, condition)
		{
			// These fields must be set before LoadLayout, SetControls and UpdateInfo run, because
			// all three read FlagNew.
			FlagNew		= isnew;
			FrmParent	= frm;
			IdValue		= id;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadLayout();
			//
			// Binding va gan gia tri 
			//
			BinControls();
			// Binding comes before NewRecord or LoadDataByID so that the controls show the values
			// of the row that is added or loaded.
			SetControls();
			if (FlagNew)
			{
				NewRecord();
			}
			else
			{				
				//
				// Tim theo ID
				//
				DataObject.LoadDataByID(this.IdValue);
			}
		}
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			//
			// Thiết kế hiển thị form
			//
			this.txtWarehouse_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtWarehouse_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.cboRoom_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.cboOrganization_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.cboWarehouse_Class_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtCost_Account_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.chkIs_Parent = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtComment = new GARRERIA.Base.Controls.GARRERIATextCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(537, 24);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.cboWarehouse_Class_Id);
			this.palMain.Controls.Add(this.txtWarehouse_Id);
			this.palMain.Controls.Add(this.chkIs_Parent);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtWarehouse_Name);
			this.palMain.Controls.Add(this.cboRoom_Id);
			this.palMain.Controls.Add(this.cboOrganization_Id);
			this.palMain.Controls.Add(this.txtCost_Account_Id);
			this.palMain.Controls.Add(this.txtComment);
			this.palMain.Location = new System.Drawing.Point(0, 24);
			this.palMain.Size = new System.Drawing.Size(537, 192);

			// 
			// txtWarehouse_Id
			// 
			this.txtWarehouse_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtWarehouse_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtWarehouse_Id.HelpText = "";
			this.txtWarehouse_Id.LabelLength = 90;
			this.txtWarehouse_Id.LabelText = "Mã kho:";
			this.txtWarehouse_Id.Location = new System.Drawing.Point(6, 6);
			this.txtWarehouse_Id.Name = "txtWarehouse_Id";
			this.txtWarehouse_Id.Size = new System.Drawing.Size(152, 20);
			this.txtWarehouse_Id.TabIndex = 4;
			this.txtWarehouse_Id.Text = "Mã kho:";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 36;
			this.chkActive.LabelText = "Active";
			this.chkActive.Location = new System.Drawing.Point(190, 6);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(56, 20);
			this.chkActive.TabIndex = 5;
			this.chkActive.Text = "Active";
			// 
			// txtWarehouse_Name
			// 
			this.txtWarehouse_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtWarehouse_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtWarehouse_Name.HelpText = "";
			this.txtWarehouse_Name.LabelLength = 90;
			this.txtWarehouse_Name.LabelText = "Tên kho:";
			this.txtWarehouse_Name.Location = new System.Drawing.Point(6, 32);
			this.txtWarehouse_Name.Name = "txtWarehouse_Name";
			this.txtWarehouse_Name.Size = new System.Drawing.Size(519, 20);
			this.txtWarehouse_Name.TabIndex = 6;
			this.txtWarehouse_Name.Text = "Tên kho:";
			// 
			// cboRoom_Id
			// 
			this.cboRoom_Id.BackColor = System.Drawing.Color.Transparent;
			this.cboRoom_Id.HelpText = "";
			this.cboRoom_Id.IsChanged = false;
			this.cboRoom_Id.LabelLength = 90;
			this.cboRoom_Id.LabelText = "Phòng:";
			this.cboRoom_Id.Location = new System.Drawing.Point(6, 83);
			this.cboRoom_Id.Name = "cboRoom_Id";
			this.cboRoom_Id.Size = new System.Drawing.Size(519, 20);
			this.cboRoom_Id.TabIndex = 7;
			this.cboRoom_Id.Text = "Phòng:";
			// 
			// cboOrganization_Id
			// 
			this.cboOrganization_Id.BackColor = System.Drawing.Color.Transparent;
			this.cboOrganization_Id.HelpText = "";
			this.cboOrganization_Id.IsChanged = false;
			this.cboOrganization_Id.LabelLength = 90;
			this.cboOrganization_Id.LabelText = "Đơn vị:";
			this.cboOrganization_Id.Location = new System.Drawing.Point(6, 109);
			this.cboOrganization_Id.Name = "cboOrganization_Id";
			this.cboOrganization_Id.Size = new System.Drawing.Size(519, 20);
			this.cboOrganization_Id.TabIndex = 8;
			this.cboOrganization_Id.Text = "Đơn vị:";
			// 
			// cboWarehouse_Class_Id
			// 
			this.cboWarehouse_Class_Id.BackColor = System.Drawing.Color.Transparent;
			this.cboWarehouse_Class_Id.HelpText = "";
			this.cboWarehouse_Class_Id.IsChanged = false;
			this.cboWarehouse_Class_Id.LabelLength = 90;
			this.cboWarehouse_Class_Id.LabelText = "Loại Kho";
			this.cboWarehouse_Class_Id.Location = new System.Drawing.Point(6, 58);
			this.cboWarehouse_Class_Id.Name = "cboWarehouse_Class_Id";
			this.cboWarehouse_Class_Id.Size = new System.Drawing.Size(519, 20);
			this.cboWarehouse_Class_Id.TabIndex = 9;
			this.cboWarehouse_Class_Id.Text = "Loại Kho";
			// 
			// txtCost_Account_Id
			// 
			this.txtCost_Account_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtCost_Account_Id.HelpText = "";
			this.txtCost_Account_Id.IsChanged = false;
			this.txtCost_Account_Id.LabelLength = 90;
			this.txtCost_Account_Id.LabelText = "Tk kho";
			this.txtCost_Account_Id.Location = new System.Drawing.Point(6, 132);
			this.txtCost_Account_Id.Name = "txtCost_Account_Id";
			this.txtCost_Account_Id.Size = new System.Drawing.Size(519, 20);
			this.txtCost_Account_Id.TabIndex = 10;
			this.txtCost_Account_Id.Text = "Tk kho";
			// 
			// chkIs_Parent
			// 
			this.chkIs_Parent.BackColor = System.Drawing.Color.Transparent;
			this.chkIs_Parent.HelpText = "";
			this.chkIs_Parent.LabelLenght = 72;
			this.chkIs_Parent.LabelText = "Kho tổng hợp";
			this.chkIs_Parent.Location = new System.Drawing.Point(261, 6);
			this.chkIs_Parent.Name = "chkIs_Parent";
			this.chkIs_Parent.Size = new System.Drawing.Size(92, 20);
			this.chkIs_Parent.TabIndex = 11;
			this.chkIs_Parent.Text = "Kho tổng hợp";
			// 
			// txtComment
			// 
			this.txtComment.BackColor = System.Drawing.Color.Transparent;
			this.txtComment.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtComment.HelpText = "";
			this.txtComment.LabelLength = 90;
			this.txtComment.LabelText = "Ghi chú";
			this.txtComment.Location = new System.Drawing.Point(6, 158);
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(519, 20);
			this.txtComment.TabIndex = 12;
			this.txtComment.Text = "Ghi chú";
			// 
			// FrmDm_Warehouse_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(537, 216);
			this.Name = "FrmDm_Warehouse_EditDetail";
			this.Text = "FrmDm_Warehouse_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        

		#endregion


		#region Binding
		/// <summary>
        /// Binding control.
        /// Hàm binding control
		/// </summary>
		public override void BinControls()
		{
			// The data member has the form "Table.Column", so a table named DM_WAREHOUSE binds
			// this box to DM_WAREHOUSE.WAREHOUSE_ID.
			this.txtWarehouse_Id.Textbox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".WAREHOUSE_ID");

			this.txtWarehouse_Name.Textbox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".WAREHOUSE_NAME");

			this.cboRoom_Id.ComboBox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".ROOM_ID");
			this.cboWarehouse_Class_Id.ComboBox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".WAREHOUSE_CLASS_ID");

			this.cboOrganization_Id.ComboBox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".ORGANIZATION_ID");

			this.chkActive.CheckBox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".ACTIVE");

			// txtCost_Account_Id is a combo control despite its prefix, so it binds through
			// ComboBox rather than Textbox.
			this.txtCost_Account_Id.ComboBox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".COST_ACCOUNT_ID");
           
			
			this.chkIs_Parent.CheckBox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".IS_PARENT");

			this.txtComment.Textbox.DataBindings.Add("EditValue",
				DataObject.DataSet, DataObject.TableName+".COMMENT");
        }
		#endregion


		#region Other overrider methods
		
		public override void LoadData()
		{
			DataObject = new Dm_Warehouse(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtWarehouse_Id.SetCase(true);
			this.txtWarehouse_Id.SetTextLength(DataObject.GetFieldInfo("WAREHOUSE_ID"));
			 
			if (FlagNew)
			{
				// The id box gets the data table only for a new record, since an existing record's
				// id cannot be edited.
				this.txtWarehouse_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
			}

			this.txtWarehouse_Name.SetTextLength(DataObject.GetFieldInfo("WAREHOUSE_NAME"));

			// Each combo takes its choices from a lookup table in the same DataSet and maps the
			// stored id column to a name column, shown as id only, id plus name, or name only
			// depending on the ComboComType.
			this.cboWarehouse_Class_Id.Set(GARRERIAMain, "DM_WAREHOUSE_CLASS",
				DataObject.DataSet, "WAREHOUSE_CLASS_ID", "WAREHOUSE_CLASS_NAME",
				GARRERIA.Base.Controls.ComboComType.IDOnly,true);

			this.cboRoom_Id.Set(GARRERIAMain, "DM_ROOM",
				DataObject.DataSet, "ROOM_ID", "ROOM_NAME",
				GARRERIA.Base.Controls.ComboComType.IDName,false);

			this.cboOrganization_Id.Set(GARRERIAMain, "DM_ORGANIZATION",
				DataObject.DataSet, "ORGANIZATION_ID", "ORGANIZATION_NAME",
				GARRERIA.Base.Controls.ComboComType.IDOnly,true);

			txtCost_Account_Id.Set(GARRERIAMain, "DM_ACCOUNT",
				DataObject.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME",
				GARRERIA.Base.Controls.ComboComType.NameOnly,true);

			// The id box gets the initial focus.
			this.FocusControl = txtWarehouse_Id;
			

		}
        
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Save-new is offered only while creating records; when editing an existing record the
			// button is hidden.
			if (FlagNew)
			{
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}


		public override void UpdateInfo()
		{
			base.UpdateInfo();
			// Disabling the id for existing records keeps their key from being changed through
			// this form.
			if (FlagNew == false)
			{
				txtWarehouse_Id.Enabled = false;
			}
			else
			{
				txtWarehouse_Id.Enabled = true;
			}
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}
		#endregion


		/// <summary>
		/// Sắp xếp vị trí control
		/// </summary>
		public override void LayoutItems()
		{
			// Arranges the controls of palMain left-aligned in a flow, with 6-pixel top and bottom
			// margins, a 6-pixel near margin and 6-pixel gaps in both directions.
			FlowLayout lm = new FlowLayout();
			lm.ContainerControl = palMain;

			lm.TopMargin = 6;
			lm.BottomMargin = 6;
			lm.HorzNearMargin = 6;
			lm.VGap = lm.HGap = 6;

			lm.AutoLayout = true;
			lm.Alignment = FlowAlignment.Left;
		}
	}
}
