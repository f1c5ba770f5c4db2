/*
 * Binds the Dm_Ethnics table to the ObjectBase data model. Each constructor picks where the rows
 * come from, then LoadFields describes the five columns through the shared FieldManager. SetRole
 * chooses a permission according to which security scheme GARRERIAMain has switched on. A static
 * helper looks up one ethnic name by its code straight from the database, without building an
 * instance.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Ethnics : ObjectBase
    {
        /// <summary>
        /// Calls LoadData before LoadFields, so rows are fetched as soon as the object is built.
        /// </summary>
        public Dm_Ethnics(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Ethnics")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, LoadData is skipped and only the field list is built.
        /// </summary>
        public Dm_Ethnics(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Ethnics")
        {
            if (isempty == false) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Rows come from the caller's DataSet, so LoadData is not called here.
        /// </summary>
        public Dm_Ethnics(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Ethnics")
        {
            LoadFields();
        }
        public Dm_Ethnics(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Ethnics")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields a second time
            // still leaves five entries, not ten.
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ETHNICS_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ETHNICS_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ETH_ETH_DESC", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_BY", DbType.String, false));
        }
        public override void SetRole()
        {
            // IsCheckSecurityNew decides which of the two permission fields is set, and only one
            // is assigned on each call.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_ETHNICS;
                return;
            }
            else GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.DM_ETHNICS;
        }

        /// <summary>
        /// Static, so it needs only a GARRERIAMain, not a loaded Dm_Ethnics instance.
        /// </summary>
        public static string GetEthincsName(GARRERIAMain garreriaMain, string ethincs_id)
        {
            // The table name is resolved through garreriaMain, and the code is bound as a parameter
            // rather than concatenated into the SQL.
            string sSQL = SqlFormatBusiness.GetSelectDistinctEquavalent("ETHNICS_NAME", garreriaMain.GetTableName("Dm_Ethnics"));
            DbCommand dbcommand = garreriaMain.DbMain.GetSqlStringCommand(sSQL);
            garreriaMain.DbMain.AddInParameter(dbcommand, "ETHNICS_ID", System.Data.DbType.String, ethincs_id);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(dbcommand, "Dm_Ethnics");
            // A code with no row gives "", and if several rows match only the first is read; a
            // DBNull name also comes back as "" through ToString.
            if (dt.Rows.Count > 0)
                return dt.Rows[0]["ETHNICS_NAME"].ToString();


            return "";
        }


    }
}
