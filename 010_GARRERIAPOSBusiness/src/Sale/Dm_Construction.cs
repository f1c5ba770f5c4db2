/*
 * Defines the construction catalog object over the DM_CONSTRUCTION table, built on ObjectBase.
 * Rows are read with a left join that adds PR_DETAIL_NAME from DM_PR_DETAIL, and lookup tables for
 * categories, PR details and assets are then loaded into the same DataSet. Before saving,
 * CheckBusinessRules validates each row that is not deleted, including whether CONSTRUCTION_ID
 * contains its PR_DETAIL_ID followed by three digits.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.POSBusiness.Sale
{
    public class Dm_Construction : ObjectBase
    {
        public Dm_Construction(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_CONSTRUCTION")
        { LoadData(); LoadFields(); }

        /// <summary>
        /// With isempty true, no rows are loaded, but the field list is still built.
        /// </summary>
        public Dm_Construction(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_CONSTRUCTION")
        { if (!isempty) LoadData(); LoadFields(); }

        /// <summary>
        /// Wraps a DataSet supplied by the caller and queries nothing.
        /// </summary>
        public Dm_Construction(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_CONSTRUCTION")
        { LoadFields(); }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Only CONSTRUCTION_ID is passed true as the last argument; every other field passes
            // false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONSTRUCTION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONSTRUCTION_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONSTRUCTION_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FORM_INVESTMENT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_ID_LIST", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_MAINTENANCE_FIRSTLY", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CYCLE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORIES_TEST_ID_LIST", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            // PR_DETAIL_NAME comes from the join in LoadData and LoadEmptyData, not from
            // DM_CONSTRUCTION itself, and it is the one name set in ExcludedFieldList.
            ExcludedFieldList = "PR_DETAIL_NAME";
        }

        public override void LoadData()
        {
            string sql = "select "+TableName+".*,DM_PR_DETAIL.PR_DETAIL_NAME from "+TableName +" left join DM_PR_DETAIL on DM_CONSTRUCTION.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID" ;
            // A non-empty FieldList replaces the whole joined query, so PR_DETAIL_NAME is only
            // selected if FieldList names it.
            if (FieldList.Length > 0) sql = "select " + FieldList + " from " + TableNameOrig ;
            // A where clause is always appended: the organization restriction is ANDed after
            // Condittion when one is set, or stands alone otherwise.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter) sql += " where " + Condittion + " AND " + GetOrganizationFilter();
                else sql += " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
            {
                if (IsOrganizationFilter) sql += " where " + GetOrganizationFilter();
                else sql += " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }

            if (IdField.Length > 0) sql += " order by " + IdField;

            // The table is cleared first so the reload starts from an empty table.
            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // "where 1=0" returns no rows but keeps the joined schema, PR_DETAIL_NAME included.
            string sql = "select " + TableName + ".*,DM_PR_DETAIL.PR_DETAIL_NAME from " + TableName + " left join DM_PR_DETAIL on DM_CONSTRUCTION.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID where 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks it, so repeated calls skip
            // tables already present.
            if (DataSet.Tables.IndexOf("DM_CATEGORIES_TEST") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CATEGORIES_TEST", "*", "ACTIVE=1");
            // The "0=1" filter gives DM_PR_DETAIL its columns but no rows.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            if (DataSet.Tables.IndexOf("ASSET") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASSET", "PR_KEY,DESCRIPTION", "1=1");
        }

        public void LoadDmAsset(string pr_detail_id)
        {
            // Existing ASSET rows are cleared and replaced by those whose PR_DETAIL_ID matches the
            // argument.
            if (DataSet.Tables.IndexOf("ASSET") >= 0) DataSet.Tables["ASSET"].Clear();
            // Null becomes an empty string and single quotes are doubled, so O'K is sent as
            // 'O''K'.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASSET", "PR_KEY,DESCRIPTION", "PR_DETAIL_ID = '"+ (pr_detail_id ?? string.Empty).Replace("'", "''") +"'");
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads both tables even if present, and it leaves ASSET
        /// untouched.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CATEGORIES_TEST", "*", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
        }
        public override void SetRole() { GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_CONSTRUCTION; }

        public override void UpdateData()
        {
            base.UpdateData();
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // i counts deleted rows too, so it stays equal to the row's position in DataTable.Rows
            // when passed to GARRERIAException.
            int i = 0;
            foreach (DataRow row_ in DataTable.Rows)
            {
                // Deleted rows are skipped, since their current values cannot be read.
                if (row_.RowState == System.Data.DataRowState.Deleted) { i++; continue; }

                // Checks run in this order and the first failure throws, so a row reports only its
                // first missing or invalid field.
                if (row_["CONSTRUCTION_TYPE"].ToString().Trim() == string.Empty)
                    throw new GARRERIAException(null, "Loại công trình không được để trắng", TableName, "CONSTRUCTION_TYPE", i);
                
                if (row_["PR_DETAIL_ID"].ToString().Trim() == string.Empty)
                    throw new GARRERIAException(null, "Khách hàng không được để trắng", TableName, "PR_DETAIL_ID", i);


                if (row_["FORM_INVESTMENT"].ToString().Trim() == string.Empty)
                    throw new GARRERIAException(null, "Hình thức đầu tư không được để trắng", TableName, "FORM_INVESTMENT", i);
                
                // A true result means the ID does not match the expected format.
                if (Check_Construction_Id(row_["PR_DETAIL_ID"].ToString().Trim(), row_["CONSTRUCTION_ID"].ToString().Trim()))
                    throw new GARRERIAException(null, "Định dạng mã công trình không đúng", TableName, "CONSTRUCTION_ID", i);
                
                i++;
            }
        }

        /// <summary>
        /// Returns true when construction_id does not match, false when it does.
        /// </summary>
        public static bool Check_Construction_Id(string pr_detail_id, string construction_id)
        {

            // IsMatch is unanchored, so the pattern may occur anywhere: with pr_detail_id KH01,
            // KH01005 matches and so does XKH01123Y, while KH0105 does not, having only two digits
            // after KH01.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(pr_detail_id + "[0-9][0-9][0-9]");
            if (!r.IsMatch(construction_id))
            {
                return true;
            }
            else return false;
        }
    }
}
