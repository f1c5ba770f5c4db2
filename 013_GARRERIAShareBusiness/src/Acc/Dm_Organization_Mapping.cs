/*
 * Wraps the DM_ORGANIZATION_MAPPING table as an ObjectBase that links one organization ID to
 * another and carries PR detail and warehouse IDs for it. The constructors either load rows from
 * the database, skip them, or take them from a supplied DataSet, and each then builds the field
 * list. Static helpers read single columns for an organization in one of two ways. The SQL helpers
 * run a scalar query limited to rows whose ORGANIZATION_ID2 equals RightType.APPROVE. The other
 * helpers do a primary-key lookup for the logged-in user's organization in the table from
 * TableManager. All of them return an empty string when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Organization_Mapping : ObjectBase
    {
        public Dm_Organization_Mapping(GARRERIAMain ftsmain)
            : base(ftsmain, ObjectName.DM_ORGANIZATION_MAPPING)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rows are loaded only when isempty is false; with true only the field list is built.
        /// </summary>
        public Dm_Organization_Mapping(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ObjectName.DM_ORGANIZATION_MAPPING)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the rows already in the supplied DataSet, so only the field list is built here.
        /// </summary>
        public Dm_Organization_Mapping(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, ObjectName.DM_ORGANIZATION_MAPPING)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling this again does not duplicate
            // entries; the six fields are registered in this order, each with the same extra flag
            // set to true.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ORGANIZATION_ID1, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ORGANIZATION_NAME1, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ORGANIZATION_ID2, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ORGANIZATION_NAME2, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PR_DETAIL_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.WAREHOUSE_ID, DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            // Each related table is loaded only when the DataSet has no table of that name, so
            // repeated calls leave existing tables untouched; all five go through
            // LoadOrganizationTable with their own table name.
            if (DataSet.Tables.IndexOf(ObjectName.DM_ORGANIZATION) < 0)
            {
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, ObjectName.DM_ORGANIZATION);
            }
            if (DataSet.Tables.IndexOf(ObjectName.DM_PAYROLL) < 0)
            {
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, ObjectName.DM_PAYROLL);
            }
            if (DataSet.Tables.IndexOf(ObjectName.DM_PRODUCT_CATEGORIES) < 0)
            {
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, ObjectName.DM_PRODUCT_CATEGORIES);
            }
            if (DataSet.Tables.IndexOf(ObjectName.DM_PR_DETAIL) < 0)
            {
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, ObjectName.DM_PR_DETAIL);
            }
            if (DataSet.Tables.IndexOf(ObjectName.DM_WAREHOUSE) < 0)
            {
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, ObjectName.DM_WAREHOUSE);
            }
        }

        public static String GetPrDetailID(GARRERIAMain ftsmain, string organizationid)
        {
            // ORGANIZATION_ID2 is fixed to the RightType.APPROVE value formatted into the SQL
            // text, while the caller's organization ID goes in as a parameter; TOP 1 means a
            // single row is read.
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(String.Format(@"
        SELECT    TOP 1 PR_DETAIL_ID
        FROM     DM_ORGANIZATION_MAPPING
        WHERE   ORGANIZATION_ID1 = @organizationid
        AND ORGANIZATION_ID2 = '{0}'
        ", RightType.APPROVE));
            ftsmain.DbMain.AddInParameter(command, "@organizationid", DbType.String, organizationid);
            object prdetailid = ftsmain.DbMain.ExecuteScalar(command);
            // ExecuteScalar gives null when no row matches and DBNull.Value when the column is
            // NULL; both become String.Empty, so an organization with no mapping row yields an
            // empty string.
            if (prdetailid != null && prdetailid != DBNull.Value)
            {
                return prdetailid.ToString();
            }
            else return String.Empty;
        }

        /// <summary>
        /// Same lookup, using the organization of the logged-in user.
        /// </summary>
        public static String GetPrDetailID(GARRERIAMain ftsmain)
        {
            return GetPrDetailID(ftsmain, ftsmain.UserInfo.OrganizationID);
        }

        /// <summary>
        /// Same query shape as GetPrDetailID but reads WAREHOUSE_ID, with the same empty-string
        /// fallback.
        /// </summary>
        public static String GetWarehouseID(GARRERIAMain ftsmain, string organizationid)
        {
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(String.Format(@"
        SELECT    TOP 1 WAREHOUSE_ID
        FROM     DM_ORGANIZATION_MAPPING
        WHERE   ORGANIZATION_ID1 = @organizationid
        AND ORGANIZATION_ID2 = '{0}'
        ", RightType.APPROVE));
            ftsmain.DbMain.AddInParameter(command, "@organizationid", DbType.String, organizationid);
            object warehouseid = ftsmain.DbMain.ExecuteScalar(command);
            if (warehouseid != null && warehouseid != DBNull.Value)
            {
                return warehouseid.ToString();
            }
            else return String.Empty;
        }

        /// <summary>
        /// Reads PROMOTION_WAREHOUSE_ID with the same APPROVE filter and empty-string fallback.
        /// </summary>
        public static String GetPromotionWarehouseID(GARRERIAMain ftsmain, string organizationid)
        {
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(String.Format(@"
        SELECT    TOP 1 PROMOTION_WAREHOUSE_ID
        FROM     DM_ORGANIZATION_MAPPING
        WHERE   ORGANIZATION_ID1 = @organizationid
        AND ORGANIZATION_ID2 = '{0}'
        ", RightType.APPROVE));
            ftsmain.DbMain.AddInParameter(command, "@organizationid", DbType.String, organizationid);
            object promotionwarehouseid = ftsmain.DbMain.ExecuteScalar(command);
            if (promotionwarehouseid != null && promotionwarehouseid != DBNull.Value)
            {
                return promotionwarehouseid.ToString();
            }
            else return String.Empty;
        }

        /// <summary>
        /// Repeats the two-argument query with UserInfo.OrganizationID, so it returns the same
        /// value as GetWarehouseID(ftsmain, ftsmain.UserInfo.OrganizationID).
        /// </summary>
        public static String GetWarehouseID(GARRERIAMain ftsmain)
        {
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(String.Format(@"
        SELECT    TOP 1 WAREHOUSE_ID
        FROM     DM_ORGANIZATION_MAPPING
        WHERE   ORGANIZATION_ID1 = @organizationid
        AND ORGANIZATION_ID2 = '{0}'
        ", RightType.APPROVE));
            ftsmain.DbMain.AddInParameter(command, "@organizationid", DbType.String, ftsmain.UserInfo.OrganizationID);
            object warehouseid = ftsmain.DbMain.ExecuteScalar(command);
            if (warehouseid != null && warehouseid != DBNull.Value)
            {
                return warehouseid.ToString();
            }
            else return String.Empty;
        }

        /// <summary>
        /// The warehouses below come from the mapping row of the logged-in user's organization;
        /// empty string when the organization has no mapping row.
        /// </summary>
        public static String GetUseWarehouseID(GARRERIAMain ftsmain)
        {
            return GetMappedWarehouseID(ftsmain, "USE_WAREHOUSE_ID");
        }

        public static String GetHuyWarehouseID(GARRERIAMain ftsmain)
        {
            return GetMappedWarehouseID(ftsmain, "HUY_WAREHOUSE_ID");
        }

        public static String GetCancelWarehouseID(GARRERIAMain ftsmain)
        {
            return GetMappedWarehouseID(ftsmain, "CANCEL_WAREHOUSE_ID");
        }

        public static String GetDeleteWarehouseID(GARRERIAMain ftsmain)
        {
            return GetMappedWarehouseID(ftsmain, "DELETE_WAREHOUSE_ID");
        }

        /// <summary>
        /// Unlike the SQL helpers, this takes the table from TableManager.LoadTableDefinition and
        /// finds the row with Rows.Find. That table therefore needs a single-column primary key
        /// that holds the organization ID. No APPROVE filter on ORGANIZATION_ID2 applies here.
        /// </summary>
        private static String GetMappedWarehouseID(GARRERIAMain ftsmain, string column)
        {
            DataRow row = ftsmain.TableManager.LoadTableDefinition(ObjectName.DM_ORGANIZATION_MAPPING).Rows.Find(ftsmain.UserInfo.OrganizationID);
            // A NULL column value also gives an empty string, because DBNull.Value.ToString
            // returns String.Empty.
            return row != null ? row[column].ToString() : String.Empty;
        }
    }
}
