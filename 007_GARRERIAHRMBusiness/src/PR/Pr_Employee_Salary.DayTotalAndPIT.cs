/*
 * Copies per-employee figures from outside tables into the salary rows held by this object, and
 * prepares rows and columns of that data. SetDefaultDayTotal writes working-day counts either to
 * the rows of one employee or to every employee in an organization list. SetPIT copies income tax
 * amounts for the current Day_Start. Both mark each row they write with StatusFlag = SelectRows.
 * FCheckDataRow fills blank cells with type defaults taken from a configuration table and reports
 * whether the other cells convert to their configured types. SetExpression and
 * UpdateEmployeeColumn do nothing while Is_lock is true; UpdateEmployeeColumn maps an employee to
 * a row range and passes that range to UpdateColumnIndex.
 */
using System;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Does nothing when tblworkingDays is null or empty. Working-day rows are taken in
        /// Ngay_Cong order, and each one overwrites column_ncc on every salary row it matches, so
        /// the last matching row in that order wins. For example, if rows for employee E carry
        /// So_Ngay_Cong 22 and then 20, E ends up with 20. A working-day row with an Employee_ID
        /// targets that employee only. A row with an empty Employee_ID targets every salary row
        /// whose Employee_ID is in the list built for it.
        /// </summary>
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays)
        {
            var SoNgayCong = default(decimal);
            try
            {
                if (tblworkingDays != null)
                {
                    if (tblworkingDays.Rows.Count > 0)
                    {
                        FormulaActive.CalculateTotalSoNgayNghi(ref SoNgayCong);

                        var Node_ID = string.Empty;
                        var strOrg_Node = string.Empty;
                        var viewWork = new DataView(tblworkingDays);
                        viewWork.Sort = "Ngay_Cong";
                        // When the key filter leaves any rows, only those rows are applied and the
                        // method returns. Otherwise the second pass below applies every row of the
                        // table.
                        viewWork.RowFilter = Functions.KeyFilter("Employee_ID", TypeData, ET.Employee_ID);
                        if (viewWork.Count > 0)
                        {
                            foreach (DataRowView dr in viewWork)
                            {
                                Node_ID = dr["Employee_ID"].ToString();
                                // Every occurrence of the Employee_ID column name is removed from
                                // the text returned by CauSQLPhanLoai. What remains is the list
                                // that InListAbsolute checks salary row IDs against when this
                                // row's Employee_ID is empty.
                                strOrg_Node = Functions.CauSQLPhanLoai(ET.Employee_ID, Node_ID, ET.Organization_ID, Dm_Pr_Organization.GetIdNodeChild(GARRERIAMain, Node_ID));
                                strOrg_Node = strOrg_Node.Replace(ET.Employee_ID, "");
                                SoNgayCong = Convert.ToDecimal(dr["So_Ngay_Cong"]);
                                if (dr["Employee_ID"].ToString().Length > 0)
                                {
                                    foreach (DataRow dr1 in DataSet.Tables[TableName].Rows)
                                    {
                                        // Reading a field of a deleted DataRow throws
                                        // DeletedRowInaccessibleException, so deleted rows must be
                                        // skipped before Employee_ID is compared.
                                        if (dr1.RowState != DataRowState.Deleted)
                                        {
                                            if (dr["Employee_ID"].ToString() == dr1["Employee_ID"].ToString())
                                            {
                                                dr1[column_ncc] = SoNgayCong;
                                                // Each written row also gets StatusFlag =
                                                // SelectRows, and EndEdit closes the row's edit so
                                                // the new values are committed to the row.
                                                dr1[ET.StatusFlag] = SelectRows;
                                                dr1.EndEdit();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (DataRow dr1 in DataSet.Tables[TableName].Rows)
                                    {
                                        if (dr1.RowState != DataRowState.Deleted)
                                        {
                                            // Salary rows with an empty Employee_ID are left
                                            // untouched by the organization branch.
                                            if (dr1["Employee_ID"].ToString().Length > 0)
                                            {
                                                if (Functions.InListAbsolute(dr1["Employee_ID"].ToString(), strOrg_Node))
                                                {
                                                    dr1[column_ncc] = SoNgayCong;
                                                    dr1[ET.StatusFlag] = SelectRows;
                                                    dr1.EndEdit();
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Returning here keeps the unfiltered pass below from running again
                            // over the rows just applied.
                            return;
                        }

                        viewWork = null;

                        // This pass is reached only when the key filter matched nothing. It
                        // repeats the same two cases for every working-day row, still in Ngay_Cong
                        // order.
                        viewWork = new DataView(tblworkingDays);
                        viewWork.Sort = "Ngay_Cong";
                        foreach (DataRowView dr in viewWork)
                        {
                            Node_ID = dr["Employee_ID"].ToString();
                            strOrg_Node = Functions.CauSQLPhanLoai(ET.Employee_ID, Node_ID, ET.Organization_ID, Dm_Pr_Organization.GetIdNodeChild(GARRERIAMain, Node_ID));
                            strOrg_Node = strOrg_Node.Replace(ET.Employee_ID, "");
                            SoNgayCong = Convert.ToDecimal(dr["So_Ngay_Cong"]);
                            if (dr["Employee_ID"].ToString().Length > 0)
                            {
                                foreach (DataRow dr1 in DataSet.Tables[TableName].Rows)
                                {
                                    if (dr1.RowState != DataRowState.Deleted)
                                    {
                                        if (dr["Employee_ID"].ToString() == dr1["Employee_ID"].ToString())
                                        {
                                            dr1[column_ncc] = SoNgayCong;
                                            dr1[ET.StatusFlag] = SelectRows;
                                            dr1.EndEdit();
                                        }
                                    }
                                }

                                // continue moves to the next working-day row, so the organization
                                // branch below runs only for rows with an empty Employee_ID.
                                continue;
                            }

                            foreach (DataRow dr1 in DataSet.Tables[TableName].Rows)
                            {
                                if (dr1.RowState != DataRowState.Deleted)
                                {
                                    if (dr1["Employee_ID"].ToString().Length > 0)
                                    {
                                        if (Functions.InListAbsolute(dr1["Employee_ID"].ToString(), strOrg_Node))
                                        {
                                            dr1[column_ncc] = SoNgayCong;
                                            dr1[ET.StatusFlag] = SelectRows;
                                            dr1.EndEdit();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Does nothing when tbl is null or empty. Only tbl rows that match the key filter for
        /// Day_Start are used, sorted by Employee_ID. The search start n only moves forward, so
        /// DataTable rows must be grouped by employee in that same order; rows of an employee that
        /// lie before n are never written. Example: with DataTable [A, A, B, C] and view [A, B, C],
        /// A writes rows 0 and 1 and stops at row 2 with n = 2, B writes row 2 with n = 3, and C
        /// writes row 3. An employee with no DataTable row scans to the end and leaves n unchanged.
        /// </summary>
        public void SetPIT(string column_name, DataTable tbl)
        {
            try
            {
                if (tbl != null)
                {
                    if (tbl.Rows.Count > 0)
                    {
                        var ID_Enmp = string.Empty;
                        var n = 0;
                        // DefaultView is the table's shared view, so the RowFilter and Sort set
                        // here remain on tbl after the method returns.
                        DataView viewPit = tbl.DefaultView;
                        viewPit.RowFilter = Functions.KeyFilter(ET.Day_Start, Day_Start.ToString(), ET.Employee_ID);
                        viewPit.Sort = ET.Employee_ID;
                        for (int i = 0; i < viewPit.Count; i++)
                        {
                            ID_Enmp = viewPit[i][ET.Employee_ID].ToString();
                            var flag = true;
                            // Rows before this employee's first match are skipped. After a match,
                            // the first live non-matching row ends the search and becomes the
                            // start point for the next employee.
                            for (var j = n; j < DataTable.Rows.Count; j++)
                            {
                                if (DataTable.Rows[j].RowState != DataRowState.Deleted)
                                {
                                    if (DataTable.Rows[j][ET.Employee_ID].ToString() == ID_Enmp)
                                    {
                                        // The tax value is copied as stored in
                                        // Personal_Income_Tax, without conversion.
                                        DataTable.Rows[j][column_name] = viewPit[i][ET.Personal_Income_Tax];
                                        n = j + 1;
                                        DataTable.Rows[j][ET.StatusFlag] = SelectRows;
                                        DataTable.Rows[j].EndEdit();
                                        flag = false;
                                        continue;
                                    }
                                }
                                // Deleted rows neither match nor end the search, so a deleted row
                                // between two rows of the same employee does not split the group.
                                if (!flag && DataTable.Rows[j].RowState != DataRowState.Deleted)
                                {
                                    n = j;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Checks each column of drChange that has a row in dtConfig, found through dtConfig's
        /// primary key; Rows.Find throws MissingPrimaryKeyException if dtConfig has none. Columns
        /// without a config row are left alone. The upper-cased AccessType picks the rule: blank
        /// text types become an empty string, blank number types become 0, and blank date or
        /// unmatched types become DayStartOfFirstYear. A non-blank value must convert to the type
        /// of its case, or the method returns false at once. Blanks already filled in earlier
        /// columns stay changed.
        /// </summary>
        private bool FCheckDataRow(DataRow drChange, DataTable dtConfig)
        {
            foreach (DataColumn col in drChange.Table.Columns)
            {
                var strColumn = col.ColumnName;
                var drCheck = dtConfig.Rows.Find(strColumn);
                if (drCheck != null)
                {
                    switch (drCheck[ET.AccessType].ToString().ToUpper())
                    {
                        case ACT.P:
                        case ACT.MB:
                            // A value counts as blank when it is DBNull or its formatted text is
                            // empty after Trim, so a cell holding only spaces is replaced as well.
                            if (drChange[col.ColumnName] != DBNull.Value &&
                                !string.Format("{0}", drChange[col.ColumnName]).Trim().Equals(string.Empty))
                                break;
                            drChange[col.ColumnName] = string.Empty;
                            break;
                        case ACT.D:
                        case ACT.PD:
                            if (drChange[col.ColumnName] == DBNull.Value ||
                                string.Format("{0}", drChange[col.ColumnName]).Trim().Equals(string.Empty))
                            {
                                drChange[col.ColumnName] = 0;
                            }
                            else
                            {
                                try
                                {
                                    // The converted value is discarded; the call only tests that
                                    // conversion succeeds. Any exception it throws,
                                    // FormatException or overflow included, yields false.
                                    var check = Convert.ToDecimal(drChange[col.ColumnName]);
                                }
                                catch (Exception er)
                                {
                                    return false;
                                }
                            }
                            break;
                        case ACT.I:
                        case ACT.PI:
                            if (drChange[col.ColumnName] == DBNull.Value ||
                                string.Format("{0}", drChange[col.ColumnName]).Trim().Equals(string.Empty))
                            {
                                drChange[col.ColumnName] = 0;
                            }
                            else
                            {
                                try
                                {
                                    var check = Convert.ToInt32(drChange[col.ColumnName]);
                                }
                                catch (Exception er)
                                {
                                    return false;
                                }
                            }
                            break;
                        case ACT.S:
                        case ACT.PS:
                            if (drChange[col.ColumnName] == DBNull.Value ||
                                string.Format("{0}", drChange[col.ColumnName]).Trim().Equals(string.Empty))
                            {
                                drChange[col.ColumnName] = 0;
                            }
                            else
                            {
                                try
                                {
                                    // Int16 allows -32768 to 32767, so 40000 overflows here and
                                    // the row is rejected even though it is a valid number.
                                    var check = Convert.ToInt16(drChange[col.ColumnName]);
                                }
                                catch (Exception er)
                                {
                                    return false;
                                }
                            }
                            break;
                        case ACT.DA:
                        case ACT.PDA:
                            if (drChange[col.ColumnName] == DBNull.Value ||
                                string.Format("{0}", drChange[col.ColumnName]).Trim().Equals(string.Empty))
                            {
                                drChange[col.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                            }
                            else
                            {
                                try
                                {
                                    var check = Convert.ToDateTime(drChange[col.ColumnName]);
                                }
                                catch (Exception er)
                                {
                                    return false;
                                }
                            }
                            break;
                        // Any AccessType not named above is handled as a date, the same as DA and
                        // PDA.
                        default:
                            if (drChange[col.ColumnName] == DBNull.Value ||
                                string.Format("{0}", drChange[col.ColumnName]).Trim().Equals(string.Empty))
                            {
                                drChange[col.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                            }
                            else
                            {
                                try
                                {
                                    var check = Convert.ToDateTime(drChange[col.ColumnName]);
                                }
                                catch (Exception er)
                                {
                                    return false;
                                }
                            }
                            break;
                    }
                }
            }
            // true means every configured column was either blank and filled, or converted without
            // error.
            return true;
        }

        /// <summary>
        /// With Is_lock set, the column's expression stays unchanged. An empty expression puts the
        /// ET.S0 expression on the column instead. Otherwise the text is stored in
        /// Modified_Expression and assigned, so Modified_Expression holds the last expression
        /// applied. DataColumn.Expression throws for text it cannot parse, and that exception is
        /// rethrown. A column_name not in DataTable gives a null column and a
        /// NullReferenceException.
        /// </summary>
        public void SetExpression(string expression, string column_name)
        {
            try
            {
                if (Is_lock)
                    return;

                if (expression == string.Empty)
                {
                    DataTable.Columns[string.Format("{0}", column_name)].Expression = ET.S0;
                    return;
                }

                var Columns_Name = string.Empty;
                Columns_Name = string.Format("{0}", column_name);
                // Clearing Modified_Expression first means the check below always takes the passed
                // expression, so no earlier value carries over.
                Modified_Expression = string.Empty;
                if (string.IsNullOrEmpty(Modified_Expression))
                    Modified_Expression = expression;
                DataTable.Columns[Columns_Name].Expression = Modified_Expression;
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Looks up the employee by primary key in the employee table named by
        /// FunctionHR.DataMember["dmEmployee"]; an unknown employee_id changes nothing. REC_START
        /// and REC_COUNT describe the employee's block of rows, and the inclusive end is start +
        /// count - 1, so start 10 with count 3 gives rows 10 to 12. UpdateColumnIndex does the
        /// column update itself over that range.
        /// </summary>
        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum)
        {
            try
            {
                if (Is_lock)
                    return;

                var recStart = 0;
                var recEnd = 0;
                
                var rcEmployee = DataSet.Tables[FunctionHR.DataMember["dmEmployee"]].Rows.Find(new object[] { employee_id });
                if (rcEmployee != null)
                {
                    recStart = Convert.ToInt32(rcEmployee[Table_PKColumn.REC_START]);
                    recEnd = Convert.ToInt32(rcEmployee[Table_PKColumn.REC_START]) + Convert.ToInt32(rcEmployee[Table_PKColumn.REC_COUNT]) - 1;
                    UpdateColumnIndex(column_name, recStart, recEnd);
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }
    }
}
