/*
 * Imports spreadsheet salary rows into this object's in-memory table and creates new rows with
 * default values. AddNew fills each bound field from the session user, an ID generator, the order
 * counter, type placeholders and then the default-value table, and adds the row to DataTable.
 * ImportData does nothing when the salary period starting at Day_Start is locked. With scheduling
 * on it only updates existing rows; otherwise it updates rows matched on employee, group and
 * dates, or calls AddNew for unmatched rows within the period. Every sheet row it applies is
 * removed from excelData, so the rows left are the skipped or rejected ones.
 */
using System.Data;
using System.Globalization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Builds the row field by field and adds it to DataTable before returning it, so callers
        /// edit a row that is already in the table.
        /// </summary>
        public override DataRow AddNew()
        {
            var dr = this.DataTable.NewRow();
            //check if have a guid field then autogenerate it!
            var isContainIdField = false;
            // Only bound fields get values; an unbound column keeps whatever NewRow gave it.
            foreach (var fld in this.FieldCollection)
            {
                if (fld.IsBound)
                {
                    switch (fld.FieldName)
                    {
                        case "ID":
                            // A Guid ID gets a fresh Guid and any other ID type gets GetNewID for
                            // this table; setting isContainIdField stops the string-ID fallback
                            // further down.
                            if (fld.FieldType == GARRERIA.Base.Systems.GARRERIADbType.Guid)
                                dr[fld.FieldName] = System.Guid.NewGuid();
                            else
                                dr[fld.FieldName] = GARRERIA.Base.Utilities.Functions.GetNewID(TableName, this.GARRERIAMain);
                            isContainIdField = true;
                            break;

                        case "OrganizationID":
                            dr[fld.FieldName] = this.GARRERIAMain.UserInfo.OrganizationID;
                            break;

                        case "ComputerInfo":
                            var computerInfo = this.GARRERIAMain.UserInfo.UserID + "|" + this.GARRERIAMain.UserInfo.ClientIP + "|" + this.GARRERIAMain.UserInfo.ClientMachineName;
                            // The audit text is UserID|ClientIP|ClientMachineName cut to 100
                            // characters, so a 130-character value keeps only its first 100.
                            dr[fld.FieldName] = computerInfo.Length > 100 ? computerInfo.Substring(0, 100) : computerInfo;
                            break;

                        case "CreatedBy":
                            dr[fld.FieldName] = this.GARRERIAMain.UserInfo.UserID;
                            break;

                        case "CreatedDate":
                            dr["CreatedDate"] = System.DateTime.Now;
                            break;

                        case "Active":
                            dr[fld.FieldName] = 1;
                            break;

                        case "OrderNo":
                            // The order number is one past GetLastOrder, e.g. a last order of 7
                            // gives 8.
                            dr[fld.FieldName] = GetLastOrder() + 1;
                            break;

                        case "PositionName":
                            dr["PositionName"] = 0;
                            break;

                        default:
                            // A non-nullable field with no special name gets a placeholder for its
                            // type: an empty string, today's date at midnight, Guid.Empty, or 0
                            // for any other type.
                            if ((fld.AllowDbNull == false))
                            {
                                switch ((int)fld.FieldType)
                                {
                                    case (int)GARRERIA.Base.Systems.GARRERIADbType.String:
                                        dr[fld.FieldName] = "";
                                        break;
                                    case (int)GARRERIA.Base.Systems.GARRERIADbType.DateTime:
                                        dr[fld.FieldName] = System.DateTime.Today.Date;
                                        break;
                                    case (int)GARRERIA.Base.Systems.GARRERIADbType.Guid:
                                        dr[fld.FieldName] = System.Guid.Empty;
                                        break;
                                    default:
                                        dr[fld.FieldName] = 0;
                                        break;
                                }

                            }
                            break;
                    }

                    //check default value
                    if (this.DefaultHashTable[fld.FieldName] != null)
                    {
                        // This check runs after the switch for every bound field, so a configured
                        // default overrides even the ID, CreatedBy or OrderNo values set above.
                        dr[fld.FieldName] = GetDefaultValue(fld.FieldName);
                    }
                }
            }
            //check if the user has not enter id then auto generate it!!!
            if (isContainIdField == false)
            {
                // The fallback runs only when no bound ID field was seen and the ID type is
                // String; an empty generated id leaves the ID column unset.
                if (this.IdFieldType == GARRERIA.Base.Systems.GARRERIADbType.String)
                {
                    string empID = this.GARRERIAMain.TableManager.GenerateNewId(TableName);
                    if ((empID != ""))
                    {
                        {
                            dr[this.IdField] = empID;
                        }
                    }
                }
            }
            this.DataTable.Rows.Add(dr);
            return dr;
        }

        /// <summary>
        /// excelData holds the sheet rows; dm_template_detail is only passed to IsValidExcelData to
        /// decide which rows to skip.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // When the period is locked the method returns before touching excelData, so every
            // sheet row stays in it.
            if (CheckLockSalary(Day_Start)) return;
            //lấy tên các cột trong bảng
            var IsSchedule = System.Convert.ToBoolean(GARRERIAMain.SystemVars["IsSchedule"]);
            // Server time, used in the non-schedule branch as the value of any UpdatedDate column.
            var now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);

            var listUpdatedRow = new System.Collections.Generic.List<DataRow>();

            // The table's primary key is saved here and assigned back at the end.
            var IDCOL = this.DataTable.PrimaryKey;

            //nếu có lịch thì sẽ kiểm tra để sửa hoặc thêm dòng mới

            if (IsSchedule)
            {
                // Columns listed here are never overwritten from the sheet in schedule mode.
                var head = "PositionID,ApproveStatus,EmployeeAvatar";
                //tạo view để xem thử cột nào bị trùng 
                var dv = new DataView(this.DataTable)
                {
                    Sort = "Employee_ID,Day_Start,Day_End",
                };
                var dt = dv.ToTable();
                // The sorted copy is keyed on three columns so a sheet row can be looked up
                // without its group; setting this key throws if two table rows share the same
                // employee and dates.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["Employee_ID"], dt.Columns["Day_Start"], dt.Columns["Day_End"] };
                foreach (DataRow dr in excelData.Rows)
                {
                    if (!IsValidExcelData(dr, dm_template_detail)) continue;
                    //tìm dòng khớp với dòng
                    var SearchKeys = new object[3];
                    SearchKeys[0] = dr["Employee_ID"];
                    SearchKeys[1] = dr["Day_Start"];
                    SearchKeys[2] = dr["Day_End"];
                    // The copy supplies the Group_Code for the four-value lookup below, which must
                    // match the count and order of DataTable's own primary key.
                    var f = dt.Rows.Find(SearchKeys);
                    // A sheet row with no match stays in excelData; schedule mode never adds new
                    // rows.
                    if (f == null) continue;
                    //nếu có thì xem thử có dòng nào giống với dòng đó không
                    var SearchRow = this.DataTable.Rows.Find(new object[] { f["Employee_ID"], f["Group_Code"], f["Day_Start"], f["Day_End"] });
                    if (SearchRow == null) continue;
                    //nếu có update vào dòng này
                    foreach (DataColumn col in excelData.Columns)
                    {
                        // GROUP-prefixed columns (any case), columns the table lacks and the head
                        // columns are skipped; Day_Start and Day_End are copied as they come from
                        // the sheet, unlike the other branch, which parses them.
                        if (col.ColumnName.ToUpper().StartsWith("GROUP")) continue;
                        if (!(this.DataTable.Columns.IndexOf(col.ColumnName) >= 0)) continue;
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.ColumnName, head))
                            continue;
                        SearchRow[col.ColumnName] = dr[col.ColumnName];
                    }
                    SearchRow["RecordStatus"] = (int)GARRERIARecordStatus.Modified;
                    SearchRow.EndEdit();
                    // The sheet row, not the table row, is queued so it is deleted from excelData
                    // at the end.
                    listUpdatedRow.Add(dr);
                } //end for each
            }
            else
            {
                foreach (DataRow dr in excelData.Rows)
                {
                    if (!IsValidExcelData(dr, dm_template_detail)) continue;
                    // Per-row defaults are an empty group and the object's own period dates, used
                    // when the sheet has no such column or a date fails to parse.
                    var Group_Code = "";
                    var Day_Start = this.Day_Start;
                    var Day_End = this.Day_End;
                    // check in database if value exists, if exists, modify, else addnew==========
                    // building the search keys from PK columns
                    //check if have Employee_ID column and value 
                    if (excelData.Columns.IndexOf("Employee_ID") < 0) return;
                    // A missing Group_Code column keeps the empty group, which then takes part in
                    // the lookup key.
                    if (excelData.Columns.IndexOf("Group_Code") >= 0) { Group_Code = dr["Group_Code"].ToString(); }
                    if (excelData.Columns.IndexOf("Day_Start") >= 0)
                    {
                        // The sheet must give dates as dd/MM/yyyy, e.g. "05/03/2024" is 5 March.
                        // If parsing fails, the period default is kept.
                        if (!System.DateTime.TryParseExact(dr["Day_Start"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out Day_Start)) Day_Start = this.Day_Start;
                    }

                    if (excelData.Columns.IndexOf("Day_End") >= 0)
                    {

                        // Day_End is read in the same dd/MM/yyyy form as Day_Start, falling back
                        // to the period end.
                        if (!System.DateTime.TryParseExact(dr["Day_End"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out Day_End)) Day_End = this.Day_End;
                    }
                    if (IsValidExcelData(dr, dm_template_detail))
                    {
                        // Only rows inside the period are applied, e.g. with a period of 01/03 to
                        // 31/03 a row from 05/03 to 20/03 passes, while one starting 25/02 or
                        // ending 02/04 is rejected and left in excelData.
                        if (Day_Start.CompareTo(this.Day_Start) >= 0)
                        {
                            if (Day_End.CompareTo(this.Day_End) <= 0)
                            {
                                // Key order is Employee_ID, Group_Code, Day_Start, Day_End, using
                                // the parsed dates rather than the raw sheet text.
                                var SearchKeys = new object[4];
                                SearchKeys[0] = dr["Employee_ID"];
                                SearchKeys[1] = Group_Code;
                                SearchKeys[2] = Day_Start;
                                SearchKeys[3] = Day_End;
                                var foundRow = this.DataTable.Rows.Find(SearchKeys);

                                // if found, set the modified column values=================
                                if ((foundRow != null))
                                {
                                    foreach (DataColumn col in excelData.Columns)
                                    {
                                        // Dates are written as parsed and UpdatedDate as server
                                        // time; GROUP columns are never copied, so the matched row
                                        // keeps its group.
                                        if ((col.ColumnName.ToUpper().StartsWith("GROUP") == false))
                                        {
                                            if ((this.DataTable.Columns.IndexOf(col.ColumnName) >= 0))
                                            {
                                                if (col.ColumnName == "Day_Start")
                                                    foundRow[col.ColumnName] = Day_Start;
                                                else if (col.ColumnName == "Day_End")
                                                    foundRow[col.ColumnName] = Day_End;
                                                else if (col.ColumnName == ("UpdatedDate"))
                                                    foundRow[col.ColumnName] = now;
                                                else
                                                    foundRow[col.ColumnName] = dr[col.ColumnName];
                                            }
                                        }
                                    }
                                    // Flags the table row as modified and ends its edit.
                                    foundRow["RecordStatus"] = (int)GARRERIARecordStatus.Modified;
                                    foundRow.EndEdit();
                                    // these found (and modified) rows will later be deleted from temporary datatable to be merged==============================================//
                                    listUpdatedRow.Add(dr);
                                }
                                else
                                {
                                    //not found then addnew=============================
                                    // otherwise, add new row
                                    var addedRow = AddNew();
                                    // AddNew has already put the row in the table with generated
                                    // ID and defaults; sheet values overwrite them except GROUP
                                    // columns, so Group_Code keeps what AddNew gave it.
                                    foreach (DataColumn col in excelData.Columns)
                                    {
                                        if ((col.ColumnName.ToUpper().StartsWith("GROUP") == false))
                                        {
                                            if ((this.DataTable.Columns.IndexOf(col.ColumnName) >= 0))
                                            {
                                                if (col.ColumnName == "Day_Start")
                                                    addedRow[col.ColumnName] = Day_Start;
                                                else if (col.ColumnName == "Day_End")
                                                    addedRow[col.ColumnName] = Day_End;
                                                else if (col.ColumnName == ("UpdatedDate"))
                                                    addedRow[col.ColumnName] = now;
                                                else
                                                    addedRow[col.ColumnName] = dr[col.ColumnName];
                                            }
                                        }
                                    }


                                    // Flags the row as new and ends its edit.
                                    addedRow["RecordStatus"] = (int)GARRERIARecordStatus.AddNew;
                                    //procees Date=============-
                                    addedRow["Day_Start"] = Day_Start;
                                    // The dates are written again here so the new row carries the
                                    // period defaults even when the sheet has no date columns.
                                    addedRow["Day_End"] = Day_End;
                                    //end process Date
                                    addedRow.EndEdit();
                                    // to be deleted later and merged===========//
                                    listUpdatedRow.Add(dr);
                                }
                            }
                            else
                            {
                                // excelData must have an Error_Log column for this assignment; the
                                // row is not queued and so stays in the sheet table.
                                dr["Error_Log"] = "Day_End";
                            }
                        }
                        else
                        {
                            // Same marker as the end-date case, so a rejected start date is logged
                            // as "Day_End" too.
                            dr["Error_Log"] = "Day_End";
                        }

                    }
                }
            }


            // finally remove the non-error rows before merging back to server table================
            foreach (var dr in listUpdatedRow)
                dr.Delete();
            // Deleting the applied rows and accepting changes removes them from excelData, leaving
            // only rows that were invalid, unmatched or outside the period.
            excelData.AcceptChanges();
            // restore the primary key for the temporary data

            this.DataTable.PrimaryKey = IDCOL;

        }

    }

}
