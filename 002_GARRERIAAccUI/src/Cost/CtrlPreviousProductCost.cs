/*
 * Shows cost rows for one report period, job class and job in a grid, and lets the user carry cost
 * over from a previous job. The constructor stores the three parameters, builds the controls, and
 * then loads data, binds the grid and applies the layout, in that order. LoadData fills the cost
 * object, whose DataSet also feeds the previous-job combo, and then loads the quantity object to
 * preselect the previous job recorded for the current job. Picking a job in the combo sets the
 * quantity spinner's range from that job's finished quantity. The transfer button sends the chosen
 * job and quantity to both objects and reloads the cost rows.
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
    public class CtrlPreviousProductCost : GARRERIAUserControlGrid
    {
        #region Members

        /// <summary>
        /// Cost rows for the current period and job, which are the grid's data source and the
        /// combo's DataSet; they are cleared and reloaded after each transfer.
        /// </summary>
        private CA_Previous_Product_Cost mCA_Previous_Product_Cost;
        private ReportPeriod mDataPeriod;
        private string mJobClassId;
        private string mJobId;
        /// <summary>
        /// Stored carried-over quantities, which are read to preselect the previous job and the
        /// default spinner value, and written on each transfer.
        /// </summary>
        private CA_Previous_Product_Quantity mCA_Previous_Product_Quantity;
        private IContainer components;
        private GARRERIAButton cmdTransfer;
        private GARRERIAComboCom cboPreviousJobId;
        private GARRERIAUpDownCom txtQuantity;

        #endregion

        #region Contructors

        /// <summary>
        /// InitializeComponent must run before LoadData because LoadData sets the combo's value,
        /// and BindGrid needs the cost object that LoadData creates.
        /// </summary>
        public CtrlPreviousProductCost(GARRERIAMain ftsmain, ReportPeriod dataperiod, string jobclassid, string jobid) : base(ftsmain)
        {
            mDataPeriod = dataperiod;
            mJobClassId = jobclassid;
            mJobId = jobid;
            InitializeComponent();
            LoadData();
            BindGrid();
            LoadLayout();
        }
        #endregion

        #region Methods

        private void LoadData()
        {
            mCA_Previous_Product_Cost = new CA_Previous_Product_Cost(GARRERIAMain);
            mCA_Previous_Product_Cost.SetParameter(mDataPeriod, mJobClassId, mJobId);
            mCA_Previous_Product_Cost.LoadData();
            // The combo uses the DM_JOB lookup with JOB_ID as the value and JOB_NAME as the text,
            // drawn from the cost object's DataSet.
            cboPreviousJobId.Set(GARRERIAMain, "DM_JOB", mCA_Previous_Product_Cost.DataSet, "JOB_ID", "JOB_NAME");
            // Get Quantity 
            mCA_Previous_Product_Quantity = new CA_Previous_Product_Quantity(GARRERIAMain);
            mCA_Previous_Product_Quantity.SetParameter(mDataPeriod, mJobClassId, mJobId);
            mCA_Previous_Product_Quantity.LoadData();
            // Preselects the previous job already recorded against mJobId.
            cboPreviousJobId.ComboBox.EditValue = mCA_Previous_Product_Quantity.GetPreviousJobId(mJobId);
            
        }

        #endregion

        #region Grid Methods

        private void BindGrid()
        {
            var decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            var decimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            var decimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            var decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            var decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // All columns below take their field info from the same cost object the grid is
            // created over.
            grid.CreateGrid(mCA_Previous_Product_Cost.DataSet, mCA_Previous_Product_Cost.DataTable, mCA_Previous_Product_Cost.TableName);
            grid.SetTextColumn(mCA_Previous_Product_Cost.GetFieldInfo("PR_KEY"), false);
            grid.SetDateColumn(mCA_Previous_Product_Cost.GetFieldInfo("DAY_START"));
            grid.SetDateColumn(mCA_Previous_Product_Cost.GetFieldInfo("DAY_END"));
            grid.SetTextColumn(mCA_Previous_Product_Cost.GetFieldInfo("PREVIOUS_JOB_ID"), false);
            grid.SetTextColumn(mCA_Previous_Product_Cost.GetFieldInfo("PREVIOUS_JOB_NAME"), false);
            grid.SetTextColumn(mCA_Previous_Product_Cost.GetFieldInfo("JOB_ID"), false);
            grid.SetTextColumn(mCA_Previous_Product_Cost.GetFieldInfo("JOB_NAME"), false);
            grid.SetTextColumn(mCA_Previous_Product_Cost.GetFieldInfo("EXPENSE_CLASS_ID"), false);
            grid.SetTextColumn(mCA_Previous_Product_Cost.GetFieldInfo("EXPENSE_CLASS_NAME"), false);            
            // AMOUNT uses the DECIMAL_AMOUNT precision and AMOUNT_EXTRA uses DECIMAL_AMOUNT_ORIG.
            grid.SetNumberColumn(mCA_Previous_Product_Cost.GetFieldInfo("AMOUNT"), decimalAmount);
            grid.SetNumberColumn(mCA_Previous_Product_Cost.GetFieldInfo("AMOUNT_EXTRA"), decimalAmountOrig);                  
            
            // Binding comes last so every column set above is in place first.
            grid.BindData();
        }

        #endregion
        #region Events

        /// <summary>
        /// Wired to cmdTransfer's Click, and the spinner's MaxValue is the finished quantity set by
        /// the combo handler. The cost step runs before SetQuantity, so an exception in SetQuantity
        /// comes after the cost call has already run, and it is handed to ExceptionManager.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            try
            {             
                mCA_Previous_Product_Cost.GetPreviousProductCost(cboPreviousJobId.ComboBox.EditValue.ToString(),(decimal)txtQuantity.UpDown.EditValue,txtQuantity.UpDown.Properties.MaxValue);
                mCA_Previous_Product_Quantity.SetQuantity(cboPreviousJobId.ComboBox.EditValue.ToString(), mJobId, (decimal)txtQuantity.UpDown.EditValue);
                // Clearing and reloading makes the grid show the rows as they stand after the
                // transfer.
                mCA_Previous_Product_Cost.Clear();
                mCA_Previous_Product_Cost.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void cboPreviousJobId_ComboChange(object sender, EventArgs e)
        {
            // With nothing selected, the handler returns and the spinner keeps its previous range
            // and value.
            if (cboPreviousJobId.ComboBox.EditValue == null)
                return;
            var ca_Finished_Quantity = new CA_Finished_Quantity(GARRERIAMain);
            // Called with an empty job class and the selected job as the job id.
            ca_Finished_Quantity.SetParameter(mDataPeriod, "", cboPreviousJobId.ComboBox.EditValue.ToString());
            ca_Finished_Quantity.LoadData();
            var max = ca_Finished_Quantity.GetQuantity();
            // The range is set before the value. For example, with a finished quantity of 500 and
            // a stored quantity of 200 the spinner shows 200, and with no stored quantity it shows
            // 500.
            txtQuantity.UpDown.Properties.MinValue = 0;
            txtQuantity.UpDown.Properties.MaxValue = max;
            var qty = mCA_Previous_Product_Quantity.GetQuantity(cboPreviousJobId.ComboBox.EditValue.ToString(), mJobId);
            // A GetQuantity result of -1 is treated as no recorded quantity, so the spinner
            // defaults to the full finished quantity.
            if (qty == -1)
                txtQuantity.UpDown.EditValue = max;
            else
            {
                txtQuantity.UpDown.EditValue = qty;
            }
        }
        /// <summary>
        /// When the main and second currencies differ, AMOUNT_EXTRA is placed right after AMOUNT;
        /// when they are equal, a VisibleIndex of -1 hides it.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();           
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
            }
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
        /// The spinner's range starts at 0..0 until a combo selection sets it.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdTransfer = new GARRERIAButton();
            this.cboPreviousJobId = new GARRERIAComboCom();
            this.txtQuantity = new GARRERIAUpDownCom();
            ((ISupportInitialize)(this.groupMain)).BeginInit();
            this.groupMain.SuspendLayout();
            ((ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupMain
            // 
            this.groupMain.Size = new Size(578, 387);
            // 
            // groupCommand
            // 
            this.groupCommand.Controls.Add(this.txtQuantity);
            this.groupCommand.Controls.Add(this.cboPreviousJobId);
            this.groupCommand.Controls.Add(this.cmdTransfer);
            this.groupCommand.Location = new Point(2, 350);
            this.groupCommand.Size = new Size(574, 35);
            // 
            // cmdTransfer
            // 
            this.cmdTransfer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdTransfer.HelpText = "";
            this.cmdTransfer.Location = new Point(479, 6);
            this.cmdTransfer.Name = "cmdTransfer";
            this.cmdTransfer.Size = new Size(92, 23);
            this.cmdTransfer.TabIndex = 1;
            this.cmdTransfer.Text = "Kết chuyển";
            this.cmdTransfer.Click += new EventHandler(this.cmdEdit_Click);
            // 
            // cboPreviousJobId
            // 
            this.cboPreviousJobId.BackColor = Color.Transparent;
            this.cboPreviousJobId.HelpText = "";
            this.cboPreviousJobId.LabelLength = 130;
            this.cboPreviousJobId.LabelText = "Kết chuyển giá thành từ:";
            this.cboPreviousJobId.Location = new Point(3, 7);
            this.cboPreviousJobId.Name = "cboPreviousJobId";
            this.cboPreviousJobId.Size = new Size(312, 20);
            this.cboPreviousJobId.TabIndex = 15;
            this.cboPreviousJobId.Text = "Kết chuyển giá thành từ:";
            this.cboPreviousJobId.ComboChange += new EventHandler(this.cboPreviousJobId_ComboChange);
            // 
            // txtQuantity
            // 
            this.txtQuantity.BackColor = Color.Transparent;
            this.txtQuantity.HelpText = "";
            this.txtQuantity.LabelLength = 100;
            this.txtQuantity.LabelText = "Số lượng kết chuyển";
            this.txtQuantity.Location = new Point(321, 7);
            this.txtQuantity.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtQuantity.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new Size(152, 20);
            this.txtQuantity.TabIndex = 23;
            this.txtQuantity.Text = "Số lượng kết chuyển";
            // 
            // CtrlPreviousProductCost
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CtrlPreviousProductCost";
            this.Size = new Size(578, 387);
            ((ISupportInitialize)(this.groupMain)).EndInit();
            this.groupMain.ResumeLayout(false);
            ((ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        
    }
}
