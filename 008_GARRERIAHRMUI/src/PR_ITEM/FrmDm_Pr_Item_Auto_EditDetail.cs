/*
 * An edit dialog for a single record, with a new mode and an edit mode. The constructor stores the
 * mode, the parent list form and the record id, and builds the controls. It then binds each
 * control to a column of the data object's DataSet table and fills the type combo. Finally it
 * either starts a new record or loads the record by id. UpdateInfo later enables the code and name
 * boxes from the mode and the base form's add or edit state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMUI.PR_ITEM
{
	/// <summary>
	/// dm_pr_item_auto
	/// </summary>
	public class FrmDm_Pr_Item_Auto_EditDetail : FrmDataEditDetail
	{
		#region Controls
		private IContainer components;
		private GARRERIATextCom txtItemTypeName;
		private GARRERIATextCom txtItemTypeCode;
		private GARRERIACheckCom chkDisable;
		private GARRERIATextCom txtItemType;
		private GARRERIATextCom txtNote;
		private GARRERIAComboCom cboItemType;
		private GARRERIATextCom txtColumnAuto;
		#endregion
		#region Contructor

		/// <summary>
		/// Parameterless constructor that only builds the controls, with no bindings or data
		/// loaded.
		/// </summary>
		public FrmDm_Pr_Item_Auto_EditDetail()
		{
			InitializeComponent();
		}
		public FrmDm_Pr_Item_Auto_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			// The flag, parent form and id are stored first because the steps below read them.
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;
			// The controls must exist before BinControls adds data bindings to them.
			InitializeComponent();
			this.LoadLayout();
			this.BinControls();
			// The combo's list is filled before a record is created or loaded into the bound
			// table.
			this.SetControls();
			// A true isnew starts a blank record, while false loads the row matching IdValue.
			if (this.FlagNew) this.NewRecord();
			else this.DataObject.LoadDataByID(this.IdValue);
		}


		/// <summary>
		/// binding control voi object
		/// </summary>
		public override void BinControls()
		{            
		   // ten cot trong bang va control
		   Binding b;
		   // Each binding maps a control property to a column addressed as "TableName.Column", so
		   // edits flow into the shared DataSet row.
		   b = txtItemTypeCode.Textbox.DataBindings.Add("Text",
			   this.DataObject.DataSet,
			   this.DataObject.TableName + "." + "Pr_Item_Type_Code");
		   b = txtItemTypeName.Textbox.DataBindings.Add("Text",
			   this.DataObject.DataSet,
			   this.DataObject.TableName + "." + "Pr_Item_Type_Name");
		   b = txtItemType.Textbox.DataBindings.Add("Text",
			   this.DataObject.DataSet,
			   this.DataObject.TableName + "." + "Pr_Item_Type");
		   // The combo and txtItemType are both bound to Pr_Item_Type, so changing either one
		   // changes the same column.
		   b = cboItemType.ComboBox.DataBindings.Add("Text",
			   this.DataObject.DataSet,
			   this.DataObject.TableName + "." + "Pr_Item_Type");
		   b = txtColumnAuto.Textbox.DataBindings.Add("Text",
			   this.DataObject.DataSet,
			   this.DataObject.TableName + "." + "Column_Auto");
		   b = txtNote.Textbox.DataBindings.Add("Text",
			   this.DataObject.DataSet,
			   this.DataObject.TableName + "." + "Note");
		   // The checkbox binds EditValue rather than Text, so the Disable column receives the
		   // check state.
		   b = chkDisable.CheckBox.DataBindings.Add("EditValue",
			   this.DataObject.DataSet,
			   this.DataObject.TableName + "." + "Disable");
		}

		/// <summary>
		/// LoadLayout
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Save-and-new is shown only when the form opened in new mode.
			if (this.FlagNew)
			{
				//Thêm mới
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				//Chỉnh sửa
				toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}

		/// <summary>
		/// và check bảo vệ control.
		/// </summary>
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			// In new mode the two boxes follow IsAddNew, while in edit mode they follow IsEdit.
			if (this.FlagNew)
			{
				//thêm mới...
				txtItemTypeName.Enabled = this.IsAddNew;
				txtItemTypeCode.Enabled = this.IsAddNew;
			}
			else
			{
				// chỉnh sửa....
				txtItemTypeName.Enabled = this.IsEdit;
				txtItemTypeCode.Enabled = this.IsEdit;
			}

		}
		/// <summary>
		/// Load dữ liệu
		/// </summary>
		public override void LoadData()
		{
			// Replaces DataObject with a fresh business object built from the main context and
			// IsDic.
			this.DataObject = new Dm_Pr_Item_Auto(this.GARRERIAMain, this.IsDic);
		}
		/// <summary>
		/// load combo
		/// </summary>
		public override void SetControls()
		{
			cboItemType.Set(Pr_Item_Type.GetPr_Item_TypeList(this.GARRERIAMain));

		}
		
		/// <summary>
		/// Mapping tablename dic
		/// </summary>
		/// <param name="tablename"></param>
		/// <returns></returns>
		public override System.Type GetFrmDicList(string tablename)
		{
			// Resolves a table name to its list form type through the shared lookup.
			return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkDisable = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtItemTypeCode = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtItemTypeName = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtNote = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtItemType = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.cboItemType = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtColumnAuto = new GARRERIA.Base.Controls.GARRERIATextCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(501, 42);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.txtColumnAuto);
			this.palMain.Controls.Add(this.cboItemType);
			this.palMain.Controls.Add(this.txtItemType);
			this.palMain.Controls.Add(this.txtNote);
			this.palMain.Controls.Add(this.txtItemTypeName);
			this.palMain.Controls.Add(this.txtItemTypeCode);
			this.palMain.Controls.Add(this.chkDisable);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(501, 201);
			// 
			// chkDisable
			// 
			this.chkDisable.BackColor = System.Drawing.Color.Transparent;
			this.chkDisable.HelpText = "";
			this.chkDisable.LabelText = "Ngưng sử dụng";
			this.chkDisable.Location = new System.Drawing.Point(12, 168);
			this.chkDisable.Name = "chkDisable";
			this.chkDisable.Size = new System.Drawing.Size(457, 26);
			this.chkDisable.TabIndex = 5;
			this.chkDisable.Text = "Ngưng sử dụng";
			// 
			// txtItemTypeCode
			// 
			this.txtItemTypeCode.BackColor = System.Drawing.Color.Transparent;
			this.txtItemTypeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtItemTypeCode.HelpText = "";
			this.txtItemTypeCode.LabelLength = 100;
			this.txtItemTypeCode.LabelText = "Mã loại chỉ tiêu";
			this.txtItemTypeCode.Location = new System.Drawing.Point(7, 27);
			this.txtItemTypeCode.Name = "txtItemTypeCode";
			this.txtItemTypeCode.Size = new System.Drawing.Size(462, 26);
			this.txtItemTypeCode.TabIndex = 9;
			this.txtItemTypeCode.Text = "Mã loại chỉ tiêu";
			// 
			// txtItemTypeName
			// 
			this.txtItemTypeName.BackColor = System.Drawing.Color.Transparent;
			this.txtItemTypeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtItemTypeName.HelpText = "";
			this.txtItemTypeName.LabelLength = 100;
			this.txtItemTypeName.LabelText = "Mã số";
			this.txtItemTypeName.Location = new System.Drawing.Point(7, 69);
			this.txtItemTypeName.Name = "txtItemTypeName";
			this.txtItemTypeName.Size = new System.Drawing.Size(462, 26);
			this.txtItemTypeName.TabIndex = 10;
			this.txtItemTypeName.Text = "Mã số";
			// 
			// txtNote
			// 
			this.txtNote.BackColor = System.Drawing.Color.Transparent;
			this.txtNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtNote.HelpText = "";
			this.txtNote.LabelLength = 100;
			this.txtNote.LabelText = "Diễn giải";
			this.txtNote.Location = new System.Drawing.Point(7, 125);
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(462, 26);
			this.txtNote.TabIndex = 11;
			this.txtNote.Text = "Diễn giải";
			// 
			// txtItemType
			// 
			this.txtItemType.BackColor = System.Drawing.Color.Transparent;
			this.txtItemType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtItemType.HelpText = "";
			this.txtItemType.LabelLength = 100;
			this.txtItemType.LabelText = "Loại hình";
			this.txtItemType.Location = new System.Drawing.Point(7, 160);
			this.txtItemType.Name = "txtItemType";
			this.txtItemType.Size = new System.Drawing.Size(462, 26);
			this.txtItemType.TabIndex = 6;
			this.txtItemType.Text = "Loại hình";
			// 
			// cboItemType
			// 
			this.cboItemType.BackColor = System.Drawing.Color.Transparent;
			this.cboItemType.HelpText = "";
			this.cboItemType.IsChanged = false;
			this.cboItemType.LabelLength = 100;
			this.cboItemType.LabelText = "Loại hình";
			this.cboItemType.Location = new System.Drawing.Point(7, 111);
			this.cboItemType.Name = "cboItemType";
			this.cboItemType.Size = new System.Drawing.Size(462, 30);
			this.cboItemType.TabIndex = 13;
			this.cboItemType.Text = "Loại hình";
			// 
			// txtColumnAuto
			// 
			this.txtColumnAuto.BackColor = System.Drawing.Color.Transparent;
			this.txtColumnAuto.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtColumnAuto.HelpText = "";
			this.txtColumnAuto.LabelLength = 100;
			this.txtColumnAuto.LabelText = "Cột tự động tạo";
			this.txtColumnAuto.Location = new System.Drawing.Point(7, 48);
			this.txtColumnAuto.Name = "txtColumnAuto";
			this.txtColumnAuto.Size = new System.Drawing.Size(462, 26);
			this.txtColumnAuto.TabIndex = 14;
			this.txtColumnAuto.Text = "Cột tự động tạo";
			// 
			// FrmDm_Pr_Item_Auto_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(501, 221);
			this.Name = "FrmDm_Pr_Item_Auto_EditDetail";
			this.Text = "FrmDm_Pr_Item_Auto_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
