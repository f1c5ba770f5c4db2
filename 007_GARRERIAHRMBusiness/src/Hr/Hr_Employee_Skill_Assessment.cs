/*
 * Loads, filters, seeds and imports employee skill assessment rows held in a DataSet table, with a
 * month view and a year view. The public flags ismonth and isyear, together with type_data and the
 * Day_Start/Day_End period, are shared state. They must be set before LoadData builds its SQL, and
 * AddNew and SetRole read them as well. LoadOtherDm adds the lookup tables, including _FindFilter,
 * which ImportData needs so it can turn displayed option text into option Ids before the rows go
 * to the base import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Globalization;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Skill_Assessment : ObjectBase
    {
        /// <summary>
        /// Selects the month branch in LoadData, the month defaults in AddNew and the month
        /// permission in SetRole; it is checked before isyear everywhere, so it wins if both are
        /// set.
        /// </summary>
        public bool ismonth;
        public bool isyear;
        /// <summary>
        /// Only the value "kicon" changes the year query; in non-month mode it is also copied into
        /// Evalution_Id of new rows.
        /// </summary>
        public string type_data = string.Empty;
        /// <summary>
        /// Day_Start feeds the Date_Start parameter and Day_End feeds the parameter named
        /// Create_Date, so both ends of the period default to today until the caller sets them.
        /// </summary>
        public DateTime Day_Start=DateTime.Today;
        public DateTime Day_End=DateTime.Today;
        public Hr_Employee_Skill_Assessment(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Skill_Assessment")
        {
            // The flags still hold their defaults here, so this first load runs only the base
            // filter: Date_Start no later than today, limited to the user's organizations.
            this.LoadFields();
            this.LoadData();
        }

        public Hr_Employee_Skill_Assessment(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, "Hr_Employee_Skill_Assessment")
        {
            // When isemty is false, data is loaded before the field list is built, the reverse of
            // the other constructor; when it is true, nothing is queried and only the field list
            // is built.
            if (!isemty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // Each call replaces the field list rather than appending to it, so calling LoadFields
            // twice does not duplicate entries.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", System.Data.DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization_Id", System.Data.DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", System.Data.DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evalution_Id", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Data_Type", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Start", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_End", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_By_Id", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lastupdate_By_Id", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lastupdate_Date", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank_Common", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank_Manage", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank_Improve", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank_Project", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank_Prize", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank_Penalize", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank_Late", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Recruitment_Id", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Active", System.Data.DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_Import_Template_Id", System.Data.DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_Export_Excel_Master_Id", System.Data.DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_Workflow_Id", System.Data.DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_Workflow_Instance", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_Workflow_State_Id", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_Workflow_State_Code", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GARRERIA_Workflow_State", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Discipline_Id", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "last_process_workflow_id", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "last_process_state_id", System.Data.DbType.Int64, true));
            // Comma-separated names, each of which also appears in FieldCollection above.
            this.ExcludedFieldList = "Pr_Organization_Id,Employee_Id,Date_Start,Create_By_Id,Create_Date,Lastupdate_By_Id,Lastupdate_Date,GARRERIA_Import_Template_Id,GARRERIA_Export_Excel_Master_Id,GARRERIA_Workflow_Id,GARRERIA_Workflow_Instance,GARRERIA_Workflow_State_Id,GARRERIA_Workflow_State_Code,GARRERIA_Workflow_State,last_process_workflow_id,last_process_state_id";
        }

        public override void LoadData()
        {
            // The base query always limits rows to the user's organization ids and to Date_Start
            // on or before Day_End. The LEFT JOIN keeps assessment rows whose organization has no
            // Hr_Organization match, with null Org_Code and Org_Name.
            string sqlCommand = String.Concat(@"SELECT Hr_Employee_Skill_Assessment.*,
                                              Hr_Organization.Org_Code, Hr_Organization.Org_Name
                                              FROM Hr_Employee_Skill_Assessment LEFT JOIN Hr_Organization ON Hr_Employee_Skill_Assessment.Pr_Organization_Id = Hr_Organization.Id
                                              WHERE Hr_Employee_Skill_Assessment.Date_Start <= ",
                                                this.GARRERIAMain.BuildParameterName("Create_Date"),
                                                " AND Hr_Employee_Skill_Assessment.Pr_Organization_Id IN ",
                                                GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID));
            // Month mode adds Date_Start between Day_Start and Day_End, so only rows inside the
            // chosen period remain. This is the only branch that adds ORDER BY.
            if (ismonth)
            {
                String[] mm = new String[6];
                mm[0] = sqlCommand;
                mm[1] = " AND (Hr_Employee_Skill_Assessment.Date_Start BETWEEN ";
                mm[2] = this.GARRERIAMain.BuildParameterName("Date_Start");
                mm[3] = " AND ";
                mm[4] = this.GARRERIAMain.BuildParameterName("Create_Date");
                mm[5] = ")";
                sqlCommand = String.Concat(mm);
                sqlCommand = String.Concat(sqlCommand, " ORDER BY Hr_Employee_Skill_Assessment.Date_Start");
            }
            else if (isyear)
            {
                // For "kicon" the Data_Type filter is built from type_data's text and the range is
                // written as two inclusive comparisons, giving the same period as the month branch
                // but with no ordering.
                if (this.type_data == "kicon")
                {
                    sqlCommand = String.Concat(sqlCommand, " AND Hr_Employee_Skill_Assessment.Data_Type = '", type_data, "'");
                    String[] mm = new String[6];
                    mm[0] = sqlCommand;
                    mm[1] = " AND (Hr_Employee_Skill_Assessment.Date_Start >= ";
                    mm[2] = this.GARRERIAMain.BuildParameterName("Date_Start");
                    mm[3] = " AND Hr_Employee_Skill_Assessment.Date_Start <= ";
                    mm[4] = this.GARRERIAMain.BuildParameterName("Create_Date");
                    mm[5] = ")";
                    sqlCommand = String.Concat(mm);
                }
                else
                {
                    // Other year queries match on the calendar year of Day_Start, taken as text,
                    // while the base filter still drops rows dated after Day_End.
                    sqlCommand = String.Concat(sqlCommand, " AND Year(Hr_Employee_Skill_Assessment.Date_Start) = ", Day_Start.Year.ToString());
                }
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Both parameters are added for every branch and are typed as Date.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Date_Start", DbType.Date, this.Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Create_Date", DbType.Date, this.Day_End);

            // Clearing the existing table before the fill stops a reload from merging new rows
            // into the old ones.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
        }

        public override void LoadEmptyData()
        {
            // TOP 0 returns no rows, so the fill gives only the column layout of the joined query.
            // Unlike LoadData, this method also sets DataTable and adds the lookup tables.
            string sqlCommand = "SELECT TOP 0 Hr_Employee_Skill_Assessment.*, Hr_Organization.Org_Code, Hr_Organization.Org_Name FROM Hr_Employee_Skill_Assessment INNER JOIN Hr_Organization ON Hr_Employee_Skill_Assessment.Pr_Organization_Id = Hr_Organization.Id";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();

        }

        public override void LoadOtherDm()
        {
            // Every table here is added only when its name is absent, so repeated calls leave one
            // copy of each. The organization table is added as a copy of the shared table, not the
            // shared instance.
            if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf("Hr_Employee_Skill_Assessment_FindFilter") < 0)
            {
                DataTable dtFindFilter = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Skill_Assessment_FindFilter", "Id", "TextField");
            }

            // Holds the three option Ids paired with their display texts. Both columns are created
            // as string columns because no type is given.
            if (this.DataSet.Tables.IndexOf("_FindFilter") < 0)
            {
                DataTable dt = new DataTable();
                dt.TableName = "_FindFilter";
                DataColumn dctemp = dt.Columns.Add("Id");
                DataColumn dctemp1 = dt.Columns.Add("TextField");
                dt.Rows.Add(new object[] { "option_none", "--Không lựa chọn--" });
                dt.Rows.Add(new object[] { "option_all", "--Tất cả--" });
                dt.Rows.Add(new object[] { "option_other", "--Khác--" });
                this.DataSet.Tables.Add(dt);
            }
        }

        public override DataRow AddNew()
        {
            DataRow drResult =  base.AddNew();
            // In month mode the evaluation starts as option_none and the row's edit is ended. In
            // any other mode it takes type_data and the row is returned still open for editing.
            if (ismonth)
            {
                // Dates are stored as DateTime values taken from the current filter period.
                drResult["Date_Start"] = Day_Start;
                // Day_End goes into Create_Date, matching the way LoadData binds Day_End to the
                // parameter named Create_Date.
                drResult["Create_Date"] = Day_End;
                drResult["Evalution_Id"] = "option_none";
                drResult.EndEdit();
            }
            else
            {
                drResult["Date_Start"] = Day_Start;
                drResult["Create_Date"] = Day_End;
                drResult["Evalution_Id"] = type_data;
            }
            return drResult;
        }


        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            // The starting value is never used as such, because each TryParseExact call overwrites
            // date.
            DateTime date = DateTime.Now;
            foreach (DataRow excelRow in excelData.Rows)
            {
                foreach (DataColumn excelColumn in excelData.Columns)
                {
                    // Rows.Find looks up by primary key, so dm_template_detail must have its key
                    // on the column-name value. Columns with no template row are left untouched.
                    DataRow template_row = dm_template_detail.Rows.Find(excelColumn.ColumnName);
                    if (template_row != null)
                    {
                        switch (template_row["Data_Type"].ToString())
                        {
                            case "Date":
                                // Only text in exact dd/MM/yyyy form is rewritten, as yyyy-MM-dd.
                                // Text that fails to parse stays in the cell unchanged for the
                                // base import.
                                if (DateTime.TryParseExact(excelRow[excelColumn.ColumnName].ToString(),
                                                        "dd/MM/yyyy",
                                                            System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                                {
                                    excelRow[excelColumn.ColumnName] = date.ToString("yyyy-MM-dd");
                                }
                            break;
                        }
                    }
                }

                if (excelData.Columns.Contains("Evalution_Id"))
                {
                    // Single quotes in the cell are doubled so the text can sit inside the quoted
                    // Select expression. The lookup needs the _FindFilter table from LoadOtherDm
                    // to exist in the DataSet.
                    DataRow[] row_findfilters = this.DataSet.Tables["_FindFilter"].Select(String.Concat("TextField = '", excelRow["Evalution_Id"].ToString().Replace("'", "''"), "'"));
                    if (row_findfilters.Length > 0)
                    {
                        // A match writes back the option Id for the displayed text; a value that
                        // matches no listed text is kept as it is.
                        excelRow["Evalution_Id"] = row_findfilters[0]["Id"];
                    }
                }
                
                
            }
            // Runs only after every row has had its dates and option texts converted in place in
            // excelData.
            base.ImportData(excelData, dm_template_detail, is_modify);
        }

        public override void SetRole()
        {
            // With neither view chosen, the no-permission function is set and the legacy function
            // is not touched.
            if(!ismonth && !isyear)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
                return;
            }
            if (ismonth)
            {
                // Under the newer security check the CRUD function is set and the older
                // GARRERIAFunction is left unchanged; ismonth wins when both flags are set.
                if (this.GARRERIAMain.IsCheckSecurityNew)
                {
                    this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_SKILL_ASSESSMENT_MONTH;
                    return;
                }
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_SKILL_ASSESSMENT_MONTH;
            }
            else if (isyear)
            {
                // The year branch mirrors the month branch: the CRUD year function under the newer
                // check, otherwise the older year function.
                if (this.GARRERIAMain.IsCheckSecurityNew)
                {
                    this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_SKILL_ASSESSMENT_YEAR;
                    return;
                }
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_SKILL_ASSESSMENT_YEAR;
            }
            

        }
    }

}
