/*
 * Wraps the "dm_role" table as an ObjectBase whose field list holds nine string columns, such as
 * role code, name, port and printer settings, fetched from the shared field manager. Each
 * constructor runs the base constructor first, so TableName is set before LoadFields uses it. Rows
 * come from LoadData or from a DataSet the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Security
{
	public class Dm_Role: GARRERIA.Base.Classes.ObjectBase
	{

		public Dm_Role(GARRERIAMain ftsmain): base(ftsmain, "dm_role") {
			LoadData();
			LoadFields();
		}
       /// <summary>
       /// Passing true for isempty skips LoadData, giving an object with its field list but no rows
       /// read; false acts like the one-argument constructor.
       /// </summary>
       public Dm_Role(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, "dm_role")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Rows come from the given DataSet, so LoadData is not called.
        /// </summary>
        public Dm_Role(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds , "dm_role") {
			
			LoadFields();
		}

		public override void LoadFields() {
			// A new list is made on each call, so calling LoadFields again leaves nine entries,
			// not eighteen.
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROLE_CODE", DbType.String , true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROLE_NAME", DbType.String , true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIAL_PORT", DbType.String , true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIAL_SPEED", DbType.String , true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTER_PORT", DbType.String , true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XLS_CD_TORECV", DbType.String , true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SWITCH_CODE", DbType.String , true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PC_USE_SAT_GRD_1", DbType.String , true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String , true));
		}
	}
}
