/*
 * Builds an HTML template report from meeting room register rows in vFAM_Meeting_Room_Register.
 * Each constructor sets the report file name and the condition, then calls LoadData to fill
 * mDataSet under TableName, then calls LoadParameter. With a key, only the matching row is read;
 * otherwise all rows are read. GetParameter answers template variables from SystemVars, or from
 * the first loaded row for ImgLogoCongty, and GetVarList names the eight variables it handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_JALMETEC_Meeting_Room_Register: TemplateHtm
    {
        /// <summary>
        /// Holds the key given to the second constructor. An empty value selects every row.
        /// </summary>
        string sEmployeeKey = string.Empty;

        public Rpt_JALMETEC_Meeting_Room_Register(GARRERIAMain garreriaMain, string mCondittion)
            : base(garreriaMain,"5FB5FEC1-A2D0-4641-859B-D95F77EA607F")
        {
            Report_File_Name = "Rpt_JALMETEC_Meeting_Room_Register";
            Condittion = mCondittion;
            // LoadData fills mDataSet before LoadParameter is called.
            LoadData(null);
            LoadParameter();
        }

        public Rpt_JALMETEC_Meeting_Room_Register(GARRERIAMain garreriaMain, string Pr_Key, string mCondittion)
            : base(garreriaMain, "5FB5FEC1-A2D0-4641-859B-D95F77EA607F")
        {
            Report_File_Name = "Rpt_JALMETEC_Meeting_Room_Register";
            Condittion = "1=1";
            sEmployeeKey = Pr_Key;
            LoadData(null);
            LoadParameter();
        }

        private void LoadData(DataTable dt)
        {            
            // There is no ORDER BY, so the row order, and with it the row GetParameter treats as
            // first, is left to the database.
            string sqlCommand = @"SELECT * FROM vFAM_Meeting_Room_Register p";
            // The same test guards both the WHERE clause and the parameter, which keeps the SQL
            // and @Pr_Key in step. A null key passes this test, and new Guid then throws.
            if (sEmployeeKey != string.Empty)
            {
                sqlCommand = sqlCommand + @" where Pr_Key = @Pr_Key";
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (sEmployeeKey != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Pr_Key", DbType.Guid, new Guid(sEmployeeKey));
            }
            // The view's rows are stored under the name TableName, and DataTable then refers to
            // that table.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
        }

        public override string GetParameter(string paraname)
        {
            // The prefix is looked up on every call, whatever paraname is.
            string sPreFix = GARRERIAMain.SystemVars["ImgLogoCongty"].ToString();
            // dr stays null when no rows were loaded, and ImgLogoCongty then returns an empty
            // string.
            DataRow dr = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
                dr = mDataSet.Tables[mTableName].Rows[0];
            switch (paraname)
            {
                case "NgayHienTai":
                    return GARRERIAMain.SystemVars["NgayHienTai"].ToString().Trim();
                case "ThongtinMuonSach":
                    return GARRERIAMain.SystemVars["ThongtinMuonSach"].ToString().Trim();
                case "ConnectionString":
                    return GARRERIAMain.SystemVars["ConnectionString"].ToString().Trim();
                case "DataBaseName":
                    return GARRERIAMain.SystemVars["DataBaseName"].ToString().Trim();
                case "ReportParameter":
                    return GARRERIAMain.SystemVars["ReportParameter"].ToString().Trim();
                case "ImgSignature":
                    return GARRERIAMain.SystemVars["ImgSignature"].ToString().Trim();
                case "p_ImgSignature":
                    return GARRERIAMain.SystemVars["p_ImgSignature"].ToString().Trim();
                case "ImgLogoCongty":
                    if (dr != null)
                    {
                        // With prefix Img\ and Sys_ImgName logo.png, the result is
                        // Data\List\Img\Sys_Companylogo.png.
                        string sPath = string.Concat(sPreFix, "Sys_Company", dr["Sys_ImgName"].ToString());
                        return string.Concat(@"Data\List\", sPath);
                    }
                    return "";
                // An unknown name yields an empty string.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Mirrors the eight names handled in GetParameter, so the two lists must change together.
        /// </summary>
        public override List<string> GetVarList()
        {
            List<string> lstStr = new List<string>();
            lstStr.Add("NgayHienTai");
            lstStr.Add("ConnectionString");
            lstStr.Add("DataBaseName");
            lstStr.Add("ReportParameter");
            lstStr.Add("ThongtinMuonSach");
            lstStr.Add("ImgSignature");
            lstStr.Add("p_ImgSignature");
            lstStr.Add("ImgLogoCongty");
            return lstStr;
        }

        /// <summary>
        /// Counts calendar days inclusive: Jan 1 to Jan 3 gives 3, and an endDate not after
        /// startDate gives 1.
        /// </summary>
        private int GetWorkDays(DateTime startDate, DateTime endDate)
        {
            int count = 1;
            for (DateTime start_date = startDate;
                    DateTime.Compare(start_date, endDate) < 0;
                     start_date = start_date.AddDays(1))
            {
                count = count + 1;
            }
            return count;
        }
    }
}
