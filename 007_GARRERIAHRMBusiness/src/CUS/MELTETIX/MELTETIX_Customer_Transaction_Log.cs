/*
 * Records and reads loyalty-point change rows for customers. LoadData selects log rows, optionally
 * limited to a Last_Updated range and to Type_Transaction and Type_Add patterns. LoadOtherDm adds
 * lookup tables to the same DataSet: customers, services, brands, locations, room types and
 * prices, plus three code/name tables built in memory. Transaction_Log turns one approved source
 * row into a spending entry and saves it in its own database transaction. The static
 * UpdateTransactionLog writes an entry from explicit values, either inside a caller's transaction
 * or on its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Business object for MELTETIX_Customer_Transaction_Log, one row per change to a customer's loyalty
    /// points, with the row key in Popup_Id and the source record in Table_Name plus Reference_Key.
    /// </summary>
    public class MELTETIX_Customer_Transaction_Log : ObjectBase
    {
        /// <summary>
        /// Transaction_Log copies User_Type, Type_Transaction, Menu_Id and Popup_Height into each
        /// row it writes. LoadData also uses Type_Transaction and Type_Add as filters, and
        /// Day_Start and Day_End as the date range, so set these before calling either method.
        /// </summary>
        public string User_Type = string.Empty;
        public string Type_Add = string.Empty;
        public string Type_Transaction = string.Empty;
        public DateTime Day_Start;
        public DateTime Day_End;
        public string Menu_Id = string.Empty;
        public int Popup_Height;
        /// <summary>
        /// With isEmpty true, LoadData is skipped and the table starts empty, which is how
        /// UpdateTransactionLog builds it. LoadData runs inside the constructor, so filter fields
        /// set after construction only take effect on a later LoadData call. LoadFields runs in
        /// every case.
        /// </summary>
        public MELTETIX_Customer_Transaction_Log(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "dfb0cdaed5d62f97e0a003972b9a0779", NoDanhMuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region Public Methods

        /// <summary>
        /// LoadFields
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so calling it again replaces the field list
            // instead of appending duplicates. Total_Point is declared as Currency, and
            // Popup_Height as Int32.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Popup_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Add", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Transaction", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point", DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Table_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Menu_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Popup_Height", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reference_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comments", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Updated", DbType.DateTime, true));
        }

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            string sql = "SELECT * FROM MELTETIX_Customer_Transaction_Log";


            // Without a Condittion, the query has no WHERE clause and returns every log row. With
            // one, both Day_Start and Day_End bound Last_Updated inclusively, and each text filter
            // is appended only when it is non-empty.
            if (Condittion != String.Empty)
            {
                string[] values = new string[5];
                values[0] = sql;
                values[1] = " WHERE Last_Updated >= ";
                values[2] = Functions.ParseDate(Day_Start);
                values[3] = " AND Last_Updated <= ";
                values[4] = Functions.ParseDate(Day_End);

                sql = string.Concat(values);
                if (Type_Transaction != string.Empty)
                {
                    // LIKE matches the value as a pattern, so a value without % or _ behaves like
                    // an exact match.
                    sql = sql + " AND Type_Transaction LIKE @Type_Transaction";
                }
                if (Type_Add != string.Empty)
                {
                    sql = sql + " AND Type_Add LIKE @Type_Add";
                }
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are added whether or not the SQL references them. The values are
            // bound as parameters and never concatenated into the query text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Type_Transaction", DbType.String, Type_Transaction);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Type_Add", DbType.String, Type_Add);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }

        /// <summary>
        /// Load Other DanhMuc
        /// </summary>
        public override void LoadOtherDm()
        {
            // Setting NoDanhmuc skips every lookup table. Each table is loaded only if the DataSet
            // does not already hold it, so repeated calls add no duplicates.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("MELTETIX_Customer") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Customer", "Customer_Id", "Customer_Name");
                }
                if (DataSet.Tables.IndexOf("MELTETIX_Services") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Services", "Service_Id", "Service_Name");
                }
                if (DataSet.Tables.IndexOf("MELTETIX_Service_Image") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Service_Image", "Service_Image_Id", "Service_Image_Name");
                }
                if (DataSet.Tables.IndexOf("MELTETIX_Brand") < 0)
                {
                    // The third argument for MELTETIX_Brand is an expression that uses today's date. It
                    // is zero or positive when Start_Date is today or earlier.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Brand", "Brand_Id", "DateDiff(day, Start_Date, " + Functions.ParseDate(DateTime.Today) + ") >= 0");
                }
                if (DataSet.Tables.IndexOf("MELTETIX_Location") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Location", "Location_Id", "Location_Name");
                }
                if (DataSet.Tables.IndexOf("MELTETIX_Room_Type") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Room_Type", "Room_Type_Id", "Room_Type_Name");
                }
                if (DataSet.Tables.IndexOf("MELTETIX_Service_Price") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Service_Price", "Service_Price_Id", "Service_Price");
                }
                // The next three blocks build a two-column code/name table from an ItemCombobox
                // list, mapping Id to code and Name to name. This gives the status and type values
                // the same shape as the other lookups.
                if (DataSet.Tables["MELTETIX_Status"] == null)
                {
                    List<ItemCombobox> Transaction_Statuses = MELTETIX_Status.GetAllStatus(GARRERIAMain);
                    DataTable dt = new DataTable();
                    dt.TableName = "MELTETIX_Status";
                    DataColumn Id = dt.Columns.Add("code");
                    DataColumn Name = dt.Columns.Add("name");
                    foreach (ItemCombobox item in Transaction_Statuses)
                    {
                        DataRow cmb_row = dt.NewRow();
                        cmb_row["code"] = item.Id;
                        cmb_row["name"] = item.Name;
                        dt.Rows.Add(cmb_row);
                    }
                    DataSet.Tables.Add(dt);
                }
                if (DataSet.Tables["MELTETIX_Type_Add"] == null)
                {
                    List<ItemCombobox> Type_Adds = GetStatus_Customer_Transaction_Log.GetType_Add(GARRERIAMain);
                    DataTable dt = new DataTable();
                    dt.TableName = "MELTETIX_Type_Add";
                    DataColumn Id = dt.Columns.Add("code");
                    DataColumn Name = dt.Columns.Add("name");
                    foreach (ItemCombobox item in Type_Adds)
                    {
                        DataRow cmb_row = dt.NewRow();
                        cmb_row["code"] = item.Id;
                        cmb_row["name"] = item.Name;
                        dt.Rows.Add(cmb_row);
                    }
                    DataSet.Tables.Add(dt);
                }
                if (DataSet.Tables["MELTETIX_Type_Transaction"] == null)
                {
                    List<ItemCombobox> Types_Transactions = GetStatus_Customer_Transaction_Log.GetType_Transaction(GARRERIAMain);
                    DataTable dt = new DataTable();
                    dt.TableName = "MELTETIX_Type_Transaction";
                    DataColumn Id = dt.Columns.Add("code");
                    DataColumn Name = dt.Columns.Add("name");
                    foreach (ItemCombobox item in Types_Transactions)
                    {
                        DataRow cmb_row = dt.NewRow();
                        cmb_row["code"] = item.Id;
                        cmb_row["name"] = item.Name;
                        dt.Rows.Add(cmb_row);
                    }
                    DataSet.Tables.Add(dt);
                }
            }
        }

        public void Transaction_Log(DataRow row, string TableName, string Comments)
        {

            // _tran stays null until BeginTransaction succeeds, and the rollback paths check for
            // null before using it.
            DbTransaction _tran = null;
            using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
            {
                conn.Open();
                try
                {
                    DataRow drDetail = null;
                    _tran = conn.BeginTransaction();
                    // Clearing the table first means that, when UpdateData runs, the table holds
                    // at most the single row built below.
                    DataTable.Clear();
                    DataTable dt = row.Table;

                    string Status_Key = string.Empty;

                    // The status column is chosen from the source row's table. A table with a
                    // Status column is read from Status; any other table is read from Result, and
                    // that column must exist or the lookup throws.
                    if (dt.Columns.Contains("Status"))
                    {
                        Status_Key = "Status";
                        
                    }
                    else
                    {
                        Status_Key = "Result";
                    }

                    // A log row is built only when the status equals MELTETIX_Status.APPROVED. For
                    // any other status, UpdateData and Commit still run, but on an empty table.
                    if (Functions.StrEquals(row[Status_Key].ToString(), MELTETIX_Status.APPROVED))
                    {
                        drDetail = DataTable.NewRow();
                        drDetail["Popup_Id"] = System.Guid.NewGuid();
                        drDetail["Customer_Id"] = row["Customer_Id"].ToString();
                        drDetail["User_Type"] = User_Type;
                        // Type_Add is always SPENDING here, whatever value the Type_Add field
                        // holds.
                        drDetail["Type_Add"] = GetStatus_Customer_Transaction_Log.SPENDING;
                        drDetail["Type_Transaction"] = Type_Transaction;
                       
                        

                        if (Functions.StrEquals(Type_Transaction, GetStatus_Customer_Transaction_Log.TICKET_BOOKING))
                        {
                            // For ticket bookings, the points are the sum of three fee columns.
                            // For example, With_Child 50, With_Extra_Bed 20 and Night_Room_Fee 300
                            // give 370. An empty or non-numeric value makes double.Parse throw,
                            // which ends in the rollback below.
                            double Total_Point = double.Parse(row["With_Child"].ToString()) + double.Parse(row["With_Extra_Bed"].ToString()) + double.Parse(row["Night_Room_Fee"].ToString());
                            drDetail["Total_Point"] = Total_Point;
                        }
                        else if (Functions.StrEquals(Type_Transaction, GetStatus_Customer_Transaction_Log.TICKET_BOOKING))
                        {
                            drDetail["Total_Point"] = Functions.Decrypt(row["Total_Point"].ToString());
                        }
                        else if (Functions.StrEquals(Type_Transaction, GetStatus_Customer_Transaction_Log.BOOK_ANOTHER_SERVICE))
                        {
                            // If Type_Transaction matches none of these branches, Total_Point is
                            // left unassigned on the new row.
                            drDetail["Total_Point"] = row["Total_Point"];
                        }
                        else if (Functions.StrEquals(Type_Transaction, GetStatus_Customer_Transaction_Log.BILL_PAYMENT))
                        {
                            drDetail["Total_Point"] = row["Bill_Amount"];
                        }

                        drDetail["Table_Name"] = TableName;
                        // Reference_Key holds the source row's Popup_Id, and Table_Name names its
                        // table, so together they point back to the record that caused the change.
                        drDetail["Reference_Key"] = row["Popup_Id"];
                        drDetail["User_Id"] = GARRERIAMain.UserInfo.UserID;
                        drDetail["Comments"] = Comments;
                        drDetail["Last_Updated"] = DateTime.Now;
                        drDetail["Menu_Id"] = Menu_Id;
                        drDetail["Popup_Height"] = Popup_Height;
                        DataTable.Rows.Add(drDetail);
                    }
                    // UpdateData receives the same transaction, so the insert is committed or
                    // rolled back as a unit.
                    UpdateData(_tran);
                    if (_tran != null)
                    {
                        _tran.Commit();
                    }
                }
                catch (GARRERIAException)
                {
                    // Any exception rolls back the open transaction and ends the method without
                    // rethrowing, so the caller receives no error.
                    if (_tran != null)
                    {
                        _tran.Rollback();
                    }
                }
                catch (Exception)
                {
                    if (_tran != null)
                    {
                        _tran.Rollback();
                    }
                }
            }
                
        }

        /// <summary>
        /// The log is created with isEmpty and NoDanhMuc both true, so no existing rows or lookup
        /// tables are loaded, and only the new row is pending. Last_Updated is taken from the
        /// server clock, whereas Transaction_Log uses the local DateTime.Now.
        /// </summary>
        public static bool UpdateTransactionLog(GARRERIAMain garreriaMain, DbTransaction tran, string customerId, string userType, string typeAdd, string typeTransaction, string totalPoint, string tableName, string menuId, int popupHeight, string frKey, string comments, string userId)
        {
            try
            {
                MELTETIX_Customer_Transaction_Log bus = new MELTETIX_Customer_Transaction_Log(garreriaMain, true, true);
                DataRow dr = bus.AddNew();
                dr["Customer_Id"] = customerId;
                dr["User_Type"] = userType;
                dr["Type_Add"] = typeAdd;
                dr["Type_Transaction"] = typeTransaction;
                dr["Total_Point"] = totalPoint;
                dr["Table_Name"] = tableName;
                dr["Menu_Id"] = menuId;
                dr["Popup_Height"] = popupHeight;
                dr["Reference_Key"] = frKey;
                dr["Comments"] = comments;
                dr["User_Id"] = userId;
                dr["Last_Updated"] = Functions.GetDateTimeServer(garreriaMain);
                dr.EndEdit();

                // With a non-null tran, the insert joins the caller's transaction, and committing
                // it is left to the caller. Otherwise UpdateData is called without a transaction.
                if (tran != null)
                {
                    bus.UpdateData(tran);
                }
                else
                {
                    bus.UpdateData();
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // True is returned only after the save finishes. Failures reach the caller as
            // exceptions rather than as a false result.
            return true;
        }
        #endregion
    }

}
