/*
 * A modal dialog that asks for a source and a target production step plus a copy flag, and hands
 * them back through public fields. The constructor builds the controls, calls LoadLayout, stores
 * the dataset and the preselected source step, then fills both combos from the same dataset table.
 * OK closes with DialogResult.OK only when both combos hold non-empty values. The caller should
 * read FromStep, ToStep and isCopy after that.
 */
namespace GARRERIA.HRMUI.PR_ITEM
{
    using DevExpress.Utils;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmPr_Production_Step_TK_Dialog : FrmBaseForm
    {
        private DataSet dataSet;
        private IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton btnCustomize;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlMain;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboFromStep;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboToStep;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIsCopy;
        /// <summary>
        /// FromStep holds the preselected step on entry and the chosen step after OK. ToStep and
        /// isCopy are set only on OK.
        /// </summary>
        public string FromStep;
        public string ToStep;
        public bool isCopy;

        public FrmPr_Production_Step_TK_Dialog(GARRERIAMain ftsmain, DataSet ds, string fromStep) : base(ftsmain, false)
        {
            this.InitializeComponent();
            base.LoadLayout(base.GARRERIAMain);
            this.dataSet = ds;
            this.FromStep = fromStep;
            // LoadData must run after dataSet is assigned, because both combos are bound to it.
            this.LoadData();
        }

        private void LoadData()
        {
            this.cboFromStep.Set(base.GARRERIAMain, "PR_PRODUCTION_STEP", this.dataSet, "NAME_TABLE", "NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            this.cboToStep.Set(base.GARRERIAMain, "PR_PRODUCTION_STEP", this.dataSet, "NAME_TABLE", "NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Shows the step passed to the constructor as the initial source selection.
            this.cboFromStep.ComboBox.EditValue = this.FromStep;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null EditValue into an empty string, so an unselected combo
            // fails this check instead of throwing.
            if (Convert.ToString(this.cboFromStep.ComboBox.EditValue) != string.Empty)
            {
                if (Convert.ToString(this.cboToStep.ComboBox.EditValue) != string.Empty)
                {
                    this.FromStep = this.cboFromStep.ComboBox.EditValue.ToString();
                    this.ToStep = this.cboToStep.ComboBox.EditValue.ToString();
                    this.isCopy = this.chkIsCopy.CheckBox.Checked;
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                    return;
                }
            }
            // Reached when either combo is empty. The dialog stays open and no result field
            // changes.
            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("PLEASE_INPUT_ALL!"));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnCustomize_Click(object sender, EventArgs e)
        {
            base.FormCustomization(new Point(585, 595), base.GARRERIAMain);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls inside groupBox and wires each button's Click to its
        /// handler. The BeginInit/SuspendLayout calls are paired with EndInit/ResumeLayout at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmPr_Production_Step_TK_Dialog));
            this.btnCustomize = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pnlMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.chkIsCopy = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboFromStep = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboToStep = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupBox.BeginInit();
            this.groupBox.SuspendLayout();
            this.pnlMain.BeginInit();
            this.pnlMain.SuspendLayout();
            base.SuspendLayout();
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.btnCustomize);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.pnlMain);
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "DevExpress Style";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new Size(0x25b, 0x25b);
            this.btnCustomize.Appearance.Options.UseTextOptions = true;
            this.btnCustomize.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.btnCustomize.HelpText = "";
            this.btnCustomize.Image = (Image) manager.GetObject("_BaseCancelButtonGARRERIAButton.Image");
            this.btnCustomize.Location = new Point(0xfc, 0xf3);
            this.btnCustomize.Name = "_BaseCancelButtonGARRERIAButton";
            this.btnCustomize.Size = new Size(0xc3, 0x27);
            this.btnCustomize.TabIndex = 2;
            this.btnCustomize.Click += new EventHandler(this.btnCustomize_Click);
            this.btnCancel.Appearance.Options.UseTextOptions = true;
            this.btnCancel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = (Image) manager.GetObject("_BaseAddButtonGARRERIAButton.Image");
            this.btnCancel.Location = new Point(0x16, 0xf3);
            this.btnCancel.Name = "_BaseAddButtonGARRERIAButton";
            this.btnCancel.Size = new Size(0xd5, 0x27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "_BaseOkGARRERIAButton";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.Appearance.Options.UseTextOptions = true;
            this.btnOk.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.btnOk.HelpText = "";
            this.btnOk.Image = (Image) manager.GetObject("_BaseReport1ButtonGARRERIAButton.Image");
            this.btnOk.Location = new Point(0x12f, 0xf3);
            this.btnOk.Name = "_BaseReport1ButtonGARRERIAButton";
            this.btnOk.Size = new Size(0xc2, 0x27);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "_BaseReport1ButtonGARRERIAButton";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.pnlMain.BorderColor = Color.Empty;
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.pnlMain.Controls.Add(this.chkIsCopy);
            this.pnlMain.Controls.Add(this.cboFromStep);
            this.pnlMain.Controls.Add(this.cboToStep);
            this.pnlMain.Location = new Point(20, 20);
            this.pnlMain.Name = "_BasePageControl";
            this.pnlMain.NoBorderColor = true;
            this.pnlMain.ShowCaption = false;
            this.pnlMain.Size = new Size(370, 0xc0);
            this.pnlMain.SkinBackColor = SystemColors.Control;
            this.pnlMain.TabIndex = 0;
            this.pnlMain.Text = "_BasePageControl";
            this.chkIsCopy.HelpText = "";
            this.chkIsCopy.LabelLenght = 150;
            this.chkIsCopy.LabelText = "ISCOPY";
            this.chkIsCopy.Location = new Point(12, 0x66);
            this.chkIsCopy.Name = "_BaseTitleIsCopyGARRERIACheckCom";
            this.chkIsCopy.Size = new Size(0x15e, 0x20);
            this.chkIsCopy.TabIndex = 2;
            this.chkIsCopy.Text = "ISCOPY";
            this.cboFromStep.DisableBackColor = Color.WhiteSmoke;
            this.cboFromStep.HelpText = "";
            this.cboFromStep.IsChanged = false;
            this.cboFromStep.LabelText = "PRODUCTION_STEP";
            this.cboFromStep.Location = new Point(12, 11);
            this.cboFromStep.Name = "_BaseTitleProductionStepFromGARRERIAComboCom";
            this.cboFromStep.Size = new Size(0x15e, 0x20);
            this.cboFromStep.TabIndex = 0;
            this.cboFromStep.Text = "PRODUCTION_STEP";
            this.cboToStep.DisableBackColor = Color.WhiteSmoke;
            this.cboToStep.HelpText = "";
            this.cboToStep.IsChanged = false;
            this.cboToStep.LabelText = "PRODUCTION_STEP_TO";
            this.cboToStep.Location = new Point(12, 0x33);
            this.cboToStep.Name = "_BaseTitleProductionStepToGARRERIAComboCom";
            this.cboToStep.Size = new Size(350, 0x20);
            this.cboToStep.TabIndex = 1;
            this.cboToStep.Text = "PRODUCTION_STEP_TO";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x25c, 0x25c);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FrmPr_Production_Step_TK_Dialog";
            this.Text = "FrmPr_Production_Step_TK_Dialog";
            this.groupBox.EndInit();
            this.groupBox.ResumeLayout(false);
            this.pnlMain.EndInit();
            this.pnlMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
