/*
 * A modal dialog for splitting a transaction. The user picks a split target from a supplied list
 * and gives either a percentage of the amount passed to the constructor or a fixed amount. A
 * percentage entry immediately recomputes the matching amount. Ok validates the active input and
 * the split choice, sets a flag and closes the form. The caller then checks Ok before reading
 * Amount, Percent, Split_No_Id or Split_No_Name. Closing always restores the normal window state
 * and saves the layout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmSplit_Transaction : FrmBaseForm
    {
        /// <summary>
        /// Becomes true only after btnOk_Click validates successfully. Closing the window any other
        /// way leaves it false.
        /// </summary>
        private bool mOk;
        /// <summary>
        /// The total that percentages apply to. It is set once in the constructor and used by
        /// txtPercent_EditValueChanged.
        /// </summary>
        private decimal mAmount;
        private string mSplit_No_Id = string.Empty;
        private IContainer components;
        private GARRERIAShadowPanel palMain;
        private GARRERIASingleComboCom cboSplit;
        private GARRERIAPercentCom perPercent;
        private GARRERIANumericCom numAmount;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;
        private GARRERIAGroupBox grpOption;
        private GARRERIARadioButton radAmount;
        private GARRERIARadioButton radPercent;

        public FrmSplit_Transaction()
        {
            InitializeComponent();
        }

        public FrmSplit_Transaction(GARRERIAMain ftsmain, ArrayList lstsplits, decimal amount)
            : base(ftsmain, true)
        {
            mAmount = amount;
            InitializeComponent();
            LoadLayout(GARRERIAMain);

            cboSplit.Set(lstsplits);
            // This fires radio_CheckedChanged, which brings the percent editor to the front.
            // Percent mode is the default.
            radPercent.Checked = true;

            numAmount.SetDecimalPlace(GARRERIAMain.TPSTVND);
            perPercent.SetDecimalPlace(GARRERIAMain.TPSTVND);
            // Percentages are entered as whole numbers, while amounts use GARRERIAMain.TPSTVND
            // decimal places.
            perPercent.SetDecimalPlacePercent(0);

            numAmount.NumericTextBox.EditValue = 0;

            perPercent.txtPercent.EditValue = 0;
            perPercent.txtAmount.EditValue = 0;

            // The handler is attached after the zero values are set, so those initial assignments
            // do not trigger a recalculation.
            perPercent.txtPercent.EditValueChanged += new EventHandler(txtPercent_EditValueChanged);
        }

        private void txtPercent_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // For example, 25 percent of an mAmount of 1,000,000 gives 250,000, rounded to
                // GARRERIAMain.TPDGVND places. If the conversion fails, the error is reported and
                // the previous amount stays.
                perPercent.txtAmount.EditValue = Functions.Round(Convert.ToDecimal(perPercent.txtPercent.EditValue) * mAmount / 100, GARRERIAMain.TPDGVND);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the editor for the selected mode is checked for null or zero, and negative
                // values pass. Any failure raises FIELD_DATA_EMPTY, which is reported, and the
                // dialog stays open with mOk unchanged.
                if (radPercent.Checked)
                {
                    if (perPercent.txtPercent.EditValue == null || Convert.ToDecimal(perPercent.txtPercent.EditValue) == 0)
                    {
                        throw new GARRERIAException("FIELD_DATA_EMPTY");
                    }
                }
                else
                {
                    if (numAmount.NumericTextBox.EditValue == null || Convert.ToDecimal(numAmount.NumericTextBox.EditValue) == 0)
                    {
                        throw new GARRERIAException("FIELD_DATA_EMPTY");
                    }
                }
                if (cboSplit.ComboBox.EditValue == null || cboSplit.ComboBox.EditValue.ToString().Trim() == string.Empty)
                {
                    throw new GARRERIAException("FIELD_DATA_EMPTY");
                }

                mOk = true;
                Close();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mOk = false;
            Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                // The window is returned to the normal state first, so that SaveLayout works from
                // the normal window rather than a maximized or minimized one.
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }

                SaveLayout(GARRERIAMain);

                DestroyCustomization();
            }
            catch (Exception ex)
            {
                // If saving or cleanup fails, closing is cancelled and the dialog remains open.
                e.Cancel = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public bool Ok
        {
            get
            {
                return mOk;
            }
        }

        public decimal Percent
        {
            get
            {
                // Returns the percent field whatever the selected mode. It is only meaningful when
                // Amount came from a percentage.
                return Convert.ToDecimal(perPercent.txtPercent.EditValue);
            }
        }

        public decimal Amount
        {
            get
            {
                // In percent mode this returns the derived amount from
                // txtPercent_EditValueChanged, not the amount field.
                if (radPercent.Checked)
                {
                    return Convert.ToDecimal(perPercent.txtAmount.EditValue);
                }
                else
                {
                    return Convert.ToDecimal(numAmount.NumericTextBox.EditValue);
                }
            }
        }

        public string Split_No_Id
        {
            get
            {
                // Casts the selected item to ItemCombobox. Read it after Ok is true, when a split
                // has been chosen.
                return ((ItemCombobox)cboSplit.ComboBox.SelectedItem).Id;
            }
        }

        public string Split_No_Name
        {
            get
            {
                return ((ItemCombobox)cboSplit.ComboBox.SelectedItem).Name;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. The amount and percent editors occupy the same
        /// position, so whichever one is brought to the front is the one the user sees and edits.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (radAmount.Checked)
            {
                numAmount.BringToFront();
            }
            else
            {
                perPercent.BringToFront();
            }
        }

        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            return new CustomizationForm(this, null, ftsmain);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.palMain = new GARRERIAShadowPanel();
            this.cboSplit = new GARRERIASingleComboCom();
            this.perPercent = new GARRERIAPercentCom();
            this.numAmount = new GARRERIANumericCom();
            this.btnCancel = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
            this.grpOption = new GARRERIAGroupBox();
            this.radAmount = new GARRERIARadioButton();
            this.radPercent = new GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).BeginInit();
            this.grpOption.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox
            // 
            this.groupBox.Controls.Add(this.palMain);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(252, 162);
            //
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderColor = System.Drawing.Color.Empty;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.cboSplit);
            this.palMain.Controls.Add(this.perPercent);
            this.palMain.Controls.Add(this.numAmount);
            this.palMain.Controls.Add(this.btnCancel);
            this.palMain.Controls.Add(this.btnOk);
            this.palMain.Controls.Add(this.grpOption);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(252, 162);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palMain.TabIndex = 0;
            //
            // cboSplit
            // 
            this.cboSplit.BackColor = System.Drawing.Color.Transparent;
            this.cboSplit.HelpText = "";
            this.cboSplit.LabelText = "Split";
            this.cboSplit.Location = new System.Drawing.Point(7, 107);
            this.cboSplit.Name = "cboSplit";
            this.cboSplit.Size = new System.Drawing.Size(238, 20);
            this.cboSplit.TabIndex = 17;
            this.cboSplit.Text = "Split";
            //
            // perPercent
            // 
            this.perPercent.BackColor = System.Drawing.Color.Transparent;
            this.perPercent.HelpText = "";
            this.perPercent.LabelLength = 80;
            this.perPercent.LabelText = "Percent";
            this.perPercent.Location = new System.Drawing.Point(7, 82);
            this.perPercent.Name = "perPercent";
            this.perPercent.Size = new System.Drawing.Size(238, 20);
            this.perPercent.TabIndex = 12;
            this.perPercent.Text = "Percent";
            //
            // numAmount
            // 
            this.numAmount.BackColor = System.Drawing.Color.Transparent;
            this.numAmount.HelpText = "";
            this.numAmount.IsChanged = false;
            this.numAmount.LabelText = "Amount";
            this.numAmount.Location = new System.Drawing.Point(7, 82);
            this.numAmount.Max = 0;
            this.numAmount.Min = 0;
            this.numAmount.Name = "numAmount";
            this.numAmount.Size = new System.Drawing.Size(238, 20);
            this.numAmount.TabIndex = 16;
            this.numAmount.Text = "Amount";
            //
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(170, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(89, 133);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // grpOption
            // 
            this.grpOption.Controls.Add(this.radAmount);
            this.grpOption.Controls.Add(this.radPercent);
            this.grpOption.Location = new System.Drawing.Point(7, 6);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(238, 70);
            this.grpOption.TabIndex = 13;
            this.grpOption.Text = "Options";
            //
            // radAmount
            // 
            this.radAmount.AutoSize = true;
            this.radAmount.HelpText = "";
            this.radAmount.Location = new System.Drawing.Point(14, 48);
            this.radAmount.Name = "radAmount";
            this.radAmount.Size = new System.Drawing.Size(61, 17);
            this.radAmount.TabIndex = 1;
            this.radAmount.TabStop = true;
            this.radAmount.Text = "Amount";
            this.radAmount.UseVisualStyleBackColor = true;
            this.radAmount.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            //
            // radPercent
            // 
            this.radPercent.AutoSize = true;
            this.radPercent.HelpText = "";
            this.radPercent.Location = new System.Drawing.Point(14, 25);
            this.radPercent.Name = "radPercent";
            this.radPercent.Size = new System.Drawing.Size(62, 17);
            this.radPercent.TabIndex = 0;
            this.radPercent.TabStop = true;
            this.radPercent.Text = "Percent";
            this.radPercent.UseVisualStyleBackColor = true;
            this.radPercent.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            //
            // FrmSplit_Transaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 162);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSplit_Transaction";
            this.Text = "Split transaction option";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).EndInit();
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
