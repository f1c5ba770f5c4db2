/*
 * Describes the work position lookup table for the ObjectBase framework and links it to the
 * CRUD_DM_WORKPOSITION permission through SetRole. The constructors start from the
 * "Dm_Workposition" name, optionally calling LoadData, or from a DataSet the caller provides. Each
 * one finishes by filling FieldCollection with the table's five columns.
 */
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_Workposition : ObjectBase
	{
		public Dm_Workposition(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Workposition")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, LoadData is skipped but LoadFields still runs, leaving the field list
        /// in place.
        /// </summary>
        public Dm_Workposition(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Workposition")
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Workposition(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Workposition")
        {
            LoadFields();
        }

        /// <summary>
        /// Here tablename picks the table inside ds, and "Dm_Workposition" is handed to the base as
        /// an additional argument; no data is loaded.
        /// </summary>
        public Dm_Workposition(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Workposition")
        {
            LoadFields();
        }
        
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cd", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "typename", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dm_typeid", DbType.Int64, false));
			// dm_workpositionid is the only field registered with true as the last argument; cd,
			// typename, description and dm_typeid pass false.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dm_workpositionid", DbType.Int64, true));
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_WORKPOSITION;
        }
	}
}
