/*
 * Maps the Dm_Foreign_Language table onto the ObjectBase data model. The constructors choose
 * between loading rows now, leaving the object empty, or using a caller's DataSet, and in every
 * case LoadFields then registers the language code, name and audit columns. SetRole picks a
 * permission by the active security scheme.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Foreign_Language : ObjectBase
    {
        public Dm_Foreign_Language(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Foreign_Language")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, the object gets its field list but no rows.
        /// </summary>
        public Dm_Foreign_Language(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Foreign_Language")
        {
            if (isempty == false) LoadData();
            LoadFields();
        }
        public Dm_Foreign_Language(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Foreign_Language")
        {
            LoadFields();
        }
        public Dm_Foreign_Language(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Foreign_Language")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilt on each call, so repeated calls do not duplicate entries. LANGUAGE_ID and
            // LANGUAGE_NAME are the ones passed true.
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANGUAGE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANGUAGE_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_BY", DbType.String, false));
        }
        public override void SetRole()
        {
            // When the new scheme is on, only the MIRORIA function is set. Otherwise only
            // GARRERIAFunction is set.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_FOREIGN_LANGUAGE;
                return;
            }
            else GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.DM_FOREIGN_LANGUAGE;
        }
    }
}
