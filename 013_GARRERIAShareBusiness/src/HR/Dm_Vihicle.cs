/*
 * Describes the vehicle lookup table for the ObjectBase framework. Each constructor binds the
 * object to the "Dm_Vihicle" table, either by name or through a supplied DataSet. Each then calls
 * LoadFields, so FieldCollection lists the table's four columns; LoadData also runs unless the
 * caller asks for an empty object or passes a DataSet.
 */
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_Vihicle : ObjectBase
     {
        public Dm_Vihicle(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Vihicle")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isemty true only LoadFields runs, so no LoadData call is made.
        /// </summary>
        public Dm_Vihicle(GARRERIAMain ftsmain, bool isemty) : base(ftsmain, "Dm_Vihicle")
        {
            if (isemty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Vihicle(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename)
        {
            LoadFields();
        }
        
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "typename", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dm_typeid", DbType.Int64, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", DbType.String, false));
			// dm_vihicleid is the only field registered with true as the last argument.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dm_vihicleid", DbType.Int64, true));
        }

	}
}
