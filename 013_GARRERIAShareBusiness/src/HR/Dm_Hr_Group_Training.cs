/*
 * Wraps the HR training-group lookup table as an ObjectBase. Each constructor either queries the
 * rows into the object's DataSet or adopts a DataSet the caller supplies, and then builds the
 * column list through LoadFields. LoadData and LoadEmptyData fill the same table name and repoint
 * DataTable at it. SetRole fixes the permission entry. The static GetGroup_Training_Name reads one
 * row's Name without needing an instance.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Group_Training : ObjectBase
    {
        /// <summary>
        /// Loads the full table at once and registers the fields afterwards. Use the bool overload
        /// with true to skip the query.
        /// </summary>
        public Dm_Hr_Group_Training(GARRERIAMain ftsmain) : base(ftsmain, DM_HR_GROUP_TRAINING)
        {
            LoadData();
            LoadFields();

        }
        public Dm_Hr_Group_Training(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, DM_HR_GROUP_TRAINING)
        {

            // With isempty true the database is not queried here, but the field list is still
            // built, so column metadata exists on an object with no rows loaded.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Adopts the caller's DataSet instead of querying, so this constructor reads no rows from
        /// the database.
        /// </summary>
        public Dm_Hr_Group_Training(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, DM_HR_GROUP_TRAINING)
        {

            LoadFields();
        }
        /// <summary>
        /// Like the DataSet overload, but also passes the caller's tablename to the base next to
        /// the default table constant.
        /// </summary>
        public Dm_Hr_Group_Training(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, DM_HR_GROUP_TRAINING)
        {

            LoadFields();

        }
        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries. The trailing flag is false only for Is_Deleted, the one Boolean
            // column.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Id",
                                                                DbType.String,
                                                                true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Name",
                                                                DbType.String,
                                                                true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Is_Deleted",
                                                                DbType.Boolean,
                                                                false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                 "Created_User",
                                                                 DbType.String,
                                                                 true));
        }

        public override void LoadData()
        {
            // The query takes no parameters. LoadDataSet fills the DataSet under TableName, and
            // DataTable is then pointed at that table so later reads see the filled rows.
            string aSQL = SqlDmHrGroupTrainingLoadData;
            DbCommand aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(aSQL);

            GARRERIAMain.DbMain.LoadDataSet(aCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadEmptyData()
        {
            // Runs different SQL against the same TableName, so it refills the same DataTable
            // reference that LoadData sets.
            string aSQL = SqlDmHrGroupTrainingLoadEmptyData;
            DbCommand aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(aSQL);

            GARRERIAMain.DbMain.LoadDataSet(aCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            // Assigns the permission entry unconditionally, with no IsCheckSecurityNew branch like
            // the holiday classes use.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_GROUP_TRAINING;
        }

        /// <summary>
        /// A null id throws on Length. An empty id returns "" without touching the database.
        /// </summary>
        public static string GetGroup_Training_Name(GARRERIAMain garreriaMain, string group_Training_Id)
        {
            if (group_Training_Id.Length > 0)
            {
                // Only the parameter name is appended to the SQL text. The id value is bound
                // through AddInParameter, so an id such as "G01" travels as parameter Id, not
                // inside the string.
                string aSql = SqlDmHrGroupTrainingGetName + garreriaMain.BuildParameterName("Id");
                DbCommand aCommand = garreriaMain.DbMain.GetSqlStringCommand(aSql);
                garreriaMain.DbMain.AddInParameter(aCommand, "Id", DbType.String, group_Training_Id);

                DataTable dt = garreriaMain.DbMain.LoadDataTable(aCommand, DM_HR_GROUP_TRAINING);

                // No match returns "", the same as an empty id. With several matches only the
                // first row's Name is returned, and a DBNull Name becomes "" through ToString.
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["Name"].ToString();

                }
            }
            return "";
        }
    }
}
