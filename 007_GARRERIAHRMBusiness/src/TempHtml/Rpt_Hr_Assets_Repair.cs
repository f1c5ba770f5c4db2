/*
 * Builds an HTML report of asset repair records. Each constructor sets the template file name and
 * key, then calls LoadData and LoadParameter. LoadData reads non-deleted rows of HRM_Assets_Repair
 * into the shared data set, filtered by PK_KEY when a key is given. GetParameter turns system
 * variables and the first loaded row into placeholder values, and GetVarList returns the
 * placeholder names. GetParameter reads the table that LoadData fills, so the data must be loaded
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.Xpo.DB;
using GARRERIA.Base.Systems;
using HtmlAgilityPack;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Hr_Assets_Repair : TemplateHtm
    {
        /// <summary>
        /// Holds the record key that LoadData filters on, so both constructors assign it before
        /// calling LoadData.
        /// </summary>
        public Object Pr_key;
        /// <summary>
        /// The same condition string goes into both Condittion and Pr_key, so here it acts as the
        /// key.
        /// </summary>
        public Rpt_Hr_Assets_Repair(GARRERIAMain ftsmain, string Condition)
            : base(ftsmain, "Rpt_Hr_Assets_Repair")
        {
            Report_File_Name = "Rpt-Hr-Assets-Repair.htm";
            Condittion = Condition;
            this.Pr_key = Condition;
            LoadData();
            LoadParameter();
        }
        public Rpt_Hr_Assets_Repair(GARRERIAMain ftsmain, Object Pr_key)
            : base(ftsmain, "Rpt_Hr_Assets_Repair")
        {
            Report_File_Name = "Rpt-Hr-Assets-Repair.htm";
            this.Pr_key = Pr_key;
            LoadData();
            LoadParameter();
        }

        public override void LoadData()
        {
            //load data
            string sqlSelect = "select * from dbo.HRM_Assets_Repair where ISDELETE=0 ";
            // A null, empty or whitespace-only key turns the filter off, so every non-deleted row
            // is loaded. For example, a key of " " gives hasKey false.
            bool hasKey = Pr_key != null && !string.IsNullOrEmpty(Pr_key.ToString().Trim());
            if (hasKey)
                sqlSelect = sqlSelect + " and PK_KEY=@Condition";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            // The key is bound as a string parameter rather than joined into the SQL text, and it
            // is bound only when the filter clause was appended above.
            if (hasKey)
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Condition", DbType.String, Pr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSet, this.mTableName);
            // DataTable takes the first table of the data set, and the base class is handed the
            // same data set.
            this.DataTable = this.mDataSet.Tables[0];
            base.DataSet = this.mDataSet;
        }

        public override string GetParameter(string paraName)
        {
            // This system variable is read on every call, whatever paraName is, even though only
            // the ORG_LEVEL header cases use it.
            string phTravelExpense = this.GARRERIAMain.SystemVars["HrmPhTravelExpense"].ToString();
            DataRow assetsRecord = null;
            // Only the first row is used. With no rows, assetsRecord stays null and the ORG_LEVEL
            // header cases return an empty string.
            if (mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                assetsRecord = this.mDataSet.Tables[this.mTableName].Rows[0];
            }
            switch (paraName)
            {
                case "UserName":
                    return this.GARRERIAMain.SystemVars["UserName"].ToString().Trim();
                case "DEPT_NAME":
                    return this.GARRERIAMain.SystemVars["DEPT_NAME"].ToString().Trim();
                case "PH_NHANSUHANHCHINH":
                    return this.GARRERIAMain.SystemVars["PH_NHANSUHANHCHINH"].ToString().Trim();
                case "PH_HCTH":
                    return this.GARRERIAMain.SystemVars["PH_HCTH"].ToString().Trim();
                case "hrmRwardStartBody1":
                    return this.GARRERIAMain.SystemVars["hrmRwardStartBody1"].ToString().Trim();
                case "hrmRwardStartBody2":
                    return this.GARRERIAMain.SystemVars["hrmRwardStartBody2"].ToString().Trim();
                case "hrmRwardStartBody3":
                    return this.GARRERIAMain.SystemVars["hrmRwardStartBody3"].ToString().Trim();
                case "hrmRwardStartBody5":
                    // Only slots 0 to 10 are filled. String.Concat treats the null slots as empty,
                    // so the result is the localized Date word, two spaces, the day number, two
                    // spaces, then the same pattern for month and year.
                    string[] strDateText = new string[17];
                    strDateText[0] = this.GARRERIAMain.MsgManager.Localize("Date");
                    strDateText[1] = "  ";
                    strDateText[2] = System.DateTime.Today.Day.ToString();
                    strDateText[3] = "  ";
                    strDateText[4] = this.GARRERIAMain.MsgManager.Localize("Month");
                    strDateText[5] = "  ";
                    strDateText[6] = System.DateTime.Today.Month.ToString();
                    strDateText[7] = "  ";
                    strDateText[8] = this.GARRERIAMain.MsgManager.Localize("Year");
                    strDateText[9] = "  ";
                    strDateText[10] = System.DateTime.Today.Year.ToString();

                    return String.Concat(strDateText);
                case "ORG_LEVEL1_HEADER":
                    if (assetsRecord != null)
                    {
                        // For example, with a travel expense prefix P and WrUserId 12, wr is
                        // "P@Condition12" and the result is "@WrUserIdP@Condition12WrUserId". The
                        // level 2 and level 3 cases differ only in their trailing suffix.
                        string wr = String.Concat(phTravelExpense, "@Condition", assetsRecord["WrUserId"].ToString());
                        return String.Concat("@WrUserId", wr, "WrUserId");
                    }
                    return "";
                case "ORG_LEVEL2_HEADER":
                    if (assetsRecord != null)
                    {
                        string rp_L2 = String.Concat(phTravelExpense, "@Condition", assetsRecord["WrUserId"].ToString());
                        return String.Concat("@WrUserId", rp_L2, "REP_LEVEL2");
                    }
                    return "";
                case "ORG_LEVEL3_HEADER":
                    if (assetsRecord != null)
                    {
                        string rp_L3 = String.Concat(phTravelExpense, "@Condition", assetsRecord["WrUserId"].ToString());
                        return String.Concat("@WrUserId", rp_L3, "REP_LEVEL3");
                    }
                    return "";
                default:
                    return "";
            }
        }
       


        public override List<string> GetVarList()
        {
            // There are twelve names. ORG_LEVEL1 has no case in GetParameter, so it falls through
            // to the default and gets an empty string.
            string[] strVarArray = new string[12];
            
            strVarArray[0] = "UserName";
            strVarArray[1] = "DEPT_NAME";
            strVarArray[2] = "PH_NHANSUHANHCHINH";
            strVarArray[3] = "PH_HCTH";
            strVarArray[4] = "hrmRwardStartBody1";
            strVarArray[5] = "hrmRwardStartBody2";
            strVarArray[6] = "hrmRwardStartBody3";
            strVarArray[7] = "ORG_LEVEL1";
            strVarArray[8] = "hrmRwardStartBody5";
            strVarArray[9] = "ORG_LEVEL1_HEADER";
            strVarArray[10] = "ORG_LEVEL2_HEADER";
            strVarArray[11] = "ORG_LEVEL3_HEADER";

            List<string> lst = new List<string>(strVarArray);
            return lst;
        }
    }
}
