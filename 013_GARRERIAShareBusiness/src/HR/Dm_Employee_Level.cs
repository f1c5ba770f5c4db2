/*
 * Describes the employee-level catalogue table to the shared ObjectBase machinery. Each
 * constructor hands the table name to the base, optionally loads rows, then builds the field list.
 * LoadFields replaces FieldCollection with fresh descriptors from the FieldManager. SetRole picks
 * the permission key, choosing between two security schemes from a flag on the main object.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Employee_Level : ObjectBase
    {
        /// <summary>
        /// Default path: the base is bound to the level table, rows are loaded, and then the fields
        /// are described.
        /// </summary>
        public Dm_Employee_Level(GARRERIAMain ftsmain) : base(ftsmain, SqlTabel.Dm_EMPLOYEE_LEVEL.TableName)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Employee_Level(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, SqlTabel.Dm_EMPLOYEE_LEVEL.TableName)
        {
            if (isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds, so no LoadData call is made here and only the
        /// field list is built.
        /// </summary>
        public Dm_Employee_Level(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, SqlTabel.Dm_EMPLOYEE_LEVEL.TableName)
        {
            LoadFields();
        }

        /// <summary>
        /// Passes both the caller's table name and the level table's name to the base, again
        /// without loading rows.
        /// </summary>
        public Dm_Employee_Level(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, SqlTabel.Dm_EMPLOYEE_LEVEL.TableName)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // descriptors instead of appending duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL.Fields.EMPLOYEE_LEVEL_CODE, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL.Fields.EMPLOYEE_LEVEL_NAME, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL.Fields.EMPLOYEE_TYPE, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL.Fields.BEGINDATE, System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_EMPLOYEE_LEVEL.Fields.ENDDATE, System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_CCOST.Fields.COSTCODE, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_CCOST.Fields.TEAMCODE, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SqlTabel.Dm_CCOST.Fields.TEAMCODE, System.Data.DbType.Int32, true));

        }

        public override void SetRole()
        {
            // When the new security check is on, the CRUD key goes into mMIRORIAFunction;
            // otherwise the older GARRERIAFunction key is set, and only one of the two is assigned
            // per call.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_EMPLOYEE_LEVEL;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_EMPLOYEE_LEVEL;
        }

    }
}
