/*
 * Provides an edit form for one document record, built on the shared detail-edit form. The
 * constructor stores whether the record is new, the parent list form and the record key. It then
 * builds the controls, binds four editors to columns of the Dm_Document data object's table, and
 * applies field lengths and casing. A new record starts through NewRecord, and an existing one is
 * loaded by its key. UpdateInfo and LoadLayout both read FlagNew, so that flag must be set before
 * they run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Document_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIAShadowPanel palDetail;
        private GARRERIATextCom txtDocumentId;
        private GARRERIATextCom txtDocumentName;
        private GARRERIANumericCom numMonthValidity;
        private GARRERIANumericCom numNotes;

        public FrmDm_Document_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Document_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These three values are set before InitializeComponent and the layout calls, so the
            // overrides below that read FlagNew see the right mode.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            this.LoadLayout();
            LayoutItems();
            BinControls();
            this.SetControls();
            // This runs after LoadLayout, so Save-and-New is hidden for both new and existing
            // records once construction finishes, whatever LoadLayout chose.
            toolbar.SaveNewVisible = BarItemVisibility.Never;
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // An existing record is fetched by IdValue into the data object whose table the
                // bindings already point at.
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }

        public override void LoadData()
        {
            // Creates the data object that BinControls and SetControls read through DataSet,
            // TableName and GetFieldInfo, so it must exist before they run.
            DataObject = new Dm_Document(GARRERIAMain, true);
        }

        public override void BinControls()
        {
            // Each binding links a control's EditValue to a column of the data object's table, so
            // values typed in go into the bound DataSet row.
            Binding bindingDocumentId = this.txtDocumentId.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ":DocumentId");
            Binding bindingDocumentName = this.txtDocumentName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ":DocumentName");
            Binding bindingMonthValidity = this.numMonthValidity.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ":MonthValidity");
            Binding bindingNotes = this.numNotes.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ":Notes");
        }

        public override void SetControls()
        {
            // The key is forced to one case, and both text boxes are limited to the length
            // reported for their column.
            this.txtDocumentId.SetCase(true);
            this.txtDocumentId.SetTextLength(this.DataObject.GetFieldInfo("DocumentId"));
            this.txtDocumentName.SetTextLength(this.DataObject.GetFieldInfo("DocumentName"));
            this.FocusControl = this.txtDocumentId;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The key stays editable only while a record is being created; for an existing record,
            // DocumentId is locked after the base update.
            if (!FlagNew)
            {
                this.txtDocumentId.Enabled = false;
            }
            else
            {
                this.txtDocumentId.Enabled = true;
            }
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Both lookups pass the table name to GetTypeDic, which supplies the edit and list
            // form types for that table.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.palDetail = new GARRERIAShadowPanel();
            this.txtDocumentId = new GARRERIATextCom();
            this.txtDocumentName = new GARRERIATextCom();
            this.numMonthValidity = new GARRERIANumericCom();
            this.numNotes = new GARRERIANumericCom();
            ((ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)this.palDetail).BeginInit();
            this.palDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(0, 0, 0, 0);
            this.toolbar.Size = new Size(568, 35);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.palDetail);
            this.palMain.Margin = new Padding(0, 0, 0, 0);
            this.palMain.Size = new Size(568, 85);
            // 
            // palDetail
            // 
            this.palDetail.Appearance.BackColor = SystemColors.Control;
            this.palDetail.Appearance.Options.UseBackColor = true;
            this.palDetail.BorderColor = Color.Empty;
            this.palDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palDetail.Controls.Add(this.numNotes);
            this.palDetail.Controls.Add(this.txtDocumentId);
            this.palDetail.Controls.Add(this.txtDocumentName);
            this.palDetail.Controls.Add(this.numMonthValidity);
            this.palDetail.Location = new Point(0, 0);
            this.palDetail.Margin = new Padding(0, 0, 0, 0);
            this.palDetail.Name = "c85f66b1422c6d768242b35ed757840de";
            this.palDetail.NoBorderColor = true;
            this.palDetail.ShowCaption = false;
            this.palDetail.Size = new Size(568, 85);
            this.palDetail.SkinBackColor = SystemColors.Control;
            this.palDetail.TabIndex = 0;
            this.txtDocumentId.BackColor = Color.Transparent;
            this.txtDocumentId.CharacterCasing = CharacterCasing.Upper;
            this.txtDocumentId.DisableBackColor = Color.WhiteSmoke;
            this.txtDocumentId.HelpText = "";
            this.txtDocumentId.LabelText = "F64C38B0-15F6-c0bc-B02E-4f1ad9022E81";
            this.txtDocumentId.Location = new Point(5, 7);
            this.txtDocumentId.Margin = new Padding(0, 0, 0, 0);
            this.txtDocumentId.Name = "c8bb5c890ed5f045ac0658e1ef23b53d6";
            this.txtDocumentId.Size = new Size(556, 25);
            this.txtDocumentId.TabIndex = 10;
            this.txtDocumentId.Text = "F64C38B0-15F6-c0bc-B02E-4f1ad9022E81";
            this.txtDocumentName.BackColor = Color.Transparent;
            this.txtDocumentName.CharacterCasing = CharacterCasing.Normal;
            this.txtDocumentName.DisableBackColor = Color.WhiteSmoke;
            this.txtDocumentName.HelpText = "";
            this.txtDocumentName.LabelText = "a2749754-26b7-753C-6545-71ef16447271";
            this.txtDocumentName.Location = new Point(5, 33);
            this.txtDocumentName.Margin = new Padding(0, 0, 0, 0);
            this.txtDocumentName.Name = "c86811a126b5009e1fe0540ef2d511bd2";
            this.txtDocumentName.Size = new Size(278, 45);
            this.txtDocumentName.TabIndex = 11;
            this.txtDocumentName.Text = "a2749754-26b7-753C-6545-71ef16447271";
            this.numMonthValidity.BackColor = Color.Transparent;
            this.numMonthValidity.HelpText = "";
            this.numMonthValidity.IsChanged = false;
            this.numMonthValidity.LabelText = "C8FedC91-487e-88B0-b6aA-01E6Ddc605C6";
            this.numMonthValidity.Location = new Point(283, 33);
            this.numMonthValidity.Margin = new Padding(0, 0, 0, 0);
            this.numMonthValidity.Max = new Decimal(new int[] { -1, -1, -1, 0 });
            this.numMonthValidity.Min = new Decimal(new int[] { -1, -1, -1, -2147483648 });
            this.numMonthValidity.Name = "c54c2f09b49feb4636d0aa2a718016f31";
            this.numMonthValidity.Size = new Size(278, 45);
            this.numMonthValidity.TabIndex = 12;
            this.numMonthValidity.Text = "C8FedC91-487e-88B0-b6aA-01E6Ddc605C6";
            this.numNotes.BackColor = Color.Transparent;
            this.numNotes.HelpText = "";
            this.numNotes.IsChanged = false;
            this.numNotes.LabelText = "63Cc07Cb-e0B9-6e4c-BAcf-DAe43761E00b";
            this.numNotes.Location = new Point(5, 79);
            this.numNotes.Margin = new Padding(0);
            this.numNotes.Max = new Decimal(new int[] { -1, -1, -1, 0 });
            this.numNotes.Min = new Decimal(new int[] { -1, -1, -1, -2147483648 });
            this.numNotes.Name = "cf25f7d0c278fdaa3469a1885d2ce21d1";
            this.numNotes.Size = new Size(556, 45);
            this.numNotes.TabIndex = 13;
            this.numNotes.Text = "63Cc07Cb-e0B9-6e4c-BAcf-DAe43761E00b";
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(568, 420);
            this.Margin = new Padding(0, 0, 0, 0);
            this.Name = "e84f7f4d1a36bc379b54c096cf1f5ab7b";
            this.Text = "e84f7f4d1a36bc379b54c096cf1f5ab7b";
            ((ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(false);
            ((ISupportInitialize)this.palDetail).EndInit();
            this.palDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
