/*
 * Lists network-marketing records and filters them through a five-level address chain of province,
 * district, commune, hamlet and street. Choosing a province reloads the districts, choosing a
 * district reloads the communes and streets, and choosing a commune reloads the hamlets. Each of
 * these steps also clears the selections below it. The search button reads whatever values are
 * set, builds a SQL query that joins each record to its parent's name, and points the grid at the
 * newly loaded table. BindGrid turns location IDs into name-only lookup columns when the table has
 * those columns, and adding or editing a row opens FrmDm_Network_Maketing_EditDetail.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Controls;
namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Network_Maketing_List : FrmDataList
    {
        /// <summary>
        /// Parameterless constructor builds the designer layout only.
        /// </summary>
        public FrmDm_Network_Maketing_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the table name DM_NETWORK_MAKETING to the base list form.
        /// </summary>
        public FrmDm_Network_Maketing_List(GARRERIAMain ftsmain)
            : base(ftsmain,"DM_NETWORK_MAKETING")
        {
            InitializeComponent();
            // BindGrid dereferences DataObject, so DataObject must already be set when this runs.
            // Grid setup, toolbar actions and the saved layout come next, and SetControls runs
            // last to fill the province combo from DataObject.DataSet.
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
            SetControls();
        }

        public override void LoadData()
        {

            DataObject = new Dm_Network_Maketing (this.GARRERIAMain);

        }
        public override void BindGrid()
        {
            // Column setup mirrors the edit list, but it adds the parent name produced by the
            // search query's join and turns the location IDs into lookup columns.
            grid.CreateGrid(DataObject.DataSet,DataObject.DataTable,DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_PARENT_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENT_ID"), false);
            // Each location lookup is attached only when the loaded table has that column;
            // otherwise IndexOf returns -1 and no lookup is set.
            if (DataObject.DataTable.Columns.IndexOf("PROVINCE_ID") >= 0)
            {
                // Looks up PROVINCE_ID in the DM_PROVINCES list, with PROVINCE_NAME and
                // PROVINCE_ID as the name and value fields and NameOnly display.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("PROVINCE_ID"),DataObject.GetDm("DM_PROVINCES"), "PROVINCE_NAME", "PROVINCE_ID", 
                GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            }
            if (DataObject.DataTable.Columns.IndexOf("DISTRICT_ID") >= 0)
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("DISTRICT_ID"), DataObject.GetDm("DM_DISTRICTS"), "DISTRICT_NAME", "DISTRICT_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            }
            if (DataObject.DataTable.Columns.IndexOf("COMMUNE_ID") >= 0)
            {
                // The commune list's key field is COMMUNES_ID, while the grid column is
                // COMMUNE_ID, so row values are matched against COMMUNES_ID.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("COMMUNE_ID"), DataObject.GetDm("DM_COMMUNES"), "COMMUNES_NAME", "COMMUNES_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            }
            if (DataObject.DataTable.Columns.IndexOf("HAMLET_ID") >= 0)
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("HAMLET_ID"), DataObject.GetDm("DM_HAMLETS"), "HAMLET_NAME", "HAMLET_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            }
            if (DataObject.DataTable.Columns.IndexOf("STREET_ID") >= 0)
            {
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("STREET_ID"), DataObject.GetDm("DM_STREETS"), "STREET_NAME", "STREET_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            }
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE1"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE2"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE2"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTACT_NO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EXPIRE_DATE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("VALID_DATE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENT"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE1_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE2_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE3_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE4_ID"),false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE5_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE6_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object  id)
        {
            // Builds the detail form for a new row or for the existing row identified by id,
            // passing this list and the base Condition; the result goes into the inherited
            // frmDataEditDetail field.
            frmDataEditDetail = new FrmDm_Network_Maketing_EditDetail (GARRERIAMain, this, isnew, true, id, base.Condition);
        }
        /// <summary>
        /// On a province change, districts reload for the chosen province. Communes, streets and
        /// hamlets load with the always-false condition 1=0, so they offer no choices until a
        /// district is picked.
        /// </summary>
        private void cboTinh_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // Doubling each single quote keeps a quote inside the value from ending the string
                // literal; for example, the value O'A becomes PROVINCE_ID='O''A'.
                cboHuyen.Set(GARRERIAMain, "DM_DISTRICTS", "PROVINCE_ID='" + this.cboTinh.ComboBox.EditValue.ToString().Replace("'", "''") + "'", DataObject.DataSet, "DISTRICT_ID", "DISTRICT_NAME", ComboComType.NameOnly,
                    true);
                cboXa.Set(GARRERIAMain, "DM_COMMUNES", "1=0", DataObject.DataSet, "COMMUNES_ID", "COMMUNES_NAME", ComboComType.NameOnly,
                    true);
                cboDuong.Set(GARRERIAMain, "DM_STREETS", "1=0", DataObject.DataSet, "STREET_ID", "STREET_NAME", ComboComType.NameOnly,
                    true);
                cboThon.Set(GARRERIAMain, "DM_HAMLETS", "1=0", DataObject.DataSet, "HAMLET_ID", "HAMLET_NAME", ComboComType.NameOnly,
                    true);
                // Lower selections are cleared after the lists reload, so a search never pairs the
                // new province with an old district, commune, street or hamlet.
                cboHuyen.ComboBox.EditValue = string.Empty;
                cboXa.ComboBox.EditValue = string.Empty;
                cboDuong.ComboBox.EditValue = string.Empty;
                cboThon.ComboBox.EditValue = string.Empty;
            }
            catch (Exception ex)
            {

                // Any exception while reloading, including one from reading EditValue, goes to the
                // exception manager instead of escaping the event handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// On a district change, communes and streets both filter on DISTRICT_ID, and hamlets are
        /// emptied until a commune is chosen.
        /// </summary>
        private void cboHuyen_ComboChange(object sender, EventArgs e)
        {
            try
            {
                cboXa.Set(GARRERIAMain, "DM_COMMUNES", "DISTRICT_ID='" + this.cboHuyen.ComboBox.EditValue.ToString().Replace("'", "''") + "'", DataObject.DataSet, "COMMUNES_ID", "COMMUNES_NAME", ComboComType.NameOnly,
    true);
                cboDuong.Set(GARRERIAMain, "DM_STREETS", "DISTRICT_ID='" + this.cboHuyen.ComboBox.EditValue.ToString().Replace("'", "''") + "'", DataObject.DataSet, "STREET_ID", "STREET_NAME", ComboComType.NameOnly,
    true);
                cboThon.Set(GARRERIAMain, "DM_HAMLETS", "1=0", DataObject.DataSet, "HAMLET_ID", "HAMLET_NAME", ComboComType.NameOnly,
    true);
                cboXa.ComboBox.EditValue = string.Empty ;
                cboDuong.ComboBox.EditValue = string.Empty ;
                cboThon.ComboBox.EditValue = string.Empty ;
            }
            catch (Exception ex)
            {

                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// A commune change refreshes only the hamlets; the street list keeps its district filter
        /// and its current selection.
        /// </summary>
        private void cboXa_ComboChange(object sender, EventArgs e)
        {
            try
            {
                cboThon.Set(GARRERIAMain, "DM_HAMLETS", "COMMUNE_ID='" + this.cboXa.ComboBox.EditValue.ToString().Replace("'", "''") + "'", DataObject.DataSet, "HAMLET_ID", "HAMLET_NAME", ComboComType.NameOnly,
    true);
                cboThon.ComboBox.EditValue = string.Empty;
            }
            catch (Exception ex)
            {

                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
           return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// Fills the province combo with DM_PROVINCES rows using the overload that takes no
        /// condition. The lower combos stay unfilled until a province change fires
        /// cboTinh_ComboChange.
        /// </summary>
        public void SetControls()
        {
            cboTinh.Set(GARRERIAMain, "DM_PROVINCES", DataObject.DataSet, "PROVINCE_ID", "PROVINCE_NAME", ComboComType.NameOnly, true);
        }

        /// <summary>
        /// The search selects every DM_NETWORK_MAKETING row plus its parent's name through a
        /// self-join on PARENT_ID. The LEFT JOIN keeps rows that have no matching parent, and their
        /// parent name comes back NULL.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The data object's table is emptied, but the search results go into a separate
                // DataSet that becomes the grid's data source below.
                DataObject.DataTable.Clear();
                string sql = @"SELECT  n.* ,
                                                a.NETWORK_MAKETING_NAME AS NETWORK_MAKETING_PARENT_NAME
                                        FROM    DM_NETWORK_MAKETING n
                                                LEFT JOIN(SELECT NETWORK_MAKETING_ID,
                                                                    NETWORK_MAKETING_NAME
                                                            FROM    dbo.DM_NETWORK_MAKETING
                                                            ) a ON n.PARENT_ID = a.NETWORK_MAKETING_ID where 1 =1 ";
                // Because of "where 1 =1", each filter can be appended with " and" whether or not
                // an earlier one was added, and an empty combo adds nothing. With only a province
                // and a commune chosen, the query ends in "and PROVINCE_ID = 'x' and COMMUNE_ID =
                // 'y'". The filter columns are unqualified and resolve to n, because the joined
                // subquery exposes only NETWORK_MAKETING_ID and NETWORK_MAKETING_NAME.
                if (!string.IsNullOrEmpty(cboTinh.ComboBox.EditValue.ToString ()))
                {
                    sql += " and PROVINCE_ID = '" + cboTinh.ComboBox.EditValue.ToString().Replace("'", "''") + "'";
                }
                if(!string.IsNullOrEmpty(cboHuyen.ComboBox.EditValue.ToString ()))
                {
                    sql += " and DISTRICT_ID = '" + cboHuyen.ComboBox.EditValue.ToString().Replace("'", "''") + "'";
                }
                if (!string.IsNullOrEmpty(cboXa.ComboBox.EditValue.ToString()))
                {
                    sql += " and COMMUNE_ID = '" + cboXa.ComboBox.EditValue.ToString().Replace("'", "''") + "'";
                }
                if (!string.IsNullOrEmpty(cboThon.ComboBox.EditValue.ToString()))
                {
                    sql += " and HAMLET_ID = '" + cboThon.ComboBox.EditValue.ToString().Replace("'", "''") + "'";
                }
                if (!string.IsNullOrEmpty(cboDuong.ComboBox.EditValue.ToString()))
                {
                    sql += " and STREET_ID = '" + cboDuong.ComboBox.EditValue.ToString().Replace("'", "''") + "'";
                }
                DataSet ds = new DataSet();
                // Results load into a table named DM_NETWORK_MAKETING inside the new DataSet, and
                // the grid then shows that table in place of the data object's table.
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "DM_NETWORK_MAKETING");
                grid.DataSource = ds.Tables["DM_NETWORK_MAKETING"];
                grid.Refresh();
            }
            catch (Exception ex)
            {

                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
