/*
 * Fills an HTML report template for one record. The constructor stores the record key, runs a
 * stored procedure keyed on it and loads the result into the shared dataset table, then calls
 * LoadParameter. GetParameter resolves placeholder names: most come straight from system
 * variables, and the leadership signature block is built from the first loaded row. GetVarList
 * supplies the placeholder names, so LoadData must run before any placeholder that reads the table
 * is resolved.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Evaluation_Kpi_New_Detail : TemplateHtm
    {
        /// <summary>
        /// Key of the record to report on; LoadData parses its string form as a Guid, so a value
        /// that is not a Guid string makes Guid.Parse throw.
        /// </summary>
        public object Pr_key = string.Empty;
        public Rpt_Evaluation_Kpi_New_Detail(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Template_1")
        {
            
               this.Report_File_Name = "Rpt_Evaluation_Kpi_New_Detail.htm";
            this.Pr_key = pr_key;
            // Loading comes before LoadParameter so the table GetParameter reads is already
            // filled; the data argument is not used by LoadData.
            this.LoadData(null);
            this.LoadParameter();
        }
        public void LoadData(DataTable data)
        {
            string sql = "spr_Rpt_Evaluation_Kpi_New_Detail";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Parameter_Key", DbType.Guid, Guid.Parse(Pr_key.ToString()));
            // Results land in mDataSet under mTableName, the same table GetParameter reads its
            // first row from.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.mDataSet, this.mTableName);
            this.DataTable = this.mDataSet.Tables[this.TableName];
        }
        public override string GetParameter(string paraname)
        {
            string CompanyName = GARRERIAMain.SystemVars.GetSystemVar("CompanyName").ToString();
            DataRow data = null;
            // Only the first row is used; with no rows data stays null and the signature case
            // returns an empty string.
            if (this.mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                data = this.mDataSet.Tables[this.mTableName].Rows[0];
            }
            
            if (paraname != null)
            {
                switch (paraname)
                {
                    case "ChuKyHo":
                        // Each plain case returns the system variable's string form with
                        // surrounding whitespace trimmed.
                        return GARRERIAMain.SystemVars.GetSystemVar("ChuKyHo").ToString().Trim();
                    case "ChuKyNguoiDanhGia":
                        return GARRERIAMain.SystemVars.GetSystemVar("ChuKyNguoiDanhGia").ToString().Trim();
                    case "ChuKyNguoiPheDuyet":
                        return GARRERIAMain.SystemVars.GetSystemVar("ChuKyNguoiPheDuyet").ToString().Trim();
                    case "ChuKyPC":
                        return GARRERIAMain.SystemVars.GetSystemVar("ChuKyPC").ToString().Trim();
                    case "SysDate":
                        return GARRERIAMain.SystemVars.GetSystemVar("SysDate").ToString().Trim();
                    case "Period":
                        return GARRERIAMain.SystemVars.GetSystemVar("Period").ToString().Trim();
                    case "HRMEmployeeKey":
                        return GARRERIAMain.SystemVars.GetSystemVar("HRMEmployeeKey").ToString().Trim();
                    case "CV_ChuKyLanhDao":
                        if (data != null)
                        {
                            string dateSign = string.Format("Ngày {0} tháng {1} năm {2}", CompanyName, data["Day"]);
                            string[] strVal = Library.ParseVariable(6);
                            // Slots 1 to 5 get alternating names and values; slot 0 is left as
                            // ParseVariable returned it.
                            strVal[1] = "DateSign";
                            strVal[2] = dateSign;
                            strVal[3] = "Company";
                            strVal[4] = GARRERIAMain.ResourceManager.GetLocalizedText("CV_ChuKyLanhDao", "Công ty TNHH Phần mềm GARRERIA").ToString();
                            strVal[5] = "Sign";

                            return Library.MergeVariable(strVal);
                        }
                        
                        return "";
                }
            }
            // A null name or a name with no case, such as "CompanyName" from GetVarList, resolves
            // to an empty string.
            return "";
        }
        public override List<String> GetVarList()
        {
            string[] str = Library.ParseVariable(10);
            str[0] = "ChuKyHo";
            str[1] = "ChuKyNguoiDanhGia";
            str[2] = "ChuKyNguoiPheDuyet";
            str[3] = "ChuKyPC";
            str[4] = "HRMEmployeeKey";
            str[5] = "SysDate";
            str[6] = "Period";
            str[7] = "CompanyName";
            str[8] = "";
            str[9] = "CV_ChuKyLanhDao";
            return new List<string>(str);
        }

    }
}
