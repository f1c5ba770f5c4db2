/*
 * Shows product cost rows for one report period, job class and job in a grid, and runs the product
 * cost calculation. The constructor stores the parameters and the cost method, builds the
 * controls, and then loads data, binds the grid and applies the layout. The evaluation-method
 * group is shown only when the method is Default. The calculate button deletes the loaded rows,
 * saves, and then calculates with the method and the item-radio choice. Two other buttons open
 * modal dialogs for declaring ratios.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

#endregion

namespace GARRERIA.AccUI.Cost
{
    public class CtrlProductCost : GARRERIAUserControlGrid
    {
        #region Members

        private CA_Product_Cost mCA_Product_Cost;
        private ReportPeriod mDataPeriod;
        private string mJobClassId;
        private string mJobId;
        /// <summary>
        /// Set once in the constructor; it decides whether the evaluation group is visible and is
        /// passed to every calculation.
        /// </summary>
        private readonly ProductCostMethod mProductCostMethod;
        private IContainer components;
        private GARRERIAButton cmdCalculateProductCost;
        private GARRERIAGroupBox groupEvaluationMethod;
        private GARRERIARadioButton rdoItemRadio;
        private GARRERIARadioButton rdoJobRatio;
        private GARRERIAButton cmdJobRatio;
        private GARRERIAButton cmdRatio;

        #endregion

        #region Contructors

        /// <summary>
        /// The parameters are stored before LoadData, which reads them, and BindGrid needs the cost
        /// object that LoadData creates.
        /// </summary>
        public CtrlProductCost(GARRERIAMain ftsmain, ReportPeriod dataperiod, string jobclassid, string jobid,ProductCostMethod productcostmethod) : base(ftsmain)
        {
            mDataPeriod = dataperiod;
            mJobClassId = jobclassid;
            mJobId = jobid;
            mProductCostMethod = productcostmethod;
            InitializeComponent();
            LoadData();
            BindGrid();
            LoadLayout();
            // For any method other than Default the group is hidden, so rdoItemRadio keeps its
            // designer default of Checked = true and the calculation always receives true.
            if (mProductCostMethod != ProductCostMethod.Default)
            {
                groupEvaluationMethod.Visible = false;
            }
            else
            {
                groupEvaluationMethod.Visible = true;
            }
        }
        #endregion

        #region Methods

        private void LoadData()
        {
            mCA_Product_Cost = new CA_Product_Cost(GARRERIAMain);
            mCA_Product_Cost.SetParameter(mDataPeriod, mJobClassId, mJobId);
            mCA_Product_Cost.LoadData();
        }

        #endregion

        #region Grid Methods

        private void BindGrid()
        {
            var decimalQty = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            var decimalPrice = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            var decimalPriceOrig = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            var decimalAmount = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            var decimalAmountOrig = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Columns below take their field info from the same cost object the grid is created
            // over.
            grid.CreateGrid(mCA_Product_Cost.DataSet, mCA_Product_Cost.DataTable, mCA_Product_Cost.TableName);

            grid.SetTextColumn(mCA_Product_Cost.GetFieldInfo("PR_KEY"), false);
            grid.SetDateColumn(mCA_Product_Cost.GetFieldInfo("DAY_START"));
            grid.SetDateColumn(mCA_Product_Cost.GetFieldInfo("DAY_END"));
            grid.SetTextColumn(mCA_Product_Cost.GetFieldInfo("JOB_ID"), false);
            grid.SetTextColumn(mCA_Product_Cost.GetFieldInfo("JOB_NAME"), false);
            grid.SetTextColumn(mCA_Product_Cost.GetFieldInfo("ITEM_ID"), false);
            grid.SetTextColumn(mCA_Product_Cost.GetFieldInfo("ITEM_NAME"), false);
            grid.SetTextColumn(mCA_Product_Cost.GetFieldInfo("EXPENSE_CLASS_ID"), false);
            grid.SetTextColumn(mCA_Product_Cost.GetFieldInfo("EXPENSE_CLASS_NAME"), false);
            // Totals use the DECIMAL_AMOUNT and DECIMAL_AMOUNT_ORIG precisions, and the unit
            // columns use DECIMAL_PRICE and DECIMAL_PRICE_ORIG.
            grid.SetNumberColumn(mCA_Product_Cost.GetFieldInfo("AMOUNT"), decimalAmount);
            grid.SetNumberColumn(mCA_Product_Cost.GetFieldInfo("AMOUNT_EXTRA"), decimalAmountOrig);
            grid.SetNumberColumn(mCA_Product_Cost.GetFieldInfo("AMOUNT_UNIT"), decimalPrice);
            grid.SetNumberColumn(mCA_Product_Cost.GetFieldInfo("AMOUNT_UNIT_EXTRA"), decimalPriceOrig);
            grid.BindData();
        }

        #endregion
        #region Events

        /// <summary>
        /// DeleteAll is followed by UpdateData before CalculateProductCost runs. The completion
        /// message appears only if no step threw; otherwise the exception goes to ExceptionManager.
        /// </summary>
        private void cmdCalculateProductCost_Click(object sender, EventArgs e)
        {
            try
            {
                mCA_Product_Cost.DeleteAll();
                mCA_Product_Cost.UpdateData();
                // The second argument is true when the quantity-based item radio is checked and
                // false when the job-ratio radio is chosen.
                mCA_Product_Cost.CalculateProductCost(mProductCostMethod,rdoItemRadio.Checked);
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdRatio_Click(object sender, EventArgs e)
        {
            // MdiParent is null, so the form opens as a standalone modal dialog rather than as a
            // child of the main window.
            var frm = new FrmDm_Job_Item_EditList(GARRERIAMain, true) {MdiParent = null};
            frm.ShowDialog();
        }
        /// <summary>
        /// Same currency rule as the amount columns, applied also to AMOUNT_UNIT_EXTRA, which
        /// follows AMOUNT_UNIT or is hidden with -1.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
                grid.ViewGrid.Columns["AMOUNT_UNIT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT_UNIT"].VisibleIndex + 1;
            }
            else
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
                grid.ViewGrid.Columns["AMOUNT_UNIT_EXTRA"].VisibleIndex = -1;
            }
        }
        private void cmdJobRatio_Click(object sender, EventArgs e)
        {
            // The ratio dialog receives this control's report period.
            var frm = new FrmCA_Ratio_EditList(GARRERIAMain, mDataPeriod) { MdiParent = null };
            frm.ShowDialog();
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rdoItemRadio starts checked, which sets the default calculation mode; the two ratio
        /// buttons sit inside groupEvaluationMethod and are hidden along with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCalculateProductCost = new GARRERIAButton();
            this.groupEvaluationMethod = new GARRERIAGroupBox();
            this.rdoItemRadio = new GARRERIARadioButton();
            this.rdoJobRatio = new GARRERIARadioButton();
            this.cmdRatio = new GARRERIAButton();
            this.cmdJobRatio = new GARRERIAButton();
            ((ISupportInitialize)(this.groupMain)).BeginInit();
            this.groupMain.SuspendLayout();
            ((ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((ISupportInitialize)(this.groupEvaluationMethod)).BeginInit();
            this.groupEvaluationMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupMain
            // 
            this.groupMain.Size = new Size(622, 422);
            // 
            // groupCommand
            // 
            this.groupCommand.Controls.Add(this.groupEvaluationMethod);
            this.groupCommand.Controls.Add(this.cmdCalculateProductCost);
            this.groupCommand.Location = new Point(2, 337);
            this.groupCommand.Size = new Size(618, 83);
            // 
            // cmdCalculateProductCost
            // 
            this.cmdCalculateProductCost.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdCalculateProductCost.HelpText = "";
            this.cmdCalculateProductCost.Location = new Point(515, 6);
            this.cmdCalculateProductCost.Name = "cmdCalculateProductCost";
            this.cmdCalculateProductCost.Size = new Size(90, 23);
            this.cmdCalculateProductCost.TabIndex = 1;
            this.cmdCalculateProductCost.Text = "Tính giá thành";
            this.cmdCalculateProductCost.Click += new EventHandler(this.cmdCalculateProductCost_Click);
            // 
            // groupEvaluationMethod
            // 
            this.groupEvaluationMethod.Controls.Add(this.cmdJobRatio);
            this.groupEvaluationMethod.Controls.Add(this.cmdRatio);
            this.groupEvaluationMethod.Controls.Add(this.rdoItemRadio);
            this.groupEvaluationMethod.Controls.Add(this.rdoJobRatio);
            this.groupEvaluationMethod.Location = new Point(3, 4);
            this.groupEvaluationMethod.Name = "groupEvaluationMethod";
            this.groupEvaluationMethod.Size = new Size(403, 74);
            this.groupEvaluationMethod.TabIndex = 21;
            this.groupEvaluationMethod.Text = "Cách chia hệ số";
            // 
            // rdoItemRadio
            // 
            this.rdoItemRadio.AutoSize = true;
            this.rdoItemRadio.Checked = true;
            this.rdoItemRadio.HelpText = "";
            this.rdoItemRadio.Location = new Point(16, 27);
            this.rdoItemRadio.Name = "rdoItemRadio";
            this.rdoItemRadio.Size = new Size(169, 17);
            this.rdoItemRadio.TabIndex = 2;
            this.rdoItemRadio.TabStop = true;
            this.rdoItemRadio.Text = "Hệ số sản phẩm theo số lượng";
            this.rdoItemRadio.UseVisualStyleBackColor = true;
            // 
            // rdoJobRatio
            // 
            this.rdoJobRatio.AutoSize = true;
            this.rdoJobRatio.HelpText = "";
            this.rdoJobRatio.Location = new Point(16, 52);
            this.rdoJobRatio.Name = "rdoJobRatio";
            this.rdoJobRatio.Size = new Size(148, 17);
            this.rdoJobRatio.TabIndex = 0;
            this.rdoJobRatio.Text = "Tỷ lệ không theo số lượng";
            this.rdoJobRatio.UseVisualStyleBackColor = true;
            // 
            // cmdRatio
            // 
            this.cmdRatio.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdRatio.HelpText = "";
            this.cmdRatio.Location = new Point(302, 22);
            this.cmdRatio.Name = "cmdRatio";
            this.cmdRatio.Size = new Size(96, 23);
            this.cmdRatio.TabIndex = 3;
            this.cmdRatio.Text = "Khai báo hệ số ";
            this.cmdRatio.Click += new EventHandler(this.cmdRatio_Click);
            // 
            // cmdJobRatio
            // 
            this.cmdJobRatio.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdJobRatio.HelpText = "";
            this.cmdJobRatio.Location = new Point(302, 49);
            this.cmdJobRatio.Name = "cmdJobRatio";
            this.cmdJobRatio.Size = new Size(96, 23);
            this.cmdJobRatio.TabIndex = 4;
            this.cmdJobRatio.Text = "Khai báo tỷ lệ";
            this.cmdJobRatio.Click += new EventHandler(this.cmdJobRatio_Click);
            // 
            // CtrlProductCost
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CtrlProductCost";
            this.Size = new Size(622, 422);
            ((ISupportInitialize)(this.groupMain)).EndInit();
            this.groupMain.ResumeLayout(false);
            ((ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((ISupportInitialize)(this.groupEvaluationMethod)).EndInit();
            this.groupEvaluationMethod.ResumeLayout(false);
            this.groupEvaluationMethod.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        
    }
}
