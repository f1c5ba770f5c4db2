/*
 * Loads rows from the EINVOICE_TRACKING_IN_VIEW database view, with paired _IN and _OUT message
 * columns, filtered by organization and by a creation-date window, and exposes them through an
 * ObjectBase field list. When IsError is true, the load keeps only rows whose outgoing XML
 * contains MLoi, parses each XML by message type and writes a 'code-description' string into
 * EINVOICE_TRACKING_OUT.MLOI for rows that have none yet. UpdateAutoStatus is called per row to
 * push an accepted 204 response, or a 301 message, onto the PDF_FILE, PDF_FILE_TH or notification
 * record named by PR_KEY_REFERENCE. GetTableMTDiep fetches the 204 responses for one reference
 * key. EInvoice_Tracking_Out maps the fields of the outgoing tracking records.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccBusiness.Prints
{
	/// <summary>
	/// Read-side object over the tracking view; the public DayStart, DayEnd and IsError fields
	/// steer which rows LoadData fetches, so callers set them before calling LoadData again.
	/// </summary>
	public class EInvoice_Tracking_In_View : ObjectBase
	{
        /// <summary>
        /// Inclusive first day of the CREATED_DATE_IN window; only the date part matters because
        /// LoadData formats it with Functions.ParseDate.
        /// </summary>
        public DateTime DayStart = DateTime.Today.Date;
        /// <summary>
        /// Inclusive last day of the window; LoadData adds one day and uses a strict less-than, so
        /// with DayStart and DayEnd both set to day D the query keeps rows created from D at
        /// midnight up to, but not including, midnight of D+1.
        /// </summary>
        public DateTime DayEnd = DateTime.Today.Date;
        /// <summary>
        /// Starts as true, so the first LoadData run from the constructor takes the error branch,
        /// and with it the MLOI write-back, for today's rows.
        /// </summary>
        public bool IsError = true;
		/// <summary>
		/// Field initializers run before this body, so the load here uses today for both window
		/// ends and the error branch; the organization filter flag is set before LoadData because
		/// the query builder reads it.
		/// </summary>
		public EInvoice_Tracking_In_View(GARRERIAMain ftsmain) : base(ftsmain, "EInvoice_Tracking_In_View")
        {
            this.IsOrganizationFilter = true;
			this.LoadData();
			this.LoadFields();
		}
		
		/// <summary>
		/// Passing isempty as true builds the object with fields but no rows, letting a caller set
		/// DayStart, DayEnd and IsError first and then call LoadData.
		/// </summary>
		public EInvoice_Tracking_In_View(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "EInvoice_Tracking_In_View")
		{
            this.IsOrganizationFilter = true;
			if (!isempty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}
		
		/// <summary>
		/// Wraps an existing DataSet instead of querying, so no rows are loaded and no MLOI values
		/// are written here.
		/// </summary>
		public EInvoice_Tracking_In_View(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "EInvoice_Tracking_In_View")
		{
            this.IsOrganizationFilter = true;
			this.LoadFields();
		}
		
		public EInvoice_Tracking_In_View(GARRERIAMain ftsmain, DataSet ds, string tablename)
			: base(ftsmain, ds, tablename, "EInvoice_Tracking_In_View")
		{
            this.IsOrganizationFilter = true;
			this.LoadFields();
		}
		
        /// <summary>
        /// Builds the column list in a fixed order: the incoming message columns, then the outgoing
        /// ones, then the shared columns and the 999-message columns.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
			// The key columns of both halves, PR_KEY_IN here and PR_KEY_OUT below, are the only
			// entries passed true as the last argument.
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_IN", DbType.Guid, true));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PBAN_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MNGUI_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MNNHAN_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MLTDIEP_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TLTDIEP_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTDIEP_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTDTCHIEU_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE_IN", DbType.Date, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE_IN", DbType.Date, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_OUT", DbType.Guid, true));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PBAN_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MNGUI_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MNNHAN_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MLTDIEP_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TLTDIEP_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTDIEP_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTDTCHIEU_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE_OUT", DbType.Date, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE_OUT", DbType.Date, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MST", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TLTDIEP_IN", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TLTDIEP_OUT", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MLTDIEP999", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTDIEP999", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTDTCHIEU999", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA999", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_REFERENCE", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_ID", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_NO", DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MLOI", DbType.String, false));
			// VIEW_RESPONSE and VIEW_XML are built with the FieldInfo constructor directly rather
			// than looked up through FieldManager, so they do not come from the view's column
			// metadata.
			FieldCollection.Add(new FieldInfo("VIEW_RESPONSE", DbType.String, false, false));
            FieldCollection.Add(new FieldInfo("VIEW_XML", DbType.String, false, false));
        }

        /// <summary>
        /// Ties this object to the EINVOICE_TRACKING_IN function code, which the base uses for this
        /// screen's role.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.EINVOICE_TRACKING_IN;
        }
		/// <summary>
		/// Both branches build the same organization-filtered, date-windowed SELECT; the error
		/// branch adds a text filter on DATA_OUT and then walks the loaded rows to fill missing
		/// error codes in the outgoing table.
		/// </summary>
		public override void LoadData()
        {
            string QUERYSTRING;
            // Normal branch: loads every tracking row in the window with no XML processing and no
            // database writes.
            if (IsError == false)
            {
                QUERYSTRING = "select * from EINVOICE_TRACKING_IN_VIEW ";

                // An empty Condittion gives just the organization clause after WHERE, so the later
                // date clauses, which start with AND, always have a WHERE to attach to.
                if (Condittion.Length > 0)
                {
                    // With IsOrganizationFilter on, the base builds the clause; otherwise
                    // IdManager produces it from the table name and the user's organization ID.
                    if (IsOrganizationFilter)
                        QUERYSTRING += " where " + Condittion + " AND " + GetOrganizationFilter();
                    else
                        QUERYSTRING += " where " + Condittion + " AND " + this.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                }
                else
                {
                    if (IsOrganizationFilter)
                        QUERYSTRING += " where " + GetOrganizationFilter();
                    else
                        QUERYSTRING += " where " + this.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                }

                // The upper bound is DayEnd plus one day with a strict less-than, so the whole of
                // DayEnd is included whatever time of day CREATED_DATE_IN carries.
                QUERYSTRING += " AND CREATED_DATE_IN >= " + Functions.ParseDate(DayStart) + " AND CREATED_DATE_IN < " + Functions.ParseDate(DayEnd.AddDays(1));

                // Newest rows come first, but only when the base has an IdField; otherwise the
                // order is left to the database.
                if (IdField.Length > 0)
                    QUERYSTRING += " order by CREATED_DATE_IN DESC";

                LoadDataByCommand(this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING));
            }
            else
            {
                // Error branch: same WHERE construction as above, followed by the MLoi text filter
                // and the per-row XML pass.
                QUERYSTRING = "select * from EINVOICE_TRACKING_IN_VIEW ";

                if (Condittion.Length > 0)
                {
                    if (IsOrganizationFilter)
                        QUERYSTRING += " where " + Condittion + " AND " + GetOrganizationFilter();
                    else
                        QUERYSTRING += " where " + Condittion + " AND " + this.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                }
                else
                {
                    if (IsOrganizationFilter)
                        QUERYSTRING += " where " + GetOrganizationFilter();
                    else
                        QUERYSTRING += " where " + this.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                }

                // LIKE '%MLoi%' keeps only rows whose raw outgoing XML contains that text
                // anywhere, which narrows the rows the loop below must parse.
                QUERYSTRING += " AND DATA_OUT LIKE '%MLoi%'" + 
                               " AND CREATED_DATE_IN >= " + Functions.ParseDate(DayStart) + " AND CREATED_DATE_IN < " + Functions.ParseDate(DayEnd.AddDays(1)); ;

                if (IdField.Length > 0)
                    QUERYSTRING += " order by CREATED_DATE_IN DESC";

                LoadDataByCommand(this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING));

                // For each loaded row, the outgoing XML is parsed and, by MLTDIEP_OUT and
                // sometimes MLTDIEP_IN, one error code and its description are read and written
                // back.
                foreach (DataRow row in DataTable.Rows)
                {
                    XmlNode node;
                    // Declared per row, so each row's error string starts empty and no value
                    // carries over from the row before it.
                    string ErrorCode = string.Empty;
                    DbCommand sqlCommand;

                    // Rows with a null DATA_OUT are skipped; a non-null value that is not
                    // well-formed XML makes LoadXml throw, which ends the loop before
                    // AcceptChanges.
                    if (row["DATA_OUT"] != DBNull.Value)
                    {
                        string mldiepData = row["DATA_OUT"].ToString();
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(mldiepData);

                        #region 102
                        // Message types 102 and 103 share one layout: the code sits in LDo/MLoi
                        // and the description in LDo/MTa, both under DSLDKCNhan.
                        if (row["MLTDIEP_OUT"].ToString() == "102")
                        {
                            ErrorCode = string.Empty;
                            node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MLoi");
                            if (node != null)
                                ErrorCode = node.InnerText;

                            node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MTa");
                            if (node != null)
                                ErrorCode = ErrorCode + "-" + node.InnerText;

                            // Writes only when the row's MLOI is empty, so an error already stored
                            // for that outgoing record is never overwritten; MLOI in the loaded
                            // DataTable keeps its old value, and only the table row keyed by
                            // PR_KEY_OUT changes.
                            if (row["MLOI"].ToString() == string.Empty)
                            {
                                QUERYSTRING = "UPDATE EINVOICE_TRACKING_OUT SET MLOI = @MLOI WHERE PR_KEY = @PR_KEY";
                                sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                                this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MLOI", DbType.String, ErrorCode);
                                this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, row["PR_KEY_OUT"].ToString());
                                this.GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                            }
                        }
                        #endregion

                        #region 103
                        // Same extraction and write as type 102, for message type 103.
                        if (row["MLTDIEP_OUT"].ToString() == "103")
                        {
                            ErrorCode = string.Empty;
                            node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MLoi");
                            if (node != null)
                                ErrorCode = node.InnerText;

                            node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/DSLDKCNhan/LDo/MTa");
                            if (node != null)
                                ErrorCode = ErrorCode + "-" + node.InnerText;

                            if (row["MLOI"].ToString() == string.Empty)
                            {
                                QUERYSTRING = "UPDATE EINVOICE_TRACKING_OUT SET MLOI = @MLOI WHERE PR_KEY = @PR_KEY";
                                sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                                this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MLOI", DbType.String, ErrorCode);
                                this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, row["PR_KEY_OUT"].ToString());
                                this.GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                            }
                        }
                        #endregion

                        #region 204
                        // Type 204 responses put the outcome in LTBao, and where the error sits
                        // depends on both that value and the incoming message type in MLTDIEP_IN.
                        if (row["MLTDIEP_OUT"].ToString() == "204")
                        {
                            node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LTBao");
                            if (node != null)
                            {
                                // With LTBao 4, the error is read from the first LDTTChung entry
                                // of the summary list; the description element here is MTLoi, not
                                // MTa.
                                if (node.InnerText == "4") //4: Hóa đơn có sai sót
                                {
                                    if (row["MLTDIEP_IN"].ToString() == "203")
                                    {
                                        // The [1] index picks the first LDTTChung; the 400 path
                                        // below leaves out the index, but SelectSingleNode also
                                        // returns the first match there, so both read the same
                                        // entry.
                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LBTHKXDau/DSBTHop/BTHop/DSLDTTChung/LDTTChung[1]/MLoi");
                                        if (node != null)
                                            ErrorCode = node.InnerText;

                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LBTHKXDau/DSBTHop/BTHop/DSLDTTChung/LDTTChung[1]/MTLoi");
                                        if (node != null)
                                            ErrorCode = ErrorCode + "-" + node.InnerText;

                                        if (row["MLOI"].ToString() == string.Empty)
                                        {
                                            QUERYSTRING = "UPDATE EINVOICE_TRACKING_OUT SET MLOI = @MLOI WHERE PR_KEY = @PR_KEY";
                                            sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MLOI", DbType.String, ErrorCode);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, row["PR_KEY_OUT"].ToString());
                                            this.GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                                        }
                                    }
                                    // Incoming type 400 uses the same summary-list path as 203 and
                                    // the same write rule.
                                    if (row["MLTDIEP_IN"].ToString() == "400")
                                    {
                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LBTHKXDau/DSBTHop/BTHop/DSLDTTChung/LDTTChung/MLoi");
                                        if (node != null)
                                            ErrorCode = node.InnerText;

                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LBTHKXDau/DSBTHop/BTHop/DSLDTTChung/LDTTChung/MTLoi");
                                        if (node != null)
                                            ErrorCode = ErrorCode + "-" + node.InnerText;

                                        if (row["MLOI"].ToString() == string.Empty)
                                        {
                                            QUERYSTRING = "UPDATE EINVOICE_TRACKING_OUT SET MLOI = @MLOI WHERE PR_KEY = @PR_KEY";
                                            sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MLOI", DbType.String, ErrorCode);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, row["PR_KEY_OUT"].ToString());
                                            this.GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                                        }
                                    }
                                }
                                else if (node.InnerText == "3")  //3: Hóa đơn bị thay thế
                                {
                                    if (row["MLTDIEP_IN"].ToString() == "203")
                                    {
                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LHDKMa/DSHDon/HDon/DSLDo/LDo/MLoi");
                                        if (node != null)
                                            ErrorCode = node.InnerText;

                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LHDKMa/DSHDon/HDon/DSLDo/LDo/MTLoi");
                                        if (node != null)
                                            ErrorCode = ErrorCode + "-" + node.InnerText;

                                        if (row["MLOI"].ToString() == string.Empty)
                                        {
                                            QUERYSTRING = "UPDATE EINVOICE_TRACKING_OUT SET MLOI = @MLOI WHERE PR_KEY = @PR_KEY";
                                            sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MLOI", DbType.String, ErrorCode);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, row["PR_KEY_OUT"].ToString());
                                            this.GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                                        }
                                    }
                                    // Same path and write as the 203 case just above, reached when
                                    // the incoming message is type 300.
                                    if (row["MLTDIEP_IN"].ToString() == "300")
                                    {
                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LHDKMa/DSHDon/HDon/DSLDo/LDo/MLoi");
                                        if (node != null)
                                            ErrorCode = node.InnerText;

                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LHDKMa/DSHDon/HDon/DSLDo/LDo/MTLoi");
                                        if (node != null)
                                            ErrorCode = ErrorCode + "-" + node.InnerText;

                                        if (row["MLOI"].ToString() == string.Empty)
                                        {
                                            QUERYSTRING = "UPDATE EINVOICE_TRACKING_OUT SET MLOI = @MLOI WHERE PR_KEY = @PR_KEY";
                                            sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MLOI", DbType.String, ErrorCode);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, row["PR_KEY_OUT"].ToString());
                                            this.GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                                        }
                                    }
                                }
                                else if (node.InnerText == "9")  // Thông điệp chuyển dữ liệu khác
                                {
                                    if (row["MLTDIEP_IN"].ToString() == "300")
                                    {
                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/KHLKhac/DSLDo/LDo/MLoi");
                                        if (node != null)
                                            ErrorCode = node.InnerText;

                                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/KHLKhac/DSLDo/LDo/MTLoi");
                                        if (node != null)
                                            ErrorCode = ErrorCode + "-" + node.InnerText;

                                        if (row["MLOI"].ToString() == string.Empty)
                                        {
                                            QUERYSTRING = "UPDATE EINVOICE_TRACKING_OUT SET MLOI = @MLOI WHERE PR_KEY = @PR_KEY";
                                            sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MLOI", DbType.String, ErrorCode);
                                            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, row["PR_KEY_OUT"].ToString());
                                            this.GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }

                // Marks every row in DataTable as unchanged, so the loaded rows carry no pending
                // edits; the MLOI writes above were made straight to the database and not through
                // these rows.
                DataTable.AcceptChanges();
            }
		}

        
        /// <summary>
        ///  - Cập nhật trạng thái đã quản lý phát hành hóa đơn
        /// </summary>
        public void UpdateAutoStatus(GARRERIAMain GARRERIAMain, DataRow row)
        {
            string MLTDIEP_IN = string.Empty;
            string PR_KEY_APPROVED = string.Empty;

            // PR_KEY_REFERENCE names the record to update; the notification paths pass it to
            // Guid.Parse, which throws a FormatException when it is not a GUID.
            PR_KEY_APPROVED = row["PR_KEY_REFERENCE"].ToString();

            // The incoming message type both picks the target table and is stored as MA_GDICH in
            // every update below.
            MLTDIEP_IN = row["MLTDIEP_IN"].ToString();

            DbCommand sqlCommand = null;

            // Only a 204 response carries the LTBao outcome; a null DATA_OUT becomes an empty
            // string, which LoadXml rejects with an exception.
            if (row["MLTDIEP_OUT"].ToString() == "204")
            {
                string mldiepData = row["DATA_OUT"].ToString();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(mldiepData);

                XmlNode node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LTBao");
                if (node != null)
                {
                    // LTBao 2 is the accepted outcome; any other value makes no change in this
                    // method.
                    if (node.InnerText == "2") // Hóa đơn được chấp nhận
                    {
                        if (MLTDIEP_IN == "203") //GỬI DANH SÁCH HÓA ĐƠN SỬ DỤNG
                        {
                            // A 203 acceptance sets the PDF_FILE record to status CQT and MLTDIEP
                            // '204_2', with MA_GDICH holding the incoming type, so "203".
                            string QUERYSTRING = "UPDATE PDF_FILE SET STATUS = 'CQT', MA_GDICH = @MA_GDICH, MLTDIEP = '204_2' WHERE pr_key = @PR_KEY";
                            sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MA_GDICH", DbType.String, MLTDIEP_IN);
                            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, PR_KEY_APPROVED);
                            GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                        }

                        if (MLTDIEP_IN == "400") //GUI BẢNG TỔNG HỢP DỮ LIỆU HÓA ĐƠN
                        {
                            node = doc.SelectSingleNode("/TDiep/DLieu");
                            // Encoding to Base64 and decoding again returns exactly the UTF-8
                            // bytes of DLieu's inner XML; when that inner XML is empty, the Base64
                            // string is empty too and fileData stays null.
                            string execute = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(node.InnerXml));
                            byte[] fileData = null;
                            if (execute != string.Empty)
                            {
                                fileData = Convert.FromBase64String(execute);
                            }

                            // A 400 acceptance also stores the response's DLieu content as binary
                            // DATA on the PDF_FILE_TH record, besides the same status, MA_GDICH
                            // and MLTDIEP values as the 203 case.
                            string QUERYSTRING = "UPDATE PDF_FILE_TH SET DATA = @DATA, STATUS = 'CQT', MA_GDICH = @MA_GDICH, MLTDIEP = '204_2'   WHERE pr_key = @PR_KEY";
                            sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
                            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@DATA", DbType.Binary, fileData);
                            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@MA_GDICH", DbType.String, MLTDIEP_IN);
                            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY", DbType.String, PR_KEY_APPROVED);
                            GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                        }

                        if (MLTDIEP_IN == "300") // THÔNG ĐIỆP CHUYỂN ĐỔI
                        {
                            // A 300 acceptance loads the notification record by key and moves it
                            // to RECEIVED.
                            Prints_NotificationManager aNotificationManager = new Prints_NotificationManager(GARRERIAMain, "PRINTS_NOTIFI");
                            aNotificationManager.LoadRecordWithPrkey(Guid.Parse(PR_KEY_APPROVED));
                            //if deli 0ta da post thi ko duoc change status
                            if (aNotificationManager.mPrints_Notification.IsValidRow(0) && aNotificationManager.mPrints_Notification.GetValue("STATUS").ToString() != PrintsNotification.POSTED)
                            {
                                // mrun_service is set to true before UpdateData, so that flag is
                                // on when the changed STATUS and MA_GDICH are saved.
                                aNotificationManager.mrun_service = true;
                                aNotificationManager.mPrints_Notification.SetValue("STATUS", PrintsNotification.RECEIVED);
                                aNotificationManager.mPrints_Notification.SetValue("MA_GDICH", MLTDIEP_IN);
                                aNotificationManager.UpdateData();
                            }
                        }
                    }
                }
            }

            //Cập nhật trạng thái phiếu hủy
            if (row["MLTDIEP_OUT"].ToString() == "301") //GUi bảng tông hợp hủy
            {
                Prints_NotificationManager aNotificationManager = new Prints_NotificationManager(GARRERIAMain, "PRINTS_NOTIFI");
                aNotificationManager.LoadRecordWithPrkey(Guid.Parse(PR_KEY_APPROVED));
                //if deli 0ta da post thi ko duoc change status
                if (aNotificationManager.mPrints_Notification.IsValidRow(0) && aNotificationManager.mPrints_Notification.GetValue("STATUS").ToString() != PrintsNotification.POSTED)
                {
                    aNotificationManager.mrun_service = true;
                    aNotificationManager.mPrints_Notification.SetValue("STATUS", PrintsNotification.POSTED);
                    aNotificationManager.mPrints_Notification.SetValue("MA_GDICH", MLTDIEP_IN);
                    aNotificationManager.UpdateData();
                }
            }
        }

        /// <summary>
        /// Returns a fresh table named TMP_TRACKING holding the 204 responses whose
        /// PR_KEY_REFERENCE equals prKey, with no organization or date filter; the object's own
        /// DataTable is not touched.
        /// </summary>
        public DataTable GetTableMTDiep(GARRERIAMain GARRERIAMain, string prKey)
        {
            string QUERYSTRING = "SELECT * FROM EINVOICE_TRACKING_IN_VIEW WHERE MLTDIEP_OUT = '204' AND PR_KEY_REFERENCE = @PR_KEY_REFERENCE";

            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(QUERYSTRING);
            // A null prKey is sent as an empty string rather than a null parameter, so the query
            // still runs and matches only rows whose reference equals the empty string.
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "@PR_KEY_REFERENCE", DbType.String, prKey ?? string.Empty);
            return GARRERIAMain.DbMain.LoadDataTable(sqlCommand, "TMP_TRACKING");
        }
    }

    /// <summary>
    /// Field mapping for outgoing tracking records, with the same four constructor forms as the
    /// view class; these constructors do not set IsOrganizationFilter.
    /// </summary>
    public class EInvoice_Tracking_Out : ObjectBase
    {
        /// <summary>
        /// Loads rows before building the field list, the same order as the view class's default
        /// constructor.
        /// </summary>
        public EInvoice_Tracking_Out(GARRERIAMain ftsmain)
            : base(ftsmain, "EInvoice_Tracking_Out")
        {
            this.LoadData();
            this.LoadFields();
        }

        public EInvoice_Tracking_Out(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "EInvoice_Tracking_Out")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public EInvoice_Tracking_Out(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "EInvoice_Tracking_Out")
        {
            this.LoadFields();
        }

        public EInvoice_Tracking_Out(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "EInvoice_Tracking_Out")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Maps the outgoing message columns, including MLOI, the column the view class's error
        /// pass fills.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PBAN", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MNGUI", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MNNHAN", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MLTDIEP", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTDIEP", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTDTCHIEU", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MST", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA_OUT", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MLOI", DbType.String, false));
        }

        /// <summary>
        /// Left empty, so no function code is assigned for this object, unlike the view class,
        /// which sets EINVOICE_TRACKING_IN.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
