/*
 * Editable grid form for the party cell records of one type. The constructor stores the type id,
 * puts it into the form name, then runs ConfigGrid, LoadLayout and LoadData in that order.
 * LoadData creates the Dm_Party_Cell data object on its first call, and only a later call filters
 * that object by type and loads its rows. BindGrid sets up the columns over that object's table,
 * and two overrides choose dictionary form types by table name.
 */
using GARRERIA.HRMUI.Systems;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Party_Cell_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Member variables
        private GARRERIA.HRMBusiness.HR.Dm_Party_Cell doEdit;
        private String party_cell_type;
        #endregion

        public FrmDm_Party_Cell_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Party_Cell_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, String type_id)
            : base(ftsmain)
        {
            // Stored before LoadData runs, because LoadData's reload branch copies this value onto
            // the data object's Party_Cell_Type.
            this.party_cell_type = type_id;
            InitializeComponent();

            this.Name = this.Name.Replace("{{KY_HIEU_DM}}", type_id);
            ShowTextFooter = true;

            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        #region Methods control
        public override void LoadData()
        {
            // The first call only creates the data object, passing false to its constructor, and
            // returns without applying the type or loading rows. doEdit is assigned only in this
            // branch, so the else branch needs an earlier call to this method to have set it.
            if (DataObject == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.HR.Dm_Party_Cell(GARRERIAMain, false);
                doEdit = (GARRERIA.HRMBusiness.HR.Dm_Party_Cell)this.DataObject;
                return;
            }
            else
            {
                doEdit.Party_Cell_Type = party_cell_type;
                doEdit.LoadData();
            }
        }

        public override void BindGrid()
        {
            // The grid is built on the data object's own dataset, table and table name, and each
            // column setup below must come before BindData.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Party_Cell_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Party_Cell_Code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Party_Cell_Name"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Politics_Status_ID"), GARRERIA.HRMBusiness.HR.Hr_Politics_Status.GetPoliticsStatus(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo("Party_Cell_Official_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Place_Issued"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Decided_Number"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Active"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Order_Index"), 0);

            grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            // The list form type comes from the shared lookup, while the edit detail type below
            // comes from the HRM lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion
    }
}
