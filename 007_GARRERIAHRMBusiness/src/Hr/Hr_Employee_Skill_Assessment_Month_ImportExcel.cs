/*
 * Loads one employee-month skill-assessment table for an Excel import screen, on top of the
 * ObjectBase data layer. LoadFields declares the columns with their DbTypes and lists the four
 * audit columns as excluded. LoadData builds a SQL string from Str fragments, narrows it to the
 * user's organizations, binds Start_Date and End_Date, fills the DataSet and then writes both
 * dates into every row. LoadEmptyData loads the table through SQLString.GetViewEmpty instead,
 * points DataTable at it and adds an organization lookup table through LoadOtherDm. The
 * constructors call LoadData before a caller can change the two dates, so that first load always
 * uses today for both.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base;

    /// <summary>
    /// Summary description for Hr_Employee_Skill_Assessment_Month_ImportExcel.
    /// </summary>
    public class Hr_Employee_Skill_Assessment_Month_ImportExcel : ObjectBase
    {
        /// <summary>
        /// Bound to the parameter named after Assessment_Date in LoadData and written back into
        /// that column of every loaded row. To load another range, set this and call LoadData
        /// again.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        /// <summary>
        /// Bound to the parameter named after Approved_Date in LoadData and written into that
        /// column of every loaded row, in the same way as Start_Date.
        /// </summary>
        public DateTime End_Date = DateTime.Today;
        public Hr_Employee_Skill_Assessment_Month_ImportExcel(GARRERIAMain ftsmain)
            : base(ftsmain, Str.Hr_Employee_Skill_Assessment_Month_ImportExcel)
        {
            // Here the field list is built before the query runs. The other constructor runs
            // LoadData first and LoadFields afterwards.
            LoadFields();
            LoadData();
        }
        public Hr_Employee_Skill_Assessment_Month_ImportExcel(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Str.Hr_Employee_Skill_Assessment_Month_ImportExcel)
        {
            // With isempty true the query is skipped, so this class loads no rows. LoadFields
            // still runs in both cases.
            if (isempty == false)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the earlier
            // definitions instead of appending duplicates.
            this.FieldCollection = new List<FieldInfo>();
            // Add field for FieldCollection
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_ID, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Code, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Pr_Organization_Code, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Pr_Organization_ID, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Pr_Organization_Name, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Pr_Organization_Name_En, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_ID, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Code, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Name, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Name_En, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Assessment_Date, DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Assessment_Month, DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Assessment_Year, DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Remarks, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Status, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Approved, DbType.Boolean));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Approved_Date, DbType.DateTime2));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Approver_ID, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Approver_Name, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Fraction_Of_Work, DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Efficient_Work, DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Coordination, DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Team_Work_Participation_Effort, DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Assessment_Point, DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Assessment_Request, DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Assessment_Request_Remarks, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Strengths, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Weakness, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Suggested_Improvements, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Created_By, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Created_Date, DbType.DateTime2));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Modified_By, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Modified_Date, DbType.DateTime2));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Str.Hr_Employee_Skill_Assessment_Month_Note, DbType.String));

            // One string holding the four audit column names joined by semicolons, with no
            // trailing separator.
            this.ExcludedFieldList = Str.Created_By + ";" + Str.Created_Date + ";" + Str.Modified_By + ";" + Str.Modified_Date;
        }
        public override void LoadData()
        {
            // The ConditionList system variable is read on every load and passed through
            // Functions.PopulateString before it is spliced in as slot 5.
            string conditionList = GARRERIAMain.SystemVars.GetSystemVar(Str.ConditionList).ToString();
            // Populate string into array string
            string[] prams = new string[15];
            // The SQL text is the 15 slots joined in index order, so moving a slot changes the
            // statement. Odd slots hold parameter names from BuildParameterName: the Approved_Date
            // name appears four times and the Assessment_Date name twice. Below, only one value is
            // bound for each name.
            prams[0] = Str.Hr_Employee_Skill_Assessment_Month;
            prams[1] = GARRERIAMain.BuildParameterName(Str.Hr_Employee_Skill_Assessment_Month_Approved_Date);
            prams[2] = Str.Hr_Employee_ID;
            prams[3] = GARRERIAMain.BuildParameterName(Str.Hr_Employee_Skill_Assessment_Month_Approved_Date);
            prams[4] = Str.Pr_Organization_ID;
            prams[5] = Functions.PopulateString(conditionList);
            prams[6] = Str.Hr_Employee_Code;
            prams[7] = GARRERIAMain.BuildParameterName(Str.Hr_Employee_Skill_Assessment_Month_Assessment_Date);
            prams[8] = Str.Hr_Employee;
            prams[9] = GARRERIAMain.BuildParameterName(Str.Hr_Employee_Skill_Assessment_Month_Approved_Date);
            prams[10] = Str.Pr_Organization_Code;
            prams[11] = GARRERIAMain.BuildParameterName(Str.Hr_Employee_Skill_Assessment_Month_Assessment_Date);
            prams[12] = Str.Hr_Employee_Name;
            prams[13] = GARRERIAMain.BuildParameterName(Str.Hr_Employee_Skill_Assessment_Month_Approved_Date);
            prams[14] = Str.Hr_Employee_Skill_Assessment_Month_ID;
            string sqlCommand = string.Concat(prams);
            // The ConditionPrOrganization placeholder is replaced only when the user has
            // organizations listed. With an empty list the text stays as built.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                sqlCommand = sqlCommand.Replace(Str.ConditionPrOrganization, Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Add parameters
            GARRERIAMain.DbMain.AddInParameter(cmd, Str.Hr_Employee_Skill_Assessment_Month_Assessment_Date, DbType.DateTime, Start_Date);
            // Start_Date is bound on the line above under the Assessment_Date name. Both values
            // are added as DbType.DateTime.
            GARRERIAMain.DbMain.AddInParameter(cmd, Str.Hr_Employee_Skill_Assessment_Month_Approved_Date, DbType.DateTime, End_Date);

            // Clearing first stops a reload from adding its rows to those of an earlier call. The
            // null check covers the first load, when no table of that name exists yet.
            if (DataSet.Tables[Str.Hr_Employee_Skill_Assessment_Month_ImportExcel] != null)
                DataSet.Tables[Str.Hr_Employee_Skill_Assessment_Month_ImportExcel].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            // Conver date data
            if (DataSet.Tables[Str.Hr_Employee_Skill_Assessment_Month_ImportExcel].Rows.Count > 0)
            {
                // The loop reads DataTable, which this file assigns only in LoadEmptyData. It does
                // not look up the table that was just filled by name.
                foreach (DataRow dr in DataTable.Rows)
                {
                    // Each row's two date columns are overwritten with the requested range as
                    // eight-digit year-month-day text from the "yyyyMMdd" format. Whatever the
                    // query returned for these columns is replaced.
                    dr[Str.Hr_Employee_Skill_Assessment_Month_Assessment_Date] = Start_Date.ToString("yyyyMMdd");
                    dr[Str.Hr_Employee_Skill_Assessment_Month_Approved_Date] = End_Date.ToString("yyyyMMdd");
                }
            }
        }

        public override void SetRole()
        {
            // Under the newer security scheme only mMIRORIAFunction is set and the method returns
            // early; otherwise only GARRERIAFunction is set, so exactly one of the two is assigned
            // per call.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_SKILL_ASSESSMENT_MONTH;
                return;
            }
            GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_SKILL_ASSESSMENT_MONTH;
        }
        public override void LoadEmptyData()
        {
            // The table is filled from the statement that SQLString.GetViewEmpty builds for
            // TableName, with no parameters, so Start_Date and End_Date play no part here.
            string sqlCommand = SQLString.GetViewEmpty(this.TableName);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataSet.Tables[Str.Hr_Employee_Skill_Assessment_Month_ImportExcel] != null)
                DataSet.Tables[Str.Hr_Employee_Skill_Assessment_Month_ImportExcel].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            // Unlike LoadData, this path points DataTable at the filled table, and the row loop in
            // LoadData later reads that reference.
            DataTable = DataSet.Tables[Str.Hr_Employee_Skill_Assessment_Month_ImportExcel];
            // In this file, the organization lookup table is added only on the empty-load path.
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has that name. Once a table named
            // Str.Pr_Organization is present, further calls add nothing, which avoids a
            // duplicate-name error.
            if (DataSet.Tables.IndexOf(Str.Pr_Organization) < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet. Adding the
                // shared TablePr_Hr_Organization itself would fail if it already belonged to
                // another set, and the copy keeps edits here from reaching the shared table.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

        }
    }


}
