/*
 * Runs database checks on invoice numbers and series, and defines a plain data holder for summary
 * rows. Most of the PrintsManager checks follow one pattern. Each builds SQL text against PRINTS,
 * PRINTS_VIEW or PRINTS_NOTIFICATION_VIEW and binds its string arguments, turning null into an
 * empty string. It then calls ExecuteScalar and reads the first cell of the first row.
 * GetVatTranNo picks a stored procedure by the xmltype flag, and for XMLTT78 it confirms the
 * returned number through CheckDuplicateVatTranNo before turning the procedure's Result code into
 * exceptions. CheckResultStatus needs two IsExistSerieNoByBatch results to agree before it accepts
 * an issued serial. PrintsSummaryObject only holds values and can make a shallow copy of itself.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Prints
{
    public partial class PrintsManager
    {
        // Thực hiện kiểm tra sau khi được phục hồi không đổi trạng thái
        public bool CheckExitsPrintsDel(string vat_tran_no, string vat_tran_seri, string prints_id)
        {
            // Only rows whose STATUS_PRINTS equals SalePrintStatus.XOA_HD can match, so the method
            // returns true only when this number, serie and prints id already exist in that
            // status. TOP 1 stops at the first hit because only existence matters.
            string sqlText = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE batch_no  = @vat_tran_no AND PRINTS_SERIE = @vat_tran_seri AND PRINTS_ID = @prints_id AND (STATUS_PRINTS = '" + SalePrintStatus.XOA_HD + "')";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            // A null argument is bound as an empty string, so a null number searches for an empty
            // batch_no instead of failing.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@vat_tran_no", DbType.String, vat_tran_no ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@vat_tran_seri", DbType.String, vat_tran_seri ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, prints_id ?? string.Empty);
            object firstMatch = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar gives null when no row comes back and DBNull when the first cell is
            // SQL NULL; both count as no match. The same test is used by the other lookups below.
            if (firstMatch != null && firstMatch != DBNull.Value)
            {
                return true;
            }
            return false;

        }
        //Kiểm tra số seri sử dụng
        public bool IsExistUseSeri(string Print_Id, string Prints_Serie, string vat_tran_no, string pr_key, string xmltype)
        {
            // The organization table is loaded on first use and kept in the mDmOrganization field,
            // so later calls on the same manager reuse it. Its rows only matter when the system
            // variable below is on.
            if (mDmOrganization == null)
            {
                mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            // "1=1" keeps the WHERE clause valid when no organization filter applies, so the fixed
            // AND conditions can always be appended after it.
            string filter = "1=1";
            // The system variable is cast straight to bool, so it must exist and hold a boolean.
            // When it is true, Dm_Organization builds a filter string that limits the search to
            // the organizations under the user's independent parent organization.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CHECK_INV_WAREHOUSE_BY_ORG"))
            {
                filter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization, Dm_Organization.GetIndependantParentOrganization(mDmOrganization, GARRERIAMain.UserInfo.OrganizationID));
            }
            DataSet ds = new DataSet();
            string sSQL = string.Empty;
            // For XMLTT78 the number is compared with SERI_START as an integer, rows whose
            // EXPORT_TYPE_ID is ExportType.NHAN are skipped, and pr_key plays no part.
            // Convert.ToInt32 drops leading zeros, so "0000123" becomes 123. Non-numeric text
            // throws, and a null number becomes 0.
            if (xmltype == "XMLTT78")
            {
                sSQL = "SELECT 1 FROM PRINTS_VIEW WHERE " + filter + " AND prints_id  = @prints_id AND prints_serie = @prints_serie AND SERI_START = " + Convert.ToInt32(vat_tran_no).ToString() + " AND EXPORT_TYPE_ID <> '" + ExportType.NHAN + "' ";
            }
            else
            {
                // Otherwise the number is matched as text against BATCH_NO. Rows with the caller's
                // own pr_key are excluded, so a record is not reported as using its own serial.
                sSQL = "SELECT 1 FROM PRINTS_VIEW WHERE " + filter + " AND prints_id  = @prints_id AND prints_serie = @prints_serie AND BATCH_NO = @batch_no AND pr_key <> @pr_key ";
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, Print_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_serie", DbType.String, Prints_Serie ?? string.Empty);
            // Both branches receive all four parameters; the XMLTT78 text simply does not
            // reference @batch_no or @pr_key.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@batch_no", DbType.String, vat_tran_no ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.String, pr_key ?? string.Empty);
            // The method returns true as soon as any row passes the filter; the selected constant
            // 1 only signals that a row exists.
            object firstMatch = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (firstMatch != null && firstMatch != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        public string GetverificationCode(string Print_Id, string Prints_Serie, string vat_tran_no)
        {
            DataSet ds = new DataSet();
            // The method takes the first non-empty VERIFICATION_CODE among the rows for this
            // prints id, serie and batch number. Because the query has no ORDER BY, which row
            // comes first among several is decided by the database.
            string sSQL = "SELECT TOP 1 VERIFICATION_CODE FROM PRINTS_VIEW WHERE prints_id  = @prints_id AND prints_serie = @prints_serie AND BATCH_NO = @batch_no AND VERIFICATION_CODE <> ''";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, Print_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_serie", DbType.String, Prints_Serie ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@batch_no", DbType.String, vat_tran_no ?? string.Empty);
            object verificationCode = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // When no row has a code the method returns an empty string. Callers therefore test
            // for empty rather than null.
            if (verificationCode != null && verificationCode != DBNull.Value)
            {
                return (Convert.ToString(verificationCode));
            }
            return string.Empty;
        }
        /// <summary>
        /// Asks a stored procedure for the next invoice number of one prints id and serie. It
        /// returns a two-element array: index 0 holds the number string and index 1 holds the
        /// number's date as a DateTime. Every outcome other than a usable non-empty number ends in
        /// a GARRERIAException.
        /// </summary>
        public static object[] GetVatTranNo(GARRERIAMain ftsmain, string cOrganizationID, string strPrintsId, string strPrintsSerie, Guid PrKey, string tablename, string xmltype)
        {
            //Dau renbevan bat dau cap phat so hoa don doi voi cac don vi cap duoi nhieu cap, nen can phai lay ra cap cao nhat (chi nhanh cac cap neu chi nhanh cap duoi neu
            object[] arrVatTranNo = new object[2];
            DataTable dmOrganization = ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            string strOrganization = string.Empty;
            // A sub-organization is replaced by the parent that
            // Dm_Organization.GetParentOrganizationID reports, so numbers for lower units are
            // drawn against that parent. A top-level unit uses its own ID.
            if (Dm_Organization.IsSubOrganization(ftsmain, dmOrganization, cOrganizationID))
            {
                string strParentOrZEmpty = Dm_Organization.GetParentOrganizationID(ftsmain, dmOrganization, cOrganizationID);
                strOrganization = strParentOrZEmpty;
            }
            else
            {
                strOrganization = cOrganizationID;
            }
            // The search window runs from the first day of the first year to the date returned by
            // Functions.GetDateTimeServer. Both ends are cut to whole dates.
            DateTime StaDate = ftsmain.DayStartOfFirstYear.Date;
            DateTime EndDate = Functions.GetDateTimeServer(ftsmain).Date;
            // Each call asks the procedure for exactly one number.
            short BatchQuantity = 1;
            DbCommand cmd;
            // XMLTT78 calls garreria_getvattrannoTT78 with no warehouse parameters. Every other
            // type calls garreria_getvattranno, which also receives the use and release warehouse
            // IDs.
            if (xmltype == "XMLTT78")
            {
                string sSql = "dbo.garreria_getvattrannoTT78";
                cmd = ftsmain.DbMain.GetSqlStringCommand(sSql);
                cmd.CommandType = CommandType.StoredProcedure;

                ftsmain.DbMain.AddInParameter(cmd, "@strOrganizationID", DbType.String, strOrganization);
                ftsmain.DbMain.AddInParameter(cmd, "@strPrintsId", DbType.String, strPrintsId);
                ftsmain.DbMain.AddInParameter(cmd, "@strPrintsSerie", DbType.String, strPrintsSerie);
                ftsmain.DbMain.AddInParameter(cmd, "@PrKey", DbType.Guid, PrKey);
                ftsmain.DbMain.AddInParameter(cmd, "@dFrom", DbType.Date, StaDate);
                ftsmain.DbMain.AddInParameter(cmd, "@dTo", DbType.Date, EndDate);
                ftsmain.DbMain.AddInParameter(cmd, "@Batch_Quantity", DbType.Int16, BatchQuantity);
                ftsmain.DbMain.AddInParameter(cmd, "@TableName", DbType.String, tablename);
            }
            else
            {
                // The warehouses come from the DM_ORGANIZATION_MAPPING row for the current user's
                // organization, not for cOrganizationID or the resolved parent. When no row is
                // found, both warehouse IDs are sent as empty strings. Rows.Find requires the
                // loaded table to have a primary key.
                DataRow rowSaleInvMapping = ftsmain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(ftsmain.UserInfo.OrganizationID);
                string strWareHouseReceiveId = string.Empty;
                string strWareHouseId = string.Empty;
                string strWareHouseCancelId = string.Empty;
                if (rowSaleInvMapping != null)
                {
                    strWareHouseReceiveId = rowSaleInvMapping["RELEASE_WAREHOUSE_ID"].ToString();
                    strWareHouseId = rowSaleInvMapping["USE_WAREHOUSE_ID"].ToString();
                    strWareHouseCancelId = rowSaleInvMapping["CANCEL_WAREHOUSE_ID"].ToString();
                }
                string strusewarehouseid = strWareHouseId;
                string strreleasewarehouseid = strWareHouseReceiveId;
                string sSql = "dbo.garreria_getvattranno";
                cmd = ftsmain.DbMain.GetSqlStringCommand(sSql);
                cmd.CommandType = CommandType.StoredProcedure;

                ftsmain.DbMain.AddInParameter(cmd, "@strOrganizationID", DbType.String, strOrganization);
                ftsmain.DbMain.AddInParameter(cmd, "@strWareHouseId", DbType.String, strusewarehouseid);
                ftsmain.DbMain.AddInParameter(cmd, "@strWareHouseReceiveId", DbType.String, strreleasewarehouseid);
                ftsmain.DbMain.AddInParameter(cmd, "@strPrintsId", DbType.String, strPrintsId);
                ftsmain.DbMain.AddInParameter(cmd, "@strPrintsSerie", DbType.String, strPrintsSerie);
                ftsmain.DbMain.AddInParameter(cmd, "@PrKey", DbType.Guid, PrKey);
                ftsmain.DbMain.AddInParameter(cmd, "@dFrom", DbType.Date, StaDate);
                ftsmain.DbMain.AddInParameter(cmd, "@dTo", DbType.Date, EndDate);
                ftsmain.DbMain.AddInParameter(cmd, "@Batch_Quantity", DbType.Int16, BatchQuantity);
                ftsmain.DbMain.AddInParameter(cmd, "@TableName", DbType.String, tablename);
            }


            // Only the first row of the result is read, and it must have the columns Result,
            // VatTranNo and VatTranDate.
            DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, "TBL");
            string strResult = string.Empty;
            string strVatTranNo = string.Empty;
            DateTime vatTranDate = EndDate;
            // An empty result set skips both branches and ends in MSG_ERROR_ADD_TAX at the bottom.
            if (tbl.Rows.Count > 0)
            {
                if (xmltype == "XMLTT78")
                {
                    // For XMLTT78 the returned number is accepted only when
                    // CheckDuplicateVatTranNo finds a PRINTS row for this PrKey holding exactly
                    // that number. Otherwise MSG_DUPLICATE_PRINTS is thrown before the Result code
                    // is read.
                    if (CheckDuplicateVatTranNo(ftsmain, PrKey.ToString(), strPrintsId, Convert.ToString(tbl.Rows[0]["VatTranNo"])))
                    {
                        strResult = Convert.ToString(tbl.Rows[0]["Result"]);
                        strVatTranNo = Convert.ToString(tbl.Rows[0]["VatTranNo"]);
                        // Convert.ToDateTime throws on a DBNull VatTranDate, so a row without a
                        // date fails here, before its Result code is examined.
                        vatTranDate = Convert.ToDateTime(tbl.Rows[0]["VatTranDate"]);
                        arrVatTranNo[0] = strVatTranNo;
                        arrVatTranNo[1] = vatTranDate;
                        // The Result codes map to messages: 1 gives MSG_NOT_EXITS_PRINTS, 2 gives
                        // MSG_DUPLICATE_PRINTS, 3 gives MSG_NOT_BACKWARD_PRINTS and 4 gives
                        // MSG_ADD_PRINTS_AGAIN. Any other code, for example "0", falls through to
                        // the number check. The array is filled before these checks but is
                        // discarded when one of them throws.
                        if (strResult == "1")
                            throw new GARRERIAException("MSG_NOT_EXITS_PRINTS");
                        if (strResult == "2")
                            throw new GARRERIAException("MSG_DUPLICATE_PRINTS");
                        if (strResult == "3")
                            throw new GARRERIAException("MSG_NOT_BACKWARD_PRINTS");
                        if (strResult == "4")
                            throw new GARRERIAException("MSG_ADD_PRINTS_AGAIN");
                        // A Result code that passes still needs a non-empty VatTranNo; an empty
                        // one ends in MSG_ERROR_ADD_TAX.
                        if (strVatTranNo != string.Empty)
                        {
                            return arrVatTranNo;
                        }
                        throw new GARRERIAException("MSG_ERROR_ADD_TAX");
                    }
                    throw new GARRERIAException("MSG_DUPLICATE_PRINTS");
                }
                // The other xmltype values use the same Result mapping and date conversion, but
                // without the CheckDuplicateVatTranNo check first.
                strResult = Convert.ToString(tbl.Rows[0]["Result"]);
                strVatTranNo = Convert.ToString(tbl.Rows[0]["VatTranNo"]);
                vatTranDate = Convert.ToDateTime(tbl.Rows[0]["VatTranDate"]);
                arrVatTranNo[0] = strVatTranNo;
                arrVatTranNo[1] = vatTranDate;
                if (strResult == "1")
                    throw new GARRERIAException("MSG_NOT_EXITS_PRINTS");
                if (strResult == "2")
                    throw new GARRERIAException("MSG_DUPLICATE_PRINTS");
                if (strResult == "3")
                    throw new GARRERIAException("MSG_NOT_BACKWARD_PRINTS");
                if (strResult == "4")
                    throw new GARRERIAException("MSG_ADD_PRINTS_AGAIN");
                if (strVatTranNo != string.Empty)
                {
                    return arrVatTranNo;
                }
                throw new GARRERIAException("MSG_ERROR_ADD_TAX");
            }
            throw new GARRERIAException("MSG_ERROR_ADD_TAX");
        }

        /// <summary>
        /// Kiểm tra số seri của hóa đơn
        /// </summary>
        /// <param name="printsobject"></param>
        /// <param name="seri"></param>
        /// <param name="tran"></param>
        public void CheckResultStatus(PrintsObject printsobject, int seri, DbTransaction tran, bool useinv)
        {
            object[] arrResult;
            object[] arrResult1 = null;
            // When useinv is true, the IsExistSerieNoByBatch overloads without Organization_Id are
            // called. In each branch the first call passes Tran_Date and the second does not, and
            // both results feed the checks below.
            if (useinv)
            {
                arrResult = IsExistSerieNoByBatch
                                   (printsobject.Warehouse_Id,
                                   printsobject.Employee_Id,
                                   printsobject.Prints_Id,
                                   printsobject.Prints_Serie,
                                   seri,
                                   printsobject.Tran_Date,
                                   printsobject.Pr_Key,
                                   printsobject.Pr_Key_Detail, tran);
                arrResult1 = IsExistSerieNoByBatch
                              (printsobject.Warehouse_Id,
                              printsobject.Employee_Id,
                              printsobject.Prints_Id,
                              printsobject.Prints_Serie,
                              seri,
                              printsobject.Pr_Key,
                              printsobject.Pr_Key_Detail, tran);
            }
            else
            {
                arrResult = IsExistSerieNoByBatch
                                    (printsobject.Organization_Id,
                                    printsobject.Warehouse_Id,
                                    printsobject.Employee_Id,
                                    printsobject.Prints_Id,
                                    printsobject.Prints_Serie,
                                    seri,
                                    printsobject.Tran_Date,
                                    printsobject.Pr_Key,
                                    printsobject.Pr_Key_Detail, tran);
                arrResult1 = IsExistSerieNoByBatch
                               (printsobject.Organization_Id,
                               printsobject.Warehouse_Id,
                               printsobject.Employee_Id,
                               printsobject.Prints_Id,
                               printsobject.Prints_Serie,
                               seri,
                               printsobject.Pr_Key,
                               printsobject.Pr_Key_Detail, tran);
            }
            // When either call returns a null first element, nothing is checked and the method
            // returns without raising anything.
            if (arrResult[0] != null && arrResult1[0] != null)
            {
                // Only ISSUE transactions are validated. Their first elements are cast to bool,
                // and a false from either lookup leads to an exception.
                if (printsobject.Issue_Receive == IssueReceive.ISSUE)
                {
                    //kiểm tra hóa đơn hiện tại có tồn tại trong pr_detail hay không nhưng tình trạng không phải là xóa hủy
                    if ((bool)arrResult[0] == false || (bool)arrResult1[0] == false)
                    {
                        // For the SU_DUNG and XACTHUC export types, CheckPosotionCurrentPrints
                        // looks the serial up again. When its second element is not null, the
                        // message names the transaction holding the serial, filling its
                        // placeholders from indexes 2, 3, 4, 7 and 8 of that array. Otherwise the
                        // not-exist message uses index 1 of arrResult.
                        if (printsobject.Export_Type_Id == ExportType.SU_DUNG || printsobject.Export_Type_Id == ExportType.XACTHUC)
                        {
                            object[] arrResult2 = CheckPosotionCurrentPrints(printsobject.Prints_Id, printsobject.Prints_Serie, seri, printsobject.Pr_Key, printsobject.Pr_Key, printsobject.Tran_Id, tran);
                            if (arrResult2[1] != null)
                            {
                                throw new GARRERIAException("MSG_PRINTS_SERIE_NO_IS_USED {7} TRANSACTION_ID {2} TRANSACTION_NO {3} TRANSACTION_DATE {4} STATUS {8}", arrResult2);
                            }
                            else
                            {
                                throw new GARRERIAException("MSG_INVALID_NOT_EXIST_SERIE  {1}", arrResult);
                            }
                        }
                        else
                        {
                            // Other export types go straight to the not-exist message when a
                            // lookup fails.
                            throw new GARRERIAException("MSG_INVALID_NOT_EXIST_SERIE  {1}", arrResult);
                        }
                    }
                }
                else
                {
                    bool check1 = (bool)arrResult[0];
                    bool check2 = (bool)arrResult1[0];
                }
            }
        }
        /// <summary>
        /// Kiểm tra số lượng hóa đơn của Prints hiện tại
        /// </summary>
        /// <param name="GARRERIAMain"></param>
        /// <param name="Print_Id"></param>
        /// <param name="Prints_Serie"></param>
        /// <returns></returns>
        public static decimal checkquantitySerie(GARRERIAMain GARRERIAMain, string Print_Id, string Prints_Serie)
        {
            DataSet ds = new DataSet();
            // Returns the gap between the two highest SERI_START values in the warehouse named by
            // USE_WAREHOUSE_ID of the current user's mapping row. When that row is missing, both
            // queries filter on WAREHOUSE_ID equal to an empty string.
            DataRow rowSaleInvMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
            string strWareHouseReceiveId = string.Empty;
            string strWareHouseId = string.Empty;
            string strWareHouseCancelId = string.Empty;
            if (rowSaleInvMapping != null)
            {
                strWareHouseReceiveId = rowSaleInvMapping["RELEASE_WAREHOUSE_ID"].ToString();
                strWareHouseId = rowSaleInvMapping["USE_WAREHOUSE_ID"].ToString();
                strWareHouseCancelId = rowSaleInvMapping["CANCEL_WAREHOUSE_ID"].ToString();
            }
            string strusewarehouseid = strWareHouseId;
            //Serie kết thúc của hóa đơn đã phát pnahts
            string sSQL = "SELECT TOP 1 SERI_START FROM PRINTS WHERE ISSUE_RECEIVE='X' AND (EXPORT_TYPE_ID=N'SU_DUNG' OR EXPORT_TYPE_ID=N'HONG' OR EXPORT_TYPE_ID=N'HUY'OR EXPORT_TYPE_ID=N'MAT' OR EXPORT_TYPE_ID=N'XUAT_TRA_LAI'OR EXPORT_TYPE_ID=N'XUAT_KHAC' OR EXPORT_TYPE_ID=N'XOA')  AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear.Date) + " and WAREHOUSE_ID = @warehouse_id AND PRINTS_ID = @prints_id AND PRINTS_SERIE = @prints_serie  ORDER BY SERI_START DESC";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@warehouse_id", DbType.String, strusewarehouseid ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, Print_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_serie", DbType.String, Prints_Serie ?? string.Empty);
            object objPrints = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            //Bỏ qua bước này nếu không tìm thấy
            decimal decSeriQuantityOld = 0;
            // When no row is found, the value stays 0 and still takes part in the subtraction.
            if (objPrints != null && objPrints != DBNull.Value)
            {
                decSeriQuantityOld = Convert.ToDecimal(objPrints);
            }
            //Serie kết thúc của hóa đơn đã phát pnahts
            sSQL = "SELECT TOP 1 SERI_START FROM PRINTS WHERE ISSUE_RECEIVE='N' AND EXPORT_TYPE_ID=N'SU_DUNG'  AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear.Date) + " and WAREHOUSE_ID = @warehouse_id AND PRINTS_ID = @prints_id AND PRINTS_SERIE = @prints_serie  ORDER BY SERI_START DESC";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@warehouse_id", DbType.String, strusewarehouseid ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, Print_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_serie", DbType.String, Prints_Serie ?? string.Empty);
            objPrints = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            //Bỏ qua bước này nếu không tìm thấy
            decimal decSeriQuantityNew = 0;
            if (objPrints != null && objPrints != DBNull.Value)
            {
                decSeriQuantityNew = Convert.ToDecimal(objPrints);
            }
            //Trả về
            return decSeriQuantityNew - decSeriQuantityOld;
        }
        public static decimal checkquantitySerieTT78(GARRERIAMain GARRERIAMain, string Print_Id, string Prints_Serie)
        {
            // Works out the same difference as checkquantitySerie but with no warehouse or
            // ISSUE_RECEIVE filter. The first maximum also counts XACTHUC rows, and the second is
            // taken from NHAN rows.
            DataSet ds = new DataSet();
            //Serie kết thúc của hóa đơn đã phát pnahts
            string sSQL = "SELECT TOP 1 SERI_START FROM PRINTS WHERE (EXPORT_TYPE_ID=N'SU_DUNG' OR EXPORT_TYPE_ID=N'HONG' OR EXPORT_TYPE_ID=N'HUY'OR EXPORT_TYPE_ID=N'MAT' OR EXPORT_TYPE_ID=N'XUAT_TRA_LAI'OR EXPORT_TYPE_ID=N'XUAT_KHAC' OR EXPORT_TYPE_ID=N'XOA' OR EXPORT_TYPE_ID=N'XACTHUC')  AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear.Date) + " AND PRINTS_ID = @prints_id AND PRINTS_SERIE = @prints_serie  ORDER BY SERI_START DESC";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, Print_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_serie", DbType.String, Prints_Serie ?? string.Empty);
            object objPrints = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            //Bỏ qua bước này nếu không tìm thấy
            decimal decSeriQuantityOld = 0;
            if (objPrints != null && objPrints != DBNull.Value)
            {
                decSeriQuantityOld = Convert.ToDecimal(objPrints);
            }
            //Serie kết thúc của hóa đơn đã phát pnahts
            sSQL = "SELECT TOP 1 SERI_START FROM PRINTS WHERE EXPORT_TYPE_ID=N'NHAN'  AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear.Date) + " AND PRINTS_ID = @prints_id AND PRINTS_SERIE = @prints_serie  ORDER BY SERI_START DESC";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, Print_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_serie", DbType.String, Prints_Serie ?? string.Empty);
            objPrints = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            //Bỏ qua bước này nếu không tìm thấy
            decimal decSeriQuantityNew = 0;
            if (objPrints != null && objPrints != DBNull.Value)
            {
                decSeriQuantityNew = Convert.ToDecimal(objPrints);
            }
            //Trả về
            return decSeriQuantityNew - decSeriQuantityOld;
        }

        /// <summary>
        /// Kiểm tra sự tồn tại của văn bản trong phần tờ khai có mã tham chiếu
        /// </summary>
        /// <param name="pr_key"></param>
        /// <param name="table_name"></param>
        /// <returns></returns>
        public string CheckExitsPrintsTBSSAdjust(string pr_key, string table_name)
        {
            string strPrKeynew = string.Empty;
            decimal decCount = decimal.Zero;
            // table_name is placed directly into the SQL text, so it must name a table with
            // adjust_pr_key, STATUS and VAT_TRAN_NO columns. The query counts rows that point at
            // pr_key through adjust_pr_key, are not DRAFT and have a non-empty VAT_TRAN_NO.
            string sSql = "SELECT COUNT(*) FROM " + table_name + " WHERE adjust_pr_key  = @pr_key AND (STATUS <> 'DRAFT') AND VAT_TRAN_NO <> ''";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.String, pr_key ?? string.Empty);
            object adjustCount = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (adjustCount != null && adjustCount != DBNull.Value)
            {
                decCount = Convert.ToDecimal(adjustCount);
            }
            // A count of 0 gives "NEW" and any positive count gives "LIST". "ERR" is returned only
            // for a negative value.
            if (decCount == decimal.Zero)
            {
                return "NEW";
            }
            else if (decCount > decimal.Zero)
            {
                return "LIST";
            }
            return "ERR";
        }

        /// <summary>
        /// Kiểm tra sự tồn tại của văn bản trong phần tờ khai có mã tham chiếu
        /// </summary>
        /// <param name="vat_tran_no"></param>
        /// <param name="vat_tran_seri"></param>
        /// <param name="prints_id"></param>
        /// <returns></returns>
        public bool CheckExitsPrintsTBSSReplace(string vat_tran_no, string vat_tran_seri, string prints_id)
        {
            // Returns true when a notification row exists for this number, serie and prints id
            // with STATUS equal to PrintsNotification.POSTED and NOTIFICATION_TYPE '3'.
            string sqlText = "SELECT 1 FROM PRINTS_NOTIFICATION_VIEW WHERE vat_tran_no  = @vat_tran_no AND VAT_TRAN_SERIE = @vat_tran_seri AND PRINTS_ID = @prints_id AND (STATUS = '" + PrintsNotification.POSTED + "') AND NOTIFICATION_TYPE = '3'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@vat_tran_no", DbType.String, vat_tran_no ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@vat_tran_seri", DbType.String, vat_tran_seri ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, prints_id ?? string.Empty);
            object firstMatch = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (firstMatch != null && firstMatch != DBNull.Value)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Kiểm tra số hóa đơn mới có bị trùng hay không
        /// </summary>
        /// <param name="pr_key">Pr_key</param>
        /// <param name="prints_id">Hóa đơn</param>
        /// <param name="vat_tran_no">Số hóa đơn</param>
        /// <returns></returns>
        public static bool CheckDuplicateVatTranNo(GARRERIAMain GARRERIAMain, string pr_key, string prints_id, string vat_tran_no)
        {
            // vat_tran_no must not be null, because Trim is called on it. A blank or whitespace
            // number becomes 0; otherwise the trimmed text must parse as an Int64 or
            // Convert.ToInt64 throws. For example, " 0042 " becomes 42.
            long decVat_tran_no = 0;
            if (vat_tran_no.Trim() != string.Empty)
            {
                decVat_tran_no = Convert.ToInt64(vat_tran_no.Trim());
            }
            // The query only matches a row covering a single number (SERI_START and SERI_END both
            // equal to it) that is linked to pr_key through pr_key_einvoice. GetVatTranNo treats
            // true as confirmation that the number the procedure issued is recorded for that
            // record.
            string sSql = "SELECT top 1 'TRUE' FROM PRINTS WHERE pr_key_einvoice  = @pr_key AND SERI_START = " + decVat_tran_no.ToString() + " AND SERI_END = " + decVat_tran_no.ToString() + " AND PRINTS_ID = @prints_id";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.String, pr_key ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@prints_id", DbType.String, prints_id ?? string.Empty);
            object firstMatch = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (firstMatch != null && firstMatch != DBNull.Value)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds summary field values with no validation. Strings start empty, and Tran_Date starts at
    /// today's date taken when the instance is created. The Guid keys start as Guid.Empty, and
    /// Vat_Tran_Date starts as null.
    /// </summary>
    public class PrintsSummaryObject
    {
        private string mTran_Id = string.Empty;
        private DateTime mTran_Date = DateTime.Today.Date;
        private string mTran_No = string.Empty;
        private string mOrganization_Id = string.Empty;
        private string mPrints_Id = string.Empty;
        private string mPrints_Serie = string.Empty;
        private string mTemplate_Prints = string.Empty;
        private string mVat_Tran_No = string.Empty;
        private Guid mPr_Key;
        private Guid mPr_Key_Summary;
        private Guid mPr_Key_sale;
        private Guid mREPLACE_PR_KEY;
        private Guid mADJUST_PR_KEY;
        private Guid mDELETE_PR_KEY;

        private string mPr_Detail_Id = string.Empty;
        private string mPr_Detail_Name = string.Empty;
        private string mTax_File_Number = string.Empty;
        private string mItem_Id = string.Empty;
        private string mItem_Name = string.Empty;
        private string mUnit_Id = string.Empty;
        private decimal mQuantity;
        private decimal mUnit_Price;
        private decimal mAmount;
        private decimal mVat_Tax_rate;
        private decimal mVat_Tax_Amount;
        private decimal mTotal_Amount;
        private string mStatus_Prints = string.Empty;
        /// <summary>
        /// Being nullable lets a missing invoice date stay distinct from any real date.
        /// </summary>
        private DateTime? mVat_Tran_Date;
        public string Organization_Id
        {
            get { return mOrganization_Id; }
            set { mOrganization_Id = value; }
        }
        public Guid Pr_Key
        {
            get { return mPr_Key; }
            set { mPr_Key = value; }
        }
        public Guid Pr_Key_Summary
        {
            get { return mPr_Key_Summary; }
            set { mPr_Key_Summary = value; }
        }
        public Guid Pr_Key_sale
        {
            get { return mPr_Key_sale; }
            set { mPr_Key_sale = value; }
        }
        public Guid ADJUST_PR_KEY
        {
            get { return mADJUST_PR_KEY; }
            set { mADJUST_PR_KEY = value; }
        }
        public Guid REPLACE_PR_KEY
        {
            get { return mREPLACE_PR_KEY; }
            set { mREPLACE_PR_KEY = value; }
        }
        public DateTime Tran_Date
        {
            get { return mTran_Date; }
            set { mTran_Date = value; }
        }

        public string Tran_Id
        {
            get { return mTran_Id; }
            set { mTran_Id = value; }
        }

        public string Tran_No
        {
            get { return mTran_No; }
            set { mTran_No = value; }
        }
        public string Prints_Id
        {
            get { return mPrints_Id; }
            set { mPrints_Id = value; }
        }
        public string Prints_Serie
        {
            get { return mPrints_Serie; }
            set { mPrints_Serie = value; }
        }
        public string Template_Prints
        {
            get { return mTemplate_Prints; }
            set { mTemplate_Prints = value; }
        }
        public string Vat_Tran_No
        {
            get { return mVat_Tran_No; }
            set { mVat_Tran_No = value; }
        }
        public DateTime? Vat_Tran_Date
        {
            get { return mVat_Tran_Date; }
            set { mVat_Tran_Date = value; }
        }

        public string Pr_Detail_Id
        {
            get { return mPr_Detail_Id; }
            set { mPr_Detail_Id = value; }
        }

        public string Pr_Detail_Name
        {
            get { return mPr_Detail_Name; }
            set { mPr_Detail_Name = value; }
        }

        public string Tax_File_Number
        {
            get { return mTax_File_Number; }
            set { mTax_File_Number = value; }
        }

        public string Item_Id
        {
            get { return mItem_Id; }
            set { mItem_Id = value; }
        }

        public string Item_Name
        {
            get { return mItem_Name; }
            set { mItem_Name = value; }
        }

        public string Unit_Id
        {
            get { return mUnit_Id; }
            set { mUnit_Id = value; }
        }
        public decimal Quantity
        {
            get { return mQuantity; }
            set { mQuantity = value; }
        }
        public decimal Unit_Price
        {
            get { return mUnit_Price; }
            set { mUnit_Price = value; }
        }

        public decimal Amount
        {
            get { return mAmount; }
            set { mAmount = value; }
        }

        public decimal Vat_Tax_rate
        {
            get { return mVat_Tax_rate; }
            set { mVat_Tax_rate = value; }
        }

        public decimal Vat_Tax_Amount
        {
            get { return mVat_Tax_Amount; }
            set { mVat_Tax_Amount = value; }
        }
        public decimal Total_Amount
        {
            get { return mTotal_Amount; }
            set { mTotal_Amount = value; }
        }


        public string Status_Prints
        {
            get { return mStatus_Prints; }
            set { mStatus_Prints = value; }
        }

        public Guid DELETE_PR_KEY
        {
            get { return mDELETE_PR_KEY; }
            set { mDELETE_PR_KEY = value; }
        }

        public PrintsSummaryObject Copy()
        {
            // MemberwiseClone makes a shallow copy. Every field is a string, a Guid, a decimal or
            // a date, so the copy and the original share nothing that can be changed in place.
            return (PrintsSummaryObject)MemberwiseClone();
        }
    }
}
