/*
 * Builds a templated email report from a text template, taking its rows from a caller-supplied
 * table or from a SQL query shaped by a key or a condition. Each constructor sets the report file
 * name and its one input, then calls LoadData and then LoadParameter. GetVarList names seven
 * template variables, and GetParameter resolves each of them from system variables as trimmed
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Hr_Work_Online_Plan : TemplateHtm
    {
        /// <summary>
        /// Defaults to an empty string, so the blank check in LoadData leaves out the keyed
        /// procedure text unless the key constructor supplies a value.
        /// </summary>
        public object Pr_key = string.Empty;
        /// <summary>
        /// Starts empty, so LoadData goes to the database unless the table constructor passes a
        /// table that has rows.
        /// </summary>
        public System.Data.DataTable Table = new System.Data.DataTable();
        public System.Data.DataTable Detail = new System.Data.DataTable();
        public Rpt_Email_Hr_Work_Online_Plan(GARRERIAMain garreriaMain, System.Data.DataTable table, System.Data.DataTable detail) : base(garreriaMain, GARRERIA.Resources.Language.Lable.REPORT_HEAD_QUOTE + "GARRERIA.HRMDocPrint03_TempEmail999.txt"+ GARRERIA.Resources.Language.Lable.REPORT_START_QUOTE)
        {
            this.Report_File_Name = "Rpt_Email_Hr_Work_Online_Plan";

            // Table must be assigned before LoadData runs, because LoadData checks its row count
            // to choose between the supplied rows and a query.
            this.Table = table;
            this.Detail = detail;
            this.LoadData();
            this.LoadParameter();
        }
        public Rpt_Email_Hr_Work_Online_Plan(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, GARRERIA.Resources.Language.Lable.REPORT_HEAD_QUOTE + "GARRERIA.HRMDocPrint03_TempEmail999.txt" + GARRERIA.Resources.Language.Lable.REPORT_START_QUOTE)
        {
            this.Report_File_Name = "Rpt_Email_Hr_Work_Online_Plan";
            this.Pr_key = pr_key;
            this.LoadData();
            this.LoadParameter();
        }
        public Rpt_Email_Hr_Work_Online_Plan(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, GARRERIA.Resources.Language.Lable.REPORT_HEAD_QUOTE + "GARRERIA.HRMDocPrint03_TempEmail999.txt" + GARRERIA.Resources.Language.Lable.REPORT_START_QUOTE)
        {
            this.Report_File_Name = "Rpt_Email_Hr_Work_Online_Plan";
            this.Condittion = condition;
            this.LoadData();
            this.LoadParameter();
        }
        #region LoadData
        public override void LoadData()
        {
            string tSQL = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            // A supplied table with rows is used as it is, and no SQL runs. It is read back
            // through TableName, so the lookup finds it only if its name matches TableName.
            if (Table.Rows.Count > 0)
            {
                this.mDataSet.Tables.Add(Table);
                this.DataTable = this.mDataSet.Tables[this.TableName];
                return;
            }
            tSQL = GARRERIA.Resources.Sql.Sys_Cfg_Get_Report_StringSQLFormat; ;
            // A key whose text is empty or whitespace, such as the string.Empty default, skips the
            // plan procedure text.
            if (!string.IsNullOrWhiteSpace(Pr_key.ToString()))
                tSQL = string.Concat(tSQL, " ", this.GARRERIAMain.SysCfg.Table_Proc_GET_REPORT_plan().ToString());
            if (!string.IsNullOrWhiteSpace(this.Condittion))
                tSQL = string.Concat(tSQL, " WHERE " + this.Condittion.Replace("{}", ""));
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(tSQL);
            // The "key" parameter is added even when Pr_key is blank and the query text may not
            // use it.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "key", System.Data.DbType.String, Pr_key);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.mDataSet, this.TableName);
            this.DataTable = this.mDataSet.Tables[this.TableName];
        }
        #endregion
        #region GetValues
        /// <summary>
        /// Any name that is not one of the seven cases returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "dt_fr":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("dt_fr").ToString().Trim();
                case "dt_to":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("dt_to").ToString().Trim();
                case "user":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("user").ToString().Trim();
                case "Reg_No":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Reg_No").ToString().Trim();
                case "key":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("key").ToString().Trim();
                case "Emp_Name_Title":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Emp_Name_Title").ToString().Trim();
                case "Ref":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Ref").ToString().Trim();
            }
            return "";
        }
        #endregion
        public override List<String> GetVarList()
        {
            // The seven slots are filled in the same order as the cases in GetParameter, so every
            // listed name has a value source.
            String[] tVarList = GARRERIA.Tools.SysUtils.GetArray(7);
            tVarList[0] = "dt_fr";
            tVarList[1] = "dt_to";
            tVarList[2] = "user";
            tVarList[3] = "Reg_No";
            tVarList[4] = "key";
            tVarList[5] = "Emp_Name_Title";
            tVarList[6] = "Ref";
            return new List<String>(tVarList);
        }
    }
}
