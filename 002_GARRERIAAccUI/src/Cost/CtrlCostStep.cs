namespace GARRERIA.AccUI.Cost
{
    using System;
    using System.Windows.Forms;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Systems;

    /// <summary>
    /// A step of the product costing wizard (FrmProductCost) that lists one costing object of the
    /// chosen period and jobs in a grid (as CtrlBeginningAmount does); where the step has an edit
    /// list, its Edit button opens it and the grid is reloaded afterwards.
    /// </summary>
    public abstract class CtrlCostStep : GARRERIAUserControlGrid
    {
        private GARRERIAButton cmdEdit;
        private ObjectBase mObject;

        protected CtrlCostStep()
        {
        }

        protected CtrlCostStep(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
        }

        /// <summary>
        /// Shows the object's rows; called by the derived constructor once the object is loaded.
        /// </summary>
        protected void Bind(ObjectBase obj, bool editable)
        {
            mObject = obj;
            grid.CreateGrid(obj.DataSet, obj.DataTable, obj.TableName);
            AccGrid.AddColumns(GARRERIAMain, grid, obj.FieldCollection, obj.DataTable);
            grid.BindData();
            grid.ViewGrid.OptionsBehavior.Editable = false;
            if (editable)
            {
                cmdEdit = new GARRERIAButton();
                cmdEdit.Name = "cmdEdit";
                cmdEdit.Size = new System.Drawing.Size(75, 23);
                cmdEdit.Location = new System.Drawing.Point(5, 5);
                cmdEdit.Click += new EventHandler(this.cmdEdit_Click);
                groupCommand.Controls.Add(cmdEdit);
            }
            LoadLayout();
        }

        /// <summary>
        /// The edit list of the step (shown modally).
        /// </summary>
        protected virtual Form CreateEditList()
        {
            return null;
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Form list = CreateEditList();
                list.MdiParent = null;
                list.ShowDialog();
                mObject.Clear();
                mObject.LoadData();
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
    }

    /// <summary>
    /// Opening (or, dated the day after the period, closing) work-in-progress quantities.
    /// </summary>
    public class CtrlBeginningQuantity : CtrlCostStep
    {
        private DateTime mDayStart;
        private string mJobClassId;
        private string mJobId;

        public CtrlBeginningQuantity(GARRERIAMain ftsmain, DateTime daystart, string jobclassid, string jobid)
            : base(ftsmain)
        {
            Name = "CtrlBeginningQuantity";
            mDayStart = daystart;
            mJobClassId = jobclassid;
            mJobId = jobid;
            GARRERIA.AccBusiness.Cost.CA_Beginning_Quantity quantity = new GARRERIA.AccBusiness.Cost.CA_Beginning_Quantity(ftsmain);
            quantity.SetParameter(daystart, jobclassid, jobid);
            quantity.LoadData();
            Bind(quantity, true);
        }

        protected override Form CreateEditList()
        {
            return new FrmCA_Beginning_Quantity_EditList(GARRERIAMain, mDayStart, mJobClassId, mJobId);
        }
    }

    /// <summary>
    /// Finished product quantities of the period.
    /// </summary>
    public class CtrlFinishedQuantity : CtrlCostStep
    {
        private ReportPeriod mDataPeriod;
        private string mJobClassId;
        private string mJobId;

        public CtrlFinishedQuantity(GARRERIAMain ftsmain, ReportPeriod dataperiod, string jobclassid, string jobid)
            : base(ftsmain)
        {
            Name = "CtrlFinishedQuantity";
            mDataPeriod = dataperiod;
            mJobClassId = jobclassid;
            mJobId = jobid;
            GARRERIA.AccBusiness.Cost.CA_Finished_Quantity quantity = new GARRERIA.AccBusiness.Cost.CA_Finished_Quantity(ftsmain);
            quantity.SetParameter(dataperiod, jobclassid, jobid);
            quantity.LoadData();
            Bind(quantity, true);
        }

        protected override Form CreateEditList()
        {
            return new FrmCA_Finished_Quantity_EditList(GARRERIAMain, mDataPeriod, mJobClassId, mJobId);
        }
    }

    /// <summary>
    /// Expenses of the period gathered for costing (CA_Expense).
    /// </summary>
    public class CtrlExpense : CtrlCostStep
    {
        public CtrlExpense(GARRERIAMain ftsmain, ReportPeriod dataperiod, string jobclassid, string jobid)
            : base(ftsmain)
        {
            Name = "CtrlExpense";
            Bind(new GARRERIA.AccBusiness.Cost.CA_Expense(ftsmain, dataperiod), false);
        }
    }

    /// <summary>
    /// Expense decreases of the period (CA_Expense_Decrease).
    /// </summary>
    public class CtrlExpense_Decrease : CtrlCostStep
    {
        public CtrlExpense_Decrease(GARRERIAMain ftsmain, ReportPeriod dataperiod, string jobclassid, string jobid)
            : base(ftsmain)
        {
            Name = "CtrlExpense_Decrease";
            GARRERIA.AccBusiness.Cost.CA_Expense_Decrease decrease = new GARRERIA.AccBusiness.Cost.CA_Expense_Decrease(ftsmain);
            decrease.SetParameter(dataperiod, jobclassid, jobid);
            decrease.LoadData();
            Bind(decrease, false);
        }
    }
}
