/*
 * Shows and edits, in a grid, the rows of a Sys_Tran_Default data object for one transaction id.
 * The base constructor receives the main object, then this constructor configures the grid, loads
 * the layout, sets the id and loads the data. BindGrid builds the columns over the data object's
 * dataset.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
namespace GARRERIA.Base.Forms
{
    public class FrmSys_Tran_Default_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Main programe
        private System.ComponentModel.IContainer components;

        public FrmSys_Tran_Default_EditList()
        {
            InitializeComponent();
        }
        public FrmSys_Tran_Default_EditList(GARRERIAMain ftsmain, string tranid, bool showdialog) : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ShowGroupPanel = false;

            ConfigGrid();
            LoadLayout();

            ((Sys_Tran_Default)this.DataObject).Tran_Id = tranid;
            // The id is assigned before this call so the load runs with it.
            DataObject.LoadData();
            // if showdialog = true -> this form is show dialog
            if (showdialog)
            {
                // WinForms cannot show a form that has an MDI parent modally.
                this.MdiParent = null;
            }
        }

        public override void BindGrid()
        {
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("TABLE_NAME"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("FIELD_NAME"), true);
            // DEFAULT_VALUE is the one column passed false; the other three are passed true.
            Grid.SetTextColumn(DataObject.GetFieldInfo("DEFAULT_VALUE"), false);
            Grid.BindData();
        }
        public override void LoadData()
        {
            DataObject = new Sys_Tran_Default(GARRERIAMain);
        }

        public override void SetTextFooter()
        {
            string columname = Grid.CurrentColumnName.ToUpper();
            string currentcellvalue = Grid.CurrentCellValue.ToString();
            string result = string.Empty;
            // The footer text is always set to an empty string.
            Grid.SetTextFooter(result);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmSys_Tran_Default_EditList";
            this.Name = "FrmSys_Tran_Default_EditList";
        }
    }
}
