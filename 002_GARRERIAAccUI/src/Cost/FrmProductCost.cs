/*
 * Runs a step-by-step wizard that shows one user control at a time inside groupMain, with the
 * current step held in mProductCostStage. Next and Back move through a fixed sequence of steps,
 * and the PreviousStageExpense step is included only when the job is costed by phase. The first
 * step records the period, job class, job and costing method in fields, and every later control is
 * built from those fields. Each control removed from the panel has its layout saved through
 * ControlRemoved, and closing the form clears the panel so the last step's layout is saved as
 * well.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.AccBusiness.Enums;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Cost;


namespace GARRERIA.AccUI.Cost
{
    public class FrmProductCost : GARRERIA.Base.Forms.FrmBaseForm
    {
        #region Khai báo
        /// <summary>
        /// Set only when leaving the job-selection step; its DayStart and DayEnd decide the dates
        /// passed to the quantity and amount steps.
        /// </summary>
        ReportPeriod mDataPeriod;
        String mJobClassId;
        String mJobId;
        ProductCostMethod mProductCostMethod;
        /// <summary>
        /// When true, the wizard shows the previous-stage expense step between the expense-decrease
        /// step and the ending-quantity step, in both directions.
        /// </summary>
        Boolean mIsByPhase;
        /// <summary>
        /// Starts at SelectJob to match the control the constructor shows; Next and Back switch on
        /// this value and change it only after the new control has been built.
        /// </summary>
        ProductCostStage mProductCostStage = ProductCostStage.SelectJob;
        #endregion
        #region Form event
        public FrmProductCost(GARRERIAMain ftsmain)
            : base(ftsmain, false)
        {
            InitializeComponent();
            // The permission check runs before the saved layout is loaded and before the first
            // step is shown.
            this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.CA_PRODUCT_COST, DataAction.ExecuteAction, string.Empty);
            this.LoadLayout();
            this.SelectJob();
        }
        #endregion

        #region Xử lý chức năng
        /// <summary>
        /// Tạo mới control selectJob và hiển thị trên form
        /// </summary>
        private void SelectJob()
        {
            // Clearing raises ControlRemoved for the control being replaced, which saves its
            // layout before it is discarded.
            this.groupMain.Controls.Clear();
            CtrlSelectJob lCtrl = new CtrlSelectJob(this.GARRERIAMain);
            this.groupMain.Controls.Add(lCtrl);
            lCtrl.Dock = DockStyle.Fill;
            // The first step has nothing to go back to, and cmdBack_Click has no SelectJob case.
            this.cmdBack.Enabled = false;
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Each case first builds the next step's control and only then moves the stage
                // forward. If building throws, the exception goes to the exception manager, the
                // stage assignment is skipped and the stage stays where it was.
                switch (this.mProductCostStage)
                {
                    case ProductCostStage.SelectJob:
                        // The selections are copied into fields here because this control is
                        // removed from the panel as soon as the next step is built.
                        CtrlSelectJob lCtrlSelectJob = this.groupMain.Controls[0] as CtrlSelectJob;
                        if (lCtrlSelectJob != null)
                        {
                            this.mDataPeriod = lCtrlSelectJob.DataPeriod;
                            this.mJobClassId = lCtrlSelectJob.Job_Class_Id;
                            this.mJobId = lCtrlSelectJob.Job_Id;
                            mProductCostMethod = lCtrlSelectJob.GetProductCostMethod;
                            this.mIsByPhase = lCtrlSelectJob.IsByPhase;
                            this.SetBeginningQuantity();
                        }
                        this.mProductCostStage = ProductCostStage.BeginningQuantity;
                        this.cmdBack.Enabled = true;

                        break;
                    case ProductCostStage.BeginningQuantity:
                        this.SetBeginningAmount();
                        this.mProductCostStage = ProductCostStage.BeginningAmount;
                        break;
                    case ProductCostStage.BeginningAmount:
                        this.SetFinishedQuantity();
                        this.mProductCostStage = ProductCostStage.FinishedQuantity;
                        break;
                    case ProductCostStage.FinishedQuantity:
                        this.SetExpense();
                        this.mProductCostStage = ProductCostStage.Expense;
                        break;

                    case ProductCostStage.Expense:
                        this.SetExpense_Decrease();
                        this.mProductCostStage = ProductCostStage.ExpenseDecrease;
                        break;
                    case ProductCostStage.ExpenseDecrease:
                        // For by-phase costing an extra step is added before the ending quantity;
                        // cmdBack_Click makes the same choice when leaving EndingQuantity.
                        if (this.mIsByPhase)
                        {
                            SetPreviousStageExpense();
                            this.mProductCostStage = ProductCostStage.PreviousStageExpense;
                        }
                        else
                        {
                            this.SetEndingQuantity();
                            this.mProductCostStage = ProductCostStage.EndingQuantity;
                        }
                        break;
                    case ProductCostStage.PreviousStageExpense:
                        this.SetEndingQuantity();
                        this.mProductCostStage = ProductCostStage.EndingQuantity;
                        break;
                    case ProductCostStage.EndingQuantity:
                        this.SetEndingAmount();
                        this.mProductCostStage = ProductCostStage.EndingAmount;
                        break;
                    case ProductCostStage.EndingAmount:
                        this.SetCalculatePrice();
                        this.mProductCostStage = ProductCostStage.CalculatePrice;
                        break;
                    // The last move goes to ApplyToProduct, which has no case here, and
                    // SetApplyToProduct also disables Next.
                    case ProductCostStage.CalculatePrice:
                        this.SetApplyToProduct();
                        this.mProductCostStage = ProductCostStage.ApplyToProduct;
                        break;
                }
            }
            catch (Exception lEx)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(lEx);
            }
        }



        private void SetBeginningQuantity()
        {
            this.groupMain.Controls.Clear();
            // Opening quantities are taken as of the first day of the period.
            CtrlBeginningQuantity lBeginEndQuantity = new CtrlBeginningQuantity(this.GARRERIAMain,
                mDataPeriod.DayStart, mJobClassId, mJobId);
            this.groupMain.Controls.Add(lBeginEndQuantity);
            lBeginEndQuantity.Dock = DockStyle.Fill;
        }

        private void SetBeginningAmount()
        {
            this.groupMain.Controls.Clear();
            // Both date arguments are DayStart, while SetEndingAmount builds the same control with
            // DayStart and the day after DayEnd.
            CtrlBeginningAmount lBeginAmount = new CtrlBeginningAmount(this.GARRERIAMain,
                mDataPeriod.DayStart, mDataPeriod.DayStart, mJobClassId, mJobId);
            this.groupMain.Controls.Add(lBeginAmount);
            lBeginAmount.Dock = DockStyle.Fill;
        }

        private void SetExpense()
        {
            this.groupMain.Controls.Clear();
            CtrlExpense lExpense = new CtrlExpense(this.GARRERIAMain, mDataPeriod, mJobClassId, mJobId);
            this.groupMain.Controls.Add(lExpense);
            lExpense.Dock = DockStyle.Fill;
        }

        private void SetExpense_Decrease()
        {
            this.groupMain.Controls.Clear();
            CtrlExpense_Decrease lExpenseDecrease = new CtrlExpense_Decrease(this.GARRERIAMain, mDataPeriod, mJobClassId, mJobId);
            this.groupMain.Controls.Add(lExpenseDecrease);
            lExpenseDecrease.Dock = DockStyle.Fill;
        }
        private void SetEndingQuantity()
        {
            this.groupMain.Controls.Clear();
            // The beginning-quantity control is reused for the ending step, with the date set one
            // day past the period end. For example, a period ending on the last day of a month is
            // queried as of the first day of the next month.
            CtrlBeginningQuantity lEndQuantity = new CtrlBeginningQuantity(this.GARRERIAMain, mDataPeriod.DayEnd.AddDays(1), mJobClassId, mJobId);
            // The name is changed before LoadLayout runs and before any later SaveLayout call, so
            // both use the suffixed name rather than the one used in the beginning step.
            lEndQuantity.Name = lEndQuantity.Name + "_Ending";
            this.groupMain.Controls.Add(lEndQuantity);
            lEndQuantity.Dock = DockStyle.Fill;
            lEndQuantity.LoadLayout();
        }

        private void SetEndingAmount()
        {
            this.groupMain.Controls.Clear();
            // The period start is kept as the first date, and the second date is the day after
            // DayEnd, as in SetEndingQuantity.
            CtrlBeginningAmount lBeginAmount = new CtrlBeginningAmount(this.GARRERIAMain,
                mDataPeriod.DayStart, mDataPeriod.DayEnd.AddDays(1), mJobClassId, mJobId);
            lBeginAmount.Name = lBeginAmount.Name + "_Ending";
            this.groupMain.Controls.Add(lBeginAmount);
            lBeginAmount.Dock = DockStyle.Fill;
            lBeginAmount.LoadLayout();
        }

        private void SetFinishedQuantity()
        {
            this.groupMain.Controls.Clear();
            CtrlFinishedQuantity lFinishQuantity = new CtrlFinishedQuantity(this.GARRERIAMain, mDataPeriod, mJobClassId, mJobId);
            this.groupMain.Controls.Add(lFinishQuantity);
            lFinishQuantity.Dock = DockStyle.Fill;
        }

        private void SetCalculatePrice()
        {
            this.groupMain.Controls.Clear();
            // Only this step receives the costing method chosen in the first step.
            CtrlProductCost lProductCost = new CtrlProductCost(this.GARRERIAMain, mDataPeriod, mJobClassId, mJobId, mProductCostMethod);
            this.groupMain.Controls.Add(lProductCost);
            lProductCost.Dock = DockStyle.Fill;
        }

        private void SetApplyToProduct()
        {
            this.groupMain.Controls.Clear();
            CtrlApplyToProduct lApplyCost = new CtrlApplyToProduct(this.GARRERIAMain, mDataPeriod, mJobClassId, mJobId);
            this.groupMain.Controls.Add(lApplyCost);
            lApplyCost.Dock = DockStyle.Fill;
            // Reaching the final step disables Next; cmdBack_Click enables it again when leaving
            // ApplyToProduct.
            this.cmdNext.Enabled = false;
        }

        private void SetPreviousStageExpense()
        {
            this.groupMain.Controls.Clear();
            CtrlPreviousProductCost lPreviousCost = new CtrlPreviousProductCost(this.GARRERIAMain, mDataPeriod, mJobClassId, mJobId);
            this.groupMain.Controls.Add(lPreviousCost);
            lPreviousCost.Dock = DockStyle.Fill;
        }
        #endregion





        private void groupMain_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Every step's control passes through here whenever the panel is cleared, whether by a
            // Set method or when the form closes. Controls that are not GARRERIAUserControl are
            // skipped.
            GARRERIA.Base.Forms.GARRERIAUserControl lCurrentControl = e.Control as GARRERIA.Base.Forms.GARRERIAUserControl;
            if (lCurrentControl != null)
            {
                lCurrentControl.SaveLayout(lCurrentControl.GARRERIAMain);
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Clearing before the base closing logic raises ControlRemoved for the step on screen,
            // so its layout is saved as well.
            this.groupMain.Controls.Clear();
            base.OnClosing(e);

        }

        /// <summary>
        /// Xử lý khi nhấn nút lùi
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors cmdNext_Click one step back: it rebuilds the previous step's control
                // from the stored fields and then moves the stage back.
                switch (this.mProductCostStage)
                {
                    case ProductCostStage.BeginningQuantity:
                        // SelectJob builds a new selection control and disables Back again. The
                        // stored job fields stay as they are until Next reads the new selections.
                        this.SelectJob();
                        this.mProductCostStage = ProductCostStage.SelectJob;

                        break;
                    case ProductCostStage.BeginningAmount:
                        this.SetBeginningQuantity();
                        this.mProductCostStage = ProductCostStage.BeginningQuantity;
                        break;
                    case ProductCostStage.FinishedQuantity:
                        this.SetBeginningAmount();
                        this.mProductCostStage = ProductCostStage.BeginningAmount;
                        break;
                    case ProductCostStage.Expense:
                        this.SetFinishedQuantity();
                        this.mProductCostStage = ProductCostStage.FinishedQuantity;
                        break;

                    case ProductCostStage.ExpenseDecrease:
                        this.SetExpense();
                        this.mProductCostStage = ProductCostStage.Expense;
                        break;
                    case ProductCostStage.PreviousStageExpense:
                        SetExpense_Decrease();
                        this.mProductCostStage = ProductCostStage.ExpenseDecrease;
                        break;
                    case ProductCostStage.EndingQuantity:
                        // Goes back to the previous-stage expense step only when by-phase costing
                        // added it on the way forward.
                        if (this.mIsByPhase)
                        {
                            SetPreviousStageExpense();
                            this.mProductCostStage = ProductCostStage.PreviousStageExpense;
                        }
                        else
                        {
                            SetExpense_Decrease();
                            this.mProductCostStage = ProductCostStage.ExpenseDecrease;
                        }
                        break;
                    case ProductCostStage.EndingAmount:
                        this.SetEndingQuantity();
                        this.mProductCostStage = ProductCostStage.EndingQuantity;
                        break;
                    case ProductCostStage.CalculatePrice:
                        this.SetEndingAmount();
                        this.mProductCostStage = ProductCostStage.EndingAmount;
                        break;
                    case ProductCostStage.ApplyToProduct:
                        this.SetCalculatePrice();
                        this.mProductCostStage = ProductCostStage.CalculatePrice;
                        // Leaving the final step lets the user move forward again.
                        this.cmdNext.Enabled = true;
                        break;
                }
            }
            catch (Exception lEx)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(lEx);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            // Closing runs OnClosing, which clears the panel and saves the current step's layout.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.groupMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cmdBack = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdNext = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdClose = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupMain)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cmdClose);
            this.groupBox.Controls.Add(this.cmdNext);
            this.groupBox.Controls.Add(this.cmdBack);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(0, 365);
            this.groupBox.Size = new System.Drawing.Size(571, 41);
            // 
            // groupMain
            // 
            this.groupMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMain.Location = new System.Drawing.Point(0, 0);
            this.groupMain.Name = "groupMain";
            this.groupMain.Size = new System.Drawing.Size(571, 365);
            this.groupMain.TabIndex = 2;
            this.groupMain.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.groupMain_ControlRemoved);
            // 
            // cmdBack
            // 
            this.cmdBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBack.HelpText = "";
            this.cmdBack.Location = new System.Drawing.Point(330, 9);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(75, 23);
            this.cmdBack.TabIndex = 0;
            this.cmdBack.Text = "Quay lại";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.HelpText = "";
            this.cmdNext.Location = new System.Drawing.Point(411, 9);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 1;
            this.cmdNext.Text = "Tiếp theo";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.HelpText = "";
            this.cmdClose.Location = new System.Drawing.Point(493, 9);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = "Bỏ qua";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // FrmProductCost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 406);
            this.Controls.Add(this.groupMain);
            this.Name = "FrmProductCost";
            this.Text = "FrmProductCost";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupMain)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupMain;
        private GARRERIA.Base.Controls.GARRERIAButton cmdClose;
        private GARRERIA.Base.Controls.GARRERIAButton cmdNext;
        private GARRERIA.Base.Controls.GARRERIAButton cmdBack;

        #endregion

    }
}
