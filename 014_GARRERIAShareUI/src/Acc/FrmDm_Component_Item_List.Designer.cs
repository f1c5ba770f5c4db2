namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Component_Item_List
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FrmDm_Component_Item_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Acc_Dm_Cmp_Grp_Item_List")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }
        public FrmDm_Component_Item_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(640, 480);
            this.Text = "Acc_Dm_Cmp_Grp_Item_List";
            this.Name = "Acc_Dm_Cmp_Grp_Item_List";
        }
        #endregion

        public override void LoadData()
        {
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Component_Item(this.GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Component_Item(this.GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(
                    DataObject.GetFieldInfo("Cmp_Grp_Item_Code"),
                    true, false);

            grid.SetTextColumn(
                    DataObject.GetFieldInfo("Item_Spec"),
                    true, false);

            grid.SetTextColumn(
                    DataObject.GetFieldInfo("Item_Status"),
                    true, false);
            grid.BindData();
        }
    }
}
