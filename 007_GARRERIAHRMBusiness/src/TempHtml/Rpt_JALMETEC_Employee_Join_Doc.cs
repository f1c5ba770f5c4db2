/*
 * Builds an HTML template report from employee data. Each constructor sets the report file name
 * and the condition, then calls LoadData to fill mDataSet under TableName, then calls
 * LoadParameter. With a key, only the matching row of vHRM_List_Employee is read. Without one,
 * every row of TableName is read, with the highest Pr_No first. GetParameter answers template
 * variables from SystemVars, or from the first loaded row for ImgLogoCongty, and GetVarList names
 * the eight variables it handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_JALMETEC_Employee_Join_Doc: TemplateHtm
    {
        /// <summary>
        /// An empty value selects list mode. Any other value must parse as a Guid, or LoadData
        /// throws.
        /// </summary>
        string sEmployeeKey = string.Empty;

        public Rpt_JALMETEC_Employee_Join_Doc(GARRERIAMain garreriaMain, string mCondition)
            : base(garreriaMain, "4C4BA328-5ACF-4D74-9E31-327CA1C1639B")
        {
            Report_File_Name = "Rpt_JALMETEC_Employee_Join_Doc";
            this.Condittion = mCondition;
            // LoadData runs before LoadParameter, so mDataSet already holds the rows by the time
            // parameters are loaded.
            LoadData(null);
            LoadParameter();
        }

        public Rpt_JALMETEC_Employee_Join_Doc(GARRERIAMain garreriaMain, string Pr_Key, string mCondition)
            : base(garreriaMain, "4C4BA328-5ACF-4D74-9E31-327CA1C1639B")
        {
            Report_File_Name = "Rpt_JALMETEC_Employee_Join_Doc";
            Condittion = "1=1";
            sEmployeeKey = Pr_Key;
            LoadData(null);
            LoadParameter();
        }

        private void LoadData(DataTable dt)
        {
            try
            {
                string sqlCommand = "";
                DbCommand dbCommand = null;
                if (sEmployeeKey != string.Empty)
                {
                    sqlCommand = @"SELECT     * FROM         vHRM_List_Employee WHERE     (Pr_Key = @Pr_Key)";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    dbCommand.CommandType = CommandType.Text;
                    // new Guid throws FormatException for text that is not a Guid. A null key also
                    // reaches this branch, because null differs from string.Empty, and it throws
                    // ArgumentNullException.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Pr_Key", DbType.Guid, new Guid(sEmployeeKey));
                }
                else
                {
                    sqlCommand = string.Format(@"SELECT TOP (100) PERCENT * FROM {0} order by Pr_No Desc", TableName);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, TableName);
                // LoadDataSet fills the table named TableName inside mDataSet, and DataTable then
                // refers to that same table.
                DataTable = mDataSet.Tables[TableName];
            }
            catch (Exception ex)
            {


                throw ex;
            }
        }

        public override string GetParameter(string paraname)
        {
            // The prefix is looked up on every call, whatever paraname is.
            string sPreFix = GARRERIAMain.SystemVars["ImgLogoCongty"].ToString();
            // dr stays null when no rows were loaded, and ImgLogoCongty then yields an empty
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
                        // Data\List\Img\Sys_Companylogo.png, because no separator is put between
                        // Sys_Company and the image name.
                        string sPath = string.Concat(sPreFix, "Sys_Company", dr["Sys_ImgName"].ToString());
                        return string.Concat(@"Data\List\", sPath);
                    }
                    return "";
                // An unknown name gives an empty string rather than an error.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the same eight names that GetParameter handles, so a name added to one needs
        /// adding to the other.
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
        /// Counts calendar days from startDate to endDate inclusive, weekends included. For Jan 1
        /// to Jan 3, the loop runs for Jan 1 and Jan 2 and gives 1 + 2 = 3. If endDate is not after
        /// startDate, the result is 1. Times of day take part in the comparison.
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
