/*
 * Maps the Dm_Group_Employee table onto the ObjectBase data model with a code, a name and two
 * audit columns. The constructors either load rows or adopt a caller's DataSet under a given table
 * name. SetRole assigns one fixed permission constant.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Group_Employee : ObjectBase
    {
        public Dm_Group_Employee(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Group_Employee")
        {
            // Here LoadFields runs before LoadData, the reverse of the isempty false constructor
            // below and of the sibling tables.
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Passing isempty as true skips LoadData and keeps only the field list.
        /// </summary>
        public Dm_Group_Employee(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Group_Employee")
        {
            if (isempty == false) LoadData();
            LoadFields();
        }
        public Dm_Group_Employee(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Group_Employee")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The fresh list holds four entries, with the ID and NAME columns passed true.
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_EMPLOYEE_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_BY", DbType.String, false));

        }
        public override void SetRole()
        {
            // The group table is assigned MIRORIA_NOT_PERMISSION rather than a CRUD permission of
            // its own.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

    }
}
