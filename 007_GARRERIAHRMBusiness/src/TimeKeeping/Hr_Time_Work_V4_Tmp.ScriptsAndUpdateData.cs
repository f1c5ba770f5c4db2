/*
 * Applies one column formula to a DataTable of Hr_Time_Work rows in memory, then saves the changed
 * rows through a stored procedure. Run_SQL_Scripts fills columnName on every row whose DeleteYN is
 * false, either from two other columns of the same row or from a lookup table loaded by a SELECT
 * or an HTTP GET, and reports problems through msg. UpdateData then sends only the Modified,
 * non-deleted rows, with audit columns stamped, to dbo.spu_UpdateData_TableTV as one table-valued
 * parameter. Both methods expect tblUpdate to carry a boolean DeleteYN column, and the lookup path
 * also needs a two-column primary key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using HtmlAgilityPack;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        #region Methods Execute Data
        /// <summary>
        /// Returns true when the formula was applied and false with msg set otherwise; every
        /// exception, including a DeleteYN value that cannot convert to boolean, ends in the outer
        /// catch.
        /// </summary>
        public static bool Run_SQL_Scripts(GARRERIAMain garreriaMain, DataTable tblUpdate, string columnName, string formula, ref string msg)
        {
            try
            {

                if (formula.StartsWith("ChangeListValue:"))
                {
                    // The text after the prefix must split into exactly two names, SourceColumn
                    // and FindColumn; "ChangeListValue:A,B,C" or "ChangeListValue:A" gives a
                    // length other than 2 and is rejected.
                    string[] val = formula.Substring("ChangeListValue:".Length).Split(new char[] { ',' });
                    if (val.Length != 2)
                    {
                        msg = string.Format("{0} =>Cú pháp của {1}={2} bị sai.Viết lại theo cú pháp ChangeListValue:SourceColumn,FindColumn", columnName, "Formula", formula);
                        return false;
                    }
                    if (!tblUpdate.Columns.Contains(val[0].Trim()))
                    {
                        msg = string.Format("{0} =>Cột {1} trong biểu thức {2} bị sai tên cột:{3}", columnName, "ChangeListValue", formula, val[0].Trim());
                        return false;
                    }

                    // The target and SourceColumn must both be string columns; FindColumn's name
                    // and type are not checked here, so a bad FindColumn only fails inside the row
                    // loop.
                    if (tblUpdate.Columns[columnName].DataType != tblUpdate.Columns[val[0].Trim()].DataType || tblUpdate.Columns[columnName].DataType != typeof(string))
                    {
                        msg = string.Format("{0} => FindColumn=>Cột {1} trong biểu thức {2} không cùng kiểu dữ liệu", columnName, val[0].Trim(), formula);
                        return false;
                    }

                    foreach (DataRow dr in tblUpdate.Rows)
                    {
                        if (!Convert.ToBoolean(dr["DeleteYN"]))

                        {
                            try
                            {
                                // Trace with target "X": if SourceColumn holds "X" the target
                                // becomes DBNull; if it holds "Y" the target takes the FindColumn
                                // value of the same row.
                                if (!dr[columnName].ToString().Equals(dr[val[0].Trim()].ToString()))
                                    dr[columnName] = dr[val[1].Trim()];
                                else
                                    dr[columnName] = DBNull.Value;
                                dr.EndEdit();
                            }
                            catch (Exception ex)
                            {
                                msg = ex.Message;
                                return false;
                            }
                        }
                    }
                    return true;
                }



                // Only the LookUpAPI and plain SELECT branches assign tbl; a formula starting with
                // "LookUpExecuteSQL:" loads nothing, reaches the null check below and returns
                // false.
                DataTable tbl = null;
                if (formula.StartsWith("LookUpAPI:"))
                {
                    try
                    {
                        HttpClient clientAPI = new HttpClient();
                        // Everything after "LookUpAPI:" is used as the request URL, and the call
                        // blocks on .Result until the response arrives.
                        var result = clientAPI.GetAsync(formula.Substring("LookUpAPI:".Length).Trim()).Result;

                        // The response body must be JSON that Newtonsoft.Json can turn into a
                        // DataTable, such as an array of flat objects.
                        tbl = JsonConvert.DeserializeObject<DataTable>(result.Content.ReadAsStringAsync().Result);
                        if (tbl == null)
                        {
                            msg = string.Format("{0} =>Cột {1} trong biểu thức {2} không có dữ liệu", columnName, "LookUpAPI", formula);
                            return false;
                        }
                    }


                    catch (Exception ex)
                    {
                        msg = string.Format("{0} =>Cột {1} bị lỗi {2}", columnName, "LookUpAPI", ex.Message);
                        return false;
                    }


                }
                else if (!formula.StartsWith("LookUpExecuteSQL:"))

                {
                    // Any formula without a known prefix is treated as a whole SELECT statement
                    // and must pass the select-only syntax check before it is run.
                    if (!GARRERIA.Base.Utilities.Functions.CheckSyntaxSelectSQL(formula))
                    {
                        msg = string.Format("{0} =>Cú pháp của {1} sai ={2}. Biểu thức công thức chỉ có select ", columnName, "LookUpSQL", formula);
                        return false;
                    }

                    string failMsg = string.Empty;
                    tbl = Execute_SQl_Column(garreriaMain, formula, ref failMsg);

                    if ((failMsg != string.Empty))
                    {
                        msg = string.Format("{0} =>Cột {1} bị lỗi {2}", columnName, "LookUpSQL", failMsg);
                        return false;
                    }
                }

                if (tbl == null)
                {
                    // msg keeps the text the caller passed in unless it was empty, so a caller's
                    // earlier message can come back unchanged.
                    if (msg == string.Empty)
                    {
                        msg = string.Format("{0} => LookUp {1}: Lỗi", columnName, formula);
                    }
                    return false;
                }

                // The lookup table needs at least two columns and exactly two key columns, because
                // rows are found by the first two primary key values of tblUpdate and the value is
                // read from column 1.
                if (tbl.Columns.Count < 2 || tbl.PrimaryKey.Length != 2)
                {
                    msg = string.Format("{0} => LookUp {1}:Chỉ có {2} cột và số Key {3}.Tham khảo ví du {4}", columnName, formula, tbl.Columns.Count, tbl.PrimaryKey.Length, "LookUpSQL:Select [WorkID],[GroupID] From dbo.Hr_Time_Work Where [WorkID]='OFF'");

                    return false;
                }
                else
                {
                    string typeDestination = tblUpdate.Columns[columnName].DataType.Name;
                    string typeSource = tbl.Columns[1].DataType.Name;

                    // Allowed source types per target type: Int32 accepts Int32, Double, Decimal
                    // or Int64; Decimal accepts Decimal or Int64; Int64 accepts only Int64;
                    // DateTime accepts DateTime or String. Other target types, such as String,
                    // pass without a check.
                    if (typeDestination.Equals("Int32"))
                    {
                        if (!typeSource.Equals("Int32") && !typeSource.Equals("Double") && !typeSource.Equals("Decimal") && !typeSource.Equals("Int64"))
                        {
                            msg = string.Format("{0} => LookUpSQL:{1}: Sai kiểu dữ liệu số", columnName, formula);
                            return false;
                        }
                    }

                    if (typeDestination.Equals("Decimal"))
                    {
                        if (!typeSource.Equals("Decimal") && !typeSource.Equals("Int64"))
                        {
                            msg = string.Format("{0} => LookUpSQL:{1}: Sai kiểu dữ liệu số thực", columnName, formula);
                            return false;
                        }
                    }

                    if (typeDestination.Equals("Int64"))
                    {
                        if (!typeSource.Equals("Int64"))
                        {
                            msg = string.Format("{0} => LookUpSQL:{1}: Sai kiểu dữ liệu số nguyên lớn", columnName, formula);
                            return false;
                        }
                    }

                    if (typeDestination.Equals("DateTime"))
                    {
                        if (!typeSource.Equals("DateTime") && !typeSource.Equals("String"))
                        {
                            msg = string.Format("{0} => LookUpSQL:{1}: Sai kiểu dữ liệu ký tự", columnName, formula);
                            return false;
                        }
                    }

                    foreach (DataRow dr in tblUpdate.Rows)
                    {
                        // Rows marked Deleted are skipped first, since reading their values would
                        // throw.
                        if (dr.RowState == DataRowState.Deleted) continue;

                        if (!Convert.ToBoolean(dr["DeleteYN"]))

                        {

                            // Both key values are passed as strings, so the lookup table's key
                            // columns have to match the string forms of tblUpdate's key values.
                            DataRow drLookUp = tbl.Rows.Find(new Object[] { dr[tblUpdate.PrimaryKey[0].ColumnName].ToString(), dr[tblUpdate.PrimaryKey[1].ColumnName].ToString() });


                            if (drLookUp != null)
                            {
                                // The found value in column 1 is written only when the target's
                                // text differs from the lookup row's column 0.
                                if (!dr[columnName].ToString().Equals(drLookUp[0].ToString()))
                                {
                                    dr[columnName] = drLookUp[1];
                                }
                            }
                            else if (typeDestination.Equals("String"))
                            {
                                // When no lookup row matches, a string target is cleared to an
                                // empty string.
                                if (!dr[columnName].ToString().Equals(string.Empty))
                                {
                                    dr[columnName] = string.Empty;
                                }
                            }
                            else
                            {
                                if (typeDestination.Equals("Int32"))
                                {
                                    // When no lookup row matches, an Int32 target holding zero
                                    // becomes DBNull, and a DateTime target is set to
                                    // DateTime.MaxValue.
                                    if (dr[columnName] != DBNull.Value && Convert.ToDecimal(dr[columnName]).Equals(decimal.Zero))
                                        dr[columnName] = DBNull.Value;
                                }
                                else if (typeDestination.Equals("DateTime"))
                                {
                                    if (dr[columnName] != null)
                                        dr[columnName] = System.DateTime.MaxValue;
                                }
                            }
                            dr.EndEdit();
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }
        }
        public static bool UpdateData(GARRERIAMain garreriaMain, DataTable tblUpdate, ref string msg)
        {
            try
            {
                if (tblUpdate.Rows.Count > 0)
                {
                    DateTime dateTimeServer = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);

                    // The condition 1 = 0 returns no rows, so this query only loads the
                    // Hr_Time_Work column layout used as the table-valued parameter's shape.
                    string sqlMain = "Select * From dbo.Hr_Time_Work Where 1 = 0";

                    DbCommand cmdMain = garreriaMain.DbMain.GetSqlStringCommand(sqlMain);

                    DataTable tblMainUpdate = garreriaMain.DbMain.LoadDataTable(cmdMain, "Hr_Time_Work");

                    foreach (DataRow drUpdate in tblUpdate.Rows)
                    {
                        // Only Modified rows are sent, so Added or Unchanged rows in tblUpdate are
                        // never saved by this method.
                        if (drUpdate.RowState == DataRowState.Modified)
                        {
                            if (!Convert.ToBoolean(drUpdate["DeleteYN"]))
                            {
                                DataRow r = tblMainUpdate.NewRow();
                                foreach (DataColumn col in tblMainUpdate.Columns)
                                {
                                    // Every Hr_Time_Work column must also exist in tblUpdate; a
                                    // missing one makes the indexer throw, which the outer catch
                                    // turns into false.
                                    r[col.ColumnName] = drUpdate[col.ColumnName];
                                    // The three audit columns are copied first and then
                                    // overwritten with the current user, the server time read once
                                    // before the loop, and the user's network value.
                                    if (String.Compare(col.ColumnName, "UpdatedUserID") == 0)
                                        r[col.ColumnName] = garreriaMain.UserInfo.UserID;
                                    else if (String.Compare(col.ColumnName, "ModifiedDate") == 0)
                                        r[col.ColumnName] = dateTimeServer;
                                    else if (String.Compare(col.ColumnName, "Local_Network") == 0)
                                        r[col.ColumnName] = garreriaMain.UserInfo.Local_network;
                                }
                                r.EndEdit();
                                tblMainUpdate.Rows.Add(r);
                            }
                        }
                    }
                    try
                    {

                        if (tblMainUpdate.Rows.Count > 0)
                        {
                            // Encryption is switched off only around the procedure call, and the
                            // finally block turns it back on on every path, including the returns
                            // and the exception.
                            garreriaMain.SetConnectionEncryption(false);

                            sqlMain = "dbo.spu_UpdateData_TableTV";

                            cmdMain = garreriaMain.DbMain.GetSqlStringCommand(sqlMain);

                            cmdMain.CommandType = CommandType.StoredProcedure;

                            // The DataTable is passed as a structured parameter, so its column
                            // layout must match the table type that the stored procedure declares.
                            cmdMain.Parameters.Add(new SqlParameter("@tbl", tblMainUpdate) { SqlDbType = SqlDbType.Structured });

                            garreriaMain.DbMain.AddOutParameter(cmdMain, "@Msg", DbType.String, 4000);

                            int i = garreriaMain.DbMain.ExecuteNonQuery(cmdMain);

                            // A DBNull @Msg becomes an empty string here, which makes the method
                            // return false.
                            msg = cmdMain.Parameters["@Msg"].Value.ToString();

                            return !String.IsNullOrEmpty(msg) ? true : false;
                        }
                    }
                    catch (Exception ex)
                    {

                        // Failures are logged under the procedure name, and their message is
                        // returned in msg.
                        ExceptionManager.SaveLogError("spu_UpdateData_TableTV", ex);
                        msg = ex.Message;
                        return false;
                    }
                    finally
                    {
                        garreriaMain.SetConnectionEncryption(true);
                    }

                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("spu_UpdateData_TableTV", ex);
                msg = ex.Message;
                return false;
            }

            // Reached when tblUpdate has no rows or no row qualified for saving; msg is left as
            // the caller passed it.
            return true;
        }
        #endregion
    }
}
