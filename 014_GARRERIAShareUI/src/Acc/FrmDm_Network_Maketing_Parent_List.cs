/*
 * Lists network-marketing parent records in a grid of PARENT_ID and NETWORK_MAKETING_PARENT_NAME,
 * loaded through Dm_Network_Maketing_Parent. Both constructors that take GARRERIAMain build the
 * grid the same way. The second also takes a dataset, table, condition, value and allowempty flag,
 * turns off the toolbar's new, edit and delete buttons, makes the grid editable and shows the
 * bottom panel.
 */
using System;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Network_Maketing_Parent_List : FrmDataList
    {
        public FrmDm_Network_Maketing_Parent_List()
        {
            InitializeComponent();
        }
        public FrmDm_Network_Maketing_Parent_List(GARRERIAMain ftsmain)
            : base(ftsmain,"DM_NETWORK_MAKETING_PARENT")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so DataObject must already be set by this point;
            // configuration and the saved layout follow.
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }
        public FrmDm_Network_Maketing_Parent_List(GARRERIAMain ftsmain,DataSet ds,string tablename,string condition,string val,bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
            // In this mode rows can't be added, edited or deleted from the toolbar, yet the grid
            // cells themselves are editable.
            base.ToolBar.EditEnable = false;
            base.ToolBar.NewEnable = false;
            base.ToolBar.DeleteEnable = false;
            grid.ViewGrid.OptionsBehavior.Editable = true;
            palBottom.Enabled = true;
            palBottom.Visible = true;
        }
        public override void LoadData()
        {

            DataObject = new Dm_Network_Maketing_Parent (this.GARRERIAMain);

        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet,DataObject.DataTable,DataObject.TableName);
            // PARENT_ID is the only column given true as the second argument.
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENT_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_PARENT_NAME"), false);
            grid.BindData();
        }
        
        public override Type GetFrmDicEditList(string tablename)
        {

           return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);

        }
    }
}
