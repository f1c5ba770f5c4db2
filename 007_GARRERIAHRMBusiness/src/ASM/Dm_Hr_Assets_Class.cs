/*
 * Data access for the Dm_Hr_Assets_Class table, built on ObjectBase. It declares seven string
 * columns and links the object to a CRUD permission. The constructor optionally queries the data,
 * then loads the lookup tables, then the fields. The nodanhmuc flag goes to the base class and
 * comes back as NoDanhmuc. When it is set, loading of the Dm_Hr_WorkPlace table is skipped.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Dm_Hr_Assets_Class : ObjectBase
    {
        public Dm_Hr_Assets_Class(GARRERIAMain ftsmain, Boolean isempty, Boolean nodanhmuc)
            : base(ftsmain, "Dm_Hr_Assets_Class", nodanhmuc)
        {
            // With isempty true no query runs, but the lookup tables and fields are still
            // prepared.
            if (!isempty)
            {
                LoadData();
            }
            // Runs whether or not data was loaded, so the lookup is present even for an empty
            // object.
            LoadOtherDm();
            LoadFields();
        }

        public override void LoadFields()
        {
            // Creates a new list, so a repeated call replaces the columns instead of appending.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Hr_Assets_ClassID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Category", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "State", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rank", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Hr_Assets_CalendarID", DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            // NoDanhmuc reflects the nodanhmuc constructor argument. When it is true, no lookup
            // table is loaded.
            if (!NoDanhmuc)
            {
                // Loads Dm_Hr_WorkPlace only if it is not already in the DataSet, which avoids a
                // second copy.
                if (DataSet.Tables.IndexOf("Dm_Hr_WorkPlace") < 0)
                {
                    DataTable dtDm_Hr_WorkPlace = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_WorkPlace", Constant.TABLE, Constant.SQLSERVER);
                }
            }
        }
        public override void SetRole()
        {
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_ASSETS_CLASS;
        }
    }


}
