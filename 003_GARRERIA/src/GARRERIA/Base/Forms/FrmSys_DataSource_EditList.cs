/*
 * Shows data source records in an editable grid list. The constructor that takes a main object
 * reads the footer setting, then sets up the grid, saved layout, controls and actions in that
 * order. LoadData creates a Sys_Datasource as the data object, and BindGrid builds the grid and
 * its columns from that object's dataset and table.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;

namespace GARRERIA.Base.Forms
{
    public class FrmSys_DataSource_EditList : FrmDataEditList
    {
        /// <summary>
        /// Runs only the designer setup, with no grid, layout, control or action configuration.
        /// </summary>
        public FrmSys_DataSource_EditList()
        {
            InitializeComponent();           
        }
        public FrmSys_DataSource_EditList(GARRERIAMain ftsmain):base(ftsmain)
        {
            InitializeComponent();
            // Footer text is shown only when the "ShowTextFooter" setting converts to 1.
            ShowTextFooter = GARRERIAUtils.ToInt(ftscommon.AppConfig.ReadSetting("General", "ShowTextFooter")) == 1;
            ConfigGrid();
            LoadLayout();
            SetControls();          
            ConfigAction();
         
        }
     

        public override void BindGrid()
        {     
            // The grid is created from the data object before any column is configured, and
            // BindData runs only after every column is set.
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The header and footer-summary flags are each true only when their setting converts
            // to 1, and they are read again for every text column.
            grid.SetTextColumn(DataObject.GetFieldInfo("DataSourceCode"), GARRERIAUtils.ToInt(ftscommon.AppConfig.ReadSetting("General", "ShowTextHeaderDefault")) == 1, GARRERIAUtils.ToInt(ftscommon.AppConfig.ReadSetting("General", "SummaryTextFooterDefault")) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("DataSourceName"), GARRERIAUtils.ToInt(ftscommon.AppConfig.ReadSetting("General", "ShowTextHeaderDefault")) == 1, GARRERIAUtils.ToInt(ftscommon.AppConfig.ReadSetting("General", "SummaryTextFooterDefault")) == 1);
            // The decimal count for the ID column comes from the "NumberDecimalDefault" setting.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DataSourceID"), GARRERIAUtils.ToInt(ftscommon.AppConfig.ReadSetting("General", "NumberDecimalDefault")));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsActive"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ConnectionString"), GARRERIAUtils.ToInt(ftscommon.AppConfig.ReadSetting("General", "ShowTextHeaderDefault")) == 1, GARRERIAUtils.ToInt(ftscommon.AppConfig.ReadSetting("General", "SummaryTextFooterDefault")) == 1);  

            Grid.BindData();           
        }
        public override void LoadData()
        { 
            // This only replaces the data object; the grid is filled in BindGrid.
            DataObject = new Sys_Datasource(GARRERIAMain);
        }

        #region "Windows Form 設計工具產生的程式碼 "          

        // Component overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, when disposing is
            // true.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 411);
            this.Text = "DataSource(資料來源)";
            this.Name = "DataSource(資料來源)";
        }
        #endregion
    }
  
}
