/*
 * Handles a print-notification voucher: a header and its detail lines in one shared DataSet,
 * lookup tables loaded on demand, formula recalculation, checks before saving, and posting
 * effects. UpdateData refuses some saves by sub-organization users, runs the base save, then, when
 * the header is POSTED, sends each detail row either to UpdatePrints, for print forms whose
 * XML_TYPE is "XMLTT78", or to Create_Prints_Warehouse, which writes paired movements through a
 * PrintsManager. The field mPostedDetailCount links those two methods so earlier movements are
 * removed only on the first warehouse call of a save. Other methods mark sale vouchers deleted and
 * clear their ledger, VAT and warehouse entries.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
namespace GARRERIA.AccBusiness.Prints
{
    [Serializable]
    public class Prints_NotificationManager : GARRERIA.Base.Classes.ManagerBase
    {
        #region Member variables

        /// <summary>
        /// Header object. Every method treats row 0 of its DataTable as the voucher being edited,
        /// and it is added first to ObjectList so ObjectList[0] refers to it.
        /// </summary>
        public Prints_Notification mPrints_Notification;
        /// <summary>
        /// Detail lines of the voucher, on the same dataSet as the header. Posting, validation and
        /// recalculation walk over these rows.
        /// </summary>
        public Prints_Notification_Detail mPrints_Notification_Detail;
        /// <summary>
        /// Excluded from serialization, so after deserialization this is null;
        /// Create_Prints_Warehouse creates it again on first use.
        /// </summary>
        [NonSerialized]
        public GARRERIA.AccBusiness.Prints.PrintsManager printsManager;
        /// <summary>
        /// When true, CheckBusinessRules skips the base class checks and runs only the checks
        /// written in this class; nothing in this class sets it.
        /// </summary>
        public bool mrun_service = false;
        /// <summary>
        /// Sub-class of the current transaction id, read from TRAN_SUB_CLASS in SYS_TRAN. It keeps
        /// its previous value, empty at first, when the id is not found there.
        /// </summary>
        public string SubTranId = String.Empty;
        /// <summary>
        /// Shared by UpdateData and Create_Prints_Warehouse: -1 means no posting loop is running, 0
        /// means the loop has started and no movement has been written yet, and higher values count
        /// the detail rows already passed to Create_Prints_Warehouse.
        /// </summary>
        private int mPostedDetailCount = -1;

        #endregion

        #region Class Constructors

        /// <summary>
        /// Order matters here: LoadDm fills the lookup tables into dataSet before the header and
        /// detail objects are built on that same dataSet, and before SYS_TRAN is read at the end of
        /// the constructor.
        /// </summary>
        public Prints_NotificationManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            LoadDm();
            mPrints_Notification = new Prints_Notification(ftsmain, dataSet, TranId, this);
            mPrints_Notification.LoadDefaultValue(TranId);

            mPrints_Notification_Detail = new Prints_Notification_Detail(ftsmain, dataSet, this);
            mPrints_Notification_Detail.LoadDefaultValue(TranId, mPrints_Notification.TableName);

            // The header goes in first so that ObjectList[0] is the header, which
            // CheckDuplicateTranNo reads its ORGANIZATION_ID from.
            ObjectList.Add(mPrints_Notification);
            ObjectList.Add(mPrints_Notification_Detail);

            // Header column names for the voucher date, number and transaction id, handed to the
            // base class.
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";
            RegisterDefaultValues();

            DataRow drTran = GetDm("SYS_TRAN").Rows.Find(tran_id);
            if (drTran != null)
            {
                SubTranId = drTran["TRAN_SUB_CLASS"].ToString();
            }
            // Same column list as the DM_PR_DETAIL lookup loaded in LoadDm.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER";
        }
        #endregion

        #region Method
        /// <summary>
        /// Points the manager at a new TranId: header defaults, SubTranId, the formula table and
        /// the config values are refreshed for it. Does nothing while the header object does not
        /// exist yet.
        /// </summary>
        public override void ChangeTranId()
        {
            if (mPrints_Notification != null)
            {
                mPrints_Notification.TranId = TranId;
                mPrints_Notification.LoadDefaultValue(TranId);


                DataRow drTran = GetDm("SYS_TRAN").Rows.Find(TranId);
                if (drTran != null)
                {
                    SubTranId = drTran["TRAN_SUB_CLASS"].ToString();
                }

                mPrints_Notification.LoadDefaultValue(TranId);
                // Reloaded unconditionally because its filter contains TranId. LoadDm only loads
                // this table when it is absent, so without this line the formulas of the previous
                // transaction id would stay in use.
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");

                LoadConfigValue();
            }
        }

        /// <summary>
        /// Each lookup table is loaded only when dataSet doesn't yet hold a table of that name, so
        /// calling this again keeps the existing tables and their contents; RefreshDm is the method
        /// that reloads.
        /// </summary>
        public override void LoadDm()
        {
            if (dataSet.Tables.IndexOf("DM_PRINTS") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PRINTS", "*", "ACTIVE = 1");

            if (dataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

            if (dataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");

            if (dataSet.Tables.IndexOf("SYS_TRAN") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");

            if (dataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");

            if (dataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_WAREHOUSE", "*", "ACTIVE=1");

            if (dataSet.Tables.IndexOf("DM_PROVINCES") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PROVINCES", "*", "ACTIVE=1");

            // The partner lookup is limited to PR_DETAIL_CLASS_ID '10' and to the five columns
            // also named in PrDetailFieldList.
            if (dataSet.Tables.IndexOf("DM_PR_DETAIL") < 0) 
                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER", "PR_DETAIL_CLASS_ID = '10'");
        }
        /// <summary>
        /// Loads a single lookup table by name, matched case-insensitively through ToUpper; names
        /// not listed fall through the switch and load nothing. Each branch repeats the presence
        /// check and filter used by LoadDm.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename.ToUpper())
            {
                case "DM_PR_DETAIL":
                    if (dataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER", "PR_DETAIL_CLASS_ID = '10'");
                    break;
                case "DM_PRINTS":
                    if (dataSet.Tables.IndexOf("DM_PRINTS") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PRINTS", "*", "ACTIVE = 1");
                    break;
                case "DM_ORGANIZATION":
                    if (dataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
                    break;
                case "SYS_TRAN_CALCULATION":
                    if (dataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
                    break;
                case "SYS_TRAN":
                    if (dataSet.Tables.IndexOf("SYS_TRAN") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    break;
                case "DM_PRINTS_BATCH":
                    if (dataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");
                    break;
                case "DM_WAREHOUSE":
                    if (dataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_WAREHOUSE", "*", "ACTIVE=1");
                    break;
                case "DM_PROVINCES":
                    if (dataSet.Tables.IndexOf("DM_PROVINCES") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PROVINCES", "*", "ACTIVE=1");
                    break;
            }

        }
        /// <summary>
        /// Reloads each listed table whether or not it is already present, so changes made
        /// elsewhere show up and SYS_TRAN_CALCULATION follows the current TranId.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PRINTS", "*", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_WAREHOUSE", "*", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, "DM_PROVINCES", "*", "ACTIVE=1");

        }

        #region Calculation
        /// <summary>
        /// Recalculates one detail row after fieldName changed. It selects each
        /// SYS_TRAN_CALCULATION row whose FORMULA mentions the field wrapped in dots, evaluates
        /// that formula as a temporary expression column on the detail table, writes the result
        /// into FIELD_ID, and then recurses on each field it wrote so fields depending on them
        /// update too. The row must belong to the detail table, since the result is read from its
        /// CALCULATION column.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // With no header row no voucher is loaded, so nothing is recalculated.
            if (mPrints_Notification.DataTable.Rows.Count == 0)
                return;
            ArrayList fields = new ArrayList();
            // The LIKE pattern looks for the upper-cased, trimmed field name between dots anywhere
            // in the formula; for example fieldName "quantity " matches a formula containing
            // ".QUANTITY.".
            foreach (DataRowView drv in new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                // A zero DISCOUNT_RATE leaves DISCOUNT_AMOUNT as it is instead of recomputing it
                // from its formula; all other target fields are recomputed.
                if (!(drv["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == 0))
                {
                    fields.Add(drv["FIELD_ID"].ToString().Trim());
                    // Turns the stored formula into expression syntax: all dots are removed, then
                    // colons become dots, then the type name is recased. Traced:
                    // ".QUANTITY.*.UNIT_PRICE." becomes "QUANTITY*UNIT_PRICE", "0:5" becomes
                    // "0.5", and "SYSTEM:INT32" becomes "SYSTEM.INT32" and then "System.Int32".
                    DataColumn col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    // Adding the expression column makes ADO.NET compute its value for the rows;
                    // it has to be removed again before the next formula, because a second column
                    // named CALCULATION in the same table would be rejected.
                    mPrints_Notification_Detail.DataTable.Columns.Add(col);
                    SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    // EndEdit commits the written value on the row before the expression column is
                    // taken away.
                    row.EndEdit();
                    mPrints_Notification_Detail.DataTable.Columns.Remove(col);
                }
            }

            // The recursion runs after the loop, once per field written. Formulas must not form a
            // cycle through their fields, since each written field starts another pass.
            foreach (object field in fields)
            {
                ColumnValueChanged(row, field.ToString());
            }
        }
        /// <summary>
        /// Same cascade as the row overload, but each formula is applied to every non-deleted
        /// detail row, and there is no DISCOUNT_RATE exception.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (mPrints_Notification.DataTable.Rows.Count == 0) return;
            ArrayList fields = new ArrayList();

            foreach (DataRowView drv in new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                fields.Add(drv["FIELD_ID"].ToString().Trim());
                DataColumn col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                mPrints_Notification_Detail.DataTable.Columns.Add(col);
                foreach (DataRow row in mPrints_Notification_Detail.DataTable.Rows)
                {
                    // Deleted rows are skipped because their current values can't be read or
                    // written.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                    }
                }
                mPrints_Notification_Detail.DataTable.Columns.Remove(col);
            }

            foreach (object field in fields)
            {
                ColumnValueChanged(field.ToString());
            }
        }

        /// <summary>
        /// Single place where calculated values are written into a row.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            row[fieldname] = value;
        }

        #endregion

        #region Save Data
        /// <summary>
        /// Writes one log entry for the first row of the given table, picking ADD, EDIT or DELETE
        /// from its row state, with the text TRAN_ID, TRAN_DATE and TRAN_NO joined by commas. Does
        /// nothing when logging is off or the table has no rows.
        /// </summary>
        private void DoLogging(DataTable dt)
        {
            if (!IsLogging) return;
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"]?.ToString() + "," + row["TRAN_NO"]?.ToString());
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"]?.ToString() + "," + row["TRAN_NO"]?.ToString());
                    }
                }
                else
                {
                    // A deleted row only exposes its Original version, so the three values are
                    // read from there.
                    Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + row["TRAN_DATE", DataRowVersion.Original]?.ToString() + "," + row["TRAN_NO", DataRowVersion.Original]?.ToString());
                }
            }

        }
        /// <summary>
        /// Saves the voucher and then posts its detail rows. Sub-organization users can't save a
        /// header whose STATUS is "POSTED" when SUB_ORG_APPROVE_ON_CREATED is false; otherwise the
        /// base save runs, and if the header's status equals PrintsNotification.POSTED each detail
        /// row is routed by the XML_TYPE of its print form in DM_PRINTS. Logging runs last.
        /// </summary>
        public override void UpdateData()
        {
            // IsValidRow(0) is tested before STATUS is read, so without a valid header row this
            // rule does not apply.
            if (GARRERIAMain.UserInfo.IsSubOrg && (bool)GetConfigValue("SUB_ORG_APPROVE_ON_CREATED") == false && mPrints_Notification.IsValidRow(0) && mPrints_Notification.GetValue("STATUS").ToString() == "POSTED")
            {
                throw new GARRERIAException("MSG_CHANGE_TO_APPROVED_TRANSACTION_NOT_ALLOW");
            }
            //Lưu tạm DataTable để ghi logging
            DataTable dtLog = mPrints_Notification.DataTable.Copy();

            // The copy taken just above has to come before this call, so that DoLogging still sees
            // whether the header was added, changed or deleted.
            base.UpdateData();
            
            
            // Posting side effects run only when the header's status after the save is POSTED; any
            // other status saves without touching PRINTS or warehouse movements.
            if (mPrints_Notification.GetValue("STATUS").ToString() == PrintsNotification.POSTED)
            {
                // Starting the counter at 0 makes only the first Create_Prints_Warehouse call of
                // this loop remove earlier movements. With three such rows the calls see 0, 1 and
                // 2, so only the first removes, and the counter is set back to -1 afterwards.
                mPostedDetailCount = 0;
                foreach (DataRow dRow in mPrints_Notification_Detail.DataTable.Rows)
                {
                    // Kiểm tra PHIẾU IN là XML78 hoặc ctctu => update in XML78
                    string type = string.Empty;
                    // A print id missing from DM_PRINTS leaves type empty, which sends the row to
                    // Create_Prints_Warehouse.
                    DataRow find_drow_prints = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", dRow["PRINTS_ID"].ToString());
                    if (find_drow_prints != null)
                    {
                        type = find_drow_prints["XML_TYPE"].ToString();
                    }

                    if (type == "XMLTT78")
                    {
                        // UpdatePrints doesn't change mPostedDetailCount, so rows of this type
                        // have no effect on which warehouse call removes earlier movements.
                        UpdatePrints(dRow);
                    }
                    else
                    {
                        Create_Prints_Warehouse(dRow);
                    }
                }
                mPostedDetailCount = -1;
            }

            ////Write Data Log
            DoLogging(dtLog);
        }
        /// <summary>
        /// Validates the header date and each detail row before saving. The header TRAN_DATE must
        /// fall inside the current year, and each non-deleted detail row must pass the period lock
        /// on its VAT date, the optional valid-date check, the reference check and the receipt
        /// check. Each error carries the table, field and row index so the caller can point at the
        /// field.
        /// </summary>
        public override void CheckBusinessRules()
        {
            if (!mrun_service) {
                base.CheckBusinessRules();
            }
            // Skipped entirely when there is no header row or the header is being deleted.
            if (mPrints_Notification.DataTable.Rows.Count > 0 && mPrints_Notification.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                // The bounds are inclusive: a date equal to DayStartOfCurrentYear or
                // DayEndOfCurrentYear passes.
                if (DateTime.Compare((DateTime)mPrints_Notification.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfCurrentYear) < 0)
                {
                    throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", mPrints_Notification.TableName, "TRAN_DATE", 0);
                }

                if (DateTime.Compare((DateTime)mPrints_Notification.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
                {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", mPrints_Notification.TableName, "TRAN_DATE", 0);
                }

                // Check duplicate PR_KEY_REFERENCE
                int i = 0;
                string sql = string.Empty;
                foreach (DataRow drParent in mPrints_Notification.DataTable.Rows)
                {
                    if (mPrints_Notification.IsValidRow(drParent))
                    {
                        // k counts every detail row, deleted ones included, so it stays equal to
                        // the row's index in the detail DataTable when reported in an exception.
                        int k = 0;
                        foreach (DataRow dr in mPrints_Notification_Detail.DataTable.Rows)
                        {
                            if (dr.RowState == DataRowState.Deleted)
                            {
                                k = k + 1;
                                continue;
                            }
                            // The lock check runs for each non-deleted row with that row's
                            // VAT_TRAN_ID and VAT_TRAN_DATE.
                            GARRERIAMain.Sys_Lock.CheckLock(dr["VAT_TRAN_ID"].ToString(), (DateTime)dr["VAT_TRAN_DATE"]);

                            // Only with USE_VALID_DATE on: a header date later than the row's
                            // VALID_DATE_END fails, while a date equal to it passes.
                            if ((bool)GetConfigValue("USE_VALID_DATE") == true)
                                if (DateTime.Compare((DateTime)mPrints_Notification.DataTable.Rows[0]["tran_date"], (DateTime)dr["VALID_DATE_END"]) > 0)
                                    throw new GARRERIAException(null, "MSG_PRINTS_PASS_VALID_DATE", mPrints_Notification.TableName, "TRAN_DATE", 0);

                            string prKeyReference = dr["PR_KEY_REFERENCE"].ToString();
                            // Only rows whose PR_KEY_REFERENCE text differs from Guid.Empty's text
                            // are checked against other notifications.
                            if (prKeyReference != Guid.Empty.ToString())
                            {
                                // Looks for a detail row of another notification, with a different
                                // FR_KEY, that has NOTIFICATION_TYPE '2' and the same reference.
                                // If one exists, this row may only carry type '2' as well: a row
                                // of type '1' referencing a key already used by such a row fails
                                // with MSG_NOT_REPLACE_INVOICE.
                                sql = "SELECT 'TRUE' FROM PRINTS_NOTIFICATION_DETAIL WHERE PR_KEY_REFERENCE = '" + dr["PR_KEY_REFERENCE"].ToString()
                                    + "' AND NOTIFICATION_TYPE = '2' AND FR_KEY <> '" + dr["FR_KEY"].ToString() + "'";

                                object test = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                                if (test != null && test != DBNull.Value && dr["NOTIFICATION_TYPE"].ToString() != "2")
                                {
                                    throw new GARRERIAException(null, "MSG_NOT_REPLACE_INVOICE", mPrints_Notification_Detail.TableName, "NOTIFICATION_TYPE", k);
                                }


                            }

                            // Kiểm tra hóa đơn nào sử dụng chứng từ thì không cho thông báo mất
                            sql = "SELECT 'TRUE' FROM PRINTS_RECEIPT_DETAIL LEFT JOIN PRINTS_RECEIPT ON PRINTS_RECEIPT_DETAIL.FR_KEY = PRINTS_RECEIPT.PR_KEY " +
                                " WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("prints_id")
                                + " AND PRINTS_RECEIPT_DETAIL.METHOD_FORM = 'CDDU'";

                            // The receipt query is parameterized on PRINTS_ID and finds any
                            // receipt detail of that print with METHOD_FORM 'CDDU'; a hit only
                            // raises an error for rows whose NOTIFICATION_TYPE is '5'.
                            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, dr["PRINTS_ID"].ToString());
                            object objTest = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                            if (objTest != null && objTest != DBNull.Value && dr["NOTIFICATION_TYPE"].ToString() == "5")
                            {
                                throw new GARRERIAException(null, "MSG_ERR_NOTIFICATION", mPrints_Notification_Detail.TableName, "NOTIFICATION_TYPE", k);
                            }

                            k = k + 1;
                        }
                    }
                    i = i + 1;
                }
            }
        }

        /// <summary>
        /// Returns the ORGANIZATION_ID of a warehouse from DM_WAREHOUSE, or an empty string when
        /// the id is not found there.
        /// </summary>
        private string GetOrganizationID(string warehouseid)
        {
            DataRow dr = GetDm("DM_WAREHOUSE").Rows.Find(warehouseid);
            if (dr != null)
            {
                return dr["ORGANIZATION_ID"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        #region Configs
        /// <summary>
        /// Registers five config defaults. With these defaults CheckDuplicateTranNo does nothing,
        /// since ALLOW_DUPLICATE_TRAN_NO is true, and the valid-date check in CheckBusinessRules is
        /// off, since USE_VALID_DATE is false.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
            InsertConfigValue("USE_VALID_DATE", "BOOLEAN", false);
            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", true);
            InsertConfigValue("ALLOW_TRAN_NOT_APPROVED", "BOOLEAN", true);
        }
        #endregion

        #region Initial Default Values
        /// <summary>
        /// Copies PRINTS_NAME and PRINTS_TYPE_ID from DM_PRINTS into the given row; an unknown
        /// PRINTS_ID leaves the row unchanged.
        /// </summary>
        public void Prints_Changed(DataRow row)
        {

            DataRow prints_row = GetDm("DM_PRINTS").Rows.Find(row["PRINTS_ID"]);
            if (prints_row != null)
            {
                row["PRINTS_NAME"] = prints_row["PRINTS_NAME"];
                row["PRINTS_TYPE_ID"] = prints_row["PRINTS_TYPE_ID"];
            }
        }
        #endregion

        #region Override method
        /// <summary>
        /// After the base copy, the new voucher's status is set: DRAFT for a sub-organization user
        /// when SUB_ORG_APPROVE_ON_CREATED is false, POSTED otherwise. The DRAFT branch lines up
        /// with UpdateData, which would reject that user saving a POSTED voucher.
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
            if (mPrints_Notification.IsValidRow(0))
            {
                if (GARRERIAMain.UserInfo.IsSubOrg && (bool)GetConfigValue("SUB_ORG_APPROVE_ON_CREATED") == false)
                {
                    mPrints_Notification.DataTable.Rows[0]["STATUS"] = "DRAFT";
                }
                else
                {
                    mPrints_Notification.DataTable.Rows[0]["STATUS"] = "POSTED";
                }
            }
        }
        /// <summary>
        /// Rejects a TRAN_NO already used by another voucher with the same transaction id and
        /// organization within the current year, when ALLOW_DUPLICATE_TRAN_NO is false. The
        /// voucher's own pr_key is excluded, so saving it again doesn't match itself.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (mPrints_Notification.DataTable.Rows.Count > 0 && mPrints_Notification.DataTable.Rows[0].RowState != DataRowState.Deleted)
                if ((bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO") == false)
                {
                    DataRow dr = mPrints_Notification.DataTable.Rows[0];
                    string tmp_organization_id = string.Empty;
                    // Scope organization: if the voucher's organization is a sub-organization
                    // whose parent is the user's organization, numbers are checked under the
                    // user's organization, otherwise under the voucher's own. A user of org A
                    // editing a voucher of sub-org A1 whose parent is A therefore searches under
                    // A.
                    string root_organization_id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), ObjectList[0].GetValue("ORGANIZATION_ID").ToString());
                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), ObjectList[0].GetValue("ORGANIZATION_ID").ToString()) && root_organization_id == GARRERIAMain.UserInfo.OrganizationID)
                    {
                        tmp_organization_id = GARRERIAMain.UserInfo.OrganizationID;
                    }
                    else
                    {
                        tmp_organization_id = dr["organization_id"].ToString();
                    }
                    // The year bounds go into the text through Functions.ParseDate, the other
                    // values as parameters; TOP 1 stops at the first match since only existence
                    // matters.
                    string sql = "select top 1 pr_key from " + mPrints_Notification.TableName + " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") +
                                 " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") +
                                 " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, tmp_organization_id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, dr["tran_id"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, dr["tran_no"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, dr["pr_key"]);
                    object pr_key = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (pr_key != null && pr_key != DBNull.Value)
                    {
                        // The message gets ":" and the trimmed number appended.
                        throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", mPrints_Notification.TableName, "TRAN_NO", 0, ":" + dr["tran_no"].ToString().Trim());
                    }
                }
        }
        /// <summary>
        /// Same check for a candidate number passed in rather than the number stored in the header
        /// row; the message quotes tranno as given, untrimmed.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (mPrints_Notification.DataTable.Rows.Count > 0 && mPrints_Notification.DataTable.Rows[0].RowState != DataRowState.Deleted)
                if ((bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO") == false)
                {
                    DataRow dr = mPrints_Notification.DataTable.Rows[0];
                    string tmp_organization_id = string.Empty;
                    string root_organization_id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), ObjectList[0].GetValue("ORGANIZATION_ID").ToString());
                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), ObjectList[0].GetValue("ORGANIZATION_ID").ToString()) && root_organization_id == GARRERIAMain.UserInfo.OrganizationID)
                    {
                        tmp_organization_id = GARRERIAMain.UserInfo.OrganizationID;
                    }
                    else
                    {
                        tmp_organization_id = dr["organization_id"].ToString();
                    }
                    string sql = "select top 1 pr_key from " + mPrints_Notification.TableName + " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") +
                                 " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") +
                                 " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, tmp_organization_id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, dr["tran_id"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, tranno);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, dr["pr_key"]);
                    object pr_key = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (pr_key != null && pr_key != DBNull.Value)
                    {
                        throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", mPrints_Notification.TableName, "TRAN_NO", 0, ":" + tranno);
                    }
                }
        }
        /// <summary>
        /// Clearing first means the table holds only the EXPORT_TYPE_ID entry after each call,
        /// however many times this runs.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            DefaultHashTable.Clear();

            DefaultHashTable.Add("EXPORT_TYPE_ID", new GARRERIATextBox());
           
        }
        #endregion
        #region Check exit prints to delete
        /// <summary>
        /// Returns true as soon as one detail row's PRINTS_ID exists in PRINTS, and false when none
        /// does or there are no detail rows; it runs one query per row until the first hit.
        /// </summary>
        public bool CheckExitsPrints()
        {
            string sql;
            object val;

            foreach (DataRow dr in mPrints_Notification_Detail.DataTable.Rows)
            {
                sql = "SELECT 1 FROM PRINTS WHERE prints_id  = " + GARRERIAMain.BuildParameterName("prints_id") + " ";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, dr["PRINTS_ID"].ToString());
                val = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (val != null && val != DBNull.Value)
                {
                    return true;
                }
            }
            return false;

             
        }
        #endregion

        #region Funtion return instance of datatable
        /// <summary>
        /// Returns an empty table shaped like the selected columns of SALE_ALL_DRAFT_VIEW, with
        /// PR_KEY_CTU renamed to PR_KEY; WHERE 1=0 makes the query return the columns but no rows.
        /// </summary>
        public DataTable LoadEmptyReleaseVAT()
        {
            DataSet oDataSet = new DataSet();
            string sql =
                "SELECT PR_KEY_CTU AS PR_KEY,TRAN_ID, ORGANIZATION_ID, PR_DETAIL_ID, PR_DETAIL_NAME, TRAN_NO,TRAN_DATE,VAT_TRAN_NO, VAT_TRAN_DATE, PRINTS_ID, TEMPLATE_SERIE,VAT_TRAN_SERIE, "   + 
                "  ADDRESS, TAX_FILE_NUMBER,  ITEM_ID, DESCRIPTION,DESCRIPTION_ULS, UNIT_ID,  QUANTITY, QUANTITY_EXTRA,QUANTITY_WH,QUANTITY_BILL, QUANTITY_EXPECTED, "  + 
                "UNIT_PRICE,UNIT_PRICE_ORIG, UNIT_PRICE_WH, AMOUNT, AMOUNT_ORIG, VAT_TAX_ID, VAT_TAX_RATE, VAT_TAX_AMOUNT, VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT, TOTAL_AMOUNT_ORIG, "  +
                "  CONTACT_PERSON  from SALE_ALL_DRAFT_VIEW WHERE 1=0 ";
           
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), oDataSet, "DM_RELEASE_VAT");
            // The table is copied out before ClearDataSet runs, so the returned table doesn't
            // belong to the temporary DataSet.
            DataTable dt = oDataSet.Tables["DM_RELEASE_VAT"].Copy();
            Functions.ClearDataSet(oDataSet);
            return dt;
        }
        #endregion
        #region Create warehouse and remote all data in warehouse
        /// <summary>
        /// Writes warehouse movements for one posted detail row through printsManager. For a header
        /// that isn't deleted and a row with a VAT_TRAN_NO, it builds two movements of that one
        /// invoice number into the mapped delete warehouse, one RECEIVE and one ISSUE, both with
        /// export type XOA and status XOA_HD. Earlier movements of the voucher are removed only
        /// when removeMovements is true; then the list is saved and any referenced PRINTS row is
        /// set to XOA_HD.
        /// </summary>
        public void Create_Prints_Warehouse(DataRow row)
        {
            if (printsManager == null)
                printsManager = new PrintsManager(GARRERIAMain);

            int batch_quantity;
            // Target warehouse for both movements, taken from the organization mapping.
            string deleteWarehouse = Dm_Organization_Mapping.GetDeleteWarehouseID(GARRERIAMain);
            DataRow notiRow = mPrints_Notification.DataTable.Rows[0];
            // removeMovements is true outside UpdateData's loop (counter -1) and on the loop's
            // first call (counter 0); the counter only grows while a loop is running.
            bool removeMovements = mPostedDetailCount <= 0;
            if (mPostedDetailCount >= 0)
                mPostedDetailCount++;
            if (notiRow.RowState != DataRowState.Deleted)
            {
                // A newly added header has nothing saved under its key yet, so removal is skipped
                // for it here.
                if (notiRow.RowState != DataRowState.Added && removeMovements)
                {
                    printsManager.RemoveAll((string)notiRow["Tran_ID"], notiRow["pr_key"]);
                }
                // Cleared on each call, so the Update below saves only this row's movements.
                printsManager.PrintsObjectList.Clear();
                // A row without VAT_TRAN_NO gets no movements, though removal, Update and the
                // reference update below still run.
                if (row["VAT_TRAN_NO"].ToString() != string.Empty)
                {
                    // BATCH_QUANTITY is taken from the batch of this print with the latest
                    // VALID_DATE; with no batch for the print, 1 is used.
                    DataView dv = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '" + row["PRINTS_ID"].ToString() + "'", "VALID_DATE desc", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        batch_quantity = (int)dv[0]["BATCH_QUANTITY"];
                    }
                    else
                    {
                        batch_quantity = 1;
                    }

                        PrintsObject po;
                        po = new PrintsObject();
                        po.Pr_Key_Prints = Guid.NewGuid();
                        // Both keys come from the header's PR_KEY, the same key RemoveAll is
                        // called with.
                        po.Pr_Key = (Guid)notiRow["PR_KEY"];
                        po.Pr_Key_Detail = (Guid)notiRow["pr_key"];
                        po.Tran_Id = (string)notiRow["TRAN_ID"];
                        po.Tran_Date = Convert.ToDateTime(notiRow["TRAN_DATE"]);
                        po.Tran_No = (string)notiRow["TRAN_NO"];
                        po.Warehouse_Id = deleteWarehouse;
                        po.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), po.Warehouse_Id);
                        // Movements of a sub-organization voucher are filed under its parent
                        // organization.
                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), notiRow["ORGANIZATION_ID"].ToString()))
                        {
                            po.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), notiRow["ORGANIZATION_ID"].ToString());
                        }
                        else
                        {
                            po.Organization_Id = (string)notiRow["ORGANIZATION_ID"];
                        }
                        po.Dealer_Id = string.Empty;
                        po.Comments = (string)notiRow["COMMENTS"];
                        po.Prints_Id = (string)row["PRINTS_ID"];
                        po.Batch_Quantity = batch_quantity;
                        // Kiểm tra số VAT_TRAN_NO = rỗng thì gán giá trị bằng 0
                        string id = row["VAT_TRAN_NO"].ToString().Trim();
                        if (id == string.Empty)
                        {
                            id = "0";
                        }

                        // The invoice number becomes a one-number range: VAT_TRAN_NO "123" gives
                        // Seri_Start 123, Seri_End 123 and Seri_Quantity (123 - 123) + 1 = 1. A
                        // non-numeric number makes Convert.ToInt32 throw.
                        po.Seri_Start = Convert.ToInt32(id);
                        po.Seri_End = Convert.ToInt32(id);
                        po.Prints_Serie = (string)row["VAT_TRAN_SERIE"];
                        po.Batch_No = (string)row["VAT_TRAN_NO"];
                        po.Seri_Quantity = ((po.Seri_End - po.Seri_Start) + 1);
                        po.Employee_Id = string.Empty;
                        po.Issue_Receive = IssueReceive.RECEIVE;
                        po.Export_Type_Id = ExportType.XOA;
                        po.Account_Id = string.Empty;
                        po.Account_Id_Contra = string.Empty;
                        po.Quantity = 1;
                        po.Unit_Id = string.Empty;
                        po.Unit_Price = 0;
                        po.Amount = 0;

                        // The three dates come from the first row GetReceiptDate returns for this
                        // print, serie, warehouse and number; when it returns none, all three fall
                        // back to the header's TRAN_DATE.
                        DataView ReceiptDateDv = printsManager.GetReceiptDate(po.Prints_Id, po.Prints_Serie, po.Warehouse_Id, po.Seri_Start, po.Tran_Date);

                        if (ReceiptDateDv.Count > 0)
                        {
                            po.Receipt_Date = Convert.ToDateTime(ReceiptDateDv[0]["RECEIPT_DATE"]);
                            po.Valid_Date_Start = Convert.ToDateTime(ReceiptDateDv[0]["VALID_DATE_START"]);
                            po.Valid_Date_End = Convert.ToDateTime(ReceiptDateDv[0]["VALID_DATE_END"]);
                        }
                        else
                        {
                            po.Receipt_Date = Convert.ToDateTime(notiRow["TRAN_DATE"]);
                            po.Valid_Date_Start = Convert.ToDateTime(notiRow["TRAN_DATE"]);
                            po.Valid_Date_End = Convert.ToDateTime(notiRow["TRAN_DATE"]);
                        }

                        po.Seri_No_Old = 0;
                        po.Prints_Serie_Old = string.Empty;
                        po.Item_Id = row["PRINTS_ID"].ToString();
                        po.Status_Prints = SalePrintStatus.XOA_HD;
                        po.Status_Mail = PrintMailStatus.DRAFT;
                        po.Status_SMS = PrintSMSStatus.DRAFT;
                        po.Status_Convert = PrintConvertStatus.DRAFT;
                        po.Batch_No_Old = string.Empty;
                        po.Prints_Id_Old = string.Empty;
                        po.Converter_Name = string.Empty;
                        po.Convert_Date = DateTime.Now.Date;
                        po.VERIFICATION_CODE = printsManager.GetverificationCode((string)row["PRINTS_ID"], (string)row["VAT_TRAN_SERIE"], (string)row["VAT_TRAN_NO"]);
                        po.Vat_Tran_Date = System.Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                        // Added as a copy, and po is then replaced by a new object for the ISSUE
                        // side.
                        printsManager.Add(po.Copy());

                        // The second movement repeats the first field by field except
                        // Issue_Receive, which is ISSUE here instead of RECEIVE.
                        po = new PrintsObject();
                        po.Pr_Key_Prints = Guid.NewGuid();
                        po.Pr_Key = (Guid)notiRow["PR_KEY"];
                        po.Pr_Key_Detail = (Guid)notiRow["pr_key"];
                        po.Tran_Id = (string)notiRow["TRAN_ID"];
                        po.Tran_Date = Convert.ToDateTime(notiRow["TRAN_DATE"]);
                        po.Tran_No = (string)notiRow["TRAN_NO"];
                        po.Warehouse_Id = deleteWarehouse;
                        po.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), po.Warehouse_Id);
                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), notiRow["ORGANIZATION_ID"].ToString()))
                        {
                            po.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), notiRow["ORGANIZATION_ID"].ToString());
                        }
                        else
                        {
                            po.Organization_Id = (string)notiRow["ORGANIZATION_ID"];
                        }
                        po.Dealer_Id = string.Empty;
                        po.Comments = (string)notiRow["COMMENTS"];
                        po.Prints_Id = (string)row["PRINTS_ID"];
                        po.Batch_Quantity = batch_quantity;
                        // Kiểm tra số VAT_TRAN_NO = rỗng thì gán giá trị bằng 0
                        id = row["VAT_TRAN_NO"].ToString().Trim();
                        if (id == string.Empty)
                        {
                            id = "0";
                        }

                        po.Seri_Start = Convert.ToInt32(id);
                        po.Seri_End = Convert.ToInt32(id);
                        po.Prints_Serie = (string)row["VAT_TRAN_SERIE"];
                        po.Batch_No = (string)row["VAT_TRAN_NO"];
                        po.Seri_Quantity = ((po.Seri_End - po.Seri_Start) + 1);
                        po.Employee_Id = string.Empty;
                        po.Issue_Receive = IssueReceive.ISSUE;
                        po.Export_Type_Id = ExportType.XOA;
                        po.Account_Id = string.Empty;
                        po.Account_Id_Contra = string.Empty;
                        po.Quantity = 1;
                        po.Unit_Id = string.Empty;
                        po.Unit_Price = 0;
                        po.Amount = 0;

                        ReceiptDateDv = printsManager.GetReceiptDate(po.Prints_Id, po.Prints_Serie, po.Warehouse_Id, po.Seri_Start, po.Tran_Date);

                        if (ReceiptDateDv.Count > 0)
                        {
                            po.Receipt_Date = Convert.ToDateTime(ReceiptDateDv[0]["RECEIPT_DATE"]);
                            po.Valid_Date_Start = Convert.ToDateTime(ReceiptDateDv[0]["VALID_DATE_START"]);
                            po.Valid_Date_End = Convert.ToDateTime(ReceiptDateDv[0]["VALID_DATE_END"]);
                        }
                        else
                        {
                            po.Receipt_Date = Convert.ToDateTime(notiRow["TRAN_DATE"]);
                            po.Valid_Date_Start = Convert.ToDateTime(notiRow["TRAN_DATE"]);
                            po.Valid_Date_End = Convert.ToDateTime(notiRow["TRAN_DATE"]);
                        }

                        po.Seri_No_Old = 0;
                        po.Prints_Serie_Old = string.Empty;
                        po.Item_Id = row["PRINTS_ID"].ToString();
                        po.Status_Prints = SalePrintStatus.XOA_HD;
                        po.Status_Mail = PrintMailStatus.DRAFT;
                        po.Status_SMS = PrintSMSStatus.DRAFT;
                        po.Status_Convert = PrintConvertStatus.DRAFT;
                        po.Batch_No_Old = string.Empty;
                        po.Prints_Id_Old = string.Empty;
                        po.Converter_Name = string.Empty;
                        po.Convert_Date = DateTime.Now.Date;
                        po.VERIFICATION_CODE = printsManager.GetverificationCode((string)row["PRINTS_ID"], (string)row["VAT_TRAN_SERIE"], (string)row["VAT_TRAN_NO"]);
                        po.Vat_Tran_Date = System.Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                        printsManager.Add(po.Copy());
                }
            }

            // When removeMovements is true, RemoveAll is called again right before Update, this
            // time with the key cast to Guid and whatever the header's row state.
            if (removeMovements)
                printsManager.RemoveAll((string)notiRow["Tran_ID"], (Guid)notiRow["pr_key"]);
            // Saves what printsManager holds: two movements, or none when the header is deleted or
            // VAT_TRAN_NO is empty.
            printsManager.Update();

            // Cập nhật lại STATUS_PRINTS
            string sqlcommand = string.Empty;

            // For a row that references another record, the PRINTS row with that PR_KEY, the same
            // PRINTS_ID and BATCH_NO equal to VAT_TRAN_NO gets STATUS_PRINTS set to XOA_HD.
            if ((Guid)row["PR_KEY_REFERENCE"] != Guid.Empty)
            {
                sqlcommand = "UPDATE PRINTS SET STATUS_PRINTS  ='"
                    +GARRERIA.ShareBusiness.Prints.SalePrintStatus.XOA_HD
                    + "' WHERE PR_KEY='" + row["PR_KEY_REFERENCE"]?.ToString()
                    + "' AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("prints_id")
                    + " AND BATCH_NO = " + GARRERIAMain.BuildParameterName("batch_no");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
                GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, row["PRINTS_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "batch_no", DbType.String, (string)row["VAT_TRAN_NO"]);
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }

        }

        /// <summary>
        /// For NOTIFICATION_TYPE '1' or '3' with a reference key other than Guid.Empty, marks the
        /// matching PRINTS rows with status XOA_HD and export type XOA and saves them by
        /// PR_KEY_PRINTS. Other types, and rows without a reference, change nothing.
        /// </summary>
        private void UpdatePrints(DataRow cturow)
        {

            // Kiểm tra xoá hóa đơn 
            Guid pr_key_noti;
            if (cturow["NOTIFICATION_TYPE"].ToString() == "1" || cturow["NOTIFICATION_TYPE"].ToString() == "3")
            {
                DataTable dtableprint = null;
                pr_key_noti = (Guid)cturow["PR_KEY_REFERENCE"];
                if (pr_key_noti != Guid.Empty)
                {
                    // Matches on PR_KEY_EINVOICE equal to the reference, the print id, and
                    // SERI_START equal to VAT_TRAN_NO as a number, so VAT_TRAN_NO must be numeric
                    // here; unlike Create_Prints_Warehouse, an empty value is not turned into 0.
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PRINTS WHERE PR_KEY_EINVOICE ='" + pr_key_noti.ToString() +
                         "' AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("prints_id") + " AND SERI_START = " + System.Convert.ToInt32(cturow["VAT_TRAN_NO"]));
                    GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, cturow["PRINTS_ID"].ToString());
                    dtableprint = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");

                    foreach (DataRow ddr in dtableprint.Rows)
                    {
                        ddr["STATUS_PRINTS"] = GARRERIA.ShareBusiness.Prints.SalePrintStatus.XOA_HD;
                        ddr["EXPORT_TYPE_ID"] = GARRERIA.ShareBusiness.Prints.ExportType.XOA;
                        if ((Guid)ddr["PR_KEY_EINVOICE"] == Guid.Empty)
                            ddr["PR_KEY_EINVOICE"] = cturow["PR_KEY"];
                    }


                    // UpdateTable is given insert, update and delete commands; the rows changed in
                    // the loop above are the ones with changes to send.
                    GARRERIAMain.DbMain.UpdateTable(dtableprint, GARRERIAMain.DbMain.CreateInsertCommand("PRINTS", dtableprint),
                        GARRERIAMain.DbMain.CreateUpdateCommand("PRINTS", dtableprint, "PR_KEY_PRINTS", ""),
                        GARRERIAMain.DbMain.CreateDeleteCommand("PRINTS", dtableprint, "PR_KEY_PRINTS"),
                        Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);
                }
            }
        }


        /// <summary>
        /// Marks the SALE row of the given voucher as "DEL" and removes that voucher's ledger, VAT
        /// and warehouse entries by the TRAN_ID and PR_KEY read from the voucher's ObjectList[0].
        /// Each removal goes through its own manager, all sharing this manager's DataLog table and
        /// IsDataLog flag.
        /// </summary>
        public void UpdatePostSale(GARRERIA.Base.Classes.ManagerBase voucherManaer)
        {
            DataTable dtable = null;
            Guid pr_key = (Guid)voucherManaer.ObjectList[0].GetValue("PR_KEY");
            dtable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM SALE WHERE PR_KEY='" + pr_key.ToString() + "' "), "SALE_TMP");
            // With no SALE row for the key nothing is changed, and the UpdateTable call has no
            // rows to send.
            if (dtable.Rows.Count > 0)
            {
                dtable.Rows[0]["STATUS"] = "DEL";
            }
            GARRERIAMain.DbMain.UpdateTable(dtable, GARRERIAMain.DbMain.CreateInsertCommand("SALE", dtable),
                GARRERIAMain.DbMain.CreateUpdateCommand("SALE", dtable, "PR_KEY", ""),
                GARRERIAMain.DbMain.CreateDeleteCommand("SALE", dtable, "PR_KEY"),
                Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);

            // DataLog is loaded with WHERE 1=0 to get an empty table with DATA_LOG's columns,
            // which the managers below share.
            if (DataLog == null)
            {
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
            }

            GARRERIA.AccBusiness.Ledger.LedgerManager ledgerMgr = null;
            GARRERIA.AccBusiness.Vat.Vat_Transaction vatMgr = null;
            GARRERIA.AccBusiness.Warehouse.WarehouseManager warehouseMgr = null; ;

            if (ledgerMgr == null)
            {
                ledgerMgr = new GARRERIA.AccBusiness.Ledger.LedgerManager(GARRERIAMain, GetDmNoLoad("DM_ORGANIZATION"), DataLog, GetDmNoLoad("DM_ACCOUNT"));
                ledgerMgr.IsDataLog = IsDataLog;
            }

            // Ledger entries are removed first, then VAT entries, then warehouse entries.
            ledgerMgr.RemoveAll(voucherManaer.ObjectList[0].GetValue("TRAN_ID").ToString(), pr_key);
            if (vatMgr == null)
            {
                vatMgr = new GARRERIA.AccBusiness.Vat.Vat_Transaction(GARRERIAMain, true, true, GetDm("DM_ORGANIZATION"), GetDmNoLoad("DM_ACCOUNT"), GetDmNoLoad("DM_PR_DETAIL"), GetDmNoLoad("DM_VAT_TAX"), GetDmNoLoad("DM_VAT_PURCHASE"));
                vatMgr.IsDataLog = IsDataLog;
            }
            vatMgr.RemoveAll(voucherManaer.ObjectList[0].GetValue("TRAN_ID").ToString(), pr_key);
            if (DataLog == null)
            {
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
            }
            if (warehouseMgr == null)
            {
                warehouseMgr = new GARRERIA.AccBusiness.Warehouse.WarehouseManager(GARRERIAMain, GetDmNoLoad("DM_ORGANIZATION"), DataLog);
                warehouseMgr.IsDataLog = IsDataLog;
            }
            warehouseMgr.RemoveAll(voucherManaer.ObjectList[0].GetValue("TRAN_ID").ToString(), pr_key);
        }

        /// <summary>
        /// Same steps as UpdatePostSale, reading and updating POS_SALE instead of SALE.
        /// </summary>
        public void UpdatePostPOSSale(GARRERIA.Base.Classes.ManagerBase voucherManaer)
        {
            DataTable dtable = null;
            Guid pr_key = (Guid)voucherManaer.ObjectList[0].GetValue("PR_KEY");
            dtable = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM POS_SALE WHERE PR_KEY='" + pr_key.ToString() + "' "), "SALE_TMP");
            if (dtable.Rows.Count > 0)
            {
                dtable.Rows[0]["STATUS"] = "DEL";
            }
            GARRERIAMain.DbMain.UpdateTable(dtable, GARRERIAMain.DbMain.CreateInsertCommand("SALE", dtable),
                GARRERIAMain.DbMain.CreateUpdateCommand("POS_SALE", dtable, "PR_KEY", ""),
                GARRERIAMain.DbMain.CreateDeleteCommand("POS_SALE", dtable, "PR_KEY"),
                Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);

            if (DataLog == null)
            {
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
            }

            GARRERIA.AccBusiness.Ledger.LedgerManager ledgerMgr = null;
            GARRERIA.AccBusiness.Vat.Vat_Transaction vatMgr = null;
            GARRERIA.AccBusiness.Warehouse.WarehouseManager warehouseMgr = null; ;

            if (ledgerMgr == null)
            {
                ledgerMgr = new GARRERIA.AccBusiness.Ledger.LedgerManager(GARRERIAMain, GetDmNoLoad("DM_ORGANIZATION"), DataLog, GetDmNoLoad("DM_ACCOUNT"));
                ledgerMgr.IsDataLog = IsDataLog;
            }

            ledgerMgr.RemoveAll(voucherManaer.ObjectList[0].GetValue("TRAN_ID").ToString(), pr_key);
            if (vatMgr == null)
            {
                vatMgr = new GARRERIA.AccBusiness.Vat.Vat_Transaction(GARRERIAMain, true, true, GetDm("DM_ORGANIZATION"), GetDmNoLoad("DM_ACCOUNT"), GetDmNoLoad("DM_PR_DETAIL"), GetDmNoLoad("DM_VAT_TAX"), GetDmNoLoad("DM_VAT_PURCHASE"));
                vatMgr.IsDataLog = IsDataLog;
            }
            vatMgr.RemoveAll(voucherManaer.ObjectList[0].GetValue("TRAN_ID").ToString(), pr_key);
            if (DataLog == null)
            {
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
            }
            if (warehouseMgr == null)
            {
                warehouseMgr = new GARRERIA.AccBusiness.Warehouse.WarehouseManager(GARRERIAMain, GetDmNoLoad("DM_ORGANIZATION"), DataLog);
                warehouseMgr.IsDataLog = IsDataLog;
            }
            warehouseMgr.RemoveAll(voucherManaer.ObjectList[0].GetValue("TRAN_ID").ToString(), pr_key);
        }
        #endregion

        /// <summary>
        /// Fills CONTACT_PERSON, TAX_FILE_NUMBER and PLACES of the header from the chosen partner
        /// in DM_PR_DETAIL, where PLACES is the DM_PROVINCES value for the partner's Province_id.
        /// Nothing changes without a valid header row or a matching partner.
        /// </summary>
        public void PrDetailChanged(string prdetailid)
        {
            if (mPrints_Notification.IsValidRow(0))
            {
                DataRow drPrdetail = GARRERIA.Base.Classes.ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);
                DataRow dr = mPrints_Notification.DataTable.Rows[0];
                if (drPrdetail != null)
                {
                    dr["CONTACT_PERSON"] = drPrdetail["CONTACT_PERSON"];
                    dr["TAX_FILE_NUMBER"] = drPrdetail["TAX_FILE_NUMBER"];
                    dr["PLACES"] = this.GARRERIAMain.TableManager.GetRowValue(GetDm("DM_PROVINCES"), "DM_PROVINCES", drPrdetail["Province_id"].ToString()); 
                }
            }
        }

        /// <summary>
        /// Reads STATUS straight from the database for the given key, and returns an empty string
        /// when no row exists or the status is null.
        /// </summary>
        public string GetStatusNoti(Guid prKey)
        {
            string sql = "SELECT STATUS FROM PRINTS_NOTIFICATION WHERE pr_key  = '" + prKey + "' ";
            object val = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (val != null && val != DBNull.Value)
            {
                return val.ToString();
            }
            return String.Empty;
        }


        /// <summary>
        /// Sets STATUS to PrintsNotification.WAIT and saves at once through UpdateData, so the
        /// sub-organization rule, the base save, the posted branch and logging all run as in any
        /// save. Skipped without a valid header row.
        /// </summary>
        public void Approve()
        {
            if (mPrints_Notification.IsValidRow(0))
            {
                mPrints_Notification.SetValue(0, "STATUS", PrintsNotification.WAIT);
                UpdateData();
            }
        }

        /// <summary>
        /// Same as Approve, but with PrintsNotification.CANCEL as the new status.
        /// </summary>
        public void UnApprove()
        {
            if (mPrints_Notification.IsValidRow(0))
            {
                mPrints_Notification.SetValue(0, "STATUS", PrintsNotification.CANCEL);
                UpdateData();
            }
        }

        #endregion
    }
}
