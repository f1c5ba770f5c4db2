/*
 * Loads one evaluation-plan row by its key and supplies text for named placeholders in an HTML
 * report template. Both constructors set the template file name and run CreateData before
 * LoadParameter, so the row is already in the shared data set by the time LoadParameter runs.
 * GetParameter takes date and custom values from system variables and builds image markup for the
 * three chart placeholders from that row's key. GetVarList lists the placeholder names; any name
 * it lists without a case in GetParameter gets an empty string.
 */
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Evaluation_Plan_Org : TemplateHtm
    {
        /// <summary>
        /// Key of the row to report on, bound as a Guid-typed parameter, so it should hold GUID
        /// text.
        /// </summary>
        public string Pr_key = string.Empty;
        /// <summary>
        /// Set only by the three-argument constructor and empty otherwise.
        /// </summary>
        string FilePrint = string.Empty;
        public Rpt_Evaluation_Plan_Org(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string pr_key) : base(garreriaMain, SYS_TABLES.TB_PER_EVALUATION_PLAN_ORG)
        {
            this.Pr_key = pr_key;
            Report_File_Name = "Rpt_Evaluation_Plan_Org.html";
            CreateData(base.DataTable);
            LoadParameter();
        }

        /// <summary>
        /// Same steps as the two-argument constructor, and also stores filepdf in FilePrint.
        /// </summary>
        public Rpt_Evaluation_Plan_Org(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string pr_key,string filepdf) : base(garreriaMain, SYS_TABLES.TB_PER_EVALUATION_PLAN_ORG)
        {
            this.Pr_key = pr_key;
           FilePrint = filepdf;
            Report_File_Name = "Rpt_Evaluation_Plan_Org.html";
            CreateData(base.DataTable);
            LoadParameter();
        }

        /// <summary>
        /// Runs a parameterised query on the key, fills mDataSet under mTableName, then points
        /// DataTable at that table. If no row matches, the table is empty and every chart
        /// placeholder later returns an empty string.
        /// </summary>
        void CreateData(DataTable pr_dtb)
        {
            string SQL = "SELECT * FROM TB_PER_EVALUATION_PLAN_ORG WHERE PR_KEY = @PR_KEY";
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL);          
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, SYS_FIELDS.PR_KEY, DbType.Guid, this.Pr_key);           
            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd, this.mDataSet, this.mTableName);
            this.DataTable = this.mDataSet.Tables[this.TableName];
        }

        public override string GetParameter(string paraname)
        {
            // Read on every call, even for placeholders that do not use it.
            string Orgkey = (this.GARRERIAMain.SystemVars[SYS_VAR.ORG_KEY]).ToString();
            DataRow dr = null;
            string filename = string.Empty;
            {
                // Only the first row is used. When the query found nothing, dr stays null, which
                // the chart cases check.
                if (this.mDataSet.Tables[this.mTableName].Rows.Count > 0)
                {
                    dr = this.mDataSet.Tables[this.mTableName].Rows[0];
                }
            }

            switch (paraname)
            {
                // These keys are plain strings, unlike the date entries, which use SQL_FUNCTION
                // constants as keys. Each value is trimmed before it is returned.
                case "selectyears":
                    return this.GARRERIAMain.SystemVars["selectyears"].ToString().Trim();
                case "date1":
                    return (this.GARRERIAMain.SystemVars[SQL_FUNCTION.SELECT_DATE_NOW_DD]).ToString().Trim();
                case "month1":
                    return (this.GARRERIAMain.SystemVars[SQL_FUNCTION.SELECT_DATE_NOW_MM]).ToString().Trim();
                case "year1":
                    return (this.GARRERIAMain.SystemVars[SQL_FUNCTION.SELECT_DATE_NOW_YY]).ToString().Trim();
                // Returns exactly the same value as "year1".
                case "year":
                    return (this.GARRERIAMain.SystemVars[SQL_FUNCTION.SELECT_DATE_NOW_YY]).ToString().Trim();
                case "sysvar1":
                    return (this.GARRERIAMain.SystemVars["sysvar1"]).ToString().Trim();
                case "sysvar2":
                    return (this.GARRERIAMain.SystemVars["sysvar2"]).ToString().Trim();
                case "datefull":
                    // Uses the local machine clock and the current culture's default format rather
                    // than a system variable, so it is not trimmed and its format can vary by
                    // machine.
                    return System.DateTime.Now.ToString();             
                case "chart_org":
                    if (dr != null)
                    {
                        // The image file name is looked up per organization and row key. The array
                        // passed to GetImgTemplate holds, in order: element id, file name, storage
                        // folder, localized caption and URL template. The unit and employee cases
                        // fill it the same way and also use "CHART_ORG" as the element id.
                        filename = GARRERIAHelper.GetValue(Orgkey, SQL_FILES.TB_PER_EVALUATION_CHART_ORG, dr[SYS_FIELDS.PR_KEY].ToString());
                        string[] picchartformat1chart_org = new string[5];
                        picchartformat1chart_org[0] = "CHART_ORG";
                        picchartformat1chart_org[1] = filename;
                        picchartformat1chart_org[2] = FILE_FOLDER.FILE_FTP_STORE_IMAGES_DEFAULT;
                        picchartformat1chart_org[3] = this.GARRERIAMain.ResourceManager.GetLocalizedText("chart_org", TYPE_OF_RESOURCE.IMAGE).ToString();
                        picchartformat1chart_org[4] = FILE_FOLDER.IMAGE_URL_TEMPLATE;
                        return GARRERIAHelper.GetImgTemplate(picchartformat1chart_org);
                    }
                    return "";
                case "chart_unit":
                    if (dr != null)
                    {
                        // Same steps as chart_org, but looks up the unit chart file and uses the
                        // "chart_unit" caption.
                        filename = GARRERIAHelper.GetValue(Orgkey, SQL_FILES.TB_PER_EVALUATION_CHART_UNIT, dr[SYS_FIELDS.PR_KEY].ToString());
                        string[] picchartformat1chart_unit = new string[5];
                        picchartformat1chart_unit[0] = "CHART_ORG";
                        picchartformat1chart_unit[1] = filename;
                        picchartformat1chart_unit[2] = FILE_FOLDER.FILE_FTP_STORE_IMAGES_DEFAULT;
                        picchartformat1chart_unit[3] = this.GARRERIAMain.ResourceManager.GetLocalizedText("chart_unit", TYPE_OF_RESOURCE.IMAGE).ToString();
                        picchartformat1chart_unit[4] = FILE_FOLDER.IMAGE_URL_TEMPLATE;
                        return GARRERIAHelper.GetImgTemplate(picchartformat1chart_unit);
                    }
                    return "";
                case "chart_emp":
                    if (dr != null)
                    {
                        // Same steps again, with the employee chart file and the "chart_emp"
                        // caption.
                        filename = GARRERIAHelper.GetValue(Orgkey, SQL_FILES.TB_PER_EVALUATION_CHART_EMP, dr[SYS_FIELDS.PR_KEY].ToString());
                        string[] picchartformat1chart_emp = new string[5];
                        picchartformat1chart_emp[0] = "CHART_ORG";
                        picchartformat1chart_emp[1] = filename;
                        picchartformat1chart_emp[2] = FILE_FOLDER.FILE_FTP_STORE_IMAGES_DEFAULT;
                        picchartformat1chart_emp[3] = this.GARRERIAMain.ResourceManager.GetLocalizedText("chart_emp", TYPE_OF_RESOURCE.IMAGE).ToString();
                        picchartformat1chart_emp[4] = FILE_FOLDER.IMAGE_URL_TEMPLATE;
                        return GARRERIAHelper.GetImgTemplate(picchartformat1chart_emp);
                    }
                    return "";
            }
            // Names that match no case, such as the extvar entries, end up here and return an
            // empty string.
            return "";
        }

        public override List<string> GetVarList()
        {
            // The extvar1 to extvar7 names have no case in GetParameter, so each one resolves to
            // an empty string.
            string[] values ={
                  "selectyears"             
                  , "date1"               
                  , "month1"              
                  , "year1"
                  , "year"
                  , "sysvar1"
                  , "sysvar2"
                  , "extvar1"
                  , "datefull"
                  , "extvar2"
                  , "extvar3"
                  , "extvar4"
                  , "extvar5"
                  , "extvar6"
                  , "extvar7"
                  , "chart_org"
                  , "chart_unit"
                  , "chart_emp"
                 };
            return new List<string>(values);
        }
    }
}
