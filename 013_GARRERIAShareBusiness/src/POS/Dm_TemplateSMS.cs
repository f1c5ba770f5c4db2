/*
 * Wraps the SMS template table in the ObjectBase data-object pattern. A constructor loads all
 * rows, skips loading when an empty object is asked for, or takes a supplied DataSet, and each one
 * ends by building the column list. AddNew stamps the current user's ID, and SetRole binds the
 * object to the DM_TEMPLATESMS function entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.POS
{
    [Serializable]
    public class Dm_TemplateSMS : ObjectBase
    {
        #region Innitial
        public Dm_TemplateSMS(GARRERIAMain ftsmain)
            :
            base(ftsmain, "Dm_TemplateSMS")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_TemplateSMS(GARRERIAMain ftsmain, bool isempty)
            :
            base(ftsmain, "Dm_TemplateSMS")
        {
            // With isempty true no rows are read, but the object still gets its field list.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        public Dm_TemplateSMS(GARRERIAMain ftsmain, DataSet ds)
            :
            base(ftsmain, ds, "Dm_TemplateSMS")
        {
            this.LoadFields();
        }
        #endregion
        #region Field Collection
        public override void LoadFields()
        {
            FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", System.Data.DbType.Int32,false));
            // TEMPLATE_ID, TEMPLATE_NAME and NOTIFICATIONS_TYPE are registered with true as the
            // last argument, unlike ACTIVE and USER_ID.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_NAME", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTIFICATIONS_TYPE", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", System.Data.DbType.String, false));
        }
        public override DataRow AddNew()
        {
            DataRow myrow = base.AddNew();
            // Every new row gets USER_ID from the logged-in user before it is returned.
            myrow["USER_ID"] = this.GARRERIAMain.UserInfo.UserID;
            return myrow;
        }
        #endregion
        #region Function Secure Manager

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_TEMPLATESMS;
        }
        #endregion
    }
}
