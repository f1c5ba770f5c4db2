/*
 * Wraps the DM_PRICE_LEVEL table of price levels and offers the same three constructor modes as
 * the other ObjectBase tables. It registers the level's fields, picks a security function
 * according to the active security scheme, and gives each new row a default DM_TYPE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public partial class Dm_Price_Level : ObjectBase
    {
        public Dm_Price_Level(GARRERIAMain ftsmain)
            : base(ftsmain, ObjectName.DM_PRICE_LEVEL)
        {
            LoadData();
            LoadFields();
        }

        public Dm_Price_Level(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ObjectName.DM_PRICE_LEVEL)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Price_Level(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, ObjectName.DM_PRICE_LEVEL)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PRICE_LEVEL_ID, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PRICE_LEVEL_DESC, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.DM_TYPE, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PURC_SALE, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.NOTES, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ACTIVE, DbType.Boolean));
        }

        public override void SetRole()
        {
            // When IsCheckSecurityNew is true, the CRUD function from the newer collection is
            // assigned; otherwise the older collection's DM_PRICE_LEVEL function is used, so only
            // one of the two fields is set.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_PRICE_LEVEL;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_PRICE_LEVEL;
            }
        }

        public override DataRow AddNew()
        {
            // The base class creates the row first; DM_TYPE is then preset to IssueReceive.ISSUE,
            // and callers can overwrite it before saving.
            DataRow newRow = base.AddNew();
            newRow[FieldName.DM_TYPE] = IssueReceive.ISSUE;
            return newRow;
        }
    }
}
