/*
 * Edits one project record in a WinForms dialog. The constructor creates the controls, binds each
 * editor's EditValue to a column of DataObject.DataSet, and sets up the project-type and region
 * combos and the employee picker. It then starts a new record or loads the existing one by
 * IdValue. BinControls and SetControls both read DataObject.DataSet, so DataObject must exist
 * before they run; LoadData is the shown method that creates it.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TR;
using GARRERIA.HRMUI.Systems;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public class FrmDm_Tr_Project_EditDetail : FrmDataEditDetail
	{
		private System.ComponentModel.IContainer components = null;
		private GARRERIATextCom txtName;
		private GARRERIACheckCom ckActive;
		private GARRERIAMemoCom txtNote;
		private GARRERIANameIDCom sCNPhanBo;
		private GARRERIAComboCom cmdKhuVuc;
		private GARRERIAComboCom cmdLoai;
		private GARRERIADateCom txtNgayTo;
		private GARRERIADateCom txtNgayFrom;
		private GARRERIATextCom txtAddress;


		/// <summary>
		/// InitializeComponent must run before LoadLayout, BinControls and SetControls, which use
		/// the controls it creates. The record is loaded last so the bound editors show it.
		/// </summary>
		public FrmDm_Tr_Project_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew,
											 bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
		{
			FlagNew = isnew;
			FrmParent = frm;
			IdValue = id;
			InitializeComponent();
			LoadLayout();
			LayoutItems();
			BinControls();
			SetControls();
			if (FlagNew)
				NewRecord();
			else
				DataObject.LoadDataByID(IdValue);
		}
		public override void BinControls()
		{

			// Each column path comes from SQLClass.SQLText with DataObject.TableName, so every
			// binding targets the same table in the DataSet.
			Binding x_text_1 = txtName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, "Name"));
			Binding x_text_22 = txtAddress.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, "Address"));

			Binding x_cbo_123 = cmdLoai.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, "ProjectTypeID"));
			// Only the picker's ID box is bound, to the EmployeeID column.
			Binding x_ctext_1 = sCNPhanBo.txtID.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, "EmployeeID"));
			Binding x_cbo_12 = cmdKhuVuc.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, ProFileString.KDC_REGION_ID));
			Binding x_date_12 = txtNgayFrom.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, ProFileString.KDC_START_DATE));
			Binding x_date_13 = txtNgayTo.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, ProFileString.KDC_END_DATE));
			Binding x_check_1 = ckActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, "Actived"));
			Binding x_text_2 = txtNote.Memo.DataBindings.Add("EditValue", DataObject.DataSet, SQLClass.SQLText(DataObject.TableName, ProFileString.KDC_REMARK));
		}
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			// The employee picker is refreshed after the base refresh.
			sCNPhanBo.UpdateInfo();
		}
		public override void LoadData()
		{
			// Bindings added before this call stay on the previous object's DataSet.
			DataObject = new Dm_Tr_Project(GARRERIAMain, KeyLock);
		}
		public override void SetControls()
		{
			FocusControl = txtName;
			// Each combo gets its display field, the DataSet and bound column, the source table,
			// name-only display and the EnableCom state.
			cmdLoai.Set(GARRERIAMain, ProFileString.KDC_FIELD_NAME_MASTER_PROJECTTYPE, DataObject.DataSet, "ProjectTypeID", SQLClass.TableName(ConstMasterData.SYS_SLPROJECTTYPE), ComboComType.NameOnly, EnableCom);
			cmdKhuVuc.Set(GARRERIAMain, ProFileString.KDC_NAME_DIC_REGION, DataObject.DataSet, ProFileString.KDC_REGION_ID, SQLClass.TableName(ConstKDC.DIC_REGION), ComboComType.NameOnly, EnableCom);
			sCNPhanBo.Set(GARRERIAMain, DataObject.DataSet, ProFileString.KDC_ID_EMPLOYEE, EnableCom);
		}
		/// <summary>
		/// Handles lookups only from GARRERIANameIDCom senders, and sCNPhanBo is the only one wired
		/// to it. A failed lookup is ignored, so the form stays open.
		/// </summary>
		private void N_ctl_Lookup(object sender, EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();
			}
			catch (Exception)
			{
				// ignored
			}
		}

		#region "Interface"
		/// <summary>
		/// Resolves the list form type for a table name through GetTypeDic.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		#endregion
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Editors sit in two 250-wide columns at x=3 and x=255; the note spans both at 502.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtName = new GARRERIATextCom();
			this.txtAddress = new GARRERIATextCom();
			this.txtNgayTo = new GARRERIADateCom();
			this.txtNgayFrom = new GARRERIADateCom();
			this.cmdKhuVuc = new GARRERIAComboCom();
			this.cmdLoai = new GARRERIAComboCom();
			this.sCNPhanBo = new GARRERIANameIDCom();
			this.txtNote = new GARRERIAMemoCom();
			this.ckActive = new GARRERIACheckCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(513, 17);
			// 
			// palMain
			// 
			this.palMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtName,
            this.txtAddress,
            this.txtNgayTo,
            this.txtNgayFrom,
            this.cmdKhuVuc,
            this.cmdLoai,
            this.sCNPhanBo,
            this.txtNote,
            this.ckActive});
			this.palMain.Size = new System.Drawing.Size(513, 184);
			// 
			// txtName
			// 
			this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtName.HelpText = "";
			this.txtName.LabelText = "Tên công trình:";
			this.txtName.Location = new System.Drawing.Point(3, 3);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(250, 20);
			this.txtName.TabIndex = 10;
			this.txtName.Text = "Tên công trình:";
			// 
			// txtAddress
			// 
			this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtAddress.HelpText = "";
			this.txtAddress.LabelText = "Địa chỉ:";
			this.txtAddress.Location = new System.Drawing.Point(255, 27);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(250, 20);
			this.txtAddress.TabIndex = 26;
			this.txtAddress.Text = "Địa chỉ:";
			// 
			// txtNgayTo
			// 
			this.txtNgayTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtNgayTo.HelpText = "";
			this.txtNgayTo.IsChanged = false;
			this.txtNgayTo.LabelText = "Ngày kết thúc:";
			this.txtNgayTo.Location = new System.Drawing.Point(255, 49);
			this.txtNgayTo.Name = "txtNgayTo";
			this.txtNgayTo.Size = new System.Drawing.Size(250, 20);
			this.txtNgayTo.TabIndex = 40;
			this.txtNgayTo.Text = "Ngày kết thúc:";
			// 
			// txtNgayFrom
			// 
			this.txtNgayFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtNgayFrom.HelpText = "";
			this.txtNgayFrom.IsChanged = false;
			this.txtNgayFrom.LabelText = "Ngày bắt đầu:";
			this.txtNgayFrom.Location = new System.Drawing.Point(3, 49);
			this.txtNgayFrom.Name = "txtNgayFrom";
			this.txtNgayFrom.Size = new System.Drawing.Size(250, 20);
			this.txtNgayFrom.TabIndex = 44;
			this.txtNgayFrom.Text = "Ngày bắt đầu:";
			// 
			// cmdKhuVuc
			// 
			this.cmdKhuVuc.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cmdKhuVuc.HelpText = "";
			this.cmdKhuVuc.IsChanged = false;
			this.cmdKhuVuc.LabelText = "Khu vực:";
			this.cmdKhuVuc.Location = new System.Drawing.Point(3, 71);
			this.cmdKhuVuc.Name = "cmdKhuVuc";
			this.cmdKhuVuc.Size = new System.Drawing.Size(250, 20);
			this.cmdKhuVuc.TabIndex = 60;
			this.cmdKhuVuc.Text = "Khu vực:";
			// 
			// cmdLoai
			// 
			this.cmdLoai.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cmdLoai.HelpText = "";
			this.cmdLoai.IsChanged = false;
			this.cmdLoai.LabelText = "Loại:";
			this.cmdLoai.Location = new System.Drawing.Point(255, 71);
			this.cmdLoai.Name = "cmdLoai";
			this.cmdLoai.Size = new System.Drawing.Size(250, 20);
			this.cmdLoai.TabIndex = 62;
			this.cmdLoai.Text = "Loại:";
			// 
			// sCNPhanBo
			// 
			this.sCNPhanBo.DisplayName = "";
			this.sCNPhanBo.HelpText = "";
			this.sCNPhanBo.IsChanged = false;
			this.sCNPhanBo.LabelText = "Cán bộ phân bổ:";
			this.sCNPhanBo.Location = new System.Drawing.Point(3, 93);
			this.sCNPhanBo.Name = "sCNPhanBo";
			this.sCNPhanBo.Size = new System.Drawing.Size(250, 20);
			this.sCNPhanBo.TabIndex = 64;
			this.sCNPhanBo.Text = "Cán bộ phân bổ:";
			this.sCNPhanBo.TextIDLength = 20;
			this.sCNPhanBo.TextNameLength = 26;
			this.sCNPhanBo.Lookup += new LookupEventHandler(this.N_ctl_Lookup);
			// 
			// txtNote
			// 
			this.txtNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtNote.HelpText = "";
			this.txtNote.LabelText = "Ghi chú:";
			this.txtNote.Location = new System.Drawing.Point(3, 119);
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(502, 40);
			this.txtNote.TabIndex = 29;
			this.txtNote.Text = "Ghi chú:";
			// 
			// ckActive
			// 
			this.ckActive.HelpText = "";
			this.ckActive.LabelLenght = 30;
			this.ckActive.LabelText = "Đang dùng";
			this.ckActive.Location = new System.Drawing.Point(255, 93);
			this.ckActive.Name = "ckActive";
			this.ckActive.Size = new System.Drawing.Size(132, 20);
			this.ckActive.TabIndex = 71;
			this.ckActive.Text = "Đang dùng";
			// 
			// FrmDm_Tr_Project_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(515, 219);
			this.Name = "FrmDm_Tr_Project_EditDetail";
			this.Text = "FrmDm_Tr_Project_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
