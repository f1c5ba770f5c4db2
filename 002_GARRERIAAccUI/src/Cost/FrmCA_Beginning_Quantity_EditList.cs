/*
 * Shows a view-only grid of cost beginning quantities, filtered by a start day, job class id and
 * job id given to the constructor. The constructor stores these filters, builds the form,
 * configures the grid, loads the layout and then calls FillData. FillData passes the filters to
 * the business object and loads it. FillData and BindGrid both read mCA_Beginning_Quantity, which
 * is only set in LoadData, so LoadData must have run before either of them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness.Cost;

namespace GARRERIA.AccUI.Cost
{
    public class FrmCA_Beginning_Quantity_EditList : FrmDataEditList
    {
        /// <summary>
        /// Business object created in LoadData and also held as DataObject; BindGrid and FillData
        /// both use it through this field.
        /// </summary>
        private CA_Beginning_Quantity mCA_Beginning_Quantity;
        /// <summary>
        /// These three filters are only read in FillData, where they are passed to SetParameter.
        /// </summary>
        DateTime mDayStart;
        string mJobClassId;
        string mJobId;
        private IContainer components;
        /// <summary>
        /// Only builds the form: no filters are stored and no grid setup or data load happens.
        /// </summary>
        public FrmCA_Beginning_Quantity_EditList()
        {
            InitializeComponent();
        }
        public FrmCA_Beginning_Quantity_EditList(GARRERIAMain ftsmain, DateTime daystart, string jobclassid, string jobid)
            : base(ftsmain)
        {
            // The filters must be assigned before FillData runs below, because it reads them.
            mDayStart = daystart;
            mJobClassId = jobclassid;
            mJobId = jobid;
            InitializeComponent();

            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
            FillData();
            //Enable
            AllowEdit = false;
            AllowNew = false;
            AllowDelete = false;
            AllowCopy = false;
        }

        public override void BindGrid()
        {
            int decimalQUANTITY = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPRICE = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalPRICEOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimalAMOUNT = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAMOUNTOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // The grid is built over the business object's DataSet and table; columns are then set
            // up before BindData attaches the rows.
            this.grid.CreateGrid(this.mCA_Beginning_Quantity.DataSet, this.mCA_Beginning_Quantity.DataTable,
                this.mCA_Beginning_Quantity.TableName);
            this.grid.SetTextColumn(this.mCA_Beginning_Quantity.GetFieldInfo(CA_Beginning_Quantity.Fields.PR_KEY), false);
            this.grid.SetDateColumn(this.mCA_Beginning_Quantity.GetFieldInfo(CA_Beginning_Quantity.Fields.DAY_START));
            this.grid.SetTextColumn(this.mCA_Beginning_Quantity.GetFieldInfo(CA_Beginning_Quantity.Fields.JOB_ID), false);
            this.grid.SetTextColumn(this.mCA_Beginning_Quantity.GetFieldInfo(CA_Beginning_Quantity.Fields.JOB_NAME), false);
            this.grid.SetTextColumn(this.mCA_Beginning_Quantity.GetFieldInfo(CA_Beginning_Quantity.Fields.ITEM_ID), false);
            this.grid.SetTextColumn(this.mCA_Beginning_Quantity.GetFieldInfo(CA_Beginning_Quantity.Fields.ITEM_NAME), false);
            this.grid.SetNumberColumn(this.mCA_Beginning_Quantity.GetFieldInfo(CA_Beginning_Quantity.Fields.QUANTITY), decimalQUANTITY);
            // Uses the quantity precision, so FINISHED_PERCENTAGE shows as many decimals as
            // QUANTITY.
            grid.SetNumberColumn(this.mCA_Beginning_Quantity.GetFieldInfo(CA_Beginning_Quantity.Fields.FINISHED_PERCENTAGE), decimalQUANTITY);
            this.grid.BindData();
        }

        public override void LoadData()
        {
            this.DataObject = new CA_Beginning_Quantity(this.GARRERIAMain);
            this.mCA_Beginning_Quantity = (CA_Beginning_Quantity)DataObject;
        }

        private void FillData()
        {
            // Parameters are set first so that the following LoadData and FillData calls use these
            // filters.
            this.mCA_Beginning_Quantity.SetParameter(mDayStart, mJobClassId, mJobId);
            this.mCA_Beginning_Quantity.LoadData();
            this.mCA_Beginning_Quantity.FillData();
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }



        public override void SetTextFooter()
        {
            String currentColumn = this.grid.CurrentColumnName.ToUpper();
            String currentValue = this.grid.CurrentCellValue.ToString();

            // Whichever cell is current, the footer is set to an empty string.
            this.grid.SetTextFooter(string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is null only if that method
            // never ran.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmCA_Beginning_Quantity_EditList";
            this.Name = "FrmCA_Beginning_Quantity_EditList";
        }

    }
}
