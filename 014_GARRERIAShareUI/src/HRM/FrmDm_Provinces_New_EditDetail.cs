/*
 * Edits one record of the Dm_Provinces_New data through three text boxes bound to its Code, Name
 * and ds columns. The constructor stores the new-record flag, the parent list and the id before
 * building controls. It then lays the form out, binds the controls and applies the field limits.
 * Last, it either starts a new record or loads the existing one by id. The Code box can be edited
 * only while the record is new, and save-and-new is never shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
	public class FrmDm_Provinces_New_EditDetail : FrmDataEditDetail
	{
		private System.ComponentModel.IContainer components = null;
		GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel1;
		GARRERIA.Base.Controls.GARRERIATextCom Code;
		GARRERIA.Base.Controls.GARRERIATextCom Name;
		GARRERIA.Base.Controls.GARRERIATextCom DS;

		public FrmDm_Provinces_New_EditDetail()
		{
			InitializeComponent();
		}

        public FrmDm_Provinces_New_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
		{
			// These are set before InitializeComponent and the layout calls, because LoadLayout
			// and UpdateInfo branch on FlagNew.
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;
			InitializeComponent();
			this.LoadLayout();
			this.LayoutItems();
			// Binding comes before NewRecord or LoadDataByID, so the bound boxes show the row once
			// it exists.
			this.BinControls();
			this.SetControls();
			this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			if ( this.FlagNew )
			{
				this.NewRecord();
			}
			else
			{
				this.DataObject.LoadDataByID(this.IdValue);
			}
		}

        public override void LoadData()
        {
            // The data object is built with true and without the caller's DataSet, whatever the
            // form was opened for.
            this.DataObject = new Dm_Provinces_New(this.GARRERIAMain, true);
        }

		public override void BinControls()
		{
			// Binds each box to a "Table.Column" path on the DataSet. For example, a table named T
			// gives "T.Code", so the box follows the current row of that table.
			Binding b = this.Code.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Code");
			Binding b1 = this.Name.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Name");
			Binding b2 = this.DS.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".ds");
		}

		public override void SetControls()
		{
			// Only Code gets SetCase(true). Its designer casing is Upper.
			this.Code.SetCase( true );
            // Each box's maximum length comes from its column's field info, so input cannot run
            // past the column size.
            this.Code.SetTextLength(this.DataObject.GetFieldInfo("Code"));
            this.Name.SetTextLength(this.DataObject.GetFieldInfo("Name"));
            this.DS.SetTextLength(this.DataObject.GetFieldInfo("ds"));

			this.FocusControl = this.Code;
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Both branches set Never, so save-and-new stays hidden for new and existing records
			// alike.
			if ( this.FlagNew )
			{
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			else
			{
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
			// Code is locked for an existing record, so only a new record can set its code.
			if ( !this.FlagNew )	
			{
				this.Code.Enabled = false;
			}
			else
			{
				this.Code.Enabled = true;
			}
		}

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Both lookups resolve form types by table name through the shared dictionary.
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DS = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(671, 29);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.garreriaShadowPanel1);
            this.palMain.Size = new System.Drawing.Size(671, 287);
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.Code);
            this.garreriaShadowPanel1.Controls.Add(this.Name);
            this.garreriaShadowPanel1.Controls.Add(this.DS);
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(3, 6);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = false;
            this.garreriaShadowPanel1.ShowCaption = false;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(383, 192);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 0;
            // 
            // Code
            // 
            this.Code.BackColor = System.Drawing.Color.Transparent;
            this.Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Code.HelpText = "";
            this.Code.LabelText = "ID";
            this.Code.Location = new System.Drawing.Point(134, 6);
            this.Code.Name = "Code";
            this.Code.Size = new System.Drawing.Size(121, 20);
            this.Code.TabIndex = 0;
            this.Code.Text = "ID";
            // 
            // DS
            // 
            this.DS.BackColor = System.Drawing.Color.Transparent;
            this.DS.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DS.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DS.HelpText = "";
            this.DS.LabelText = "ds";
            this.DS.Location = new System.Drawing.Point(134, 58);
            this.DS.Name = "DS";
            this.DS.Size = new System.Drawing.Size(121, 20);
            this.DS.TabIndex = 2;
            this.DS.Text = "ds";
            // 
            // Name
            // 
            this.Name.BackColor = System.Drawing.Color.Transparent;
            this.Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Name.HelpText = "";
            this.Name.LabelText = "Code";
            this.Name.Location = new System.Drawing.Point(134, 32);
            this.Name.Name = "Name";
            this.Name.Size = new System.Drawing.Size(121, 20);
            this.Name.TabIndex = 1;
            this.Name.Text = "Code";
            // 
            // FrmDm_Provinces_New_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 317);
            base.Name = "Dm_Provinces_New";
            this.Text = "Dm_Provinces_New";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
