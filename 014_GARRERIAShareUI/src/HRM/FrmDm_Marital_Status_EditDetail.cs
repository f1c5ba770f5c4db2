/*
 * Edits one Dm_Marital_Status record on top of FrmDataEditDetail, with text boxes for NAME_EN,
 * NAME_VN and DESCRIPTION and a numeric box for MARITAL_STATUS_ID. The constructor stores the
 * new-or-edit flag, the parent list and the record id, and builds the controls. It then binds them
 * to the business object's table and applies field limits. Finally it either starts a new record
 * or loads the one with the given id. FlagNew also decides the toolbar's save-and-new button and
 * whether the NAME_EN box can be edited.
 */
using System;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness.HR;

using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    /// <summary>
    /// Dm_Marital_Status_EditDetail
    /// </summary>
    public class FrmDm_Marital_Status_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private bool IsTest;
        /// <summary>
        /// Although named HDCODE_VNCOLUMN, this box is labelled and bound to NAME_EN.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom HDCODE_VNCOLUMN;
        private GARRERIA.Base.Controls.GARRERIATextCom NAME_VNCOLUMN;
        private GARRERIA.Base.Controls.GARRERIATextCom DESCRIPTIONCOLUMN;
        /// <summary>
        /// Numeric box bound to MARITAL_STATUS_ID; the designer limits it to the range 0 through
        /// 999999999.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom MULTIREFERENCECOLUMN;

        public FrmDm_Marital_Status_EditDetail()
            : base()
        {
            InitializeComponent();
        }

        /// <param name="SaveandClose">option save then close</param>
        public FrmDm_Marital_Status_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These are set first because the new-or-load branch at the end reads FlagNew and
            // IdValue.
            FlagNew = isnew;

            FrmParent = frm;
            IdValue = id;

            InitializeComponent();

            LoadLayout();
            LayoutItems();
            // Binding runs after InitializeComponent has created the controls and before NewRecord
            // or LoadDataByID fills the row.
            BinControls();
            SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                //loading data
                base.DataObject.LoadDataByID(IdValue);
            }
        }
        #region DataControl
        public override void BinControls()
        {
            // Each binding ties a control's Text to a column in the business object's DataSet
            // through the path TableName + ".COLUMN", for example TableName + ".NAME_EN" for this
            // first box.
            var bindNAME_EN = HDCODE_VNCOLUMN.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".NAME_EN");
            var bindNAME_VN = NAME_VNCOLUMN.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".NAME_VN");
            var bindDESCRIPTION = DESCRIPTIONCOLUMN.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".DESCRIPTION");
            // The numeric box is bound through its inner NumericTextBox, also on the Text
            // property.
            var bindMARITAL_STATUS_ID = MULTIREFERENCECOLUMN.NumericTextBox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".MARITAL_STATUS_ID");
        }

        public override void LoadData()
        {
            // Creates the business object that the bindings and field lookups work against.
            base.DataObject = new Dm_Marital_Status(GARRERIAMain, IsTest);
        }

        public override void SetControls()
        {
            HDCODE_VNCOLUMN.SetCase(false);
            // Each text box takes its length limit from the column's field info; the numeric box
            // gets none here and keeps only its designer range.
            HDCODE_VNCOLUMN.SetTextLength(DataObject.GetFieldInfo("NAME_EN"));
            NAME_VNCOLUMN.SetTextLength(DataObject.GetFieldInfo("NAME_VN"));
            DESCRIPTIONCOLUMN.SetTextLength(DataObject.GetFieldInfo("DESCRIPTION"));

            // The NAME_EN box is the one that takes focus.
            this.FocusControl = HDCODE_VNCOLUMN;
        }
        #endregion
        #region Control Action
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Save-and-new is shown only when creating a record and is hidden when editing one.
            if (FlagNew)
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

            // NAME_EN can be changed only on a new record; for an existing one its box is disabled
            // after the base refresh.
            if (!FlagNew)
            {
                HDCODE_VNCOLUMN.Enabled = false;
            }
            else
            {
                HDCODE_VNCOLUMN.Enabled = true;
            }
        }
        #endregion
        #region Dictionary
        public override Type GetFrmDicList(string tablename)
        {
            // Both dictionary lookups map a table name to a form type through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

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
            this.HDCODE_VNCOLUMN = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.NAME_VNCOLUMN = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DESCRIPTIONCOLUMN = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.MULTIREFERENCECOLUMN = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(450, 40);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.MULTIREFERENCECOLUMN);
            this.palMain.Controls.Add(this.DESCRIPTIONCOLUMN);
            this.palMain.Controls.Add(this.HDCODE_VNCOLUMN);
            this.palMain.Controls.Add(this.NAME_VNCOLUMN);
            this.palMain.Size = new System.Drawing.Size(450, 130);
            // 
            // HDCODE_VNCOLUMN
            // 
            this.HDCODE_VNCOLUMN.BackColor = System.Drawing.Color.Transparent;
            this.HDCODE_VNCOLUMN.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.HDCODE_VNCOLUMN.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.HDCODE_VNCOLUMN.HelpText = "";
            this.HDCODE_VNCOLUMN.LabelLength = 120;
            this.HDCODE_VNCOLUMN.LabelText = "NAME_EN";
            this.HDCODE_VNCOLUMN.Location = new System.Drawing.Point(12, 12);
            this.HDCODE_VNCOLUMN.Name = "HDCODE_VNCOLUMN";
            this.HDCODE_VNCOLUMN.Size = new System.Drawing.Size(420, 20);
            this.HDCODE_VNCOLUMN.TabIndex = 0;
            this.HDCODE_VNCOLUMN.Text = "NAME_EN";
            // 
            // NAME_VNCOLUMN
            // 
            this.NAME_VNCOLUMN.BackColor = System.Drawing.Color.Transparent;
            this.NAME_VNCOLUMN.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.NAME_VNCOLUMN.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.NAME_VNCOLUMN.HelpText = "";
            this.NAME_VNCOLUMN.LabelLength = 120;
            this.NAME_VNCOLUMN.LabelText = "NAME_VN";
            this.NAME_VNCOLUMN.Location = new System.Drawing.Point(12, 38);
            this.NAME_VNCOLUMN.Name = "NAME_VNCOLUMN";
            this.NAME_VNCOLUMN.Size = new System.Drawing.Size(420, 20);
            this.NAME_VNCOLUMN.TabIndex = 1;
            this.NAME_VNCOLUMN.Text = "NAME_VN";
            // 
            // DESCRIPTIONCOLUMN
            // 
            this.DESCRIPTIONCOLUMN.BackColor = System.Drawing.Color.Transparent;
            this.DESCRIPTIONCOLUMN.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DESCRIPTIONCOLUMN.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DESCRIPTIONCOLUMN.HelpText = "";
            this.DESCRIPTIONCOLUMN.LabelLength = 120;
            this.DESCRIPTIONCOLUMN.LabelText = "DESCRIPTION";
            this.DESCRIPTIONCOLUMN.Location = new System.Drawing.Point(12, 64);
            this.DESCRIPTIONCOLUMN.Name = "DESCRIPTIONCOLUMN";
            this.DESCRIPTIONCOLUMN.Size = new System.Drawing.Size(420, 20);
            this.DESCRIPTIONCOLUMN.TabIndex = 2;
            this.DESCRIPTIONCOLUMN.Text = "DESCRIPTION";
            // 
            // MULTIREFERENCECOLUMN
            // 
            this.MULTIREFERENCECOLUMN.HelpText = "";
            this.MULTIREFERENCECOLUMN.IsChanged = false;
            this.MULTIREFERENCECOLUMN.LabelLength = 120;
            this.MULTIREFERENCECOLUMN.LabelText = "MARITAL_STATUS_ID";
            this.MULTIREFERENCECOLUMN.Location = new System.Drawing.Point(12, 90);
            this.MULTIREFERENCECOLUMN.Max = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.MULTIREFERENCECOLUMN.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.MULTIREFERENCECOLUMN.Name = "MULTIREFERENCECOLUMN";
            this.MULTIREFERENCECOLUMN.Size = new System.Drawing.Size(250, 20);
            this.MULTIREFERENCECOLUMN.TabIndex = 3;
            this.MULTIREFERENCECOLUMN.Text = "MARITAL_STATUS_ID";
            // 
            // FrmDm_Marital_Status_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 170);
            this.Name = "FrmDm_Marital_Status_EditDetail";
            this.Text = "FrmDm_Marital_Status_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
