/*
 * Shows time-keeping device records in a grid on top of the FrmDataList base form. The constructor
 * that takes GARRERIAMain passes the device table name to the base, then binds the columns,
 * configures the grid and loads its layout. LoadData creates the Dm_Time_Device object that
 * BindGrid reads through DataObject. ColorRowCells is a cell-style handler. It paints the used
 * process space and drive utilization cells red or yellow once they reach 90 or 80 percent of a
 * reference total column, and it deselects those rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.Utils;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ReportBase;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Form ListForm
    /// </summary>
    public partial class FrmDm_Time_Device_List : FrmDataList
    {
        /// <summary>
        /// Points to the same instance as DataObject, typed as Dm_Time_Device; it is reassigned on
        /// each LoadData call.
        /// </summary>
        private Dm_Time_Device timeDevice;
        private WaitDialogForm waitDialog;
        #region Designer
        private IContainer components;
        private GARRERIAGroupBox filterGroup;
        private GARRERIAButton addButton;
        private GARRERIAButton editButton;
        private GARRERIAButton deleteButton;
        private GARRERIAButton refreshButton;
        private GARRERIAButton exportButton;
        private GARRERIAButton printButton;
        private GARRERIAButton closeButton;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem syncMenuItem;
        private ToolStripMenuItem resetMenuItem;
        private GARRERIAButton importButton;
        private GARRERIAButton searchButton;
        #endregion
        /// <summary>
        /// Red threshold, read against percentBase: a cell at or above 90/100 of its reference
        /// total turns red.
        /// </summary>
        double redPercent = 90;
        /// <summary>
        /// Yellow threshold, tested only when the red test fails, so values from 80 up to just
        /// under 90 percent turn yellow.
        /// </summary>
        double yellowPercent = 80;
        /// <summary>
        /// Divisor that turns the thresholds into fractions; with 100, a redPercent of 90 means 0.9
        /// of the reference total.
        /// </summary>
        double percentBase = 100;
        string filterText = string.Empty;
        /// <summary>
        /// Builds only the designer controls; no data object is created and no grid columns are
        /// bound.
        /// </summary>
        public FrmDm_Time_Device_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: BindGrid reads DataObject and its DataSet, so both must be available
        /// before BindGrid runs, and ConfigGrid and LoadLayout then act on the bound grid.
        /// </summary>
        public FrmDm_Time_Device_List(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Time_Device.Table_Name)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Attaches the context menu before the base layout is loaded.
            grid.ContextMenuStrip = contextMenu;
            base.LoadLayout(ftsmain);
            // 0 != -1 evaluates to true, so multi-row selection is turned on; setting it after
            // base.LoadLayout replaces any value the base call applied.
            grid.ViewGrid.OptionsSelection.MultiSelect = 0 != -1;
            // Also evaluates to true, which makes the Device_Sdk_Used check column editable
            // regardless of the base layout.
            grid.ViewGrid.Columns[Dm_Time_Device._Device_Sdk_Used].OptionsColumn.AllowEdit = 0 != -1;
        }
        public override void LoadData()
        {
            // Mode 0 builds the object over the DataSet and TableName already supplied to the
            // form. Any other mode builds it from GARRERIAMain alone. Both paths keep timeDevice
            // pointing at the same instance as DataObject.
            if (Mode == 0)
            {
                DataObject = new Dm_Time_Device(GARRERIAMain, DataSet, TableName);
                timeDevice = DataObject as Dm_Time_Device;
            }
            else
            {
                DataObject = new Dm_Time_Device(GARRERIAMain);
                timeDevice = DataObject as Dm_Time_Device;
            }
        }



        public override void BindGrid()
        {
            // Builds the grid over the data object's table; every Set...Column call below takes
            // its field metadata from DataObject.GetFieldInfo.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Code), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Name), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Hd), 100);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Pb), 100);
            // Lookup lists for the combo columns come from GARRERIAMain, so they depend on the
            // current session.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Time_Device._Connect_Type), Dm_Connect_Type_List.GetConnectType(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Time_Device._Sync_Data_Id), Device_Sync_Type.Get_TypeSYNC(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Dm_Time_Device._Isrealtime));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Server_Ip), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._User_Connect), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Server_Port), 100);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Pass_Connect), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Ip_Address), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Machine_Number), 150);
            
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Server_Name), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Database_Name), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Userconnect), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Passconnect), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Dm_Time_Device._Ison));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Localip), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Com), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Notes), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Ip), true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Id), Device_Sdk_Type.GetSDKDeviceType(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Code), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Used));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Ison));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Usestatus));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Servername), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Device_Sdk_Databasename), true, false);
            
            // Numeric resource columns, 120 wide; ColorRowCells reads several of them to decide
            // cell colors.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Total_Physical_Storage), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Total_Space_Available), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Vm_Total_Virtual_Memory), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Vm_Total_Available_Virtual_Memory), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Virtual_Memory_Usage_Rate), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Physical_Memory_Size), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Available_Physical_Memory_Size), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Total_Bytes_Sent), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Total_Bytes_Received), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Processor_Usage_Rate), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Used_Process_Space), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Idle_Process_Space), 120);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Time_Device._Drive_Utilization), 120);
            // Lookup against the Dm_Sync_Type table in the same DataSet, displaying _Name and
            // keyed by _Sync_Data_Id; the DataTableCollection indexer returns null when no table
            // has that name.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Sync_Type._Sync_Data_Id), DataObject.DataSet.Tables[Dm_Sync_Type.Table_Name], Dm_Sync_Type._Name,Dm_Sync_Type._Sync_Data_Id, ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Time_Device._Last_Updated_Data), true, false);

            // Data is bound only after every column editor has been set up.
            grid.BindData();
        }
        /// <summary>
        /// The signature matches the grid view's RowCellStyle event, so the handler is called once
        /// per cell being drawn and only changes that cell's appearance.
        /// </summary>
        private void ColorRowCells(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                object storageValue = grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Time_Device._Total_Physical_Storage);
                // A DBNull storage value is treated as 0, so a row with no storage total skips all
                // coloring.
                double real_Sync_Data = Convert.IsDBNull(storageValue) ? 0 : Convert.ToDouble(storageValue);
                if (real_Sync_Data > 0)
                {
                    if (Convert.ToDouble(grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Time_Device._Total_Space_Available))>0 && Convert.ToDouble(grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Time_Device._Used_Process_Space)) >0)
                    {
                        if (e.Column.FieldName == Dm_Time_Device._Used_Process_Space)
                        {
                            // Example: available 1000 and used 920 gives 920 >= 1000*90/100 = 900,
                            // so the cell is red; Convert.ToInt32 rounds the cell value before the
                            // comparison.
                            if(Convert.ToInt32(e.CellValue) >= (((Convert.ToDouble(grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Time_Device._Total_Space_Available))) * redPercent) / percentBase))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Red;
                                // Colored rows are deselected, so they leave a multi-row selection
                                // as they are drawn.
                                grid.ViewGrid.UnselectRow(e.RowHandle);
                            }    
                            else if (Convert.ToInt32(e.CellValue) >= ((Convert.ToDouble(grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Time_Device._Total_Space_Available)) * yellowPercent) / percentBase))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Yellow;
                                grid.ViewGrid.UnselectRow(e.RowHandle);
                            }   
                        }
                        // Drive utilization is measured against Total_Physical_Storage instead of
                        // space available.
                        if (e.Column.FieldName == Dm_Time_Device._Drive_Utilization)
                        {
                            // Example: storage 500 and utilization 460 gives 460 >= 450, so the
                            // cell is red; 410 gives 410 >= 400, so it is yellow.
                            if (Convert.ToInt32(e.CellValue) >= (((Convert.ToDouble(grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Time_Device._Total_Physical_Storage))) * redPercent) / percentBase))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Red;
                                grid.ViewGrid.UnselectRow(e.RowHandle);
                            }    
                            else if (Convert.ToInt32(e.CellValue) >= ((Convert.ToDouble(grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Time_Device._Total_Physical_Storage)) * yellowPercent) / percentBase))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Yellow;
                                grid.ViewGrid.UnselectRow(e.RowHandle);
                            }   
                        }
                    }    
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handed to the shared exception manager instead of escaping the
                // style event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
