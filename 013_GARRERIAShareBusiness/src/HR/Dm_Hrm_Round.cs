/*
 * Defines the DM_HRM_ROUND lookup object. Its constructors load data, stay empty or wrap a
 * supplied DataSet, then list its five fields. SetRole uses only the older GARRERIA function, and
 * CheckBusinessRules adds no rules of its own.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hrm_Round : ObjectBase
    {
        public Dm_Hrm_Round(GARRERIAMain ftsmain) : base(ftsmain, "DM_HRM_ROUND")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no data is loaded, but the field list is still built.
        /// </summary>
        public Dm_Hrm_Round(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_HRM_ROUND")
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Hrm_Round(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_HRM_ROUND")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HRM_ROUND", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_VN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
        }

        public override void SetRole()
        {
            // Unlike Dm_Hospital, this does not check IsCheckSecurityNew, so this class never sets
            // mMIRORIAFunction.
            GARRERIAFunction = GARRERIAFunctionCollection.DM_HRM_ROUND;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
