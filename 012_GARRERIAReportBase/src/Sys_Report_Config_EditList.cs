/*
 * A report-configuration editor form: it shows the configuration rows for one report id in a grid,
 * opened as a child window of the main form. The constructor sets display options, configures the
 * grid and layout, stamps the report id onto the data object, then loads its data. BindGrid builds
 * the grid from the data object's dataset and table and declares a column for each configuration
 * field. LoadData creates a new Sys_Report_Config as the data object. The footer text is always
 * cleared.
 */
namespace GARRERIA.ReportBase
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using ObjectList = GARRERIA.Base.Classes.ObjectBase;
    using GARRERIA.Base.Systems;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class 
    FrmSys_Report_Config_EditList : 
    FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds only the controls; no data object, report id, grid setup or parent window is set
        /// here.
        /// </summary>
        public FrmSys_Report_Config_EditList()
        {
            InitializeComponent();
        }

        public
        FrmSys_Report_Config_EditList(GARRERIAMain ftsmain, string report_id)
            : base(ftsmain)
        {
            InitializeComponent();
            this.ShowTextFooter = false;
            this.ShowGroupPanel = true;

            this.ConfigGrid();
            this.LoadLayout();
            ((Sys_Report_Config)this.DataObject).report_id = report_id;
            this.DataObject.LoadData();
            this.MdiParent = ftsmain.MainForm;
        }

        public override void BindGrid()
        {
            // The grid must be created from the dataset and table before any column setup, and
            // BindData comes last, after all columns are declared.
            this.Grid.CreateGrid(((ObjectList)this.DataObject).DataSet, ((ObjectList)this.DataObject).DataTable, ((ObjectList)this.DataObject).TableName);
            this.Grid.SetNumberColumn(((ObjectList)this.DataObject).GetFieldInfo(Sys_Report_ConfigFields.GARRERIA_Report_Config_Id), false);
            this.Grid.SetTextColumn(((ObjectList)this.DataObject).GetFieldInfo(Sys_Report_ConfigFields.Field_Name), true, false);
            this.Grid.SetTextColumn(((ObjectList)this.DataObject).GetFieldInfo(Sys_Report_ConfigFields.Startup_Value_TT), true, false);
            this.Grid.SetTextColumn(((ObjectList)this.DataObject).GetFieldInfo(Sys_Report_ConfigFields.Startup_Value_TT_PB), true, false);
            this.Grid.SetTextColumn(((ObjectList)this.DataObject).GetFieldInfo(Sys_Report_ConfigFields.Startup_Value_VN), true, false);
            this.Grid.SetTextColumn(((ObjectList)this.DataObject).GetFieldInfo(Sys_Report_ConfigFields.Startup_Value_VN_PB), true, false);
            // Is_Allow_Null is the only field shown as a checkbox column.
            this.Grid.SetCheckColumn(((ObjectList)this.DataObject).GetFieldInfo(Sys_Report_ConfigFields.Is_Allow_Null));
            this.Grid.SetTextColumn(((ObjectList)this.DataObject).GetFieldInfo(Sys_Report_ConfigFields.Description), true, false);
            this.Grid.BindData();
        }
        
        public override void LoadData()
        {
            this.DataObject = new Sys_Report_Config(this.GARRERIAMain, false);
        }

        public override void SetTextFooter()
        {
            string columnNamel = Grid.CurrentColumnName.ToUpper();
            string currentCellValue = Grid.CurrentCellValue.ToString();
            // Whatever cell is current, the footer is set to an empty string.
            Grid.SetTextFooter(string.Empty);
        }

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

        #region
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2, 63);
            this.groupGrid.Size = new System.Drawing.Size(850, 537);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(514, 605);
            // 
            // FrmSys_Report_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 700);
            this.Name = "FrmSys_Report_Config_EditList";
            this.Text = "FrmSys_Report_Config_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
