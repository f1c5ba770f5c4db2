/*
 * Maps the Dm_Extremely_Heavy_Work table onto the ObjectBase data model. The constructors decide
 * whether rows are loaded now or taken from a caller's DataSet, and LoadFields then registers four
 * columns with the FieldManager. A static helper fetches a single name by its code, bound as a
 * parameter.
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
    public class Dm_Extremely_Heavy_Work : ObjectBase
    {
        public Dm_Extremely_Heavy_Work(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Extremely_Heavy_Work")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true gives an object with a field list but no rows loaded.
        /// </summary>
        public Dm_Extremely_Heavy_Work(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Extremely_Heavy_Work")
        {
            if (isempty == false) LoadData();
            LoadFields();
        }
        public Dm_Extremely_Heavy_Work(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Extremely_Heavy_Work")
        {
            LoadFields();
        }
        public Dm_Extremely_Heavy_Work(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Extremely_Heavy_Work")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilt from scratch on each call. The ID and NAME columns are passed true and the
            // audit columns false.
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXTREMELY_HEAVY_WORK_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXTREMELY_HEAVY_WORK_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_BY", DbType.String, false));
        }
        /// <summary>
        /// Neither mMIRORIAFunction nor GARRERIAFunction is assigned here.
        /// </summary>
        public override void SetRole()
        {
        }
        public static string GetExtremelyHeavyWorkName(GARRERIAMain garreriaMain, string extremely_heavy_work_id)
        {
            string sSQL = SqlFormatBusiness.GetSelectDistinctEquavalent("EXTREMELY_HEAVY_WORK_NAME", garreriaMain.GetTableName("Dm_Extremely_Heavy_Work"));
            DbCommand dbcommand = garreriaMain.DbMain.GetSqlStringCommand(sSQL);
            // The code goes in as a bound parameter, so quotes or other SQL characters in it are
            // not read as SQL.
            garreriaMain.DbMain.AddInParameter(dbcommand, "EXTREMELY_HEAVY_WORK_ID", System.Data.DbType.String, extremely_heavy_work_id);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(dbcommand, "Dm_Extremely_Heavy_Work");
            // Returns the first matching row's name. When no row matches, the method falls through
            // and returns "".
            if (dt.Rows.Count > 0)
                return dt.Rows[0]["EXTREMELY_HEAVY_WORK_NAME"].ToString();


            return "";
        }


    }
}
