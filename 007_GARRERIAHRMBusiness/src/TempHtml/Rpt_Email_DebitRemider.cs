/*
 * Loads one student statement row, joined with its company name, and exposes it as named variables
 * for a debit-reminder email template. Each constructor stores its filter input and then calls
 * LoadData followed by LoadParameter, so the data table is filled before any parameter is read.
 * LoadData selects the row either by record key within the current company or by a condition
 * string supplied by the caller. It also writes an inclusive day count into the first row.
 * GetParameter answers email header names from the system settings and other names from that first
 * row's columns, and GetVarList lists the names the template may use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_DebitRemider : TemplateHtm
    {
        GARRERIA.HRMBusiness.TR.Job_StatementManager mJob;
        /// <summary>
        /// Record key for the statement row. When it is null, LoadData filters by Condittion
        /// instead, and an empty-string key also falls back to Condittion.
        /// </summary>
        object _Pr_Key;
        int _byUSD = 0;
        /// <summary>
        /// Condition form. _Pr_Key stays null, so LoadData uses Condittion as the whole where
        /// clause, or matches nothing when Condittion is empty.
        /// </summary>
        public Rpt_Email_DebitRemider(GARRERIAMain garreriaMain, string Condittion)
            : base(garreriaMain, "Rpt_Email_DebitRemider")
        {
            Report_File_Name = "Rpt_Email_DebitRemider";
            // Condittion must be assigned before LoadData runs, because LoadData reads it to build
            // the filter.
            this.Condittion = Condittion;
            this.LoadData();
            this.LoadParameter();
        }
        /// <summary>
        /// Key form. Both fields are set before LoadData, which reads _Pr_Key to choose the filter.
        /// </summary>
        public Rpt_Email_DebitRemider(GARRERIAMain garreriaMain, object pr_key, int byUSD = 0)
            : base(garreriaMain, "Rpt_Email_DebitRemider")
        {
            _byUSD = byUSD;
            _Pr_Key = pr_key;
            Report_File_Name = "Rpt_Email_DebitRemider";
            this.LoadData();
            this.LoadParameter();
        }
        public override void LoadEmptyData()
        {
        }

        #region Override LoadData
        public override void LoadData()
        {
            string strSQL = string.Empty;
            DbCommand dbCommand = null;
            strSQL = @"
                        select  Std.StudentName,Std.StudentCode, Std.StudentNumber, Std.PaymentStatus
                                ,Std.PaymentDetails, Std.StudentPhone, Std.StudentEmail, Std.Pr_Key 
                                , Std.FromDate, Std.ToDate, Comp.CompanyName
                        from TR_Job_StatementStudent AS Std
                            inner join ESys_Company AS Comp on Std.FK_Company_Key = Comp.FK_Company_Key
                        ";

            if (_Pr_Key != null)
            {
                if (Convert.ToString(_Pr_Key) != "")
                {
                    // The key is passed as the Int32 parameter @Pr_Key rather than written into
                    // the SQL text.
                    strSQL = string.Concat(strSQL, " where Std.Pr_Key = @Pr_Key");
                    // The company key from the system settings is added as well, so the key only
                    // matches a row that belongs to the current company.
                    strSQL = string.Concat(strSQL, " and Std.FK_Company_Key  = ", GARRERIAMain.SystemVars["FK_Company_Key"]);
                }
                else if (!string.IsNullOrEmpty(Condittion))
                {
                    strSQL = string.Concat(strSQL, " where ", Condittion);
                }
                else
                {
                    // The condition 1=2 is never true, so the query returns the column layout with
                    // no rows.
                    strSQL = string.Concat(strSQL, " where 1=2 ");
                }
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Key", DbType.Int32, _Pr_Key);
            }
            else
            {
                strSQL = string.Concat(strSQL, string.IsNullOrEmpty(Condittion) ? " where 1=2 " : " where " + Condittion);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            }

            // LoadDataSet fills mDataSet under TableName, and DataTable is then pointed at that
            // same table.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, this.TableName);
            this.DataTable = mDataSet.Tables[this.TableName];
            if (this.DataTable.Rows.Count > 0)
            {
                var row = this.DataTable.Rows[0];
                var FromDate = Convert.ToDateTime(row["FromDate"]);
                var ToDate = Convert.ToDateTime(row["ToDate"]);
                // Inclusive day count. A FromDate of the 1st and a ToDate of the 10th differ by 9
                // days, and adding 1 gives 10. Only the first row receives the value.
                row["Count_Day"] = (ToDate - FromDate).Days + 1;
            }
        }
        #endregion

        #region Override GetParameter
        public override string GetParameter(string paraname)
        {
            string sysIdCompany = GARRERIAMain.SystemVars[SystemVarNames.FK_Company_Key].ToString();
            DataRow crow = null;
            // When no row was loaded, crow stays null and only the system-setting names below can
            // return a value.
            if (this.mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                crow = this.mDataSet.Tables[mTableName].Rows[0];
            }
            if (paraname != null)
            {
                // The switch tests the name's length first and then the exact text. A name of a
                // matching length with different text, such as "Email" (length 5 but not "Title"),
                // breaks out of the switch and goes on to the column lookup.
                switch (paraname.Length)
                {
                    case 4:
                        {
                            if ((paraname == "From"))
                            {
                                return GARRERIAMain.SystemVars["From"].ToString().Trim();
                            }
                            break;
                        }
                    case 7:
                        {
                            if ((paraname == "Content"))
                            {
                                return GARRERIAMain.SystemVars["DEFAULT_COMPANY_SHORTNAME"].ToString().Trim();
                            }
                            break;
                        }
                    case 5:
                        {
                            if ((paraname == "Title"))
                            {
                                return GARRERIAMain.SystemVars["DEFAULT_COMPANY_NAME"].ToString().Trim();
                            }
                            break;
                        }
                    case 3:
                        {
                            if ((paraname == "Bcc"))
                            {
                                return GARRERIAMain.SystemVars["Bcc"].ToString().Trim();
                            }
                            break;
                        }
                    case 6:
                        {
                            if ((paraname == "SendTo"))
                            {
                                return GARRERIAMain.SystemVars[SystemVarNames.FK_Company_LastModifiedUserName].ToString().Trim();
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((paraname == "Cc"))
                            {
                                return GARRERIAMain.SystemVars["ADMIN_EMAIL"].ToString().Trim();
                            }
                            break;
                        }
                    case 13:
                        {
                            // PaymentStatus is answered from the system settings here, so the
                            // row's PaymentStatus column is never read for this name.
                            if ((paraname == "PaymentStatus"))
                            {
                                return GARRERIAMain.SystemVars["PaymentStatus"].ToString().Trim();
                            }
                            break;
                        }
                }
            }
            // Any other name, such as PaymentDetails (length 14) or StudentCode, is read from the
            // first row's column of that name and trimmed. A name with no matching column, or a
            // missing row, gives an empty string.
            if (crow != null && paraname != null && crow.Table.Columns.Contains(paraname))
            {
                return Convert.ToString(crow[paraname]).Trim();
            }
            return "";
        }
        #endregion

        #region Override List variable mail templates
        public override List<string> GetVarList()
        {
            // Eleven fixed slots hold the names: the email header names first, then the payment,
            // company and student fields.
            string[] var = new string[11];


            //// THÔNG TIN EMAIL
            var[0] = "From";
            var[1] = "Content";
            var[2] = "Title";
            var[3] = "Cc";
            var[4] = "SendTo";
            var[5] = "Bcc";

            //// THÔNG TIN THANH TOÁN.
            var[6] = "PaymentStatus";
            var[7] = "PaymentDetails";

            //// THÔNG TIN CÔNG TY
            var[8] = "ContractNo";

            ////THÔNG TIN HỌC VIÊN
            var[9] = "StudentCode";
            var[10] = "StudentPhone";

            return new List<String>(var);
        }
        #endregion
    }
}
