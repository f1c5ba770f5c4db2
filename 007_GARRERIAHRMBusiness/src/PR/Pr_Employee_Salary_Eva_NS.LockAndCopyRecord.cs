/*
 * Supports the salary evaluation object with three tasks: checking whether a date is locked,
 * ordering formula columns by following their references, and copying rows. Check_LockData asks
 * Pr_Sa_Lock about the PR_SALARY_EVA lock type and stores the answer in a field. GET_CONCET_COLUMN
 * follows references through shared dictionaries and lists, recursing as it goes, and throws when
 * a column reference is met a second time. CopyRecord duplicates a row into this.DataTable with
 * fresh identifiers, order and audit values, and then appends it.
 */
using System;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Summary description for Pr_Employee_Salary_Eva_NS.
    /// </summary>
	public partial class Pr_Employee_Salary_Eva_NS:ObjectBase
    {
        #region define goi ham check lock ngay tinh
        
		/// <summary>
        /// Kiểm tra xem ngày này có bị lock hay không.
        /// </summary>
        public bool Check_LockData( DateTime start_date )
        {
            // Any failure in the lock lookup counts as locked: the field and the return value both
            // become true.
            try
            {
                //goi kiem tra 
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = Pr_Sa_Lock.Check_LockData(this.GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SALARY_EVA);
                return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
            catch
            {
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = true;
                return true;
            }
        }
        #endregion

        #region Salary Eva cal


        #region check ham de quy
        /// <summary>
        /// Walks an expression, moving column expressions from ca7d025f98da4c9e7d51ccb0575b990a8
        /// into hashList_All_Column_Tmp and ARR_COLUMN_TMP_EXPRESSION_INDEX, and records the
        /// reference chain in c318e2605cf4450f6575fc6c4c9f4918e.
        /// </summary>
        private void GET_CONCET_COLUMN(string ColumnName)
        {
            try
            {
                string A = String.Empty;
                if (ColumnName.IndexOf("/") >= 0)
                {
                    // The reference is the text between the first "/" and the first "/N". For
                    // "a//R5/N+b", ptmp2 is "/R5" and H1 is "/R5/N".
                    string ptmp2 = ColumnName.Substring(ColumnName.IndexOf("/") + 1, ColumnName.IndexOf("/N") - ColumnName.IndexOf("/") - 1);

                    string H1 = ptmp2 + "/N";

                    // Only references starting with "/N" or "/R" are looked up; every other
                    // reference is skipped.
                    if ((ptmp2.StartsWith("/N") && !ptmp2.EndsWith("/N")) || ptmp2.StartsWith("/R") && !ptmp2.EndsWith("/N"))
                    {
                        if (!hashList_All_Column_Tmp.ContainsKey(H1))
                        {
                            if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(H1))
                            {
                                // If a reference is already in the chain, the expression is
                                // circular. The error lists every chained reference with its
                                // expression.
                                if (c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(ptmp2))
                                {
                                    string sRealError = "MSGE000524";
                                    for (int i = 0; i < ARR_COLUMN_CHECK_EXPRESSION.Count; i++)
                                    {
                                        sRealError = sRealError + Environment.NewLine + "[OR]" + ARR_COLUMN_CHECK_EXPRESSION[i]?.ToString() + " : " + c318e2605cf4450f6575fc6c4c9f4918e[ARR_COLUMN_CHECK_EXPRESSION[i]].ToString();
                                    }

                                    throw new Exception(sRealError);
                                }

                                c318e2605cf4450f6575fc6c4c9f4918e.Add(ptmp2, ca7d025f98da4c9e7d51ccb0575b990a8[H1].ToString());
                                ARR_COLUMN_CHECK_EXPRESSION.Add(ptmp2);
                                // The chain continues into the referenced expression, and the
                                // current key becomes H1. The return ends this walk, so text after
                                // this reference is not scanned here.
                                c5d62ca8eda2187be72673369db5185d5 = H1;

                                GET_CONCET_COLUMN(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                                return;
                            }
                        }

                        // Skips "/N" and one more character. For "a//R5/N+b", the remainder is
                        // "b".
                        A = ColumnName.Substring(ColumnName.IndexOf("/N") + 3, ColumnName.Length - ColumnName.IndexOf("/N") - 3);
                        if (A != string.Empty)
                        {
                            GET_CONCET_COLUMN(A);
                        }
                    }
                    else
                    {
                        A = ColumnName.Substring(ColumnName.IndexOf("/N") + 3, ColumnName.Length - ColumnName.IndexOf("/N") - 3);
                        if (A != string.Empty)
                        {
                            GET_CONCET_COLUMN(A);
                        }
                    }
                }
                else if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                {
                    this.ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                    hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                    ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion




        /// <summary>
        /// Returns null for a null row. Otherwise it appends the copy to this.DataTable and returns
        /// the copy.
        /// </summary>
        public override System.Data.DataRow CopyRecord(System.Data.DataRow row)
        {
            if (row != null)
            {
                //Add new row
                System.Data.DataRow newRow = this.DataTable.NewRow();

                //Get value row
                bool isExistIDField = false;
                
                // Cloning the value array keeps the copy from sharing the source's array.
                newRow.ItemArray = (object[])row.ItemArray.Clone();

                if (this.DataTable.Columns.IndexOf(GlobalCommandName.ID_COLUMN) >= 0)
                {
                    // A string ID column gets a new Guid; any other type gets a new object ID for
                    // the table.
                    if (this.DataTable.Columns[GlobalCommandName.ID_COLUMN].DataType == Type.GetType(Constant.SMDString)) newRow[GlobalCommandName.ID_COLUMN] = Guid.NewGuid();
                    else newRow[GlobalCommandName.ID_COLUMN] = GlobalFunctions.GetNewObjectID(this.TableName, this.GARRERIAMain);
                    isExistIDField = true;
                }

                // Integer ID fields are reset to 0 and Guid ID fields to an empty string, so the
                // copy never carries the source's key.
                if (this.IdFieldType == SmartTypeCode.UInt32 || this.IdFieldType == SmartTypeCode.Int32 || this.IdFieldType == SmartTypeCode.Int64) newRow[this.IdField] = (int)0;
                else if (this.IdFieldType == SmartTypeCode.Guid) newRow[this.IdField] = string.Empty;


                // The copy is placed after the current last order.
                if (this.DataTable.Columns.IndexOf("ORDER_NO") >= 0) newRow["ORDER_NO"] = this.GetLastOrder() + 1;    //Tăng theo thứ tự

                //LOG user
                if (this.DataTable.Columns.IndexOf(LogColumnName.CREATED_BY) >= 0)
                {
                    string B = this.GARRERIAMain.UserInfo.UserID;
                    string C = this.GARRERIAMain.UserInfo.ClientIP;
                    string E = this.GARRERIAMain.UserInfo.ClientMachineName;
                    string ssss = B + ", " + C + ", " + E;
                    // The user ID, client IP and machine name are joined by ", " and cut to 50
                    // characters.
                    newRow[LogColumnName.CREATED_BY] = ssss.Length > 50 ? ssss.Substring(0, 50) : ssss;
                }

                //PostedDate
                if (this.DataTable.Columns.IndexOf(LogColumnName.CREATED_DATE) >= 0) newRow[LogColumnName.CREATED_DATE] = Functions.GetDateTimeServer(this.GARRERIAMain);

                // A Guid ID is generated here only when the table has no ID column. An empty
                // generated ID leaves the field empty.
                if (!isExistIDField)
                {
                    if (this.IdFieldType == SmartTypeCode.Guid)
                    {
                        string SaveID = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);

                        if (SaveID != string.Empty) newRow[this.IdField] = SaveID;
                    }
                }
                // The ERROR_TEXT column must exist, because it is set without a check.
                newRow["ERROR_TEXT"] = string.Empty;

                this.DataTable.Rows.Add(newRow);
                return newRow;
            }
            return null;
        }

        /// <summary>
        /// Adds nothing to the base deletion.
        /// </summary>
        public override void DeleteRow( DataRow row )
        {
            base.DeleteRow(row);
        }

        #region class leve
        /// <summary>
        /// Holds a leave ID, its column name and a day count. Only the day count can change after
        /// construction.
        /// </summary>
        public class leave_reason
        {
            private decimal _Leave_Num_Day = 0;
            private string _Leave_ID = string.Empty;
            private string _Column_Name = string.Empty;
            public leave_reason(string leave_id, string column_name, decimal leave_num_day)
            {
                this._Leave_ID = leave_id;
                this._Column_Name = column_name;
                this._Leave_Num_Day = leave_num_day;
            }
            public string Leave_ID
            {
                get { return this._Leave_ID; }
            }
            public string Column_Name
            {
                get { return this._Column_Name; }
            }
            public decimal Leave_Num_Day
            {
                get { return this._Leave_Num_Day; }
                set { this._Leave_Num_Day = value; }
            }
        }
        #endregion
    }
}
