/*
 * Wraps the HR implement-form lookup table as an ObjectBase with an id, name, deleted flag and
 * creator. Each constructor either queries all rows into the object's DataSet or adopts a caller's
 * DataSet, and then registers the columns through LoadFields. LoadData and LoadEmptyData fill the
 * same table name and repoint DataTable at it. SetRole fixes the permission entry. The static
 * Get_Name resolves an id to its Name with one parameterised query.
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
    public partial class Dm_Hr_Implement_Form : ObjectBase
    {
        /// <summary>
        /// Queries the whole table before registering fields. Use the bool overload with true to
        /// skip the query.
        /// </summary>
        public Dm_Hr_Implement_Form(GARRERIAMain ftsmain) : base(ftsmain, DM_HR_IMPLEMENT_FORM)
        {
            LoadData();
            LoadFields();

        }
        public Dm_Hr_Implement_Form(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, DM_HR_IMPLEMENT_FORM)
        {

            // isempty true skips the database read but still builds the field list, so the object
            // can describe its columns without rows.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Takes its rows from ds, so no query runs in this constructor.
        /// </summary>
        public Dm_Hr_Implement_Form(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, DM_HR_IMPLEMENT_FORM)
        {

            LoadFields();
        }
        /// <summary>
        /// Like the DataSet overload, but also passes the caller's tablename to the base next to
        /// the default table constant.
        /// </summary>
        public Dm_Hr_Implement_Form(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, DM_HR_IMPLEMENT_FORM)
        {

            LoadFields();

        }
        public override void LoadFields()
        {
            // Each call starts a new list, so repeated calls do not stack duplicate entries.
            // Is_Deleted is the only Boolean column and the only one whose trailing flag is false.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Implement_Form_Id",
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
            // The query takes no parameters. After LoadDataSet fills TableName in the DataSet,
            // DataTable is reassigned so it refers to that filled table.
            string aSQL = SqlDmHrImplementFormLoadData;
            DbCommand aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(aSQL);

            GARRERIAMain.DbMain.LoadDataSet(aCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadEmptyData()
        {
            // Different SQL, same TableName: it refills the table and DataTable reference that
            // LoadData uses.
            string aSQL = SqlDmHrImplementFormLoadEmptyData;
            DbCommand aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(aSQL);

            GARRERIAMain.DbMain.LoadDataSet(aCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            // Assigns the permission entry unconditionally; there is no IsCheckSecurityNew branch
            // here.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_IMPLEMENT_FORM;
        }

        /// <summary>
        /// A null id throws on Length. An empty id returns "" at once without a database call.
        /// </summary>
        public static string Get_Name(GARRERIAMain garreriaMain, string implement_Form_Id)
        {
            if (implement_Form_Id.Length > 0)
            {
                // Only the parameter name is appended to the SQL text, while the id value is bound
                // through AddInParameter. For example, id "F01" is sent as parameter
                // Implement_Form_Id, not spliced into the string.
                string aSql = SqlDmHrImplementFormGetName + garreriaMain.BuildParameterName("Implement_Form_Id");
                DbCommand aCommand = garreriaMain.DbMain.GetSqlStringCommand(aSql);
                garreriaMain.DbMain.AddInParameter(aCommand, "Implement_Form_Id", DbType.String, implement_Form_Id);

                DataTable dt = garreriaMain.DbMain.LoadDataTable(aCommand, DM_HR_IMPLEMENT_FORM);

                // Returns "" when nothing matches. With several matches the first row's Name wins,
                // and a DBNull Name becomes "" through ToString.
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["Name"].ToString();

                }
            }
            return "";
        }
    }
}
