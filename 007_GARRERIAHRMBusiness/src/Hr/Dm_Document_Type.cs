/*
 * Describes one document-type table to the shared object framework by pairing each column name
 * with a database type through FieldManager. The constructors choose where rows come from: the
 * single-argument form always queries through LoadData, the flag form queries only when isempty is
 * false, and the DataSet forms take rows already held by the caller. Every constructor calls
 * LoadFields last, so the field list exists whatever the data source. The role, lookup and refresh
 * hooks are empty, and rule checking goes straight to the base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Document_Type : ObjectBase
    {
        #region Contructor

        public Dm_Document_Type(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIASystem.DEV_HRM_HR_DM_DOCUMENT_TYPE)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, no rows are loaded, but the field list is still built.
        /// </summary>
        public Dm_Document_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIASystem.DEV_HRM_HR_DM_DOCUMENT_TYPE)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// No LoadData call here, so the object works only on the rows already in the supplied
        /// DataSet.
        /// </summary>
        public Dm_Document_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIASystem.DEV_HRM_HR_DM_DOCUMENT_TYPE)
        {
            LoadFields();
        }

        public Dm_Document_Type(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GARRERIASystem.DEV_HRM_HR_DM_DOCUMENT_TYPE)
        {
            LoadFields();
        }
        #endregion

        /// <summary>
        /// Replaces the list on each call rather than adding to it, so calling it twice still
        /// leaves six fields.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_TYPE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTHOR", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE__NO_ACTION", DbType.Int16));
        }

        /// <summary>
        /// Assigns no function, unlike the reward class, which sets its CRUD function here.
        /// </summary>
        public override void SetRole()
        {
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void LoadOtherDm()
        {

        }

        public override void RefreshDm()
        {

        }
    }
}
