/*
 * Sends payroll salary figures to an external accounting web API and returns an SBase status code.
 * For one customer it loads rows from a database procedure and turns each row into a journal line,
 * with the debit taken from the day salary and the credit from the night salary. It then posts a
 * single journal entry using Basic authentication. For every other customer it first fetches
 * department and expense-account pairs from the API, runs a credit procedure for each pair over
 * the Day_Start to Day_End period, and posts the resulting table back. The base URL and API
 * credentials come from system variables, and any exception is logged and reported as
 * UnhandledException.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using DevExpress.XtraReports.UI;
using System.Security.Cryptography;
using System.Net;
using System.Web.UI;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo.DB.Helpers;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns Databases_NotConection when the configured base URL is empty, or, on the second
        /// path, when fetching the pairs fails. Returns Databases_NotError after a successful post,
        /// and UnhandledException when anything else throws. Payroll_Type reaches the credit
        /// procedure as RUN_TYPE, with null sent as an empty string.
        /// </summary>
        public int TransferDataToACC(bool is_transfer, string Payroll_Type)
        {
            try
            {
                // The base URL is checked before either path, so an empty value returns early
                // without any request or database call.
                string urlAccounting = GARRERIAMain.SystemVars["PER-0006"].ToString();

                if (urlAccounting.Length == 0)
                {
                    return SBase.Databases_NotConection;
                }

                // Both paths read the same username and password. Only the first path decrypts the
                // password; the second sends the stored value unchanged in its request body.
                string webApiUserName = GARRERIAMain.SystemVars["PER-0007"].ToString();
                string webAPIPassWord = GARRERIAMain.SystemVars["PER-0008"].ToString();

                // Only the DravoTro customer builds and posts a journal entry directly; every other
                // customer uses the fetch-and-post-back flow below.
                if (GARRERIAMain.Customer.CompareTo(GARRERIA.Base.Systems.Customers.DravoTro) == 0)
                {
                    webAPIPassWord = GARRERIA.Base.Utilities.Functions.Decrypt(webAPIPassWord);

                    var tvWorkDate = System.DateTime.Today;

                    urlAccounting = (urlAccounting == null ? string.Empty : urlAccounting.ToString());

                    string responseData = string.Empty;

                    if (urlAccounting.Length == 0)
                    {
                        return SBase.Databases_NotConection;
                    }

                    string SPName = "API_EXPORT_JOURNAL_ACC";

                    // The procedure name runs as a text command with no parameters, so the
                    // procedure chooses its own rows. Every returned row becomes one journal line.
                    DbCommand dbCommandGetData = GARRERIAMain.DbMain.GetSqlStringCommand(SPName);

                    DataTable tblGetDataAccounting = GARRERIAMain.DbMain.LoadDataTable(dbCommandGetData, "Get Table API");

                    // The posting endpoint is joined directly onto the base URL, with no separator
                    // handling.
                    urlAccounting = string.Format("{0}{1}", urlAccounting, "/api/Inventoray/IN_PutawayRequisition/"); ;
                    urlAccounting = string.Format(urlAccounting);

                    string subdept = string.Empty;
                    string deptcode = string.Empty;
                    List<JournalEntry> journalEntries = new List<JournalEntry>();

                    List<line> lines = new List<line>();
                    JournalEntry journalEntry = new JournalEntry();

                    // The due, reference and tax dates of the entry all take the same Day_End
                    // value from this instance.
                    journalEntry.dueDate = Day_End;
                    foreach (DataRow item in tblGetDataAccounting.Rows)
                    {
                        subdept = item["Subdept_NameE"].ToString();
                        deptcode = item["Dept_NameE"].ToString();
                        line line = new line();
                        // Subdept names that contain a hyphen pass "0" as the second SumColumn
                        // argument and leave the location code empty. For other rows the argument
                        // is an asterisk followed by the dept name, so dept "SALES" gives
                        // "*SALES", and the subdept name becomes the location code.
                        if (subdept.Contains("-"))
                        {
                            line.account = item["AccountEXP"].ToString();

                            // An empty Salary_Day, or any exception from SumColumn, leaves the
                            // debit at zero. The same holds for Salary_Night and the credit, so a
                            // bad value still adds a line instead of stopping the transfer.
                            if (item["Salary_Day"].ToString().Length > 0)
                            {
                                try
                                {
                                    line.debit = SumColumn(item["Salary_Day"].ToString(), "0");
                                }
                                catch
                                {
                                    line.debit = 0;
                                }
                            }
                            else
                            {
                                line.debit = 0;
                            }
                            if (item["Salary_Night"].ToString().Length > 0)
                            {
                                try
                                {
                                    line.credit = SumColumn(item["Salary_Night"].ToString(), "0");
                                }
                                catch
                                {
                                    line.credit = 0;
                                }
                            }
                            else
                            {
                                line.credit = 0;
                            }


                            // The expense code comes from the "subdept" column, which is a
                            // different column from the Subdept_NameE value tested above.
                            line.expenseCode = item["subdept"].ToString();

                            line.locationCode = "";
                        }
                        else
                        {
                            line.account = item["AccountEXP"].ToString();

                            if (item["Salary_Day"].ToString().Length > 0)
                            {
                                try
                                {
                                    line.debit = SumColumn(item["Salary_Day"].ToString(), string.Format("{0}{1}", "*", deptcode));
                                }
                                catch
                                {
                                    line.debit = 0;
                                }
                            }
                            else
                            {
                                line.debit = 0;
                            }
                            if (item["Salary_Night"].ToString().Length > 0)
                            {
                                try
                                {
                                    line.credit = SumColumn(item["Salary_Night"].ToString(), string.Format("{0}{1}", "*", deptcode));
                                }
                                catch
                                {
                                    line.credit = 0;
                                }
                            }
                            else
                            {
                                line.credit = 0;
                            }


                            line.expenseCode = item["subdept"].ToString();

                            line.locationCode = subdept;
                        }

                        lines.Add(line);
                    }
                    journalEntry.lines = lines;

                    journalEntry.refDate = Day_End;

                    journalEntry.remarks = string.Empty;
                    journalEntry.taxDate = Day_End;

                    journalEntries.Add(journalEntry);

                    // Only the single entry is serialized, as one JSON object, not the list that
                    // holds it.
                    responseData = JsonConvert.SerializeObject(journalEntry);
                    var client = new HttpClient();
                    client.DefaultRequestHeaders.Accept.Clear();

                    // The Basic credential is "user:password" encoded to ASCII bytes and then to
                    // Base64.
                    var authenticationHeaderValue = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}:{1}", webApiUserName, webAPIPassWord))));

                    client.DefaultRequestHeaders.Authorization = authenticationHeaderValue;
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    var content = new StringContent(responseData, Encoding.UTF8, "application/json");
                    // The call blocks on Result, so this runs synchronously on the calling thread.
                    // A non-success status throws, and the outer catch reports UnhandledException.
                    HttpResponseMessage response = client.PostAsync(urlAccounting, content).Result;
                    response.EnsureSuccessStatusCode();

                    var str = response.StatusCode;

                    var contents = response.Content.ReadAsStringAsync().Result;

                    // The reply body must parse as a JSON object. Otherwise this line throws, and
                    // the method returns UnhandledException even though the post itself succeeded.
                    var json = JsonConvert.DeserializeObject<Dictionary<string, object>>(contents);

                    return SBase.Databases_NotError;
                }
                else
                {
                    string databaseName = "HUMRESOURCE";
                    string userName = "<api-user-name>";
                    string passWord = "<api-password>";
                    // The relative fetch path carries the user, password and database name as
                    // query parameters. It is joined to the base URL in the request below.
                    string urlGetData = string.Concat("/api/Inventoray/GetSalaryJournalCredit/?user_name=", userName, "&password=", passWord, "&database=", databaseName);

                    HttpClient clientGetData = new HttpClient();
                    DataTable tblGetDataAccounting = null;
                    try
                    {
                        // Any exception from the request, from reading the body, or from parsing
                        // the body as a DataTable is reported as a connection failure here, not
                        // through the outer catch.
                        tblGetDataAccounting = JsonConvert.DeserializeObject<DataTable>(clientGetData.GetAsync(string.Concat(urlAccounting, urlGetData)).Result.Content.ReadAsStringAsync().Result);
                    }
                    catch
                    {
                        return SBase.Databases_NotConection;
                    }

                    string deptcode = string.Empty;
                    string accounting_name = string.Empty;
                    // The dataset and its table share the procedure's name. This first load, with
                    // no parameters, creates the table that every load inside the loop adds into.
                    DataSet ds1 = new DataSet("dbo.INV_INF_JOURNAL_CREDIT_NOT_NONE");
                    string exportAccSql = "dbo.INV_INF_JOURNAL_CREDIT_NOT_NONE";

                    DbCommand db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(exportAccSql);
                    GARRERIAMain.DbMain.LoadDataSet(db_Command, ds1, "INV_INF_JOURNAL_CREDIT_NOT_NONE");

                    DataTable tblMaster1 = ds1.Tables["INV_INF_JOURNAL_CREDIT_NOT_NONE"];
                    // Keying the table on subdept and expense account identifies each accumulated
                    // row by that pair across the repeated loads.
                    tblMaster1.PrimaryKey = new DataColumn[] { ds1.Tables["INV_INF_JOURNAL_CREDIT_NOT_NONE"].Columns["Subdept_NameE"],
                        ds1.Tables["INV_INF_JOURNAL_CREDIT_NOT_NONE"].Columns["Account_Expense"]};

                    foreach (DataRow row in tblGetDataAccounting.Rows)
                    {
                        deptcode = row["Dept_nameE"].ToString();
                        accounting_name = row["Account_Expense"].ToString();

                        // Parameter placeholders come from BuildParameterName so their syntax
                        // matches the database provider. The values are bound by name just below.
                        exportAccSql = string.Concat("EXEC dbo.INV_INF_JOURNAL_CREDIT_NOT_NONE @Account_Expense = ", GARRERIAMain.BuildParameterName("Account_Expense"),
                            ", @Dept_nameE = ", GARRERIAMain.BuildParameterName("Dept_nameE"),
                            ", @DAY_START = ", GARRERIAMain.BuildParameterName("DAY_START"),
                            ", @DAY_END = ", GARRERIAMain.BuildParameterName("DAY_END"),
                            ", @RUN_TYPE = ", GARRERIAMain.BuildParameterName("RUN_TYPE"),
                            ", @IS_EXPORT = ", GARRERIAMain.BuildParameterName("IS_EXPORT"));

                        db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(exportAccSql);

                        GARRERIAMain.DbMain.AddInParameter(db_Command, "DAY_START", DbType.Date, Day_Start);
                        GARRERIAMain.DbMain.AddInParameter(db_Command, "DAY_END", DbType.Date, Day_End);

                        GARRERIAMain.DbMain.AddInParameter(db_Command, "Dept_nameE", DbType.String, deptcode);
                        GARRERIAMain.DbMain.AddInParameter(db_Command, "Account_Expense", DbType.String, accounting_name);
                        // IS_EXPORT is sent as the string "False" on every call from this method.
                        GARRERIAMain.DbMain.AddInParameter(db_Command, "RUN_TYPE", DbType.String, Payroll_Type ?? string.Empty);
                        GARRERIAMain.DbMain.AddInParameter(db_Command, "IS_EXPORT", DbType.String, "False");
                        // A failed load for one department and account pair aborts the transfer
                        // and is reported by the outer catch.
                        try
                        {
                            GARRERIAMain.DbMain.LoadDataSet(db_Command, ds1, "INV_INF_JOURNAL_CREDIT_NOT_NONE");
                        }
                        catch { throw; }
                    }

                    // The payload combines the credentials, the period and the table. The table is
                    // first serialized to an indented JSON string, so it travels as a string value
                    // inside the outer JSON object.
                    Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
                    keyValuePairs.Add("user_code", webApiUserName);
                    keyValuePairs.Add("password_code", webAPIPassWord);
                    // ToShortDateString follows the current culture, so the receiving side gets
                    // dates in this machine's short date pattern.
                    keyValuePairs.Add("DAY_START", Day_Start.ToShortDateString());
                    keyValuePairs.Add("DAY_END", Day_End.ToShortDateString());
                    keyValuePairs.Add("INF_JOURNAL_CREDIT", JsonConvert.SerializeObject(ds1.Tables["INV_INF_JOURNAL_CREDIT_NOT_NONE"], Formatting.Indented));
                    var dataJson = JsonConvert.SerializeObject(keyValuePairs);

                    var clientSave = new HttpClient();
                    var contentSave = new StringContent(dataJson, Encoding.UTF8, "application/json");
                    // Unlike the first path, this post sends no authorization header; the
                    // credentials travel in the body instead. A non-success status throws here and
                    // leads to UnhandledException.
                    var response1 = clientSave.PostAsync(urlAccounting + "/api/Inventoray/PostSaveSalaryCredit/", contentSave).Result;
                    response1.EnsureSuccessStatusCode();
                    var contents1 = response1.Content.ReadAsStringAsync().Result;
                    // As on the first path, a reply that is not a JSON object throws here, after
                    // the data has already been posted.
                    var json1 = JsonConvert.DeserializeObject<Dictionary<string, object>>(contents1.ToString());

                    return SBase.Databases_NotError;
                }
            }
            catch (GARRERIAException ex)
            {
                // Both handlers log through the background exception handler and return the same
                // code. The typed catch must come before the general one, because the general
                // handler would otherwise also catch GARRERIAException.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return SBase.UnhandledException;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return SBase.UnhandledException;
            }
        }

    }

}
