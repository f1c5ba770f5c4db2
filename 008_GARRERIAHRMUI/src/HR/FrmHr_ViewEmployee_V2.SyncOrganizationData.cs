/*
 * Copies organization records from a generic object table into the HR organization table, adding
 * only codes that are not already organization levels or existing organizations. The method first
 * reads the organization levels to find a root level to use as the default parent. It then reads
 * organization values to find a default level, and fills each new row's missing fields from those
 * defaults before saving everything in one update. The parse helpers turn text into numbers or
 * dates, returning false instead of throwing.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;


using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using GARRERIA.Base.Classes;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Business;
using static GARRERIA.ShareUI.Forms.LoadingUIMain;
using System.Windows.Forms;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {

        #region Migrate function

        private void SyncOrganizationData()
        {
            // Acts as a flag and a counter: it stays zero until a root level is found or a row is
            // added, and only a nonzero value enables the fallback parent assignment further down.
            int migrateOrder = 0;
            string cmdText = DatabaseConstant.SQL_OBJECT_TO_TABLE;
            DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // Only rows of this source table whose RowState is not Unchanged are copied below.
            DataTable dtObject = GARRERIAMain.DbMain.LoadDataTable(dbcmd, DatabaseConstant.TABLE_NAME_HR_1_OBJECT);

            string organizationParent = string.Empty;

            cmdText = DatabaseConstant.SQL_ORGANIZATION_LEVEL;
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            DataTable dtOrganizationLevelTemp = GARRERIAMain.DbMain.LoadDataTable(dbcmd, DatabaseConstant.TABLE_NAME_DM_HR_ORGANIZATION_LEVEL);
            // Both variables refer to the same table, so the key set on the next line is what lets
            // Rows.Find on dtOrganizationLevelTemp work; Find throws MissingPrimaryKeyException on
            // a table without a primary key.
            DataTable dtOrganizationLevel = dtOrganizationLevelTemp;
            dtOrganizationLevel.PrimaryKey = new DataColumn[] { dtOrganizationLevelTemp.Columns[HRConstant.NAME_COLUMN_CODE] };

            // The first level row with an empty parent code is taken as the root and its code
            // becomes the default parent; the loop stops there, so later root rows are ignored,
            // and with no match organizationParent stays empty and migrateOrder stays zero.
            foreach (DataRow item in dtOrganizationLevelTemp.Rows)
            {
                if (TextUtils.Compare(item[HRMConstant.COLUMN_PARENT_CODE].ToString(), string.Empty))
                {
                    organizationParent = item[HRConstant.NAME_COLUMN_CODE].ToString();

                    migrateOrder = HRMConstant.HR_ORGANIZATION_LEVEL_3_MIGRATE_ORDER;
                    break;
                }
            }

            string objectDefault = string.Empty;

            cmdText = DatabaseConstant.SQL_ORGANIZATION_VALUE;
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            DataTable dtOrganizationValue = GARRERIAMain.DbMain.LoadDataTable(dbcmd, DatabaseConstant.TABLE_NAME_DM_COMMON_ORGANIZATION_VALUE);

            // The first value row with an empty value column supplies the default organization
            // level; if there is none, objectDefault stays empty and is still written to rows
            // lacking a level.
            foreach (DataRow item in dtOrganizationValue.Rows)
            {
                if (TextUtils.Compare(item[CommonConstant.COLUMN_NAME_VALUE].ToString(), string.Empty))
                {
                    objectDefault = item[HRMConstant.COLUMN_ORGANIZATION_LEVEL].ToString();

                    break;
                }
            }

            Dm_HR_Organization dmOrganizarion = new Dm_HR_Organization(GARRERIAMain, !HRMConstant.IS_MIGRATE_DATA);
            // The key on the code column is required for the Rows.Find lookup inside the loop.
            dmOrganizarion.DataTable.PrimaryKey = new DataColumn[] { dmOrganizarion.DataTable.Columns[HRConstant.NAME_COLUMN_CODE] };

            foreach (DataRow item in dtObject.Rows)
            {
                // Rows that have not changed since loading are skipped.
                if (item.RowState != DataRowState.Unchanged)
                {
                    // A row is copied only if it has a code that is non-null and not blank after
                    // trimming, and likewise a name; otherwise it is silently skipped.
                    if (dtObject.Columns.Contains(HRConstant.NAME_COLUMN_CODE) &&
                        item[HRConstant.NAME_COLUMN_CODE] != null &&
                        item[HRConstant.NAME_COLUMN_CODE] != DBNull.Value &&
                        item[HRConstant.NAME_COLUMN_CODE].ToString().Trim().Length > 0)
                    {
                        if (dtObject.Columns.Contains(HRConstant.COLUMN_NAME_ORGANIZATION_NAME) &&
                            item[HRConstant.COLUMN_NAME_ORGANIZATION_NAME] != null &&
                            item[HRConstant.COLUMN_NAME_ORGANIZATION_NAME] != DBNull.Value &&
                            item[HRConstant.COLUMN_NAME_ORGANIZATION_NAME].ToString().Trim().Length > 0)
                        {
                            // Codes are matched after trimming; a code already present as an
                            // organization level or as an existing organization is skipped, so
                            // running the sync again adds no duplicates.
                            DataRow row = dtOrganizationLevelTemp.Rows.Find(item[HRConstant.NAME_COLUMN_CODE].ToString().Trim());
                            DataRow rowSelected = dmOrganizarion.DataTable.Rows.Find(item[HRConstant.NAME_COLUMN_CODE].ToString().Trim());

                            if (row == null && rowSelected == null)
                            {
                                DataRow rowNew = dmOrganizarion.AddNew();
                                rowNew[HRConstant.NAME_COLUMN_CODE] = item[HRConstant.NAME_COLUMN_CODE].ToString().Trim();

                                // The type ID is left unset when the column is missing, blank or
                                // does not parse as a decimal.
                                decimal typeID = 0;
                                if (dtObject.Columns.Contains(HRMConstant.COLUMN_TYPE_ID) &&
                                    item[HRMConstant.COLUMN_TYPE_ID] != null &&
                                    item[HRMConstant.COLUMN_TYPE_ID] != DBNull.Value &&
                                    item[HRMConstant.COLUMN_TYPE_ID].ToString().Trim().Length > 0)
                                {
                                    if (TryParseDecimal(item[HRMConstant.COLUMN_TYPE_ID].ToString().Trim(), out typeID))
                                    {
                                        rowNew[HRMConstant.COLUMN_TYPE_ID] = typeID;
                                    }
                                }
                                // With no root level and no row added yet, the first new row
                                // becomes the default parent; for example, source rows A and B
                                // without parent codes give A no parent (migrateOrder is still
                                // zero), then once migrateOrder is nonzero B gets A as its parent.
                                if (TextUtils.Compare(organizationParent, string.Empty) && migrateOrder == 0)
                                {
                                    organizationParent = rowNew[HRConstant.NAME_COLUMN_CODE].ToString();
                                }
                                rowNew[HRConstant.COLUMN_NAME_ORGANIZATION_NAME] = item[HRConstant.COLUMN_NAME_ORGANIZATION_NAME].ToString().Trim();

                                if (dtObject.Columns.Contains(HRMConstant.COLUMN_ADDRESS) &&
                                    item[HRMConstant.COLUMN_ADDRESS] != null &&
                                    item[HRMConstant.COLUMN_ADDRESS] != DBNull.Value)
                                {
                                    rowNew[HRMConstant.COLUMN_ADDRESS] = item[HRMConstant.COLUMN_ADDRESS].ToString().Trim();
                                }

                                if (dtObject.Columns.Contains(HRMConstant.COLUMN_DESCRIPTION) &&
                                    item[HRMConstant.COLUMN_DESCRIPTION] != null &&
                                    item[HRMConstant.COLUMN_DESCRIPTION] != DBNull.Value)
                                {
                                    rowNew[HRMConstant.COLUMN_DESCRIPTION] = item[HRMConstant.COLUMN_DESCRIPTION].ToString().Trim();
                                }

                                if (dtObject.Columns.Contains(HRMConstant.COLUMN_PARENT_CODE) &&
                                    item[HRMConstant.COLUMN_PARENT_CODE] != null &&
                                    item[HRMConstant.COLUMN_PARENT_CODE] != DBNull.Value)
                                {
                                    rowNew[HRMConstant.COLUMN_PARENT_CODE] = item[HRMConstant.COLUMN_PARENT_CODE].ToString().Trim();
                                }
                                else
                                {
                                    // Without a source parent code, the default parent is used
                                    // only once migrateOrder is nonzero, which keeps the row
                                    // chosen as default parent from pointing at itself.
                                    if (migrateOrder != 0)
                                        rowNew[HRMConstant.COLUMN_PARENT_CODE] = organizationParent;
                                }

                                // Incremented after the parent step, so the counter reflects rows
                                // already added when the next row's fallback is decided.
                                migrateOrder += CommonConstant.COLUMN_ORDER_LEVLE_1;
                                if (dtObject.Columns.Contains(HRMConstant.COLUMN_ORGANIZATION_LEVEL) &&
                                    item[HRMConstant.COLUMN_ORGANIZATION_LEVEL] != null &&
                                    item[HRMConstant.COLUMN_ORGANIZATION_LEVEL] != DBNull.Value)
                                {
                                    rowNew[HRMConstant.COLUMN_ORGANIZATION_LEVEL] = item[HRMConstant.COLUMN_ORGANIZATION_LEVEL].ToString().Trim();
                                }
                                else
                                {
                                    // Rows lacking a level take the default found in the
                                    // organization values.
                                    rowNew[HRMConstant.COLUMN_ORGANIZATION_LEVEL] = objectDefault;
                                }

                                if (dtObject.Columns.Contains(HRMConstant.COLUMN_MANAGER_ID) &&
                                    item[HRMConstant.COLUMN_MANAGER_ID] != null &&
                                    item[HRMConstant.COLUMN_MANAGER_ID] != DBNull.Value)
                                {
                                    rowNew[HRMConstant.COLUMN_MANAGER_ID] = item[HRMConstant.COLUMN_MANAGER_ID].ToString().Trim();
                                }
                                else
                                {
                                    // Rows without a manager ID get Hr_Organization_Type.None in
                                    // that column.
                                    rowNew[HRMConstant.COLUMN_MANAGER_ID] = Hr_Organization_Type.None;
                                }
                                rowNew.EndEdit();
                            }
                        }
                    }
                }
            }
            // All new rows are written in this single call after the loop; nothing is saved while
            // rows are being built.
            dmOrganizarion.UpdateData();
        }

        /// <summary>
        /// int.TryParse does not throw for null or badly formatted text, so failure normally comes
        /// back as false with v set to 0; the catch sets the same result.
        /// </summary>
        private bool TryParseInt(string value, out int v)
        {
            try
            {
                return int.TryParse(value, out v);
            }
            catch (Exception)
            {
                v = 0;
                return false;
            }
        }

        /// <summary>
        /// The DOT constant is replaced with SYMBLE_SIXTY before parsing with the current culture;
        /// a null value makes Replace throw, which is caught and returned as false with v set to 0.
        /// </summary>
        private bool TryParseDecimal(string value, out decimal v)
        {
            try
            {
                return decimal.TryParse(value.Replace(CommonConstant.DOT, CommonConstant.SYMBLE_SIXTY), out v);
            }
            catch (Exception)
            {
                v = 0;
                return false;
            }
        }

        /// <summary>
        /// On ordinary parse failure DateTime.TryParse sets v to DateTime.MinValue; DateTime.Today
        /// is set only if an exception is caught.
        /// </summary>
        private bool TryParseDate(string value, out DateTime v)
        {
            try
            {
                return DateTime.TryParse(value, out v);
            }
            catch (Exception)
            {
                v = DateTime.Today;
                return false;
            }
        }

        #endregion
    }
}
