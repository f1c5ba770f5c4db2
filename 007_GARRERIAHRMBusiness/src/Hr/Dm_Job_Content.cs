/*
 * Represents DM_JOB_CONTENT_TABLE rows through ObjectBase: the constructors read rows unless
 * isempty is true, then register ten typed field definitions from the FieldManager. LoadOtherDm
 * gathers four lookup tables into the same DataSet. Organization, customer filter and job group
 * come through TableManager's localized loading, and job priority level comes through
 * Job_Priority_Level.Load. Each is loaded only when no table of that name is present yet. LoadData
 * and LoadEmptyData defer entirely to ObjectBase.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Global.Security;
using GARRERIA.HRMBusiness.Hrm_Job;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Class Dm_Job_Content
    /// </summary>
    public class Dm_Job_Content : ObjectBase
    {
        /// <summary>
        /// Construct Dm_Job_Content
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public Dm_Job_Content(GARRERIAMain ftsmain)
            : base(ftsmain, HR.TableName.DM_JOB_CONTENT_TABLE)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Job_Content(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HR.TableName.DM_JOB_CONTENT_TABLE)
        {
            // LoadFields runs whether or not rows were read, so an empty object still carries its
            // field definitions.
            if (!isempty)
                LoadData();
            LoadFields();

        }
        /// <summary>
        /// Load thong tin tat ca fields cua Dm_Job_Content
        /// </summary>
        public override void LoadFields()
        {
            // Replacing the list keeps repeated calls from doubling entries; HID_RECORD_COL is
            // Int32, LAST_UPD_DATE is DateTime, and the other eight fields are strings.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.DESCRIPTION, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.PROCESSES_DESCRIPTION, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.WORK_DETAIL_DESCRIPTION, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.RELATIONSHIP, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.CONSTITUTES, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.EMPLOYEE_CONTROL, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.HID_RECORD_COL, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.RECORD_STATUS, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.USER_CODE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.LAST_UPD_DATE, DbType.DateTime));
        }
        /// <summary>
        /// Load thong tin empty cua Dm_Job_Content
        /// </summary>
        public override void LoadEmptyData()
        {

            // Adds nothing to the base behaviour; the override only gives a place to extend it.
            base.LoadEmptyData();
        }

        /// <summary>
        /// Load thong tin các table phụ Dm_Job_Content
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each load is guarded by a name lookup in the DataSet, where IndexOf returns -1 when
            // the table is absent, because adding a second table with the same name to a
            // DataTableCollection throws.
            if (DataSet.Tables.IndexOf(HR.TableName.HR_ORGANIZATION_TABLE) < 0)
            {

                // TableManager receives the DataSet itself together with the HR module name and
                // F.ALL, so this method adds nothing to the DataSet on its own for these three
                // tables.
                DataTable Hr_Organization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HR.TableName.HR_ORGANIZATION_TABLE, HR.TableName.HR_MODULE, F.ALL);
            }

            if (DataSet.Tables.IndexOf(HR.TableName.HR_CUST_FILTER_TABLE) < 0)
            {
                DataTable Hrm_Cust_Filter = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HR.TableName.HR_CUST_FILTER_TABLE, HR.TableName.HR_MODULE, F.ALL);
            }

            if (DataSet.Tables.IndexOf(HR.TableName.HR_JOB_GROUP_TABLE) < 0)
            {
                DataTable Hr_Job_Group = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HR.TableName.HR_JOB_GROUP_TABLE, HR.TableName.HR_MODULE, F.ALL);
            }

            if (DataSet.Tables.IndexOf(HR.TableName.DM_JOB_PRIORITY_LEVEL) < 0)
            {
                // Here the returned table is added directly, so the guard above only stops a
                // second copy on a later call if the table Load returns is named
                // DM_JOB_PRIORITY_LEVEL.
                DataSet.Tables.Add(Job_Priority_Level.Load(GARRERIAMain, HR.TableName.DM_JOB_PRIORITY_LEVEL));
            }
        }
        /// <summary>
        /// Load thong tin Dm_Job_Content
        /// </summary>
        public override void LoadData()
        {
            // Like LoadEmptyData, this passes straight through to ObjectBase.LoadData.
            base.LoadData();
        }
    }
}
