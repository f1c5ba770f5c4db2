/*
 * Edits vehicle oil consumption rates held in a Dm_Vehicle_Oil_Rate business object. VEHICLE_ID is
 * entered through a lookup text column, and VEHICLE_TYPE_ID and VEHICLE_TEAM_ID are combos over
 * the DM_VEHICLE_TYPE and DM_ORGANIZATION tables. LoadData sets DataObject, and BindGrid then
 * builds the columns from it. GridTextBoxLookup and GridValidatingCell act only on VEHICLE_ID,
 * passing it to ProcessLookupColumn or ProcessGridColumn with the DM_VEHICLE table and the filter
 * "1=1". Exceptions in either method are handed to GARRERIAMain's ExceptionManager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.TransportUI.Fuel
{
    /// <summary>
    /// Summary description for FrmDm_Vehicle_Oil_Rate_EditList.
    /// </summary>
    public class FrmDm_Vehicle_Oil_Rate_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        public FrmDm_Vehicle_Oil_Rate_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Vehicle_Oil_Rate_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
        }
        public override void LoadData()
        {
            DataObject = new GARRERIA.TransportBusiness.Fuel.Dm_Vehicle_Oil_Rate(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            // OIL_CONSUMPTION_RATE takes 4 as its second argument, where the other number columns
            // in these forms take 0 or 2.
            grid.SetNumberColumn(DataObject.GetFieldInfo("OIL_CONSUMPTION_RATE"), 4);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("VEHICLE_ID"),false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), DataObject.DataSet.Tables["DM_VEHICLE_TYPE"], "VEHICLE_TYPE_NAME", "VEHICLE_TYPE_ID", ComboComType.NameOnly, true);
            // The team column is a combo over DM_ORGANIZATION, storing ORGANIZATION_ID under the
            // VEHICLE_TEAM_ID field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_TEAM_ID"), DataObject.DataSet.Tables["DM_ORGANIZATION"], "ORGANIZATION_NAME", "ORGANIZATION_ID", ComboComType.NameOnly, true);
            grid.BindData();
        }
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // The field name is uppercased before the comparison, so any casing of VEHICLE_ID
                // matches. Every other column passes through this method without any action.
                if (ncol.FieldName.ToUpper() == "VEHICLE_ID")
                {
                    // parents and childs hold the same three names in the same order, so index i
                    // in one array names the same column as index i in the other.
                    string[] parents = { "VEHICLE_ID", "VEHICLE_TYPE_ID", "VEHICLE_TEAM_ID" };
                    string[] childs = { "VEHICLE_ID", "VEHICLE_TYPE_ID", "VEHICLE_TEAM_ID" };
                    // "1=1" is an always-true condition, so the filter itself excludes no
                    // DM_VEHICLE row.
                    ProcessLookupColumn(gr, textbox, "DM_VEHICLE", "1=1", nrow, ncol, childs, parents);
                }

            }
            catch (GARRERIA.Base.Systems.GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

            try
            {
                DevExpress.XtraEditors.BaseEdit textbox = gridview.ActiveEditor;
                bool tagEnabled = false;
                try
                {
                    // Tag may be null or not a bool, or the editor itself null. The cast then
                    // throws, the error is dropped and tagEnabled stays false, so the check below
                    // returns.
                    tagEnabled = (bool)textbox.Tag;
                }
                catch (Exception) { };
                // Returns for lookup, date and non-text editors, for a missing editor or Tag, for
                // a false Tag, for no focused column, and for a negative row handle.
                if (gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit || gridview.ActiveEditor is DevExpress.XtraEditors.DateEdit || !(gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit) || textbox == null || textbox.Tag == null || !tagEnabled || gridview.FocusedColumn == null || gridview.FocusedRowHandle < 0)
                    return;

                DevExpress.XtraGrid.Columns.GridColumn theColumn = gridview.FocusedColumn;
                int nrow = gridview.FocusedRowHandle;
                GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                // The value is written into the focused row, and the edit is then ended on the
                // binding and on DataObject, before any VEHICLE_ID processing happens.
                gr.SetValue(nrow, theColumn.FieldName, e.Value);

                BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                DataObject.EndEdit();
                // Only VEHICLE_ID gets processing after the commit. Any other column keeps just
                // the value written above.
                if (theColumn.FieldName.ToUpper() == "VEHICLE_ID")
                {
                    // This call passes null for both column arrays, unlike the lookup call, but
                    // uses the same DM_VEHICLE table and "1=1" filter.
                    ProcessGridColumn(gr, textbox, "DM_VEHICLE", "1=1", nrow, theColumn, null, null);
                     // e.Value is replaced by the editor's EditValue, so whatever
                     // ProcessGridColumn left in the editor becomes the validated value.
                     e.Value = textbox.EditValue; 
                }                    
        }
        catch(GARRERIA.Base.Systems.GARRERIAException fex)
        {
            GARRERIAMain.ExceptionManager.ProcessException(fex);
        }
        catch(Exception ex)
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
            //
            // FrmDm_Vehicle_Oil_Rate_EditList
            //
            this.Text = "FrmDm_Vehicle_Oil_Rate_EditList";
            this.Name = "FrmDm_Vehicle_Oil_Rate_EditList";
        }
        #endregion
    }
}
