/*
 * Wraps the Dm_Project_Job_Permission table as a data object with two integer fields, ORG_ID and
 * PROJECT_JOB_ID. The constructors optionally load rows and then register those fields.
 * LoadOtherDm adds the Dm_Project_Job and Pr_Organization lookup tables to the shared DataSet,
 * each only when no table of that name is already there.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Project_Job_Permission : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Project_Job_Permission(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Project_Job_Permission")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so no rows are read, but LoadFields still runs
        /// and the field list is set either way.
        /// </summary>
        public Dm_Project_Job_Permission(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Project_Job_Permission")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {

            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROJECT_JOB_ID", DbType.Int32, true));


        }

        public override void LoadOtherDm()
        {
            // Checking by name first keeps repeated calls from loading Dm_Project_Job into the
            // same DataSet a second time.
            if (DataSet.Tables.IndexOf("Dm_Project_Job") < 0)
            {
                string FieldDate = "";
                System.Data.DataTable dtDm_Project_Job = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Project_Job", "Pr_Organization", "ORGANIZATION_ID", FieldDate);
            }
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                // A copy is added instead of the shared TablePr_Hr_Organization, since a DataTable
                // can belong to only one DataSet. Edits made through this DataSet then leave the
                // shared table untouched.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }


        }
    }
}
