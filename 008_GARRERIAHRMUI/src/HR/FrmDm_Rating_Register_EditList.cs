/*
 * Edits one record of the rating register through a form with a code box, a name box and an active
 * check box, each bound to a column of the business object's data set. The detailed constructor
 * stores the new-or-existing flag, the parent list form and the record id, and builds the
 * controls. It then runs layout, binding and control setup before it either starts a new record or
 * loads the record whose id was passed. The UpdateCode and FlagSaveAndNew settings decide whether
 * the code can be typed and whether save-and-new shows, both when the layout loads and after each
 * save-and-new.
 */
using GARRERIA.Base.Systems;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Rating_Register_EditList : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region ========== DECLARE ==========

        /// <summary>
        /// Typed view of DataObject, set together with it in LoadData, so callers can reach the
        /// register's own members without casting.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Dm_Rating_Register mDm_Rating_Register;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom garreRiaTextCom_Code;
        private GARRERIA.Base.Controls.GARRERIATextCom garreRiaTextCom_Name;
        private GARRERIA.Base.Controls.GARRERIACheckCom garreRiaCheckCom_IsActive;

        #endregion

        #region ========== CONSTRUCTOR ==========

        public FrmDm_Rating_Register_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before InitializeComponent and the setup
        /// calls, so those steps can already read them.
        /// </summary>
        public FrmDm_Rating_Register_EditList(Base.Systems.GARRERIAMain ftsmain, Base.Forms.FrmDataList frm,
            bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // Binding must follow InitializeComponent, because the boxes do not exist before it,
            // and it needs DataObject and its data set already in place.
            BinControls();
            SetControls();
            this.toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)global::Resources.IntConstants.ReadInt(483700);
        
            // A new form starts an empty record; otherwise the record with IdValue is loaded into
            // the bound data set, which fills the controls.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }

        #endregion

        #region ========== INITIALIZE ==========

        public override void LoadData()
        {
            this.DataObject = new GARRERIA.HRMBusiness.HR.Dm_Rating_Register(GARRERIAMain, GARRERIA.HRMBusiness.HR.Set_Variables.IsUsingStore);
            this.mDm_Rating_Register = (GARRERIA.HRMBusiness.HR.Dm_Rating_Register)DataObject;
        }

        public override void BinControls()
        {
            // Each binding path is the table name, a dot and a column name, so renaming the Code,
            // Name or IsActive column breaks its binding.
            garreRiaTextCom_Code.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                DataObject.TableName + "." + "Code");
            
            garreRiaTextCom_Name.Textbox.DataBindings.Add("Text", DataObject.DataSet,
                DataObject.TableName + "." + "Name");

            // The check box binds its EditValue rather than a Checked property.
            garreRiaCheckCom_IsActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + "." + "IsActive");
        }

        public override void SetControls()
        {

        }

        #endregion

        #region ========== METHOD ==========

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                // The code box is editable only when UpdateCode is exactly 1; any other value
                // locks it.
                garreRiaTextCom_Code.Enabled = GARRERIA.HRMBusiness.HR.Set_Variables.UpdateCode == 1;
                // A FlagSaveAndNew of 1 shows the save-and-new button as Always; any other value
                // hides it with Never.
                this.toolbar.SaveNewVisible = GARRERIA.HRMBusiness.HR.Set_Variables.FlagSaveAndNew == 1
                    ? DevExpress.XtraBars.BarItemVisibility.Always
                    : DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                garreRiaTextCom_Code.Enabled = GARRERIA.HRMBusiness.HR.Set_Variables.UpdateCode == 1;
                this.toolbar.SaveNewVisible = GARRERIA.HRMBusiness.HR.Set_Variables.FlagSaveAndNew == 1
                    ? DevExpress.XtraBars.BarItemVisibility.Always
                    : DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
           
        }

        #endregion

        #region ========= MULTI LANGUAGE =========

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region ==========HAM XU LY==========

        public override void UpdateAndNew()
        {
            base.UpdateAndNew();
            // After base.UpdateAndNew, the UpdateCode rule is applied again so that the next
            // record's code box follows the same setting as a freshly opened form.
            garreRiaTextCom_Code.Enabled = GARRERIA.HRMBusiness.HR.Set_Variables.UpdateCode == 1;
        }

        #endregion

        #region ========== DESIGNER ==========

        /// <summary>
        /// components is disposed only when disposing is true and it was created; base disposal
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.garreRiaTextCom_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaTextCom_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaCheckCom_IsActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(483568), global::Resources.IntConstants.ReadInt(483572));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = global::Resources.IntConstants.ReadInt(483576) != 0;
            this.palMain.Controls.Add(this.garreRiaTextCom_Code);
            this.palMain.Controls.Add(this.garreRiaTextCom_Name);
            this.palMain.Controls.Add(this.garreRiaCheckCom_IsActive);
            this.palMain.NoBorderColor = global::Resources.IntConstants.ReadInt(483580) != 0;
            this.palMain.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(483584), global::Resources.IntConstants.ReadInt(483588));
            // 
            // garreRiaTextCom_Code
            // 
            this.garreRiaTextCom_Code.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom_Code.CharacterCasing = (System.Windows.Forms.CharacterCasing)global::Resources.IntConstants.ReadInt(483592);
            this.garreRiaTextCom_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaTextCom_Code.HelpText = "";
            this.garreRiaTextCom_Code.LabelLength = global::Resources.IntConstants.ReadInt(483596);
            this.garreRiaTextCom_Code.LabelText = global::Resources.StringTable.Get(1468680);
            this.garreRiaTextCom_Code.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(483600), global::Resources.IntConstants.ReadInt(483604));
            this.garreRiaTextCom_Code.Name = global::Resources.StringTable.Get(1468725);
            this.garreRiaTextCom_Code.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(483608), global::Resources.IntConstants.ReadInt(483612));
            this.garreRiaTextCom_Code.TabIndex = global::Resources.IntConstants.ReadInt(483616);
            this.garreRiaTextCom_Code.Text = global::Resources.StringTable.Get(1468680);
            // 
            // garreRiaTextCom_Name
            // 
            this.garreRiaTextCom_Name.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom_Name.CharacterCasing = (System.Windows.Forms.CharacterCasing)global::Resources.IntConstants.ReadInt(483620);
            this.garreRiaTextCom_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaTextCom_Name.HelpText = "";
            this.garreRiaTextCom_Name.LabelLength = global::Resources.IntConstants.ReadInt(483624);
            this.garreRiaTextCom_Name.LabelText = global::Resources.StringTable.Get(1468768);
            this.garreRiaTextCom_Name.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(483628), global::Resources.IntConstants.ReadInt(483632));
            this.garreRiaTextCom_Name.Name = global::Resources.StringTable.Get(1468815);
            this.garreRiaTextCom_Name.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(483636), global::Resources.IntConstants.ReadInt(483640));
            this.garreRiaTextCom_Name.TabIndex = global::Resources.IntConstants.ReadInt(483644);
            this.garreRiaTextCom_Name.Text = global::Resources.StringTable.Get(1468768);
            // 
            // garreRiaCheckCom_IsActive
            // 
            this.garreRiaCheckCom_IsActive.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaCheckCom_IsActive.HelpText = "";
            this.garreRiaCheckCom_IsActive.LabelLenght = global::Resources.IntConstants.ReadInt(483648);
            this.garreRiaCheckCom_IsActive.LabelText = global::Resources.StringTable.Get(8678);
            this.garreRiaCheckCom_IsActive.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(483652), global::Resources.IntConstants.ReadInt(483656));
            this.garreRiaCheckCom_IsActive.Name = global::Resources.StringTable.Get(8691);
            this.garreRiaCheckCom_IsActive.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(483660), global::Resources.IntConstants.ReadInt(483664));
            this.garreRiaCheckCom_IsActive.TabIndex = global::Resources.IntConstants.ReadInt(483668);
            this.garreRiaCheckCom_IsActive.Text = global::Resources.StringTable.Get(8678);
            // 
            // FrmDm_Rating_Register_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(global::Resources.IntConstants.ReadFloat(483672), global::Resources.IntConstants.ReadFloat(483676));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)global::Resources.IntConstants.ReadInt(483680);
            this.ClientSize = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(483684), global::Resources.IntConstants.ReadInt(483688));
            this.Name = global::Resources.StringTable.Get(1468862);
            this.Text = global::Resources.StringTable.Get(1468862);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(global::Resources.IntConstants.ReadInt(483692) != 0);
            this.ResumeLayout(global::Resources.IntConstants.ReadInt(483696) != 0);
        }

        #endregion
    }
}
