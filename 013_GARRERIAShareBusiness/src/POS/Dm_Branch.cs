/*
 * Describes the branch table to the shared data-object base. Each constructor may load rows, then
 * registers the column list, and the overrides supply a default for new rows, an organization
 * lookup table and a permission key. LoadFields relies on TableName, which the base constructor
 * receives as "Dm_Branch" before any of these bodies run. LoadOtherDm and RefreshDm both put
 * organization rows into the same DataSet that holds the branch rows, but LoadOtherDm does so only
 * when that table is absent.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;

namespace GARRERIA.ShareBusiness.POS
{
    public class Dm_Branch : ObjectBase
    {
        public Dm_Branch(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Branch")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Branch(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Branch")
        {
            // With isempty true no rows are loaded, but LoadFields still runs, so the column list
            // is ready for AddNew.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public Dm_Branch(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Branch")
        {
            // Rows come from the supplied DataSet, so LoadData is not called here.
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list is built on each call, so calling LoadFields again replaces the column
            // set instead of appending duplicates.
            this.mFieldCollection = new List<FieldInfo>();
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Int32, false));
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            // Only LABEL_ID and LABEL_NAME pass true as the last argument; every other field
            // passes false.
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LABEL_ID", DbType.String, true));
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LABEL_NAME", DbType.String, true));

            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_ID", DbType.String, false));
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AGENT_ID", DbType.String, false));
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "API_LINK", DbType.String, false));
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "API_USER_ID", DbType.String, false));
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "API_PASS", DbType.String, false));

            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_NAME", DbType.String, false));
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
            this.mFieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEC_USER_ID", DbType.String, false));
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // Each new row gets the current user's ID once the base has created it, so callers do
            // not have to set this column themselves.
            row["USER_ID"] = mGARRERIAMain.UserInfo.UserID;
            return row;
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table of that name exists, so the organization lookup is
            // loaded at most once per DataSet through this path.
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this loads without first checking whether DM_ORGANIZATION is
            // already present.
            mGARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
        }

        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_BRANCH;
        }
    }
}
