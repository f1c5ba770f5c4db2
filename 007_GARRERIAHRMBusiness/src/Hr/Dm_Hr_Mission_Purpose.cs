/*
 * Describes the hr_mission_purpose table as a data object with five columns, built like the
 * hr_mission object. The plain constructor calls LoadData and then LoadFields, isempty true skips
 * LoadData, and the DataSet constructors only build the field list. The hr_mission object loads
 * this same table name into its own DataSet, linked by mission_code.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Hr_Mission_Purpose : ObjectBase
    {
        public Dm_Hr_Mission_Purpose(GARRERIAMain ftsmain) : base(ftsmain, "hr_mission_purpose")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Mission_Purpose(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hr_mission_purpose")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Hr_Mission_Purpose(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "hr_mission_purpose")
        {
            LoadFields();
        }

        public Dm_Hr_Mission_Purpose(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "hr_mission_purpose")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call; id is the only column passed true as
            // the last argument.
            FieldCollection = new List<FieldInfo>();
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"created_by", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"mission_purpose", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"id", System.Data.DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"record_status", System.Data.DbType.Int32, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"created_date", System.Data.DbType.DateTime, false));

        }
        /// <summary>
        /// Left empty, so no function value is assigned for this object.
        /// </summary>
        public override void SetRole()
        {
            
        }
    }
}
