/*
 * Describes the Dm_Assessment_Skill table to the shared object base. Constructors read rows
 * through LoadData, skip the read when isempty is true, or reuse a caller's DataSet under a given
 * table name. Each one then registers the four columns in LoadFields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Assessment_Skill : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor
        public Dm_Assessment_Skill(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Assessment_Skill")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Rows come from ds under tablename, and no LoadData call is made here.
        /// </summary>
        public Dm_Assessment_Skill(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Assessment_Skill")
        {
            this.LoadFields();
        }

        public Dm_Assessment_Skill(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Assessment_Skill")
        {
            if (isempty == false) this.LoadData();
            this.LoadFields();
        }
        #endregion

        #region

        public override void LoadFields()
        {
            // A fresh list each time keeps repeated calls from adding duplicate entries.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_NAME", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPD_DATE", DbType.DateTime, true));
        }
        public override void SetRole()
        {
            // The new-style function is set without checking IsCheckSecurityNew, so
            // GARRERIAFunction is not assigned here.
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_ASSESSMENT_SKILL;
        }
        #endregion

    }
}
