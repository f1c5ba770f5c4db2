/*
 * Edit form for one repair-solution record, built the same way as the repair-type form but over
 * Dm_FA_Repair_Solution and the FA_SOLUTION_ID and FA_SOLUTION_NAME columns. The constructor
 * stores the new-record flag, parent list and id, then lays out, binds and configures the
 * controls. Only after that does it either start a new row or load the row for the given id.
 * FlagNew controls the save-and-new button, whether the id box is prepared with the table, and
 * whether the id can be edited. DataObject, set in LoadData, provides the data set, table name and
 * field info used by binding and setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Tools;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for FrmFA_Repair_Solution.
	/// </summary>
	public class FrmDm_FA_Repair_Solution_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		/// <summary>
		/// Bound to FA_SOLUTION_ID and editable only for a new record; see UpdateInfo.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIATextCom txtFA_Solution_Id;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFA_Solution_Name;
		private System.ComponentModel.IContainer components;
    
		public FrmDm_FA_Repair_Solution_EditDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        
		/// <summary>
		/// The flag, parent form and id are stored before InitializeComponent because the
		/// LoadLayout and SetControls overrides read FlagNew. Binding precedes NewRecord and
		/// LoadDataByID so the row shows in bound controls as soon as it exists.
		/// </summary>
		public FrmDm_FA_Repair_Solution_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
		{
			FlagNew		= isnew;
			FrmParent	= frm;
			IdValue		= id;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadLayout();
			BinControls();
			SetControls();

			if(FlagNew)
			{
				NewRecord();
			}
			else
			{			
				DataObject.LoadDataByID(IdValue);
			}
		}
        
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
        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtFA_Solution_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtFA_Solution_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
			this.toolbar.Size = new System.Drawing.Size(457, 37);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.txtFA_Solution_Id);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtFA_Solution_Name);
			this.palMain.Dock = System.Windows.Forms.DockStyle.None;
			this.palMain.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(450, 122);
			// 
			// txtFA_Solution_Id
			// 
			this.txtFA_Solution_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtFA_Solution_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtFA_Solution_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtFA_Solution_Id.HelpText = "";
			this.txtFA_Solution_Id.LabelLength = 170;
			this.txtFA_Solution_Id.LabelText = "Mã giải pháp sửa chữa:";
			this.txtFA_Solution_Id.Location = new System.Drawing.Point(18, 9);
			this.txtFA_Solution_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtFA_Solution_Id.Name = "txtFA_Solution_Id";
			this.txtFA_Solution_Id.Size = new System.Drawing.Size(308, 31);
			this.txtFA_Solution_Id.TabIndex = 4;
			this.txtFA_Solution_Id.Text = "Mã giải pháp sửa chữa:";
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
			// txtFA_Solution_Name
			// 
			this.txtFA_Solution_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtFA_Solution_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtFA_Solution_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtFA_Solution_Name.HelpText = "";
			this.txtFA_Solution_Name.LabelLength = 170;
			this.txtFA_Solution_Name.LabelText = "Tên giải pháp sửa chữa:";
			this.txtFA_Solution_Name.Location = new System.Drawing.Point(18, 49);
			this.txtFA_Solution_Name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtFA_Solution_Name.Name = "txtFA_Solution_Name";
			this.txtFA_Solution_Name.Size = new System.Drawing.Size(400, 31);
			this.txtFA_Solution_Name.TabIndex = 6;
			this.txtFA_Solution_Name.Text = "Tên giải pháp sửa chữa:";
			// 
			// FrmDm_FA_Repair_Solution_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.ClientSize = new System.Drawing.Size(457, 166);
			this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
			this.Name = "FrmDm_FA_Repair_Solution_EditDetail";
			this.Text = "FrmDm_FA_Repair_Solution_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// The controls bind to EditValue through TableName.COLUMN paths in DataObject.DataSet;
		/// DataObject must be set before this call.
		/// </summary>
		public override void BinControls()
		{
			txtFA_Solution_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FA_SOLUTION_ID");
			txtFA_Solution_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FA_SOLUTION_NAME");
			chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
		}
		
		public override void LoadData()
		{
			// The only assignment of DataObject in this class; it passes true as a second
			// constructor argument, which the list form does not.
			DataObject = new GARRERIA.ShareBusiness.Acc.Dm_FA_Repair_Solution(GARRERIAMain, true);
		}
		
		public override void SetControls()
		{
			txtFA_Solution_Id.SetCase(true);
			// Text lengths are read from each column's field info, so input cannot exceed the
			// defined field size.
			txtFA_Solution_Id.SetTextLength(DataObject.GetFieldInfo("FA_SOLUTION_ID"));
			if(FlagNew)
			{
				// Only when creating a record does the id box receive the main object, table and
				// table name.
				txtFA_Solution_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
			}
			txtFA_Solution_Name.SetTextLength(DataObject.GetFieldInfo("FA_SOLUTION_NAME"));
			// Focus starts on the id box.
			FocusControl = txtFA_Solution_Id;
		}
		
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Save-and-new is offered only for new records and hidden when an existing record is
			// being edited.
			if(FlagNew)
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
			// After base.UpdateInfo, the id box is disabled for an existing record, because that
			// id identified the row loaded through LoadDataByID.
			if(!FlagNew)
			{
				txtFA_Solution_Id.Enabled = false;
			}
			else
			{
				txtFA_Solution_Id.Enabled = true;
			}
		}
    
        public override Type GetFrmDicList(string tablename)
        {
            // Both overrides pass the table name to GetTypeDic and return the list-form or
            // edit-detail-form Type it resolves.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
	}
}
