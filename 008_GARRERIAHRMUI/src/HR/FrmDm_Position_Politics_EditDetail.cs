/*
 * Edits one Dm_Position_Politics record: code, name, description, active flag, politics status and
 * sort order, each bound to a column of the business object's table. The full constructor stores
 * the new/existing flag, parent list and id, then builds the controls, binds them and fills the
 * combo. Next it passes the party-cell value to the business object. Last, it either starts a new
 * record or loads the existing one by id.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.Administration;
using GARRERIA.HRMReport.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
	public class FrmDm_Position_Politics_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		/// <summary>
		/// Typed view of DataObject, assigned in LoadData so that Party_Cell_Type can be set
		/// without casting each time.
		/// </summary>
		private GARRERIA.HRMBusiness.HR.Dm_Position_Politics business;
		/// <summary>
		/// Copied onto the business object in LoadData.
		/// </summary>
		private string _Party_Cell_Type;
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIATextCom txtPositionPolitics_Code;
		private GARRERIA.Base.Controls.GARRERIATextCom txtPositionPolitics_Name;
		private GARRERIA.Base.Controls.GARRERIATextCom txtDescription;
		private GARRERIA.Base.Controls.GARRERIACheckCom ckActive;
		private GARRERIA.Base.Controls.GARRERIAComboCom cbPolitics_Id;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtSort;

		/// <summary>
		/// Parameterless constructor only builds the controls; it runs no binding or loading.
		/// </summary>
		public FrmDm_Position_Politics_EditDetail()
		{
			InitializeComponent();
		}
		public FrmDm_Position_Politics_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string party_cell)
			: base(ftsmain, SaveandClose, condition)
		{
			// These are set before InitializeComponent and the layout calls, so the overrides
			// below already see FlagNew and IdValue.
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;
			InitializeComponent();
			// Suffixes the form name per party cell, e.g. party_cell "A" turns the name into Name
			// + "_DM_POSITION_POLITICS_A"; this happens before LoadLayout runs.
			this.Name = this.Name + "_" + "Dm_Position_Politics".ToUpper() + "_" + party_cell;

			this.LoadLayout();
			this.LayoutItems();
			this.BinControls();
			this.SetControls();
			// business is assigned only in LoadData, so this line needs LoadData to have run
			// earlier.
			business.Party_Cell_Type = party_cell;
			if (this.FlagNew) NewRecord();
			else this.DataObject.LoadDataByID(this.IdValue);
		}

		/// <summary>
		/// Binds each control's EditValue to a column of DataObject's table in its DataSet, so
		/// DataObject must exist before this runs.
		/// </summary>
		public override void BinControls()
		{
			Binding blPositionPolitics_Code = this.txtPositionPolitics_Code.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PositionPolitics_Code");
			Binding blPositionPolitics_Name = this.txtPositionPolitics_Name.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PositionPolitics_Name");
			Binding blDescription = this.txtDescription.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Description");
			Binding blActive = this.ckActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Active");
			Binding blPolitics_Id = this.cbPolitics_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Politics_Id");
			Binding blSort = this.txtSort.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Sort");
		}

		public override void LoadData()
		{
			// Creates the business object and sets the base DataObject, which BinControls and
			// record loading then use.
			this.DataObject = new GARRERIA.HRMBusiness.HR.Dm_Position_Politics(this.GARRERIAMain, GARRERIA.Base.TCP.FTSTCPClient.UsingTcpProtocol); ;
			this.business = (GARRERIA.HRMBusiness.HR.Dm_Position_Politics)this.DataObject;
			business.Party_Cell_Type = _Party_Cell_Type;
		}

		public override void SetControls()
		{
			// Fills the status combo from Hr_Politics_Status before any record is loaded, so the
			// bound Politics_Id can show a matching item.
			this.cbPolitics_Id.Set(HRMBusiness.HR.Hr_Politics_Status.GetPoliticsStatus(this.GARRERIAMain));
			this.txtPositionPolitics_Code.SetCase();
			this.FocusControl = this.txtPositionPolitics_Code;
		}

		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// "Save and new" is offered only when the form was opened for a new record.
			if (this.FlagNew) this.toolbar.SaveNewVisible = BarItemVisibility.Always;
			else this.toolbar.SaveNewVisible = BarItemVisibility.Never;
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
			// The code can be typed only on a new record; existing records keep their code.
			if (!this.FlagNew) this.txtPositionPolitics_Code.Enabled = false;
			else this.txtPositionPolitics_Code.Enabled = true;

		}

		/// <summary>
		/// Resolves the list form type for a dictionary table name through the shared lookup.
		/// </summary>
		public override System.Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			// Resolves the edit-detail form type through the HRM lookup instead.
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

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
		/// Creates the six editors and sets their labels, positions, sizes and tab order. It also
		/// adds them to palMain inside a suspended layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtPositionPolitics_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtPositionPolitics_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.cbPolitics_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.ckActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtSort = new GARRERIA.Base.Controls.GARRERIANumericCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(483124));
			this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(483128), IntConstants.ReadInt(483132));
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = IntConstants.ReadInt(483136) != 0;
			this.palMain.Controls.Add(this.txtSort);
			this.palMain.Controls.Add(this.ckActive);
			this.palMain.Controls.Add(this.txtDescription);
			this.palMain.Controls.Add(this.cbPolitics_Id);
			this.palMain.Controls.Add(this.txtPositionPolitics_Name);
			this.palMain.Controls.Add(this.txtPositionPolitics_Code);
			this.palMain.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(483140));
			this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(483144), IntConstants.ReadInt(483148));
			// 
			// txtPositionPolitics_Code
			// 
			this.txtPositionPolitics_Code.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(483152);
			this.txtPositionPolitics_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPositionPolitics_Code.HelpText = "";
			this.txtPositionPolitics_Code.LabelLength = IntConstants.ReadInt(483156);
			this.txtPositionPolitics_Code.LabelText = StringTable.Get(1467162);
			this.txtPositionPolitics_Code.Location = new System.Drawing.Point(IntConstants.ReadInt(483160), IntConstants.ReadInt(483164));
			this.txtPositionPolitics_Code.Name = StringTable.Get(1468205);
			this.txtPositionPolitics_Code.Size = new System.Drawing.Size(IntConstants.ReadInt(483168), IntConstants.ReadInt(483172));
			this.txtPositionPolitics_Code.TabIndex = IntConstants.ReadInt(483176);
			this.txtPositionPolitics_Code.Text = StringTable.Get(1467162);
			// 
			// txtPositionPolitics_Name
			// 
			this.txtPositionPolitics_Name.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(483180);
			this.txtPositionPolitics_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPositionPolitics_Name.HelpText = "";
			this.txtPositionPolitics_Name.LabelLength = IntConstants.ReadInt(483184);
			this.txtPositionPolitics_Name.LabelText = StringTable.Get(1467234);
			this.txtPositionPolitics_Name.Location = new System.Drawing.Point(IntConstants.ReadInt(483188), IntConstants.ReadInt(483192));
			this.txtPositionPolitics_Name.Name = StringTable.Get(1468252);
			this.txtPositionPolitics_Name.Size = new System.Drawing.Size(IntConstants.ReadInt(483196), IntConstants.ReadInt(483200));
			this.txtPositionPolitics_Name.TabIndex = IntConstants.ReadInt(483204);
			this.txtPositionPolitics_Name.Text = StringTable.Get(1467234);
			// 
			// cbPolitics_Id
			// 
			this.cbPolitics_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cbPolitics_Id.HelpText = "";
			this.cbPolitics_Id.IsChanged = IntConstants.ReadInt(483208) != 0;
			this.cbPolitics_Id.LabelLength = IntConstants.ReadInt(483212);
			this.cbPolitics_Id.LabelText = StringTable.Get(1467312);
			this.cbPolitics_Id.Location = new System.Drawing.Point(IntConstants.ReadInt(483216), IntConstants.ReadInt(483220));
			this.cbPolitics_Id.Name = StringTable.Get(1467323);
			this.cbPolitics_Id.Size = new System.Drawing.Size(IntConstants.ReadInt(483224), IntConstants.ReadInt(483228));
			this.cbPolitics_Id.TabIndex = IntConstants.ReadInt(483232);
			this.cbPolitics_Id.Text = StringTable.Get(1467312);
			// 
			// txtDescription
			// 
			this.txtDescription.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(483236);
			this.txtDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtDescription.HelpText = "";
			this.txtDescription.LabelLength = IntConstants.ReadInt(483240);
			this.txtDescription.LabelText = StringTable.Get(279690);
			this.txtDescription.Location = new System.Drawing.Point(IntConstants.ReadInt(483244), IntConstants.ReadInt(483248));
			this.txtDescription.Name = StringTable.Get(8815);
			this.txtDescription.Size = new System.Drawing.Size(IntConstants.ReadInt(483252), IntConstants.ReadInt(483256));
			this.txtDescription.TabIndex = IntConstants.ReadInt(483260);
			this.txtDescription.Text = StringTable.Get(279690);
			// 
			// ckActive
			// 
			this.ckActive.HelpText = "";
			this.ckActive.LabelText = StringTable.Get(281466);
			this.ckActive.Location = new System.Drawing.Point(IntConstants.ReadInt(483264), IntConstants.ReadInt(483268));
			this.ckActive.Name = StringTable.Get(8691);
			this.ckActive.Size = new System.Drawing.Size(IntConstants.ReadInt(483272), IntConstants.ReadInt(483276));
			this.ckActive.TabIndex = IntConstants.ReadInt(483280);
			this.ckActive.Text = StringTable.Get(281466);
			// 
			// txtSort
			// 
			this.txtSort.HelpText = "";
			this.txtSort.IsChanged = IntConstants.ReadInt(483284) != 0;
			this.txtSort.LabelLength = IntConstants.ReadInt(483288);
			this.txtSort.LabelText = StringTable.Get(1467460);
			this.txtSort.Location = new System.Drawing.Point(IntConstants.ReadInt(483292), IntConstants.ReadInt(483296));
			this.txtSort.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(483300)));
			this.txtSort.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(483304)));
			this.txtSort.Name = StringTable.Get(278047);
			this.txtSort.Size = new System.Drawing.Size(IntConstants.ReadInt(483308), IntConstants.ReadInt(483312));
			this.txtSort.TabIndex = IntConstants.ReadInt(483316);
			this.txtSort.Text = StringTable.Get(1467460);
			// 
			// FrmDm_Position_Politics_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(483320), IntConstants.ReadFloat(483324));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(483328);
			this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(483332), IntConstants.ReadInt(483336));
			this.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(483340), (System.Drawing.FontStyle)IntConstants.ReadInt(483344), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(483348), (byte)IntConstants.ReadInt(483352));
			this.Name = StringTable.Get(1468303);
			this.Text = StringTable.Get(1468372);
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(IntConstants.ReadInt(483356) != 0);
			this.ResumeLayout(IntConstants.ReadInt(483360) != 0);
		}

	}
}
