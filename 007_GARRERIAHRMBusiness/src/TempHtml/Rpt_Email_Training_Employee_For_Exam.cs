/*
 * Builds an HTML email report of training-register rows for an exam, on top of TemplateHtm. Each
 * constructor sets the .cshtml template name and a filter source (a register key or a raw
 * condition), then calls LoadData and LoadParameter. LoadData fills the shared mDataSet table from
 * the view, and GetParameter reads that table's first row. GetVarList names the eight template
 * variables that GetParameter knows how to resolve.
 */
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Training_Employee_For_Exam : TemplateHtm
    {
        public bool Is_Cross = false;
        public object Pr_key = string.Empty;
        public string Exam_Id = string.Empty;

        public Rpt_Email_Training_Employee_For_Exam(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, object pr_key, string Exam_Id)
            : base(garreriaMain, "Rpt_Email_Training_Employee_For_Exam")
        {
            Report_File_Name = "Rpt_Email_Training_Employee_For_Exam.cshtml";
            this.Pr_key = pr_key;
            this.Exam_Id = Exam_Id;

            // LoadData runs before LoadParameter so the data set table is already filled when
            // parameters are loaded.
            LoadData();
            LoadParameter();
        }

        public Rpt_Email_Training_Employee_For_Exam(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, object pr_key,bool is_cross)
           : base(garreriaMain, "Rpt_Email_Training_Employee_For_Exam")
        {
            Report_File_Name = "Rpt_Email_Training_Employee_For_Exam.cshtml";
            this.Pr_key = pr_key;
            this.Is_Cross = is_cross;
            LoadData();
            LoadParameter();
        }

        public Rpt_Email_Training_Employee_For_Exam(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string condition)
          : base(garreriaMain, "Rpt_Email_Training_Employee_For_Exam")
        {
            Report_File_Name = "Rpt_Email_Training_Employee_For_Exam.cshtml";
            this.Condittion = condition;
            LoadData();
            LoadParameter();
        }

        public override void LoadData()
        {
            string select_str = string.Empty;
            select_str = @" select * from vw_Email_Training_Employee_For_Exam ";
            if (Pr_key != null )
            {
                if (!Pr_key.ToString().Equals(string.Empty))
                {
                    select_str += " where Register_ID=@Register_ID ";
                }
            }

            select_str += " order  by Birth_Place_Date_Time_Start ";


            // Condition text is appended after the ORDER BY clause, so it must be text that is
            // valid in that position.
            if (!Condittion.Equals(string.Empty))
            {
                select_str += this.Condittion;
            }


            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(select_str);

            // The Register_ID parameter is added whether or not the WHERE clause was built, so the
            // same command shape serves every constructor.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Register_ID", DbType.String, this.Pr_key);

            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, TableName);

            // GetParameter reads this table through mTableName, so TableName and mTableName must
            // name the same table.
            DataTable = mDataSet.Tables[TableName];
        }


        public override string GetParameter(string paraname)
        {

            // The organisation search rule is read on every call, but only the TrainingCourse_Name
            // case uses it.
            string org_rule = GARRERIAMain.SystemVars.GetSystemVar("SystemVars.get_Org_Search_Rule_View_For_Employee()").ToString();

            // r stays null when the query returned no rows, which makes TrainingCourse_Name
            // resolve to an empty string.
            DataRow r = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
                r = mDataSet.Tables[mTableName].Rows[0];

            switch (paraname)
            {
                case "SystemVars.get_OrgUnit_Name()":
                    return GARRERIAMain.SystemVars.GetSystemVar("SystemVars.get_OrgUnit_Name()").ToString().Trim();

                case "SystemVars.get_Org_Name_On_Report()":
                    return GARRERIAMain.SystemVars.GetSystemVar("SystemVars.get_Org_Name_On_Report()").ToString().Trim();


                case "SystemVars.get_Org_Branch_Name_On_Report()":
                    return GARRERIAMain.SystemVars.GetSystemVar("SystemVars.get_Org_Branch_Name_On_Report()").ToString().Trim();

                case "SystemVars.get_Org_Department_Name_On_Report()":
                    return GARRERIAMain.SystemVars.GetSystemVar("SystemVars.get_Org_Department_Name_On_Report()").ToString().Trim();

                case "SystemVars.get_Org_Unit_Name_On_Report()":
                    return GARRERIAMain.SystemVars.GetSystemVar("SystemVars.get_Org_Unit_Name_On_Report()").ToString().Trim();

                case "SystemVars.get_Org_Unit_Path_On_Report()":
                    return GARRERIAMain.SystemVars.GetSystemVar("SystemVars.get_Org_Unit_Path_On_Report()").ToString().Trim();

                case "Company_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar("Company_Name").ToString().Trim();

                case "TrainingCourse_Name":
                    if (r != null)
                    {
                        // With rule text R and Exam_Id E, the result is "ReportConfigs" + R +
                        // "Exam_Id" + E + "ReportConfig". Exam_Id is empty unless the first
                        // constructor set it.
                        string strsql2 = org_rule + "Exam_Id" + Exam_Id;

                        return "ReportConfigs" + strsql2 + "ReportConfig";
                    }
                    return "";
            }

            // Any name without a matching case resolves to an empty string rather than failing.
            return "";
        }


        public override System.Collections.Generic.List<string> GetVarList()
        {
            // Each of the eight slots matches a case in GetParameter. Adding a variable needs both
            // a larger count here and a new case there.
            string[] list = Utils.GetItemVarList(8);

            list[0] = "SystemVars.get_OrgUnit_Name()";


            list[1] = "SystemVars.get_Org_Name_On_Report()";


            list[2] = "SystemVars.get_Org_Branch_Name_On_Report()";

            list[3] = "SystemVars.get_Org_Department_Name_On_Report()";

            list[4] = "SystemVars.get_Org_Unit_Name_On_Report()";

            list[5] = "SystemVars.get_Org_Unit_Path_On_Report()";

            list[6] = "Company_Name";

            list[7] = "TrainingCourse_Name";


            return new System.Collections.Generic.List<string>(list);
        }
    }
}
