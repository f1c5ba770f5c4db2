/*
 * Maps the AS_ASSETS_DETAILS table onto the ObjectBase data-object pattern. The constructors
 * optionally query rows first and then declare the column list with its DbTypes. LoadData
 * assembles a query string from FieldList, Condittion, an organization scoping part and IdField,
 * then loads the result into the shared DataSet under TableName. After that, LoadOtherDm adds the
 * AS_ASSETS lookup table if it is not already there. LoadEmptyData loads only the column schema,
 * and SetRole binds the object to its CRUD permission constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Details : ObjectBase
    {
        /// <summary>
        /// This constructor always runs the query before declaring fields; use the two-argument
        /// form with isempty true to skip the read.
        /// </summary>
        public As_Assets_Details(GARRERIAMain ftsmain) : base(ftsmain, "AS_ASSETS_DETAILS")
        {
            LoadData();
            LoadFields();
        }

        public As_Assets_Details(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "AS_ASSETS_DETAILS")
        {
            // When isempty is true there is no database read at all, but LoadFields still runs, so
            // the column metadata exists even when no rows are loaded.
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Each entry pairs a column name with its DbType through FieldManager.GetFieldInfo: every
        /// id, amount, count and month value is Double, the codes are String and the three dates
        /// are DateTime.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_DETAIL_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOOLS_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHIP_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_ALLOCATION_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_STATUS_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_LOCATION_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUARANTEE_LOCATION_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_NOTE_DETAIL_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ALLOCATION_LOCATION_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIS_REP_TYPE_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_BOOK_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUIDATION_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUIDATION_PRICE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_REASON_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_MONTH", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCISE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BALANCE", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_REMAIN", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BALANCE_REMAIN", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_MONTH", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH_NORM", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DECREASE_QUANTITY", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DECREASE_BALANCE", DbType.Double, false));
            // Only ASSETS_DETAIL_ID is excluded, even though it is still the first entry in
            // FieldCollection.
            ExcludedFieldList = "ASSETS_DETAIL_ID";
        }

        /// <summary>
        /// The AS_ASSETS lookup is loaded into the same DataSet as the detail rows, keyed with
        /// assets_id and Id as passed to LoadLocalizedTable.
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is absent, so AS_ASSETS is loaded at most once per
            // DataSet, even though both LoadData and LoadEmptyData call this method.
            if (this.DataSet.Tables.IndexOf("AS_ASSETS") < 0)
            {
                DataTable o_AsAssetsDm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "AS_ASSETS", "assets_id", "Id");
            }
        }

        /// <summary>
        /// The string is built in stages, and the final text is what GetSqlStringCommand receives:
        /// base part, then Condittion and organization scoping, then IdField.
        /// </summary>
        public override void LoadData()
        {
            // This value stands only if FieldList is empty; otherwise SqlManager.Builder's output
            // replaces it.
            String strCondition = "1 = 0";

            if (FieldList.Length > 0)
            {
                strCondition = UnitilityManager.SqlManager.Builder(nameof(FieldList), FieldList, " , ", TableNameOrig);
            }

            // Both branches add the same kind of scoping. When Condittion is non-empty, the pieces
            // are passed in this order: current string, empty separator, Condittion, " AND ", then
            // the scoping part.
            if (Condittion.Length > 0)
            {
                // IsOrganizationFilter selects GetOrganizationFilter. Otherwise two parts are
                // used, joined by " AND ": an IdManager value for the user's OrganizationID and an
                // OrgManager value for OrganizationID plus UserID.
                if (IsOrganizationFilter)
                {
                    strCondition = UnitilityManager.StringManager.Builder(new string[] { strCondition, "", Condittion, " AND ", GetOrganizationFilter() });
                }
                else
                {
                    strCondition = UnitilityManager.StringManager.Builder(new string[] { strCondition, "", Condittion, " AND ", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID), " AND ", GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID) });
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    strCondition = UnitilityManager.StringManager.Builder(strCondition, "", GetOrganizationFilter());
                }
                else
                {
                    strCondition = UnitilityManager.StringManager.Builder(new string[] { strCondition, "", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID), " AND ", GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID) });
                }
            }

            // When IdField is set, it is appended last, after " AND ".
            if (IdField.Length > 0)
            {
                strCondition = UnitilityManager.StringManager.Builder(strCondition, " AND ", IdField);
            }

            // Existing rows are cleared first so that a reload does not leave earlier results in
            // the table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCondition), this.DataSet, TableName);

            // The lookup is loaded after the main rows, so the AS_ASSETS check sees the DataSet as
            // it stands after this load.
            LoadOtherDm();
        }

        /// <summary>
        /// WHERE 1 = 0 matches no row, so only the column schema is loaded. DataTable is then
        /// pointed at the loaded table explicitly, which LoadData does not do.
        /// </summary>
        public override void LoadEmptyData()
        {
            String strSql = "SELECT * FROM AS_ASSETS_DETAILS WHERE 1 = 0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), this.DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Ties this object to the CRUD_AS_ASSETS_DETAILS permission constant.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_DETAILS;
        }
    }
}
