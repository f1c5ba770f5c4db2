/*
 * Builds an asset view on the AS_ASSETVIEW table that lists each asset with its remaining value
 * and accounting data per location as of today. LoadEmptyData fills the main table from
 * as_assetinyear, loads the lookup tables through LoadOtherDm and loads a per-asset table named
 * tblHL keyed by Assets_No. LoadData then pulls the balance table from As_Assets.LoadAssetBlance,
 * copies location, account, cost center, product line and remaining value onto the matching tblHL
 * row, and imports that row into the main DataTable. LoadFields describes the columns for the
 * shared field handling, and UpdateData is empty, so nothing is written back. All tables share the
 * one DataSet of the base class, so tblHL and DataTable must exist before LoadData runs.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Derives from ObjectBase, whose DataSet, DataTable and TableName this class fills; both
    /// constructors fix the table name to AS_ASSETVIEW.
    /// </summary>
    public class As_Asset_PositionView : ObjectBase
    {
        /// <summary>
        /// Balance table returned by As_Assets.LoadAssetBlance, keyed by location and asset number;
        /// it also acts as a load-once guard, because LoadData does nothing while it is non-null.
        /// </summary>
        private DataTable tblAssetYear;
        public string mAssets_No = string.Empty;
        public DateTime mStartDate = DateTime.Today;
        public DateTime mEndDate = DateTime.Today;
        /// <summary>
        /// Organization passed to the balance query; it stays empty unless set through
        /// Pr_Organization_Id before LoadData runs.
        /// </summary>
        private string mPr_Organization_Id = string.Empty;
        private string mAsset_Status_Id = string.Empty;
        private string mAsset_Source_Id = string.Empty;
        private string mAsset_Class_Id = string.Empty;
        private string mAsset_Type_Id = string.Empty;
        private string mAsset_Group_Id = string.Empty;
        #region " Constructor - Destructor "
        /// <summary>
        /// Loads data only when isempty is false, and does so before LoadFields and before any
        /// property can be set, so the balance query then runs with an empty organization id.
        /// </summary>
        public As_Asset_PositionView(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "AS_ASSETVIEW")
        {
            if (!isempty)
                this.LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same sequence as the first constructor, but hands NoDanhMuc on to the base constructor.
        /// </summary>
        public As_Asset_PositionView(GARRERIAMain ftsmain, bool isempty,bool NoDanhMuc)
            : base(ftsmain, "AS_ASSETVIEW", NoDanhMuc)
        {
            if (!isempty)
                this.LoadData();
            LoadFields();
        }
        #endregion

        #region " Public properties "
        public string Assets_No
        {
            get { return mAssets_No; }
            set { mAssets_No = value; }
        }
        public DateTime StartDate
        {
            get { return mStartDate; }
            set { mStartDate = value; }
        }
        public DateTime EndDate
        {
            get { return mEndDate; }
            set { mEndDate = value; }
        }
        public string Pr_Organization_Id
        {
            get { return mPr_Organization_Id; }
            set { mPr_Organization_Id = value; }
        }
        public string Asset_Status_Id
        {
            get { return mAsset_Status_Id; }
            set { mAsset_Status_Id = value; }
        }
        public string Asset_Source_Id
        {
            get { return mAsset_Source_Id; }
            set { mAsset_Source_Id = value; }
        }
        public string Asset_Class_Id
        {
            get { return mAsset_Class_Id; }
            set { mAsset_Class_Id = value; }
        }
        public string Asset_Type_Id
        {
            get { return mAsset_Type_Id; }
            set { mAsset_Type_Id = value; }
        }
        public string Asset_Group_Id
        {
            get { return mAsset_Group_Id; }
            set { mAsset_Group_Id = value; }
        }
        #endregion

        #region " Public implement methods "
        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, one FieldInfo per view column,
        /// fetched from the field manager by table name, column name and database type; the extra
        /// true argument is passed only for the date columns. Adding a column to the view means
        /// adding a line here with a matching DbType.
        /// </summary>
        public override void LoadFields()
        {       
            FieldCollection = new List<FieldInfo>();            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_No", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Name", DbType.String));   
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Price", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Status_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Source_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Region", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Product_Line", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Gl_Cost_Center", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Gl_Account", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Status", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Source", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Parent_Account", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Quantity", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tracking_Unit", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nvhc_Name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Class_Name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Class_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Type_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Group_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Barcode", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Location", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Group_Name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization_Name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ic_Location_Id", DbType.Int64));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asset_Type_Name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Source_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Quantity", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Left_Value", DbType.Int32));         
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Year", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Release_Date", DbType.DateTime, true));
            ExcludedFieldList = "Is_Asset_Year, Discount_Rate";
        }


        /// <summary>
        /// Merges today's per-location balances into the main DataTable: for each balance row, the
        /// asset's tblHL row is found, overwritten with that location's values and then imported.
        /// Because the cache check comes first, a second call on the same instance adds nothing.
        /// </summary>
        public override void LoadData()
        {
            string strFilter = string.Empty;
            if (this.tblAssetYear == null)
            {
                // Only the organization filter and today's date carry values; the two empty
                // strings fill the remaining arguments.
                this.tblAssetYear = As_Assets.LoadAssetBlance(this.GARRERIAMain, string.Empty, string.Empty
                                                     , this.mPr_Organization_Id, DateTime.Today);
                if (this.tblAssetYear != null)
                {
                    // The composite key on Ic_Location_Id and Assets_No lets one asset appear once
                    // per location; setting it throws if the returned rows repeat a pair or hold a
                    // null in either column.
                    this.tblAssetYear.PrimaryKey = new DataColumn[] { tblAssetYear.Columns["Ic_Location_Id"], tblAssetYear.Columns["Assets_No"] };
                    DataRow drRow;
                    foreach (DataRow drr in this.tblAssetYear.Rows)
                    {
                        // Deleted rows are skipped because reading their current column values
                        // throws DeletedRowInaccessibleException.
                        if (drr.RowState != DataRowState.Deleted)
                        {
                            // tblHL is keyed on Assets_No alone, so an asset held at locations 5
                            // and 7 hits the same tblHL row twice: the first pass writes location
                            // 5 and imports a copy, the second overwrites it with location 7 and
                            // imports another copy, giving two rows in DataTable. Find needs the
                            // primary key set in LoadEmptyData.
                            drRow = this.DataSet.Tables["tblHL"].Rows.Find(drr["Assets_No"]);
                            // Assets present in the balance table but with no tblHL row are left
                            // out of the view.
                            if (drRow != null)
                            {
                                drRow["Ic_Location_Id"] = drr["Ic_Location_Id"].ToString();
                                drRow["Gl_Account"] = drr["Gl_Account"].ToString();
                                drRow["Gl_Cost_Center"] = drr["Gl_Cost_Center"].ToString();
                                drRow["Product_Line"] = drr["Product_Line"].ToString();
                                // Left_Value1Y from the balance row becomes Left_Value;
                                // Convert.ToDecimal throws on DBNull, so the balance query must
                                // fill it for every row.
                                drRow["Left_Value"] = Convert.ToDecimal(drr["Left_Value1Y"]);
                                drRow.EndEdit();
                                // ImportRow copies the row with its current values and row state
                                // into DataTable, whose columns come from as_assetinyear; tblHL
                                // columns with no same-named column there are not carried over.
                                this.DataTable.ImportRow(drRow);
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Sets up the tables LoadData relies on: the main table under TableName, the lookup
        /// tables, and finally tblHL with its key.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strComm = string.Empty;
            // Select * brings in every as_assetinyear row as well as the schema, so LoadData's
            // imported rows are added on top of these rows.
            strComm = "Select * From as_assetinyear;" ;
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strComm), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
            // The SQL text comes from the named script with the result of EndTableScript for
            // ic_location substituted for its {0} placeholder; today's date is bound to the
            // parameter named ic_location.
            strComm = string.Format(this.GARRERIAMain.SQLFromFileName("AS_ASSETINYEAR_ILC"), this.GARRERIAMain.EndTableScript("ic_location"));
            System.Data.Common.DbCommand dbm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strComm);
            this.GARRERIAMain.DbMain.AddInParameter(dbm, "ic_location", System.Data.DbType.DateTime, DateTime.Today);
            this.GARRERIAMain.DbMain.LoadDataSet(dbm, this.DataSet, "tblHL");
            DataTable tbl = this.DataSet.Tables["tblHL"];
            // LoadData's Rows.Find searches on this Assets_No key; setting it throws if the query
            // returned the same asset number twice or a null one.
            tbl.PrimaryKey = new DataColumn[] { DataSet.Tables["tblHL"].Columns["Assets_No"] };
        }
        
        /// <summary>
        /// Adds each lookup table to the DataSet only when the NoDanhmuc flag is off and a table of
        /// that name is not yet present, so repeated calls load nothing twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("x_integration_gl_account1") < 0)
                {
                    // This table is built in memory rather than read from the database: three
                    // fixed accounts, each with its name.
                    DataTable tbl = new DataTable();
                    tbl.TableName = "x_integration_gl_account1";
                    DataColumn dtColumn = tbl.Columns.Add("gl_account", Type.GetType("System.String"));
                    DataColumn dtColumn5 = tbl.Columns.Add("Gl_Account_Name", Type.GetType("System.String"));
                    DataRow drr = tbl.Rows.Add(new object[] {"1281xxxxx","Chi phí SXKD- Tài sản lưu động"});
                    DataRow drr1 = tbl.Rows.Add(new object[] { "1282xxxxx", "Chi phí SXKD- TSCĐ khấu hao nhanh,sửa chữa" });
                    DataRow drr2 = tbl.Rows.Add(new object[] { "6361xxxxx", "Tài sản cố định" });
                    // AcceptChanges marks the three rows Unchanged, so they do not count as
                    // pending inserts; the key on gl_account is set afterwards.
                    tbl.AcceptChanges();
                    tbl.PrimaryKey = new DataColumn[] { tbl.Columns["gl_account"] };
                    this.DataSet.Tables.Add(tbl);
                }
                if (this.DataSet.Tables.IndexOf("as_expens_allotment") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_expens_allotment", "gl_account", "parent_account");
                }
                if (this.DataSet.Tables.IndexOf("ic_location") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ic_location", "ic_location_id", "ic_location_id");
                }
                if (this.DataSet.Tables.IndexOf("as_organization_view") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_organization_view", "region", "region");
                }
                if (this.DataSet.Tables.IndexOf("as_organization_view2") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_organization_view2", "region", "region");
                }
                if (this.DataSet.Tables.IndexOf("x_integration_gl_account") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "x_integration_gl_account", "gl_account1", "gl_account1");
                }
                if (this.DataSet.Tables.IndexOf("as_assets_class") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_assets_class", "Asset_Class_Id", "Asset_Class_Id");
                }
                if (this.DataSet.Tables.IndexOf("as_assets_source") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_assets_source", "Asset_Source_Id", "Asset_Source_Id");
                }
                if (this.DataSet.Tables.IndexOf("as_assets_status") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_assets_status", "status", "status");
                }
                if (this.DataSet.Tables.IndexOf("as_organization") < 0)
                {
                    string strFilter;
                    // The filter depends on the login: in multi-organization mode, a user whose
                    // organization id is not ADMIN (compared after upper-casing) gets
                    // GetOrganizationFilter ANDed with a level and status condition; everyone else
                    // gets only a level and status condition, which names its status column
                    // differently.
                    if (this.GARRERIAMain.IsMultiOrganization && !this.GARRERIAMain.UserInfo.OrganizationID.ToUpper().Equals("ADMIN"))
                    {
                        string strOrganization = this.GetOrganizationFilter();
                        strFilter = string.Format("{0} AND {1}", strOrganization, "Cap_Don_Vi<=100 AND Trang_thai=1");
                        DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "as_organization", "organization_id", "organization_id", strFilter);
                    }
                    else
                    {
                        strFilter = "Cap_Don_Vi<=100 AND status=1";
                        DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "as_organization", "organization_id", "organization_id", strFilter);
                    }
                }
                if (this.DataSet.Tables.IndexOf("org_com_organization_tree") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "org_com_organization_tree", "organization_id", "organization_id");
                }
                if (this.DataSet.Tables.IndexOf("as_assets_group") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_assets_group", "Asset_Group_Id", "Asset_Group_Id");
                }
                if (this.DataSet.Tables.IndexOf("as_holding") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_holding", "assets_no", "assets_no");
                }
                if (this.DataSet.Tables.IndexOf("as_assets_type") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_assets_type", "Asset_Type_Id", "Asset_Type_Id");
                }
                if (this.DataSet.Tables.IndexOf("as_product_line") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_product_line", "product_line", "product_line");
                }
                if (this.DataSet.Tables.IndexOf("as_assets_condition") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_assets_condition", "Asset_Condition_Id", "Asset_Condition_Id");
                }
                if (this.DataSet.Tables.IndexOf("as_reclaim") < 0)
                {
                    // For the Other customer the last argument is a LIKE condition on Status_Name
                    // instead of a column name.
                    if (this.GARRERIAMain.Customer == Base.Objects.GARRERIAEnum.Customers.Other)
                    {
                        DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_reclaim", "asset_status_id", "Status_Name like N'%Thu h_i (XDHD)%'");
                    }
                    else
                    {
                        DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "as_reclaim", "asset_status_id", "asset_status_id");
                    }
                }
                if (this.DataSet.Tables.IndexOf("Xw_Organization") < 0)
                {
                    // DataTable.Copy gives an independent table with the same schema and rows, so
                    // changes made in this DataSet leave the shared organization table untouched.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TableDm_Organization.Copy());
                }
                if (this.DataSet.Tables.IndexOf("gl_cost_center") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "gl_cost_center", "gl_cost_center", "gl_cost_center");
                }
            }
        }

        /// <summary>
        /// Empty, so calling it writes nothing to the database for this view.
        /// </summary>
        public override void UpdateData()
        {
        }
        #endregion
        #region " Set role"

        /// <summary>
        /// Binds this view to the CRUD_AS_ASSETS function constant, which sets the permission the
        /// base class checks.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS;
        }
        #endregion

    }

}
