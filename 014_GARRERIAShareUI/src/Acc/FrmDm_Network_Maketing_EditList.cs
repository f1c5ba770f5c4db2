/*
 * Shows network-marketing records in an editable grid. LoadData creates the Dm_Network_Maketing
 * data object and BindGrid builds the grid columns from its field info. The type lookups pass
 * table names to GetTypeDic so the base form can open related list and detail forms. Every field
 * is shown as plain text except ACTIVE, which gets a check column, and the footer text is always
 * blanked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Tools;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// Editlist
    /// </summary>
    public partial class FrmDm_Network_Maketing_EditList : FrmDataEditList
    {
        /// <summary>
        /// Parameterless constructor only builds the designer layout; it sets up no data object or
        /// grid.
        /// </summary>
        public FrmDm_Network_Maketing_EditList()
        {
            InitializeComponent();
        }
        public FrmDm_Network_Maketing_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // The designer controls must exist before ConfigGrid and LoadLayout touch the grid,
            // and the saved layout is loaded only after the grid is configured.
            InitializeComponent();
            base.ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
        }
        public override void BindGrid()
        {
            // The grid is created against the data object's dataset and table, and BindData at the
            // end attaches the data after all columns are defined.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Only the ID column passes true as the second argument; every other text column
            // passes false.
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_ID"),true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_NAME"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENT_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PROVINCE_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DISTRICT_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMUNE_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HAMLET_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("STREET_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE1"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE2"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE2"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTACT_NO"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXPIRE_DATE"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("VALID_DATE"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENT"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE1_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE2_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE3_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE4_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE5_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE6_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"),false);
            // ACTIVE is the one column shown as a check box instead of text.
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
        }
        public override void LoadData()
        {
            // Unlike the list form, the data object here is built with a second argument of true.
            DataObject = new Dm_Network_Maketing(this.GARRERIAMain, true);
        }
        
        public override void SetTextFooter()
        {
            // The footer text is replaced with an empty string rather than a computed value.
            grid.SetTextFooter(string.Empty);
        }

        public override Type GetFrmDicList(string tablename)
        {

           // The mapping from table name to form type lives in GetTypeDic; this form adds nothing
           // of its own.
           return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
