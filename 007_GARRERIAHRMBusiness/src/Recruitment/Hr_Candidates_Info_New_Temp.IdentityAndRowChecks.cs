/*
 * Checks whether an identity number or an ID is already present. Most checks first scan this
 * object's own DataTable, leaving out deleted rows and rows with a non-empty CUS_ID value. They
 * then run a SQL query through DbMain and hand back the first matching row through an out
 * parameter. Check_IDENTITY_NO_Of_Employee loads employee rows into the shared DataSet under
 * VIEW_TableTemp on its first call and reuses that table afterwards. InsertToMainTable_SP runs an
 * insert stored procedure, returns its error text and reloads the object's data.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Web;

using System.Net.Mail;

namespace GARRERIA.HRMBusiness.Recruitment
{
    #region  ==========  Hr_Candidates_Info_Temp  ==========
    public partial class Hr_Candidates_Info_New_Temp : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// The CheckDataRowsOnClient system variable picks the path. When it is true, a local row
        /// is returned if both the candidate ID and the identity number match; if none does, the
        /// database is queried. When it is false, dr is always null and only the stored procedure's
        /// scalar result decides the answer.
        /// </summary>
        public bool Check_IDENTITY_NO_Of_Candidates(string candidates_id, string pIDENTITY_NO, out DataRow dr)
        {
            // Convert.ToBoolean reads the system variable, so its stored value must be convertible
            // to a boolean.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIAConstant.FIELD_CheckDataRowsOnClient_BoolVar]))
            {
                // dr starts as null so it still has a value when no local row matches and the code
                // falls through to the database query.
                dr = null;


                if (DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in DataTable.Rows)
                    {
                        // Deleted rows are skipped because reading a field of a deleted row
                        // through the default indexer throws DeletedRowInaccessibleException.
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // Stored values are trimmed before comparing, but the arguments are
                            // not. A stored "A1 " therefore matches the argument "A1", while the
                            // argument " A1" matches nothing.
                            if (row[GARRERIAConstant.FIELD_CUS_ID].ToString().Trim() == string.Empty)
                            {
                                if (row[GARRERIAConstant.FIELD_Candidates_ID].ToString().Trim() == candidates_id)
                                {
                                    if (row[GARRERIAConstant.FIELD_IDENTITY_NO].ToString().Trim() == pIDENTITY_NO)
                                    {
                                        try
                                        {
                                            dr = row;
                                            return true;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The database lookup gets only the identity number. A stored row that matches it
                // returns true whatever candidates_id was passed.
                string sSql = GARRERIAConstant.SQLStatement.SEL_Hr_BatchInfo_Summary_GetData;

                DbCommand dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, GARRERIAConstant.FIELD_IDENTITY_NO, DbType.String, pIDENTITY_NO);

                DataTable identityMatches = GARRERIAMain.DbMain.LoadDataTable(dbCommandWrapper, GARRERIAConstant.VIEW_TableTemp);
                // A null table and an empty table both give false, with dr set to null.
                if (identityMatches != null)
                {
                    if (identityMatches.Rows.Count > 0)
                    {
                        dr = identityMatches.Rows[0];
                        return true;
                    }
                    dr = null;
                    return false;
                }
                dr = null;
                return false;
            }
            else
            {
                dr = null;
                // This path returns true when the text of the scalar result equals CONS_Zero.
                return (GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.DbProviderFactory, System.Data.CommandType.StoredProcedure, GARRERIAConstant.SQLStatement.SEL_Hr_Candidates_Check_IDENTITY_NO, pIDENTITY_NO).ToString() == GARRERIAConstant.CONS_Zero);
            }
        }

        /// <summary>
        /// Runs the insert procedure, which takes no input parameters. If anything throws,
        /// ProcessException handles it and errorSQL is set to an empty string, so an empty errorSQL
        /// alone does not show that the procedure ran.
        /// </summary>
        public void InsertToMainTable_SP(out string errorSQL)
        {
            try
            {
                string sSql = GARRERIAConstant.SQLStatement.HRM_INS_Hr_Candidates_Master_InsertToMainTable_SP;
                DbCommand fCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                // The command is built as a SQL string command, so its type has to be switched
                // before execution for the text to be treated as a procedure name.
                fCmd.CommandType = CommandType.StoredProcedure;
                // The output parameter must be added before execution, with size
                // CONS_StringHalfMax, so the procedure can write into it.
                GARRERIAMain.DbMain.AddOutParameter(fCmd, GARRERIAConstant.VAR_error_SQL, DbType.String, GARRERIAConstant.CONS_StringHalfMax);
                int rowsAffected = GARRERIAMain.DbMain.ExecuteNonQuery(fCmd);
                // Output parameter values can only be read after ExecuteNonQuery has finished.
                errorSQL = fCmd.Parameters[GARRERIAConstant.VAR_error_SQL].Value.ToString();
                // LoadData runs only when the procedure and the read-back did not throw.
                this.LoadData();


            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                errorSQL = string.Empty;
            }
        }

        /// <summary>
        /// Looks up an employee by identity number in a cached table. The first call loads
        /// employees filtered by the default status into this.DataSet as VIEW_TableTemp. Later
        /// calls reuse that table without querying again, so employees added afterwards are not
        /// seen while the table stays in the DataSet.
        /// </summary>
        public bool Check_IDENTITY_NO_Of_Employee(string pIDENTITY_NO, out DataRow dr)
        {
            // IndexOf returns -1 when the DataSet has no table with that name, which is what
            // triggers the one-time load.
            if (this.DataSet.Tables.IndexOf(GARRERIAConstant.VIEW_TableTemp) < 0)
            {
                // The format placeholders are filled with the HRM database name and
                // MarkFilter_PARAM.
                string sSql = string.Format(GARRERIAConstant.SQLStatement.SEL_Hr_Employees_GetData,
                                           GARRERIAMain.GARRERIADatabaseName(GARRERIAConstant.DbVars.DbHRM),
                                           GARRERIAConstant.MarkFilter_PARAM);

                DbCommand dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                // The status filter comes from Hr_Default_Values.GetEmployee_Status_Default.
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper,
                                              GARRERIAConstant.FIELD_Status,
                                              DbType.String,
                                              GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

                GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, this.DataSet, GARRERIAConstant.VIEW_TableTemp);
            }

            // The first row whose trimmed identity number equals the argument is returned. Unlike
            // the other scans, this one does not check RowState or CUS_ID.
            foreach (DataRow row in DataSet.Tables[GARRERIAConstant.VIEW_TableTemp].Rows)
            {
                if (row[GARRERIAConstant.FIELD_IDENTITY_NO].ToString().Trim() == pIDENTITY_NO)
                {
                    try
                    {
                        dr = row;
                        return true;
                    }
                    catch
                    {
                    }
                }
            }
            // No row matched, so the method returns false with a null row.
            dr = null;
            return false;

        }


        /// <summary>
        /// Static, so it takes the GARRERIAMain instance explicitly instead of using this object's
        /// state. It returns true only when the query yields a non-null, non-DBNull first value.
        /// </summary>
        public static bool Check_Candidates_ID(GARRERIAMain ftsmain, string pCandidates_ID)
        {
            string sSql = string.Format(GARRERIAConstant.SQLStatement.SEL_Hr_Candidates_Check_Candidates_ID,
                                         ftsmain.GARRERIADatabaseName(GARRERIAConstant.DbVars.DbHRM));

            DbCommand dbCommandWrapper = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommandWrapper,
                                          GARRERIAConstant.FIELD_Candidates_ID,
                                          DbType.String,
                                          pCandidates_ID);
            object existingCandidateId = ftsmain.DbMain.ExecuteScalar(dbCommandWrapper);
            // ExecuteScalar returns null when the result set has no rows, and DBNull.Value when
            // the first column is NULL. Both cases give false.
            if (existingCandidateId != null)
            {
                if (existingCandidateId != System.DBNull.Value)
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Same two stage check as the candidate method, but it matches on EMPL_ID and identity
        /// number. Here the database query receives both values, so the stored side also has to
        /// match on both.
        /// </summary>
        private bool CheckRowExist(GARRERIAMain pGarreria,
                                    string pEmployeeID,
                                    string pIDENTITY_NO,
                                    out DataRow dr)
        {
            string sSql;
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow fRow in this.DataTable.Rows)
                {
                    if (fRow.RowState != DataRowState.Deleted)
                    {
                        if (fRow[GARRERIAConstant.FIELD_CUS_ID].ToString().Trim() == string.Empty)
                        {
                            if (fRow[GARRERIAConstant.FIELD_EMPL_ID].ToString().Trim() == pEmployeeID)
                            {
                                if (fRow[GARRERIAConstant.FIELD_IDENTITY_NO].ToString().Trim() == pIDENTITY_NO)
                                {
                                    try
                                    {
                                        dr = fRow;
                                        return true;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }

                    }
                }
            }

            // The statement template takes the HRM database name twice, with MarkFilter_PARAM
            // between the two.
            sSql = string.Format(GARRERIAConstant.SQLStatement.SEL_Hr_Employees_GetData_By_Employee_ID_And_IDENTITY_NO,
                                 pGarreria.GARRERIADatabaseName(GARRERIAConstant.DbVars.DbHRM),
                                 GARRERIAConstant.MarkFilter_PARAM,
                                 pGarreria.GARRERIADatabaseName(GARRERIAConstant.DbVars.DbHRM));

            DbCommand dbCommandWrapper = pGarreria.DbMain.GetSqlStringCommand(sSql);
            pGarreria.DbMain.AddInParameter(dbCommandWrapper,
                                       GARRERIAConstant.FIELD_IDENTITY_NO,
                                       DbType.String,
                                       pIDENTITY_NO);
            pGarreria.DbMain.AddInParameter(dbCommandWrapper,
                                       GARRERIAConstant.FIELD_EMPL_ID,
                                       DbType.String,
                                       pEmployeeID);


            // The result table is named RES_GetData. Only its first row is used, even when several
            // rows match.
            DataTable fTable = pGarreria.DbMain.LoadDataTable(dbCommandWrapper,
                                                     GARRERIAConstant.SQLStatement.RES_GetData);
            if (fTable.Rows.Count > 0)
            {
                dr = fTable.Rows[0];
                return true;
            }
            else
            {
                dr = null;
                return false;
            }
        }

        /// <summary>
        /// Checks only the database, with no local scan. The pEmployeeID value is bound as the
        /// EMPL_ID parameter of the candidates lookup statement, and the first result row is
        /// returned.
        /// </summary>
        private bool CheckIDExist(GARRERIAMain pGarreria,
                                    string pEmployeeID,
                                    out DataRow dr)
        {
            string sSql;

            sSql = string.Format(GARRERIAConstant.SQLStatement.SEL_Hr_Candidates_GetData_By_Candidates_ID,
                                 pGarreria.GARRERIADatabaseName(GARRERIAConstant.DbVars.DbHRM),
                                 pGarreria.GARRERIADatabaseName(GARRERIAConstant.DbVars.DbHRM));

            DbCommand dbCommandWrapper = pGarreria.DbMain.GetSqlStringCommand(sSql);
            pGarreria.DbMain.AddInParameter(dbCommandWrapper,
                                       GARRERIAConstant.FIELD_EMPL_ID,
                                       DbType.String,
                                       pEmployeeID);


            DataTable fTable = pGarreria.DbMain.LoadDataTable(dbCommandWrapper,
                                                     GARRERIAConstant.SQLStatement.RES_GetData);
            if (fTable.Rows.Count > 0)
            {
                dr = fTable.Rows[0];
                return true;
            }
            else
            {
                dr = null;
                return false;
            }
        }

        /// <summary>
        /// Checks for a duplicate identity number among the local rows while leaving out the row at
        /// position pRowIndex, so that row cannot match itself. For example, with pRowIndex 2 the
        /// scan checks rows 0, 1, 3 and onward. It then queries the database by identity number.
        /// </summary>
        private bool CheckRow_IDENTITY_NOExist(GARRERIAMain pGarreria,
                                    int pRowIndex,
                                    string pIDENTITY_NO,
                                    out DataRow dr)
        {
            string sSql;
            if (this.DataTable.Rows.Count > 0)
            {
                // rowIndex counts every row in DataTable.Rows, deleted ones included, so it stays
                // equal to the row's position in the collection.
                int rowIndex = 0;
                foreach (DataRow fRow in this.DataTable.Rows)
                {
                    if (rowIndex != pRowIndex)
                    {
                        if (fRow.RowState != DataRowState.Deleted)
                        {
                            if (fRow[GARRERIAConstant.FIELD_CUS_ID].ToString().Trim() == string.Empty)
                            {
                                if (fRow[GARRERIAConstant.FIELD_IDENTITY_NO].ToString().Trim() == pIDENTITY_NO)
                                {
                                    try
                                    {
                                        dr = fRow;
                                        return true;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                        }
                    }
                    // The counter is incremented outside the RowState and CUS_ID checks so the
                    // position stays aligned even for rows that were skipped.
                    rowIndex++;
                }
            }

            // The database query has no counterpart to the pRowIndex exclusion. It returns the
            // first stored row with this identity number.
            sSql = string.Format(GARRERIAConstant.SQLStatement.SEL_Hr_Employees_GetData_By_IDENTITY_NO,
                                 pGarreria.GARRERIADatabaseName(GARRERIAConstant.DbVars.DbHRM),
                                 GARRERIAConstant.MarkFilter_PARAM,
                                 pGarreria.GARRERIADatabaseName(GARRERIAConstant.DbVars.DbHRM));

            DbCommand dbCommandWrapper = pGarreria.DbMain.GetSqlStringCommand(sSql);
            pGarreria.DbMain.AddInParameter(dbCommandWrapper,
                                       GARRERIAConstant.FIELD_IDENTITY_NO,
                                       DbType.String,
                                       pIDENTITY_NO);


            DataTable fTable = pGarreria.DbMain.LoadDataTable(dbCommandWrapper,
                                                     GARRERIAConstant.SQLStatement.RES_GetData);
            if (fTable.Rows.Count > 0)
            {
                dr = fTable.Rows[0];
                return true;
            }
            else
            {
                dr = null;
                return false;
            }
        }
    }
    #endregion
}
