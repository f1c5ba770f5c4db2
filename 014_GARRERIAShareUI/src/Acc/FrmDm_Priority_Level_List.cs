/*
 * Grid list form for DM_PRIORITY_LEVEL rows. It shows ID, name, comments, user and an active
 * checkbox, and opens FrmDm_Priority_Level_EditDetail to edit rows. The parameterless constructor
 * only runs designer setup. The other constructors also bind the grid, configure it, set up
 * actions and load the layout, in that order.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Priority_Level_List : FrmDataList
    {
        /// <summary>
        /// Holds the filter condition received by the six-argument constructor. It stays empty when
        /// that filter is the match-all "1=1".
        /// </summary>
        String mDm_Book_Cover = string.Empty;
        public FrmDm_Priority_Level_List()
        {
            InitializeComponent();
        }
        public FrmDm_Priority_Level_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PRIORITY_LEVEL")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// The tablename argument is not forwarded. The base form always receives
        /// "DM_PRIORITY_LEVEL", whatever the caller passes.
        /// </summary>
        public FrmDm_Priority_Level_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, bool allowempty)
            : base(ftsmain, ds, "DM_PRIORITY_LEVEL", condition, val, allowempty)
        {
            // Example: condition "1=1" leaves the field empty, while "ACTIVE=1" is stored exactly
            // as given. The test is an exact string match, so " 1=1" would be stored.
            if (condition == "1=1")
            {
                mDm_Book_Cover = string.Empty;
            }
            else
            {
                mDm_Book_Cover = condition;
            }
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        public override void LoadData()
        {
            // In DataSet mode the business object wraps the caller's dataset. Otherwise it is
            // built from GARRERIAMain alone.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Priority_Level(GARRERIAMain, DataSet);
            else
                DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Priority_Level(GARRERIAMain);
        }
        public override void BindGrid()
        {
            // Uses the form's TableName rather than the business object's, and the grid is built
            // on the DataObject that LoadData assigned.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRIORITY_LEVEL_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRIORITY_LEVEL_NAME"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"),false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The new detail form receives this list and its Condition, so edits run under the
            // same filter as the list.
            frmDataEditDetail = new FrmDm_Priority_Level_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(String tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
