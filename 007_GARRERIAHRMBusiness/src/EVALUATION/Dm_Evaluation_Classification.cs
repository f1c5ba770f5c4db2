/*
 * Loads and edits the EVALUATION_CLASSIFICATION table, whose rows carry a name, LOW_LIMIT and
 * HIGH_LIMIT decimal bounds and an ORDERINDEX. LoadData builds its own SELECT, and every branch
 * appends a WHERE clause. That clause comes either from GetOrganizationFilter or from IdManager
 * and OrgManager values for the current user. After each load, LoadOtherDm attaches the
 * classification-level table to the same DataSet. Both constructors register fields before
 * loading, and AddNew numbers each new row by the current row count.
 */
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Dm_Evaluation_Classification : Base.Classes.ObjectBase
    {
        public Dm_Evaluation_Classification(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "EVALUATION_CLASSIFICATION")
        {
            // LoadFields runs first here, so FieldCollection and ExcludedFieldList are set before
            // LoadData builds its query.
            LoadFields();
            LoadData();
        }
        public Dm_Evaluation_Classification(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "EVALUATION_CLASSIFICATION")
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }
        #region overide
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDERINDEX", System.Data.DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLASSIFICATION_ID", System.Data.DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLASSIFICATION_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOW_LIMIT", System.Data.DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIGH_LIMIT", System.Data.DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", System.Data.DbType.DateTime));
            // ORDERINDEX is named in ExcludedFieldList, yet AddNew still fills it on each new row.
            ExcludedFieldList = "(ORDERINDEX)";
        }
        public override void LoadData()
        {
            // A non-empty FieldList narrows the column list; otherwise all columns of
            // TableNameOrig are selected.
            string sql = "SELECT * FROM " + TableNameOrig;
            if (FieldList.Length > 0)
            {
                sql = "SELECT " + FieldList + " FROM " + TableNameOrig;
            }
            // With Condittion "LOW_LIMIT > 0" and IsOrganizationFilter true, the text becomes
            // "SELECT * FROM <TableNameOrig> WHERE LOW_LIMIT > 0 AND " followed by
            // GetOrganizationFilter(). Without a condition, the WHERE holds only the organization
            // part.
            if (Condittion.Length > 0)
            {
                // When IsOrganizationFilter is false, IdManager.GetStringValue for the user's
                // OrganizationID and OrgManager.GetCodeValue for OrganizationID and UserID are
                // joined with AND.
                if (IsOrganizationFilter)
                    sql = sql + " WHERE " + Condittion + " AND " + this.GetOrganizationFilter();
                else
                    sql = sql + " WHERE " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + " AND " + GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    sql = sql + " WHERE " + this.GetOrganizationFilter();
                }
                else
                    sql = sql + " WHERE " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + " AND " + GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            }
            // Rows are sorted by IdField only when it is set; an empty IdField leaves the order to
            // the database.
            if (IdField.Length > 0)
                sql = sql + " ORDER BY " + IdField;
            // Existing rows are cleared before LoadDataSet fills TableName, so the reload starts
            // from an empty table; a null DataTable is skipped.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // LoadOtherDm runs after every reload, and its guard keeps the level table from being
            // added twice.
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // The level table is fetched only when the DataSet has no table named
            // EVALUATION_CLASSIFICATION_LEVEL, since a DataTableCollection rejects a second table
            // with the same name.
            if (DataSet.Tables.IndexOf("EVALUATION_CLASSIFICATION_LEVEL") < 0)
                DataSet.Tables.Add(Evaluation_Classification_Level.getClassificationLevel(GARRERIAMain));
        }
        public override System.Data.DataRow AddNew()
        {
            // ORDERINDEX takes the EVALUATION_CLASSIFICATION row count read after base.AddNew
            // returns, so a count of 4 stores 4. CLASSIFICATION_NAME starts as an empty string.
            System.Data.DataRow objR = base.AddNew();
            int RowCount = DataSet.Tables["EVALUATION_CLASSIFICATION"].Rows.Count;
            objR["ORDERINDEX"] = RowCount++;
            objR["CLASSIFICATION_NAME"] = string.Empty;
            return objR;
        }

        #endregion
        public override void SetRole()
        {
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_EVALUATION_CLASSIFICATION;
        }
    }
}
