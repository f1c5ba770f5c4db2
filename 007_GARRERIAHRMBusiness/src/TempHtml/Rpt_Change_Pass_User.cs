/*
 * Fills an HTML report for a password change. A constructor loads the user's row from the report
 * view into the shared data set, then calls the base LoadParameter. LoadData filters by the stored
 * user name, plus any base condition, and writes the new password into the row when exactly one
 * row matches. GetVarList names the placeholders the template can ask for, and GetParameter
 * answers each one from the system variables rather than from the loaded row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Change_Pass_User : TemplateHtm
    {
        /// <summary>
        /// Both fields start empty and are set only by the three-argument constructor, before
        /// LoadData reads them.
        /// </summary>
        private string UserName = string.Empty;
        private string PassWord = string.Empty;

        public Rpt_Change_Pass_User(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string Condition)
            : base(garreriaMain, "V_Rpt_Change_Pass_User")
        {
            Report_File_Name = "Rpt_Change_Pass_User.html";
            LoadData(mDataSet.Tables["V_GD_Hrm_Entity"]);
            LoadParameter();
        }


        /// <summary>
        /// Clears the base condition so that the query filters on the user name alone.
        /// </summary>
        public Rpt_Change_Pass_User(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string User, string password)
            : base(garreriaMain, "V_Rpt_Change_Pass_User")
        {
            Report_File_Name = "Rpt_Change_Pass_User.html";
            base.Condittion = string.Empty;
            UserName = User;
            PassWord = password;
            LoadData(mDataSet.Tables["V_GD_Hrm_Entity"]);
            LoadParameter();

        }

        void LoadData(DataTable dataTable)
        {
            // The user name is bound as a parameter, Strsymbol supplies the comparison operator,
            // and any base condition is appended inside parentheses.
            string myCommandString = "SELECT * FROM " + mTableName + " Where " + "UserName" + base.Strsymbol + "@UserName";
            if (!string.IsNullOrEmpty(Condittion))
            {
                myCommandString += " And (" + base.Condittion + ")";
            }
            var dbcmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(myCommandString);
            base.GARRERIAMain.DbMain.AddInParameter(dbcmd, "UserName", System.Data.DbType.AnsiString, UserName);
            base.GARRERIAMain.DbMain.LoadDataSet(dbcmd, base.mDataSet, base.TableName);
            base.DataTable = this.mDataSet.Tables[base.TableName];
            // With zero or several matching rows the PassWord column keeps its loaded value; only
            // a single match gets the new password.
            if (base.DataTable.Rows.Count == 1)
                base.DataTable.Rows[0]["PassWord"] = this.PassWord;
        }

        public override string GetParameter(string paraname)
        {
            string gs_TypeUs = base.GARRERIAMain.SystemVars["Gs_TypeUs"].ToString();
           
            DataRow dr = mDataSet.Tables[mTableName].Rows.Count > 0 ? mDataSet.Tables[mTableName].Rows[0] : null;
            switch (paraname)
            {
                case "LienKet":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "UserName":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "FullName":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Address":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Email":
                    return base.GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Website":
                    return base.GARRERIAMain.SystemVars["Website"].ToString().Trim();
                case "Entity":
                    return base.GARRERIAMain.SystemVars["Entity"].ToString().Trim();
            }
            return "";
        }
        /// <summary>
        /// Counts days inclusively: from Jan 1 to Jan 3 the loop runs twice and returns 3, and when
        /// fromDate is not earlier than toDate it returns 1.
        /// </summary>
        private int GetNumOfDay(DateTime fromDate, DateTime toDate)
        {
            int Ret = 1;
            DateTime tmp1 = fromDate;
            for (; DateTime.Compare(tmp1, toDate) < 0; tmp1 = tmp1.AddDays(1))
            {
                Ret = Ret + 1;
            }
            return Ret;
        }

        /// <summary>
        /// Each name set here has a matching case in GetParameter.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] p = new string[13];
            p[0] = "LienKet";
            p[1] = "UserName";
            p[2] = "FullName";
            p[3] = "Address";
            p[4] = "Email";
            p[5] = "Website";
            p[6] = "Entity";
            return new List<string>(p);
        }
    }
}
