/*
 * Builds a per-item statistics table for a date range by combining approved stock rows and
 * movement rows from DbMain with grouped rows and daily stock snapshots from DBFTSERP.
 * DG_RESULT_DATA_IM_EX gathers item and unit IDs from three queries, turns the stock snapshots
 * into per-unit change rows, and then writes one summary row per item followed by per-unit rows
 * from AddUnitRows. NewResultRow zero-fills every accumulator column the two methods add to. The
 * static itemComon field carries the current item's name from the main loop into AddUnitRows, so
 * it must be set before each AddUnitRows call. The remaining methods load food-price, tank stock,
 * tank info and cache rows, and map tank IDs to names by string length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraReports.UI;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Utilities;
using Microsoft.Practices;
using System.Text.RegularExpressions;
using GARRERIA.HRMBusiness.JobOfferManagement;
using static GARRERIA.HRMBusiness.Report_Queries;
using static GARRERIA.HRMBusiness.HRM_Enum.HRM_Function;
using static GARRERIA.HRMBusiness.HRM_Enum.HRM_Document_Number;
using static GARRERIA.HRMBusiness.HRM__BUSSINESS.Document_Number;
using static GARRERIA.HRMBusiness.HRM__BUSSINESS.Cls_Payroll_Constant_Name;
using RestSharp;
using static GARRERIA.HRMBusiness.Report_Queries.ReportCACHE.CACHE_PROFILE;
using static GARRERIA.Base.Utilities.Functions;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.Digital
{
    public partial class Dg_Statistics
    {
        public Dg_Statistics() { }
        /// <summary>
        /// Holds the ITEM_NAME of the item being processed. It is static, so every call of
        /// DG_RESULT_DATA_IM_EX shares it, and AddUnitRows reads whatever value was written last.
        /// </summary>
        static string itemComon = string.Empty;
        /// <summary>
        /// Returns item rows with running IMPORT, EXPORT, REQUEST and SUPPLY totals, each followed
        /// by its unit rows. It throws when the stock query finds no rows, or finds rows for only
        /// one of the two days. Dates in DbMain are shifted by the TIME_CONVERT offsets, while
        /// DBFTSERP receives the dates unchanged.
        /// </summary>
        public static DataTable DG_RESULT_DATA_IM_EX(GARRERIAMain ftsmain, DateTime LAST_DAY, DateTime DAY_START, String field)
        {

            DataSet ResultDataSet = new DataSet();
            String sql = string.Empty;
            DataTable dataresutl = new DataTable();            
            DbCommand cmd = DbConfig.DbNullCmd;
            string f = string.Empty;
            // field is spliced into the SQL text at the grouping position, so it is used only if
            // it is non-empty and starts with a letter or underscore followed by letters, digits,
            // underscores or dots. Anything else, including null, falls back to NameField.UNIT_ID.
            if (FieldExtension.NotEquals(field, string.Empty) && Regex.IsMatch(field ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                f = field;
            } else
            {
                f = NameField.UNIT_ID;
            }

            sql = SQL_DG_STATISTICS_DATA_EX;
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            // The DbMain stock query gets both bounds moved forward by END_HOUR. Only APPROVED
            // rows are selected, and the first matching row per item later becomes rowStock.
            ftsmain.DbMain.AddInParameter(cmd, ParameterName.LAST_DAY, DbType.DateTime, LAST_DAY.AddHours(TIME_CONVERT.END_HOUR));
            ftsmain.DbMain.AddInParameter(cmd, ParameterName.DAY_START, DbType.DateTime, DAY_START.AddHours(TIME_CONVERT.END_HOUR));
            ftsmain.DbMain.AddInParameter(cmd, ParameterName.CLEARED_STATUS, DbType.Int32, Job_Tran_Status.APPROVED);

            DataTable dataStock = ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE);

            // The validated field f sits between the two constant fragments, so the grouping of
            // dataIM_EX_OTHER follows the chosen column.
            sql = SQL_DG_STATISTICS_DATA_EX_IMPORT + f + SQL_DG_STATISTICS_DATA_EX_IMPORT_GROUP;
            cmd = ftsmain.DBFTSERP.GetSqlStringCommand(sql);
            ftsmain.DBFTSERP.AddInParameter(cmd, ParameterName.LAST_DAY, DbType.DateTime, LAST_DAY);
            ftsmain.DBFTSERP.AddInParameter(cmd, ParameterName.DAY_START, DbType.DateTime, DAY_START);
            DataTable dataIM_EX_OTHER = ftsmain.DBFTSERP.LoadDataTable(cmd, NAME_TABLE.TABLE1);

            sql = SQL_DG_STATISTICS_DATA_EX_MM;
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            // The movement query adds END_MINUTE on top of END_HOUR, so its bounds differ from the
            // stock query's bounds by that many minutes.
            ftsmain.DbMain.AddInParameter(cmd, ParameterName.LAST_DAY, DbType.DateTime, LAST_DAY.AddHours(TIME_CONVERT.END_HOUR).AddMinutes(TIME_CONVERT.END_MINUTE));
            ftsmain.DbMain.AddInParameter(cmd, ParameterName.DAY_START, DbType.DateTime, DAY_START.AddHours(TIME_CONVERT.END_HOUR).AddMinutes(TIME_CONVERT.END_MINUTE));
            DataTable dataIM_EX = ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE2);

            // Item IDs from each table are joined with commas so they can be merged as text and
            // split again below.
            String ITEM = string.Join(Constant.COMMA, dataStock.AsEnumerable().Distinct().Select(c => c.Field<String>(ColumnName.ITEM_ID)).ToArray());
            String UNIT = string.Join(Constant.COMMA, dataIM_EX_OTHER.AsEnumerable().Distinct().Select(c => c.Field<String>(ColumnName.ITEM_ID)).ToArray());

            // Merging skips an empty side so the result never starts or ends with a comma. For
            // example, ITEM "A,B" and UNIT "" give "A,B", and ITEM "" and UNIT "C" give "C".
            String ss = ITEM != string.Empty ? ITEM + (UNIT != string.Empty ? Constant.COMMA + UNIT : string.Empty) : UNIT;

            String itemMM = string.Join(Constant.COMMA, dataIM_EX.AsEnumerable().Distinct().Select(c => c.Field<String>(ColumnName.ITEM_ID)).ToArray());
            String itemIDs = ss == string.Empty ? itemMM : ss + (itemMM != string.Empty ? Constant.COMMA + itemMM : string.Empty);
            // Splitting and then calling Distinct removes repeated IDs. For example, "A,B" merged
            // with itemMM "B,C" gives "A,B,B,C", which becomes A, B, C. If every source is empty,
            // the list holds one empty string, which the loop at 135 drops.
            List<string> listItem = itemIDs.Split(Constant.COMMA.ToCharArray()).Distinct().ToList();

            String unitMM = string.Join(Constant.COMMA, dataIM_EX.AsEnumerable().Distinct().Select(c => c.Field<String>(ColumnName.UNIT_ID)).ToArray());
            String unitOtherIDs = string.Join(Constant.COMMA, dataIM_EX_OTHER.AsEnumerable().Distinct().Select(c => c.Field<String>(ColumnName.UNIT_ID)).ToArray());
            // Unit IDs are merged the same way, with the movement table first, and then
            // deduplicated on the next line.
            String unitIDs = unitMM == string.Empty ? unitOtherIDs : unitMM + (unitOtherIDs != string.Empty ? Constant.COMMA + unitOtherIDs : string.Empty);
            List<string> listUnit = unitIDs.Split(Constant.COMMA.ToCharArray()).Distinct().ToList();

            // SC_HALL is bound as a single comma-separated string parameter named
            // NameField.UNIT_ID, not as one parameter per unit.
            String SC_HALL = string.Join(Constant.COMMA, listUnit.AsEnumerable().Select(c => c).ToArray());

            sql = SQL_DG_STATISTICS_DATA_EX_STOCK;
            cmd = ftsmain.DBFTSERP.GetSqlStringCommand(sql);
            ftsmain.DBFTSERP.AddInParameter(cmd, ParameterName.LAST_DAY, DbType.DateTime, LAST_DAY);
            ftsmain.DBFTSERP.AddInParameter(cmd, ParameterName.DAY_START, DbType.DateTime, DAY_START);
            ftsmain.DBFTSERP.AddInParameter(cmd, NameField.UNIT_ID, DbType.String, SC_HALL);
            ftsmain.DBFTSERP.LoadDataSet(cmd, ResultDataSet, NAME_TABLE.TABLE);
            // dataUnitChange copies only the schema of the stock rows. It is filled below, and the
            // EXPORT and IMPORT writes need the stock query to return those columns.
            DataTable dataUnitStock = ftsmain.DBFTSERP.LoadDataTable(cmd, NAME_TABLE.TABLE);
            DataTable dataUnitChange = dataUnitStock.Clone();

            if (dataUnitStock.Rows.Count > 0)
            {
                // Snapshot rows are matched by exact DateTime equality with the unshifted LAST_DAY
                // and DAY_START. A snapshot stamped with any time of day other than the argument's
                // exact time is not picked up.
                var stockLastDay = dataUnitStock.AsEnumerable().Where(c => c.Field<DateTime>(ColumnName.STOCK_DATE) == LAST_DAY);
                var stockDayStart = dataUnitStock.AsEnumerable().Where(c => c.Field<DateTime>(ColumnName.STOCK_DATE) == DAY_START);
                if (stockLastDay.Count() > 0 && stockDayStart.Count() > 0)
                {
                    DataTable tableLastDay = stockLastDay.CopyToDataTable();
                    DataTable tableDayStart = stockDayStart.CopyToDataTable();
                    foreach (DataRow rowLast in tableLastDay.Rows)
                    {
                        // SingleOrDefault throws if two day-start rows share a UNIT_ID. A unit
                        // with no start row counts as a start quantity of 0.
                        DataRow rowStart = tableDayStart.AsEnumerable().SingleOrDefault(c => c.Field<string>(ColumnName.UNIT_ID) == rowLast[ColumnName.UNIT_ID].ToString());
                        decimal startQty = rowStart != null ? Convert.ToDecimal(rowStart[ColumnName.STOCK_QTY]) : 0;
                        DataRow rowChange = dataUnitChange.NewRow();
                        rowChange[ColumnName.UNIT_ID] = rowLast[ColumnName.UNIT_ID];
                        rowChange[ColumnName.ITEM_ID] = rowLast[ColumnName.ITEM_ID];
                        rowChange[ColumnName.STOCK_DATE] = rowLast[ColumnName.STOCK_DATE];
                        rowChange[ColumnName.STOCK_QTY] = rowLast[ColumnName.STOCK_QTY];
                        // EXPORT is the rise in stock and IMPORT is the fall. For example, start
                        // 100 and last 70 give EXPORT -30 and IMPORT 30.
                        rowChange[NameField.EXPORT] = Convert.ToDecimal(rowLast[ColumnName.STOCK_QTY]) - startQty;
                        rowChange[NameField.IMPORT] = startQty - Convert.ToDecimal(rowLast[ColumnName.STOCK_QTY]);
                        dataUnitChange.Rows.Add(rowChange);
                    }
                }
                else if (stockLastDay.Count() > 0)
                {
                    throw new Exception(Constant.STOCK_START_NOT_EXIST);
                }
                else if (stockDayStart.Count() > 0)
                {
                    throw new Exception(Constant.STOCK_END_NOT_EXIST);
                }
            }
            else
            {
                // An empty stock result for the unit list stops the whole report.
                throw new Exception(Constant.unit_no_exit);
            }

            sql = SQL_DG_STATISTICS_ITEM;
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            // dataItem supplies both the per-item attributes and the column layout of the result
            // table.
            DataTable dataItem = ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE3);

            List<string> lstItem = new List<string>();
            // Empty IDs from the split are skipped, and any ID already in lstItem is not added
            // again.
            foreach (string itemId in listItem)
            {
                if (lstItem.Count() == 0)
                {
                    if (itemId != string.Empty)
                    {
                        lstItem.Add(itemId);
                    }
                }
                else if (!lstItem.Contains(itemId))
                {
                    if (itemId != string.Empty)
                    {
                        lstItem.Add(itemId);
                    }
                }
            }
            // Items are emitted in ascending string order of their IDs.
            lstItem = lstItem.OrderBy(x => x).ToList();

            // The result table takes dataItem's columns, so every column NewResultRow and the loop
            // write to must come from SQL_DG_STATISTICS_ITEM, apart from INDEX and TRAN_DATE.
            dataresutl = dataItem.Clone();
            // Columns.Add with only a name creates string-typed columns, so INDEX and TRAN_DATE
            // hold text.
            DataColumn colIndex = dataresutl.Columns.Add(NameField.INDEX);
            DataColumn colSetDefault = dataresutl.Columns.Add(ColumnName.TRAN_DATE);
            // Item rows are numbered from 1. Unit rows keep the 0 that NewResultRow writes.
            int colNo = 1;
            foreach (string item7 in lstItem)
            {
                int status = 0;
                string unitCurrent = string.Empty;
                DataTable dataImport = new DataTable();
                DataTable dataOther = new DataTable();
                DataTable dataChange = new DataTable();
                DataRow drResultRow = NewResultRow(dataresutl);
                // Each collected item ID must appear exactly once in dataItem. A second match
                // makes SingleOrDefault throw, and a missing match leaves getrows null for the
                // reads that follow.
                DataRow getrows = dataItem.AsEnumerable().SingleOrDefault(s => s.Field<string>(ColumnName.ITEM_ID) == item7);
                DataRow rowStock = null;
                drResultRow[colIndex] = colNo++;
                drResultRow[NameField.TD_5028] = getrows[NameField.TD_5028];
                drResultRow[NameField.DAILY_AVERAGE] = getrows[NameField.DAILY_AVERAGE];
                drResultRow[NameField.BALANCE] = getrows[NameField.BALANCE];
                // This has to be set before AddUnitRows at 298, which reads itemComon to choose
                // between CHECK_HALL and QTY.
                itemComon = getrows[GARRERIA.Base.Systems.NameField.ITEM_NAME].ToString();

                // dataChange holds this item's per-unit stock changes. It stays a column-less
                // empty table when there are none.
                if (dataUnitChange.AsEnumerable().Where(c => c.Field<String>(ColumnName.ITEM_ID) == item7).Count() > 0)
                {
                    dataChange = dataUnitChange.AsEnumerable().Where(c => c.Field<String>(ColumnName.ITEM_ID) == item7).CopyToDataTable();
                }
                if (dataIM_EX.AsEnumerable().OrderBy(c => c.Field<String>(ColumnName.UNIT_ID)).Where(c => c.Field<String>(ColumnName.ITEM_ID) == item7).Count() > 0)
                {
                    // Movements are sorted by TRAN_TYPE in descending order. Order matters here
                    // because the IMPORT_OTHER, EXPORT_OTHER and CHANGE branches subtract only
                    // while the running total is still positive.
                    dataImport = dataIM_EX.AsEnumerable().OrderByDescending(c => c.Field<String>(ColumnName.TRAN_TYPE)).Where(c => c.Field<String>(ColumnName.ITEM_ID) == item7).CopyToDataTable();
                }
                if (dataIM_EX_OTHER.AsEnumerable().Where(c => c.Field<String>(ColumnName.ITEM_ID) == item7).Count() > 0)
                {
                    dataOther = dataIM_EX_OTHER.AsEnumerable().Where(c => c.Field<String>(ColumnName.ITEM_ID) == item7).CopyToDataTable();
                }

                List<string> unitImport = dataImport.AsEnumerable().Distinct().Select(c => c.Field<String>(ColumnName.UNIT_ID)).ToList();
                List<string> unitOther = dataOther.AsEnumerable().Distinct().Select(c => c.Field<String>(ColumnName.UNIT_ID)).ToList();
                // unitCommon holds the units that have both movement rows and DBFTSERP rows for
                // this item. Only those units get the extra EXPORT credits below.
                List<string> unitCommon = unitImport.Where(c => unitOther.Contains(c)).ToList();
                // rowStock and rowOther are null when the item has no approved stock row or no
                // DBFTSERP row. Several branches below depend on them.
                rowStock = dataStock.AsEnumerable().FirstOrDefault(c => c.Field<String>(ColumnName.ITEM_ID) == item7);
                DataRow rowOther = dataOther.AsEnumerable().FirstOrDefault(c => c.Field<String>(ColumnName.ITEM_ID) == item7);

                // REQUEST sums CHECK_HALL, or QTY when the item name equals UNIT_TYPE_CAL.
                // Math.Round rounds half to even after each addition, so 2.5 accumulated from 0
                // becomes 2.
                foreach (DataRow rowOtherItem in dataOther.Rows)
                {
                    if (itemComon != Constant.UNIT_TYPE_CAL)
                    {
                        drResultRow[NameField.REQUEST] = Math.Round(Convert.ToDecimal(drResultRow[NameField.REQUEST]) + Convert.ToDecimal(rowOtherItem[ColumnName.CHECK_HALL]));
                    }
                    else
                    {
                        drResultRow[NameField.REQUEST] = Math.Round(Convert.ToDecimal(drResultRow[NameField.REQUEST]) + Convert.ToDecimal(rowOtherItem[ColumnName.QTY]));
                    }
                }

                // Stock-change EXPORT values are added only for units that also appear in
                // dataOther.
                foreach (DataRow rowChange in dataChange.Rows)
                {
                    if (unitOther.Contains(rowChange[ColumnName.UNIT_ID].ToString()))
                    {
                        drResultRow[NameField.EXPORT] = Math.Round(Convert.ToDecimal(drResultRow[NameField.EXPORT]) + Convert.ToDecimal(rowChange[NameField.EXPORT]));
                    }
                }

                foreach (DataRow lstSetQty in dataImport.Rows)
                {
                    string tranType = lstSetQty[ColumnName.TRAN_TYPE].ToString();
                    // unitCurrent follows the unit of the current movement row. Because rows are
                    // sorted by TRAN_TYPE, the same unit can come back after a different one.
                    if (unitCurrent != lstSetQty[ColumnName.UNIT_ID].ToString())
                    {
                        unitCurrent = lstSetQty[ColumnName.UNIT_ID].ToString();
                    }
                    // unitFind is null when the current unit is not in unitCommon, and that turns
                    // off the EXPORT credits.
                    string unitFind = unitCommon.FirstOrDefault(c => c == unitCurrent);
                    if (tranType == Dg_Trans_Type.IMPORT)
                    {
                        // Regular imports always raise IMPORT. A unit in unitCommon also gets the
                        // same quantity credited to EXPORT.
                        drResultRow[NameField.IMPORT] = Convert.ToDecimal(drResultRow[NameField.IMPORT]) + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                        if (unitFind != string.Empty && unitFind != null)
                        {
                            drResultRow[NameField.EXPORT] = Convert.ToDecimal(drResultRow[NameField.EXPORT]) + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                        }
                    }
                    if (tranType == Dg_Trans_Type.IMPORT_OTHER)
                    {
                        // The subtraction applies only while IMPORT is above zero, otherwise
                        // IMPORT is set to 0. For example, 5 minus 8 gives -3, while starting from
                        // 0 gives 0.
                        drResultRow[NameField.IMPORT] = Convert.ToDecimal(drResultRow[NameField.IMPORT]) > 0 ? Convert.ToDecimal(drResultRow[NameField.IMPORT]) - Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]) : 0;
                        if (unitFind != string.Empty && unitFind != null)
                        {
                            drResultRow[NameField.EXPORT] = Convert.ToDecimal(drResultRow[NameField.EXPORT]) + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                        }
                    }
                    if (tranType == Dg_Trans_Type.EXPORT)
                    {
                        drResultRow[NameField.EXPORT] = Convert.ToDecimal(drResultRow[NameField.EXPORT]) + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                    }
                    if (tranType == Dg_Trans_Type.EXPORT_OTHER)
                    {
                        // EXPORT_OTHER follows the same rule as IMPORT_OTHER, reducing EXPORT only
                        // while it is positive.
                        drResultRow[NameField.EXPORT] = Convert.ToDecimal(drResultRow[NameField.EXPORT]) > 0 ? Convert.ToDecimal(drResultRow[NameField.EXPORT]) - Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]) : 0;
                    }
                    if (tranType == Dg_Trans_Type.CHANGE)
                    {
                        // Change movements count only for common units. IN reduces IMPORT and
                        // credits EXPORT when the item has a stock row, and OUT reduces EXPORT
                        // when it has a DBFTSERP row. Any exception is swallowed, which skips the
                        // rest of that row's adjustments.
                        try
                        {
                            if (unitFind != string.Empty && unitFind != null)
                            {
                                if (rowStock != null)
                                {
                                    if (lstSetQty[NameField.IN_OUT_TRAN_TYPE].ToString() == HRM_Function.InOutType.IN)
                                    {
                                        drResultRow[NameField.IMPORT] = Convert.ToDecimal(drResultRow[NameField.IMPORT]) > 0 ? Convert.ToDecimal(drResultRow[NameField.IMPORT]) - Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]) : 0;
                                        if (unitFind != string.Empty && unitFind != null)
                                        {
                                            drResultRow[NameField.EXPORT] = Convert.ToDecimal(drResultRow[NameField.EXPORT]) + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                                        }
                                    }
                                }
                                if (rowOther != null)
                                {
                                    if (lstSetQty[NameField.IN_OUT_TRAN_TYPE].ToString() == HRM_Function.InOutType.OUT)
                                    {
                                        drResultRow[NameField.EXPORT] = Convert.ToDecimal(drResultRow[NameField.EXPORT]) > 0 ? Convert.ToDecimal(drResultRow[NameField.EXPORT]) - Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]) : 0;
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }

                // Without a stock row, TOTAL_IMPORT stays 0, TRAN_DATE stays DBNull and status
                // stays 0.
                if (rowStock != null)
                {
                    drResultRow[NameField.TOTAL_IMPORT] = rowStock[ColumnName.APPROVED_QTY];
                    drResultRow[ColumnName.TRAN_DATE] = rowStock[ColumnName.TRAN_DATE];
                    status = Convert.ToInt32(rowStock[ColumnName.CLOSE_STATUS]);
                }
                // SUPPLY is EXPORT minus REQUEST.
                drResultRow[NameField.SUPPLY] = Convert.ToDecimal(drResultRow[NameField.EXPORT]) - Convert.ToDecimal(drResultRow[NameField.REQUEST]);
                if (Convert.ToDecimal(drResultRow[NameField.REQUEST]) > 0)
                {
                    // This is a percentage of REQUEST and is skipped when REQUEST is 0 or less.
                    // For example, EXPORT 120 and REQUEST 100 give SUPPLY 20, which gives 20.
                    drResultRow[NameField.BEING_FEED_NOT_ARRIVED] = Convert.ToDecimal(drResultRow[NameField.SUPPLY]) / Convert.ToDecimal(drResultRow[NameField.REQUEST]) * 100;
                }
                // ACTUAL_IMPORT is filled only when CLOSE_STATUS is 0, or when there is no stock
                // row.
                if (status == 0)
                {
                    drResultRow[NameField.ACTUAL_IMPORT] = Convert.ToDecimal(drResultRow[NameField.TOTAL_IMPORT]) - Convert.ToDecimal(drResultRow[NameField.IMPORT]);
                }
                if (Convert.ToDecimal(drResultRow[NameField.TOTAL_IMPORT]) > 0)
                {
                    // For example, TOTAL_IMPORT 200 and IMPORT 50 give ACTUAL_IMPORT 150, which
                    // gives 75. A TOTAL_IMPORT of 0 or less leaves the value at 0.
                    drResultRow[NameField.ACTUAL_EXPORT] = Convert.ToDecimal(drResultRow[NameField.ACTUAL_IMPORT]) / Convert.ToDecimal(drResultRow[NameField.TOTAL_IMPORT]) * 100;
                }
                dataresutl.Rows.Add(drResultRow);
                // The item row is added first, so each item's unit rows follow it directly in the
                // result table.
                AddUnitRows(dataresutl, dataImport, dataOther, dataChange, unitCommon, rowStock, rowOther);
            }
            return dataresutl;
        }

        /// <summary>
        /// Adds one row per changed unit of the current item, and only for units that have
        /// movements or other-database rows.
        /// </summary>
        private static void AddUnitRows(DataTable dataresutl, DataTable dataImport, DataTable dataOther, DataTable dataChange, List<string> unitCommon, DataRow rowStock, DataRow rowOther)
        {
            foreach (DataRow rowChange in dataChange.Rows)
            {
                string unitId = rowChange[ColumnName.UNIT_ID].ToString();
                // All movements of the unit are selected here, so the branches below handle each
                // transaction type.
                EnumerableRowCollection<DataRow> unitImport = dataImport != null ? dataImport.AsEnumerable().Where(c => c.Field<string>(ColumnName.UNIT_ID) == unitId) : null;
                EnumerableRowCollection<DataRow> unitOther = dataOther != null ? dataOther.AsEnumerable().Where(c => c.Field<string>(ColumnName.UNIT_ID) == unitId) : null;
                // unitImport and unitOther are deferred queries, so each Count and CopyToDataTable
                // runs the filter again.
                int countImport = unitImport != null ? unitImport.Count() : 0;
                int countOther = unitOther != null ? unitOther.Count() : 0;
                decimal sumImport = 0;
                decimal sumChange = 0;
                if (countImport > 0 || countOther > 0)
                {
                    DataRow drUnitRow = NewResultRow(dataresutl);
                    string tranType = string.Empty;
                    // Unit rows store the unit ID in TD_5028 and keep INDEX 0, which sets them
                    // apart from numbered item rows.
                    drUnitRow[NameField.TD_5028] = unitId;
                    if (countImport > 0)
                    {
                        DataTable dataUnitImport = unitImport.CopyToDataTable();
                        string unitChange = string.Empty;
                        foreach (DataRow lstSetQty in dataUnitImport.Rows)
                        {
                            tranType = lstSetQty[ColumnName.TRAN_TYPE].ToString();
                            if (tranType == Dg_Trans_Type.IMPORT_OTHER)
                            {
                                // IMPORT_OTHER always lowers the unit's IMPORT, with no floor
                                // here. sumImport adds the quantity as a positive amount for use
                                // at 407.
                                drUnitRow[NameField.IMPORT] = Convert.ToDecimal(drUnitRow[NameField.IMPORT]) - Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                                sumImport = sumImport + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                            }
                            // Regular imports count for the unit only when the item has an
                            // approved stock row.
                            if (rowStock != null)
                            {
                                if (tranType == Dg_Trans_Type.IMPORT)
                                {
                                    drUnitRow[NameField.IMPORT] = Convert.ToDecimal(drUnitRow[NameField.IMPORT]) + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                                    sumImport = sumImport + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                                }
                            }
                            // Regular exports count for the unit only when the item has a DBFTSERP
                            // row.
                            if (rowOther != null)
                            {
                                if (tranType == Dg_Trans_Type.EXPORT)
                                {
                                    drUnitRow[NameField.EXPORT] = Convert.ToDecimal(drUnitRow[NameField.EXPORT]) + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                                }
                            }
                            if (tranType == Dg_Trans_Type.EXPORT_OTHER)
                            {
                                drUnitRow[NameField.EXPORT] = Convert.ToDecimal(drUnitRow[NameField.EXPORT]) - Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                            }
                            if (tranType == Dg_Trans_Type.CHANGE)
                            {
                                try
                                {
                                    if (unitChange == lstSetQty[ColumnName.UNIT_ID].ToString())
                                    {
                                        if (rowStock != null)
                                        {
                                            if (lstSetQty[NameField.IN_OUT_TRAN_TYPE].ToString() == HRM_Function.InOutType.IN)
                                            {
                                                drUnitRow[NameField.IMPORT] = Convert.ToDecimal(drUnitRow[NameField.IMPORT]) > 0 ? Convert.ToDecimal(drUnitRow[NameField.IMPORT]) - Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]) : 0;
                                                sumImport = sumImport + Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]);
                                            }
                                        }
                                        if (rowOther != null)
                                        {
                                            if (lstSetQty[NameField.IN_OUT_TRAN_TYPE].ToString() == HRM_Function.InOutType.OUT)
                                            {
                                                drUnitRow[NameField.EXPORT] = Convert.ToDecimal(drUnitRow[NameField.EXPORT]) > 0 ? Convert.ToDecimal(drUnitRow[NameField.EXPORT]) - Convert.ToDecimal(lstSetQty[ColumnName.QUANTITY]) : 0;
                                            }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    // When the unit has DBFTSERP rows, its stock-change EXPORT is credited and
                    // REQUEST is summed with the same CHECK_HALL or QTY choice as the item row.
                    // That choice depends on itemComon already holding this item's name.
                    if (unitOther.Count() > 0)
                    {
                        drUnitRow[NameField.EXPORT] = Convert.ToDecimal(drUnitRow[NameField.EXPORT]) + Convert.ToDecimal(rowChange[NameField.EXPORT]);
                        foreach (DataRow rowOtherItem in unitOther.CopyToDataTable().Rows)
                        {
                            if (itemComon != Constant.UNIT_TYPE_CAL)
                            {
                                drUnitRow[NameField.REQUEST] = Math.Round(Convert.ToDecimal(drUnitRow[NameField.REQUEST]) + Convert.ToDecimal(rowOtherItem[ColumnName.CHECK_HALL]));
                            }
                            else
                            {
                                drUnitRow[NameField.REQUEST] = Math.Round(Convert.ToDecimal(drUnitRow[NameField.REQUEST]) + Convert.ToDecimal(rowOtherItem[ColumnName.QTY]));
                            }
                        }
                    }
                    string unitFind = unitCommon.FirstOrDefault(c => c == unitId);
                    // This applies only when the item has both row kinds and the unit is common.
                    // With sumChange at 0, a positive IMPORT is kept and any other value becomes
                    // 0. A positive EXPORT gains sumImport, so EXPORT 50 with sumImport 30 gives
                    // 80, while EXPORT -10 gives 0.
                    if (rowStock != null && rowOther != null)
                    {
                        if (unitFind != string.Empty && unitFind != null)
                        {
                            drUnitRow[NameField.IMPORT] = Convert.ToDecimal(drUnitRow[NameField.IMPORT]) > 0 ? sumChange + Convert.ToDecimal(drUnitRow[NameField.IMPORT]) : 0;
                            drUnitRow[NameField.EXPORT] = Convert.ToDecimal(drUnitRow[NameField.EXPORT]) > 0 ? sumImport + Convert.ToDecimal(drUnitRow[NameField.EXPORT]) : 0;
                        }
                    }
                    // A unit row's SUPPLY is its own EXPORT minus REQUEST. Unit rows get no
                    // percentages.
                    drUnitRow[NameField.SUPPLY] = Convert.ToDecimal(drUnitRow[NameField.EXPORT]) - Convert.ToDecimal(drUnitRow[NameField.REQUEST]);
                    dataresutl.Rows.Add(drUnitRow);
                }
            }
        }

        /// <summary>
        /// Zero-fills every column the report adds to, because Convert.ToDecimal throws on DBNull.
        /// The table passed in must contain all of these columns.
        /// </summary>
        static DataRow NewResultRow(DataTable data3)
        {
            DataRow dr = data3.NewRow();
            dr[NameField.INDEX] = 0;
            dr[NameField.TD_5028] = string.Empty;
            dr[NameField.DAILY_AVERAGE] = 0;
            dr[NameField.BALANCE] = 0;
            dr[NameField.TOTAL_IMPORT] = 0;
            dr[NameField.ACTUAL_IMPORT] = 0;
            dr[NameField.ACTUAL_EXPORT] = 0;
            dr[NameField.REQUEST_EXPORT] = 0;
            dr[NameField.REQUEST] = 0;
            dr[NameField.SUPPLY] = 0;
            dr[NameField.BEING_FEED_NOT_ARRIVED] = 0;
            dr[NameField.BEING_FEED_ARRIVED] = 0;
            dr[NameField.IMPORT] = 0;
            dr[NameField.EXPORT] = 0;
            return dr;
        }

        /// <summary>
        /// Runs the food-price query on DBFTSERP with date parameters and returns the loaded table.
        /// </summary>
        public static DataTable LoadDateExport(GARRERIAMain ftsmain,
      DateTime LAST_DAY, DateTime DAY_START)
        {
            string sql = ReportQueries.SQL_DG_STATISTICS_DATA_FOODPRICE;

            DbCommand cmd = ftsmain.DBFTSERP.GetSqlStringCommand(sql);
            ftsmain.DBFTSERP.AddInParameter(cmd, ParameterName.LAST_DAY, DbType.DateTime, DAY_START);
            ftsmain.DBFTSERP.AddInParameter(cmd, ParameterName.DAY_START, DbType.DateTime, DAY_START);

            return ftsmain.DBFTSERP.LoadDataTable(cmd, NAME_TABLE.TABLE);
        }

        /// <summary>
        /// Loads stock rows from DBFTSERP, with the same DAY_START bound to both date parameters so
        /// the query spans a single date.
        /// </summary>
        public static DataTable LoadDataTankReport(GARRERIAMain ftsmain, DateTime DAY_START)
        {
            string sql = ReportQueries.SQL_LIST_STOCK;

            DbCommand cmd = ftsmain.DBFTSERP.GetSqlStringCommand(sql);
            ftsmain.DBFTSERP.AddInParameter(cmd, ParameterName.LAST_DAY, DbType.DateTime, Convert.ToDateTime(DAY_START));
            ftsmain.DBFTSERP.AddInParameter(cmd, ParameterName.DAY_START, DbType.DateTime, Convert.ToDateTime(DAY_START));

            return ftsmain.DBFTSERP.LoadDataTable(cmd, NAME_TABLE.TABLE);
        }


        /// <summary>
        /// The WHERE fragment is appended only for a non-empty listTank, but the UNIT_ID parameter
        /// is bound in both cases with the raw value.
        /// </summary>
        public static DataTable GetListTankBarem(GARRERIAMain ftsmain, string listTank)
        {
            string WHERE = string.Empty;
            if (string.IsNullOrEmpty(listTank))
            {
                WHERE = "";
            }
            else
            {
                WHERE = ReportQueries.WHERE_ITEM_LIST_INFO;
            }
            string sql = ReportQueries.SELECT_ITEM_LIST_INFO + WHERE + Report_Queries.ReportQueries.ORDER_BY;
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, NameField.UNIT_ID, DbType.String, listTank);
            return ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE1);
        }

        /// <summary>
        /// With an empty ITEM_ID, every row from SELECT_ITEM_LIST_INFO_1 is returned.
        /// </summary>
        public static DataTable GetListTankInfo(GARRERIAMain ftsmain, string ITEM_ID)
        {
            string selectstr = Report_Queries.ReportQueries.SELECT_ITEM_LIST_INFO_1;
            if (FieldExtension.NotEquals(ITEM_ID, string.Empty))
            {
                selectstr += ReportQueries.WHERE_ITEM_ID;
            }
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(selectstr);

            // This check must match the one at 480 so the ITEM_ID parameter is bound exactly when
            // the WHERE fragment that uses it is present.
            if (FieldExtension.NotEquals(ITEM_ID, string.Empty))
            {
                ftsmain.DbMain.AddInParameter(cmd, NameField.ITEM_ID, DbType.String, ITEM_ID);
            }
            return ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE);
        }

        /// <summary>
        /// Loads DbMain stock transactions for the single DAY parameter.
        /// </summary>
        public static DataTable LoadDataTankTrans(GARRERIAMain ftsmain, DateTime DAY_START)
        {
            string sql = ReportQueries.SQL_ITEM_STOCK_TRAN;

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, ParameterName.DAY, DbType.DateTime, Convert.ToDateTime(DAY_START));
            return ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE);
        }



        /// <summary>
        /// Builds rows of tank quantities for DAY_START. Each row is marked Arrive or Wait_Click
        /// depending on whether the cache has an approved entry for that ID and tank. Only detail
        /// rows where FROM_INDEX is below TO_INDEX produce output.
        /// </summary>
        public static DataTable LoadDataTankMM(GARRERIAMain ftsmain, DateTime DAY_START)
        {
            DataSet dataset = new DataSet();
            string query = Report_Queries.SQL_GET_MAX;
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, ParameterName.DAY_START, DbType.DateTime, DAY_START);
            DataTable dataGetMas = ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE);


            EnumerableRowCollection<System.Data.DataRow> aa = dataGetMas.AsEnumerable();
            // The ID column of dataGetMas must be decimal here, while the cache filter at 552
            // reads ID as int.
            var bb = aa.Select(i => i.Field<decimal>(ColumnName.ID));
            var groupedMMNOs = bb.ToList().Distinct().OrderBy(i => i).Select(i => i).ToList();
            // Distinct, sorted IDs are joined with commas, so 7, 3, 7 becomes "3,7". With no IDs,
            // Constant.EDIT_CASH is spliced in its place.
            string mms = groupedMMNOs.Count > 0 ? string.Join(Constant.COMMA, groupedMMNOs) : Constant.EDIT_CASH;

            query = ReportQueries.SQL_SELECT_TANK;
            cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            DataTable dataTank = ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE);

            // The ID list text is placed directly into the cache and detail queries between their
            // constant fragments.
            query = ReportQueries.SQL_SELECT_CACHE + mms + ReportQueries.SQL_SELECT_CACHE_ORDER;
            cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            DataTable cache = ftsmain.DbMain.LoadDataTable(cmd, NAME_TABLE.TABLE1);

            query = ReportQueries.SELECT_DETAIL_MMCACHE + mms + ReportQueries.SELECT_DETAIL_MMCACHE_ORDER;
            cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            // The detail window runs from START_HOUR on DAY_START to START_HOUR on the next day.
            ftsmain.DbMain.AddInParameter(cmd, NameField.FROM_DATECACHE, DbType.DateTime, DAY_START.AddHours(TIME_CONVERT.START_HOUR));
            ftsmain.DbMain.AddInParameter(cmd, NameField.TO_DATECACHE, DbType.DateTime, DAY_START.AddDays(1).AddHours(TIME_CONVERT.START_HOUR));
            DataTable detail = ftsmain.DbMain.LoadDataTable(cmd, ReportReportOnCache.CACHE_OUT_STORE);
            // STATUS is dropped before grouping. GroupTable groups by CACHE_GROUP_FIELDS and sums
            // CACHE_SUM_FIELDS, and the grouped table is then read from the dataset under
            // CACHE_OUT_STORE_ORDER.
            detail.Columns.Remove(ColumnName.STATUS);
            dataset.Tables.Add(detail);
            GARRERIA.Base.Utilities.Functions.GroupTable(dataset, ReportReportOnCache.CACHE_OUT_STORE, ReportReportOnCache.CACHE_OUT_STORE_ORDER,
                ReportReportOnCache.CACHE_GROUP_FIELDS, ReportReportOnCache.CACHE_SUM_FIELDS);
            DataTable detailGroup = dataset.Tables[ReportReportOnCache.CACHE_OUT_STORE_ORDER];

            query = ReportQueries.SELECT_TANK_RESULT;
            // result provides the output columns that each new tank row is filled into.
            DataTable result = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(query), NAME_TABLE.TABLE2);

            foreach (System.Data.DataRow dr in dataGetMas.Rows)
            {
                int maxValue = Convert.ToInt32(dr[ColumnName.MAX_CACHE]);
                int id = Convert.ToInt32(dr[ColumnName.ID].ToString());
                // The filter string is built from FILTER_ID, the numeric ID and a closing quote.
                DataRow[] detailRows = detailGroup.Select(ReportQueries.FILTER_ID + id.ToString() + Constant.QUOTE);
                int index = 0;
                while (index < detailRows.Length)
                {
                    System.Data.DataRow detailRow = detailRows[index];
                    int fromIndex = Convert.ToInt32(detailRow[ColumnName.FROM_INDEX]);
                    int toIndex = Convert.ToInt32(detailRow[ColumnName.TO_INDEX]);
                    int tankId = Convert.ToInt32(detailRow[ColumnName.TANK_ID]);
                    // approved matches the cache rows with the same ID, the tank's ID as text in
                    // UNIT_ID, and APPROVED status.
                    var approved = cache.AsEnumerable().Where(c => c.Field<int>(ColumnName.ID) == id
                        && c.Field<string>(ColumnName.UNIT_ID) == tankId.ToString()
                        && c.Field<int>(ParameterName.CLEARED_STATUS) == Job_Tran_Status.APPROVED);
                    if (fromIndex < toIndex)
                    {
                        string tankName = LoadNameTank(tankId.ToString());
                        DataRow drResult = result.NewRow();
                        // For example, MAX_CACHE 500, FROM_INDEX 120 and TO_INDEX 300 give 380
                        // when approved and 180 otherwise.
                        if (approved.Count() > 0)
                        {
                            drResult[ColumnName.STATUS_NAME] = CACHE_REPORT.Arrive;
                            drResult[ColumnName.QUANTITY] = maxValue - fromIndex;
                        }
                        else
                        {
                            drResult[ColumnName.STATUS_NAME] = CACHE_REPORT.Wait_Click;
                            drResult[ColumnName.QUANTITY] = toIndex - fromIndex;
                        }
                        // At least one dataTank row must match the mapped tank name, because
                        // ITEM_ID and TD_5028 are read from the first match.
                        DataRow[] tankRows = dataTank.Select(ReportQueries.FILTER_TANK_CODE + tankName + Constant.QUOTE);
                        drResult[ColumnName.TANK_ID] = tankName;
                        drResult[ColumnName.ITEM_ID] = tankRows[0][ColumnName.ITEM_ID].ToString();
                        drResult[NameField.TD_5028] = tankRows[0][NameField.TD_5028].ToString();
                        result.Rows.Add(drResult);
                    }
                    index += 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a tank ID by its length. At 114 characters the ID is kept as is. At 116 the result
        /// is F_NT plus the text after the first dash, and the ID needs at least one dash. At 68 it
        /// gets the LEFT_JOYSTICK prefix, and at 70 the F_NT prefix. Any other length returns an
        /// empty string.
        /// </summary>
        public static string LoadNameTank(string TankIdOld)
        {

            string iNameDirectory = string.Empty;

            if (TankIdOld.Length == 114)
            {
                iNameDirectory = TankIdOld;
            }
            else if (TankIdOld.Length == 116)
            {
                string input = TankIdOld;
                string[] strColl = input.Split('-');

                iNameDirectory = NameField.F_NT + strColl[1];
            }
            else if (TankIdOld.Length == 68)
            {
                iNameDirectory = Constant.LEFT_JOYSTICK + TankIdOld;
            }
            else if (TankIdOld.Length == 70)
            {
                iNameDirectory = NameField.F_NT + TankIdOld;
            }

            return iNameDirectory;
        }

        /// <summary>
        /// Uses the same length rules and prefixes as LoadNameTank. A change to one mapping leaves
        /// the two out of step unless it is made in both.
        /// </summary>
        public static string SavePdfFolder(string TankIdOld)
        {

            string iNameDirectory = string.Empty;

            if (TankIdOld.Length == 114)
            {
                iNameDirectory = TankIdOld;
            }
            else if (TankIdOld.Length == 116)
            {
                string input = TankIdOld;
                string[] strColl = input.Split('-');

                iNameDirectory = NameField.F_NT + strColl[1];
            }
            else if (TankIdOld.Length == 68)
            {
                iNameDirectory = Constant.LEFT_JOYSTICK + TankIdOld;
            }
            else if (TankIdOld.Length == 70)
            {
                iNameDirectory = NameField.F_NT + TankIdOld;
            }

            return iNameDirectory;
        }
    }
}
