/*
 * Defines the business object for MES timeline records, with an ID, three descriptive string
 * columns and audit columns. Four constructors cover two cases. Two of them create the object from
 * its name and optionally call LoadData. The other two attach it to a DataSet the caller supplies,
 * optionally with a table name, and only build fields, never loading data themselves. SetRole adds
 * nothing to the base behaviour.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.MES
{
    public class Dm_Mes_Timeline : GARRERIA.Base.Classes.ObjectBase
    {

        public Dm_Mes_Timeline(GARRERIAMain ftsmain) :
            base(ftsmain, ObjectName.DM_MES_TIMELINE)
        {
            LoadFields();
            LoadData();
        }

        public Dm_Mes_Timeline(GARRERIAMain ftsmain,
                                  bool isempty) :
            base(ftsmain, ObjectName.DM_MES_TIMELINE)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Works on a DataSet the caller already holds. LoadData is not called, so whatever the
        /// DataSet contains is what the object sees.
        /// </summary>
        public Dm_Mes_Timeline(GARRERIAMain ftsmain,
                                  DataSet ds) :
            base(ftsmain, ds, ObjectName.DM_MES_TIMELINE)
        {
            LoadFields();
        }

        /// <summary>
        /// Also passes an explicit table name to the base alongside the object name, and likewise
        /// leaves loading to the caller.
        /// </summary>
        public Dm_Mes_Timeline(GARRERIAMain ftsmain,
                                  DataSet ds, string tablename) :
            base(ftsmain, ds, tablename, ObjectName.DM_MES_TIMELINE)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MES_TIMELINE_ID", DbType.Int32, IsCheckId));
            // The three TIMELINE columns carry no check or log flag, so they use the
            // three-argument GetFieldInfo overload.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMELINE_TYPE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMELINE_PROCESS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMELINE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_ID", DbType.String, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_ID", DbType.String, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, IsLog));
            // ExcludedFieldList is reassigned every time LoadFields runs, overwriting any value
            // set before the call.
            ExcludedFieldList = "";
        }

        /// <summary>
        /// This override only calls base.SetRole and adds no role logic of its own.
        /// </summary>
        public override void SetRole()
        {
            base.SetRole();
        }
    }
}
