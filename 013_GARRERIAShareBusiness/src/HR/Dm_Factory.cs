/*
 * Maps the Dm_Factory table onto the ObjectBase data model with nine columns, covering factory,
 * location, company and organisation details. The constructors either load rows or adopt a
 * caller's DataSet, and then LoadFields describes the columns. SetRole always takes the MIRORIA
 * scheme, and LoadOtherDm adds a localized Dm_Factory table to the DataSet when it is not already
 * there.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Factory : ObjectBase
    {
        /// <summary>
        /// Loads rows first and builds the field list after, the same order as the isempty false
        /// path.
        /// </summary>
        public Dm_Factory(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Factory")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Factory(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Factory")
        {
            if (isempty == false) LoadData();
            LoadFields();
        }
        public Dm_Factory(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Factory")
        {
            LoadFields();
        }
        public Dm_Factory(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Factory")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Only FACTORY_ID and FACTORY_NAME are passed true. The remaining seven columns,
            // including LOCATION_ID and the company fields, are passed false.
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FACTORY_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FACTORY_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_BY", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OR_ENTERPRISE_CD", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATIONAL_TYPE", DbType.String, false));
        }
        public override void SetRole()
        {
            // Always uses the newer security scheme, with no fallback to GARRERIAFunction.
            mMIRORIAFunction = new Base.Security.MIRORIAFunction(MIRORIAFunctionCollection.CRUD_DM_FACTORY);
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no extra lookup table is loaded at all.
            if (NoDanhmuc == false)
            {
                // IndexOf returns -1 for a missing table, so the localized table is loaded only
                // when the DataSet does not already hold a Dm_Factory table. This keeps repeated
                // calls from loading it twice.
                if (DataSet.Tables.IndexOf("Dm_Factory") < 0)
                {
                    // The returned table is not read afterwards; only the load into DataSet
                    // matters here.
                    DataTable dtFactory = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Factory", "Dm_Factory", "");
                }
            }
        }
    }
}
