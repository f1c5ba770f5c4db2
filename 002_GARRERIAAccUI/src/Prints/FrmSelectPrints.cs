/*
 * Shows the remaining prints data in a grid for viewing or picking, with the toolbar's new, edit,
 * delete and edit-list buttons hidden. The data constructor sets up the grid, then its settings,
 * actions and saved layout. LoadData wraps the form's shared DataSet in a RemainPrintsData object.
 * BindGrid builds its columns from that object, so it must already be set when BindGrid runs.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Classes;

namespace GARRERIA.AccUI.Prints
{
    public class FrmSelectPrints : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmSelectPrints()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Order matters here: BindGrid creates the grid's columns before ConfigGrid and LoadLayout
        /// adjust them.
        /// </summary>
        public FrmSelectPrints(GARRERIAMain ftsmain, DataTable table)
            : base(ftsmain, table)
        {
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();

            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// BindGrid reads DataObject's table and field info, so this must run before BindGrid.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new RemainPrintsData(this.GARRERIAMain, this.DataSet);
        }

        public override void BindGrid()
        {
            // Decimal places come from system settings, so the shown precision changes without
            // code edits.
            int qtyDec = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int priceDec = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int amountDec = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // The grid is created first and BindData is called last, so every column format is in
            // place before data is bound.
            this.grid.CreateGrid(this.DataSet, this.DataObject.DataTable, this.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PRINTS_SERIE"), true);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("RECEIPT_DATE"));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("UNIT_PRICE"), priceDec);
            // QUANTITY always shows whole numbers, while BATCH_QUANTITY follows DECIMAL_QTY. For
            // example, with a setting of 3, a batch quantity of 2.5 shows as 2.500.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("QUANTITY"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT"), amountDec);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("BATCH_QUANTITY"), qtyDec);
            this.grid.BindData();
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmSelectPrints";
        }
        #endregion
    }
}
