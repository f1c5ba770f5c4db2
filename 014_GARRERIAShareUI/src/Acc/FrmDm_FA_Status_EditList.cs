/*
 * Grid list of FA status records. The constructor turns the footer text off, configures the grid
 * and loads the layout. BindGrid builds the grid from the DataObject's table and adds its columns
 * in a fixed order: the ID as the key column, the name, the Active check box and USER_ID. The
 * form-type lookups by table name go through Common.GetTypeDic.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_FA_Status_EditList : FrmDataEditList
    {
        private System.ComponentModel.Container components;


        public FrmDm_FA_Status_EditList()
        {
            InitializeComponent();
        }


        public FrmDm_FA_Status_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // The footer flag is set before ConfigGrid and LoadLayout run.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        #region Others

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            // 
            // groupGrid
            // 
            this.groupGrid.DockPadding.Bottom = 8;
            this.groupGrid.DockPadding.Left = 5;
            this.groupGrid.DockPadding.Right = 8;
            this.groupGrid.DockPadding.Top = 5;
            this.groupGrid.Name = "groupGrid";
            this.groupGrid.Size = new System.Drawing.Size(456, 250);
            // 
            // grid
            // 
            this.grid.EmbeddedNavigator.Name = "";
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(443, 237);
            // 
            // FrmDm_FA_Status_EditList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(456, 350);
            this.Name = "FrmDm_FA_Status_EditList";
            this.Text = "FrmDm_FA_Status_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        }
        #endregion

        #region Override
        public override void BindGrid()
        {
            // The grid is created from the data set before any column is defined, and BindData
            // runs only after every column has been added, so columns appear in the order of these
            // calls.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_STATUS_ID"), true); //true:: cột id

            grid.SetTextColumn(DataObject.GetFieldInfo("FA_STATUS_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            grid.BindData();
        }
        public override void LoadData()
        {
            // The business object is built without the extra true argument that the detail form
            // passes.
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_FA_Status(GARRERIAMain);
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override void SetTextFooter()
        {
            var currentcolumnname = grid.CurrentColumnName.ToUpper();
            var currentcellvalue = grid.CurrentCellValue.ToString();

            // Whatever column or cell is current, the footer is set to the empty string.
            grid.SetTextFooter(string.Empty);

        }
        #endregion

    }
}
