/*
 * Defines the Dm_Group_Uniform data object. Its constructors load data, stay empty or wrap a
 * supplied DataSet, and each one ends by listing the six fields the object works with. LoadOtherDm
 * and RefreshDm are overridden with empty bodies, and SetRole assigns the uniform-type CRUD
 * function directly.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Group_Uniform : ObjectBase
    {
        public Dm_Group_Uniform(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Group_Uniform")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Group_Uniform(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Group_Uniform")
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Group_Uniform(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Group_Uniform")
        {
            LoadFields();
        }

        /// <summary>
        /// Also forwards tablename to the base constructor along with the DataSet. Like the other
        /// DataSet overload, it never calls LoadData.
        /// </summary>
        public Dm_Group_Uniform(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Group_Uniform")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call. UNIFORM_DATE and CREATED_DATE are the
            // only fields typed as DbType.DateTime.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_UNIFORM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIFORM_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_VN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
        }

        /// <summary>
        /// Both hooks are empty and do not call the base versions, so this object loads no other
        /// lookup data and refreshing does nothing.
        /// </summary>
        public override void LoadOtherDm()
        {

        }

        public override void RefreshDm()
        {
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_UNIFORM_TYPE;
        }
    }
}
