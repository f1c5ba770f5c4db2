/*
 * Builds the data and parameter values for a customer card report that is rendered from an HTML
 * template. Either constructor sets the template file name and the filter, loads one result set
 * from MELTETIX_RECEIVE joined to L01_BRANCH, then calls LoadParameter. The loader decrypts three
 * stored fields and fills a readable status label, on the first row only. GetParameter and
 * GetVarList supply trimmed system variables for the template's placeholders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.CUS;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;






using System.Xml.Serialization;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_MELTETIX_Customer_Card : TemplateHtm
    {
        private string mCustomer_Id = string.Empty;
        /// <summary>
        /// An empty key sends LoadData down the free-condition path; any other value sends it down
        /// the parameterised customer-and-key path.
        /// </summary>
        private string mPr_Key = string.Empty;
        /// <summary>
        /// Condition is appended as raw SQL after "1=1 ", so it should be empty or begin with a
        /// connective, e.g. " AND A.PR_KEY = 5".
        /// </summary>
        public Rpt_MELTETIX_Customer_Card(GARRERIAMain garreriaMain, string Condition)
            : base(garreriaMain, "rpt_MELTETIX_Customer_Card")
        {
            Report_File_Name = "Rpt_MELTETIX_Customer_Card.htm";

            // Condittion and the key fields must be assigned before LoadData, because LoadData
            // reads them to build the query.
            Condittion = Condition;

            LoadData(null);

            LoadParameter();
        }

        public Rpt_MELTETIX_Customer_Card(GARRERIAMain garreriaMain, string Customer_Id, string Pr_Key)
            : base(garreriaMain, "rpt_MELTETIX_Customer_Card")
        {
            Report_File_Name = "Rpt_MELTETIX_Customer_Card.htm";

            // "PR_KEY" serves as both the column name and the parameter name in LoadData.
            Condittion = "PR_KEY";

            mCustomer_Id = Customer_Id;
            mPr_Key = Pr_Key;

            LoadData(null);

            LoadParameter();
        }

        private void LoadData(DataTable dtbTable)
        {
            string sSql = @"SELECT A.*,B.BRANCH_NAME   FROM MELTETIX_RECEIVE A,L01_BRANCH B WHERE A.BRANCH=B.BRANCH  AND CUSTOMER_ID ={0} ";

            if (mPr_Key == string.Empty)
            {
                // With Condition " AND A.BRANCH = 'X'", the WHERE clause becomes
                // "A.BRANCH=B.BRANCH  AND 1=1  AND A.BRANCH = 'X'".
                sSql = string.Concat(sSql.Replace("CUSTOMER_ID ={0} ", "1=1 "), Condittion);
            }
            else
            {
                sSql = sSql.Replace("{0}", GARRERIAMain.BuildParameterName("CUSTOMER_ID"));
                // The result is "... AND CUSTOMER_ID = <customer param> AND A.PR_KEY = <PR_KEY
                // param>", with names formatted by BuildParameterName.
                sSql = string.Concat(sSql, " AND A.", Condittion, " = ", GARRERIAMain.BuildParameterName(Condittion));
            }
            System.Data.Common.DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            // Values are bound only on the keyed path, matching the two placeholders added above;
            // the free-condition query has no placeholders.
            if (mPr_Key != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "CUSTOMER_ID", DbType.String, mCustomer_Id);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, Condittion, DbType.String, mPr_Key);
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, TableName);

            DataTable = mDataSet.Tables[TableName];

            // Only row 0 is decrypted and labelled; other rows keep their stored values, and an
            // empty result is left untouched.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Rows[0]["IDNO"] = Functions.Decrypt(DataTable.Rows[0]["IDNO"].ToString());
                DataTable.Rows[0]["BANK_ACCOUNT_NO"] = Functions.Decrypt(DataTable.Rows[0]["BANK_ACCOUNT_NO"].ToString());
                DataTable.Rows[0]["IBFT_BANK_ACCOUNT_NO"] = Functions.Decrypt(DataTable.Rows[0]["IBFT_BANK_ACCOUNT_NO"].ToString());
                // A status matching none of the five constants leaves STATUS_NAME as it came from
                // the query.
                if (DataTable.Rows[0]["STATUS"].ToString() == CUS.MELTETIX.MELTETIX_Status.WAITTING)
                {
                    DataTable.Rows[0]["STATUS_NAME"] = "Waiting";
                }
                if (DataTable.Rows[0]["STATUS"].ToString() == CUS.MELTETIX.MELTETIX_Status.CHECK)
                {
                    DataTable.Rows[0]["STATUS_NAME"] = "Checked";
                }
                if (DataTable.Rows[0]["STATUS"].ToString() == CUS.MELTETIX.MELTETIX_Status.APPROVED)
                {
                    DataTable.Rows[0]["STATUS_NAME"] = "Approved";
                }
                if (DataTable.Rows[0]["STATUS"].ToString() == CUS.MELTETIX.MELTETIX_Status.CANCEL)
                {
                    DataTable.Rows[0]["STATUS_NAME"] = "Cancelled";
                }
                if (DataTable.Rows[0]["STATUS"].ToString() == CUS.MELTETIX.MELTETIX_Status.USER_CHECK)
                {
                    DataTable.Rows[0]["STATUS_NAME"] = "User checked";
                }
            }
        }

        #region getparameter
        /// <summary>
        /// Each known name returns the trimmed system variable it maps to, e.g. "SYS_ADD_BY" reads
        /// PARA_FULLNAME; any other name returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string UserId = GARRERIAMain.SystemVars.GetSystemVar("USER_ID").ToString();

            DataRow DR = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DR = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "SYS_IN_BY": { return GARRERIAMain.SystemVars.GetSystemVar("SYS_IN_BY").ToString().Trim(); }
                case "SYS_IN_DATE": { return GARRERIAMain.SystemVars.GetSystemVar("PARA_DATETIME").ToString().Trim(); }

                case "SYS_PRINT_DATE": { return GARRERIAMain.SystemVars.GetSystemVar("PRINT_DATE").ToString().Trim(); }
                case "SYS_PAGE": { return GARRERIAMain.SystemVars.GetSystemVar("PAGE").ToString().Trim(); }

                case "SYS_ADD_BY": { return GARRERIAMain.SystemVars.GetSystemVar("PARA_FULLNAME").ToString().Trim(); }
                case "#PRINT_TYPE#": { return GARRERIAMain.SystemVars.GetSystemVar("#PRINT_TYPE#").ToString().Trim(); }
                case "#SYS_YN#": { return GARRERIAMain.SystemVars.GetSystemVar("#SYS_YN#").ToString().Trim(); }
            }
            return "";
        }

        public override List<string> GetVarList()
        {
            // The list always holds 20 entries: the seven names below, followed by 13 null
            // entries.
            string[] Variable = new string[20];


            Variable[0] = "SYS_IN_BY";
            Variable[1] = "SYS_IN_DATE";
            Variable[2] = "SYS_PAGE";
            Variable[3] = "SYS_PRINT_DATE";
            Variable[4] = "SYS_ADD_BY";
            Variable[5] = "#PRINT_TYPE#";
            Variable[6] = "#SYS_YN#";

            return new List<string>(Variable);
        }
        #endregion getparameter

        /// <summary>
        /// tinh so ngay tu ngay den ngay
        /// </summary>
        private int GetDay(DateTime dtFrom, DateTime dtTo)
        {

            int i = 0;

            // Counts days inclusively: 1 Jan to 3 Jan gives 3, and from after to gives 0. Time of
            // day matters, so 1 Jan 10:00 to 3 Jan 09:00 gives 2.
            for (DateTime d = dtFrom; DateTime.Compare(d, dtTo) <= 0; d = d.AddDays(1))
            {
                i = i + 1;
            }

            return i;
        }

    }
}
