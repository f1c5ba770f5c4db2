/*
 * Edits one asset-status record through a Dm_FA_Status_Asset business object, with text boxes for
 * the code and name and a checkbox for ACTIVE. The main constructor first fixes new-or-existing
 * mode. It then builds the controls, binds them to the data object's table and applies field
 * rules. Last, it either starts a new record or loads the one matching the given id. FlagNew
 * decides the toolbar, the extra setup of the code box and whether the code can be edited.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

using DevExpress.XtraEditors;

using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Common;


namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_FA_Status_Asset_EditDetail: FrmDataEditDetail
	{
		private GARRERIA.Base.Controls.GARRERIATextCom txtFA_Status_Asset_Id;
		private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
		private GARRERIA.Base.Controls.GARRERIATextCom txtFA_Status_Asset_Name;       
		
        #region [ Init Controls]
		/// <summary>
		/// The code box sits at (18,9) with width 308, so it ends at x 326. The checkbox sits at
		/// (334,9) with width 84 and ends at 418. The name box at (18,49) with width 400 also ends
		/// at 418, so it spans the full row above it.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtFA_Status_Asset_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtFA_Status_Asset_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// this.toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
			this.toolbar.Size = new System.Drawing.Size(457, 37);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.txtFA_Status_Asset_Id);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtFA_Status_Asset_Name);
			this.palMain.Dock = System.Windows.Forms.DockStyle.None;
			this.palMain.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(450, 122);
			// 
			// txtFA_Status_Asset_Id
			// 
			this.txtFA_Status_Asset_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtFA_Status_Asset_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtFA_Status_Asset_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtFA_Status_Asset_Id.HelpText = "";
			this.txtFA_Status_Asset_Id.LabelLength = 170;
			this.txtFA_Status_Asset_Id.LabelText = "Mã trạng thái:";
			this.txtFA_Status_Asset_Id.Location = new System.Drawing.Point(18, 9);
			this.txtFA_Status_Asset_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtFA_Status_Asset_Id.Name = "txtFA_Status_Asset_Id";
			this.txtFA_Status_Asset_Id.Size = new System.Drawing.Size(308, 31);
			this.txtFA_Status_Asset_Id.TabIndex = 4;
			this.txtFA_Status_Asset_Id.Text = "Mã trạng thái:";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 64;
			this.chkActive.LabelText = "Active";
			this.chkActive.Location = new System.Drawing.Point(334, 9);
			this.chkActive.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(84, 31);
			this.chkActive.TabIndex = 5;
			this.chkActive.Text = "Active";
			// 
			// txtFA_Status_Asset_Name
			// 
			this.txtFA_Status_Asset_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtFA_Status_Asset_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtFA_Status_Asset_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtFA_Status_Asset_Name.HelpText = "";
			this.txtFA_Status_Asset_Name.LabelLength = 170;
			this.txtFA_Status_Asset_Name.LabelText = "Tên trạng thái:";
			this.txtFA_Status_Asset_Name.Location = new System.Drawing.Point(18, 49);
			this.txtFA_Status_Asset_Name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtFA_Status_Asset_Name.Name = "txtFA_Status_Asset_Name";
			this.txtFA_Status_Asset_Name.Size = new System.Drawing.Size(400, 31);
			this.txtFA_Status_Asset_Name.TabIndex = 6;
			this.txtFA_Status_Asset_Name.Text = "Tên trạng thái:";
			// 
			// FrmDm_FA_Status_Asset_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.ClientSize = new System.Drawing.Size(457, 166);
			this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
			this.Name = "FrmDm_FA_Status_Asset_EditDetail";
			this.Text = "FrmDm_FA_Status_Asset_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

        #region [ Init Data ]
        public override void BinControls ()
        {
            // Each control binds its EditValue to a column through the same DataSet and table
            // prefix, so all three follow one current row. Bindings are never cleared, so this
            // must run only once per form, because WinForms rejects a second binding on the same
            // property.
            this.txtFA_Status_Asset_Id.Textbox.DataBindings.Add ("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FA_STATUS_ASSET_ID");
            this.txtFA_Status_Asset_Name.Textbox.DataBindings.Add ("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FA_STATUS_ASSET_NAME");
            this.chkActive.CheckBox.DataBindings.Add ("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
        }

        public override void LoadData ()
        {
            this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_FA_Status_Asset (this.GARRERIAMain, true);
        }

        public override void SetControls ()
        {
			this.txtFA_Status_Asset_Id.SetCase(true);
			this.txtFA_Status_Asset_Id.SetTextLength(this.DataObject.GetFieldInfo("FA_STATUS_ASSET_ID"));
			// Only a new record gets this extra setup of the code box with the data table.
			if(this.FlagNew)
				this.txtFA_Status_Asset_Id.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
			this.txtFA_Status_Asset_Name.SetTextLength(this.DataObject.GetFieldInfo("FA_STATUS_ASSET_NAME"));
			// The code box receives initial focus in both modes.
			this.FocusControl = this.txtFA_Status_Asset_Id;
        }

        public override void LoadLayout (GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new toolbar button appears only while creating a record.
            if (this.FlagNew)
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;            

        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // An existing record keeps its code fixed, and only a new record lets the user type
            // one.
            if (!this.FlagNew)
				this.txtFA_Status_Asset_Id.Enabled = false;
			else
				this.txtFA_Status_Asset_Id.Enabled = true;
        }
        #endregion

        #region [ Reference External Applications ]
        /// <summary> Get type of list
        /// <summary/>
        public override Type GetFrmDicList (string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList (tablename);
        }

        /// <summary> Get type of EditDetail
        /// <summary/>
        public override Type GetFrmDicEditDetail (string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail (tablename);
        }
        #endregion
        #region [ Constructer ]
		private System.ComponentModel.IContainer components = null;
        public FrmDm_FA_Status_Asset_EditDetail ()
        {
            InitializeComponent ();

        }

		public FrmDm_FA_Status_Asset_EditDetail (GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base (ftsmain, SaveandClose, condition)
		{                        
            // Mode, parent and id are stored before anything else because LoadLayout, SetControls
            // and the final branch all read them.
            this.FlagNew = isnew;
            this.FrmParent = frm;
			this.IdValue = id;            
			                      
            InitializeComponent ();

            LoadLayout ();

            // BinControls reads DataObject.DataSet, so the data object must already exist at this
            // point.
            BinControls ();
            SetControls ();                        

			// A new form starts a blank record; otherwise the row for IdValue is fetched after the
			// bindings are in place.
			if (this.FlagNew)
                NewRecord ();
            else
                this.DataObject.LoadDataByID (this.IdValue);
				    		
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
	}
}
