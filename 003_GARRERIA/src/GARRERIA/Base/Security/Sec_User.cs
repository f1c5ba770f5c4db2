/*
 * Provides data access for the SEC_USER table on top of ObjectBase: the constructors optionally
 * load every user row and then register column metadata in FieldCollection. UpdateData copies only
 * rows with pending changes into a table built from the update query, fills in a user name or a
 * generated password for new rows, and sends them to P_SEC_USER_UPD in one structured parameter.
 * The connection encryption flag is switched on only around that call. SendMailActiveUser renders
 * an account report per pending user row and queues the encrypted HTML through P_RPT_SENDMAIL_UPD.
 * CheckUserConnects queries the server process list for sessions of one login.
 */
namespace GARRERIA.Base.Security
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.Common;
	using System.IO;
	using DexReports = DevExpress.XtraReports.UI;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
	using System.Collections.Generic;
	using System.Linq;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using DevExpress.XtraEditors;
	using System.Web;
	using System.Security.Cryptography;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;

	/// <summary>
	/// Summary description for Sec_User.
	/// </summary>
	public sealed class Sec_User : GARRERIA.Base.Classes.ObjectBase
	{
		#region	+++++ Constructor Method ++++

		/// <summary>
		/// Constructor
		/// </summary>
		public Sec_User(GARRERIAMain ftsmain)
		: base(ftsmain, "Sec_User")
		{
			// Id checking is turned off before any loading starts, and UpdateData clears it again
			// before saving.
			this.IsCheckId = false;
			// Loads the full user list first, then registers field metadata, so both DataTable and
			// FieldCollection are set when construction returns.
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Sec_User(GARRERIAMain ftsmain, bool isempty)
		: base(ftsmain, "Sec_User")
		{
			this.IsCheckId = false;
			// Passing true skips the database query entirely, but the field metadata is still
			// registered below.
			if(!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Sec_User(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "Sec_User")
		{
			// The caller supplies the DataSet, so nothing is queried here and only the field
			// metadata is built.
			this.IsCheckId = false;
			LoadFields();
		}

		#endregion End Constructor

		#region +++++++++++ Method ++++

		/// <summary>
		/// Load Field Information
		/// </summary>
		public override void LoadFields()
		{
			// A new list is created on every call, so calling LoadFields again replaces the
			// entries instead of duplicating them.
			this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"USER_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"USER_NAME", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"PASSWORD", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FULL_NAME", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"USER_GROUP_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"COMPANY_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"DEPARTMENT_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"START_DATE", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"END_DATE", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"STATUS", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"USER_LEVEL", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"DATE_ENTRY", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"USER_ENTRY", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SCREEN_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"LOCAL_NETWORK", DbType.String, true));
			// This is a comma-separated list with no spaces. PASSWORD, USER_LEVEL, STATUS and
			// SCREEN_ID are registered above; the other four names are not.
			this.ExcludedFieldList = @"PASSWORD,USER_LEVEL,STATUS,SCREEN_ID,WEB_USER_NAME,WEB_USER_LEVEL,WEB_USER_GROUP,CHILDS";
		}

		#region	Load Data
		/// <summary>
		/// Load Empty Data
		/// </summary>
		public override void LoadEmptyData()
		{
			// The condition 0 <> 0 is never true, so the query returns the table's columns with
			// zero rows.
			string sCmd="SELECT * FROM SEC_USER WHERE 0 <> 0 ";
			DbCommand cmdCur = GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
			GARRERIAMain.DbMain.LoadDataSet(cmdCur, this.DataSet, TableName);
			this.DataTable = this.DataSet.Tables[TableName];
			// Load secondary DataTable
			LoadOtherDm();
		}

		/// <summary>
		/// Load Data
		/// </summary>
		public override void LoadData()
		{
			// With no WHERE clause every user is loaded, newest DATE_ENTRY first. Unlike
			// LoadEmptyData, this does not call LoadOtherDm.
			string sCmd = @"SELECT USER_ID, USER_NAME, PASSWORD, FULL_NAME, M_U.USER_GROUP_ID, M_U.COMPANY_ID, M_U.DEPARTMENT_ID, M_U.START_DATE, M_U.END_DATE, M_U.STATUS, M_U.USER_LEVEL, M_U.DATE_ENTRY, M_U.USER_ENTRY, LOCAL_NETWORK  FROM SEC_USER M_U  ORDER BY M_U.DATE_ENTRY DESC";
			DbCommand cmdCur = GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
			GARRERIAMain.DbMain.LoadDataSet(cmdCur, this.DataSet, TableName);
			this.DataTable = this.DataSet.Tables[TableName];
		}

		/// <summary>
		/// Load another dependency DataTable
		/// </summary>
		public override void LoadOtherDm()
		{
			// IndexOf returns -1 when no table has that name, so the lookup table is requested
			// only once per DataSet.
			if(DataSet.Tables.IndexOf("Sec_User_List") < 0) // Hasn't exist this table
			{
				DataTable headTableTmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sec_User_List", "PaySect", "USER_GROUP_ID");
			}
		}
        #endregion

        #region Add New
        public override DataRow AddNew()
        {
            // The base class creates the row, and DATE_ENTRY then defaults to today's date at
            // midnight.
            DataRow row = base.AddNew();
            // Set Default Value
            row["DATE_ENTRY"] = DateTime.Today;
            return row;
        }
        #endregion

        #region Update Data
        public override void UpdateData()
		{
			this.IsCheckId = false;
			// EndEdit commits any edit still in progress, so the RowState checks below see it.
			// CheckBusinessRules then runs before any database work, so if it throws, nothing is
			// sent.
			this.EndEdit();
			this.CheckBusinessRules();
			// This returns no rows and only gives the column layout. A DataTable sent as a
			// structured parameter is matched to the table type by column position, so the order
			// of this list matters.
			string sCmd = @"SELECT USER_ID, USER_NAME, PASSWORD, FULL_NAME, USER_GROUP_ID, COMPANY_ID, DEPARTMENT_ID, START_DATE, END_DATE, STATUS, USER_LEVEL, DATE_ENTRY, USER_ENTRY, LOCAL_NETWORK FROM SEC_USER WHERE 0 <> 0";
			DbCommand cmdCur = GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
			DataTable newtable = GARRERIAMain.DbMain.LoadDataTable(cmdCur, TableName);
			foreach(DataRow row in this.DataTable.Rows)
			{
                // Rows that are Unchanged are skipped, so only pending edits and additions reach
                // the procedure.
                if (row.RowState != DataRowState.Unchanged)
                {
                    DataRow newrow = newtable.NewRow();
                    foreach (DataColumn column in newtable.Columns)
                    {
                        // Modified rows are copied column by column without any change, including
                        // PASSWORD.
                        if (row.RowState == DataRowState.Modified)
                        {
                            if (column.ColumnName.Equals("RowState"))
                            {
                                newrow[column.ColumnName] = row.RowState;
                            }
                            else
                            {
                                newrow[column.ColumnName] = row[column.ColumnName];
                            }

                        }
                        else
                        {
                            if (column.ColumnName.Equals("RowState"))
                            {
                                newrow[column.ColumnName] = row.RowState;
                            }
                            else if (column.ColumnName.Equals("USER_NAME"))
                            {
                                // For a new row with an empty USER_NAME, the name is taken from
                                // the second '_'-separated piece of PASSWORD. For example, "x_y_z"
                                // splits into three parts and gives "y". If PASSWORD has no '_',
                                // the continue leaves USER_NAME as DBNull in the copy.
                                if (row[column.ColumnName].ToString().Equals(string.Empty))
                                {
                                    if (!row["PASSWORD"].ToString().Equals(string.Empty))
                                    {
                                        string[] arr = row["PASSWORD"].ToString().Split(new char[] { '_' });
                                        if (arr.Length > 1)
                                        {
                                            newrow[column.ColumnName] = arr[1];
                                        }
                                        continue;
                                    }
                                }
                                newrow[column.ColumnName] = row[column.ColumnName];
                            }
                            else if (column.ColumnName.Equals("PASSWORD"))
                            {
                                // When IsCheckSecurityNew is set, a new row with an empty password
                                // but a user name gets a random 8-character password with at least
                                // 2 non-alphanumeric characters, stored encrypted. The user name
                                // checked here is the source row's, not the one derived above.
                                // When the flag is off, new rows always send an empty PASSWORD.
                                if (GARRERIAMain.IsCheckSecurityNew)
                                {
                                    if (row[column.ColumnName].ToString().Equals(string.Empty))
                                    {
                                        if (!row["USER_NAME"].ToString().Equals(string.Empty))
                                        {
                                            newrow[column.ColumnName] = Functions.Encrypt(System.Web.Security.Membership.GeneratePassword(8, 2));
                                            continue;
                                        }
                                    }
                                    newrow[column.ColumnName] = row[column.ColumnName];
                                }
                                else
                                {
                                    newrow[column.ColumnName] = ""; 
                                }
                            }
                            else
                            {
                                newrow[column.ColumnName] = row[column.ColumnName];
                            }


                        }
                    }
                    newrow.EndEdit();
                    // The copied row joins newtable only after every column is filled, so each row
                    // sent is complete.
                    newtable.Rows.Add(newrow);
                }
			}

			try
			{
				// When there are no pending rows, no command runs and AcceptChanges is not called.
				if(newtable.Rows.Count>0)
				{
					// Encryption is switched on just before the command is built, and the finally
					// block switches it off whether the call succeeds or throws.
					GARRERIAMain.SetConnectionEncryption(true);
					sCmd="P_SEC_USER_UPD";
					cmdCur		= GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
					cmdCur.CommandType= CommandType.StoredProcedure;
					// All pending rows go in a single call as one table-valued parameter.
					cmdCur.Parameters.Add(new SqlParameter("@Table_Update",newtable){SqlDbType=SqlDbType.Structured});
					GARRERIAMain.DbMain.AddInParameter(cmdCur,"@pROW_STATE", DbType.String,System.Data.DataRowState.Added);
					GARRERIAMain.DbMain.AddInParameter(cmdCur,"@pDATE_UPDATE", DbType.DateTime, System.Data.DataRowState.Modified);
					GARRERIAMain.DbMain.AddInParameter(cmdCur,"@pUSER_UPDATE",DbType.Int32,System.Data.DataRowState.Added	);
					GARRERIAMain.DbMain.AddInParameter(cmdCur,"@pUSER_ID",DbType.String,GARRERIAMain.UserInfo.UserID);
					GARRERIAMain.DbMain.AddInParameter(cmdCur,"@pLOCAL_NETWORK",DbType.String,GARRERIAMain.UserInfo.Local_network);
					// The procedure reports failure through this output text of up to 400
					// characters. An empty value means success.
					GARRERIAMain.DbMain.AddOutParameter(cmdCur,"@pErr",DbType.String,400);
					int iRet = GARRERIAMain.DbMain.ExecuteNonQuery(cmdCur);
					string sErr = cmdCur.Parameters["@pErr"].Value.ToString();
					// A non-empty error throws before AcceptChanges, so the rows stay pending and
					// a later UpdateData sends them again.
					if(!sErr.Equals(string.Empty))
					{
						throw new Exception("Error" + sErr);
					}
					// AcceptChanges marks every row Unchanged, so the next UpdateData will not
					// resend them.
					this.DataSet.AcceptChanges();
				}
			}
			catch(Exception ex)
			{
				// The exception is logged under a fixed key and then rethrown to the caller.
				GARRERIA.Base.Systems.ExceptionManager.SaveLogError("Sec_User_UpdateData",ex);
				throw ex;
			}
			finally
			{
				GARRERIAMain.SetConnectionEncryption(false);
			}
		}
		
		/// <summary>
		/// SetRole
		/// </summary>
		public override void SetRole()
		{
            // The same IsCheckSecurityNew flag that controls password generation in UpdateData
            // also decides which permission set applies here.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SEC_USER;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.SEC_USER;
            }
		}
		#endregion
		#endregion	

        public static bool SendMailActiveUser(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, System.Data.DataRow[] arrRowSendMail, out string msg)
        {
            MemoryStream stream = null;
            StreamReader sr = null;
            msg = string.Empty;
            try
            {
                string fileAttachment = string.Empty;
                string file = string.Empty;
                Rpt_User_Account rpt = null;
      
                // Picks the newest CLASSTYPEID for the ACTIVE_USER type, ordered by EVENTDATE.
                string sqlGetClasstypeNew = @"Select TOP 1 CLASSTYPEID FROM SEC_CLASSTYPE WHERE TYPEID=@pTypeID ORDER By EVENTDATE DESC";
                System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlGetClasstypeNew);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@pTypeID", DbType.String, Email_Tran_Type.ACTIVE_USER);
				var iClasstypeNew = garreriaMain.DbMain.ExecuteScalar(dbCommand);

				// ExecuteScalar gives null when no row matches and DBNull when the column is null.
				// In either case the method returns false with a localized message and sends
				// nothing.
				if(iClasstypeNew == null || iClasstypeNew == DBNull.Value)
				{
					msg = garreriaMain.ResourceManager.GetLocalizedText("ER", "Không thể Lưu được mẫu báo cáo gửi mail tự động");
					return false;
				}
				// The file path returned here is deleted in the inner finally block once the queue
				// call ends, whether it succeeds or fails.
				file = GARRERIA.Base.Forms.FrmTranPrint.GetFile(garreriaMain, Convert.ToDecimal(iClasstypeNew));

                string subject = garreriaMain.ResourceManager.GetLocalizedText("UF", "Thư thông báo kích hoạt tài khoản sử dụng phần mềm VALROVEL");
                string base_url = garreriaMain.SystemVars["BaseUrl"].ToString();

				// Server time is read once, so every queued row gets the same event date and time.
				var eventDate = Functions.GetDateTimeServer(garreriaMain);
				string strGetTemplateEmail = "Select ID,BODY from HR_TEMP_EMAIL_CONFIG";
                System.Data.Common.DbCommand dbTemplateEmail = garreriaMain.DbMain.GetSqlStringCommand(strGetTemplateEmail);
                System.Data.DataTable dtbHisSendMail = garreriaMain.DbMain.LoadDataTable(dbTemplateEmail, "HR_TEMP_EMAIL_CONFIG");

                string strEmail;
                foreach (System.Data.DataRow row in arrRowSendMail)
                {
                    // Only rows with pending changes are mailed, matching the rule UpdateData
                    // uses.
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        strEmail = row["EMAIL"].ToString();
                        // An invalid address is added to msg and skipped. The first entry carries
                        // a localized prefix and later entries are joined with "; ", for example
                        // "prefix E1 - a; E2 - b". The method can still return true with msg
                        // non-empty.
                        if (!Functions.Is_Mail(strEmail))
                        {
                            msg = msg + (msg == string.Empty
                                ? "Gửi mail thất bại cho " + row[DataSetMemberUtil.EMPLOYEE_ID].ToString() + " - " + strEmail
                                : "; " + row[DataSetMemberUtil.EMPLOYEE_ID].ToString() + " - " + strEmail);
                            continue;
                        }
						// A separate account report is built for each user, identified by that
						// row's USER_ID.
						rpt = new Rpt_User_Account(garreriaMain, string.Empty, file, 0, row["USER_ID"].ToString(), false, "");

						DexReports.XtraReport rptUser = rpt;

                        if (rptUser != null)
                        {
                            try
                            {
                                stream = new MemoryStream();
                                // The report is exported as HTML into memory and rewound to
                                // position 0, so ReadToEnd reads the whole export.
                                rptUser.ExportToHtml(stream, null);
                                stream.Seek(0, SeekOrigin.Begin);
                                sr = new StreamReader(stream);
								fileAttachment = sr.ReadToEnd();

							}
                            catch(GARRERIA.Base.Systems.GARRERIAException ftsex)
                            {
                                throw ftsex;
                            }
                        }

                        var dRow = dtbHisSendMail.NewRow();
                        // Each queued message gets a new GUID as its identifier.
                        dRow[DataSetMemberUtil.BROADCAST_EMAIL_ID] = Guid.NewGuid();
                        dRow[DataSetMemberUtil.EMAIL_TRAN_TYPE] = Email_Tran_Type.ACTIVE_USER;
                        dRow[DataSetMemberUtil.EVENT_DATE] = eventDate.Date;
                        dRow[DataSetMemberUtil.EVENT_TIME] = eventDate;                        
                        dRow[DataSetMemberUtil.EMPLOYEE_ID] = row[DataSetMemberUtil.EMPLOYEE_ID].ToString();
                        dRow[DataSetMemberUtil.DESCRIPTION] = string.Empty;
                        dRow[DataSetMemberUtil.REMINDER_ID] = string.Empty;
                        dRow[DataSetMemberUtil.SEND_TO] = row[DataSetMemberUtil.EMAIL].ToString();
                        dRow[DataSetMemberUtil.SEND_CC] = string.Empty;
                        dRow[DataSetMemberUtil.SEND_BCC] = string.Empty;
                        dRow[DataSetMemberUtil.RPT_NAME] = subject;
                        // The HTML body is stored encrypted in RPT_STREAM.
                        dRow[DataSetMemberUtil.RPT_STREAM] = Functions.Encrypt(fileAttachment);
                        dRow[DataSetMemberUtil.SENT_EMAIL_TYPE] = string.Empty;
                        dRow[DataSetMemberUtil.OBJECT_TYPE] = string.Empty;
                        dRow[DataSetMemberUtil.REF_ID] = row[DataSetMemberUtil.USER_ID].ToString();
                        dRow[DataSetMemberUtil.SEND_BY_AUTO] = (Int32)SentEmailType.AUTO;
                        dRow[DataSetMemberUtil.ATTACH_FILE] = string.Empty;
                        // USER_ID here holds the sender's id, while REF_ID above holds the target
                        // user's id.
                        dRow[DataSetMemberUtil.USER_ID] = garreriaMain.UserInfo.UserID;
                        dRow[DataSetMemberUtil.BASE_URL] = base_url;
                        dRow[DataSetMemberUtil.LOCAL_NETWORK] = garreriaMain.UserInfo.Local_network;
                        // New queue entries start with STATUS 0 and SEND_BY_AUTO set to the
                        // integer value of SentEmailType.AUTO.
                        dRow[DataSetMemberUtil.STATUS] = 0;
                        dRow[DataSetMemberUtil.DATE_PROCESS] = eventDate;
                        dRow[DataSetMemberUtil.DATE_UPDATE] = eventDate;
                        dRow.EndEdit();
                        dtbHisSendMail.Rows.Add(dRow);
                    }
                }

                try
                {
                    // When every address was invalid or no row was pending, no procedure runs, but
                    // the method still returns true.
                    if (dtbHisSendMail.Rows.Count > 0)
                    {
                        garreriaMain.SetConnectionEncryption(true);
                        strEmail = "P_RPT_SENDMAIL_UPD";
                        System.Data.Common.DbCommand cmdEmail = garreriaMain.DbMain.GetSqlStringCommand(strEmail);
                        cmdEmail.CommandType = CommandType.StoredProcedure;
                        cmdEmail.Parameters.Add(new SqlParameter("@Table_Update", dtbHisSendMail) { SqlDbType = SqlDbType.Structured });
                        // As in UpdateData, a non-empty @pErr of up to 400 characters means
                        // failure and is turned into an exception.
                        garreriaMain.DbMain.AddOutParameter(cmdEmail, "@pErr", DbType.String, 400);
                        int iRet = garreriaMain.DbMain.ExecuteNonQuery(cmdEmail);
                        string sErr = cmdEmail.Parameters["@pErr"].Value.ToString();
                        if (!sErr.Equals(string.Empty))
                        {
                            throw new Exception("Error" + sErr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    //delete file 
                    if (Functions.FileExists(file))
                    {
                        Functions.FileDelete(file);
                    }

                    garreriaMain.SetConnectionEncryption(false);
                }

                // True means the queue call finished or there was nothing to queue. Addresses that
                // were skipped are reported only through msg.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the queue call, is logged under this key and
                // then rethrown.
                ExceptionManager.SaveLogError("Update_Sec_User_SendMailActiveUser", ex);
                throw ex;
            }
            finally
            {
                // The last memory stream created in the loop is closed here on every exit path.
                if (stream != null)
                {
                    stream.Close();
                    stream.Flush();
                }
            }
        }

		//Check xem User COntrollor có còn connect không so
		public static bool CheckUserConnects(GARRERIAMain garreriaMain, string userId, ref string msg)
		{
			try
			{
				// The query keeps only processes with a non-empty host name whose program name, in
				// upper case, matches C_NTROLLER%, where '_' stands for any single character. The
				// bracketed name refers to one object called sys.sysprocesses in the dbo schema.
				string sql = "SELECT * FROM dbo.[sys.sysprocesses] WHERE hostname <>'' AND  UPPER(program_name) LIKE 'C_NTROLLER%'  AND loginame = @pUserID";
				System.Data.Common.DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
				garreriaMain.DbMain.AddInParameter(cmd, "@pUserID", DbType.String, userId);
				System.Data.DataTable tbl = garreriaMain.DbMain.LoadDataTable(cmd, "Sys.Sysprocesses");
				// With no matching session, msg is set to "0" and the method returns true.
				// Otherwise it returns false and leaves msg unchanged.
				if (tbl.Rows.Count == 0)
				{
					msg = "0"; //Chua Kiem tra thì cho Controller chaỵ
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{

				// Unlike the other methods in this class, the exception is rethrown here without
				// being logged.
				throw ex;
			}

		}


	}
}
