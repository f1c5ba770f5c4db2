/*
 * Defines the Dm_Health_Criteria data object with the same constructor pattern as the other
 * lookups: load, stay empty or wrap a supplied DataSet, then build the field list. Its overrides
 * of LoadOtherDm, RefreshDm and SetRole are all empty, so this class assigns no role.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Health_Criteria : ObjectBase
    {
        public Dm_Health_Criteria(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Health_Criteria")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, leaving only the field definitions.
        /// </summary>
        public Dm_Health_Criteria(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Health_Criteria")
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Health_Criteria(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Health_Criteria")
        {
            LoadFields();
        }

        public Dm_Health_Criteria(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Health_Criteria")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HEALTH_CRITERIA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            // SORT_ORDER is the one numeric field, declared as DbType.Int64. The others are
            // strings or dates.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SORT_ORDER", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_VN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
        }

        public override void RefreshDm()
        {
        }

        /// <summary>
        /// Neither mMIRORIAFunction nor GARRERIAFunction is set here, unlike the lookups that pick
        /// a CRUD function.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
