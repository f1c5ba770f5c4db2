/*
 * Shows the beginning amounts for one start date, job class and job in a grid, and lets the user
 * edit them or re-evaluate them by one of three methods. LoadData creates one CA_Beginning_Amount
 * object from the constructor arguments. The grid is built on that object's DataSet and DataTable,
 * and both buttons reuse the same object. The constructor stores the fields, then loads, then
 * binds, because each step reads what the one before it set up. LayoutGrid shows or hides the
 * second-currency amount column depending on the currencies.
 */
namespace GARRERIA.AccUI.Cost
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.AccBusiness.Cost;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CtrlBeginningAmount : GARRERIAUserControlGrid
    {
        private IContainer components;
        /// <summary>
        /// mDayStart is the date used to load and edit amounts, while mDayStartPrevious is passed
        /// only to the evaluation methods.
        /// </summary>
        private DateTime mDayStart;
        private DateTime mDayStartPrevious;
        private string mJobClassId;
        private string mJobId;
        private CA_Beginning_Amount mCA_Beginning_Amount;
        private GARRERIAButton cmdEdit;
        private GARRERIAGroupBox groupEvaluationMethod;
        private GARRERIARadioButton rdoMaterialCostMethod;
        private GARRERIARadioButton rdoFinisedProductEquivalance;
        private GARRERIAButton cmdEvaluate;
        private GARRERIARadioButton rdoFinisedProductEquivalanceByProduct;

        public CtrlBeginningAmount(GARRERIAMain ftsmain, DateTime daystartprevious, DateTime daystart, string jobclassid, string jobid) : base(ftsmain)
        {
            this.InitializeComponent();
            this.mDayStart = daystart;
            this.mDayStartPrevious = daystartprevious;
            this.mJobClassId = jobclassid;
            this.mJobId = jobid;
            this.LoadData();
            this.BindGrid();
            base.LoadLayout();
        }

        private void BindGrid()
        {
            // Each setting is unboxed straight to int, so a setting stored as another type throws
            // InvalidCastException here. Only the two amount settings are applied to columns
            // below.
            int decimalsQty = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalsPrice = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalsPriceOrig = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int mDecimalsAmount = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int mDecimalsAmountExtra = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            this.grid.CreateGrid(this.mCA_Beginning_Amount.DataSet, this.mCA_Beginning_Amount.DataTable, this.mCA_Beginning_Amount.TableName);
            this.grid.SetTextColumn(this.mCA_Beginning_Amount.GetFieldInfo("PR_KEY"), false);
            this.grid.SetDateColumn(this.mCA_Beginning_Amount.GetFieldInfo("DAY_START"));
            this.grid.SetTextColumn(this.mCA_Beginning_Amount.GetFieldInfo("JOB_ID"), false);
            this.grid.SetTextColumn(this.mCA_Beginning_Amount.GetFieldInfo("JOB_NAME"), false);
            this.grid.SetTextColumn(this.mCA_Beginning_Amount.GetFieldInfo("EXPENSE_CLASS_ID"), false);
            this.grid.SetTextColumn(this.mCA_Beginning_Amount.GetFieldInfo("EXPENSE_CLASS_NAME"), false);
            this.grid.SetNumberColumn(this.mCA_Beginning_Amount.GetFieldInfo("AMOUNT"), mDecimalsAmount);
            this.grid.SetNumberColumn(this.mCA_Beginning_Amount.GetFieldInfo("AMOUNT_EXTRA"), mDecimalsAmountExtra);
            this.grid.BindData();
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // MdiParent is set to null because WinForms cannot show an MDI child form modally.
                // The reload below runs only after the dialog closes.
                FrmCA_Beginning_Amount_EditList list = new FrmCA_Beginning_Amount_EditList(base.GARRERIAMain, this.mDayStart, this.mJobClassId, this.mJobId) {
                    MdiParent = null
                };
                list.ShowDialog();
                // Clear and LoadData act on the same object the grid was created from, so changes
                // made in the dialog are reloaded without building the grid again.
                this.mCA_Beginning_Amount.Clear();
                this.mCA_Beginning_Amount.LoadData();
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        private void cmdEvaluate_Click(object sender, EventArgs e)
        {
            try
            {
                // The else branch handles the by-product radio button, and it also runs if neither
                // of the first two is checked. Each method is given mDayStartPrevious, not
                // mDayStart.
                if (this.rdoMaterialCostMethod.Checked)
                {
                    this.mCA_Beginning_Amount.EvaluateMaterialMethod(this.mDayStartPrevious);
                }
                else if (this.rdoFinisedProductEquivalance.Checked)
                {
                    this.mCA_Beginning_Amount.EvaluateFinisedProductEquivalanceMethod(this.mDayStartPrevious);
                }
                else
                {
                    this.mCA_Beginning_Amount.EvaluateFinisedProductEquivalanceMethodByProduct(this.mDayStartPrevious);
                }
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        private void LoadData()
        {
            this.mCA_Beginning_Amount = new CA_Beginning_Amount(base.GARRERIAMain);
            this.mCA_Beginning_Amount.SetParameter(this.mDayStart, this.mJobClassId, this.mJobId);
            this.mCA_Beginning_Amount.LoadData();
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // When the currencies differ, AMOUNT_EXTRA is placed just after AMOUNT, for example at
            // visible index 5 when AMOUNT is at 4. Otherwise index -1 hides it. This runs after
            // base.LayoutGrid so the base ordering does not overwrite it.
            if (base.GARRERIAMain.MainCurrency != base.GARRERIAMain.SecondCurrency)
            {
                this.grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
            {
                this.grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
            }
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
        /// The material-cost radio button starts checked, so Evaluate uses the material method
        /// until the user picks another of the three buttons in groupEvaluationMethod.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdEdit = new GARRERIAButton();
            this.groupEvaluationMethod = new GARRERIAGroupBox();
            this.rdoMaterialCostMethod = new GARRERIARadioButton();
            this.rdoFinisedProductEquivalance = new GARRERIARadioButton();
            this.cmdEvaluate = new GARRERIAButton();
            this.rdoFinisedProductEquivalanceByProduct = new GARRERIARadioButton();
            this.groupMain.BeginInit();
            this.groupMain.SuspendLayout();
            this.groupCommand.BeginInit();
            this.groupCommand.SuspendLayout();
            this.groupEvaluationMethod.BeginInit();
            this.groupEvaluationMethod.SuspendLayout();
            base.SuspendLayout();
            this.groupMain.Size = new Size(0x25a, 0x1a7);
            this.groupCommand.Controls.Add(this.cmdEvaluate);
            this.groupCommand.Controls.Add(this.groupEvaluationMethod);
            this.groupCommand.Controls.Add(this.cmdEdit);
            this.groupCommand.Location = new Point(2, 0x14f);
            this.groupCommand.Size = new Size(0x256, 0x56);
            this.cmdEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdEdit.Appearance.Options.UseTextOptions = true;
            this.cmdEdit.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.cmdEdit.HelpText = "";
            this.cmdEdit.Location = new Point(0x200, 6);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new Size(0x41, 0x4a);
            this.cmdEdit.TabIndex = 1;
            this.cmdEdit.Text = "Cập nhật số liệu";
            this.cmdEdit.Click += new EventHandler(this.cmdEdit_Click);
            this.groupEvaluationMethod.Controls.Add(this.rdoFinisedProductEquivalanceByProduct);
            this.groupEvaluationMethod.Controls.Add(this.rdoMaterialCostMethod);
            this.groupEvaluationMethod.Controls.Add(this.rdoFinisedProductEquivalance);
            this.groupEvaluationMethod.Location = new Point(9, 6);
            this.groupEvaluationMethod.Name = "groupEvaluationMethod";
            this.groupEvaluationMethod.Size = new Size(0x193, 0x4a);
            this.groupEvaluationMethod.TabIndex = 20;
            this.groupEvaluationMethod.Text = "Phương pháp đánh giá";
            this.rdoMaterialCostMethod.AutoSize = true;
            this.rdoMaterialCostMethod.Checked = true;
            this.rdoMaterialCostMethod.HelpText = "";
            this.rdoMaterialCostMethod.Location = new Point(0x10, 0x1b);
            this.rdoMaterialCostMethod.Name = "rdoMaterialCostMethod";
            this.rdoMaterialCostMethod.Size = new Size(0x72, 0x11);
            this.rdoMaterialCostMethod.TabIndex = 2;
            this.rdoMaterialCostMethod.TabStop = true;
            this.rdoMaterialCostMethod.Text = "Chi phí NVL chính";
            this.rdoMaterialCostMethod.UseVisualStyleBackColor = true;
            this.rdoFinisedProductEquivalance.AutoSize = true;
            this.rdoFinisedProductEquivalance.HelpText = "";
            this.rdoFinisedProductEquivalance.Location = new Point(0x98, 0x1b);
            this.rdoFinisedProductEquivalance.Name = "rdoFinisedProductEquivalance";
            this.rdoFinisedProductEquivalance.Size = new Size(0xf5, 0x11);
            this.rdoFinisedProductEquivalance.TabIndex = 0;
            this.rdoFinisedProductEquivalance.Text = "Khối lượng sản phẩm hoàn thành tương đương";
            this.rdoFinisedProductEquivalance.UseVisualStyleBackColor = true;
            this.cmdEvaluate.Appearance.Options.UseTextOptions = true;
            this.cmdEvaluate.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.cmdEvaluate.HelpText = "";
            this.cmdEvaluate.Location = new Point(0x1ae, 6);
            this.cmdEvaluate.Name = "cmdEvaluate";
            this.cmdEvaluate.Size = new Size(0x45, 0x4a);
            this.cmdEvaluate.TabIndex = 0x15;
            this.cmdEvaluate.Text = "Đánh giá giá trị";
            this.cmdEvaluate.Click += new EventHandler(this.cmdEvaluate_Click);
            this.rdoFinisedProductEquivalanceByProduct.AutoSize = true;
            this.rdoFinisedProductEquivalanceByProduct.HelpText = "";
            this.rdoFinisedProductEquivalanceByProduct.Location = new Point(0x10, 0x33);
            this.rdoFinisedProductEquivalanceByProduct.Name = "rdoFinisedProductEquivalanceByProduct";
            this.rdoFinisedProductEquivalanceByProduct.Size = new Size(0x15b, 0x11);
            this.rdoFinisedProductEquivalanceByProduct.TabIndex = 3;
            this.rdoFinisedProductEquivalanceByProduct.Text = "Khối lượng sản phẩm hoàn thành tương đương theo hệ số sản phẩm";
            this.rdoFinisedProductEquivalanceByProduct.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "CtrlBeginningAmount";
            base.Size = new Size(0x25a, 0x1a7);
            this.groupMain.EndInit();
            this.groupMain.ResumeLayout(false);
            this.groupCommand.EndInit();
            this.groupCommand.ResumeLayout(false);
            this.groupEvaluationMethod.EndInit();
            this.groupEvaluationMethod.ResumeLayout(false);
            this.groupEvaluationMethod.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
