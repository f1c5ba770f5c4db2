/*
 * Edits fixed salary prices held in a Tp_Salary_Fix business object. It has no BindGrid override.
 * Instead the constructor calls BindNormalGrid itself, right after InitializeComponent and before
 * ConfigGrid and LoadLayout. GridValidatingCell runs when a grid cell editor is validated. For a
 * plain text editor whose Tag is true, it writes the value into the focused row and ends the
 * pending edit, first on the binding and then on DataObject. Exceptions raised there go to
 * GARRERIAMain's ExceptionManager rather than back to the grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.TransportBusiness.Cost;

namespace GARRERIA.TransportUI.Cost
{
    /// <summary>
    /// Summary description for FrmTp_Salary_Fix_EditList.
    /// </summary>
    public class FrmTp_Salary_Fix_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        public FrmTp_Salary_Fix_EditList()
        {
            InitializeComponent();
        }

        public FrmTp_Salary_Fix_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            // BindNormalGrid reads DataObject.DataSet, so DataObject must already be set when this
            // constructor body runs. Keeping this order puts column setup ahead of ConfigGrid and
            // LoadLayout.
            BindNormalGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.TransportBusiness.Cost.Tp_Salary_Fix(GARRERIAMain);
        }

        private void BindNormalGrid()
        {
            // Builds the grid from DataObject, sets the key, price, date and organization columns,
            // and then binds. The number columns take 0 as their second argument.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PR_KEY"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PRICE"),0);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            // ORGANIZATION_ID is a lookup text column, not a combo over a DataSet table, with true
            // as its flag.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            grid.BindData();
        }

        private void BindDriverGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PR_KEY"), 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);            
            grid.SetNumberColumn(DataObject.GetFieldInfo("PRICE"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.BindData();
        }
        private void BindManagerGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PR_KEY"), 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);            
            grid.SetNumberColumn(DataObject.GetFieldInfo("PRICE"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.BindData();
        }
     
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

            try
            {
                DevExpress.XtraEditors.BaseEdit textbox = gridview.ActiveEditor;
                bool flag = false;
                // Tag is read as a bool inside its own try. A null editor, a null Tag or a Tag
                // that is not a bool makes the cast throw. The error is dropped and flag stays
                // false, so the guard below returns.
                try
                {
                    flag = (bool)textbox.Tag;
                }
                catch (Exception) { };
                // Leaves the row untouched for lookup and date editors, for any editor that is not
                // a TextEdit, for a missing editor or Tag, for a false Tag, and for a missing
                // focused column. It also does so for a negative row handle, which DevExpress uses
                // for rows that are not data rows.
                if (gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit || gridview.ActiveEditor is DevExpress.XtraEditors.DateEdit || !(gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit) || textbox == null || textbox.Tag == null || !flag || gridview.FocusedColumn == null || gridview.FocusedRowHandle < 0)
                    return;

                DevExpress.XtraGrid.Columns.GridColumn theColumn = gridview.FocusedColumn;
                int nrow = gridview.FocusedRowHandle;
                GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                // e.Value, the value under validation, is written into the focused row through the
                // grid's SetValue, using the focused column's field name.
                gr.SetValue(nrow, theColumn.FieldName, e.Value);

                // The edit is ended on the currency manager for DataObject's DataSet and table
                // first, and then on DataObject itself. This pushes the changed row through the
                // binding before the business object closes its edit.
                BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                DataObject.EndEdit();
                string columnname = theColumn.FieldName.ToUpper();
                
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fex)
            {
                // GARRERIAException is caught ahead of the general Exception, and both go to the
                // same ProcessException call, so this method never rethrows.
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary> 
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmTp_Salary_Cost_EditList";
            this.Text = "Đơn giá tiền lương";
        }
        #endregion
    }
}
