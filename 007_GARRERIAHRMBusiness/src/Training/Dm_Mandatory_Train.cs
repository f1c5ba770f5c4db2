/*
 * Data object for Dm_Mandatory_Train, built on ObjectBase. Column metadata comes from LoadFields,
 * and rows come from the SELECT text held in Mandatory_TrainData. LoadData narrows that query by
 * the current user's organizations and a transaction kind only for user group "2". LoadEmptyData
 * loads the schema with no rows and then, through LoadOtherDm, adds the Pr_Department lookup table
 * unless the nodanhmuc flag turns it off. Both loaders clear the current DataTable before
 * refilling it from the DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.Training
{
    public class Dm_Mandatory_Train : ObjectBase
    {
        /// <summary>
        /// Registers the fields before loading the data, the reverse of the other constructor; this
        /// constructor never calls LoadOtherDm.
        /// </summary>
        public Dm_Mandatory_Train(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Mandatory_Train") { LoadFields(); LoadData(); }
        /// <summary>
        /// nodanhmuc goes to the base and is read back as NoDanhmuc in LoadOtherDm. An isEmpty
        /// value of true skips the query.
        /// </summary>
        public Dm_Mandatory_Train(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain, "Dm_Mandatory_Train", nodanhmuc)
        { if (!isEmpty) { LoadData(); }; LoadFields(); }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mandatory_Train_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrOrganizationID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrDepartmentID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedDate", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, true));
            //Khong co truong CreatedDate
            this.ExcludedFieldList = "CreatedDate";
        }

        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                // The IndexOf check skips the query when Pr_Department is already in the DataSet,
                // so repeated LoadEmptyData calls do not fetch the lookup again.
                if (DataSet.Tables.IndexOf("Pr_Department") < 0)
                {
                    // Functions.PopulateString formats the user's organization list, and the
                    // result fills the {0} slot of the Pr_DepartmentData query text.
                    string sSql = string.Format(Pr_DepartmentData.LoadDataOrgIDListBySql, Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                    System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Pr_Department");
                }
            }
        }
        private string GetSql()
        {
            // Both loaders append their own clause to this text, so it must end at a point where a
            // WHERE clause can follow.
            return Mandatory_TrainData.SELECT;
        }
        public override void LoadEmptyData()
        {
            string sqlStatement = GetSql();

            sqlStatement = sqlStatement + " WHERE 1=0 ";

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement);
            // Clearing empties the rows already held before LoadDataSet refills the table in the
            // same DataSet. On the first load DataTable is null and this step is skipped.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];

            // The lookup is loaded only on the empty path.
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string sqlStatement = GetSql();
            // Only group "2" gets the organization and TransactionKind '04' filter and the
            // UpdatedDate ordering. For any other group the bare SELECT runs with no WHERE and no
            // ORDER BY added here.
            if (GARRERIAMain.UserInfo.UserGroupID == "2")
            {
                sqlStatement = sqlStatement + string.Format(" WHERE Pr_OrganizationID in ({0}) AND TransactionKind = '04' ORDER BY UpdatedDate ", Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
            }

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement);
            if (DataTable != null)
            {
                // Without this clear, loading into the existing table could leave earlier rows
                // alongside the new ones.
                DataTable.Clear();

            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];

        }

        public override void CheckBusinessRules()
        {
            int i = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                i = i + 1;
            }
        }

    }
}
