/*
 * Sends a payroll period's salary totals to an external accounting service over HTTP and
 * dispatches manual work-day calculations by function name. TransferDataToACC reads the service
 * URL and credentials from system variables, then takes one of two paths. For one customer setting
 * it builds a single journal entry from salary voucher template rows and posts it as JSON.
 * Otherwise it fetches formula expressions from the service, evaluates each against
 * PR_Employee_Salary for the class's Day_Start/Day_End period, and posts the collected table.
 * Every exit path returns a distinct offset from ProgressReturnCode.Success, so callers can tell
 * which step ended the call.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using GARRERIA.ShareBusiness;
using System.Windows.Forms;
using System.Net.Http.Headers;
using System.Text;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Returns Success plus an offset naming the exit point: 0 when no URL is set, 2 after a
        /// journal post, 3 when the formula list cannot be fetched or parsed, 4 after a data post,
        /// 5 or 6 when an exception is logged. The is_transfer parameter is not read here.
        /// </summary>
        public int TransferDataToACC(bool is_transfer, string Payroll_Type)
        {
            try
            {
                // Tuỳ chỉnh hệ thống
                var url_api = GARRERIAMain.SystemVars["BSTURL"].ToString();
                // An empty BSTURL means no transfer is configured, so the method ends quietly with
                // plain Success and makes no HTTP call.
                if (url_api.Length == 0)
                    return ProgressReturnCode.Success;

                var gmail = GARRERIAMain.SystemVars["BSTGmail"].ToString();
                var account = GARRERIAMain.SystemVars["BSTAccount"].ToString();
                if (GARRERIAMain.Customer == Base.Utilities.Enums.SYS_CUSTOMER.LORRILIO)
                {
                    // On this path the stored account value is decrypted before use in the Basic
                    // header; the other path sends it as stored.
                    account = GARRERIA.Base.Utilities.Functions.Decrypt(account);
                    var today = DateTime.Today;
                    url_api = url_api == null ? string.Empty : url_api.ToString();
                    var body = string.Empty;
                    if (url_api.Length == 0)
                    {
                        return ProgressReturnCode.Success + 1;
                    }
                    // Template rows are matched case-insensitively on type and module and limited
                    // to the requested Payroll_Type; each Debit and Credit column holds text that
                    // SumColumn turns into an amount.
                    var query = "SELECT FORMULAIC, Day_Start, Day_End, Account_Code, Debit, Credit FROM GL_Voucher_Template WHERE UPPER(Voucher_Type) = 'SALARY' and UPPER(Module) = 'PR' AND Active = 1 AND Payroll_Type = @Payroll_Type";
                    var sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "Payroll_Type", DbType.String, Payroll_Type);
                    DataTable iData = GARRERIAMain.DbMain.LoadDataTable(sqlCommand, "iData");
                    url_api = url_api + "JournalEntries";
                    url_api = string.Format(url_api);
                    string strReturn = string.Empty;
                    List<JournalEntry> iLstJE = new List<JournalEntry>();
                    List<line> iLstLine = new List<line>();

                    var iJE = new JournalEntry();
                    // The journal's due, reference and tax dates all take the period end date held
                    // by the class.
                    iJE.dueDate = Day_End;
                    // Only template rows whose FORMULAIC text contains MICCfgAccounting become
                    // journal lines; with no such rows, an entry with an empty line list is still
                    // posted.
                    foreach (DataRow r in iData.Rows)
                    {
                        
                            if (r["FORMULAIC"].ToString().Contains("MICCfgAccounting"))
                            {
                            
                                var iLine = new line();
                                iLine.account = r["Account_Code"].ToString();
                                iLine.debit = SumColumn(r["Debit"].ToString());
                                iLine.credit = SumColumn(r["Credit"].ToString());

                                iLstLine.Add(iLine);
                            }
                    }
                    iJE.lines = iLstLine;
                    iJE.refDate = Day_End;
                    iJE.remarks = string.Empty;
                    iJE.taxDate = Day_End;
                    iLstJE.Add(iJE);

                    body = JsonConvert.SerializeObject(iJE);

                    var client = new HttpClient();
                    client.DefaultRequestHeaders.Accept.Clear();
                    // Basic authentication encodes "gmail:account" as ASCII and then Base64.
                    var authenValue = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{gmail}:{account}")));
                    client.DefaultRequestHeaders.Authorization = authenValue;
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    var content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
                    // The call blocks on Result, and EnsureSuccessStatusCode throws on any non-2xx
                    // status, which the general handler turns into Success + 6.
                    HttpResponseMessage webResponse = client.PostAsync(url_api, content).Result;
                    webResponse.EnsureSuccessStatusCode();
                    HttpStatusCode statusCode = webResponse.StatusCode;
                    string streamReader = statusCode.ToString();
                    var result = JsonConvert.DeserializeObject<Dictionary<string, Object>>(webResponse.Content.ReadAsStringAsync().Result);
                    return ProgressReturnCode.Success + 2;
                }
                else
                {
                    var paramsEnd = "\"}";
                    var transferFormula = "BSTTransferAcc";
                    var accountFormula = "BSTAccount";

                    // Builds a query asking the service for three formula values at once, named in
                    // a semicolon-separated listParams value.
                    string uxgetUrl = string.Concat(new string[6] { "?p=base_getListFormula&j={\"listParams\":\"", transferFormula, ";", accountFormula, ";BSTGmail", paramsEnd });
                    HttpClient httpClient = new HttpClient();
                    DataTable paramsTable = null;
                    try
                    {
                        // Any failure to reach the service or to read its reply as a table returns
                        // Success + 3 before the database is touched.
                        paramsTable = JsonConvert.DeserializeObject<DataTable>(httpClient.GetAsync(url_api + uxgetUrl).Result.Content.ReadAsStringAsync().Result);
                    }
                    catch
                    {
                        return ProgressReturnCode.Success + 3;
                    }
                    string formulaExpression = string.Empty;
                    string fieldName = string.Empty;
                    DataSet ds = new DataSet("Transaction");

                    // Unlike the journal path, this template query does not filter on
                    // Payroll_Type; the payroll type is applied later in each formula query.
                    string sqlStatement = "SELECT * FROM GL_Voucher_Template WHERE Voucher_Type = 'SALARY' and Module = 'PR' AND Active = 1";
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "Formulaics");
                    DataTable formulaics = ds.Tables["Formulaics"];
                    // The key on columnname and UX_CODE lets later loads into the same Formulaics
                    // table match incoming rows against existing ones by those two columns.
                    formulaics.PrimaryKey = new DataColumn[2] { ds.Tables["Formulaics"].Columns["columnname"], ds.Tables["Formulaics"].Columns["UX_CODE"] };

                    foreach (DataRow params_row in paramsTable.Rows)
                    {
                        formulaExpression = params_row["VALUE"].ToString();
                        fieldName = params_row["UX_CODE"].ToString();
                        // The remote VALUE text is placed into the SQL as an expression, while the
                        // code and dates are bound as parameters. For example, VALUE "SUM(Net)"
                        // with UX_CODE "A" returns one row (A, total of Net) over salary rows
                        // inside the period.
                        string[] transParams = new string[11] { "SELECT ", GARRERIAMain.BuildParameterName("UX_CODE"), " AS UX_CODE, ", formulaExpression, " AS VALUE FROM PR_Employee_Salary WHERE Day_Start >= ", GARRERIAMain.BuildParameterName("Day_Start"), " AND Day_End <= ", GARRERIAMain.BuildParameterName("Day_End"), " AND Payroll_Type = ", GARRERIAMain.BuildParameterName("Payroll_Type"), string.Empty };
                        string sqlFormula = string.Concat(transParams);
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlFormula);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "UX_CODE", DbType.String, fieldName);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, Day_Start);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.DateTime, Day_End);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "Payroll_Type", DbType.String, Payroll_Type);

                        try
                        {
                            // Each formula result is loaded into the same Formulaics table, so the
                            // posted table holds the template rows together with the computed
                            // UX_CODE/VALUE rows.
                            GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "Formulaics");
                        }
                        catch { }
                    }

                    //truyền data
                    HttpClient httpClient1 = new HttpClient();

                    // Period dates are sent through ToShortDateString, so their text follows the
                    // current culture, and the whole Formulaics table is nested as a JSON string.
                    var content = JsonConvert.SerializeObject(new Dictionary<string, string> {
                        { "pUsername", gmail} ,
                        { "pPassword", account} ,
                        { "pStart_Date", Day_Start.ToShortDateString()} ,
                        { "pEnd_Date", Day_End.ToShortDateString()} ,
                        { "table_insert_data", JsonConvert.SerializeObject(ds.Tables["Formulaics"], Newtonsoft.Json.Formatting.None)} ,
                    });

                    var query = new StringContent(content, System.Text.Encoding.UTF8, "application/json");

                    var dictionaryValues = JsonConvert.DeserializeObject<Dictionary<string, object>>(httpClient1.PostAsync(url_api + "?p=GL_transferData", query).Result.Content.ReadAsStringAsync().Result.ToString());

                    return ProgressReturnCode.Success + 4;
                }
                
            }
            catch (GARRERIAException ex)
            {
                // Errors are logged as background exceptions instead of rethrown, so the caller
                // sees only the return code.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return ProgressReturnCode.Success + 5;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return ProgressReturnCode.Success + 6;
            }
        }

        /// <summary>
        /// Chooses a work-day calculation from a function name by case-insensitive substring match
        /// and returns its table, or an empty table when the name is shorter than two characters or
        /// matches nothing. The first test excludes the NoOvertime name because it contains
        /// micfindworkdays: "MICFindWorkDaysNoOvertime()" skips the first branch and reaches the
        /// second, calling MICFindWorkDays with ContainsOvertime false.
        /// </summary>
        public DataTable CalculateManual_Function(string function_name)
        {
            DataTable oData = new DataTable();
            if (function_name.Length > 1)
            {
                if (function_name.ToLower().Contains("micfindworkdays") && !function_name.ToLower().Contains("micfindworkdaysnoovertime"))
                {
                    oData = MICFindWorkDays(ContainsOvertime: true);
                }
                else if (function_name.ToLower().Contains("micfindworkdaysnoovertime"))
                {
                    oData = MICFindWorkDays(ContainsOvertime: false);
                }
                else if (function_name.ToLower().Contains("midfindworkdays") || function_name.ToLower().Contains("micporterreceiptdeliveryemployees"))
                {
                    oData = MICPorterReceiptDeliveryEmployees();
                }
            }
            return oData;
        }
    }
}
