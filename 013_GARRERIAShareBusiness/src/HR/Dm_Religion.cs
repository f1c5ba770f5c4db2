/*
 * Maps the NlS9 table onto ObjectBase with the same constructor pattern as the other lookup
 * classes. It also adds a static lookup that fetches one Rela_Name for a Rela_Id straight from the
 * database without building an object.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Religion : ObjectBase
    {
        public Dm_Religion(GARRERIAMain ftsmain) : base(ftsmain, "NlS9")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Religion(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "NlS9")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps an existing DataSet and runs no query, so the rows are whatever the caller put
        /// there.
        /// </summary>
        public Dm_Religion(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "NlS9")
        {
            LoadFields();
        }

        public Dm_Religion(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "NlS9")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rela_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rela_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
        }

        /// <summary>
        /// The newer security scheme uses mMIRORIAFunction and the older one uses GARRERIAFunction.
        /// Only one is set per call.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_RELIGION;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_RELIGION;
            }
        }

        /// <summary>
        /// Needs no instance, only a GARRERIAMain with a working DbMain, and each call runs its own
        /// query.
        /// </summary>
        public static string GetReligionName(GARRERIAMain garreriaMain, string religion_id)
        {
            // The id is bound as a parameter rather than concatenated into the SQL text, and its
            // placeholder name comes from BuildParameterName.
            string sSql = "SELECT Rela_Name FROM NlS9 WHERE Rela_Id = " + garreriaMain.BuildParameterName("Rela_Id");
            DbCommand dbCommandWrapper = garreriaMain.DbMain.GetSqlStringCommand(sSql);
            // The parameter is sent as DbType.AnsiString, not as String.
            garreriaMain.DbMain.AddInParameter(dbCommandWrapper, "Rela_Id", DbType.AnsiString, religion_id);
            DataTable dtb = garreriaMain.DbMain.LoadDataTable(dbCommandWrapper, "NlS9");
            // If several rows share the id, the first one returned wins. If none match, the caller
            // gets string.Empty, which is also what it gets when Rela_Name is DBNull.
            if (dtb.Rows.Count > 0)
                return dtb.Rows[0]["Rela_Name"].ToString();
            return string.Empty;
        }
    }
}
