/*
 * Static helpers look up mail and contact fields for employees by binding Z300002 values as
 * parameters to a join of HR.HS0206xx and HR.hs0201xx. Instance methods read one region name by id
 * from a lookup table and return it followed by a shortened form of it. Each query builds its SQL
 * text with BuildParameterName and then binds the value with AddInParameter under the same bare
 * name, so the two names must match. ImportData copies spreadsheet rows onto the bound DataTable
 * rows with the same Z300002 value and then removes the copied rows from the spreadsheet table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Only the first returned row is read. With no matching row both out values are set to
        /// empty strings. The name is the three name columns joined by single spaces inside the
        /// SQL.
        /// </summary>
        public static void GetWork_Mail(GARRERIAMain ftsmain,string employee_id,out string work_email, out string name)
        {
            string strSQL;

            strSQL = @"SELECT          Z300002 as employee_id,V10046 as work_email,v11719||' '||v10485||' '||v10366 AS name
                        FROM         HR.HS0206xx a inner join HR.hs0201xx b on a.hs_id=b.hs_id 
                        WHERE     Z300002=";

            // The placeholder is appended after the '=' so the employee id is bound as a parameter
            // instead of being written into the SQL text.
            strSQL = strSQL + ftsmain.BuildParameterName("Z300002");

            #region DbCommand

            var dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            #region Gán giá trị tham số cho DbCommand
            ftsmain.DbMain.AddInParameter(dbCommand, "Z300002", DbType.String, employee_id);
            #endregion
            var dtbReturn = ftsmain.DbMain.LoadDataTable(dbCommand, "");

            #endregion

            if (dtbReturn.Rows.Count>0)
            {
                work_email = dtbReturn.Rows[0]["work_email"].ToString();

                name = dtbReturn.Rows[0]["name"].ToString();
            }
            else
            {
                work_email = string.Empty;
                name= string.Empty;
            }
        }

        public static string GetWork_MailList(GARRERIAMain ftsmain, string employee_ids)
        {
            string strSQL;
            strSQL = @"SELECT   V10046 as work_email, employee_id_zk
                        FROM         HR.HS0206xx a inner join HR.hs0201xx b on a.hs_id=b.hs_id 
                        WHERE     Z300002 in (";

            // A comma-separated employee_ids string is split, and each id is bound as its own
            // parameter inside IN (...).
            var ids = (employee_ids ?? string.Empty).Split(',');
            // For "E1, E2" this loop makes parameters Z300002_0 and Z300002_1, and the values
            // bound below are "E1" and "E2" after Trim. A null or empty input still makes one
            // parameter bound to an empty string, because Split returns a single empty element.
            var paramNames = new List<string>();
            for (int i = 0; i < ids.Length; i++)
                paramNames.Add(ftsmain.BuildParameterName("Z300002_" + i));
            strSQL = strSQL + string.Join(",", paramNames) + ")";

            #region DbCommand

            var dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            #region Gán giá trị tham số cho DbCommand
            for (int i = 0; i < ids.Length; i++)
                ftsmain.DbMain.AddInParameter(dbCommand, "Z300002_" + i, DbType.String, ids[i].Trim());
            #endregion
            var dtbReturn = ftsmain.DbMain.LoadDataTable(dbCommand, "");

            #endregion

            if (dtbReturn.Rows.Count > 0)
            {
                // Rows with DBNull or empty mail are dropped and duplicates are removed, so two
                // employees sharing one address add it only once. The remaining values are joined
                // with ';', for example "m1;m2".
                var stringArr = (from c in dtbReturn.AsEnumerable()
                    where c["work_email"] != DBNull.Value && String.IsNullOrEmpty(c["work_email"].ToString()) == false
                    select c.Field<string>("work_email")).Distinct().ToArray();
                if (stringArr.Length>0)
                {
                return string.Join(";", stringArr);
                }
                // An empty string is returned both when no row matches and when every matched row
                // lacks a mail.
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the raw table, which may be empty; a comma-separated employee_ids string is
        /// split as in GetWork_MailList.
        /// </summary>
        public static DataTable GetDataContact(GARRERIAMain ftsmain, string employee_ids)
        {
            string strSQL;
            strSQL = @"SELECT   V10046 as work_email, V20136 as notify_mail, v20367 as tax_code
                        FROM         HR.HS0206xx a inner join HR.hs0201xx b on a.hs_id=b.hs_id 
                        WHERE     Z300002 in (";

            var ids = (employee_ids ?? string.Empty).Split(',');
            var paramNames = new List<string>();
            for (int i = 0; i < ids.Length; i++)
                paramNames.Add(ftsmain.BuildParameterName("Z300002_" + i));
            strSQL = strSQL + string.Join(",", paramNames) + ")";
            #region DbCommand

            var dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);

            #region Gán giá trị tham số cho DbCommand
            for (int i = 0; i < ids.Length; i++)
                ftsmain.DbMain.AddInParameter(dbCommand, "Z300002_" + i, DbType.String, ids[i].Trim());
            #endregion

            // The columns are work_email, notify_mail and tax_code, and the table is returned
            // without any row check.
            var dtbReturn = ftsmain.DbMain.LoadDataTable(dbCommand, "");

            #endregion

            return dtbReturn;
        }

        /// <summary>
        /// Returns the stored name, a '-', the ConvertStringVNtoEN result of that name and a
        /// trailing '-'. When ExecuteScalar gives null or DBNull, it returns an empty string. The
        /// id is trimmed before binding, so a null argument throws.
        /// </summary>
        public string Get_Provinces_Name(string pPROVINCES_ID)
        {
            string strName;
            var strSQL = "SELECT V20019  FROM hr.CM1041 WHERE Z05004 =";
            strSQL = strSQL + this.GARRERIAMain.BuildParameterName("Z05004");
            #region DbCommand
            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            #region Gán giá trị tham số cho DbCommand
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Z05004", DbType.String, pPROVINCES_ID.Trim());
            #endregion
            object oName =this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oName != null && oName != DBNull.Value)
            {

                strName = Base.Utilities.Functions.ConvertStringVNtoEN(oName.ToString());
                strName = strName + "-";
                return oName.ToString() + "-" + strName;
            }
            #endregion
            return string.Empty;
        }
        /// <summary>
        /// A leading unit word is cut from the converted name by a fixed count, where each count
        /// covers the word plus the space after it. The first matching prefix wins. A name with no
        /// listed prefix is appended unchanged, without a trailing '-'.
        /// </summary>
        public string Get_District_Name(string pDistrict_Id)
        {
            string strName;
            var strSQL = "SELECT V20019  FROM CM1042 WHERE Z05006=";
            strSQL = strSQL + this.GARRERIAMain.BuildParameterName("Z05006");
            #region DbCommand
            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            #region Gán giá trị tham số cho DbCommand
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Z05006", DbType.String, pDistrict_Id.Trim());
            #endregion
            object oName = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oName != null && oName != DBNull.Value)
            {

                strName = Base.Utilities.Functions.ConvertStringVNtoEN(oName.ToString());
                if(strName.ToUpper().StartsWith("QUẬN")==true)
                {
                    strName  = strName.Remove(0, 5);
                    strName = strName + "-";
                }
                else if (strName.ToUpper().StartsWith("HUYỆN") == true)
                {
                    strName = strName.Remove(0, 6);
                    strName = strName + "-";
                }
                else if (strName.ToUpper().StartsWith("THỊ XÃ") == true)
                {
                    // This branch puts "TX" in front instead of adding '-', so a remainder "ABC"
                    // becomes "TXABC".
                    strName = strName.Remove(0, 7);
                    strName = "TX" + strName;
                }
                else if (strName.ToUpper().StartsWith("THI XA") == true)
                {
                    strName = strName.Remove(0, 7);
                    strName = strName + "-";
                }
                else if (strName.ToUpper().StartsWith("THÀNH PHỐ") == true)
                {
                    // Here "TP-" is appended after the remainder, so a remainder "ABC" becomes
                    // "ABCTP-".
                    strName = strName.Remove(0, 10);
                    strName = strName + "TP-";
                }
                else if (strName.ToUpper().StartsWith("THANH PHO") == true)
                {
                    strName = strName.Remove(0, 10);
                    strName = strName + "TP-";
                }
                else if (strName.ToUpper().StartsWith("TP") == true)
                {
                    // Remove(0, 3) drops "TP" plus one more character, so "TP ABC" becomes "ABC-",
                    // and the method returns the stored name, "-" and "ABC-".
                    strName = strName.Remove(0, 3);
                    strName = strName + "-";
                }

                return oName.ToString() + "-" + strName;
            }
            #endregion
            return string.Empty;
        }
        /// <summary>
        /// Works like the district lookup but handles only the "XÃ" and "XA" prefixes. Three
        /// characters are removed and "X." is appended, so "XA ABC" becomes "ABCX.". Other names
        /// pass through unchanged.
        /// </summary>
        public string Get_Communes_Name(string pCommunes_Id)
        {
            string strName;
            var strSQL = "SELECT V20019  FROM hr.CM1044 WHERE Z05008 =";
            strSQL = strSQL + this.GARRERIAMain.BuildParameterName("Z05008");
            #region DbCommand
            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            #region Gán giá trị tham số cho DbCommand
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Z05008", DbType.String, pCommunes_Id.Trim());
            #endregion
            object oName = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oName != null && oName != DBNull.Value)
            {
                strName = Base.Utilities.Functions.ConvertStringVNtoEN(oName.ToString());
                if (strName.ToUpper().StartsWith("XÃ") == true)
                {
                    strName = strName.Remove(0, 3);
                    strName = strName + "X.";
                }
                else if (strName.ToUpper().StartsWith("XA") == true)
                {
                    strName = strName.Remove(0, 3);
                    strName = strName + "X.";
                }
                return oName.ToString() + "-" + strName;
            }
            #endregion
            return string.Empty;
        }

        /// <summary>
        /// Each spreadsheet row that passes IsValidExcelData and whose Z300002 is found in
        /// DataTable has its cells copied onto the found row. Columns absent from DataTable are
        /// skipped, as are Z300002, V11719, V10360 and V10485. Rows with no match stay in
        /// excelData.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                // The key is switched to Z300002 so Rows.Find can match spreadsheet rows by
                // employee id; the caller's key is put back afterwards, but only on the normal
                // path, since a caught GARRERIAException skips the restore.
                var primaryColumn = DataTable.PrimaryKey;
                // Setting this key requires Z300002 to be non-null and unique across the rows of
                // DataTable; otherwise the assignment throws.
                DataTable.PrimaryKey = new[]{DataTable.Columns["Z300002"]};
                var removeRow = new List<DataRow>();
                foreach(DataRow drTemp in excelData.Rows)
                {
                    if (!IsValidExcelData(drTemp, dm_template_detail)) continue;
                    // Without a Z300002 column no row can be matched, so every row is skipped and
                    // excelData keeps all its rows.
                    if (excelData.Columns.IndexOf("Z300002")<0) continue;
                    var drItem = DataTable.Rows.Find(new object[] { drTemp["Z300002"] });
                    if (drItem == null) continue;
                    foreach (DataColumn drExcelColumn in excelData.Columns)
                    {
                        if (DataTable.Columns.IndexOf(drExcelColumn.ColumnName)<0) continue;
                        if (drExcelColumn.ColumnName=="Z300002")continue;
                        if (drExcelColumn.ColumnName=="V11719")continue;
                        if (drExcelColumn.ColumnName == "V10360") continue;
                        if (drExcelColumn.ColumnName == "V10485") continue;
                        // The type checks come first, so the Z05007 and Z05009 branches are
                        // reached only when that column is not Decimal, DateTime or String.
                        if (DataTable.Columns[drExcelColumn.ColumnName].DataType == Type.GetType("System.Decimal"))
                        {
                            drItem[drExcelColumn.ColumnName] = drTemp[drExcelColumn.ColumnName];
                        }
                        else if (DataTable.Columns[drExcelColumn.ColumnName].DataType == Type.GetType("System.DateTime"))
                        {
                            drItem[drExcelColumn.ColumnName] = drTemp[drExcelColumn.ColumnName];
                        }
                        else if (DataTable.Columns[drExcelColumn.ColumnName].DataType == Type.GetType("System.String"))
                        {
                            // String values are trimmed. A DBNull cell gives an empty string from
                            // ToString, so a blank cell writes "" rather than DBNull.
                            drItem[drExcelColumn.ColumnName] = drTemp[drExcelColumn.ColumnName].ToString().Trim();
                        }
                        else if (DataTable.Columns[drExcelColumn.ColumnName].ColumnName == "Z05007")
                        {
                            // The HR1042 lookup uses the value already in the target row, not the
                            // spreadsheet cell. On a hit it copies that row's Z05004 and Z05006
                            // into two other columns of the target; on a miss nothing is written
                            // for this column. Rows.Find with a single value needs HR1042 to have
                            // a one-column primary key.
                            var drRow =
                                DataSet.Tables["HR1042"].Rows.Find(
                                    drItem[drExcelColumn.ColumnName].ToString());
                            if(drRow!=null)
                            {
                                drItem["Z05004"] = drRow["Z05004"];
                                drItem["Z05005"] = drRow["Z05006"];
                            }
                        }
                        else if (DataTable.Columns[drExcelColumn.ColumnName].ColumnName == "Z05009")
                        {
                            var drRow =
                                DataSet.Tables["HR1042"].Rows.Find(
                                    drItem[drExcelColumn.ColumnName].ToString());
                            if(drRow!=null)
                            {
                                drItem["Z05006"] = drRow["Z05004"];
                                drItem["Z05007"] = drRow["Z05006"];
                            }
                        }
                        else drItem[drExcelColumn.ColumnName] = drTemp[drExcelColumn.ColumnName];
                    }
                    // EndEdit closes any edit that the assignments opened on the target row before
                    // the source row is queued for removal.
                    drItem.EndEdit();
                    removeRow.Add(drTemp);
                }
                // Deletion waits for this separate loop because deleting inside the foreach over
                // excelData.Rows would change the collection being enumerated. AcceptChanges then
                // drops the deleted rows, leaving only the rows that were skipped.
                foreach (var drTemp in removeRow)
                {
                    drTemp.Delete();
                }
                excelData.AcceptChanges();
                DataTable.PrimaryKey = primaryColumn;
            }
            catch (Base.Systems.GARRERIAException exp)
            {
                // Only GARRERIAException is caught and shown as a message; any other exception
                // propagates to the caller.
                Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exp.Message);
            }
        }
    }
}
