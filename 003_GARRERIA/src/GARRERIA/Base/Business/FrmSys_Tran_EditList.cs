/*
 * Edit list for Sys_Tran records, shown as a grid with document, invoice and order numbers, freeze
 * flags, creator details and an edit count. LoadData supplies the Sys_Tran object that BindGrid
 * reads to build its columns. LoadLayout then marks a few of those columns editable on top of the
 * base layout. The constructor that takes a GARRERIAMain turns on footer text, the group panel and
 * the copy, delete, edit and new actions. The parameterless constructor only runs
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace GARRERIA.Base.Business
{
    public class FrmSys_Tran_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private IContainer components = null;

        #region Constructor

        public FrmSys_Tran_EditList()
        {
            this.InitializeComponent();

        }

        public FrmSys_Tran_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.InitializeComponent();
            this.ShowTextFooter = true;
            this.ShowGroupPanel = true;

            this.ConfigGrid();
            this.LoadLayout();
            this.AllowCopy = true;
            this.AllowDelete = true;
            this.AllowEdit = true;
            this.AllowNew = true;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Releases the container that InitializeComponent creates, so it is non-null
                    // after either constructor.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Override

        public override void BindGrid()
        {
            // The grid is built from the data object's DataSet, DataTable and TableName, so
            // DataObject must already be set, as LoadData does with a new Sys_Tran.
            Grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            Grid.SetTextColumn(this.DataObject.GetFieldInfo("docregister"), true, true);
            Grid.SetTextColumn(this.DataObject.GetFieldInfo("tran_date"), true, true);
            Grid.SetTextColumn(this.DataObject.GetFieldInfo("inv_number"), true, true);
            Grid.SetTextColumn(this.DataObject.GetFieldInfo("order_number"), true, true);
            // The active and freezed fields are shown as check columns. The employee id and edit
            // count use number columns.
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo("salesman_active"));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo("customer_freezed"));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo("location_freezed"));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo("product_freezed"));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo("job_freezed"));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo("machine_freezed"));
            Grid.SetNumberColumn(this.DataObject.GetFieldInfo("creator_employeeid"), 2);
            Grid.SetTextColumn(this.DataObject.GetFieldInfo("creator_date"), true, true);
            Grid.SetTextColumn(this.DataObject.GetFieldInfo("creator_time"), true, true);
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo("editor_active"));
            Grid.SetCheckColumn(this.DataObject.GetFieldInfo("print_active"));
            Grid.SetNumberColumn(this.DataObject.GetFieldInfo("count_edit"), 2);
            Grid.BindData();
        }

        public override void LoadData()
        {
            this.DataObject = new Sys_Tran(this.GARRERIAMain);
        }

        public override void SetTextFooter()
        {
            string ColumnName = Grid.CurrentColumnName.ToUpper();
            string ColumnValue = Grid.CurrentCellValue.ToString();
            // The footer is cleared to empty text on each call, whatever column is current.
            Grid.SetTextFooter(string.Empty);
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // The base layout is applied first. The four AllowEdit settings below then mark
            // docregister, tran_date, order_number and job_freezed as editable.
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns["docregister"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["tran_date"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["order_number"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["job_freezed"].OptionsColumn.AllowEdit = true;
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmSys_Tran_EditList";
            this.Name = "FrmSys_Tran_EditList";
        }

        #endregion
    }
}
