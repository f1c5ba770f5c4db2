/*
 * Loads service bill payment records into a shared DataSet and rewrites some loaded values for
 * display. The constructor loads rows unless an empty object is requested, then registers the
 * field list. LoadOtherDm adds the lookup tables for customers, pay methods, statuses, service
 * bills and times, each only if it is absent. LoadData builds its SQL from script files, binds
 * Status, Day_Start and Day_End, then, when Status is empty or one of five named statuses, sets a
 * text label in each row's DATE_CREATE and decrypts its PAYMENT. LoadEmptyData and LoadData both
 * end by pointing DataTable at the table named TableName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Global;
using GARRERIA.Tools;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Service_Bill_Payment : ObjectBase
    {
        /// <summary>
        /// Start of the date range; it is bound as the Day_Start parameter only when Condittion is
        /// non-empty.
        /// </summary>
        public DateTime Day_Start;
        /// <summary>
        /// End of the date range; like Day_Start, it is bound only when Condittion is non-empty.
        /// </summary>
        public DateTime Day_End;
        /// <summary>
        /// Status filter and label selector: empty means no status clause and applies both label
        /// rule sets in LoadData.
        /// </summary>
        public string Status = string.Empty;
        public bool Is_Manager;
        /// <summary>
        /// Rows are loaded before the field list is built, and only when isEmpty is false;
        /// nodanhmuc goes to the base and later makes LoadOtherDm skip every lookup table.
        /// </summary>
        public MELTETIX_Service_Bill_Payment(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc) : base(garreriaMain, MELTETIXTables.SERVICE_BILL_PAYMENT, nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not add
            // duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.ID, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.REG_NO, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.ID_CUSTOMER, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.NOTES, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.NUMBER, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.AMOUNT, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.DISCOUNT_ORDER, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.ID_CALCULATE, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.TIME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.YEAR, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.MONTH, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.WEEK, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.STATUS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.ID_CREATOR, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.CREATOR, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.DATE_CREATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.PAYMENT, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.APPROVER, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.ID_APPROVER, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.DATE_APPROVE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.E_FILE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.SOURCE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.CANCELER, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.ID_CANCELER, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.DATE_CANCEL, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.PAY_BY, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.USED, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.BALANCE, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.MONTH_USED, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MELTETIXFields.QR_CODE, DbType.String));


            // CODE is not registered above and is named here as the excluded field.
            ExcludedFieldList = MELTETIXFields.CODE;
        }

        public override void LoadOtherDm()
        {
            // Each lookup is added only when DataSet has no table of that name yet, so repeated
            // calls neither reload nor try to add a second table with the same name.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(MELTETIXCombos.MELTETIX_CUSTOMER) < 0)
                {
                    // Unlike the other lookups, the customer lookup is keyed by CODE rather than
                    // ID.
                    DataTable objDT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MELTETIXCombos.MELTETIX_CUSTOMER, MELTETIXFields.CODE, MELTETIXFields.NAME);
                }
                if (DataSet.Tables.IndexOf(MELTETIXCombos.MELTETIX_PAY_BY) < 0)
                {
                    DataTable objDT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MELTETIXCombos.MELTETIX_PAY_BY, MELTETIXFields.ID, MELTETIXFields.NAME);
                }
                if (DataSet.Tables.IndexOf(MELTETIXCombos.STATUS) < 0)
                {
                    // The status combo is built by hand from MELTETIX_Status with ID and NAME
                    // columns, so it has the same shape as the generated combos.
                    var lstStatus = MELTETIX_Status.GetAllStatus(GARRERIAMain);
                    DataTable combo = new DataTable();
                    combo.TableName = MELTETIXCombos.STATUS;
                    DataColumn columnID = combo.Columns.Add(GARRERIAFields.ID);
                    DataColumn columnName = combo.Columns.Add(GARRERIAFields.NAME);

                    foreach (var item in lstStatus)
                    {
                        DataRow inserRow = combo.NewRow();
                        inserRow[GARRERIAFields.ID] = item.Id;
                        inserRow[GARRERIAFields.NAME] = item.Name;
                        combo.Rows.Add(inserRow);
                    }
                    // The table is added only after every status row is filled, so the combo never
                    // appears half-built in DataSet.
                    DataSet.Tables.Add(combo);
                }

                if (DataSet.Tables.IndexOf(MELTETIXCombos.MELTETIX_SERVICE_BILL) < 0)
                {
                    string DbOrder = MELTETIXTables.SERVICE_BILL;
                    // Service bill numbers are read from the SERVICE_BILL table, with ID as the
                    // key and REG_NO as the display column.
                    DataTable order = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, MELTETIXCombos.MELTETIX_SERVICE_BILL, MELTETIXFields.ID, MELTETIXFields.REG_NO, DbOrder);
                }

                if (DataSet.Tables.IndexOf(MELTETIXCombos.MELTETIX_TIMES) < 0)
                {
                    DataTable objDT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MELTETIXCombos.MELTETIX_TIMES, MELTETIXFields.ID, MELTETIXFields.NAME);
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 01 = 02 is false for every row, so if it is used as the filter the
            // load brings back the columns but no rows.
            string strSQL = Functions.ParseLoadSql("MELTETIXLinhKinhDoanh.sql", TableName, "01 = 02");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded only here in this class, so they follow an empty load but
            // not LoadData.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // 01 = 01 holds for every row, which leaves the base query unfiltered.
            string strSQL = Functions.ParseLoadSql("DMPayroll.sql", TableName, "01 = 01");
            if (string.Compare(Condittion, string.Empty) != 0)
            {
                // Only the odd slots, 1, 3, 5 and 7, are overwritten below: slot 1 receives the
                // SQL and the rest receive parameter names, and string.Format then places them
                // into TRAN_FILTER.
                string[] param = Functions.String2Array("1$Filter$2$DayStart$3$DayEnd$4$Status");
                param[1] = strSQL;
                param[3] = "Day_Start";
                param[5] = "Day_End";
                param[7] = "Status";
                strSQL = string.Format(MELTETIXFields.TRAN_FILTER, param);
                /// check status to filter

                if (string.Compare(Status, string.Empty) != 0)
                {
                    // The --+ marker in the formatted SQL becomes the status clause, which is
                    // bound to @STATUS.
                    strSQL = strSQL.Replace("--+", "AND A.STATUS = @STATUS");
                    if (string.Compare(Status, MELTETIX_Status.WAITTING) == 0 ||
                        string.Compare(Status, MELTETIX_Status.CHECK) == 0)
                    {
                        // For WAITTING and CHECK the SQL is reloaded from a different script, so
                        // the date filter and status clause built above are not part of the
                        // executed text.
                        strSQL = Functions.ParseLoadSql("DMPayrollUCNghiepVu.sql", TableName, "01 = 01");
                    }
                }
            }
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The status parameter is always added, even when Status is empty.
            GARRERIAMain.DbMain.AddInParameter(objCommand, GARRERIAParameters.STATUS_DATE, DbType.String, Status);
            if (string.Compare(Condittion, string.Empty) != 0)
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, "Day_Start", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(objCommand, "Day_End", DbType.DateTime, Day_End);
            }
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);

            if (string.Compare(Status, MELTETIX_Status.WAITTING) == 0 ||
                string.Compare(Status, MELTETIX_Status.CHECK) == 0)
            {

                #region Add description to column
                foreach (DataRow objRow in DataSet.Tables[TableName].Rows)
                {
                    DataRow row = objRow as DataRow;
                    // Example: NUMBER 0 gives the zero-remaining label; NUMBER 3 gives the
                    // three-remaining label; NUMBER 12 gives one label under CHECK and another
                    // otherwise; NUMBER 5 leaves DATE_CREATE as loaded.
                    if (Convert.ToDecimal(row[MELTETIXFields.NUMBER].ToString()) == 0)
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Còn 0 buổi";
                    }
                    // The left test adds nothing, so this branch runs only when NUMBER is exactly
                    // 3.
                    if((0 < Convert.ToDecimal(row[MELTETIXFields.NUMBER].ToString())) && Convert.ToDecimal(row[MELTETIXFields.NUMBER].ToString()) == 3)
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Còn 3 giờ";
                    }
                    if ( Convert.ToDecimal(row[MELTETIXFields.NUMBER].ToString()) > 10)
                    {
                        // Above 10, the label wording depends on whether the row's own status is
                        // CHECK.
                        if (string.Compare(row[MELTETIXFields.STATUS].ToString(), MELTETIX_Status.CHECK) == 0)
                        {
                            row[MELTETIXFields.DATE_CREATE] = "Còn dưới 10 buổi";
                        } else
                        {
                            row[MELTETIXFields.DATE_CREATE] = "Còn dưới 10 giờ";
                        }
                    }

                    // PAYMENT is stored encrypted and replaced in place with the decrypted text,
                    // so the DataSet then holds plain values for these rows.
                    row[MELTETIXFields.PAYMENT] = Functions.Decrypt(row[MELTETIXFields.PAYMENT].ToString());
                }
                #endregion

            }
            if (string.Compare(Status, MELTETIX_Status.APPROVED) == 0 ||
                string.Compare(Status, MELTETIX_Status.CANCEL) == 0 ||
                string.Compare(Status, MELTETIX_Status.USER_CHECK) == 0)
            {
                #region Add description to column
                foreach (DataRow objRow in DataSet.Tables[TableName].Rows)
                {
                    DataRow row = objRow as DataRow;
                    // Here the label follows each row's own STATUS rather than the Status field,
                    // so a row whose status matches none of the three keeps its DATE_CREATE
                    // unchanged.
                    if (string.Compare(row[MELTETIXFields.STATUS].ToString(), MELTETIX_Status.APPROVED) == 0) /// Approved
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Trả thành công";
                    }
                    else if (string.Compare(row[MELTETIXFields.STATUS].ToString(), MELTETIX_Status.CANCEL) == 0) /// Cancel
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Hủy thanh toán";
                    }
                    else if (string.Compare(row[MELTETIXFields.STATUS].ToString(), MELTETIX_Status.USER_CHECK) == 0) /// User Check
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Đã chuyển kế toán";
                    }
                    row[MELTETIXFields.PAYMENT] = Functions.Decrypt(row[MELTETIXFields.PAYMENT].ToString());
                }
                #endregion
            }
            // Statuses other than the five named above, and empty, skip every post-processing
            // loop, so their PAYMENT values stay as loaded.
            if (string.Compare(Status, string.Empty) == 0)
            {
                #region Add description to column
                foreach (DataRow objRow in DataSet.Tables[TableName].Rows)
                {
                    DataRow row = objRow as DataRow;
                    if (Convert.ToDecimal(row[MELTETIXFields.NUMBER].ToString()) == 0)
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Còn 0 buổi";
                    }
                    if((0 < Convert.ToDecimal(row[MELTETIXFields.NUMBER].ToString())) && Convert.ToDecimal(row[MELTETIXFields.NUMBER].ToString()) == 3)
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Còn 3 giờ";
                    }
                    if ( Convert.ToDecimal(row[MELTETIXFields.NUMBER].ToString()) > 10)
                    {
                        if (string.Compare(row[MELTETIXFields.STATUS].ToString(), MELTETIX_Status.CHECK) == 0)
                        {
                            row[MELTETIXFields.DATE_CREATE] = "Còn dưới 10 buổi";
                        } else
                        {
                            row[MELTETIXFields.DATE_CREATE] = "Còn dưới 10 giờ";
                        }
                    }
                    // The status labels are applied after the NUMBER labels, so an APPROVED row
                    // with NUMBER 0 ends with the approved label.
                    if (string.Compare(row[MELTETIXFields.STATUS].ToString(), MELTETIX_Status.APPROVED) == 0) /// Approved
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Trả thành công";
                    } else if (string.Compare(row[MELTETIXFields.STATUS].ToString(), MELTETIX_Status.CANCEL) == 0) /// Cancel
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Hủy thanh toán";
                    } else if (string.Compare(row[MELTETIXFields.STATUS].ToString(), MELTETIX_Status.USER_CHECK) == 0) /// User Check
                    {
                        row[MELTETIXFields.DATE_CREATE] = "Đã chuyển kế toán";
                    }
                    row[MELTETIXFields.PAYMENT] = Functions.Decrypt(row[MELTETIXFields.PAYMENT].ToString());
                }
                #endregion
            }
            // DataTable is set after the rows are rewritten, so callers see the labelled and
            // decrypted values.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
