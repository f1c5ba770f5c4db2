/*
 * Wraps the specialisation catalogue table bound to DMObjects.DM_SPECIALIZED, in the same
 * construct-then-describe order as the other catalogue classes. Constructors hand the table
 * identity to the base. They load rows only when the object is not empty and not given a DataSet,
 * and each one ends with LoadFields. CODE and NAME are registered with true, and DESCRIPTION and
 * CREATED_BY with false. SetRole chooses between two function collections depending on
 * IsCheckSecurityNew.
 */
namespace GARRERIA.ShareBusiness.HR
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;

    public class Dm_Specialized : ObjectBase
    {
        #region Constructors
        public Dm_Specialized(GARRERIAMain ftsmain)
            : base(ftsmain, DMObjects.DM_SPECIALIZED)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Specialized(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DMObjects.DM_SPECIALIZED)
        {
            // When isempty is false, rows are loaded before the fields; when it is true, only the
            // field list is built.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Reuses a DataSet the caller supplies, so LoadData is not called from this constructor.
        /// </summary>
        public Dm_Specialized(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DMObjects.DM_SPECIALIZED)
        {
            LoadFields();
        }
        public Dm_Specialized(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, DMObjects.DM_SPECIALIZED)
        {
            LoadFields();

        }
        #endregion
        #region Methods
        public override void LoadFields()
        {
            // Assigns a new list each time, so the collection holds exactly these four fields in
            // this order.
            base.FieldCollection = new List<FieldInfo>();
            //Public fields
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.DESCRIPTION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.CREATED_BY, DbType.String, false));
        }
        public override void SetRole()
        {
            // A true flag selects CRUD_DM_SPECIALIZED from MIRORIAFunctionCollection; false
            // selects DM_SPECIALIZED from GARRERIAFunctionCollection.
            if (base.GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_SPECIALIZED;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_SPECIALIZED;
        }
        #endregion
    }
}
