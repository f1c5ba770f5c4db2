/*
 * Static helpers used by the transaction, statement and email screens, plus a few instance-free
 * utilities. Most database lookups build SQL with named placeholders from BuildParameterName, bind
 * them through DbMain.AddInParameter and read the first row of the result, scoped to the current
 * user's organization from UserInfo. Other helpers only format numbers, dates and labels, or
 * manage working folders under the application base directory and zip their files. Several methods
 * read DataSet tables loaded elsewhere (the menu config and "TranOutputConfig" tables), so those
 * tables must be present before these methods are called.
 */
using System;
using System.Data;
using System.IO;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using System.Data.Common;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Net.Mail;
using DevExpress.XtraReports.UI;

namespace GARRERIA.IIBusiness
{
    /// <summary>
    /// Shared static helpers. Most queries are scoped to the organization of the current user in
    /// the GARRERIAMain passed in.
    /// </summary>
    public class IIFunctions
    {
        /// <summary>
        /// Throws GARRERIAException with message GARRERIA00001 when GetPermissionSendEmail finds no
        /// role flags for the current user; returns normally otherwise.
        /// </summary>
        public static void CheckPermissionSendEmail(GARRERIAMain mGARRERIAMain)
        {
            if (GetPermissionSendEmail(mGARRERIAMain) == false)
            {
                throw new GARRERIAException(MessagesText.GARRERIA00001);
            }
        }

        /// <summary>
        /// Prefixes "Cancel " to the form name when the table has a STATUS column and its first row
        /// holds TranStatus.CANCELLATION. If that column exists, the table needs at least one row,
        /// or Rows[0] throws.
        /// </summary>
        public static string GetFuncName(DataTable dt, string FormName)
        {
            if (dt.Columns.Contains("STATUS"))
            {
                if (dt.Rows[0]["STATUS"].ToString() == TranStatus.CANCELLATION)
                {
                    FormName = String.Concat("Cancel ", FormName);
                }
            }
            return FormName;

        }

        public static string GettranNoBankTransaction(GARRERIAMain mGARRERIAMain, string OrganizationID, string tranId, DateTime date)
        {
            // Builds the number as the first character of tranId, then the last two digits of the
            // year, then the text from GetTranNo, which is called with no transaction and isupdate
            // true. tranId must be non-empty. The organization comes from the OrganizationID
            // argument, not from UserInfo.
            return (tranId.Substring(0, 1) + date.Year.ToString().Substring(2, 2) + GetTranNo(tranId, OrganizationID, date, mGARRERIAMain,null,true)).ToString();
        }

        /// <summary>
        /// Returns the trade date as "dd-MMM-yyyy" text for the object's table. Cash flow and
        /// transfer tables re-read TRADE_DATE from the database by the first row's ID. Other tables
        /// read the date from the first row itself. Returns an empty string when the database
        /// lookup finds no row.
        /// </summary>
        public static string GetDealingDate(GARRERIAMain mGARRERIAMain, ObjectBase objectBase)
        {
            if (objectBase.TableName.ToUpper() == CashInFlowTable.FS_TABLENAME || objectBase.TableName.ToUpper() == CashOutFlowTable.FS_TABLENAME)
            {
                // ID must be boxed as decimal for this cast, and it is appended to the SQL text as
                // a number. Both the cash inflow and the cash outflow table names lead to a query
                // on SHARE_MFMLCASHINFLOW.
                decimal ID = (decimal)objectBase.DataTable.Rows[0]["ID"];
                string Q = "Select A.TRADE_DATE as TRADE_DATE ";
                Q += "from SHARE_MFMLCASHINFLOW A WHERE  A.ID = " + ID;
                DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(Q), "VALRESULTINFO");
                if (dt.Rows.Count > 0)
                {
                   return IIFunctions.ConvertDateToFullString((DateTime)dt.Rows[0]["TRADE_DATE"]);
                }
            }
            else if (objectBase.TableName.ToUpper() == TransferPositionTable.FS_TABLENAME || objectBase.TableName.ToUpper() == TransferPositionTable.TABLE_TEMP)
            {
                decimal ID = (decimal)objectBase.DataTable.Rows[0]["ID"];
                string Q = "Select A.TRADE_DATE as TRADE_DATE ";
                Q += "from SHARE_MFSECURITIESTRANSFER A WHERE  A.ID = " + ID;
                DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(Q), "VALRESULTINFO");
                if (dt.Rows.Count > 0)
                {
                    return IIFunctions.ConvertDateToFullString((DateTime)dt.Rows[0]["TRADE_DATE"]);
                }
            }
            else
            {
                // SharesInputOutputTable rows carry VALUATION_DATE instead of TRADE_DATE. Every
                // other table is expected to have a TRADE_DATE column on its first row.
                if (objectBase.TableName.ToUpper() == SharesInputOutputTable.FS_TABLENAME)
                {
                    return IIFunctions.ConvertDateToFullString((DateTime)objectBase.DataTable.Rows[0]["VALUATION_DATE"]);
                }
                return IIFunctions.ConvertDateToFullString((DateTime)objectBase.DataTable.Rows[0]["TRADE_DATE"]);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns DATE_INCEPTION from the organization's balance row, or the current time when
        /// there is no such row.
        /// </summary>
        public static DateTime GetDayStartUse(GARRERIAMain mGARRERIAMain)
        {
            DateTime dayStartUse = DateTime.Now;

            string Q = "SELECT DATE_INCEPTION AS DATA FROM SHARE_MFMLBALANCE WHERE ORG_ID = " + mGARRERIAMain.BuildParameterName("{ORGANIZATION_ID}");
            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(Q);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "{ORGANIZATION_ID}", DbType.String, mGARRERIAMain.UserInfo.OrganizationID);
            DataTable dtStartUse = mGARRERIAMain.DbMain.LoadDataTable(dbCommand, "DateStartUse");
            if (dtStartUse.Rows.Count > 0)
            {
                dayStartUse = (DateTime)dtStartUse.Rows[0]["DATA"];
            }

            return dayStartUse;

        }

        public static String Designation()
        {
            return "©2017 by Contoso Ltd";
        }

        /// <summary>
        /// Timestamp folder name in the form day, month, two-digit year, then hour, minute and
        /// second. "hh" is the 12-hour clock with no AM/PM marker, so times twelve hours apart give
        /// the same name.
        /// </summary>
        public static string GetFolderName()
        {
            return string.Format("{0:ddMMyyhhmmss}", DateTime.Now);
        }

        /// <summary>
        /// Creates, if needed, a folder under the application base directory named by GetFolderName
        /// and returns its path with a trailing backslash. Calls within the same second (or twelve
        /// hours apart) share one folder.
        /// </summary>
        public static string GetPathForderWork()
        {
            string UserID = GetFolderName();
            string lastfolderPath = AppDomain.CurrentDomain.BaseDirectory + "\\" + UserID;
            if (!(Directory.Exists(lastfolderPath)))
            {
                CreateForder(lastfolderPath);
            }
            return AppDomain.CurrentDomain.BaseDirectory + "\\" + UserID + "\\";

        }

        /// <summary>
        /// First row's value in the given column as text, or an empty string when the table has no
        /// rows.
        /// </summary>
        public static string GetMenuConfig(DataTable dt, string columnName)
        {
            string SeriesId = string.Empty;
            if (dt.Rows.Count > 0)
            {
                SeriesId = dt.Rows[0][columnName].ToString();
            }
            return SeriesId;
        }
        /// <summary>
        /// Formats the value as a 24-hour time of day, for example 14:05:09. A null argument yields
        /// an empty string.
        /// </summary>
        public static string GetstringDealingDate(object dealingdate)
        {
            return string.Format("{0:HH:mm:ss}", dealingdate);
        }

        /// <summary>
        /// Formats with N and the given decimal places. With currency "USD" and rounding 2, the
        /// value 1234.5 becomes "USD  1,234.50": the currency gets a space appended here and
        /// another is added before the number. The value -1234.5 becomes "(USD 1,234.50)". Zero
        /// always returns "0.00" whatever the rounding.
        /// </summary>
        public static string FormatNumber(decimal number, int rounding, string currencyId = "")
        {
            if (currencyId.Length > 0)
            {
                currencyId = currencyId + " ";
            }
            String formatNumber = "0.00";
            if (number > 0)
            {
                formatNumber = currencyId + " " + String.Format("{0:N" + rounding.ToString() + "}", number);
            }
            else if (number < 0)
            {
                formatNumber = "(" + currencyId + String.Format("{0:N" + rounding.ToString() + "}", Math.Abs(number)) + ")";
            }

            return formatNumber;
        }

        public static string FormatAmount(object number, string currencyId = "")
        {
            if (currencyId.Length > 0)
            {
                currencyId = currencyId + " ";
            }
            // Builds a two-section custom format with the currency text inside each section. With
            // no currency, 1234.5 gives "1,234.50" and -1234.5 gives "(1,234.50)". Zero uses the
            // first section.
            return String.Format(String.Concat("{0:", currencyId, "#,##0.00;(", currencyId, "#,##0.00)}"), number);
        }

        /// <summary>
        /// Returns true when the date is on or before LOCK_TRANS_DATE (Compare &lt; 1 means less
        /// than or equal), meaning the period is locked. Returns false when the organization has no
        /// non-deleted administration row.
        /// </summary>
        public static bool CheckLockTransaction(GARRERIAMain mGarreriaMain, DateTime Date)
        {
            string Q = "SELECT LOCK_TRANS_DATE FROM SHARE_MFMLADMINISTRATION WHERE (ORG_ID = " + mGarreriaMain.BuildParameterName("{ORGANIZATION_ID}") + ") AND COALESCE(DELETED,0)=0";
            DbCommand dbCommand = mGarreriaMain.DbMain.GetSqlStringCommand(Q);
            mGarreriaMain.DbMain.AddInParameter(dbCommand, "{ORGANIZATION_ID}", DbType.String, mGarreriaMain.UserInfo.OrganizationID);
            DataTable LockTransactionDate = mGarreriaMain.DbMain.LoadDataTable(dbCommand, "LockTransactionDate");
            if (LockTransactionDate.Rows.Count == 0)
            {
                return false;
            }
            DateTime DateLock = (DateTime)LockTransactionDate.Rows[0]["LOCK_TRANS_DATE"];

            if (DateTime.Compare(Date, DateLock) < 1)
            {
                return true;

            }
            return false;
        }

        /// <summary>
        /// Truncates rather than rounds, using the text form of the number. For 12.34567 with
        /// indexRounding 2, the dot is at index 2, so the first 5 characters give "12.34". Values
        /// with fewer decimals, or with no "." in their text, are parsed back unchanged.
        /// </summary>
        public static decimal RoundingNumberofShare(object number, int indexRounding)
        {
            String roundingNumberofShare = number.ToString();
            int index = number.ToString().IndexOf(".");
            int totalCharNumberofShare = index + 1 + indexRounding;
            if (index > 0)
            {
                if (totalCharNumberofShare <= number.ToString().Length)
                {

                    index++;
                    roundingNumberofShare = number.ToString().Substring(0, totalCharNumberofShare);
                }

            }

            return decimal.Parse(roundingNumberofShare);
        }

        /// <summary>
        /// Empties the folder: top-level files first, then each subfolder recursively. The folder
        /// itself stays. Any exception is swallowed, so a failure can leave the folder partly
        /// emptied with no error.
        /// </summary>
        public static void DeleteForder(string startPath)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(startPath);

                FileInfo[] files = di.GetFiles();

                for (int i = 0; i < files.Length; i++)
                {
                    //Delete Files
                    files[i].Delete();
                }

                DirectoryInfo[] dir = di.GetDirectories();

                for (int i = 0; i < dir.Length; i++)
                {
                    dir[i].Delete(true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Creates the folder and any missing parent folders. It does nothing if the folder already
        /// exists.
        /// </summary>
        public static void CreateForder(string startPath)
        {
            DirectoryInfo di = Directory.CreateDirectory(startPath);
        }

        /// <summary>
        /// Writes only the top-level files of sPath into a new zip at fileZip, each under its bare
        /// file name with its last write time. Subfolders are skipped. Each file is read whole into
        /// memory before its entry is written.
        /// </summary>
        public static void ZipForder(String sPath, String fileZip)
        {
            ZipOutputStream strmZipOutputStream = new ZipOutputStream(File.Create(fileZip));

            string[] filenames = Directory.GetFiles(sPath);
            foreach (string filename in filenames)
            {
                FileInfo fi = new FileInfo(filename);

                ZipEntry entry = new ZipEntry(fi.Name);
                FileStream fs = File.OpenRead(filename);

                byte[] buffer = new byte[Convert.ToInt32(fs.Length)];
                int byteCount = fs.Read(buffer, 0, (int)fs.Length);

                entry.DateTime = fi.LastWriteTime;
                entry.Size = fs.Length;

                fs.Close();

                strmZipOutputStream.PutNextEntry(entry);
                strmZipOutputStream.Write(buffer, 0, buffer.Length);
            }
            // Finish writes the zip's closing directory. Close then releases the underlying file
            // stream created above.
            strmZipOutputStream.Finish();
            strmZipOutputStream.Close();
        }

        /// <summary>
        /// Same as the static overload, but the folder is named by the given session text. As an
        /// instance method it needs an IIFunctions object.
        /// </summary>
        public string GetPathForderWork(string session)
        {
            string lastfolderPath = AppDomain.CurrentDomain.BaseDirectory + "\\" + session;
            if (!(Directory.Exists(lastfolderPath)))
            {
                CreateForder(lastfolderPath);
            }
            return AppDomain.CurrentDomain.BaseDirectory + "\\" + session + "\\";

        }

        /// <summary>
        /// Looks up the investor's OFFLINER value in the cached "InvestorDistribution" table first.
        /// It falls back to SHARE_MFMLINVESTOR when that table is absent or has no matching row.
        /// Returns an empty string when neither source has the investor.
        /// </summary>
        public static string GetInvestorDistribution(GARRERIAMain mGarreriaMain, DataSet ds, string InvestorID)
        {
            if (ds.Tables.Contains("InvestorDistribution"))
            {
                // InvestorID is quoted directly into the DataTable filter expression.
                DataRow[] ListArray = ds.Tables["InvestorDistribution"].Select("INVESTOR_ID = '" + InvestorID + "'");
                if (ListArray.Length > 0)
                {
                    return ListArray[0]["OFFLINER"].ToString();
                }
            }
            string Q = "SELECT  OFFLINER  FROM SHARE_MFMLINVESTOR WHERE INVESTOR_ID=" + mGarreriaMain.BuildParameterName("{INVESTOR_ID}");
            DbCommand InvestorCommand = mGarreriaMain.DbMain.GetSqlStringCommand(Q);
            mGarreriaMain.DbMain.AddInParameter(InvestorCommand, "{INVESTOR_ID}", DbType.String, InvestorID);
            DataTable InvestorUser = mGarreriaMain.DbMain.LoadDataTable(InvestorCommand, "InvestorDistribution");
            if (InvestorUser.Rows.Count > 0)
            {
                return InvestorUser.Rows[0]["OFFLINER"].ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the first menu config row from the DataSet. The SHARE_MFMLMENUCONFIG table must
        /// exist in the DataSet, or the lookup of its rows fails.
        /// </summary>
        public static string GetMenuConfig(DataSet ds, string columnName)
        {
            string configValue = string.Empty;
            if (ds.Tables[TableNames.SHARE_MFMLMENUCONFIG].Rows.Count > 0)
            {
                configValue = ds.Tables[TableNames.SHARE_MFMLMENUCONFIG].Rows[0][columnName].ToString();
            }
            return configValue;
        }

        /// <summary>
        /// Sets TEMPLATE_ID as the primary key on every call so that Rows.Find can be used. The
        /// column must hold unique values or setting the key throws. Returns an empty string when
        /// no row matches the template.
        /// </summary>
        public static string GetTranOutputConfig(DataSet ds, string TemplateId, string columnName)
        {
            string configValue = string.Empty;
            DataTable dtOutputConfig = ds.Tables["TranOutputConfig"];
            dtOutputConfig.PrimaryKey = new DataColumn[] { dtOutputConfig.Columns["TEMPLATE_ID"] };
            DataRow foundRow = dtOutputConfig.Rows.Find(TemplateId);
            if (foundRow != null)
            {
                configValue = foundRow[columnName].ToString();
            }
            return configValue;
        }

        /// <summary>
        /// Takes the column from the first "TranOutputConfig" row, with no template filter.
        /// </summary>
        public static string GetTranOutputConfig(DataSet ds, string columnName)
        {
            string configValue = string.Empty;
            DataTable dtOutputConfig = ds.Tables["TranOutputConfig"];
            if (dtOutputConfig.Rows.Count > 0)
            {
                configValue = dtOutputConfig.Rows[0][columnName].ToString();
            }
            return configValue;
        }

        /// <summary>
        /// All non-deleted templates of the transaction type for the user's organization, ordered
        /// by TEMPLATE_ID.
        /// </summary>
        public static DataTable GetTranOutputNoTran(GARRERIAMain mGARRERIAMain, String Tran_id)
        {
            string Q = "SELECT SHARE_MFMLTRANSACTIONSTEMPLATE.TEMPLATE_TYPE, SHARE_MFMLTRANSACTIONSTEMPLATE.TRAN_ID, SHARE_MFMLTRANSACTIONSTEMPLATE.DISTRIBUTION_CHANNEL, SHARE_MFMLTRANSACTIONSTEMPLATE.PAGE_HEADER, SHARE_MFMLTRANSACTIONSTEMPLATE.PAGE_FOOTER, SHARE_MFMLTRANSACTIONSTEMPLATE.TEMPLATE_ID, SHARE_MFMLTRANSACTIONSTEMPLATE.ORG_ID ";
            Q += "FROM SHARE_MFMLTRANSACTIONSTEMPLATE WHERE ORG_ID = " + mGARRERIAMain.BuildParameterName("{ORGANIZATION_ID}") + " AND NVL(DELETED,0) = 0 AND TRAN_ID = " + mGARRERIAMain.BuildParameterName("{TRAN_ID}") + " ORDER BY TEMPLATE_ID ";
            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(Q);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "{ORGANIZATION_ID}", DbType.String, mGARRERIAMain.UserInfo.OrganizationID);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "{TRAN_ID}", DbType.String, Tran_id);
            return mGARRERIAMain.DbMain.LoadDataTable(dbCommand, "TemplateTransaction");

        }

        /// <summary>
        /// ROW_NUMBER over TEMPLATE_ID ascending, filtered to 1, keeps only the template with the
        /// lowest TEMPLATE_ID. The result therefore has zero or one row, stored under the
        /// TableNames.TRANOUTPUTCONFIG name.
        /// </summary>
        public static DataTable GetTranOutput(GARRERIAMain mGARRERIAMain, String Tran_id)
        {
            String sqlString = "SELECT  * FROM ("
                                + "SELECT A.*, ROW_NUMBER() OVER (ORDER BY A.TEMPLATE_ID ASC) row_number "
                                + "FROM SHARE_MFMLTRANSACTIONSTEMPLATE A WHERE A.ORG_ID = " + mGARRERIAMain.BuildParameterName("{ORGANIZATION_ID}") + " AND "
                                + "NVL(DELETED,0) = 0 AND TRAN_ID = " + mGARRERIAMain.BuildParameterName("{TRAN_ID}") + ") WHERE row_number = 1 ORDER BY TEMPLATE_ID ";

            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "{ORGANIZATION_ID}", DbType.String, mGARRERIAMain.UserInfo.OrganizationID);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "{TRAN_ID}", DbType.String, Tran_id);

            return mGARRERIAMain.DbMain.LoadDataTable(dbCommand, TableNames.TRANOUTPUTCONFIG);

        }

        /// <summary>
        /// Loads the one template matching both transaction type and template ID, under the same
        /// table name as GetTranOutput.
        /// </summary>
        public static DataTable GetTranOutputByTemplateId(GARRERIAMain mGARRERIAMain, string tranID, string templateID)
        {
            string sqlString = @"SELECT A.* FROM SHARE_MFMLTRANSACTIONSTEMPLATE A 
                                   WHERE A.ORG_ID = " + mGARRERIAMain.BuildParameterName("{ORGANIZATION_ID}") + " AND NVL(DELETED,0) = 0 " +
                                   "AND TRAN_ID = " + mGARRERIAMain.BuildParameterName("{TRAN_ID}") + " AND A.TEMPLATE_ID = " + mGARRERIAMain.BuildParameterName("{TEMPLATE_ID}") + " ORDER BY TEMPLATE_ID ";

            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "{ORGANIZATION_ID}", DbType.String, mGARRERIAMain.UserInfo.OrganizationID);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "{TRAN_ID}", DbType.String, tranID);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "{TEMPLATE_ID}", DbType.String, templateID);

            return mGARRERIAMain.DbMain.LoadDataTable(dbCommand, TableNames.TRANOUTPUTCONFIG);

        }

        /// <summary>
        /// The user may send email when the sum of the MANAGER, BO and SETTLEMENT flags in their
        /// organization row is non-zero.
        /// </summary>
        public static bool GetPermissionSendEmail(GARRERIAMain mGarreriaMain)
        {
            string Q = "SELECT COALESCE(MANAGER,0) + COALESCE(BO,0) + COALESCE(SETTLEMENT,0) AS Computed FROM SHARE_MFMLUSERS WHERE USER_ID=" + mGarreriaMain.BuildParameterName("{USER_ID}") + " AND ORG_ID=" + mGarreriaMain.BuildParameterName("{ORGANIZATION_ID}");
            DbCommand Cmd = mGarreriaMain.DbMain.GetSqlStringCommand(Q);
            mGarreriaMain.DbMain.AddInParameter(Cmd, "{USER_ID}", DbType.String, mGarreriaMain.UserInfo.UserID);
            mGarreriaMain.DbMain.AddInParameter(Cmd, "{ORGANIZATION_ID}", DbType.String, mGarreriaMain.UserInfo.OrganizationID);
            DataTable dt = mGarreriaMain.DbMain.LoadDataTable(Cmd, "Permission");
            int power = 0;
            if (dt.Rows.Count > 0)
            {
                // The sum is aliased and read back as the column "Computed". No user row leaves power
                // at zero, which means no permission.
                power = int.Parse(dt.Rows[0]["Computed"].ToString());
            }
            if (power == 0) { return false; }
            return true;
        }

        /// <summary>
        /// Chooses the investor signature when the first menu config row has USECUSTOMSIGNATURE
        /// equal to 1, and the default signature otherwise. It also uses the default when that
        /// table has no rows. The column value must be boxed as int for the cast.
        /// </summary>
        public static string GetEmailSignture(GARRERIAMain mGARRERIAMain, DataSet ds)
        {
            int UseCustomsignature = 0;
            string emailsignature = string.Empty;
            if (ds.Tables[TableNames.SHARE_MFMLMENUCONFIG].Rows.Count > 0)
            {
                UseCustomsignature = (int)ds.Tables[TableNames.SHARE_MFMLMENUCONFIG].Rows[0]["USECUSTOMSIGNATURE"];
            }
            if (UseCustomsignature == 1)
            {
                emailsignature = mGARRERIAMain.SystemVars[SystemVarNames.EmailSignToInvestor].ToString();
            }
            else
            {
                emailsignature = mGARRERIAMain.SystemVars[SystemVarNames.SignatureEmail].ToString();
            }
            return emailsignature;
        }

        /// <summary>
        /// Chooses the signature from the template's USECUSTOMSIGNATURE value. A missing template
        /// yields an empty string, which makes int.Parse throw a FormatException.
        /// </summary>
        public static string GetEmailSignture(GARRERIAMain mGARRERIAMain, DataSet ds, string templateID, bool isTransferInOut)
        {
            string emailsignature = string.Empty;
            if (int.Parse(GetTranOutputConfig(ds, templateID, "USECUSTOMSIGNATURE")) == 1)
            {
                emailsignature = mGARRERIAMain.SystemVars[SystemVarNames.EmailSignToInvestor].ToString();
            }
            else
            {
                emailsignature = mGARRERIAMain.SystemVars[SystemVarNames.SignatureEmail].ToString();
            }

            // Transfer in/out mails drop the last 134 characters of the signature. A signature
            // shorter than that makes Substring throw.
            if (isTransferInOut)
            {
                int lengthEndEmail = 134; ;
                emailsignature = emailsignature.Substring(0, emailsignature.Length - lengthEndEmail);
            }
            return emailsignature;
        }

        /// <summary>
        /// Thousands separators and two decimals, for example 1234.5 gives "1,234.50". Negatives
        /// keep a leading minus sign.
        /// </summary>
        public static string ConvertAmountToString(object number)
        {
            return String.Format("{0:#,##0.00}", number);
        }

        /// <summary>
        /// Builds "#,##0." followed by one "0" per decimal place. For example, _decimal 3 formats
        /// 1234.5 as "1,234.500". Zero or negative _decimal gives "#,##0" with no decimals, because
        /// the loop never runs.
        /// </summary>
        public static string ConvertToString(decimal number, int _decimal = 2)
        {
            String FormatDecimal = string.Empty;
            String formatNumber = string.Empty;
            for (int i = 1; i <= _decimal; i++)
            {
                FormatDecimal = FormatDecimal + "0";
            }
            if (_decimal > 0)
            {
                formatNumber = "#,##0." + FormatDecimal;
            }
            else
            {
                formatNumber = "#,##0";
            }
            return String.Format("{0:" + formatNumber + "}", number);
        }

        /// <summary>
        /// templateType 1 gives "(Series A/C Class)". Any other value gives " Class A/C ", with a
        /// leading and trailing space.
        /// </summary>
        public static String GetSeriesBalance(String share_class_name, String shareSeriesName, int templateType)
        {

            String result;
            if (templateType == 1)
            {
                result = "(" + shareSeriesName + " A/C " + share_class_name + ")";
            }
            else
            {
                result = " " + share_class_name + " A/C ";
            }
            return result;
        }

        /// <summary>
        /// For TemplateType.OutputEmailHardcopy this returns "(Series A/C Class A/C ", which has no
        /// closing parenthesis. Other types return the same " Class A/C " text as the int overload.
        /// </summary>
        public static String GetSeriesBalance(String share_class_name, String shareSeriesName, String templateType)
        {

            String result;
            if (templateType == TemplateType.OutputEmailHardcopy)
            {
                result = "(" + shareSeriesName + " A/C " + share_class_name + " A/C ";
            }
            else
            {
                result = " " + share_class_name + " A/C ";
            }
            return result;
        }

        /// <summary>
        /// Looks up TRADING_NAME by matching the given id against SHARE_ID. Returns an empty string
        /// when there is no match.
        /// </summary>
        public static string GetShareClassName(GARRERIAMain mGarreriaMain, string share_series_id)
        {

            String ShareClassName = string.Empty;
            String InvestorQ = "SELECT TRADING_NAME FROM SHARE_MFMLSHARECLASS WHERE SHARE_ID = " + mGarreriaMain.BuildParameterName("{SHARE_ID}");
            DbCommand dbCommand = mGarreriaMain.DbMain.GetSqlStringCommand(InvestorQ);
            mGarreriaMain.DbMain.AddInParameter(dbCommand, "{SHARE_ID}", DbType.String, share_series_id);
            DataTable dt = mGarreriaMain.DbMain.LoadDataTable(dbCommand, "SHARE_CLASS_1");
            if (dt.Rows.Count > 0)
            {
                ShareClassName = dt.Rows[0]["TRADING_NAME"].ToString();
            }
            return ShareClassName;
        }

        /// <summary>
        /// The month abbreviation comes from the current culture.
        /// </summary>
        public static string ConvertDateToFullString(DateTime dateTime)
        {
            return dateTime.ToString("dd-MMM-yyyy");
        }

        /// <summary>
        /// Score runs from 1 to 5, with one point each for: minimum length, a lowercase letter, an
        /// uppercase letter or one of @#$%_, and a digit. With a minimum of 8, "abc12345" scores 4.
        /// The minimum length system variable must be boxed as int.
        /// </summary>
        public static int CheckStrength(GARRERIAMain mGARRERIAMain, string password)
        {
            int score = 1;
            if (password.Length >= (int)mGARRERIAMain.SystemVars[SystemVarNames.MinpassWordLength])
            {
                score++;
            }
            if (Regex.IsMatch(password, "[a-z]", RegexOptions.ECMAScript))
            {
                score++;
            }
            if (Regex.IsMatch(password, @"[A-Z]", RegexOptions.ECMAScript) || Regex.IsMatch(password, @"[@#$%_]", RegexOptions.ECMAScript))
            {
                score++;
            }
            if (Regex.IsMatch(password, "[0-9]", RegexOptions.ECMAScript))
            {
                score++;
            }
            return score;
        }

        /// <summary>
        /// Writes one PRINTLOG row for a statement send, with a fresh Guid, the current user and
        /// organization, and the current time. `date` is stored as FROM_DATE and Valution_Date as
        /// TO_DATE. Every exception is caught and dropped, so a failed insert never reaches the
        /// caller.
        /// </summary>
        public static void  LoggingSendSOA(GARRERIAMain garreriaMain, string investor_id, DateTime date,DateTime Valution_Date,DateTime LastMonthDate,string Mail_To,
            string Mail_Cc, int Status)
        {
            try
            {
                String q = "INSERT INTO PRINTLOG (ID,USER_ID,ORG_ID,INVESTOR_ID,FROM_DATE,TO_DATE,LAST_MONTH_DATE,MAIL_TO,MAIL_CC,CREATED_STAMP,STATUS) ";
                       q += "VALUES (" + garreriaMain.BuildParameterName("{ID}") + "," + garreriaMain.BuildParameterName("{USER_ID}") + "," + garreriaMain.BuildParameterName("{ORGANIZATION_ID}") + ","
                            + garreriaMain.BuildParameterName("{INVESTOR_ID}") + "," + garreriaMain.BuildParameterName("{FromDate}") + ","
                            + garreriaMain.BuildParameterName("{ToDate}") + "," + garreriaMain.BuildParameterName("{LastMonthDate}") + ","
                            + garreriaMain.BuildParameterName("{TO}") + "," + garreriaMain.BuildParameterName("{CC}") + ","
                            + garreriaMain.BuildParameterName("{CreateDate}") + ","
                            + garreriaMain.BuildParameterName("{Status}") + ")";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(q);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{ID}", DbType.Guid, Guid.NewGuid());
                garreriaMain.DbMain.AddInParameter(dbCommand, "{USER_ID}", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{ORGANIZATION_ID}", DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{INVESTOR_ID}", DbType.String, investor_id);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{FromDate}", DbType.DateTime, date);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{ToDate}", DbType.DateTime, Valution_Date);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{LastMonthDate}", DbType.DateTime, LastMonthDate);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{TO}", DbType.String, Mail_To);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{CC}", DbType.String, Mail_Cc);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{CreateDate}", DbType.DateTime, DateTime.Now);
                garreriaMain.DbMain.AddInParameter(dbCommand, "{Status}", DbType.Int32, Status);
                int result = garreriaMain.DbMain.ExecuteNonQuery(dbCommand);
             
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// Gets the number template from Functions.GetTranNo and throws GARRERIA00004 plus the type
        /// when it is blank. It then fills the placeholders from the date: {YYYY} becomes the full
        /// year and {YY} its last two digits. {M} and {D} are zero-padded to two digits, so month 3
        /// gives "03". {TYPE} becomes tranid.
        /// </summary>
        public static string GetTranNo(string tranid, string organizationid, DateTime date, GARRERIAMain ftsmain,
            DbTransaction myTran,bool isupdate)
        {
            var tranNo =Functions.GetTranNo(tranid, organizationid,date, ftsmain, myTran, isupdate);

            if (tranNo.Trim().Length == 0)
            {
                throw new GARRERIAException(MessagesText.GARRERIA00004 + tranid);
            }

            return tranNo.Replace("{YYYY}", date.Year.ToString())
                         .Replace("{YY}", date.Year.ToString().Substring(2, 2))
                         .Replace("{M}", date.Month.ToString().PadLeft(2, '0'))
                         .Replace("{D}", date.Day.ToString().PadLeft(2, '0'))
                         .Replace("{TYPE}", tranid);
        }
        /// <summary>
        /// Adds a one-row SHARE_MFMLPERIOD table holding the start date, end date and period name
        /// to the DataSet, and returns it. A second call on the same DataSet throws, because the
        /// table name is already taken.
        /// </summary>
        public static DataTable SetPeriod(DataSet ds, DateTime startDate, DateTime endDate, string periodName)
        {
            DataTable dt = new DataTable();
            dt.TableName = "SHARE_MFMLPERIOD";
            DataColumn idColumn = new DataColumn("StartDate", typeof(DateTime));
            dt.Columns.Add(idColumn);

            idColumn = new DataColumn("EndDate", typeof(DateTime));
            dt.Columns.Add(idColumn);

            idColumn = new DataColumn("PERIOD_NAME", typeof(String));
            dt.Columns.Add(idColumn);

            DataRow dr = dt.NewRow();
            dr["StartDate"] = startDate;
            dr["EndDate"] = endDate;
            dr["PERIOD_NAME"] = periodName;
            dt.Rows.Add(dr);
            ds.Tables.Add(dt);
            return dt;
        }

    }
}
