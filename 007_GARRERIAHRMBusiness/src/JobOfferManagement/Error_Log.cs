/*
 * Reads, writes and emails entries of the HRMW.Error_Log table through the ObjectBase table
 * pattern. The constructors build the field list and can load rows, and LoadData narrows its query
 * with the public filter fields, so those fields must be set before it runs. The static Logging
 * writes a single row and never lets an exception escape, so callers can use it inside their own
 * catch blocks. InfoSendEmail maps a four-character job code to a data object and an email report,
 * then hands both to SendMailErrorrAsync, which renders the template and sends mail for approved
 * rows, logging any failure through Logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.Digital;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Error_Log : ObjectBase
    {
        /// <summary>
        /// Optional filter read by LoadData: when not empty, only rows whose a.[ERROR_TRAN] equals
        /// this value are returned, passed as a bound parameter.
        /// </summary>
        public string error_tran = string.Empty;
        /// <summary>
        /// Optional filter read by LoadData on b.[ERROR_TRAN_GROUP], so the base query must expose
        /// a table aliased b for this filter to work.
        /// </summary>
        public string error_tran_group = string.Empty;
        /// <summary>
        /// Inclusive day range applied only when GARRERIAMain.IsWeb is true. Both ends default to
        /// today, so a web load with no changes returns only rows created today.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;

        // Khai bao phuong thuc khoi tao
        /// <summary>
        /// Ham dung de truy van du lieu
        /// </summary>
        /// <param name="ftsmain">Quan ly giao dien</param>
        /// <param name="isempty">Duoc du lieu</param>
        public Error_Log(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HRMW.Error_Log")
        {
            // With isempty true no query runs and the caller is expected to fill the table itself,
            // for example through LoadEmptyData. With isempty false, rows load right away using
            // the default filters, because the fields cannot be set before the constructor runs.
            if (!isempty)
            {
                LoadData();
            }

            // The field list is built on every path, whether or not data was loaded.
            LoadFields();
        }

        /// <summary>
        /// Same as the first constructor, but NoDanhmuc is passed to the base class, where
        /// LoadOtherDm reads it to skip the lookup tables.
        /// </summary>
        public Error_Log(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, "HRMW.Error_Log", NoDanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Phuong thuc nay tao cac truong cho bang va nap lai cau truc cua bang
        /// </summary>
        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again does not
            // create duplicate field entries.
            FieldCollection = new List<FieldInfo>();


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "REFERENCE_ID",
                                                  DbType.Guid,
                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "ERROR_ID",
                                                  DbType.String,
                                                  false));
            // The name is bracketed in the same way as in the INSERT text in Logging, so it is
            // quoted as an identifier and does not clash with the SQL type name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "[TIME]",
                                                  DbType.DateTime,
                                                  false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "ERROR_TRAN",
                                                  DbType.String,
                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "ERROR_MESSAGE",
                                                  DbType.String,
                                                  false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "CREATED_BY",
                                                  DbType.String,
                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "CREATED_DATE",
                                                  DbType.DateTime,
                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "MODIFIED_BY",
                                                  DbType.String,
                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "MODIFIED_DATE",
                                                  DbType.DateTime,
                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                  "DELETED",
                                                  DbType.Boolean,
                                                  false));
        }

        /// <summary>
        /// Phuong thuc nay danh dau du lieu cho bang
        /// </summary>
        public override void LoadData()
        {
            // Every filter below is appended with " and ", so the base command text must already
            // end inside a WHERE clause for the combined SQL to parse.
            string stmt = CommandText_Gettransaction;

            if (GARRERIAMain.IsWeb)
            {
                // DATEADD(DAY, 0, DATEDIFF(DAY, 0, CREATED_DATE)) removes the time of day, so the
                // BETWEEN compares whole days. A row created at 18:30 on End_Date still matches,
                // which a plain comparison against a midnight End_Date would miss.
                stmt = stmt + " and (DATEADD(DAY, 0, DATEDIFF(DAY, 0, CREATED_DATE)) between " +
                       Functions.ParseDate(Start_Date) + " and " +
                       Functions.ParseDate(End_Date) + ")";
            }
            if (!string.IsNullOrEmpty(error_tran_group))
            {
                stmt = string.Format("{0} and b.[ERROR_TRAN_GROUP] = @ERROR_TRAN_GROUP",
                                     stmt);
            }
            if (!string.IsNullOrEmpty(error_tran))
            {
                stmt = string.Format("{0} and a.[ERROR_TRAN] = @ERROR_TRAN",
                                     stmt);
            }

            // The caller-set Condittion text is added to the SQL as it stands, after the fixed
            // filters.
            if (!string.IsNullOrEmpty(Condittion))
            {
                stmt = stmt + " and " + Condittion;
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);

            // Parameters are added under the same tests that added their placeholders above. If
            // the two sets of tests drift apart, the command ends up with either an unbound
            // placeholder or an extra parameter.
            if (!string.IsNullOrEmpty(error_tran_group))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ERROR_TRAN_GROUP", DbType.String, error_tran_group);
            }
            if (!string.IsNullOrEmpty(error_tran))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ERROR_TRAN", DbType.String, error_tran);
            }

            // Existing rows are cleared first so that LoadDataSet replaces the contents of the
            // table instead of adding to them on a reload.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }

        /// <summary>
        /// Phuong thuc nay nap cac gia tri rong cho cac truong trong bang
        /// </summary>
        public override void LoadEmptyData()
        {
            // Loads the shape of the table from the empty-data command and then the lookup tables,
            // for use when creating a new entry.
            string stmt = CommandText_GetEmptyData;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);
            // Clearing first keeps rows from an earlier load from mixing with the empty result.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            LoadOtherDm(); // Khoi tao cac bang danh muc
        }

        /// <summary>
        /// Phuong thuc nay khoi tao cac bang danh muc
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when it is missing from the DataSet, so repeated
            // calls do not reload it, and nothing is loaded when NoDanhmuc is set.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_AREA") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_AREA",
                                                       this.TableName,
                                                       HRM_TABLES.HR_AREA);

                if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE",
                                                       this.TableName,
                                                       HRM_TABLES.HR_EMPLOYEE);
            }
        }

        /// <summary>
        /// Writes one log row with a new GUID, the current time and the current user's ID.
        /// Everything runs inside try blocks, so no exception reaches the caller.
        /// </summary>
        public static void Logging(GARRERIAMain GARRERIAMain, string ERROR_ID, string ERROR_TRAN, string ERROR_MESSAGE)
        {
            try
            {
                string stmt = "INSERT INTO HRMW.Error_Log([REFERENCE_ID], [ERROR_ID], [TIME], [ERROR_TRAN], [ERROR_MESSAGE], [CREATED_BY])";
                // Placeholder names come from BuildParameterName, and the "@"-prefixed names used
                // with AddInParameter below must match what it returns.
                stmt = stmt + " VALUES (" + GARRERIAMain.BuildParameterName("REFERENCE_ID") +
                       ", " + GARRERIAMain.BuildParameterName("ERROR_ID") +
                       ", " + GARRERIAMain.BuildParameterName("TIME") +
                       ", " + GARRERIAMain.BuildParameterName("ERROR_TRAN") +
                       ", " + GARRERIAMain.BuildParameterName("ERROR_MESSAGE") +
                       ", " + GARRERIAMain.BuildParameterName("CREATED_BY") + ")";


                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);

                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@REFERENCE_ID", DbType.Guid, Guid.NewGuid());
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ERROR_ID", DbType.String, ERROR_ID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TIME", DbType.DateTime, DateTime.Now);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ERROR_TRAN", DbType.String, ERROR_TRAN);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ERROR_MESSAGE", DbType.String, ERROR_MESSAGE);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CREATED_BY", DbType.String, GARRERIAMain.UserInfo.UserID);



                int recordseffect = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);

            }
            catch (Exception)
            {
                // Second attempt, made when the first insert throws. It replaces the ERROR_ID and
                // ERROR_MESSAGE values with the literal texts "ERROR_ID" and "ERROR_MESSAGE" but
                // keeps ERROR_TRAN, so a row still records which transaction failed. If this
                // attempt also fails, the empty catch discards the error.
                try
                {
                    string stmt = "INSERT INTO HRMW.Error_Log([REFERENCE_ID], [ERROR_ID], [TIME], [ERROR_TRAN], [ERROR_MESSAGE], [CREATED_BY])";
                    stmt = stmt + " VALUES (" + GARRERIAMain.BuildParameterName("REFERENCE_ID") +
                           ", " + GARRERIAMain.BuildParameterName("ERROR_ID") +
                           ", " + GARRERIAMain.BuildParameterName("TIME") +
                           ", " + GARRERIAMain.BuildParameterName("ERROR_TRAN") +
                           ", " + GARRERIAMain.BuildParameterName("ERROR_MESSAGE") +
                           ", " + GARRERIAMain.BuildParameterName("CREATED_BY") + ")";


                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@REFERENCE_ID", DbType.Guid, Guid.NewGuid());
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ERROR_ID", DbType.String, "ERROR_ID");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TIME", DbType.DateTime, DateTime.Now);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ERROR_TRAN", DbType.String, ERROR_TRAN);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ERROR_MESSAGE", DbType.String, "ERROR_MESSAGE");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CREATED_BY", DbType.String, GARRERIAMain.UserInfo.UserID);



                    int recordseffect = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                }
                catch { }

            }
        }

        /// <summary>
        /// Goes through the rows of the copied data table and sends the rendered template to
        /// list_email for each row whose ERROR_ID equals Job_Tran_Status.APPROVED. It returns the
        /// send result of the last row processed, true for a row that is not approved, and true
        /// when the table has no rows.
        /// </summary>
        public bool SendMailErrorrAsync(ObjectBase ob, Job_Transaction transf, string template_email, string list_email, TemplateHtm tempHTML, string template_msg = "")
        {
            // ToCopy is called on both inputs, and all reads below use these results rather than
            // ob and transf directly.
            ObjectBase dt_application = ob.ToCopy();
            Job_Transaction dt_Tran = (Job_Transaction)transf.ToCopy();
             bool rs = true;
            try
            {
                string err = string.Empty;
                
                #region . Nguoi Nhan .

                // rs is overwritten on each pass, so an earlier failed send followed by an
                // approved or skipped row still returns the later value.
                foreach (DataRow rpt_dt in dt_application.DataTable.Rows)
                {
                    if (rpt_dt["ERROR_ID"].ToString() == Job_Tran_Status.APPROVED)
                    {
                        // Finds this row's transaction entries with refrence_key equal to the
                        // row's REFERENCE_ID and Job_Tran equal to its ERROR_ID. Entries with Seq
                        // 1 are left out, and the rest are sorted by Seq, so exp[0] is the lowest
                        // remaining step.
                        DataRow[] exp = dt_Tran.DataTable.Select(
                            string.Format(
                                "refrence_key='{0}' and Job_Tran='{1}' and Seq <> 1",
                                rpt_dt["REFERENCE_ID"].ToString(), rpt_dt["ERROR_ID"]), "Seq");

                        #region Gửi hoặc thông báo mail người cần duoc nhận thông báo duyệt hoặc thông báo mail
                        // An empty template code skips the send, and rs keeps its current value
                        // for this row.
                        if (!string.IsNullOrEmpty(template_email))
                        {
                            // A failure while building or sending the mail, including an empty exp
                            // array, is caught here. It is logged and the loop moves on to the
                            // next row, leaving rs unchanged for this row.
                            try
                            {
                                Job_Tran_Email Job_Tran_Email = new Job_Tran_Email(GARRERIAMain,
                                                                                   rpt_dt,
                                                                                   exp[0],
                                                                                   null);

                                // GetHtml loads the template into tempHTML's mtitle, mContent and
                                // mDataSet, which the next two calls bind into the final subject
                                // and body.
                                tempHTML.GetHtml(string.Empty, template_email);

                                string titleContent = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                                string mContent = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);

                                // The attachment comes from the Job_Tran_Email built from this row
                                // and its first transaction entry.
                                rs = new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain, err, titleContent, mContent) { list_to = list_email }.Send_Mail(Job_Tran_Email.FileAttachment, true, true);

                            }
                            catch (Exception ex)
                            {
                                // The log entry's transaction text is taken from the row's
                                // "ErrorMessage" column.
                                Logging(GARRERIAMain, "SendMailErrorrAsync", rpt_dt["ErrorMessage"].ToString(), ex.Message);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        rs = true;//Neu tra ve true la de thong bao vi da gui du;khong gui lai
                    }
                }
                #endregion
            }

            catch (Exception ex)
            {
                // This outer catch covers failures outside the per-row try, such as reading the
                // rows, and logs the template code as the transaction text.
                Logging(GARRERIAMain, "SendMailErrorrAsync", template_email, ex.Message);
            }
            return rs;
        }
        /// <summary>
        /// Loads the job transactions for PR_KEY and Job_Tran, then sends an email only for the
        /// listed four-character codes. Any other code, or a null Job_Tran, sends nothing and
        /// returns true.
        /// </summary>
        public bool InfoSendEmail(string PR_KEY,string Job_Tran,string email_to)
        {
            Job_Transaction Job_Transaction = new Job_Transaction(this.GARRERIAMain,true);
            Job_Transaction.LoadByListFrKeyReference(PR_KEY, Job_Tran);
            // EmptyHtml is the starting value. Each branch that sends mail replaces it with the
            // report class that matches its data object.
            TemplateHtm rptHtml = new EmptyHtml();
            bool result = true;
            #region Xem trong Job_Tran Xem cong viec ma user chi luu tru; xong gan vao rp
            if (Job_Tran != null)
            {
                // The code is picked first by length and then by its first character. For example,
                // "3011" has length 4 and starts with '3', so it reaches the Dg_Plan_Import branch
                // and uses template "3000". The code "12345" falls to default and returns true.
                switch (Job_Tran.Length)
                {
                    case 4:
                        // Each branch uses the template code made from the group digit followed by
                        // "000". A four-character code that matches no case, such as "5001" or
                        // "1002", leaves result true.
                        switch (Job_Tran[0])
                        {
                            case '1'://Digital_Transaction
                                if (Job_Tran == "1001")//tao yeu cau
                                {
                                    Dg_Plan_Source dl = new Dg_Plan_Source(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Plan_Source(GARRERIAMain, PR_KEY, string.Empty);
                                    // The result of the send becomes the return value. When it
                                    // sends mail, it is the outcome of the last approved row.
                                    result =  SendMailErrorrAsync(dl, Job_Transaction, "1000", email_to, rptHtml);
                                }
                                break;
                            case '2':
                                if (Job_Tran == "2003")//import
                                {
                                    Dg_Plan_Ex_Im dl = new Dg_Plan_Ex_Im(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Plan_Ex_Im(GARRERIAMain, PR_KEY, string.Empty);
                                    result = SendMailErrorrAsync(dl, Job_Transaction, "2000", email_to, rptHtml);
                                }
                                break;

                            case '3':
                                // All four codes in this group load a Dg_Plan_Import and send with
                                // the same report class and template, and differ only in the code
                                // that is checked.
                                if (Job_Tran == "3001")//xuc renbevan
                                {
                                    Dg_Plan_Import dl = new Dg_Plan_Import(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Plan_Import(GARRERIAMain, PR_KEY, string.Empty);
                                    result = SendMailErrorrAsync(dl, Job_Transaction, "3000", email_to, rptHtml);
                                }
                                else
                                 if (Job_Tran == "3011")//kiem tra file import
                                {
                                    Dg_Plan_Import dl = new Dg_Plan_Import(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Plan_Import(GARRERIAMain, PR_KEY, string.Empty);
                                    result = SendMailErrorrAsync(dl, Job_Transaction, "3000", email_to, rptHtml);
                                }
                                else
                                 if (Job_Tran == "3021")//huy dsph
                                {
                                    Dg_Plan_Import dl = new Dg_Plan_Import(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Plan_Import(GARRERIAMain, PR_KEY, string.Empty);
                                    result = SendMailErrorrAsync(dl, Job_Transaction, "3000", email_to, rptHtml);
                                }
                                else
                                 if (Job_Tran == "3031")//nhap lai
                                {
                                    Dg_Plan_Import dl = new Dg_Plan_Import(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Plan_Import(GARRERIAMain, PR_KEY, string.Empty);
                                    result = SendMailErrorrAsync(dl, Job_Transaction, "3000", email_to, rptHtml);
                                }
                                break;
                                case '4':
                                // All three codes in this group load a Dg_Export_Items by PR_KEY
                                // and send through the same report and template "4000".
                                if (Job_Tran == "4001")//pheduyet
                                {
                                    Dg_Export_Items dl = new Dg_Export_Items(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Export_Items(GARRERIAMain, PR_KEY, string.Empty);
                                    result = SendMailErrorrAsync(dl, Job_Transaction, "4000", email_to, rptHtml);
                                }
                                else
                                 if (Job_Tran == "4011")//nhan xac thuc
                                {
                                    Dg_Export_Items dl = new Dg_Export_Items(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Export_Items(GARRERIAMain, PR_KEY, string.Empty);
                                    result = SendMailErrorrAsync(dl, Job_Transaction, "4000", email_to, rptHtml);

                                }
                                else
                                 if (Job_Tran == "4021")//payment
                                {
                                    Dg_Export_Items dl = new Dg_Export_Items(GARRERIAMain, true);
                                    dl.LoadDataByID(PR_KEY);
                                    rptHtml = new Rpt_Email_Dg_Export_Items(GARRERIAMain, PR_KEY, string.Empty);
                                    result = SendMailErrorrAsync(dl, Job_Transaction, "4000", email_to, rptHtml);

                                }
                                break;

                        }
                        break;
                    default:
                        // Codes of any length other than 4 are treated as needing no email and
                        // count as success.
                        result = true;
                        break;
                }
            }
            #endregion


            return result;
        }
    }
}
