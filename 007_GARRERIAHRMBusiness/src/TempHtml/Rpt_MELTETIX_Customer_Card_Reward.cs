/*
 * Builds an HTML report template for one customer card reward record on top of TemplateHtm. Each
 * constructor sets the report file name and a WHERE condition, then loads rows from the table
 * named by TableName into mDataSet before calling LoadParameter, so the data is in place before
 * parameters are resolved. After loading, the first row's encrypted columns are decrypted in place
 * and its status code gets a display label in VSTATUS. GetParameter and GetVarList expose the same
 * seven system variables to the template.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Net.Mail;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System.Data.Common;
using GARRERIA.HRMBusiness.CUS.MELTETIX;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_MELTETIX_Customer_Card_Reward : TemplateHtm
    {
        string _CUSTOMER_ID = string.Empty;
        string _PR_KEY = string.Empty;
        /// <summary>
        /// Uses the caller's condition as the WHERE clause with no PR_KEY filter, since _PR_KEY
        /// stays empty here.
        /// </summary>
        public Rpt_MELTETIX_Customer_Card_Reward(GARRERIAMain garreriaMain, string Condition)
            : base(garreriaMain, "TBToKhaiTD")
        {
            Report_File_Name = "Rpt_MELTETIX_Customer_Card_Reward";
            this.Condittion = Condition;
            LoadDataReport(NewDataTable());
            LoadParameter();
        }
        public Rpt_MELTETIX_Customer_Card_Reward(GARRERIAMain garreriaMain,string Customer_Id, string Pr_Key)
            : base(garreriaMain, "TBToKhaiTD")
        {
            Report_File_Name = "Rpt_MELTETIX_Customer_Card_Reward";
            // The always-true condition leaves record selection to the PR_KEY filter that
            // LoadDataReport appends.
            this.Condittion = "0=0";
            _CUSTOMER_ID = Customer_Id;
            _PR_KEY = Pr_Key;
            LoadDataReport(NewDataTable());
            LoadParameter();
        }
        private void LoadDataReport(DataTable TemplateDT)
        {
            // The PR_KEY filter is appended only when a key was given; for example, key K with
            // condition 0=0 selects rows where 0=0 and PR_KEY=K.
            string sSQL = SQLHelpper.SetParameter("Select * from {0} with(nolock) where {1}" + (String.IsNullOrEmpty(_PR_KEY) ? "" : " and PR_KEY=@PR_KEY"),TableName,Condittion);
            if (!String.IsNullOrEmpty(_PR_KEY))
            {
                sSQL = SQLHelpper.SetParameter(sSQL, "Select * from TBGiftsStatus with(nolock) where PR_KEY=@PR_KEY AND ID IN ('{0}')", GARRERIAGlobal.DbFunction.GetListIn(_PR_KEY));
            }
            DbCommand oCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            // The parameter is bound even when _PR_KEY is empty; the query then has no @PR_KEY
            // placeholder that refers to it.
            GARRERIAMain.DbMain.AddInParameter(oCmd, "PR_KEY", DbType.String, _PR_KEY);
            // Rows land in mDataSet under TableName, and DataTable is then pointed at that table
            // so the template reads the loaded rows.
            GARRERIAMain.DbMain.LoadDataSet(oCmd, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
            // Only the first row is decrypted and labelled; other rows keep their stored values,
            // and an empty result skips this step entirely.
            if (this.DataTable.Rows.Count > 0)
            {
                // Update status
                this.DataTable.Rows[0]["EXCHANGE_GIFT_DATE"] = Functions.Decrypt(this.DataTable.Rows[0]["EXCHANGE_GIFT_DATE"].ToString());
                this.DataTable.Rows[0]["EMPLOYEE"] = Functions.Decrypt(this.DataTable.Rows[0]["EMPLOYEE"].ToString());
                this.DataTable.Rows[0]["CUSTOMER"] = Functions.Decrypt(this.DataTable.Rows[0]["CUSTOMER"].ToString());
                // The checks are independent, so a status matching none of the five constants
                // leaves VSTATUS as it was loaded.
                if (string.Equals(this.DataTable.Rows[0]["STATUS"].ToString(), MELTETIX_Status.WAITTING))
                {
                    this.DataTable.Rows[0]["VSTATUS"] = "Chờ xử lý";
                }
                if (string.Equals(this.DataTable.Rows[0]["STATUS"].ToString(), MELTETIX_Status.CHECK))
                {
                    this.DataTable.Rows[0]["VSTATUS"] = "Kiểm tra";
                }
                if (string.Equals(this.DataTable.Rows[0]["STATUS"].ToString(), MELTETIX_Status.APPROVED))
                {
                    this.DataTable.Rows[0]["VSTATUS"] = "Duyệt";
                }
                if (string.Equals(this.DataTable.Rows[0]["STATUS"].ToString(), MELTETIX_Status.CANCEL))
                {
                    this.DataTable.Rows[0]["VSTATUS"] = "Hủy bỏ";
                }
                if (string.Equals(this.DataTable.Rows[0]["STATUS"].ToString(), MELTETIX_Status.USER_CHECK))
                {
                    this.DataTable.Rows[0]["VSTATUS"] = "Người sử dụng kiểm tra";
                }
            }
        }
        /// <summary>
        /// Resolves a template placeholder name to the trimmed value of the matching system
        /// variable; any other name yields an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string v_FormCode = GARRERIAMain.SystemVars["CurrentFormCode"].ToString();
            switch (paraname)
            {
                case "para01": return GARRERIAMain.SystemVars[GARRERIAGlobal.SystemVar.Para01].ToString().Trim();
                case "para02": return GARRERIAMain.SystemVars[GARRERIAGlobal.SystemVar.Para02].ToString().Trim();
                case "para03": return GARRERIAMain.SystemVars[GARRERIAGlobal.SystemVar.Para03].ToString().Trim();
                case "para04": return GARRERIAMain.SystemVars[GARRERIAGlobal.SystemVar.Para04].ToString().Trim();
                case "para05": return GARRERIAMain.SystemVars[GARRERIAGlobal.SystemVar.Para05].ToString().Trim();
                case "CustomerName": return GARRERIAMain.SystemVars[FTSERPGlobal.SystemVar.CustomerName].ToString().Trim();
                case "CustomerID": return GARRERIAMain.SystemVars[FTSERPGlobal.SystemVar.CustomerId].ToString().Trim();
                default:
                    return "";
            }
        }
        public override List<string> GetVarList()
        {
            // Slot order lists the same seven variables GetParameter reads: the five Para values,
            // then customer name and customer ID.
            string[] mylist = SQLHelpper.SetList(7);
            mylist[0] = GARRERIAGlobal.SystemVar.Para01;
            mylist[1] = GARRERIAGlobal.SystemVar.Para02;
            mylist[2] = GARRERIAGlobal.SystemVar.Para03;
            mylist[3] = GARRERIAGlobal.SystemVar.Para04;
            mylist[4] = GARRERIAGlobal.SystemVar.Para05;
            mylist[5] = FTSERPGlobal.SystemVar.CustomerName;
            mylist[6] = FTSERPGlobal.SystemVar.CustomerId;

            return new List<string>(mylist);
        }
        /// <summary>
        /// Counts days inclusively: starts at 1 and adds one per day stepped from DateCheck while
        /// it is still earlier than DateTarget. A target at or before DateCheck returns 1; 10:00 on
        /// one day to 11:00 two days later gives 4, because the time of day is kept while stepping.
        /// </summary>
        private int DayDif(DateTime DateCheck, DateTime DateTarget)
        {
            int _DayDif = 1;
            DateTime _Date = DateCheck;
            while (DateTime.Compare(_Date, DateTarget) < 0)
            {
                _DayDif = _DayDif + 1;
               _Date = _Date.AddDays(1);
            }
            return _DayDif;
        }
    }
}
