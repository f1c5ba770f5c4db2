/*
 * Checks imported employee rows against leave records already in the database and reports the rows
 * that match one. It loads the leave-about data, picks the import rows to check, and queries again
 * by their OldCode values plus a fixed list of codes. From the results it builds a text listing of
 * the matching employees. With no column name given it throws a GARRERIAException carrying that
 * listing; with a column name it writes a JSON marker into each matched row instead. The passed
 * table is changed either way, because its primary key is set to EmployeeCode.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Web;
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web: ObjectBase
    {
        /// <summary>
        /// The column parameter chooses between two modes: empty means throw on any match, while a
        /// column name means record each match in that column and return normally.
        /// </summary>
        public void CheckIsUploaded(DataTable dt, string column = "")
        {
            var arr = new string[] { };

            var arrBonchu = new string[] { };
            string sql = SysPermission_Sql.HrEmployeeLeaveAbout();
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dtHREmployeeLeaveAbout = GARRERIAMain.DbMain.LoadDataTable(cmd, Const.HR_EMPLOYEE_LEAVE_ABOUT);

            // When the base query returns no rows, nothing is checked and dt is left untouched,
            // apart from nothing at all happening.
            if (dtHREmployeeLeaveAbout.Rows.Count > 0 )
            {
                // Collects the non-blank OldCode2 values from the loaded leave data; import rows
                // whose EmployeeCode is among them are excluded below.
                var check = dtHREmployeeLeaveAbout.AsEnumerable().Select(row => row["OldCode2"].ToString()).Where(c => !string.IsNullOrEmpty(c.Trim())).ToArray();
                string oldCode2Check = string.Join(" or OldCode ", check);

                // The key is set on EmployeeCode. Duplicate or null EmployeeCode values make
                // this assignment throw.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["EmployeeCode"] };

                // Keeps the import rows that are not deleted and whose EmployeeCode is not in the
                // OldCode2 list built above.
                var listLut = dt.AsEnumerable().Where(rowz => rowz.RowState != DataRowState.Deleted && !check.Contains(rowz["EmployeeCode"].ToString())).ToArray();
                if (listLut.Count() > 0 )
                {
                    // Only non-blank OldCode values take part in the lookup, so rows with an empty
                    // OldCode are never reported.
                    arr =listLut.Select(rowz => rowz["OldCode"].ToString()).Where(c=>!string.IsNullOrEmpty(c.Trim())).ToArray();
                    if (arr.Count() > 0)
                    {
                        if (arrBonchu.Count()==0)
                        {
                            arrBonchu = new string[] { "طلبة مبعوث", "734090", "734154", "734191" };
                        }

                        string oldCodeImport = string.Join(" or OldCode ", arr);
                        string bonchuImport = string.Join(" or OldCode ", arrBonchu);
                        // Builds one named placeholder per value, so three codes give
                        // "@ImportOldCodeItem0, @ImportOldCodeItem1, @ImportOldCodeItem2". Each
                        // placeholder is bound to its value in the loops below.
                        string importOldCodeParams = string.Join(", ", arr.Select((c, i) => "@ImportOldCodeItem" + i));
                        string importOldCode2Params = string.Join(", ", arrBonchu.Select((c, i) => "@ImportOldCode2Item" + i));

                        // The new query reuses the base SQL from "with ReportCTE" onward and
                        // appends a filter on the import codes. The base SQL must contain that
                        // text, or Substring receives -1 and throws.
                        var strArg = new string[]
                        {
                            sql.Substring(sql.IndexOf("with ReportCTE")) + Environment.NewLine +
                            "where (DeletedUserID = -1 " + Environment.NewLine +
                            "and ThrowDate is  null "+ Environment.NewLine +
                            "or OldCode IS NULL or OldCode IS NULL or Status =0 ) "+ Environment.NewLine +
                            "and(  t.OldCode in (" + importOldCodeParams + ") or t3.OldCode2 in (" + importOldCode2Params + ") )" + Environment.NewLine
                        };
                        
                        sql = string.Concat(strArg);

                        cmd =       GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@EmployeeStatus", DbType.String, oldCodeImport);
                        // Index i binds arr[i] to the placeholder of the same index built above,
                        // so the two sequences stay aligned.
                        for (int i = 0; i < arr.Length; i++)
                        {
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@ImportOldCodeItem" + i, DbType.String, arr[i]);
                        }
                        for (int i = 0; i < arrBonchu.Length; i++)
                        {
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@ImportOldCode2Item" + i, DbType.String, arrBonchu[i]);
                        }
                        DataTable dtRecordThrow = GARRERIAMain.DbMain.LoadDataTable(cmd, Const.DYNAMIC_SQL);

                        // No returned rows means no conflict, and the method returns without
                        // throwing or marking any row.
                        if (dtRecordThrow.Rows.Count > 0)
                        {
                            string strRecord = string.Empty;
                            var ex = new GARRERIAException(ConstTable.HR_EMPLOYEE_LEAVE_ABOUT, ConstTable.HR_EMPLOYEE_LEAVE_ABOUT);
                            foreach(DataRow row in dtRecordThrow.Rows)
                            {
                                // Looks up the import row whose OldCode equals the OldCode value
                                // returned by the query. Returned rows with no matching import
                                // row are skipped.
                                DataRow myRow = listLut.FirstOrDefault(r => r["OldCode"].ToString() == row[Fields.OLDCODE].ToString());
                                if (myRow!= null)
                                {
                                    // A newline is added only between entries, so the listing has
                                    // no leading blank line.
                                    if (strRecord != string.Empty)
                                    {
                                        strRecord = string.Concat(strRecord, Environment.NewLine);
                                    }                    

                                    // Each entry reads as code, full name, department, join date
                                    // and throw date, separated by commas.
                                    var arrz = new string[] {strRecord, myRow[Fields.EMPLOYEE_CODE].ToString(),", ", myRow[Fields.FULL_NAME].ToString(), ", " 
                                                , myRow[Fields.DEPARTMENT_NAME].ToString(), ", " ,  GARRERIA.Base.Utilities.Functions.ParseDate(myRow[Fields.JOIN_DATE]),", " 
                                                , GARRERIA.Base.Utilities.Functions.ParseDate(myRow[Fields.THROW_DATE])};
                                    strRecord = string.Concat(arrz);

                                    if (!string.IsNullOrEmpty(column))
                                    {
                                        if (myRow.Table.Columns.Contains(column))
                                        {
                                            string strData = string.Empty;
                                            if (myRow.Table.Columns.Contains(column))
                                            {
                                                if (myRow[column] != DBNull.Value)
                                                {
                                                    strData = myRow[column].ToString();
                                                   
                                                }    
                                            }
                                            // An empty or DBNull cell yields an empty string,
                                            // which deserializes to null; the next check replaces
                                            // that null with a new dictionary.
                                            Dictionary<string, List<string>> item =    JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(strData);

                                            if (item == null)
                                            {
                                                item = new Dictionary<string, List<string>>();
                                            }

                                            item.TryAdd(Fields.EMPLOYEE_CODE, new List<string>()).Add(ConstTable.HR_EMPLOYEE_LEAVE_ABOUT);

                                            // The dictionary is written back as JSON, so the
                                            // marker travels with the import row instead of
                                            // raising an exception.
                                            myRow[column] = JsonConvert.SerializeObject(item);

                                           

                                        }
                                    }
                                   
                                }
                            }

                            // The message is set even when not thrown, but it is only surfaced
                            // when column is empty.
                            ex.Data[Tags.MESSAGE] = strRecord;
                            if (string.IsNullOrEmpty(column))
                            {
                                throw (ex);
                            }
                          
                        }
                        


                    }
                    
                }

             
            }

        }
    }
}
