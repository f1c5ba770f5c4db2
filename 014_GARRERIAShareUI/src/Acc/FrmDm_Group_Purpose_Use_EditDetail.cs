/*
 * Edit dialog for one purpose-of-use group record, with text boxes for the ID, name and comments
 * and an Active check box, bound to the GROUP_PURPOSE_USE_ID, GROUP_PURPOSE_USE_NAME, COMMENTS and
 * ACTIVE columns. The full constructor records the mode, parent and key, builds and lays out the
 * controls, binds and configures them, then starts a new row or loads the existing one. FlagNew
 * decides whether the ID box is enabled and whether it gets the Set call with the table. The Save
 * New button is shown in both modes.
 */
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Group_Purpose_Use_EditDetail : FrmDataEditDetail
    {
        #region Fields

        private IContainer components;
        protected GARRERIATextCom txtGroup_Purpose_Use_Id;
        protected GARRERIATextCom txtGroup_Purpose_Use_Name;
        protected GARRERIACheckCom txtActive;
        protected GARRERIATextCom txtComments;
        #endregion

        #region Init

        public FrmDm_Group_Purpose_Use_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Group_Purpose_Use_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,
            object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew is set before SetControls and the final branch, both of which read it.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // Unlike the FA status form, this form shows Save New for existing records as well as
            // new ones.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }
        #endregion

        #region Layout Event

        public override void LayoutItems()
        {
            // The flow layout works on panelmain with a 25-pixel top margin, a 3-pixel bottom
            // margin, a 20-pixel near margin and 15-pixel gaps both ways, and it places items from
            // the left or top.
            FlowLayout lm = new FlowLayout();
            lm.ContainerControl = panelmain;
            lm.TopMargin = 25;
            lm.BottomMargin = 3;
            lm.HorzNearMargin = 20;
            lm.VGap = 15;
            lm.HGap = 15;
            lm.AutoLayout = true;
            lm.Alignment = FlowAlignment.LeftOrTop;
        }
        #endregion

        #region Override Method

        public override void LoadData()
        {
            // This is the only assignment of DataObject in this form, and BinControls and
            // SetControls depend on it being set.
            DataObject = new Dm_Group_Purpose_Use(GARRERIAMain);
        }

        public override void BinControls()
        {
            // Each control's EditValue is bound to a column in the form TableName.COLUMN of the
            // business object's data set.
            txtGroup_Purpose_Use_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GROUP_PURPOSE_USE_ID");
            txtGroup_Purpose_Use_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GROUP_PURPOSE_USE_NAME");
            this.txtComments.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");
            txtActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        public override void SetControls()
        {
            txtGroup_Purpose_Use_Id.SetCase(true);
            // Here the Set call with the table runs before the length limits are applied, and only
            // for a new record.
            if (FlagNew)
                txtGroup_Purpose_Use_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            txtGroup_Purpose_Use_Id.SetTextLength(DataObject.GetFieldInfo("GROUP_PURPOSE_USE_ID"));
            txtGroup_Purpose_Use_Name.SetTextLength(DataObject.GetFieldInfo("GROUP_PURPOSE_USE_NAME"));
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // Once the record exists, the ID box is disabled, so its key cannot be changed here.
            if (!FlagNew)
                txtGroup_Purpose_Use_Id.Enabled = false;
            else
                txtGroup_Purpose_Use_Id.Enabled = true;
        }
        /// <summary>
        /// Only the detail-form lookup is overridden here, through Common.GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region InitializeComponent
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtGroup_Purpose_Use_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtGroup_Purpose_Use_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(372, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.palMain.Controls.Add(this.txtGroup_Purpose_Use_Id);
            this.palMain.Controls.Add(this.txtGroup_Purpose_Use_Name);
            this.palMain.Controls.Add(this.txtComments);
            this.palMain.Controls.Add(this.txtActive);
            this.palMain.Size = new System.Drawing.Size(372, 110);
            // 
            // txtGroup_Purpose_Use_Id
            // 
            this.txtGroup_Purpose_Use_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtGroup_Purpose_Use_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGroup_Purpose_Use_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtGroup_Purpose_Use_Id.HelpText = "";
            this.txtGroup_Purpose_Use_Id.LabelLength = 120;
            this.txtGroup_Purpose_Use_Id.LabelText = "Mã mục đích sử dụng:";
            this.txtGroup_Purpose_Use_Id.Location = new System.Drawing.Point(12, 16);
            this.txtGroup_Purpose_Use_Id.Name = "txtGroup_Purpose_Use_Id";
            this.txtGroup_Purpose_Use_Id.Size = new System.Drawing.Size(225, 22);
            this.txtGroup_Purpose_Use_Id.TabIndex = 0;
            this.txtGroup_Purpose_Use_Id.Text = "Mã mục đích sử dụng:";
            // 
            // txtGroup_Purpose_Use_Name
            // 
            this.txtGroup_Purpose_Use_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtGroup_Purpose_Use_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGroup_Purpose_Use_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtGroup_Purpose_Use_Name.HelpText = "";
            this.txtGroup_Purpose_Use_Name.LabelLength = 120;
            this.txtGroup_Purpose_Use_Name.LabelText = "Tên mục đích sử dụng:";
            this.txtGroup_Purpose_Use_Name.Location = new System.Drawing.Point(12, 43);
            this.txtGroup_Purpose_Use_Name.Name = "txtGroup_Purpose_Use_Name";
            this.txtGroup_Purpose_Use_Name.Size = new System.Drawing.Size(347, 22);
            this.txtGroup_Purpose_Use_Name.TabIndex = 1;
            this.txtGroup_Purpose_Use_Name.Text = "Tên mục đích sử dụng:";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 120;
            this.txtComments.LabelText = "Ghi chú";
            this.txtComments.Location = new System.Drawing.Point(12, 71);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(347, 22);
            this.txtComments.TabIndex = 1;
            this.txtComments.Text = "Ghi chú";
            // 
            // txtActive
            // 
            this.txtActive.BackColor = System.Drawing.Color.Transparent;
            this.txtActive.HelpText = "";
            this.txtActive.LabelLenght = 64;
            this.txtActive.LabelText = "Active";
            this.txtActive.Location = new System.Drawing.Point(249, 16);
            this.txtActive.Name = "txtActive";
            this.txtActive.Size = new System.Drawing.Size(84, 22);
            this.txtActive.TabIndex = 2;
            this.txtActive.Text = "Active";
            // 
            // FrmDm_Group_Purpose_Use_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 136);
            this.Name = "FrmDm_Group_Purpose_Use_EditDetail";
            this.Text = "FrmDm_Group_Purpose_Use_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
