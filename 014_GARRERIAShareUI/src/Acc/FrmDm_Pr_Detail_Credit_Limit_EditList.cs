/*
 * Shows credit limit detail rows in an editable grid backed by the Dm_Pr_Detail_Credit_Limit
 * business object held in DataObject. LoadData creates that object and keeps a typed reference to
 * it. BindGrid then builds the grid from the object's DataSet and table and gives each column its
 * editor: a check box, note text, a lookup id, a rate number and two dates. LayoutGrid makes the
 * name column editable again after the base layout has run. GridTextBoxLookup sends input in the
 * id column to a lookup form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Pr_Detail_Credit_Limit_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same instance as DataObject, assigned together with it in
        /// LoadData.
        /// </summary>
        private GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit Dm_Pr_Detail_Credit_Limit;
        #region "Init"
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only builds the form's components; unlike the overload below, it does not configure the
        /// grid or load a layout.
        /// </summary>
        public FrmDm_Pr_Detail_Credit_Limit_EditList()
        {
            InitializeComponent();
        }
        public FrmDm_Pr_Detail_Credit_Limit_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            // Turns on the footer text area that SetTextFooter writes into.
            this.ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
        }
        #endregion
        #region "LoadData"
        /// ------------------------------------------------------------
        /// <summary>Load data of EditList </summary>
        /// ------------------------------------------------------------
        public override void LoadData()
        {
            this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit(this.GARRERIAMain);
            // The cast always succeeds because the object was created as this type on the line
            // above.
            Dm_Pr_Detail_Credit_Limit = (GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit)(this.DataObject);
        }
        #endregion
        #region "Method"
        /// ------------------------------------------------------------
        /// <summary>BindData into Grid </summary>
        /// ------------------------------------------------------------
        public override void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit.Table.Ischeck));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit.Table.Note), false, true);
            // The id column gets a lookup editor; what happens on input is decided in
            // GridTextBoxLookup.
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("dm_pr_type_credit_id"));
            // Bound with both flags false; LayoutGrid then sets AllowEdit to true for this column.
            grid.SetTextColumn(this.DataObject.GetFieldInfo("dm_pr_type_credit_name"), false, false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("rate"), 2);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("datestart"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("dateend"), "", "");
            grid.BindData();
            // Recalculates the view's summaries once the data is bound, so totals reflect the
            // loaded rows.
            grid.ViewGrid.UpdateSummary();
        }
        protected override void LayoutGrid()
        {
            // The base layout runs first, so the AllowEdit setting below is applied last. The
            // indexer needs the column that BindGrid created.
            base.LayoutGrid();
            grid.ViewGrid.Columns["dm_pr_type_credit_name"].OptionsColumn.AllowEdit = true;
        }
        public override System.Type GetFrmDicList(string tablename)
        {
            // The table name is resolved to a form type through GetTypeDic; the edit detail
            // variant below works the same way.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override void SetTextFooter()
        {
            // The name is upper-cased, so any new case labels must be upper case. At present only
            // the default case exists, so every column sets an empty footer.
            string fieldname = grid.CurrentColumnName.ToUpper();
            string colvalue = grid.CurrentCellValue.ToString();
            switch (fieldname)
            {
                default:
                    grid.SetTextFooter(string.Empty);
                    break;
            }
        }
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Field names are upper-cased before matching. Columns without a case fall through
                // and nothing happens.
                switch (ncol.FieldName.ToUpper())
                {
                    #region Cac cot lookup chinh
                    case "DM_PR_TYPE_CREDIT_ID":
                        // Opens the named lookup form with the "=" condition and passes
                        // dm_pr_type_credit_name in both field arrays.
                        ProcessLookupColumn(gr, textbox, "FrmDm_Pr_Detail_Credit_Limit_Lup_DM_PR_Type_Credit", "=", nrow, ncol, new string[] { "dm_pr_type_credit_name" }, new string[] { "dm_pr_type_credit_name" });
                        break;
                    #endregion
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // Only GARRERIAException is handled here. Any other exception propagates to the
                // caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region "System generated code"
        /// <summary>
        /// Disposes the components container before the base form's resources are released.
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Chi tiết hạn mức tín dụng";
            this.Name = "Chi tiết hạn mức tín dụng";
        }
        #endregion
    }
}
