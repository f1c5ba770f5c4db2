/*
 * Lists grid band configuration rows for one form in a DevExpress grid and opens an edit detail
 * form for a row. The constructor builds and lays out the grid first, then stores the form name
 * and column list, then calls LoadData. On its first call LoadData creates the
 * GridBandConfigTable; on later calls it filters that table by form name and reloads it. Each edit
 * detail form it creates gets the same form name and column list.
 */
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static GARRERIA.Data.DataElement;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Columns;
using CastHelpers;

namespace GARRERIA.Base.Forms
{
    public class FrmSys_Grid_Band_Config_List : FrmDataList
    {
        /// <summary>
        /// Points to the same object as DataObject, typed so LoadData can set FilterValue; it is
        /// assigned only when LoadData creates the table.
        /// </summary>
        GridBandConfigTable SourceObject;
        private IContainer components;
        private string formName = string.Empty;
        /// <summary>
        /// Starts empty but is replaced by the constructor argument.
        /// </summary>
        private List<GridColumn> listCol = new List<GridColumn>();
        public FrmSys_Grid_Band_Config_List(GARRERIAMain ftsmain, string formName, List<GridColumn> listCol) : base(ftsmain, Function.Sys_Grid_Band_Config)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // Set after the grid is built but before LoadData, so the load filter and later edit
            // detail forms see the caller's values.
            this.formName = formName;
            this.listCol = listCol;
            LoadData();            
        }
        public override void LoadData()
        {
            // The first call only creates the table and caches the typed reference, with no filter
            // and no load.
            if (DataObject == null)
            {
                DataObject = new GridBandConfigTable(GARRERIAMain);
                SourceObject = (GridBandConfigTable)DataObject;
            }
            else
            {
                SourceObject.FilterValue = formName;
                SourceObject.LoadData();
            }
        }
        public override void BindGrid()
        {
            // The three flag fields become check columns, SEQ, CRT_HOUR and VERSION become number
            // columns, and the rest become text columns; BindData runs after every column is
            // declared.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, Function.Sys_Grid_Band_Config);
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.CATEGORY), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.SYS_CD), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.CODE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.CODE_NAME), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.UNIT_CODE), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.ACTIVE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.SEQ));
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.MEMO), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.UPDATED));
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.UPDATED_BY), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.UPDATED_BY_DATE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.CRT_BY), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.CRT_DATE), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.CRT_HOUR));
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.CRT_NET_IP), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.BASE_IMPORT));
            grid.SetNumberColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.VERSION));
            grid.SetTextColumn(DataObject.GetFieldInfo(SYS_GRID_BAND_CONFIG.COMPANY_CODE), true, true);
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form gets this list form, the new-row flag, the read-only state, the row
            // id, the current Condition, the form name and the column list.
            frmDataEditDetail = new FrmSys_Grid_Band_Config_EditDetail(GARRERIAMain, this, isnew, Read_Only, id, Condition, formName, listCol);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1215, 600);
            this.Text = "FrmSys_Grid_Band_Config_List";
            this.Name = "FrmSys_Grid_Band_Config_List";
        }
    }
}
