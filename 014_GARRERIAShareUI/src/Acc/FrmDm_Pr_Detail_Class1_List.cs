/*
 * Grid list form for the Dm_Pr_Detail_Class1 table, built on FrmDataList. The constructors run
 * designer setup, column binding, grid configuration, action setup and layout loading, in that
 * order. LoadData picks the business object that the grid reads from. GetfrmDataEditDetail opens a
 * FrmDm_Pr_Detail_Class1_EditDetail for a new or an existing row.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Pr_Detail_Class1_List : FrmDataList
    {
        public FrmDm_Pr_Detail_Class1_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Detail_Class1")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Passes every argument, tablename included, to the base form unchanged, then runs the
        /// same setup sequence as the single-argument constructor.
        /// </summary>
        public FrmDm_Pr_Detail_Class1_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // In SELECT mode the business object is built over the form's DataSet, so the grid and
            // the caller share rows. Otherwise the object is created from GARRERIAMain alone.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Class1(GARRERIAMain, DataSet);
            else
                DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Class1(GARRERIAMain);
        }
        public override void BindGrid()
        {
            // Uses the business object's own TableName, whereas the priority-level list passes the
            // form's TableName.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The ID column is the only text column given true here. The name and USER_ID columns,
            // and every text column in the priority-level list, pass false.
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_CLASS1_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_CLASS1_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The form passes itself as the owner and passes the list's Condition, so the detail
            // form works under the same filter.
            frmDataEditDetail = new FrmDm_Pr_Detail_Class1_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        /// <summary>
        /// Delegates to the shared type lookup, so the edit-list form type depends only on the
        /// table name passed in.
        /// </summary>
        public override Type GetFrmDicEditList(String tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
