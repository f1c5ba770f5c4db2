/*
 * Edits one round record, with a code, a name, an English name and an IsThai flag, through
 * controls bound to the data object's table. The constructor records the new/edit state, the
 * parent list and the id. It then builds the controls, binds them and applies length limits, and
 * finally either starts a new record or loads the one matching the id. The new/edit state also
 * decides which save button the toolbar hides, and UpdateInfo reads it again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hrm_Round_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Base.Controls.GARRERIATextCom garreRiaTextCom2;
        private Base.Controls.GARRERIATextCom garreRiaTextCom3;
        private Base.Controls.GARRERIATextCom garreRiaTextCom1;
        private Base.Controls.GARRERIACheckCom checkCom1;
        #region Constructor
        public FrmDm_Hrm_Round_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Hrm_Round_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            // These fields are set before the layout and controls are built, because
            // LoadLayout(GARRERIAMain) reads FlagNew.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();
            LoadLayout();

            // Binding and limits are set up before the record is created or loaded below, and both
            // use DataObject, which must exist by then.
            BinControls();
            SetControls();

            if (FlagNew == true)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        #endregion Constructor

        #region Controls
        public override void BinControls()
        {
            // Each path is the table name plus a column, so a table named T binds the code box to
            // T.Round_Code in DataObject.DataSet.
            Binding bd0 = this.garreRiaTextCom1.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Round_Code");
            Binding bd1 = this.garreRiaTextCom2.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Round_Name");
            Binding bd2 = this.garreRiaTextCom3.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Round_NameEN");
            // The checkbox binds EditValue rather than Text, so it carries the IsThai column
            // value.
            Binding bd11 = this.checkCom1.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsThai");
        }
        public override void LoadData()
        {
            DataObject = new Dm_Hrm_Round(GARRERIAMain, false);
        }
        #endregion Controls

        #region SetControl
        public override void SetControls()
        {
            // Each text box takes its limit from its own column's field info; only the code box
            // also gets SetCase(false).
            garreRiaTextCom1.SetCase(false);
            garreRiaTextCom1.SetTextLength(this.DataObject.GetFieldInfo("Round_Code"));
            garreRiaTextCom2.SetTextLength(this.DataObject.GetFieldInfo("Round_Name"));
            garreRiaTextCom3.SetTextLength(this.DataObject.GetFieldInfo("Round_NameEN"));

            // FocusControl names the code box, which is also first in tab order.
            FocusControl = this.garreRiaTextCom1;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Runs after the base layout, so these settings take effect: a new record hides Save
            // and Close, an existing one hides Save and New.
            if (FlagNew == true)
            {
                this.toolbar.SaveCloseVisible = BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // Both branches enable the code box, so it stays editable whether the record is new or
            // existing.
            if (FlagNew == false)
            {
                this.garreRiaTextCom1.Enabled = true;
            }
            else
            {
                this.garreRiaTextCom1.Enabled = true;
            }
        }
        #endregion SetControl

        #region Events
        /// <summary>
        /// Both lookups map a table name to a form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion Events

        #region Dispose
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
        #endregion Dispose

        #region Designer
        private void InitializeComponent()
        {
            this.checkCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreRiaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaTextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaTextCom3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(408, 34);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.garreRiaTextCom1);
            this.palMain.Controls.Add(this.garreRiaTextCom2);
            this.palMain.Controls.Add(this.garreRiaTextCom3);
            this.palMain.Controls.Add(this.checkCom1);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(408, 218);
            // 
            // checkCom1
            // 
            this.checkCom1.BackColor = System.Drawing.Color.Transparent;
            this.checkCom1.HelpText = "";
            this.checkCom1.LabelLenght = 150;
            this.checkCom1.LabelText = "Tiếng Thái";
            this.checkCom1.Location = new System.Drawing.Point(10, 99);
            this.checkCom1.Name = "checkCom1";
            this.checkCom1.Size = new System.Drawing.Size(268, 21);
            this.checkCom1.TabIndex = 4;
            this.checkCom1.Text = "Tiếng Thái";
            // 
            // garreRiaTextCom1
            // 
            this.garreRiaTextCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaTextCom1.HelpText = "";
            this.garreRiaTextCom1.LabelText = "Mã ca";
            this.garreRiaTextCom1.Location = new System.Drawing.Point(10, 11);
            this.garreRiaTextCom1.Name = "garreRiaTextCom1";
            this.garreRiaTextCom1.Size = new System.Drawing.Size(386, 45);
            this.garreRiaTextCom1.TabIndex = 0;
            this.garreRiaTextCom1.Text = "Mã ca";
            // 
            // garreRiaTextCom2
            // 
            this.garreRiaTextCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaTextCom2.HelpText = "";
            this.garreRiaTextCom2.LabelText = "Tên ca";
            this.garreRiaTextCom2.Location = new System.Drawing.Point(10, 49);
            this.garreRiaTextCom2.Name = "garreRiaTextCom2";
            this.garreRiaTextCom2.Size = new System.Drawing.Size(386, 45);
            this.garreRiaTextCom2.TabIndex = 1;
            this.garreRiaTextCom2.Text = "Tên ca";
            // 
            // garreRiaTextCom3
            // 
            this.garreRiaTextCom3.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaTextCom3.HelpText = "";
            this.garreRiaTextCom3.LabelText = "Tên ca (En)";
            this.garreRiaTextCom3.Location = new System.Drawing.Point(10, 72);
            this.garreRiaTextCom3.Name = "garreRiaTextCom3";
            this.garreRiaTextCom3.Size = new System.Drawing.Size(386, 45);
            this.garreRiaTextCom3.TabIndex = 2;
            this.garreRiaTextCom3.Text = "Tên ca (En)";
            // 
            // FrmDm_Hrm_Round_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 252);
            this.Name = "FrmDm_Hrm_Round_EditDetail";
            this.Text = "Ca";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Designer
    }
}
