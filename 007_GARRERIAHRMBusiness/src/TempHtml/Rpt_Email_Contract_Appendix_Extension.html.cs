/*
 * Builds the data and placeholder values for an HTML contract-appendix-extension e-mail template.
 * Each of the three constructors stores either a filter condition or key lists (plus an optional
 * transfer row). It then calls LoadData and LoadParameter, so every field must be set before those
 * calls. LoadData fills the shared mDataSet with the main report rows and an "EmployeeInfo" table
 * whose amounts are rewritten in words, then links the two tables by a relation. The template
 * engine asks GetVarList for placeholder names and GetParameter for each value; GetParameter reads
 * system variables, the first report row and the checker lookup.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Linq;
using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Contract_Appendix_Extension : TemplateHtm
    {
        /// <summary>
        /// Optional row from the third constructor; only DEMANDPRKEY reads it, and it returns empty
        /// while this stays null.
        /// </summary>
        private DataRow rowTransfer = null;
        private string List_Prkey = string.Empty;
        /// <summary>
        /// Employee keys whose Prkey_CansoGroup values GetPrkey_Partner joins for
        /// NAMEPOSITIONLABEL.
        /// </summary>
        private string ListChecker = string.Empty;
        public Rpt_Email_Contract_Appendix_Extension(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "Rpt_Con_Appendix_Extension")
        {
            Report_File_Name = "Admin/HRMBusiness/Temp/Rpt_Email_Contract_Appendix_Extension.html";
            this.Condittion = condition;
            LoadData();
            LoadParameter();
        }
        public Rpt_Email_Contract_Appendix_Extension(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            : base(garreriaMain, "Rpt_Con_Appendix_Extension")
        {
            Report_File_Name = "Admin/HRMBusiness/Temp/Rpt_Email_Contract_Appendix_Extension.html";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }
        /// <summary>
        /// Same as the key-list constructor, but keeps rowTransfer so DEMANDPRKEY can return its
        /// PersonsName.
        /// </summary>
        public Rpt_Email_Contract_Appendix_Extension(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker, DataRow rowTransfer)
            : base(garreriaMain, "Rpt_Con_Appendix_Extension")
        {
            Report_File_Name = "Admin/HRMBusiness/Temp/Rpt_Email_Contract_Appendix_Extension.html";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;
            this.rowTransfer = rowTransfer;
            LoadData();
            LoadParameter();
        }
        public override void LoadData()
        {
            string strSql = string.Empty;
            DbCommand dbCommand = null;
            strSql = "[hrm_Rpt_Email_Contract_Appendix_Extension1]";
            // Arguments are appended in order, key list first and then the condition, with a comma
            // only when both exist; keys plus a condition give "...
            // @cListPrkey=<populated>,@cCondittion=@cCondittion".
            if (!string.IsNullOrEmpty(List_Prkey))
            {
                strSql = strSql + " @cListPrkey=" + Functions.PopulateString(List_Prkey);
            }
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                strSql = strSql + (string.IsNullOrEmpty(List_Prkey) ? " " : ",") + "@cCondittion=@cCondittion";
            }
            // The condition is a bound parameter, so it is added only after the command is built
            // and only when the text names it.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@cCondittion", DbType.String, this.Condittion);
            }
            // Clearing the old rows first keeps a reload from adding its rows onto those of an
            // earlier load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            this.DataTable = mDataSet.Tables[this.TableName];

            //Load tham so
            strSql = "hrm_Rpt_Email_Contract_Appendix_ExtensionParameter";
            // The signed-in user's employee id is bound as Int64, while the key list is written
            // into the command text.
            strSql = strSql + " @cListPrkey=" + Functions.PopulateString(List_Prkey) + ",@nEmployeeId=";
            strSql = strSql + "@nEmployeeId";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@nEmployeeId", DbType.Int64, GARRERIAMain.UserInfo.EmployeeId);
            if (mDataSet.Tables["EmployeeInfo"] != null)
            {
                mDataSet.Tables["EmployeeInfo"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, "EmployeeInfo");

            GARRERIAReadNumberVN garreriaReadNumberVN = new GARRERIAReadNumberVN();
            foreach (DataRow dr in mDataSet.Tables["EmployeeInfo"].Rows)
            {
                // i takes only the values 1 and 5, so each row is handled in two passes:
                // RealNumber1–4, then RealNumber5–8. Each column is replaced by DocRenbevan's
                // result with scale arguments 2 to 5 in each group. Its ReadNumber twin then gets
                // English words built from that new value.
                for (int i = 1; i <= 5; i=i+4)
                {
                    // Each try stands alone: a null, non-numeric or missing column leaves that
                    // pair unchanged, and the remaining columns still convert.
                    try
                    {
                        //con lai don vi VND
                        dr[string.Format("RealNumber{0}", i)] = garreriaReadNumberVN.DocRenbevan(Convert.ToDecimal(dr[string.Format("RealNumber{0}", i)]), GARRERIAMain.MainCurrency, 2);
                        dr[string.Format("ReadNumber{0}", i)] = GARRERIAReadNumberEN.changeCurrencyToWords(string.Format(" {0}  Vietnam Dong", Convert.ToDecimal(dr[string.Format("RealNumber{0}", i)])));
                    }
                    catch { }
                    try
                    {
                        dr[string.Format("RealNumber{0}", i + 1)] = garreriaReadNumberVN.DocRenbevan(Convert.ToDecimal(dr[string.Format("RealNumber{0}", i + 1)]), GARRERIAMain.MainCurrency, 3);
                        dr[string.Format("ReadNumber{0}", i + 1)] = GARRERIAReadNumberEN.changeCurrencyToWords(string.Format(" {0}  Vietnam Dong", Convert.ToDecimal(dr[string.Format("RealNumber{0}", i + 1)])));
                    }
                    catch { }
                    try
                    {
                        dr[string.Format("RealNumber{0}", i + 2)] = garreriaReadNumberVN.DocRenbevan(Convert.ToDecimal(dr[string.Format("RealNumber{0}", i + 2)]), GARRERIAMain.MainCurrency, 4);
                        dr[string.Format("ReadNumber{0}", i + 2)] = GARRERIAReadNumberEN.changeCurrencyToWords(string.Format(" {0}  Vietnam Dong", Convert.ToDecimal(dr[string.Format("RealNumber{0}", i + 2)])));
                    }
                    catch { }
                    try
                    {
                        dr[string.Format("RealNumber{0}", i + 3)] = garreriaReadNumberVN.DocRenbevan(Convert.ToDecimal(dr[string.Format("RealNumber{0}", i + 3)]), GARRERIAMain.MainCurrency, 5);
                        dr[string.Format("ReadNumber{0}", i + 3)] = GARRERIAReadNumberEN.changeCurrencyToWords(string.Format(" {0}  Vietnam Dong", Convert.ToDecimal(dr[string.Format("RealNumber{0}", i + 3)])));
                    }
                    catch { }
                }
            }

            var ids = from row in mDataSet.Tables["Rpt_Con_Appendix_Extension"].AsEnumerable()
                      select row.Field<string>("GrossIncome");
            string al = string.Join(", ", ids);
            //Tạo một mối quan hệ là một DataRelation của hai bảng.
            DataRelation relation = new DataRelation("relationColumn", mDataSet.Tables[this.TableName].Columns["Prkey"], mDataSet.Tables["EmployeeInfo"].Columns["ParentRef2_Prkey"]);
            this.mDataSet.Relations.Add(relation);
        }
        /// <summary>
        /// Looks up the distinct Prkey_CansoGroup values of the employees listed in str and joins
        /// them with commas; three employees sharing two groups give "A,B". An empty str returns
        /// empty without a query.
        /// </summary>
        private string GetPrkey_Partner(string str)
        {
            string Prkey_CansoGroup = String.Empty;
            if (!String.IsNullOrEmpty(str))
            {
                string strSqlP = "Select Prkey_CansoGroup from hrmEmployee Where Prkey IN" + Functions.PopulateString(str);
                var dbCommandP = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlP);

                var List_Prkey = GARRERIAMain.DbMain.LoadDataTable(dbCommandP, "List User Data").AsEnumerable().Select(
                                  row => row.Field<string>("Prkey_CansoGroup")).Distinct().ToList();
                Prkey_CansoGroup = string.Join(",", List_Prkey);
            }

            return Prkey_CansoGroup;
        }
        public override string GetParameter(string paraname)
        {
            // Despite its name, this holds the EmployeeId system variable, which serves as the
            // folder prefix of the signature image paths.
            string Prkey_CansoGroup = GARRERIAMain.SystemVars["EmployeeId"].ToString();
           
            DataRow dr = null;
            // Only the first row of the report table is used; with no rows, dr stays null and both
            // signature cases return empty.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            // This runs on every call, so its query executes whenever ListChecker is non-empty,
            // whatever paraname is asked for.
            string Prkey_CansoGroup_Checker = GetPrkey_Partner(ListChecker);
            switch (paraname)
            {
                case "CREATOR":
                    {
                        return GARRERIAMain.SystemVars["CREATOR"].ToString().Trim();
                    }
                case "CREATORPSITION":
                    {
                        return GARRERIAMain.SystemVars["CreatorPosition"].ToString().Trim();
                    }
                case "CHECKFOR":
                    {
                        return GARRERIAMain.SystemVars["CheckFor"].ToString().Trim();
                    }
                case "USERNAME":
                    {
                        return GARRERIAMain.SystemVars["UserName"].ToString().Trim();
                    }
                case "DATENAME":
                    {
                        return GARRERIAMain.SystemVars["DateName"].ToString().Trim();
                    }
                case "FULLNAME":
                    {
                        return GARRERIAMain.SystemVars["FULLNAME"].ToString().Trim();
                    }
                case "WORKINGPOSITIONPRKEY":
                    {
                        return GARRERIAMain.SystemVars["WORKINGPOSITIONPRKEY"].ToString().Trim();
                    }

                //Thong tin chu ky nguoi duyet
                case "SIGNIMAGE":
                    {
                        // The path is relative: EmployeeId 42 gives "<img src='42/Sign.png' />".
                        if (dr != null)
                        {
                            string strOde = Prkey_CansoGroup + "/Sign.png";
                            return "<img src='" + strOde + "' />";
                        }
                        
                        return "";

                    }
                //phai duyet hien thi thong tin ben phai
                case "SIGNIMAGE1":
                    {
                        if (dr != null)
                        {
                            // The two customer checks exclude each other. The customer constant
                            // compared here gets the plain signature at width 120, and any other
                            // customer gets a per-report image chosen below.
                            if (this.GARRERIAMain.Customer == CustomerConstant.ETS)
                            {
                                string strOde = Prkey_CansoGroup + "/Sign.png";
                                return "<img src='" + strOde + "' width='120' />";
                            }
                        }
                        if (dr != null)
                        {
                            if (this.GARRERIAMain.Customer != CustomerConstant.ETS)
                            {
                                bool IsThreeLevel = false;
                                // A missing or unreadable IsThreeLevelApprovedAppendix variable
                                // leaves IsThreeLevel false, so the HRManager image is used.
                                try
                                {
                                    IsThreeLevel = (this.GARRERIAMain.SystemVars["IsThreeLevelApprovedAppendix"].ToString() == "1");
                                }
                                catch { }
                                if (IsThreeLevel)
                                {
                                    //Dung file ap dung ky (3 lop cho noi dung ben duoi)
                                    var strOde = Prkey_CansoGroup + string.Format("/GeneralManager_{0}.png", dr["Prkey"]);
                                    return "<img src='" + strOde + "' width='150' />";
                                }
                                else
                                {
                                    var strOde = Prkey_CansoGroup + string.Format("/HRManager_{0}.png", dr["Prkey"]);
                                    return "<img src='" + strOde + "' width='150' />";
                                }
                            }
                            
                        }
                        
                        return "";

                    }
                //Người kiểm tra Chức danh ký
                case "NAMEPOSITIONLABEL":
                    {
                        return Prkey_CansoGroup_Checker;
                    }
                case "RESULTPLAN":
                    {
                        // Text comes from the localized resource key, with an empty default.
                        return GARRERIAMain.ResourceManager.GetLocalizedText("EMD3138_NPQ_RESULT_PLAN","");
                    }
                case "DEMANDPRKEY":
                    {
                        // Without a transfer row, as with the first two constructors, the
                        // placeholder is left blank.
                        if (rowTransfer != null)
                        {
                            return rowTransfer["PersonsName"].ToString();
                        }
                        return "";
                    }
                // Unknown names yield an empty string instead of an error, so a misspelt
                // placeholder renders blank.
                default:
                    {
                        return "";
                    }
            }
        }
        /// <summary>
        /// Returns the twelve placeholder names that GetParameter handles outside its default
        /// branch. A new case needs a matching entry here and a larger array.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] varNames = new string[12];
            varNames[0] = "CREATOR";
            varNames[1] = "CREATORPSITION";
            varNames[2] = "CHECKFOR";
            varNames[3] = "USERNAME";
            varNames[4] = "DATENAME";
            varNames[5] = "FULLNAME";
            varNames[6] = "WORKINGPOSITIONPRKEY";
            varNames[7] = "SIGNIMAGE";
            varNames[8] = "SIGNIMAGE1";
            varNames[9] = "NAMEPOSITIONLABEL";
            varNames[10] = "RESULTPLAN";
            varNames[11] = "DEMANDPRKEY";
            return new List<string>(varNames);
        }
    }
}
