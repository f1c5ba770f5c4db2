/*
 * Builds the data for a candidate information HTML report. LoadData runs a stored procedure for
 * one applicant into the base class's data set, then loads matching P_MD_INFOTB rows into a second
 * table, chosen by the applicant's Info_Json value. Both constructors set the report file name and
 * the selection input before calling LoadData and then LoadParameter, so the selection must be in
 * place first. GetVarList names the template variables, and GetParameter resolves them, mostly
 * from GARRERIAMain.SystemVars.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Hr_Candidates_Info_New : TemplateHtm
    {
        /// <summary>
        /// Applicant key, used only when Condittion is null or empty; the second constructor sets
        /// it before LoadData reads it.
        /// </summary>
        private object _pr_key;

        public Rpt_Hr_Candidates_Info_New(GARRERIAMain garreriaMain, string Condittion) :
                    base(garreriaMain, "Rpt_Hr_Candidates_info")
        {
            Report_File_Name = "FlexCardNew";
            // Condittion is assigned before LoadData because LoadData appends it to the stored
            // procedure call.
            this.Condittion = Condittion;
            LoadData();
            LoadParameter();
        }

        public Rpt_Hr_Candidates_Info_New(GARRERIAMain garreriaMain, object pr_key) :
                    base(garreriaMain, "Rpt_Hr_Candidates_info")
        {
            _pr_key = pr_key;
            Report_File_Name = "FlexCardNew";
            LoadData();
            LoadParameter();
        }
        public override void LoadData()
        {
            string sql = string.Empty;
            bool byKey = false;
            //Sql string lấy thông tin ứng viên
            DbCommand dbCmd = null;
            sql = "exec [dbo].[SP_HRM_GET_APPLICANT] @pr_key = ";
            // A non-empty Condittion wins, and its text is appended as-is after "@pr_key = ", so
            // it must already be a valid SQL value expression. Otherwise a non-empty key is bound
            // through @pr_key_value. Interpolating _pr_key turns null into an empty string, so a
            // null key counts as empty.
            if (Condittion != null && !Condittion.IsEmpty())
            {
                sql = sql + Condittion;
            }
            else if (!$"{_pr_key}".IsEmpty())
            {
                sql = sql + "@pr_key_value";
                byKey = true;
            }
            //Lấy data table thông tin ứng viên
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (byKey)
            {
                // The key is sent as its string form, whatever its runtime type.
                AddParameter(dbCmd, "@pr_key_value", _pr_key.ToString());
            }
            //Load data table thông tin ứng viên
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, mTableName);
            // Only the first applicant row is read, and with no rows P_MD_INFOTB is not loaded at
            // all.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                //Gán thêm data table ngoại lệ
                DataRow dtRow = mDataSet.Tables[mTableName].Rows[0];
                // A non-empty Info_Json becomes the CompTbl_Key filter. For example, Info_Json "X"
                // selects rows with CompTbl_Key = 'X', while an empty value selects rows whose key
                // is null.
                if (!dtRow["Info_Json"].ToString().IsEmpty())
                {
                    sql = "Select * from P_MD_INFOTB where CompTbl_Key = @CompTbl_Key";
                }
                else
                {
                    sql = "Select * from P_MD_INFOTB where Comptbl_Key is null";
                }
                    dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The parameter is added only in the branch whose SQL references @CompTbl_Key.
                if (!dtRow["Info_Json"].ToString().IsEmpty())
                {
                    AddParameter(dbCmd, "@CompTbl_Key", dtRow["Info_Json"].ToString());
                }
                // Loads into a table named P_MD_INFOTB in the same data set, alongside the
                // applicant table.
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, "P_MD_INFOTB");
            }
        }

        private static void AddParameter(DbCommand dbCmd, string name, object value)
        {
            // Creating the parameter from the command keeps it matched to whatever provider
            // DbMain's command uses.
            DbParameter parameter = dbCmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            dbCmd.Parameters.Add(parameter);
        }

        public override string GetParameter(string paraname)
        {
            string Tf_Userid = $"{GARRERIAMain.SystemVars["Tf_Userid"]}";
            switch (paraname)
            {
                case "sComp_Phone":
                    // Interpolation turns a null value into an empty string before Trim, so these
                    // cases return "" instead of failing on null.
                    return $"{GARRERIAMain.SystemVars["sComp_Phone"]}".Trim();
                case "sComp_Fax":
                    return $"{GARRERIAMain.SystemVars["sComp_Fax"]}".Trim();
                case "sComp_Adress":
                    return $"{GARRERIAMain.SystemVars["sComp_Adress"]}".Trim();
                case "sHrm_Comp_Name":
                    return $"{GARRERIAMain.SystemVars["sHrm_Comp_Name"]}".Trim();
                case "sComp_Email":
                    return $"{GARRERIAMain.SystemVars["sComp_Email"]}".Trim();
                case "Date":
                    return $"{GARRERIAMain.SystemVars["Date"]}".Trim();
                case "Tf_Userid":
                    return $"{GARRERIAMain.SystemVars["Tf_Userid"]}".Trim();
                case "TimeNow":
                    // Returns local time in the current culture's default format, untrimmed.
                    return System.DateTime.Now.ToString();
            }
            // Any name not handled above yields an empty string.
            return "";
        }

        public override List<string> GetVarList()
        {
            // A fixed array of nine template variable names, copied into a new list on each call.
            string[] list = new string[9];
            list[0] = "sComp_Phone";
            list[1] = "sComp_Fax";
            list[2] = "sComp_Adress";
            list[3] = "sHrm_Comp_Name";
            list[4] = "sComp_Email";
            list[5] = "Date";
            list[6] = "Tf_Userid";
            list[7] = "ImageUrl";
            list[8] = "TimeNow";

            return new List<string>(list);
        }

    }
}
