/*
 * Decides whether a serial number of a printed form falls inside a net positive stock of ranges
 * for a warehouse, and looks up the last and next serial and the batch size for a print id. Both
 * IsExistSerieNoByBatch overloads build one SQL statement that adds the PRINTS_WAREHOUSE_BALANCE
 * rows and PRINTS_VIEW receipts whose SERI_START..SERI_END range holds the serial, then subtracts
 * the matching issues, leaving out the document being edited. They share the lazily loaded
 * mDmWarehouse table, which decides through IsWarehouseUsed whether the employee also narrows the
 * counts. GetNewSerie builds on GetLastSerie, and every query sends its text values through
 * AddStringParameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Prints
{
    /// <summary>
    /// PrintsManager : Quản lý phương thức dùng chung tham chiếu đến bảng phiếu
    /// </summary>
    public partial class PrintsManager
    {
        #region Method check tồn tại serino

        /// <summary>
        /// IsExistSerieNoByBatch : Kiểm tra tồn tại serie no
        /// </summary>
        public object[] IsExistSerieNoByBatch(string warehouse_id, string employee_id, string Print_Id, string Prints_Serie,
                                            Int32 serie, DateTime date, Guid pr_key, Guid pr_key_detail, DbTransaction tran)
        {
            // Result layout is fixed by position: element 0 holds the bool outcome, element 1 the
            // serial that was checked and element 2 the warehouse id passed in. Callers read the
            // elements by index and must cast them back from object.
            object[] result = new object[3];
            //Kiểm tra có hay không
            bool valid = true;
            // The starting values of valid and seri are always overwritten below: both outcomes
            // set seri to serie, so element 1 echoes the input serial whatever the count is.
            int seri = 0;
            // mDmWarehouse is a field shared with the other overload and loaded only on first use,
            // with the active rows of DM_WAREHOUSE and three of its columns. Later calls on the
            // same instance reuse the table as it was loaded.
            if (mDmWarehouse == null)
            {
                mDmWarehouse = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_WAREHOUSE",
                                            "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID",
                                            "ACTIVE=1");
            }

            string strSQl;
            object iCount;
            // The employee-filtered query is chosen only when the series equals the literal
            // "2015", the print id is longer than three characters and starts with "115", and
            // IsWarehouseUsed accepts the warehouse against the cached table. The length test runs
            // before Substring(0, 3), so that call never sees a short id. An id of exactly three
            // characters, such as "115", fails the > 3 test and takes the else branch.
            if (Prints_Serie == "2015" && Print_Id.Length > 3 && (Print_Id.Substring(0, 3) == "115"
                && IsWarehouseUsed(mDmWarehouse, warehouse_id)))
            {
                // The outer SUM adds the rows of the derived table. Each UNION ALL branch returns
                // exactly one count row, so the sum is never NULL and comes out as a signed net
                // count.
                strSQl = "SELECT SUM(CNT) FROM ";
                // First term: balance rows in PRINTS_WAREHOUSE_BALANCE whose range
                // SERI_START..SERI_END contains the serial, for the same series, print id,
                // employee and warehouse. The serial is written into the text as a number, while
                // the text values go through parameters.
                strSQl += "(SELECT count(*) AS CNT FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <="
                          + serie.ToString() + " \r\n"
                          + "                                                AND SERI_END >= " +
                          serie.ToString() + "\r\n"
                          + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                          + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                          + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                          + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID";
                // Equal keys pick the variant that leaves out only rows whose PR_KEY equals
                // pr_key. Different keys also leave out rows whose PR_KEY_DETAIL equals
                // pr_key_detail, because a row is counted only when both inequality conditions
                // hold.
                if (pr_key == pr_key_detail)
                {
                    // Second term: receive movements in PRINTS_VIEW that cover the serial and have
                    // TRAN_DATE on or before the given date. The date is embedded as the literal
                    // returned by Functions.ParseDate. Rows of document pr_key are left out, so
                    // the document being checked does not count toward itself.
                    strSQl += " UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.RECEIVE + "' and TRAN_DATE <= " +
                              Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "'";
                    // Third term: issue movements counted under the same filters and negated with
                    // *-1, so the total is balance plus receipts minus issues. Example: 1 balance
                    // row, 2 receipts and 1 issue give 1 + 2 - 1 = 2, which is above zero. 0 + 1 -
                    // 1 gives 0, which yields false.
                    strSQl += " UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.ISSUE + "' and TRAN_DATE <= " +
                              Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "'";
                }
                else
                {
                    // Receive term for differing keys. Besides the PR_KEY exclusion, a row whose
                    // detail key equals pr_key_detail is also dropped, even if it belongs to
                    // another document.
                    strSQl +=
                        " UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                        + serie.ToString() + " \r\n"
                        + "                                                AND SERI_END >= " + serie.ToString() + "\r\n"
                        + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                        + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                        + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                        + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                        + "  and issue_receive = '" + IssueReceive.RECEIVE + "' and TRAN_DATE <= " +
                        Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "' and PR_KEY_DETAIL <> '" +
                        pr_key_detail + "'";
                    // Issue term with the same two exclusions, negated so that it subtracts from
                    // the total.
                    strSQl += " UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.ISSUE + "' and TRAN_DATE <= " +
                              Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "' and PR_KEY_DETAIL <> '" +
                              pr_key_detail + "'";
                }
                // SQL Server requires an alias on a derived table in FROM, which is why CNTTABLE
                // is appended after the closing parenthesis.
                strSQl = strSQl + ") as CNTTABLE";
            }
            else
            {
                // Without the special case the query has the same three terms but no EMPLOYEE_ID
                // condition. Balance rows and movements of every employee in the warehouse then
                // count toward the total.
                strSQl = "SELECT SUM(CNT) FROM ";
                // Balance term matched on series, print id and warehouse only.
                strSQl += "(SELECT count(*) AS CNT FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <="
                          + serie.ToString() + " \r\n"
                          + "                                                AND SERI_END >= " +
                          serie.ToString() + "\r\n"
                          + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                          + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                          + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID";
                // Same choice between excluding by document key alone or by document and detail
                // key as in the employee-filtered branch.
                if (pr_key == pr_key_detail)
                {
                    // Receive term up to the given date, without an employee condition, leaving
                    // out document pr_key.
                    strSQl += " UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.RECEIVE + "' and TRAN_DATE <= " +
                              Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "'";
                    // Issue term up to the given date, negated, leaving out document pr_key.
                    strSQl += " UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.ISSUE + "' and TRAN_DATE <= " +
                              Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "'";
                }
                else
                {
                    // Receive term that also drops rows with detail key pr_key_detail.
                    strSQl +=
                        " UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                        + serie.ToString() + " \r\n"
                        + "                                                AND SERI_END >= " + serie.ToString() + "\r\n"
                        + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                        + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                        + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                        + "  and issue_receive = '" + IssueReceive.RECEIVE + "' and TRAN_DATE <= " +
                        Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "' and PR_KEY_DETAIL <> '" +
                        pr_key_detail + "'";
                    // Negated issue term with both exclusions.
                    strSQl += " UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.ISSUE + "' and TRAN_DATE <= " +
                              Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "' and PR_KEY_DETAIL <> '" +
                              pr_key_detail + "'";
                }
                // Closes the derived table so the SUM can read its CNT column.
                strSQl = strSQl + ") as CNTTABLE";
            }
            // GetSqlStringCommand wraps the text in a command on the main database. Every
            // parameter name used in the text must be added to the command before it is executed.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQl);
            // AddStringParameter sends a null value as an empty string, so a null id matches only
            // rows whose column holds '' and never rows where the column is NULL.
            AddStringParameter(cmd, "@PRINTS_SERIE", Prints_Serie);
            AddStringParameter(cmd, "@PRINTS_ID", Print_Id);
            AddStringParameter(cmd, "@EMPLOYEE_ID", employee_id);
            AddStringParameter(cmd, "@WAREHOUSE_ID", warehouse_id);
            // With a transaction the count runs inside it, so rows the caller wrote earlier in
            // that transaction take part in the sum. Without one, ExecuteScalar runs the command
            // on its own.
            if (tran == null)
                iCount = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            else
                iCount = GARRERIAMain.DbMain.ExecuteScalar(cmd, tran);
            // The unboxing cast needs the scalar to be a boxed int, which a SUM over count(*)
            // values gives in SQL Server. Any positive net count sets valid to true. Zero, or a
            // negative count when issues outnumber receipts and balance rows, sets it to false.
            if ((int)iCount > 0)
            {
                valid = true;
                seri = serie;
            }
            else
            {
                valid = false;
                seri = serie;
            }
            // Fill the array in the fixed order that callers index by.
            result[0] = valid;
            result[1] = seri;
            result[2] = warehouse_id;
            return result;
        }

        /// <summary>
        /// IsExistSerieNoByBatch : Kiểm tra tồn tại serie no
        /// </summary>
        public object[] IsExistSerieNoByBatch(string warehouse_id, string employee_id, string Print_Id, string Prints_Serie,
                                            Int32 serie, Guid pr_key, Guid pr_key_detail, DbTransaction tran)
        {
            // Same check as the dated overload except that the movement terms take no TRAN_DATE
            // limit. Receipts and issues of every date then enter the sum; only the document
            // exclusions still apply.
            object[] result = new object[3];
            //Kiểm tra có hay không
            bool valid = true;
            int seri = 0;
            // Shares the cached mDmWarehouse with the dated overload; whichever overload runs
            // first on the instance loads it.
            if (mDmWarehouse == null)
            {
                mDmWarehouse = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_WAREHOUSE",
                                            "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID",
                                            "ACTIVE=1");
            }

            string strSQl;
            object iCount;
            // Same branch choice as the dated overload: series, prefix and length of the print id,
            // then IsWarehouseUsed.
            if (Prints_Serie == "2015" && Print_Id.Length > 3 && (Print_Id.Substring(0, 3) == "115"
                && IsWarehouseUsed(mDmWarehouse, warehouse_id)))
            {
                // Outer SUM over the same three-term derived table as before.
                strSQl = "SELECT SUM(CNT) FROM ";
                strSQl += "(SELECT count(*) AS CNT FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <="
                          + serie.ToString() + " \r\n"
                          + "                                                AND SERI_END >= " +
                          serie.ToString() + "\r\n"
                          + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                          + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                          + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                          + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID";
                // Equal keys exclude by document only; different keys also exclude by detail key.
                if (pr_key == pr_key_detail)
                {
                    // Receive term with no date condition, leaving out document pr_key.
                    strSQl += " UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.RECEIVE + "'  AND PR_KEY <> '" + pr_key + "'";
                    // Negated issue term with no date condition.
                    strSQl += " UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.ISSUE + "'  AND PR_KEY <> '" + pr_key + "'";
                }
                else
                {
                    // Receive term that also drops rows with detail key pr_key_detail.
                    strSQl +=
                        " UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                        + serie.ToString() + " \r\n"
                        + "                                                AND SERI_END >= " + serie.ToString() + "\r\n"
                        + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                        + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                        + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                        + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                        + "  and issue_receive = '" + IssueReceive.RECEIVE + "'  AND PR_KEY <> '" + pr_key +
                        "' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
                    // Negated issue term with both exclusions.
                    strSQl += " UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND EMPLOYEE_ID = @EMPLOYEE_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.ISSUE + "'  AND PR_KEY <> '" + pr_key +
                              "' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
                }
                strSQl = strSQl + ") as CNTTABLE";
            }
            else
            {
                // Query without the employee condition, otherwise shaped like the branch above.
                strSQl = "SELECT SUM(CNT) FROM ";
                strSQl += "(SELECT count(*) AS CNT FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <="
                          + serie.ToString() + " \r\n"
                          + "                                                AND SERI_END >= " +
                          serie.ToString() + "\r\n"
                          + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                          + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                          + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID";
                // Same key choice as in the other branches.
                if (pr_key == pr_key_detail)
                {
                    // Receive term without date or employee conditions.
                    strSQl += " UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.RECEIVE + "'  AND PR_KEY <> '" + pr_key + "'";
                    // Negated issue term without date or employee conditions.
                    strSQl += " UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.ISSUE + "'  AND PR_KEY <> '" + pr_key + "'";
                }
                else
                {
                    // Receive term with both key exclusions.
                    strSQl +=
                        " UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                        + serie.ToString() + " \r\n"
                        + "                                                AND SERI_END >= " + serie.ToString() + "\r\n"
                        + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                        + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                        + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                        + "  and issue_receive = '" + IssueReceive.RECEIVE + "'  AND PR_KEY <> '" + pr_key +
                        "' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
                    // Negated issue term with both key exclusions.
                    strSQl += " UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= "
                              + serie.ToString() + " \r\n"
                              + "                                                AND SERI_END >= " + serie.ToString() +
                              "\r\n"
                              + "                                                AND Prints_Serie = @PRINTS_SERIE\r\n"
                              + "                                                AND PRINTS_ID = @PRINTS_ID\r\n"
                              + "                                                AND WAREHOUSE_ID = @WAREHOUSE_ID"
                              + "  and issue_receive = '" + IssueReceive.ISSUE + "'  AND PR_KEY <> '" + pr_key +
                              "' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
                }
                strSQl = strSQl + ") as CNTTABLE";
            }
            // Parameters are bound the same way as in the dated overload.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQl);
            AddStringParameter(cmd, "@PRINTS_SERIE", Prints_Serie);
            AddStringParameter(cmd, "@PRINTS_ID", Print_Id);
            AddStringParameter(cmd, "@EMPLOYEE_ID", employee_id);
            AddStringParameter(cmd, "@WAREHOUSE_ID", warehouse_id);
            // The transaction, when given, makes the count include the caller's uncommitted rows.
            if (tran == null)
                iCount = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            else
                iCount = GARRERIAMain.DbMain.ExecuteScalar(cmd, tran);
            // A positive net count gives true and anything else gives false. The serial in element
            // 1 is the input either way.
            if ((int)iCount > 0)
            {
                valid = true;
                seri = serie;
            }
            else
            {
                valid = false;
                seri = serie;
            }
            result[0] = valid;
            result[1] = seri;
            result[2] = warehouse_id;
            return result;
        }

        #endregion

        /// <summary>
        /// GetLastSerie : Lấy số serie cuối cùng
        /// </summary>
        public int GetLastSerie(string Print_Id, string Prints_Serie)
        {
            // MAX(SERI_END) over all ranges of the series and print id, regardless of movement
            // type. An aggregate with no matching rows still returns one row, holding NULL.
            string strSQL = "SELECT MAX(SERI_END)  SERI\r\n" +
                            "                                FROM dbo.PRINTS \r\n" +
                            "                                WHERE Prints_Serie = @PRINTS_SERIE\r\n" +
                            "                                  AND PRINTS_ID = @PRINTS_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            AddStringParameter(cmd, "@PRINTS_SERIE", Prints_Serie);
            AddStringParameter(cmd, "@PRINTS_ID", Print_Id);
            // The result comes back as a DataTable named PRINTS, and its first row is read below.
            DataTable dtbLastSerie = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");
            // A missing table, no rows or a NULL maximum, which ToString turns into an empty
            // string, all fall through to -1. Example: ranges ending at 100 and 250 give 250.
            if (dtbLastSerie != null && dtbLastSerie.Rows.Count > 0 && dtbLastSerie.Rows[0]["SERI"].ToString() != String.Empty)
                return Convert.ToInt32(dtbLastSerie.Rows[0]["SERI"]);
            // -1 marks that no range exists yet, and GetNewSerie tests for this exact value.
            return -1;
        }

        /// <summary>
        /// GetLastSerieByMethod : Lấy số serial cuối cùng theo hình thức xuất nhập
        /// </summary>
        public int GetLastSerieByMethod(string Print_Id, string Prints_Serie, string issue_receive)
        {
            // Same maximum as GetLastSerie, narrowed to one movement type through the
            // ISSUE_RECEIVE parameter.
            string strSQL = "SELECT MAX(SERI_END)  SERI\r\n" +
                            "                                FROM dbo.PRINTS \r\n" +
                            "                                WHERE Prints_Serie = @PRINTS_SERIE\r\n" +
                            "                                  AND PRINTS_ID = @PRINTS_ID and ISSUE_RECEIVE = @ISSUE_RECEIVE";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            AddStringParameter(cmd, "@PRINTS_SERIE", Prints_Serie);
            AddStringParameter(cmd, "@PRINTS_ID", Print_Id);
            AddStringParameter(cmd, "@ISSUE_RECEIVE", issue_receive);
            DataTable dtbLastSerie = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");
            // The same guard against a missing table, no rows or a NULL maximum as in
            // GetLastSerie.
            if (dtbLastSerie != null && dtbLastSerie.Rows.Count > 0 && dtbLastSerie.Rows[0]["SERI"].ToString() != String.Empty)
                return Convert.ToInt32(dtbLastSerie.Rows[0]["SERI"]);
            // Here the fallback is 1, not -1 as in GetLastSerie, so a real maximum of 1 returns
            // the same value as no match.
            return 1;
        }

        /// <summary>
        /// GetNewSerie : Lấy para cho serial tiếp theo
        /// </summary>
        public int GetNewSerie(string Print_Id, string Prints_Serie)
        {
            // The next serial is one past the highest SERI_END of any movement type. A last serial
            // of 250 gives 251.
            int sLast = GetLastSerie(Print_Id, Prints_Serie);
            // With no range recorded, numbering starts at 1.
            if (sLast == -1)
                return 1;
            return (sLast + 1);
        }

        /// <summary>
        /// GetBatchQuantity : Lấy số lot trong phiếu
        /// </summary>
        public static int GetBatchQuantity(string prints_id, DateTime date, DataTable dm_prints_batch)
        {
            // A quantity of 1 applies when no batch row matches the print id on or before the
            // date.
            int quantity = 1;
            // The row filter is applied to the in-memory table: rows of this print id whose
            // VALID_DATE is on or before date, using the filter literal from
            // Functions.ParseDateFilter. Rows are sorted newest first, so row 0 is the entry in
            // force on that date. Example: entries from an earlier day with quantity 50 and a
            // later day with 100 give 100 for a date after both, and 50 for a date between them.
            DataView dmbatchview = new DataView(dm_prints_batch,
                "PRINTS_ID = '" + prints_id + "'"
                + " and VALID_DATE <= " + Functions.ParseDateFilter(date),
                "VALID_DATE desc", DataViewRowState.CurrentRows);
            // BATCH_QUANTITY is converted with Convert.ToInt32, so it must hold a value
            // convertible to an integer.
            if (dmbatchview.Count > 0)
                quantity = Convert.ToInt32(dmbatchview[0]["BATCH_QUANTITY"]);
            return quantity;
        }

        /// <summary>
        /// Builds the parameter through the command itself, so its type matches whatever DbCommand
        /// GetSqlStringCommand returned. The value is typed as a string, and null becomes an empty
        /// string rather than DBNull.
        /// </summary>
        private static void AddStringParameter(DbCommand cmd, string name, string value)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = DbType.String;
            // Because of this substitution, a query comparing a column to a null argument looks
            // for '' instead of matching nothing.
            parameter.Value = value ?? String.Empty;
            cmd.Parameters.Add(parameter);
        }
    }
}
