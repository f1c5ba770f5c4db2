/*
 * Wraps the skill catalogue table bound to DMObjects.DM_SKILL in the same order as the other
 * catalogue classes: the base binds the table, and LoadData runs unless the object is built empty
 * or from a supplied DataSet. LoadFields then builds the field list last. The four-argument
 * constructor lets the caller choose which table inside the DataSet to use. SetRole picks between
 * two security function schemes based on a flag on the main object.
 */
namespace GARRERIA.ShareBusiness.HR
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;

    public class Dm_Skill : ObjectBase
    {
        #region Constructors
        public Dm_Skill(GARRERIAMain ftsmain)
            : base(ftsmain, DMObjects.DM_SKILL)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Skill(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DMObjects.DM_SKILL)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Skill(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DMObjects.DM_SKILL)
        {
            LoadFields();
        }
        /// <summary>
        /// Forwards tablename to the base together with the shared DataSet; LoadData is not called
        /// here.
        /// </summary>
        public Dm_Skill(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, DMObjects.DM_SKILL)
        {
            LoadFields();

        }
        #endregion
        #region Methods
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            //Public fields
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.DESCRIPTION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.CREATED_BY, DbType.String, false));
            // The sibling catalogues register CODE with true, but here it gets false, which puts
            // it in the same group as DESCRIPTION and CREATED_BY.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.CODE, DbType.String, false));
        }
        public override void SetRole()
        {
            // When IsCheckSecurityNew is set, only mMIRORIAFunction is assigned; otherwise only
            // GARRERIAFunction is. The other member keeps whatever value it had before.
            if (base.GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_SKILL;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_SKILL;
        }
        #endregion
    }
}
