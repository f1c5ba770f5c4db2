/*
 * Describes the dm_department table to ObjectBase. The constructors bind the table name,
 * optionally load rows, and register five columns. The class has no SetRole override, so it keeps
 * whatever permission handling the base class provides.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Department : ObjectBase
    {
        public Dm_Department(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_department")
        {
            // Rows are loaded first, then the field metadata.
            LoadData();
            LoadFields();
        }

        public Dm_Department(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_department")
        {
            // A true isempty loads rows; false builds only the field list.
            if (isempty == true)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Department(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_department")
        {
            // The caller's DataSet is reused, so only field metadata is added here.
            LoadFields();
        }

        public override void LoadFields()
        {
            // Unlike the other tables, dflag is listed before description here. id, dept_id and
            // dept_name pass false as the last argument, and the other two pass true.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dept_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dept_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dflag", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, true));
        }
    }
}
