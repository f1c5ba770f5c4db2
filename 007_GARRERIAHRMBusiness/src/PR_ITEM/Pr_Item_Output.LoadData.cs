/*
 * Loads the payroll item records for one item ID, month, year and organisation into the object's
 * DataSet, then builds a per-employee wide table with one group of decimal columns per item code.
 * Four parameterised commands fill the item-detail, item, wage and main tables, each given a
 * primary key for the lookups that follow. Main-table rows whose item code has no item-table row
 * are marked deleted. When the item ID is longer than three characters, the remaining rows are
 * pivoted into the PR_ITEM_TABLE, employees from one more query are added with zero amounts, and
 * the bonus fields are set from the first-line amount.
 */
#region using ...
using System;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
#endregion using ...


namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Class Pr_Item_Output.
    /// </summary>
    public partial class Pr_Item_Output : ObjectBase
    {
        /// <summary>
        /// Gets the data.
        /// </summary>
        public override void LoadData()
        {
            DbCommand cmd;

            string strPostSQL = String.Empty;
            // Clears the detail table before reloading so that rows from an earlier call do not
            // stay next to the new result.
            if (DataSet.Tables.IndexOf(Pr_ItemLookupInput.PR_ITEM_DETAIL_TABLE) >= 0)
            {
                DataSet.Tables[Pr_ItemLookupInput.PR_ITEM_DETAIL_TABLE].Clear();
            }

            string[] arrParam = new string[6];
            arrParam[0] = "System.Data.Common.DbCommand cmd = null;";
            arrParam[1] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.MONTH_STR);
            arrParam[2] = "string strPostSQL = ";
            arrParam[3] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.YEAR);
            arrParam[4] = ";";
            arrParam[5] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.PR_ITEM_ID);

            strPostSQL = string.Concat(arrParam);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strPostSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.MONTH_STR, DbType.String, this.mMonthStr);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.YEAR, DbType.String, this.mYearStr);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.PR_ITEM_ID, DbType.String, this.mPrItemID);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Pr_ItemLookupInput.PR_ITEM_DETAIL_TABLE);
            DataTable dt = DataSet.Tables[Pr_ItemLookupInput.PR_ITEM_DETAIL_TABLE];
            // The detail rows are keyed on PR_ITEM_ID plus ITEM_CODE. If the result holds two rows
            // with the same pair, setting the key throws.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[Pr_Item.FieldNames.PR_ITEM_ID], dt.Columns[Pr_Item.FieldNames.ITEM_CODE] };

            if (DataSet.Tables.IndexOf(Pr_ItemLookupInput.PR_ITEM_TABLE) > 0)
            {
                DataSet.Tables[Pr_ItemLookupInput.PR_ITEM_TABLE].Clear();
            }
            // The item lookup takes only the item ID parameter. Its rows set which item codes
            // become columns in the wide table.
            strPostSQL = "System.Data.Common.DbCommand cmd = null;" + GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.PR_ITEM_ID) + "strPostSQL = ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strPostSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.PR_ITEM_ID, DbType.String, this.mPrItemID);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Pr_ItemLookupInput.PR_ITEM_TABLE);
            DataTable dt1 = DataSet.Tables[Pr_ItemLookupInput.PR_ITEM_TABLE];
            dt1.PrimaryKey = new DataColumn[] { dt1.Columns[Pr_Item.FieldNames.ITEM_CODE] };

            if (DataSet.Tables.IndexOf(Pr_ItemLookupInput.PR_EMPLOYEE_WAGE_TABLE) > 0)
            {
                DataSet.Tables[Pr_ItemLookupInput.PR_EMPLOYEE_WAGE_TABLE].Clear();
            }
            arrParam = new string[5];
            arrParam[0] = "System.Data.Common.DbCommand cmd = null;";
            arrParam[1] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.MONTH_STR);
            arrParam[2] = "FROM PR_AUTO_ITEM AUT";
            arrParam[3] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.YEAR);
            arrParam[4] = ";";

            strPostSQL = string.Concat(arrParam);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strPostSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.MONTH_STR, DbType.String, this.mMonthStr);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.YEAR, DbType.String, this.mYearStr);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Pr_ItemLookupInput.PR_EMPLOYEE_WAGE_TABLE);

            DataTable dt2 = DataSet.Tables[Pr_ItemLookupInput.PR_EMPLOYEE_WAGE_TABLE];
            // The wage table is keyed by PR_ITEM_ID only.
            dt2.PrimaryKey = new DataColumn[] { dt2.Columns[Pr_Item.FieldNames.PR_ITEM_ID] };

            arrParam = new string[9];
            arrParam[0] = "System.Data.Common.DbCommand cmd = null;";
            arrParam[1] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.MONTH_STR);
            arrParam[2] = "strPostSQL = ";
            arrParam[3] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.YEAR);
            arrParam[4] = ";";
            arrParam[5] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.ORG_ID);
            arrParam[6] = "cmd=_mainDB.DbMain.GetSqlStringCommand(";
            arrParam[7] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.PR_ITEM_ID);
            arrParam[8] = ");";

            strPostSQL = string.Concat(arrParam);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strPostSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.MONTH_STR, DbType.String, this.mMonthStr);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.YEAR, DbType.String, this.mYearStr);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.PR_ITEM_ID, DbType.String, this.mPrItemID);
            GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.ORG_ID, DbType.String, this.mOrgID);

            // On a repeat call, DataTable still holds the earlier result, so it is emptied before
            // the reload.
            if (DataTable != null)
            {
                DataTable.Clear();
                if (DataSet.Tables.IndexOf(Pr_Item_Output.PR_ITEM_TABLE) > 0)
                {
                    DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].Clear();
                }
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);

            DataTable = DataSet.Tables[TableName];
            // The six-column key (employee, org, item code, item ID, month, year) lets one
            // employee hold one row per item in the same period.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[Pr_Item.FieldNames.EMPLOYEE_CODE], DataTable.Columns[Pr_Item.FieldNames.ORG_ID], DataTable.Columns[Pr_Item.FieldNames.ITEM_CODE], DataTable.Columns[Pr_Item.FieldNames.PR_ITEM_ID], DataTable.Columns[Pr_Item.FieldNames.MONTH_STR], DataTable.Columns[Pr_Item.FieldNames.YEAR] };

            string strItemCode = string.Empty;

            // Marks as deleted every main row whose ITEM_CODE is not found in the item table. For
            // example, with item codes "01" and "02" loaded, a row with code "03" is deleted. The
            // later loops skip rows in the Deleted state.
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    strItemCode = r[Pr_Item.FieldNames.ITEM_CODE].ToString();
                    // Find looks up the untrimmed code string, while the column names built later
                    // use the trimmed code.
                    if (DataSet.Tables[Pr_ItemLookupInput.PR_ITEM_TABLE].Rows.Find(strItemCode) == null)
                    {
                        r.Delete();
                    }
                }
            }

            if (DataSet.Tables.IndexOf(Pr_Item_Output.PR_ITEM_TABLE) > 0)
            {
                DataSet.Tables.Remove(Pr_Item_Output.PR_ITEM_TABLE);
            }

            #region Tao Bang Luong
            try
            {
                if (mPrItemID.Length > 3)
                {
                    // The wide table is created only when the DataSet does not already contain it,
                    // and _mTable is set only in that case.
                    if (DataSet.Tables.IndexOf(Pr_Item_Output.PR_ITEM_TABLE) < 0)
                    {
                        // These fixed columns hold the row identity. MONTH_STR and YEAR are
                        // Decimal here, so the month and year strings stored later must convert to
                        // decimals.
                        DataTable table = new DataTable(Pr_Item_Output.PR_ITEM_TABLE);
                        DataColumn colEmployeeCode = table.Columns.Add(Pr_Item.FieldNames.EMPLOYEE_CODE, Type.GetType("System.String"));
                        DataColumn colEmployeeName = table.Columns.Add(Pr_Item.FieldNames.EMPLOYEE_NAME, Type.GetType("System.String"));
                        DataColumn colOrgID = table.Columns.Add(Pr_Item.FieldNames.ORG_ID, Type.GetType("System.String"));
                        DataColumn colPrOrgID = table.Columns.Add(Pr_Item.FieldNames.PR_ORG_ID, Type.GetType("System.String"));
                        DataColumn colPrItemID = table.Columns.Add(Pr_Item.FieldNames.PR_ITEM_ID, Type.GetType("System.String"));
                        DataColumn colItemNote = table.Columns.Add(Pr_Item.FieldNames.ITEM_NOTE, Type.GetType("System.String"));
                        DataColumn colMonthStr = table.Columns.Add(Pr_Item.FieldNames.MONTH_STR, Type.GetType("System.Decimal"));
                        DataColumn colYear = table.Columns.Add(Pr_Item.FieldNames.YEAR, Type.GetType("System.Decimal"));

                        string cmdTextCheck = string.Empty;
                        string strAddColumnExpression = string.Empty;
                        string theFormula = string.Empty;
                        string strIndeterminateExpression = string.Empty;
                        string strColumnField;
                        DataColumn column;
                        try
                        {
                            // Each item row adds five Decimal columns named from its trimmed code.
                            // For code "01" they are P_01, P_01_UNIT_PRICE, P_01_UNIT_PRICE_TOTAL,
                            // and the computed P_01_AMOUNT and P_01_AMOUNT_NET.
                            foreach (DataRow r1 in DataSet.Tables[Pr_ItemLookupInput.PR_ITEM_TABLE].Rows)
                            {
                                try
                                {
                                    strAddColumnExpression = string.Empty;
                                    strIndeterminateExpression = string.Empty;
                                    // If a trimmed code repeats an earlier one, adding P_ plus
                                    // that code throws on the first Add. That item then adds
                                    // nothing to either running formula.
                                    strColumnField = "P_" + r1[Pr_Item.FieldNames.ITEM_CODE].ToString().Trim();
                                    column = new DataColumn(strColumnField, Type.GetType("System.Decimal"));
                                    column.DefaultValue = "0";
                                    table.Columns.Add(column);

                                    column = new DataColumn(strColumnField + "_UNIT_PRICE", Type.GetType("System.Decimal"));
                                    column.DefaultValue = "0";
                                    table.Columns.Add(column);

                                    column = new DataColumn(strColumnField + "_UNIT_PRICE_TOTAL", Type.GetType("System.Decimal"));
                                    column.DefaultValue = "0";
                                    table.Columns.Add(column);

                                    // Builds the column expressions: P_01_AMOUNT = P_01 +
                                    // P_01_UNIT_PRICE, and P_01_AMOUNT_NET = P_01 +
                                    // P_01_UNIT_PRICE_TOTAL.
                                    strAddColumnExpression = strColumnField + "+ " + strColumnField + "_UNIT_PRICE";
                                    strIndeterminateExpression = strColumnField + "+ " + strColumnField + "_UNIT_PRICE_TOTAL";

                                    column = new DataColumn(strColumnField + "_AMOUNT", Type.GetType("System.Decimal"));
                                    column.DefaultValue = "0";
                                    column.Expression = strAddColumnExpression;
                                    table.Columns.Add(column);

                                    // cmdTextCheck collects the AMOUNT columns joined by "+".
                                    // Codes "01" and "02" give "P_01_AMOUNT+P_02_AMOUNT", which
                                    // becomes the TOTAL_AMOUNT expression.
                                    if (cmdTextCheck == string.Empty)
                                    {
                                        cmdTextCheck = strColumnField + "_AMOUNT";
                                    }
                                    else
                                    {
                                        cmdTextCheck = cmdTextCheck + "+" + strColumnField + "_AMOUNT";
                                    }

                                    column = new DataColumn(strColumnField + "_AMOUNT_NET", Type.GetType("System.Decimal"));
                                    column.DefaultValue = "0";
                                    column.Expression = strIndeterminateExpression;
                                    table.Columns.Add(column);

                                    // theFormula collects the AMOUNT_NET columns the same way, for
                                    // TOTAL_AMOUNT_NET.
                                    if (theFormula == string.Empty)
                                    {
                                        theFormula = strColumnField + "_AMOUNT_NET";
                                    }
                                    else
                                    {
                                        theFormula = theFormula + "+" + strColumnField + "_AMOUNT_NET";
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // When no item columns were added, cmdTextCheck is empty, so TOTAL_AMOUNT
                        // gets no formula and keeps its default of 0.
                        column = new DataColumn("TOTAL_AMOUNT", Type.GetType("System.Decimal"));
                        column.DefaultValue = "0";
                        column.Expression = cmdTextCheck;
                        table.Columns.Add(column);

                        // TOTAL_BONUS has no expression and is not written anywhere in this
                        // method.
                        column = new DataColumn("TOTAL_BONUS", Type.GetType("System.Decimal"));
                        column.DefaultValue = "0";
                        table.Columns.Add(column);

                        // As with TOTAL_AMOUNT, an empty theFormula leaves this column as a plain
                        // default of 0.
                        column = new DataColumn("TOTAL_AMOUNT_NET", Type.GetType("System.Decimal"));
                        column.DefaultValue = "0";
                        column.Expression = theFormula;
                        table.Columns.Add(column);

                        DataTable dtt = table;
                        dtt.PrimaryKey = new DataColumn[] { table.Columns[Pr_Item.FieldNames.EMPLOYEE_CODE], table.Columns[Pr_Item.FieldNames.ORG_ID], table.Columns[Pr_Item.FieldNames.MONTH_STR], table.Columns[Pr_Item.FieldNames.YEAR] };

                        DataSet.Tables.Add(table);
                        _mTable = DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE];
                    }

                    DataRow itemRow = null;
                    DataRow dr;
                    // Folds each remaining main row into the wide table. The row's AMOUNT goes
                    // into the P_ column for its item code, and the two price columns are filled
                    // from GetUnit_Price and GetUnit_PriceTotal.
                    foreach (DataRow dr2 in DataTable.Rows)
                    {
                        if (dr2.RowState != DataRowState.Deleted)
                        {
                            DataRow r4 = DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].Rows.Find(new object[] { dr2[Pr_Item.FieldNames.EMPLOYEE_CODE], dr2[Pr_Item.FieldNames.ORG_ID], dr2[Pr_Item.FieldNames.MONTH_STR], dr2[Pr_Item.FieldNames.YEAR] });
                            // itemRow is null for a code missing from the item table, and then
                            // that row adds nothing to the wide table.
                            itemRow = DataSet.Tables[Pr_ItemLookupInput.PR_ITEM_TABLE].Rows.Find(dr2[Pr_Item.FieldNames.ITEM_CODE].ToString());

                            if (r4 != null)
                            {
                                if (itemRow != null)
                                {
                                    // Writes into an existing wide row. A later main row with the
                                    // same item code for the same employee overwrites these three
                                    // cells.
                                    r4["P_" + dr2[Pr_Item.FieldNames.ITEM_CODE].ToString().Trim()] = dr2[Pr_Item.FieldNames.AMOUNT];
                                    r4["P_" + dr2[Pr_Item.FieldNames.ITEM_CODE].ToString().Trim() + "_UNIT_PRICE"] = GetUnit_Price(dr2[Pr_Item.FieldNames.ITEM_CODE].ToString());
                                    r4["P_" + dr2[Pr_Item.FieldNames.ITEM_CODE].ToString().Trim() + "_UNIT_PRICE_TOTAL"] = GetUnit_PriceTotal(dr2[Pr_Item.FieldNames.ITEM_CODE].ToString());
                                    r4.EndEdit();
                                }
                            }
                            else if (itemRow != null)
                            {
                                // No wide row exists yet for this employee, org and period, so a
                                // new one is created and seeded first.
                                dr = DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].NewRow();
                                // Seeds each column by type: strings get empty text, MONTH_STR and
                                // YEAR get the fields, and every other column gets zero. The lines
                                // after this loop overwrite the identity and item fields.
                                foreach (DataColumn column in DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].Columns)
                                {
                                    if (column.DataType == Type.GetType("System.String"))
                                    {
                                        dr[column.ColumnName] = string.Empty;
                                    }
                                    else if (column.ColumnName == Pr_Item.FieldNames.MONTH_STR)
                                    {
                                        dr[Pr_Item.FieldNames.MONTH_STR] = mMonthStr;
                                    }
                                    else if (column.ColumnName == Pr_Item.FieldNames.YEAR)
                                    {
                                        dr[Pr_Item.FieldNames.YEAR] = mYearStr;
                                    }
                                    else
                                    {
                                        dr[column.ColumnName] = 0;
                                    }
                                }

                                dr[Pr_Item.FieldNames.EMPLOYEE_CODE] = dr2[Pr_Item.FieldNames.EMPLOYEE_CODE];
                                dr[Pr_Item.FieldNames.EMPLOYEE_NAME] = dr2[Pr_Item.FieldNames.EMPLOYEE_NAME];
                                dr[Pr_Item.FieldNames.ORG_ID] = dr2[Pr_Item.FieldNames.ORG_ID];
                                // PR_ORG_ID is copied from the main row's ORG_ID, so both columns
                                // start equal.
                                dr[Pr_Item.FieldNames.PR_ORG_ID] = dr2[Pr_Item.FieldNames.ORG_ID];

                                dr["P_" + dr2[Pr_Item.FieldNames.ITEM_CODE].ToString().Trim()] = dr2[Pr_Item.FieldNames.AMOUNT];
                                dr["P_" + dr2[Pr_Item.FieldNames.ITEM_CODE].ToString().Trim() + "_UNIT_PRICE"] = GetUnit_Price(dr2[Pr_Item.FieldNames.ITEM_CODE].ToString());
                                dr["P_" + dr2[Pr_Item.FieldNames.ITEM_CODE].ToString().Trim() + "_UNIT_PRICE_TOTAL"] = GetUnit_PriceTotal(dr2[Pr_Item.FieldNames.ITEM_CODE].ToString());
                                // PR_ITEM_ID comes from the field, not from the main row, so every
                                // wide row carries the requested item ID.
                                dr[Pr_Item.FieldNames.PR_ITEM_ID] = mPrItemID;
                                dr[Pr_Item.FieldNames.ITEM_NOTE] = dr2[Pr_Item.FieldNames.ITEM_NOTE];

                                dr[Pr_Item.FieldNames.MONTH_STR] = mMonthStr;
                                dr[Pr_Item.FieldNames.YEAR] = mYearStr;
                                DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].Rows.Add(dr);
                            }
                        }
                    }

                    string[] param = new string[9];
                    param[0] = "cmdText = \"SELECT AUT.ITEM_CODE,AUT.ITEM_NOTE,AUT.PR_ITEM_ID,AUT.AMOUNT,AUT.EMPLOYEE_CODE, AUT.EMPLOYEE_NAME";
                    param[1] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.TIME_KEEPING_TYPE);
                    param[2] = ", AUT.MONTH_STR,AUT.YEAR,AUT.ORG_ID,AUT.IS_LOCK,AUT.IS_PAYSLIP";
                    param[3] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.MONTH_STR);
                    param[4] = "FROM PR_AUTO_ITEM AUT";
                    param[5] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.YEAR);
                    param[6] = "WHERE AUT.ORG_ID IN (:ORG_ID";
                    param[7] = GARRERIAMain.BuildParameterName(Pr_Item.FieldNames.ORG_ID);
                    param[8] = ",";

                    strPostSQL = string.Concat(param);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strPostSQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.MONTH_STR, DbType.String, this.mMonthStr);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.YEAR, DbType.String, this.mYearStr);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.ORG_ID, DbType.String, this.mOrgID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Item.FieldNames.TIME_KEEPING_TYPE, DbType.String, this.mTimeKeepingType);

                    // The result goes into a separate table named "PR_ITEM_1". It is not added to
                    // the DataSet and is used only to add employees below.
                    DataTable dt_Temp = GARRERIAMain.DbMain.LoadDataTable(cmd, "PR_ITEM_1");
                    if (dt_Temp.Rows.Count > 0)
                    {
                        foreach (DataRow r1 in dt_Temp.Rows)
                        {
                            if (r1.RowState != DataRowState.Deleted)
                            {
                                string strEmployeeCode = r1[Pr_Item.FieldNames.EMPLOYEE_CODE].ToString();

                                // The lookup uses mOrgID instead of the row's own org. An employee
                                // is added only when no wide row exists for that employee under
                                // the requested org and period.
                                if (DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].Rows.Find(new object[] { strEmployeeCode, mOrgID, mMonthStr, mYearStr }) == null)
                                {
                                    // An added employee gets zero amounts for every item but real
                                    // unit prices. Their computed AMOUNT columns then equal the
                                    // unit price alone.
                                    DataRow r5 = DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].NewRow();
                                    foreach (DataColumn column in DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].Columns)
                                    {
                                        if (column.DataType == Type.GetType("System.String"))
                                        {
                                            r5[column.ColumnName] = string.Empty;
                                        }
                                        else if (column.ColumnName == Pr_Item.FieldNames.MONTH_STR)
                                        {
                                            r5[Pr_Item.FieldNames.MONTH_STR] = mMonthStr;
                                        }
                                        else if (column.ColumnName == Pr_Item.FieldNames.YEAR)
                                        {
                                            r5[Pr_Item.FieldNames.YEAR] = mYearStr;
                                        }
                                        else
                                        {
                                            r5[column.ColumnName] = 0;
                                        }
                                    }

                                    r5[Pr_Item.FieldNames.EMPLOYEE_CODE] = r1[Pr_Item.FieldNames.EMPLOYEE_CODE].ToString();
                                    r5[Pr_Item.FieldNames.EMPLOYEE_NAME] = r1[Pr_Item.FieldNames.EMPLOYEE_NAME].ToString();
                                    r5[Pr_Item.FieldNames.ORG_ID] = mOrgID;
                                    r5[Pr_Item.FieldNames.PR_ORG_ID] = mOrgID;
                                    r5[Pr_Item.FieldNames.PR_ITEM_ID] = mPrItemID;
                                    // ITEM_NOTE for these added rows comes from GetUnit_ID on the
                                    // item ID, not from the query row.
                                    r5[Pr_Item.FieldNames.ITEM_NOTE] = GetUnit_ID(mPrItemID);
                                    // Fills the three cells for every item column, not just one.
                                    // For codes "01" and "02", P_01 and P_02 are set to 0, along
                                    // with both price pairs.
                                    foreach (DataRow r6 in DataSet.Tables[Pr_ItemLookupInput.PR_ITEM_TABLE].Rows)
                                    {
                                        string strColumnName = "P_" + r6[Pr_Item.FieldNames.ITEM_CODE].ToString().Trim();
                                        r5[strColumnName] = 0;
                                        r5[strColumnName + "_UNIT_PRICE"] = GetUnit_Price(r6[Pr_Item.FieldNames.ITEM_CODE].ToString());
                                        r5[strColumnName + "_UNIT_PRICE_TOTAL"] = GetUnit_PriceTotal(r6[Pr_Item.FieldNames.ITEM_CODE].ToString());
                                    }
                                    r5[Pr_Item.FieldNames.MONTH_STR] = mMonthStr;
                                    r5[Pr_Item.FieldNames.YEAR] = mYearStr;
                                    DataSet.Tables[Pr_Item_Output.PR_ITEM_TABLE].Rows.Add(r5);
                                }
                            }
                        }
                    }
                    // Runs only after the wide table is complete. SalaryBonus takes the first-line
                    // amount for the same item, org, month and year, and Cal_Bonus_Item is then
                    // called.
                    SalaryBonus = Pr_Item_First_Line.GetFirstLine_Amount(GARRERIAMain, mPrItemID, mOrgID, mMonthStr, mYearStr);
                    Cal_Bonus_Item();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            #endregion Tao Bang Luong
        }
    }
}
