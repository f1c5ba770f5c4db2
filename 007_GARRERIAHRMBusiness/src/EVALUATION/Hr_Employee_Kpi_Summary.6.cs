namespace GARRERIA.HRMBusiness.EVALUATION
{
    using GARRERIA.Base.Classes;
    using System;
    using System.Data;

    public partial class Hr_Employee_Kpi_Summary : ObjectBase
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL or DataTable filter
        /// literal, so O'Neil becomes O''Neil. A null passes through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void UpdateData()
        {
            // With no summary rows there is nothing to clear, so the lookup query is skipped.
            if (DataTable.Rows.Count > 0)
            {
                string strSqlString = string.Empty;

                #region IsCross
                if (IsCross)
                {
                    // The pieces are joined in array order with no separators, so each slot's
                    // position decides where that value lands in the text. Inserting or moving an
                    // entry shifts every later one.
                    string[] args = new string[18];
                    args[0] = "SelectdbExtReviewEmployeeTable";
                    args[1] = EscapeSql(GARRERIAMain.UserInfo.EmployeeId);
                    args[2] = TableDefine.Hr_Employee_Kpi_Summary_Record;
                    // Unlike the direct branch, the cross branch also brings in the summary record
                    // and review tables, both tied to End_date.
                    args[3] = GARRERIA.Base.Utilities.Functions.ParseDate(End_date);
                    args[4] = TableDefine.Hr_Employee_Kpi_Review;
                    args[5] = GARRERIA.Base.Utilities.Functions.ParseDate(End_date);
                    args[6] = TableDefine.Hr_Employee_Kpi_Summary_Review_Reference;
                    args[7] = EscapeSql(GARRERIAMain.UserInfo.EmployeeId);
                    args[8] = TableDefine.Hr_Employee_Kpi_Summary_Cross_Review;
                    args[9] = EscapeSql(c1a5202f54c57b6b0816fb3aa97be53cb);
                    args[10] = TableDefine.Hr_Employee_Kpi_Summary_Review_Reference;
                    args[11] = EscapeSql(cc4d229ac86116326557bc0e481148ca8);
                    args[12] = TableDefine.Hr_Employee_Kpi_Summary_Review_Reference;
                    args[13] = GARRERIA.Base.Utilities.Functions.ParseDate(c759b1dca66977f950dad95d8cae8b69e);
                    args[14] = TableDefine.Hr_Employee_Kpi_Summary_Review_Reference;
                    args[15] = GARRERIA.Base.Utilities.Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
                    args[16] = TableDefine.Hr_Employee_Personal;
                    args[17] = TableDefine.Hr_Employee_Kpi_Summary_Cross_Review;
                    strSqlString = string.Concat(args);
                }
                #endregion
                #region Not IsCross
                else
                {
                    // This variant has only the personnel, cross-review and review-reference
                    // pieces, with none of the End_date parts.
                    string[] args = new string[13];
                    args[0] = "SelectdbExtReviewEmployeeTable";
                    args[1] = EscapeSql(GARRERIAMain.UserInfo.EmployeeId);
                    args[2] = TableDefine.Hr_Employee_Personal;
                    args[3] = TableDefine.Hr_Employee_Kpi_Summary_Cross_Review;
                    args[4] = EscapeSql(c1a5202f54c57b6b0816fb3aa97be53cb);
                    args[5] = TableDefine.Hr_Employee_Kpi_Summary_Review_Reference;
                    args[6] = EscapeSql(cc4d229ac86116326557bc0e481148ca8);
                    args[7] = TableDefine.Hr_Employee_Kpi_Summary_Review_Reference;
                    args[8] = GARRERIA.Base.Utilities.Functions.ParseDate(c759b1dca66977f950dad95d8cae8b69e);
                    args[9] = TableDefine.Hr_Employee_Kpi_Summary_Review_Reference;
                    args[10] = GARRERIA.Base.Utilities.Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
                    args[11] = TableDefine.Hr_Employee_Personal;
                    args[12] = TableDefine.Hr_Employee_Kpi_Summary_Cross_Review;
                    strSqlString = string.Concat(args);
                }
                #endregion

                DataTable dtb = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSqlString), TableDefine.dbExtReviewEmployee);
                foreach (DataRow row in dtb.Rows)
                {
                    // A row qualifies if its supervisor code is one of the two supervisor resource
                    // codes, or if the row belongs to the signed-in employee.
                    if (row[TableDefine.Hr_Employee_Review_Line.Supervisor_Code].ToString() == RESOURCE.ASSESM_SUPERVISOR || row[TableDefine.Hr_Employee_Review_Line.Supervisor_Code].ToString() == RESOURCE.APPRAISER_COMING_SUPERVISOR || row[TableDefine.Hr_Employee_Review_Line.Employee_Id].ToString() == GARRERIAMain.UserInfo.EmployeeId)
                    {
                        // Matches on both Id and Supervisor_Code, so only the summary row for that
                        // supervisor is changed. The same escaping keeps a quote in either value
                        // from ending the filter literal.
                        DataRow[] drw = DataTable.Select(string.Concat(TableDefine.Hr_Employee_Kpi_Summary.Id, " = '", EscapeSql(row[TableDefine.Hr_Employee_Kpi_Summary.Id].ToString()), "' and ", TableDefine.Hr_Employee_Review_Line.Supervisor_Code, " = '", EscapeSql(row[TableDefine.Hr_Employee_Review_Line.Supervisor_Code].ToString()), "'"));
                        // If nothing matches, nothing changes. Duplicate matches are all cleared.
                        for (int i = 0; i < drw.Length; i++)
                            drw[i][TableDefine.Hr_Employee_Kpi_Summary.Is_Supervisor] = false;
                    }
                }
            }
        }
    }
}
