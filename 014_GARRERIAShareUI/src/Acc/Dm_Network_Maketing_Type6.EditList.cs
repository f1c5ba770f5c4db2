/*
 * Grid form for editing rows of the sixth network-marketing type table in place, built on
 * FrmDataEditList. The full constructor hides the footer text, configures the grid and loads the
 * layout. BindGrid lays out the ID, name, user and ACTIVE columns over DataObject's table, which
 * LoadData creates.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Network_Maketing_Type6_EditList : FrmDataEditList
    {

        #region Contructor

        public FrmDm_Network_Maketing_Type6_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Network_Maketing_Type6_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            // Footer text is turned off here, and SetTextFooter below only ever writes an empty
            // string.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        #endregion

        #region Override Functions

        /// <summary>
        /// Columns are declared after CreateGrid and before BindData, so they exist when the data
        /// is bound. ACTIVE shows as a check box.
        /// </summary>
        public override void BindGrid()
        {
            
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE6_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE6_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Network_Maketing_Type6(GARRERIAMain);
        }

        public override void SetTextFooter()
        {
            string s = grid.CurrentColumnName;
            s = s.ToUpper();
            string val = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }

        /// <summary>
        /// Both lookups pass the table name to Common.GetTypeDic and return the form type it maps
        /// to.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
           return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
          return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }               

        #endregion

    }
}
