/*
 * Loads employee rows from HR_EMPLOYEE_STAGE into the shared DataSet under this object's table
 * name, using one base SELECT that also derives age and seniority columns. The constructor
 * registers the field metadata and then runs LoadData. LoadData, LoadEmptyData and
 * LoadDataByPr_Key each take the SELECT from GetSelectCmd, add conditions, clear any existing
 * DataTable rows, fill DataSet and point DataTable at the filled table. LoadData's filter and
 * parameter depend on the YearTime field, which a caller sets before reloading.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Training
{
    public partial class Hr_Employee_Stage : ObjectBase
    {
        #region Fields
        public int NEXT_MONTH = 1;
        #endregion

        #region Constructor
        /// <summary>
        /// LoadData runs here while YearTime still holds its default DateTime.MinValue, so the
        /// first load always takes the branch for dates before 2014.
        /// </summary>
        public Hr_Employee_Stage(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Stage")
        {
            LoadFields();
            LoadData();
        }
        #endregion

        #region Methods

        #region Load Fields

        /// <summary>
        /// Declares the mapped columns and their database types; AGE, REAL_AGE and SENIOR have the
        /// same names as the computed aliases in GetSelectCmd.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROFILE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_KEY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BIRTH_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOIN_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POST_ID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FULLNAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_CODE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_PST_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ODP_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_GENDER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AGE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REAL_AGE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SENIOR", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EDUCATIONAL_LEVEL_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_SKILL_LEVEL_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_WORKTYPE_ID", DbType.String, true));
            ExcludedFieldList = "DELETED, USERNAME, MODIFIED_DATE, NV97";
        }
        #endregion

        #region LoadData

        /// <summary>
        /// AGE and REAL_AGE divide the day count since BIRTH_DATE by 365, rounded to 0 and 2
        /// places: 10,000 days gives 27.397, so AGE is 27 and REAL_AGE is 27.40. SENIOR is the day
        /// count since CONTRACT_EFFECTIVE_DATE, rounded but not divided. EFF_START_DATE and
        /// EFF_END_DATE are selected but are not in FieldCollection.
        /// </summary>
        private string GetSelectCmd()
        {
            return @"SELECT EFF_START_DATE,
                         EFF_END_DATE, 
                         PR_KEY,
                         PROFILE_ID, 
                         UNIT_KEY,
                         ORGANIZATION_ID, 
                         BIRTH_DATE,
                         JOIN_DATE, POST_ID, 
                         FULLNAME, 
                         PR_CODE,
                         PR_NAME, 
                         PR_PST_NAME, 
                         PR_ODP_NAME, 
                         PR_GENDER, 
                         ROUND(EXTRACT (DAY FROM (sysdate - BIRTH_DATE)) /365,0) AGE,
                         ROUND(EXTRACT (DAY FROM (sysdate - BIRTH_DATE)) / 365,2) REAL_AGE,
                         ROUND(EXTRACT (DAY FROM (sysdate - CONTRACT_EFFECTIVE_DATE)),0) SENIOR,
                         EDUCATIONAL_LEVEL_ID,
                         PR_SKILL_LEVEL_ID, 
                         PR_WORKTYPE_ID 
                    FROM HR_EMPLOYEE_STAGE";
        }
        /// <summary>
        /// Wraps the same SELECT with SQLString.GetEmptyData, so the table gets the query's
        /// columns. It then calls LoadOtherDm, which neither of the other load methods calls.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCmd = SQLString.GetEmptyData(this.GetSelectCmd(), "Hr_Employee_Stage");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Chooses the filter in LoadData; from 1 January 2014 on, it also makes LoadData add a
        /// PR_KEY parameter built from its year.
        /// </summary>
        public DateTime YearTime;
        public override void LoadData()
        {
            string sqlCmd = GetSelectCmd();

            // Both branches keep only rows whose EFF_END_DATE is 31/12/9999. Only this branch adds
            // a PR_KEY condition built from the user's ListPrOrganizationID, and only for users in
            // the PRSANDOFFICERS group.
            if (YearTime >= new DateTime(2014, 01, 01))
            {
                sqlCmd = SQLString.AddCondition(sqlCmd, "WHERE EFF_END_DATE = TO_DATE('31/12/9999', 'DD/MM/YYYY')");
                if (UserGroup.CheckUserGroup(GARRERIAMain.UserInfo.UserGroupID, "PRSANDOFFICERS"))
                    sqlCmd = SQLString.AddCondition(sqlCmd, "PR_KEY", Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
            }
            else
                sqlCmd = SQLString.AddCondition(sqlCmd, "WHERE EFF_END_DATE = TO_DATE('31/12/9999', 'DD/MM/YYYY')");

            // The ordering is appended after every WHERE condition has been added.
            sqlCmd = SQLString.AddCondition(sqlCmd, "ORDER BY DEPARTMENT_SER_NUM, FULLNAME, PR_CODE");
            
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);

            // Clears the current rows first, so rows from an earlier load are not kept in the
            // table that LoadDataSet fills.
            if (DataTable != null)
                DataTable.Clear();

            // Uses the same 2014 test as the filter above; for a YearTime in 2015 the value is
            // 2015 + 6001000000 = 6001002015.
            if (YearTime >= new DateTime(2014, 01, 01))
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Decimal, YearTime.Year + 6001000000);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads rows whose PR_KEY equals the given value, bound as a string to :PR_KEY. It applies
        /// neither the EFF_END_DATE filter nor the ordering that LoadData uses.
        /// </summary>
        public void LoadDataByPr_Key(string PR_KEY)
        {
            string sqlCmd = this.GetSelectCmd();
            sqlCmd = SQLString.AddCondition(sqlCmd, "PR_KEY = :PR_KEY");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, PR_KEY);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        #endregion

        #endregion
    }
}
