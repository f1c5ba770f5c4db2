/*
 * Builds the data and placeholder values for an HTML evaluation email report. Each constructor
 * sets the report file and a filter (a raw condition or an evaluation key), then calls LoadData
 * before LoadParameter, so the table is filled before parameters are loaded. LoadData joins the
 * evaluation enable, assign, position and item tables, appends the filter, and stores the result
 * in mDataSet under the base table name. GetParameter resolves the placeholder names that
 * GetVarList returns: most come from SystemVars, and four are built from the first loaded row
 * through NoTel.
 */
namespace GARRERIA.HRMBusiness.TempHtml
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;

    public class Rpt_Evaluation_Email : TemplateHtm
    {
        /// <summary>
        /// Set only by the three-argument constructor and otherwise false. NoTel passes it as
        /// format argument 5, so it prints as "True" or "False".
        /// </summary>
        public bool Is_Cross;
        /// <summary>
        /// Defaults to an empty string so LoadData can call ToString on it when the condition
        /// constructor is used; an empty value adds no key filter.
        /// </summary>
        public object Pr_key = "";

        
        /// <summary>
        /// Filters by a single evaluation key, but LoadData uses the key only when the base
        /// condition is empty.
        /// </summary>
        public Rpt_Evaluation_Email(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "RPT_EVALUATION_EMAIL")
        {
            this.Report_File_Name = "Rpt_Evaluation_Email.htm";
            this.Pr_key = pr_key;
            this.LoadData(null);
            this.LoadParameter();
           
        }

        public Rpt_Evaluation_Email(GARRERIAMain garreriaMain, object pr_key, bool is_cross) : base(garreriaMain, "RPT_EVALUATION_EMAIL")
        {
            this.Report_File_Name = "Rpt_Evaluation_Email.htm";
            this.Pr_key = pr_key;
            Is_Cross = is_cross;
            this.LoadData(null);
            this.LoadParameter();

        }

        
        /// <summary>
        /// Pr_key stays "" here. The condition is appended verbatim after "IS NOT NULL", so it must
        /// begin with a connective, for example " AND EMP.BU = 'X'".
        /// </summary>
        public Rpt_Evaluation_Email(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "RPT_EVALUATION_EMAIL")
        {
            this.Report_File_Name = "Rpt_Evaluation_Email.htm";
            base.Condittion = condition;
            this.LoadData(null);
            this.LoadParameter();
        }
        
        /// <summary>
        /// Builds the query in three stages (fixed select, optional filter, optional bound
        /// parameter), fills mDataSet and publishes the table through base.DataTable.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string commandTextFormat = string.Empty;
            // The fixed predicate ends the WHERE clause so that either filter can be appended
            // starting with AND.
            string[] params_Renamed = new string[] { "SELECT 'NC' REF_PRINT, 'M' GENDER_CODE ,BUSINESS_UNIT_CODE, PC.POSITION_NAME_THAI POSITION_NAME," +
                                             "ENABLE_DATE, ITEM_CODE, ITEM_NAME, PE.DESCRIPTION,PA.TARGET_SCORE,PA.SCORE_GOT, PERSONAL_CODE,PA.BU, EMP.EVALUATION_PR_KEY ,DEPARTMENT_CODE,PA.POSITION_CODE, PA.TARGET_POINT," +
                                             "PA.TOTAL_SCALE_STAR,PA.TOTAL_POINT_FINAL,PA.PROGRESS_SCORE_FINAL_REMARK " +
                                             "FROM HR_EVALUATION_ENABLE EMP " +
                                             "LEFT JOIN HR_EVALUATION_ASSIGN PA ON (EMP.EVALUATION_PR_KEY=PA.EVALUATION_PR_KEY) " +
                                             "LEFT JOIN HR_EVALUATION_POSITION PC ON (PA.POSITION_CODE = PC.POSITION_CODE AND EMP.BUSINESS_UNIT_CODE = PC.BU ) " +
                                             "LEFT JOIN HR_EVALUATION_ITEM PE ON (PA.ITEM_CODE=PE.ITEM_CODE AND PA.BU = PE.BU)" +
                                             "WHERE EMP.EVALUATION_PR_KEY IS NOT NULL" };
            commandTextFormat = string.Concat(params_Renamed);
            string sqlCommand = commandTextFormat;
            string prKeyValue = null;
            // A non-empty condition takes priority, and Pr_key is then ignored entirely.
            if (!string.IsNullOrEmpty(base.Condittion))
            {
                sqlCommand += base.Condittion;
            }
            else
            {
                // The key is bound as a string parameter rather than spliced into the SQL; for
                // example, key 42 is sent as "42".
                if (Pr_key.ToString().ToString() != "")
                {
                    prKeyValue = Pr_key != null ? Pr_key.ToString() : null;
                    sqlCommand += " AND EMP.EVALUATION_PR_KEY = @EVALUATION_PR_KEY";
                }

            }
            var command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The parameter is added only when the key branch appended its placeholder, so the SQL
            // text and parameter list stay in step.
            if (prKeyValue != null)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = "@EVALUATION_PR_KEY";
                parameter.Value = prKeyValue;
                command.Parameters.Add(parameter);
            }
            // The filled table is looked up again by the same TableName on the next line, so both
            // calls must use the same name.
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.mDataSet, base.TableName);

            base.DataTable = this.mDataSet.Tables[base.TableName];

        }

        
        /// <summary>
        /// Returns the trimmed SystemVars value for the seven system placeholders and a row-based
        /// string for NC, LABEL, ADDRESS and Script. A null or unlisted name returns "".
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string gender = this.GARRERIAMain.SystemVars["CompanyGender"].ToString();
            DataRow data = null;
            // Only the first row is used. With no rows, the four row-based placeholders return "".
            if (this.mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                data = this.mDataSet.Tables[this.mTableName].Rows[0];
            }
            if (paraname != null)
            {
                switch (paraname)
                {
                    case "PR_ADDRESS_REPORT":
                        return this.GARRERIAMain.SystemVars["PR_ADDRESS_REPORT"].ToString().Trim();
                    case "ENABLE_YEAR":
                        return this.GARRERIAMain.SystemVars["ENABLE_YEAR"].ToString().Trim();
                    case "ENABLE_DATE":
                        return this.GARRERIAMain.SystemVars["ENABLE_DATE"].ToString().Trim();
                    case "MANAGER_NAME":
                        return this.GARRERIAMain.SystemVars["MANAGER_NAME"].ToString().Trim();
                    case "N":
                        return this.GARRERIAMain.SystemVars["N"].ToString().Trim();
                    case "COMPANY_GENDER":
                        return this.GARRERIAMain.SystemVars["COMPANY_GENDER"].ToString().Trim();
                    case "HTML_LOGO":
                        return this.GARRERIAMain.SystemVars["HTML_LOGO"].ToString().Trim();
                    case "NC":
                        {
                            if (data != null)
                            {
                                string tel = this.NoTel(data);
                                // NC and Script end with ", " while LABEL and ADDRESS end with
                                // nothing; if NoTel returns X, NC gives "RECEIVE_NAME" + X + ", ".
                                return string.Concat("RECEIVE_NAME", tel, ", ");
                            }
                            return "";
                        }
                    case "LABEL":
                        {
                            if (data != null)
                            {
                                string tel = this.NoTel(data);
                                return string.Concat("RECEIVE_NAME", tel, "");
                            }
                            return "";
                        }
                    case "ADDRESS":
                        {
                            if (data != null)
                            {
                                string tel = this.NoTel(data);
                                return string.Concat("RECEIVE_NAME", tel, "");
                            }
                            return "";
                        }
                    case "Script":
                        {
                            if (data != null)
                            {
                                string tel = this.NoTel(data);
                                return string.Concat("RECEIVE_NAME", tel, ", ");
                            }
                            return "";
                        }
                }
            }
            return "";
        }
        
        
        /// <summary>
        /// Lists the same eleven names that GetParameter's switch handles, so a new placeholder
        /// must be added in both places.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] strArray = new string[] { "ENABLE_DATE", "COMPANY_GENDER", "ENABLE_YEAR", "HTML_LOGO", "PR_ADDRESS_REPORT",
                "N", "MANAGER_NAME", "LABEL", "NC", "ADDRESS", "Script" };
            return new List<string>(strArray);
        }

        /// <summary>
        /// Reads ITEM_NAME, PERIOD_START and PERIOD_END from the row and fills the AssignInfo
        /// template with string.Format.
        /// </summary>
        private string NoTel(DataRow data)
        {
            string tel = string.Empty;
            // The template uses only positions {3} to {6}, so only the fourth to seventh format
            // arguments appear in the output.
            string AssignInfo = @"<b> ชื่อ-นามสกุล ผู้รับการประเมิน : {3} {4}</b><br />
                            <b>ตำแหน่ง: {5}</b>  |  <b>ฝ่าย: {6}</b>";

            string ItemName = data["ITEM_NAME"].ToString();
            // Each period date is converted with DateTimeUtility.ToDBDate and then formatted with
            // the "th" format string.
            DateTime PeriodStart = DateTimeUtility.ToDBDate(data["PERIOD_START"]);
            string StartDate = PeriodStart.ToString("th");
            DateTime PeriodEnd = DateTimeUtility.ToDBDate(data["PERIOD_END"]);
            string EndDate = PeriodEnd.ToString("th");
            string gender = this.GARRERIAMain.SystemVars["CompanyGender"].ToString();
            if (ItemName == "M")
            {
                tel = "บริษัท ตัวอย่าง จำกัด";
            }
            else if (ItemName == "F")
            {
                tel = "บริษัท ตัวอย่าง จำกัด";
            }
            else
            {
                tel = "บริษัท ตัวอย่าง จำกัด";
            }
            // Positions map as follows: {3} StartDate, {4} EndDate, {5} Is_Cross and {6}
            // DEPARTMENT_CODE. For example, with Is_Cross false the position slot shows "False".
            return string.Format(AssignInfo,
                gender, tel, data["PERSONAL_CODE"],
                StartDate, EndDate, Is_Cross, data["DEPARTMENT_CODE"]);
        }
    }
}
