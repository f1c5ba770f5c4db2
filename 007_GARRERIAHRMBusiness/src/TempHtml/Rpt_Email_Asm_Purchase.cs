/*
 * Builds an HTML purchase e-mail from the template "tpl/Rpt_Email_Asm_Purchase.htm". The
 * constructor stores a key list and a checker list, then loads rows by joining buyer assignments
 * to users, purchase orders, buyers and suppliers. GetParameter then turns placeholder names into
 * text: company values from GARRERIAMain.SystemVars, HTML links built on the "ACCOUNT" system
 * variable and the first loaded row, and a comma-joined list of checker names. GetVarList lists
 * the placeholder names the class offers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Asm_Purchase : TemplateHtm
    {


        #region Members
        /// <summary>
        /// Key list used to filter buyer-assignment rows in LoadData; when empty, no WHERE filter
        /// is added.
        /// </summary>
        string List_Prkey = string.Empty;
        /// <summary>
        /// User keys whose full names become the ACCOUNT_GETTER_NAME value.
        /// </summary>
        string ListChecker = string.Empty;
        #endregion

        #region Contructure
        /// <summary>
        /// The fields are set before LoadData runs, because the query and the name lookup read
        /// them.
        /// </summary>
        public Rpt_Email_Asm_Purchase(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            : base(garreriaMain, "tpl/Rpt_Email_Asm_Purchase.htm")
        {
            Report_File_Name = "Rpt_Email_Asm_Purchase.htm";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;

            // LoadData comes first, so mDataSet already holds the query result when LoadParameter
            // runs.
            LoadData();
            LoadParameter();
        }
        #endregion

        #region Function
        public override void LoadData()
        {
            string _dataSqlStr = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            // ASM_USR and ASM_MGR_USR both join mgr_user on A.ASN_MGR_PKEY, so ASM_USER_NAME and
            // ASM_MANAGER_NAME come from the same user row.
            _dataSqlStr = "SELECT A.ASN_BUYER_PKEY ,A.BUYER_EMAIL,A.BUYER_ASSIGN,BUY_USR.USR_EMAIL BUYER_EMAIL_ASSIGN, ";
            _dataSqlStr += " BUY_USR.U_FULLNAME BUYER_FULLNAME,ASM_MGR_USR.USR_EMAIL ASN_MGR_EMAIL,ASM_MGR_USR.U_FULLNAME ASM_MANAGER_NAME, ASM_USR.U_FULLNAME ASM_USER_NAME, PORDER.PO_NO, PORDER.PO_DATE, PORDER.CURRENCY, PORDER.PO_TOTAL_NET, BUYER.BUYER_NAME, SUPPLIER.SUPPLIER_NAME ";
            _dataSqlStr += " FROM mgr_assignbuyer A ";
            _dataSqlStr +=" LEFT OUTER JOIN mgr_user ASM_USR ON A.ASN_MGR_PKEY = ASM_USR.U_PKEY  ";
            _dataSqlStr += " LEFT OUTER JOIN  mgr_user BUY_USR ON A.BUYER_ASSIGN = BUY_USR.U_PKEY";
            _dataSqlStr += " LEFT OUTER JOIN  mgr_user ASM_MGR_USR ON A.ASN_MGR_PKEY = ASM_MGR_USR.U_PKEY ";
            // Every join is a LEFT OUTER JOIN, so an assignment with no matching order, buyer or
            // supplier still yields a row with nulls in those columns.
            _dataSqlStr +=" LEFT OUTER JOIN pur_po_order PORDER ON A.ASN_BUYER_PKEY = PORDER.ASN_BUYER_PKEY";
            _dataSqlStr += " LEFT OUTER JOIN cm_buyer BUYER ON PORDER.BUYER_CODE  = BUYER.BUYER_CODE ";
            _dataSqlStr += " LEFT OUTER JOIN pcm_supplier SUPPLIER ON PORDER.SUPP_CODE = SUPPLIER.SUPPLIER_CODE ";

             

            if (!string.IsNullOrEmpty(List_Prkey))
            {
                // The key list is passed through PopulateString and placed inside IN ( ... ).
                _dataSqlStr = _dataSqlStr + " WHERE A.ASN_BUYER_PKEY in (" + List_Prkey.PopulateString() + ")";
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                _dataSqlStr = _dataSqlStr + " AND " + Condittion;
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_dataSqlStr);

            // Clearing the existing table first keeps a repeated LoadData from stacking new rows
            // onto old ones in the same table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }


            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);

            // DataTable is pointed at the table just filled, read back by TableName.
            this.DataTable = mDataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Returns "" when ListChecker is null or empty and runs no query. Otherwise it reads
        /// U_FULLNAME for the listed keys, drops duplicates and joins them with ", ". For example,
        /// names A, B, A become "A, B".
        /// </summary>
        private string GetAccountGetter(string ListChecker)
        {
            string CheckerList = string.Empty;
            if (!string.IsNullOrEmpty(ListChecker))
            {
                string _dataSqlStr = "SELECT U_FULLNAME FROM mgr_user WHERE U_PKEY IN " + ListChecker.PopulateString();

             
                System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_dataSqlStr);

                
                var fullnames = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Table1").AsEnumerable().Select(row => row.Field<string>("U_FULLNAME")).Distinct().ToList();
                CheckerList = string.Join(", ", fullnames);
            }
            return CheckerList;
        }
        public override string GetParameter(string paraname)
        {
            // The "ACCOUNT" system variable is the base of each link path built below.
            string account_getter = GARRERIAMain.SystemVars["ACCOUNT"].ToString();
            DataRow _drgetter = null;

            // Only the first loaded row is used. With no rows, _drgetter stays null and the three
            // link placeholders return "".
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                _drgetter = mDataSet.Tables[mTableName].Rows[0];
            }
            // This is evaluated before the switch, so the checker-name query runs on every call,
            // whatever paraname is.
            string account_getter_name = GetAccountGetter(ListChecker);
            switch (paraname)
            {
                // COMPANY_NAME and COMPANY both read the COMPANY_NAME variable, and COMPANY_FOOTER
                // reads COMPANY_EMAIL. All company values are trimmed.
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();
                case "COMPANY_EMAIL":
                    return GARRERIAMain.SystemVars["COMPANY_EMAIL"].ToString().Trim();
                case "COMPANY_GROUP":
                    return GARRERIAMain.SystemVars["GROUP_NAME"].ToString().Trim();
                case "COMPANY_MOBILE":
                    return GARRERIAMain.SystemVars["MOBILE"].ToString().Trim();
                case "COMPANY":
                    return GARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();
                case "COMPANY_FOOTER":
                    return GARRERIAMain.SystemVars["COMPANY_EMAIL"].ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars["COMPANY_ADDRESS"].ToString().Trim();
                case "ACCOUNT_GETTER":
                    if (_drgetter != null)
                    {
                        string path = account_getter + "/Purchase/Detail?key=" + _drgetter["USR_EMAIL"].ToString();
                        return "<a class=\"button\" href=\"" + path + "\">Open</a>";
                    }
                    else
                        return "";

                case "ACCOUNT_GETTER_URL":
                    if (_drgetter != null)
                    {
                        string path = account_getter + "/Purchase/Detail?key=" + _drgetter["USR_EMAIL"].ToString();
                        return "<a href=\"" + path + "\">View</a>";
                    }
                    else
                        return "";

                case "ACCOUNT_LINK":
                    if (_drgetter != null)
                    {
                        // Unlike the two detail links, this path uses no row value; the row only
                        // has to exist.
                        string path = account_getter + "/Purchase/List";
                        return "<a class=\"button\" href=\"" + path + "\">Open</a>";
                    }
                    else
                        return "";

                case "ACCOUNT_GETTER_NAME":
                    return account_getter_name;


            }

            // Any name without a case, including one in a different letter case, gives an empty
            // string.
            return "";
        }

     
        public override List<string> GetVarList()
        {
            // A fixed array of eleven placeholder names, returned in this order as a new list.
            string[] varlist = new string[11];
            varlist[0] = "COMPANY_NAME";
            varlist[1] = "COMPANY";
            varlist[2] = "COMPANY_GROUP";
            varlist[3] = "COMPANY_MOBILE";
            varlist[4] = "COMPANY_FOOTER";
            varlist[5] = "COMPANY_ADDRESS";
            varlist[6] = "COMPANY_EMAIL";
            varlist[7] = "ASM_MANAGER_NAME";
            varlist[8] = "ASM_USER_NAME";
            varlist[9] = "ACCOUNT_GETTER_NAME";
            varlist[10] = "ACCOUNT_GETTER";
            

            return new List<string>(varlist);
        }
        #endregion

    }
}
