/*
 * Loads employee rows for a yearly skill-assessment Excel import from the stored procedure
 * sp_Grl_Employee_GetImport into the object's DataSet, and defines the columns of that import.
 * LoadFields builds the column list, while LoadData and LoadEmptyData each rebuild the shared cmd
 * field and refill the table named after the object, clearing it first. The public period field
 * must be set before either load runs, because its value is read when the command is built.
 * LoadEmptyData also points DataTable at the filled table and adds the organization table through
 * LoadOtherDm, and ListPeriod supplies the quarter choices.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR{
    public class Hr_Employee_Skill_Assessment_Year_ImportExcel : ObjectBase
    {
    	public int period;
        /// <summary>
        /// Rebuilt by every load call, so it only ever holds the command from the most recent load.
        /// </summary>
        private DbCommand cmd;
        /// <summary>
        /// Loads data inside the constructor, so period is still 0 for this first query; reload
        /// after setting period to get a specific quarter.
        /// </summary>
        public Hr_Employee_Skill_Assessment_Year_ImportExcel(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Skill_Assessment_Year_ImportExcel")
        {
        	LoadFields();
            LoadData();
        }
        
   /// <summary>
   /// Unlike the other constructor, this one loads data before the fields are defined, and skips
   /// the query entirely when isempty is true.
   /// </summary>
   public Hr_Employee_Skill_Assessment_Year_ImportExcel(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "Hr_Employee_Skill_Assessment_Year_ImportExcel") {
            if (!isempty) {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Each entry pairs a column name with its DbType; the final flag is true only for the date
        /// and numeric score columns and false for the text and boolean ones.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            #region Add Field into FieldCollection
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsSelect", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Error", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FullName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateOfEmployment", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HeadCount", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Division", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Salary1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Level1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FunctionSS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Establish", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Expansion", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProcessImprovement", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Interpersonal", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Achievement", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Resilience", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Discretion", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Communication", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Relationship", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QualityWORK", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Managemnt", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Plan", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Administration", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Leadership", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GrouthMindset", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Punctuality", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Concentration", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Integrity", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Inspiration", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MonthPoint", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsApproved", DbType.Boolean, false));
            // Semicolon-separated list naming the Error and Note columns, which LoadFields also
            // adds above.
            ExcludedFieldList = "Error;Note";
            #endregion
        }

        /// <summary>
        /// Queries with the first day of the working year as CurrentDate, and does not set
        /// DataTable or call LoadOtherDm, unlike LoadEmptyData.
        /// </summary>
        public override void LoadData()
        {
            string sqlcommand = "sp_Grl_Employee_GetImport";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(cmd, "ListOrganizationID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrOrganizationID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            // Built from GARRERIAMain.WorkingYear with month and day fixed at 1, so the date does
            // not depend on today's date.
            GARRERIAMain.DbMain.AddInParameter(cmd, "CurrentDate", DbType.Date, new DateTime(GARRERIAMain.WorkingYear, 1, 1));
            // The int period is passed under DbType.String, so the procedure receives a text value
            // such as "3" for Q3.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Period", DbType.String, period);
            // The procedure receives this template name as a plain string argument.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TVAdd", DbType.String, "Template_Add_HR_Employee_Skill_Assessment_Year");           
            // Clearing first stops the fill from adding onto rows left by an earlier load; on a
            // first load the table may not exist yet, hence the null check.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }

        /// <summary>
        /// Same query as LoadData except that CurrentDate is today's date; it then exposes the
        /// result as DataTable and makes sure the organization table is present.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlcommand = "sp_Grl_Employee_GetImport";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(cmd, "ListOrganizationID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrOrganizationID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "CurrentDate", DbType.Date, DateTime.Today);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Period", DbType.String, period);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TVAdd", DbType.String, "Template_Add_HR_Employee_Skill_Assessment_Year");
           if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Set only after the fill, so DataTable refers to the table that LoadDataSet has just
            // populated.
            DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Checks for a table named PR_Organization before adding, so repeated calls do not try to
        /// add the table a second time.
        /// </summary>
        public override void LoadOtherDm() {
            if (DataSet.Tables.IndexOf("PR_Organization") < 0) {
                // A copy is added because a DataTable that already belongs to one DataSet cannot
                // be added to another.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
    	/// <summary>
    	/// Values are the strings "1" to "4" with labels Q1 to Q4, which matches the quarter
    	/// numbers that period sends to the procedure.
    	/// </summary>
    	public static List<ItemCombobox> ListPeriod()
        {
        	return new List<ItemCombobox>(){new ItemCombobox("1", "Q1"),
        		new ItemCombobox("2", "Q2"),
        		new ItemCombobox("3", "Q3"),
        		new ItemCombobox("4", "Q4"),
        	};
        }
    }
}
