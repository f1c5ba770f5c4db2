using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Col = GARRERIA.Base.Security.Sec_User_Group_Permission_Table_Column;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// Edit grid of the user-group form permissions (Sec_User_Group_Permission): which group may
    /// use which form and function, with the permission type and the deny flag.
    /// </summary>
    public class FrmSec_User_Group_Permission_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmSec_User_Group_Permission_EditList()
        {
            InitializeComponent();
        }

        /// <summary>isChecked is the permission form's option box; the list shows every group's rows either way.</summary>
        public FrmSec_User_Group_Permission_EditList(GARRERIAMain ftsmain, bool isChecked) : base(ftsmain)
        {
            InitializeComponent();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Sec_User_Group_Permission(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Col.User_Group_ID), true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Col.Form_Id), true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Col.Function_Id), true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Col.Permission_New_Type), Sec_Permission_New_Type.GetSecPermissionNewTypeList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Col.Flag_Deny), true);
            grid.BindData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Name = "FrmSec_User_Group_Permission_EditList";
            this.Text = "FrmSec_User_Group_Permission_EditList";
        }
    }
}
