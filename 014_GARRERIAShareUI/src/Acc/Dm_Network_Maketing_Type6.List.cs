/*
 * Browse form for the sixth network-marketing type table. It opens either on
 * DM_NETWORK_MAKETING_TYPE6 or over a caller's DataSet with a condition, a value and an
 * allow-empty flag. Both full constructors bind the grid, then configure the grid, its actions and
 * the layout. GetfrmDataEditDetail builds the matching edit-detail form with save-and-close on,
 * this form as parent, and the list's Condition.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Network_Maketing_Type6_List : FrmDataList
    {
        #region Contructor

        public FrmDm_Network_Maketing_Type6_List()
        {
            InitializeComponent();
        }

        public FrmDm_Network_Maketing_Type6_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_NETWORK_MAKETING_TYPE6")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so it must already exist when the constructor body runs.
            // In this class only LoadData assigns it.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public FrmDm_Network_Maketing_Type6_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        #region Override Functions

        /// <summary>
        /// In SELECT mode the business object is built on the form's DataSet; otherwise it is built
        /// from GARRERIAMain alone.
        /// </summary>
        public override void LoadData()
        {

            if (Mode == ListMode.SELECT)
                DataObject =
                  new GARRERIA.ShareBusiness.Acc.Dm_Network_Maketing_Type6(GARRERIAMain, DataSet);
            else
                DataObject =
                  new GARRERIA.ShareBusiness.Acc.Dm_Network_Maketing_Type6(GARRERIAMain);

        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE6_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE6_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();

        }


        /// <summary>
        /// The form is only created and stored in frmDataEditDetail here. isnew and id pass
        /// through, and the edit form uses them to choose between NewRecord and LoadDataByID.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
           frmDataEditDetail = new FrmDm_Network_Maketing_Type6_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        /// <summary>
        /// The edit-list form type is looked up by table name through Common.GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
           return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        #endregion
                

    }
}
