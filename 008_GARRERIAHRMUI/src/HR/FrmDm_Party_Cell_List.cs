/*
 * List form for the party cell records of one type, from which the detail editor and the grid
 * editor are opened. The constructor runs BindGrid, ConfigGrid and LoadLayout before it stores the
 * type and calls LoadData. In SELECT mode LoadData wraps the form's own DataSet and TableName.
 * Otherwise it creates the Dm_Party_Cell object on the first call, and on later calls it sets the
 * type and reloads. The type is passed to both editing forms, and LayoutGrid places code and name
 * as the first visible columns.
 */
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.Systems;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Party_Cell_List : Base.Forms.FrmDataList
    {
        #region Member variables
        private GARRERIA.HRMBusiness.HR.Dm_Party_Cell doEdit;
        private String party_cell_type;
        #endregion

        public FrmDm_Party_Cell_List()
        {
            InitializeComponent();
        }

        public FrmDm_Party_Cell_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, String party_cell_type)
            : base(ftsmain, "HR")
        {
            InitializeComponent();

            this.Name = this.Name.Replace("{{KY_HIEU_DM}}", party_cell_type);
            BindGrid();
            ConfigGrid();
            LoadLayout();
            // Set after the grid setup but before LoadData, because LoadData's non-select reload
            // branch reads it. BindGrid above does not use it.
            this.party_cell_type = party_cell_type;
            LoadData();

        }

        #region Methods control
        public override void LoadData()
        {
            // SELECT mode replaces DataObject on every call with an object over this form's
            // DataSet and TableName. It leaves doEdit and the type untouched.
            if (base.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                base.DataObject = new GARRERIA.HRMBusiness.HR.Dm_Party_Cell(base.GARRERIAMain, this.DataSet, this.TableName);
            }
            else
            {
                if (this.DataObject == null)
                {
                    this.DataObject = new GARRERIA.HRMBusiness.HR.Dm_Party_Cell(GARRERIAMain, false);
                    doEdit = (GARRERIA.HRMBusiness.HR.Dm_Party_Cell)this.DataObject;
                }
                else
                {
                    doEdit.Party_Cell_Type = party_cell_type;
                    doEdit.LoadData();
                }
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Party_Cell_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Party_Cell_Code"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Party_Cell_Name"));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Politics_Status_ID"), GARRERIA.HRMBusiness.HR.Hr_Politics_Status.GetPoliticsStatus(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo("Party_Cell_Official_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Place_Issued"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Decided_Number"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Active"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Order_Index"), 0);

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Builds the detail form into frmDataEditDetail without showing it here. The form
            // receives the current Condition and this list's type.
            frmDataEditDetail = new FrmDm_Party_Cell_EditDetail(base.GARRERIAMain, this, isnew, false, id, Condition, this.party_cell_type);
        }

        public override void ShowFormEditList()
        {
            // Opens a separate edit list for the same type. Show is non-modal and returns at once.
            FrmDm_Party_Cell_EditList frm = new FrmDm_Party_Cell_EditList(base.GARRERIAMain, this.party_cell_type);
            frm.Show();
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        #endregion
        protected override void LayoutGrid()
        {
            // The base layout runs first so these indexes override it: code becomes visible column
            // 0 and name column 1.
            base.LayoutGrid();
            this.grid.ViewGrid.Columns["Party_Cell_Code"].VisibleIndex = 0;
            this.grid.ViewGrid.Columns["Party_Cell_Name"].VisibleIndex = 1;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }
    }

}
