/*
 * Loads asset contract records from the Ld_Asset_Contract table into a DataSet and adds the
 * related lookup tables next to them. Each constructor registers the column list through
 * LoadFields. Unless the object is built empty or on a caller's DataSet, it also runs LoadData at
 * once. LoadData builds a SELECT from the field list, the caller's Condittion, an organization
 * filter and an optional id list, fills the table, then calls LoadOtherDm, which adds each related
 * table only when the DataSet lacks it. LoadEmptyData gives the same columns with no rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.LAND.Asset
{
    #region Ld_Asset_Contract

    public class Ld_Asset_Contract : ObjectBase
    {
        string TranId = string.Empty;
        string Note = string.Empty;
        #region Khởi tạo - Constructor

        public Ld_Asset_Contract(GARRERIAMain ftsmain)
            : base(ftsmain, "Ld_Asset_Contract")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller, so several business objects can fill tables
        /// in one DataSet; it stores the transaction id and registers fields but runs no query,
        /// leaving loading to the caller.
        /// </summary>
        public Ld_Asset_Contract(GARRERIAMain ftsmain, DataSet ds, string tranid)
            : base(ftsmain, ds, "Ld_Asset_Contract", true)
        {
            TranId = tranid;
            LoadFields();
          
        }

        /// <summary>
        /// When isempty is true no query runs and the object only holds its field list; otherwise
        /// data is loaded before the fields are registered, the reverse of the first constructor's
        /// order.
        /// </summary>
        public Ld_Asset_Contract(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Ld_Asset_Contract")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Hàm nạp dữ liệu
        /// <summary>
        /// Hàm nạp dữ liệu vào đối tượng
        /// </summary>
        public override void LoadData()
        {
            // Used only when FieldList is empty; otherwise the field list and TableNameOrig
            // replace it.
            string lstrSql = "Select * From Ld_Asset_Contract";
            if (FieldList.Length > 0)
            {
                lstrSql = "SELECT " + FieldList + " from " + TableNameOrig;
            }

            // Every branch below appends a WHERE clause, which the later " and
            // ld_asset_contract_id in" step relies on to stay valid SQL.
            if (Condittion.Length > 0)
            {
                // With IsOrganizationFilter set, GetOrganizationFilter alone is used; otherwise
                // both the IdManager and OrgManager conditions for the user's organization and
                // user id are ANDed in.
                if (IsOrganizationFilter)
                {
                    lstrSql += " WHERE " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    lstrSql += " WHERE " + Condittion + " AND " + GARRERIAMain.IdManager[TableNameOrig, GARRERIAMain.UserInfo.OrganizationID]
                    + " AND " + GARRERIAMain.OrgManager[TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID];
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    lstrSql += " WHERE " + GetOrganizationFilter();
                }
                else
                {
                    lstrSql += " WHERE " + GARRERIAMain.IdManager[TableNameOrig, GARRERIAMain.UserInfo.OrganizationID] + " AND " + GARRERIAMain.OrgManager[TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID];
                }
            }

            // IdField is pasted into an IN list as it stands, so it must already be a
            // comma-separated list of values written as SQL literals.
            if (IdField.Length != 0)
            {
                lstrSql += " and ld_asset_contract_id in (" + IdField + ")";
            }
            // Clearing first drops rows from an earlier load, so repeated calls refresh the table
            // instead of adding to it.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(lstrSql), DataSet, TableName);
            // Runs after every load, but each lookup table is added only once because LoadOtherDm
            // checks for it first.
            LoadOtherDm();
        }

        /// <summary>
        /// Nap daanh sách các trường
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling LoadFields again replaces it instead of
            // extending it; each entry comes from FieldManager by table name, column name and
            // database type.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "ld_asset_contract_id", DbType.Guid, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "le_document_template_id", DbType.Guid]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "sotrx", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "description", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "title", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "contentr", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "header", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "footer", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "dataform", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "ngaytrx", DbType.Date]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "replaceada_period", DbType.Decimal]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "replaceada_amt", DbType.Decimal]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "le_period_id", DbType.Int32]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "daypaidvat", DbType.Date]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "comissioncode", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "autofixcommission", DbType.Boolean]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "le_vendor_aomount", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "varchar1", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "supplement", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "appliedamt", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "oldcontractdate", DbType.Date]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "lastdate", DbType.Date]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "le_period_end_id", DbType.Int32]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "le_slide_period_id", DbType.Int32]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "comissioncode", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "data_gridview", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "deposit_period_amt", DbType.Decimal]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "deposit_start_amt", DbType.Decimal]);
            // Only contentr is named as excluded, although it is also registered above.
            ExcludedFieldList = "contentr";
        }

        /// <summary>
        /// Nap dữ liệu cho các bảng Danh mục khác
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is requested from TableManager only if the DataSet has no table of
            // that name, so repeat calls from LoadData or LoadEmptyData skip tables already
            // present. The column names passed are ld_asset_contract_id for the period,
            // have-period and lease tables, and the table's own id column for the others.
            if (DataSet.Tables.IndexOf("ld_asset_contract_period") < 0)
            {
                DataTable periodTable = GARRERIAMain.TableManager[DataSet, "ld_asset_contract_period", "ld_asset_contract_id", "ld_asset_contract_id"];
            }
            if (DataSet.Tables.IndexOf("le_vendor") < 0)
            {
                DataTable vendorTable = GARRERIAMain.TableManager[DataSet, "le_vendor", "le_vendor_id", "le_vendor_id"];
            }
            if (DataSet.Tables.IndexOf("ld_asset_contract_have_period") < 0)
            {
                DataTable havePeriodTable = GARRERIAMain.TableManager[DataSet, "ld_asset_contract_have_period", "ld_asset_contract_id", "ld_asset_contract_id"];
            }
            if (DataSet.Tables.IndexOf("ld_lease") < 0)
            {
                DataTable leaseTable = GARRERIAMain.TableManager[DataSet, "ld_lease", "ld_asset_contract_id", "ld_asset_contract_id"];
            }
            if (DataSet.Tables.IndexOf("le_location") < 0)
            {
                DataTable locationTable = GARRERIAMain.TableManager[DataSet, "le_location", "le_location_id", "le_location_id"];
            }
            if (DataSet.Tables.IndexOf("fa_cost_elemnent") < 0)
            {
                DataTable costElementTable = GARRERIAMain.TableManager[DataSet, "fa_cost_elemnent", "fa_cost_element_id", "fa_cost_element_id"];
            }
            if (DataSet.Tables.IndexOf("le_algo") < 0)
            {
                DataTable algoTable = GARRERIAMain.TableManager[DataSet, "le_algo", "le_algo_id", "le_algo_id"];
            }
        }

        /// <summary>
        /// load data rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // The always-false 1=2 condition returns no rows but still returns the columns of
            // FieldList, giving an empty table ready for new rows; DataTable is then set to that
            // table and the lookup tables are added.
            string lstrSql = "Select " + FieldList + " From " + TableNameOrig + " where 1=2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(lstrSql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion
    }
    #endregion
}
