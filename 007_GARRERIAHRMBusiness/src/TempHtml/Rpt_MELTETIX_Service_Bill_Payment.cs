/*
 * Builds the data and named values for an HTML report template of a service bill payment. Each
 * constructor sets the file name and the filter, then reportday runs the report SQL into the
 * shared mDataSet and fills the first row's STATUS_NAME from the label column that matches its
 * status. LoadParameter runs last. GetVarList names the template variables, and GetParameter
 * answers each one from system variables.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_MELTETIX_Service_Bill_Payment : TemplateHtm
    {
        /// <summary>
        /// Bound to the pr_key SQL parameter. Only the three-argument constructor assigns it, and
        /// it does so before reportday runs.
        /// </summary>
        string pr_key;
        public Rpt_MELTETIX_Service_Bill_Payment(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string Condition)
            : base(garreriaMain, "Temp_MELTETIX_Service_Bill_Payment")
        {
            Report_File_Name = "Temp_MELTETIX_Service_Bill_Payment.htm";
            ///* them dong dieu kien bat buoc*/
            Condittion = Condition;
            reportday(mDataSet.Tables[mTableName]);

             LoadParameter();
        }

        public Rpt_MELTETIX_Service_Bill_Payment(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string CustomerId, string pr_key)
            : base(garreriaMain, "Temp_MELTETIX_Service_Bill_Payment")
        {
            Report_File_Name = "Temp_MELTETIX_Service_Bill_Payment.htm";
            ///* them dong dieu kien bat buoc*/
            Condittion = "";
            // This is set before reportday because the empty Condittion above makes the query
            // filter on this key.
            this.pr_key = pr_key;
            reportday(mDataSet.Tables[mTableName]);

            LoadParameter();
        }

        /// <summary>
        ///  Load du lieu vao datatable
        ///  Renbevan hanh xu ly va thiet lap cac tham so
        /// </summary>
        private void reportday(DataTable DataSaveChanges)
        {
            // TẢI THÔNG TIN MELTETIX VA MELTETIX DETAIL
            string strSql = CUS.MELTETIX.MELTETIX_Commons.SqlReport;

            // An empty condition adds a where clause on meltetix.IDCRH using the provider's name
            // for pr_key. Otherwise Condittion is appended with no separator, so it must carry its
            // own leading space and keyword.
            if (string.Equals(Condittion, string.Empty))
            {
                strSql += " where meltetix.IDCRH = " + GARRERIAMain.BuildParameterName("pr_key");
            }
            else
            {
                strSql = string.Concat(strSql, Condittion);
            }
           
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The pr_key parameter is added in both branches, even when the caller's condition has
            // no placeholder for it.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", System.Data.DbType.String, pr_key);


            // Results are stored in mDataSet under TableName, and DataTable then refers to that
            // table.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, TableName);

            DataTable = mDataSet.Tables[TableName];

            if (DataTable.Rows.Count > 0)
            {
                // Only the first row is examined. Its STATUS text is compared with each status
                // constant, and on a match the matching STATUS_* column is copied into
                // STATUS_NAME. For example, a status equal to MELTETIX_Status.CHECK copies
                // STATUS_CHECK. With no match, STATUS_NAME keeps the queried value.
                if (string.Equals(DataTable.Rows[0][MELTETIX.ENM.MELTETIX_Enum.CRHVARIABLE.STATUS.ToString()].ToString(), CUS.MELTETIX.MELTETIX_Status.WAITTING))
                {
                    DataTable.Rows[0]["STATUS_NAME"] = DataTable.Rows[0]["STATUS_WATTING"];
                }

                if (string.Equals(DataTable.Rows[0][MELTETIX.ENM.MELTETIX_Enum.CRHVARIABLE.STATUS.ToString()].ToString(), CUS.MELTETIX.MELTETIX_Status.CHECK))
                {
                    DataTable.Rows[0]["STATUS_NAME"] = DataTable.Rows[0]["STATUS_CHECK"];
                }

                if (string.Equals(DataTable.Rows[0][MELTETIX.ENM.MELTETIX_Enum.CRHVARIABLE.STATUS.ToString()].ToString(), CUS.MELTETIX.MELTETIX_Status.APPROVED))
                {
                    DataTable.Rows[0]["STATUS_NAME"] = DataTable.Rows[0]["STATUS_APPROVED"];
                }

                if (string.Equals(DataTable.Rows[0][MELTETIX.ENM.MELTETIX_Enum.CRHVARIABLE.STATUS.ToString()].ToString(), CUS.MELTETIX.MELTETIX_Status.CANCEL))
                {
                    DataTable.Rows[0]["STATUS_NAME"] = DataTable.Rows[0]["STATUS_CANCEL"];
                }

                if (string.Equals(DataTable.Rows[0][MELTETIX.ENM.MELTETIX_Enum.CRHVARIABLE.STATUS.ToString()].ToString(), CUS.MELTETIX.MELTETIX_Status.USER_CHECK))
                {
                    DataTable.Rows[0]["STATUS_NAME"] = DataTable.Rows[0]["STATUS_USER_CHECK"];
                }
            }

        }

        /// <summary>
        /// Trả về giá trị của tham số Template theo tên tham số truyền vào
        /// </summary>
        /// <param name="paraname">tên tham số</param>
        /// <returns>Giá trị tham số</returns>
        public override string GetParameter(string paraname)
        {
            //get current date
            string strCurrentDate = GARRERIAMain.SystemVars.GetSystemVar("STD_DBSYSDATE").ToString();

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];
            }

            // Each case trims the string form of a system variable. SYSDATE, STATUS_CHECK and
            // STATUS_APPROVED read variables of the same name, while the other four cases read
            // STD_DBSYSDATE.
            switch (paraname)
            {
                case "SYSDATE": return GARRERIAMain.SystemVars.GetSystemVar("SYSDATE").ToString().Trim();
                case "CUST_SIG": return GARRERIAMain.SystemVars.GetSystemVar("STD_DBSYSDATE").ToString().Trim();
                case "USER_SIG": return GARRERIAMain.SystemVars.GetSystemVar("STD_DBSYSDATE").ToString().Trim();
                case "REPORT_NAME": return GARRERIAMain.SystemVars.GetSystemVar("STD_DBSYSDATE").ToString().Trim();
                case "STATUS_WATTING": return GARRERIAMain.SystemVars.GetSystemVar("STD_DBSYSDATE").ToString().Trim();
                case "STATUS_CHECK": return GARRERIAMain.SystemVars.GetSystemVar("STATUS_CHECK").ToString().Trim();
                case "STATUS_APPROVED": return GARRERIAMain.SystemVars.GetSystemVar("STATUS_APPROVED").ToString().Trim();

                default:
                    break;
            }
            // Names with no case, including ones that differ only in letter case, yield an empty
            // string.
            return "";
        }

        /// <summary>
        /// Lấy danh sách các tham số
        /// </summary>
        /// <returns></returns>
        public override List<string> GetVarList()
        {
            // These seven names mirror the cases in GetParameter. A name added here without a
            // matching case resolves to an empty string.
            string[] strValuea = {"SYSDATE",
                                  "CUST_SIG",
                                  "USER_SIG",
                                  "REPORT_NAME",
                                  "STATUS_WATTING",
                                  "STATUS_CHECK",
                                  "STATUS_APPROVED" };

            return new List<string>(strValuea);

        }
    }

}
