using GARRERIA.ShareBusiness.HR;
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;


namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Industrial_Zone_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Industrial_Zone_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Industrial_Zone_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Dm_Industrial_Zone(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("INDUSTRIAL_ZONE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INDUSTRIAL_ZONE_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INDUSTRIAL_ZONE_NAME_EN"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PROVINCE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PROVINCE_NAME"), false);
            grid.BindData();
            grid.ViewGrid.UpdateSummary();            
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["PROVINCE_NAME"].OptionsColumn.AllowEdit = false;
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper() == "PROVINCE_ID")
                {
                    ProcessLookupColumn(gr, textbox, "DM_PROVINCES", "1=1", nrow, ncol,
                                    new string[] { "PROVINCE_NAME" }, new string[] { "PROVINCE_NAME" });
                }		
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception exx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exx);
            }
        }

        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                bool flag = false;
                try
                {
                    flag = (bool)edit.Tag;
                }
                catch (Exception)
                {
                }          

                if (!(gridview.ActiveEditor is LookUpEdit) 
                    && !(gridview.ActiveEditor is DateEdit)
                    &&  gridview.ActiveEditor is TextEdit
                    && edit != null
                    && edit.Tag != null
                    && flag
                    && gridview.FocusedColumn != null
                    && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn codecolumn = gridview.FocusedColumn;
                    int row = gridview.FocusedRowHandle;
                    GARRERIADataGrid grid = (GARRERIADataGrid)gridview.GridControl;
                    grid.SetValue(row, codecolumn.FieldName, e.Value);
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    DataObject.EndEdit();
                    if (codecolumn.FieldName.ToUpper() == "PROVINCE_ID")
                    {
                        ProcessLookupColumn(grid, edit, "DM_PROVINCES", "1=1", row, codecolumn,
                                    new string[] { "PROVINCE_NAME" }, new string[] { "PROVINCE_NAME" });
                    } 
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception exx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exx);
            }
        }        

        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Dictricts_EditList";
            this.Name = "FrmDm_Dictricts_EditList";
        }
        #endregion
        #endregion
    }
}
