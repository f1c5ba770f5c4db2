/*
 * Shows employee payment-order rows (bank, tax and transfer amounts) for a date range and a list
 * of organizations, with optional grouping by organization. The filtering constructor stores its
 * arguments in fields, then calls LoadData, BindGrid, ConfigGrid and LoadLayout in that order.
 * LoadData builds the Pr_PaymentOrder data object from those fields, BindGrid turns its table into
 * grid columns, and LayoutGrid adds the grouping when asked. The edit and dictionary hooks do
 * nothing or return null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareUI.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPaymentOrder : GARRERIA.Base.Forms.FrmDataList
    {
        #region Field
        Pr_PaymentOrder _obj = null;
        /// <summary>
        /// These defaults (today, empty strings, false) stay in place for the parameterless
        /// constructor, which never calls LoadData.
        /// </summary>
        DateTime day_start = DateTime.Today, day_end = DateTime.Today;
        string listorganization = string.Empty, bankid = string.Empty, datatype = string.Empty;
        bool is_bank_default = false, nosign = false, isgroup = false;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        public FrmPaymentOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields must be set before LoadData, which reads them to build the data object.
        /// LoadData must also run before BindGrid, which reads DataObject.
        /// </summary>
        public FrmPaymentOrder(GARRERIAMain ftsmain, DateTime daystart, DateTime dayend, string listorganization, bool is_bank_default, string bankid, bool nosign, string datatype, bool isgroup)
            : base(ftsmain, "1016", true)
        {
            this.day_start = daystart;
            this.day_end = dayend;
            this.listorganization = listorganization;
            this.is_bank_default = is_bank_default;
            this.bankid = bankid;
            this.nosign = nosign;
            this.datatype = datatype;
            this.isgroup = isgroup;

            InitializeComponent();

            LoadData();

            BindGrid();

            ConfigGrid();

            this.LoadLayout();
        }
        #endregion

        #region Method
        public void LoadData()
        {
            // The data object is built only once. A later call keeps the existing object and does
            // not pick up changed filter fields. isgroup is not passed to it and is used only in
            // LayoutGrid.
            if (_obj == null)
            {
                DataObject = new Pr_PaymentOrder(GARRERIAMain, day_start, day_end, listorganization, is_bank_default, bankid, nosign, datatype);
                _obj = (Pr_PaymentOrder)DataObject;
            }
        }
        public void BindGrid()
        {
            // Columns are configured only after CreateGrid has built the grid from the data
            // object. BindData runs after every column is set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("employee_id"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("full_name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("organization_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("organization_name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("job_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("job_name"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("date_id"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("bank_id"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("bank_name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("bank_account_number"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("tax_code"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("account_kdt"), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("financial_transfer_amount"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("bank_transfer_amount"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("cash_transfer_amount"), 0);

            grid.BindData();
        }
        /// <summary>
        /// Left empty, so asking to edit or add a row opens nothing.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }

        /// <summary>
        /// Returning null means no dictionary edit-list form is given for any table.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return null;
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Grouping applies only when isgroup was true at construction. Otherwise the base
            // layout is used unchanged.
            if (this.isgroup)
            {
                grid.ViewGrid.OptionsView.ShowGroupPanel = true;
                // GroupIndex 0 makes organization name the first and only grouping level.
                grid.ViewGrid.Columns["organization_name"].GroupIndex = 0;
                GridGroupSummaryItem itemS = grid.ViewGrid.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, "bank_transfer_amount", grid.ViewGrid.Columns["bank_transfer_amount"]);
                // Count - 1 addresses the summary item just added. With en-US formatting, "{0:n}"
                // shows a group sum of 1234567 as "Total: 1,234,567.00".
                grid.ViewGrid.GroupSummary[grid.ViewGrid.GroupSummary.Count - 1].DisplayFormat = "Total: {0:n}";
                // Groups start expanded, so the rows are visible without opening each group.
                grid.ViewGrid.ExpandAllGroups();
            }
        }
        #endregion

        #region Dispose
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
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmPaymentOrder";
            this.Name = "FrmPaymentOrder";
        }
        #endregion
    }
}
