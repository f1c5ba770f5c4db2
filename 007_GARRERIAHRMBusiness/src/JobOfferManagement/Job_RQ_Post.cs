/*
 * Job_RQ_Post is a data object bound to the "Job_RQ_Post" table. It uses the same constructor
 * pattern: an optional data load, then the field list. Its twelve field descriptors take their
 * column names from the constants declared on Int_Request_Closeout. LoadOtherDm fetches two lookup
 * tables through TableManager.LoadTableByCommand, each only when the DataSet has no table of that
 * name. Each call passes the DataSet, the lookup table name, this object's TableName, a column and
 * a key field.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using CyroTia.Management;
using GARRERIA.ShareBusiness;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Job_RQ_Post : ObjectBase
    {
        public Job_RQ_Post(GARRERIAMain ftsmain) : base(ftsmain, "Job_RQ_Post")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty set to true no rows are loaded, but the field descriptors are still built
        /// so the object can be used for new entries.
        /// </summary>
        public Job_RQ_Post(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Job_RQ_Post")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // A fresh list on every call keeps repeated LoadFields calls from stacking duplicate
            // descriptors.
            FieldCollection = new List<FieldInfo>();

            // Of the twelve columns, only num and strno are typed as strings; all the others are
            // Int32 codes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_id, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_co, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_num, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_post, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_OTCogy, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_strno, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_plant, DbType.Int32, true));
            // The constant name is spelled "deparetment" and must be used exactly as declared on
            // Int_Request_Closeout.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_deparetment, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_building, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_Section, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_line, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Int_Request_Closeout.column_Int_Request_Closeout_position, DbType.Int32, true));
        }
        public override void LoadOtherDm()
        {
            // The account group lookup is requested only when the DataSet has no table with its
            // name, so repeated calls do not load it again.
            if (DataSet.Tables.IndexOf(CyroTia.Management.dm_account_group.__tableName) < 0)
            {
                // keyField is the same co_cd column passed as the fourth argument, so both the
                // column and the key refer to co_cd.
                string keyField = CyroTia.Management.dm_account_group.column_co_cd;
                DataTable dtParent = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, CyroTia.Management.dm_account_group.__tableName, TableName, CyroTia.Management.dm_account_group.column_co_cd, keyField);
            }
            if (DataSet.Tables.IndexOf(common.__tableName) < 0)
            {
                // For the common code lookup, the key is CodeID, while the column argument is
                // taken from Int_Request_Replacement's reson constant.
                string keyField = common.column_CodeID;
                DataTable dtParent = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, common.__tableName, TableName, Int_Request_Replacement.column_Int_Request_Replacement_reson, keyField);
            }
        }
    }
}
