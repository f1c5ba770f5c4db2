/*
 * Job_Tran is a data object bound to the "Job_Tran" table. Each constructor passes the table name
 * to the base class, may load data, and then always builds the field list. LoadFields describes
 * seven columns: six shared code columns from common, plus the group id column from
 * Job_Tran_Group. LoadOtherDm adds three lookup tables to the DataSet, each only if it is not
 * already there: two loaded through other types, and one small line table built in memory. SetRole
 * ties the object to one permission constant.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using CyroTia.Management;
using System.Data.SqlClient;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran : ObjectBase
    {
        public Job_Tran(GARRERIAMain ftsmain)
            : base(ftsmain, "Job_Tran")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips LoadData, so the object starts with no rows but still gets
        /// its full field list; fields are built after data in both constructors.
        /// </summary>
        public Job_Tran(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Job_Tran")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again does not
            // duplicate descriptors.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, common.column_CodeID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, common.column_codedata, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, common.column_CodeName, DbType.String, true));
            // order_num is described as DbType.String, so its values are handled as text, and "10"
            // sorts before "9".
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, common.column_order_num, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, common.column_grpcd, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, common.column_is_delete, DbType.Int32, false));
            // The group id column comes from Job_Tran_Group, the same type whose table LoadOtherDm
            // adds to the DataSet.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Job_Tran_Group.column_id, DbType.Int32, false));
        }
        public override void LoadOtherDm()
        {
            // Tables.IndexOf returns -1 when no table has that name, so each lookup is added at
            // most once; adding a second table with the same name would throw
            // DuplicateNameException.
            if (DataSet.Tables.IndexOf(Job_Tran_Group.__tableName) < 0)
            {
                DataSet.Tables.Add(Job_Tran_Group.Load(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf(Hrm_Job.Dm_Job_Tran.__tableName) < 0)
            {
                DataSet.Tables.Add(Hrm_Job.Dm_Job_Tran.Load(GARRERIAMain));
            }
            // The line lookup is built in memory rather than read from the database, and its codes
            // are strings, so matches must compare "0", "1" and "2" as text.
            if (DataSet.Tables.IndexOf("dm_line") < 0)
            {
                DataTable dt = new DataTable();
                dt.TableName = "dm_line";
                DataColumn D_Key = dt.Columns.Add("line_cd", typeof(string));
                DataColumn D_Value = dt.Columns.Add("line_name", typeof(string));

                dt.Rows.Add(new object[] { "0", "None" });
                dt.Rows.Add(new object[] { "1", "Silver" });
                dt.Rows.Add(new object[] { "2", "Gold" });
                DataSet.Tables.Add(dt);
            }
        }
        public override void SetRole()
        {
            // The object's permission is fixed to this one function constant, whatever data it
            // holds.
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_JOB_TRAN;
        }
    }

}
