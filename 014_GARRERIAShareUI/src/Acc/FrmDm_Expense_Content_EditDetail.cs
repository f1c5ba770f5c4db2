/*
 * Edits one expense-content record by binding a name text box, a code text box, a type combo and a
 * disable check box to columns of the business object's table. The full constructor stores the
 * new-record flag, parent list and record id, builds the controls, applies layout, binds,
 * configures the controls, then either starts a new record or loads the existing one by id.
 * FlagNew steers several steps: it hides Save-and-New while creating, and it lets the name be set
 * up and edited only for new records.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using GARRERIA.Base.Systems;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for FrmDm_Expense_Content_EditDetail.
	/// </summary>
	public class FrmDm_Expense_Content_EditDetail : Base.Forms.FrmDataEditDetail
	{
        private Base.Controls.GARRERIATextCom name;
        private Base.Controls.GARRERIACheckCom disable;
        private Base.Controls.GARRERIATextCom code;
        private Base.Controls.GARRERIAComboCom type;

		private System.ComponentModel.IContainer components;
        
		#region Constructor & deconstructor

		/// <summary>
		/// Builds the controls only; no data object, bindings or record are set up.
		/// </summary>
		public FrmDm_Expense_Content_EditDetail()
		{
            InitializeComponent();
		}

        public FrmDm_Expense_Content_EditDetail(GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain,SaveandClose,condition)
		{
            // FlagNew, FrmParent and IdValue are assigned first because SetControls and the branch
            // at the end read FlagNew.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
			InitializeComponent();

            
            
            //Thiết lập layout theo cấu hình đã lưu
            LoadLayout();
            this.LayoutItems();
			//Bind dữ liệu vào điều khiển
			BinControls();
			//Thiết đặt thông tin cho điều khiển
			SetControls();

			// A new record is started with NewRecord, while an existing one is fetched by IdValue;
			// either way the controls are already bound to the table.
			if (FlagNew)
			{
				NewRecord();
			} 
			else
			{
				DataObject.LoadDataByID(IdValue);
			}
        } 


		#endregion

		#region Clean up any resources being used.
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.name = new Base.Controls.GARRERIATextCom();
            this.disable = new Base.Controls.GARRERIACheckCom();
            this.code = new Base.Controls.GARRERIATextCom();
            this.type = new Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(532, 0);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.name);
            this.palMain.Controls.Add(this.code);
            this.palMain.Controls.Add(this.type);
            this.palMain.Controls.Add(this.disable);
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(512, 240);
            // 
            // name
            // 
            this.name.BackColor = System.Drawing.Color.Transparent;
            this.name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.name.HelpText = "";
            this.name.LabelText = "name";
            this.name.Location = new System.Drawing.Point(0, 32);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(291, 22);
            this.name.TabIndex = 3;
            this.name.Text = "name";
            // 
            // disable
            // 
            this.disable.BackColor = System.Drawing.Color.Transparent;
            this.disable.HelpText = "";
            this.disable.LabelLenght = 30;
            this.disable.LabelText = "disable";
            this.disable.Location = new System.Drawing.Point(0, 0);
            this.disable.Name = "disable";
            this.disable.Size = new System.Drawing.Size(291, 22);
            this.disable.TabIndex = 0;
            this.disable.Text = "disable";
            // 
            // code
            // 
            this.code.BackColor = System.Drawing.Color.Transparent;
            this.code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.code.HelpText = "";
            this.code.LabelText = "code";
            this.code.Location = new System.Drawing.Point(0, 64);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(291, 22);
            this.code.TabIndex = 1;
            this.code.Text = "code";
            // 
            // type
            // 
            this.type.BackColor = System.Drawing.Color.Transparent;
            this.type.HelpText = "";
            this.type.IsChanged = false;
            this.type.LabelText = "type";
            this.type.Location = new System.Drawing.Point(0, 96);
            this.type.Name = "type";
            this.type.Size = new System.Drawing.Size(291, 22);
            this.type.TabIndex = 2;
            this.type.Text = "type";
            // 
            // FrmDm_Expense_Content_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(532, 248);
            this.Name = "dm_expense_content";
            this.Text = "dm_expense_content";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        #region BinControl()
        public override void BinControls()
        {
            Binding nameBinding;
            Binding codeBinding;
            Binding typeBinding;
            Binding disableBinding;


            // Each binding path is the table name plus the column, so with a TableName of
            // dm_expense_content the name box binds to dm_expense_content.name, and that table
            // must exist in the DataSet.
            nameBinding = this.name.Textbox.DataBindings.Add("Text",
                DataObject.DataSet, DataObject.TableName + ".name");
            codeBinding = this.code.Textbox.DataBindings.Add("Text",
                DataObject.DataSet, DataObject.TableName + ".code");
            typeBinding = this.type.ComboBox.DataBindings.Add("Text",
                DataObject.DataSet, DataObject.TableName + ".type");
            // The check box binds EditValue rather than Text, so the column's value moves between
            // the control and the row instead of a caption.
            disableBinding = this.disable.CheckBox.DataBindings.Add("EditValue",
                DataObject.DataSet, DataObject.TableName + ".disable");

        }
        #endregion BinControl

        public override void LoadData()
        {
            dataObject = new ShareBusiness.Acc.Dm_Expense_Content(GARRERIAMain);
        }
        #region SetControl
        public override void SetControls()
        {
            // Fills the type combo from the dm_expense_class table keyed by code, so the type
            // column holds an expense-class code.
            type.Set(GARRERIAMain,"Acc", DataObject.DataSet, "dm_expense_class", "code", GARRERIA.Base.Controls.ComboComType.IDOnly,true);
            name.SetCase(false);
            // Caps the name input at the column's MaxLength taken from field info; code gets the
            // same cap further down.
            name.SetTextLength(DataObject.GetFieldInfo("name").MaxLength);

            if (FlagNew)
            {
                // Only when creating a record is the name control given the data table and table
                // name.
                name.Set(GARRERIAMain, DataObject.DataTable,DataObject.TableName);
            }
  
			code.SetTextLength(DataObject.GetFieldInfo("code").MaxLength);
			FocusControl = name;
        }
        #endregion SetControl

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-New is hidden while creating a record and shown while editing an existing
            // one.
            if (FlagNew)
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
            // The name can be edited only when creating a record; for an existing record it is
            // disabled after the base update runs.
            if (!FlagNew)
            {
                name.Enabled = false;
            }
            else
            {
                name.Enabled = true;
            }
        }
        
        /// <summary>
        /// Both lookups delegate to GetTypeDic to map a table name to its list or edit-detail form
        /// type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        } 
    }
}
