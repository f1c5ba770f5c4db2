/*
 * Shows the rows of a Sys_Resource_Jp business object in a grid with a "No" number column and text
 * columns for resource code and content, with the toolbar's New button hidden. LoadData supplies
 * the DataObject that BindGrid then reads, and the main-object constructor configures the grid and
 * loads its layout.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Business
{
    public class FrmSys_Resource_Jp_EditList : FrmDataEditList
    {

        private System.ComponentModel.IContainer components;



        /// <summary>
        /// Builds only the form shell: no main object, grid setup or layout load.
        /// </summary>
        public FrmSys_Resource_Jp_EditList()
        {
            InitializeComponent();
        }

        public FrmSys_Resource_Jp_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            
            ShowTextFooter = false;


            ConfigGrid();
            LoadLayout();

            
            ToolBar.NewVisible   =  BarItemVisibility.Never;
        }

        public override void LoadData()
        {
            DataObject = new Business.Sys_Resource_Jp(GARRERIAMain);   
        }

        /// <summary>
        /// Reads DataObject's data set, table and field info, so LoadData must have assigned it
        /// first.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable,DataObject.TableName, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("No"),true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Resource_Code"),false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Resource_Content"),false,false);

            grid.BindData();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here, and base disposal runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmSys_Resource_Jp_EditList";
            this.Name = "FrmSys_Resource_Jp_EditList";

        }
    }
}
