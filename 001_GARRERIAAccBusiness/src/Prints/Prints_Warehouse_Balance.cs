/*
 * Keeps the opening stock of prints for one warehouse as entries dated at the first year's start
 * day, each covering a serial range, and derives from them a PRINTS_BALANCE table with one row per
 * batch slice. A caller sets the warehouse with SetParameter, loads with LoadData or
 * LoadEmptyData, and adds rows with AddNew. As columns are edited, DataChanged, Prints_Changed and
 * Serie_Changed keep AMOUNT, BATCH_QUANTITY and the serial end derived. UpdateData then either
 * splits the pending changes into batch rows before saving, or saves first and rebuilds whole
 * organizations from stored rows. The methods share the lookup tables in DataSet, the warehouse
 * field, and the user's OrganizationID, which the rebuild changes for a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.AccBusiness.Prints
{
    public class Prints_Warehouse_Balance : ObjectBase
    {
        #region Design
        /// <summary>
        /// Warehouse the screen works on: LoadData binds it as the WAREHOUSE_ID parameter, and
        /// AddNew copies it onto new rows and refuses to add while it equals string.Empty.
        /// </summary>
        private string mWarehouseId;
        #endregion
        /// <summary>
        /// Binds the object to the PRINTS_WAREHOUSE_BALANCE table, turns on the organization filter
        /// that LoadData reads back through GetOrganizationFilter, and builds the field list at
        /// once so it exists before any load.
        /// </summary>
        public Prints_Warehouse_Balance(GARRERIAMain ftsmain)
            : base(ftsmain, "PRINTS_WAREHOUSE_BALANCE")
        {
            IsOrganizationFilter = true;
            LoadFields();

        }
        #region Property

        

        public string WarehouseID
        {
            get { return mWarehouseId; }
            set { mWarehouseId = value; }
        }

        #endregion
        #region Method

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // PR_KEY is a Guid and the only field passed true; the PRINTS_BALANCE rows built in
            // this class point back to it through PR_KEY_DETAIL.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_SERIE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_QUANTITY", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_QUANTITY", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_START", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_END", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIPT_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIPT_TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE_END", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE_START", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIE_NO", DbType.String, false));

            // PRINTS_NAME is not a column of this table but comes from the DM_PRINTS join in
            // LoadData and LoadEmptyData, which is why it is the one name set here.
            ExcludedFieldList = "PRINTS_NAME";
        }

        public override void LoadData()
        {
            #region Field

            // Only entries dated at DayStartOfFirstYear for the chosen warehouse are read, and
            // AddNew stamps that same date so new rows still match on reload. The LEFT JOIN keeps
            // entries whose PRINTS_ID has no DM_PRINTS row, leaving PRINTS_NAME null for them.
            string sql = "select " + TableNameOrig + ".*, DM_PRINTS.PRINTS_NAME  from " + TableNameOrig + " LEFT JOIN DM_PRINTS ON " + TableNameOrig + ".PRINTS_ID = DM_PRINTS.PRINTS_ID WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID");
            // Organization narrowing applies only in multi-organization mode and when the user has
            // an organization; otherwise rows of every organization for the warehouse are
            // returned.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                // The filter text names ORGANIZATION_ID bare; prefixing the table name keeps the
                // test on this table's column now that DM_PRINTS is joined in.
                sql += " AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "PRINTS_WAREHOUSE_BALANCE.ORGANIZATION_ID");
            }

            DbCommand cmd_master = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The value comes from WarehouseID, so SetParameter has to run before LoadData.
            GARRERIAMain.DbMain.AddInParameter(cmd_master, "WAREHOUSE_ID", DbType.String, WarehouseID);

            LoadDataByCommand(cmd_master);

            
            #endregion

        }

        public override void LoadEmptyData()
        {
            #region Field

            // WHERE 1=0 returns no rows but the same columns as LoadData, PRINTS_NAME included,
            // giving new entries a table of the right shape to go into.
            string sql = "select " + TableNameOrig + ".*, DM_PRINTS.PRINTS_NAME from " + TableNameOrig + " LEFT JOIN DM_PRINTS ON " + TableNameOrig + ".PRINTS_ID = DM_PRINTS.PRINTS_ID WHERE 1=0";

            DbCommand cmd_master = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            LoadDataByCommand(cmd_master);

            
            #endregion
        }

        /// <summary>
        /// Reloads every lookup table whether or not it is already present; "1=1" takes all rows
        /// and "ACTIVE=1" only active ones. DM_PRINTS_BATCH is what Prints_Changed reads and
        /// DM_ORGANIZATION is what CreatePrintsBalance walks.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRINTS", "*", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");
        }
        /// <summary>
        /// Unlike RefreshDm, each table is loaded only when DataSet lacks it, so repeated calls
        /// skip tables already there; DM_ITEM and DM_PR_DETAIL are loaded here and nowhere else in
        /// this class.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE = 1");

            }
            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");

            }
            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");

            }

            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");

            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

            }

            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The condition 0=1 matches no row, so DM_PR_DETAIL arrives with its two columns
                // and no data.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");

            }



            if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE=1");

            }
            if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");

            }
           



        }

        /// <summary>
        /// Both LoadData and AddNew read the warehouse, so call this before either.
        /// </summary>
        public void SetParameter(string warehouseid)
        {
            WarehouseID = warehouseid;
        }
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.PRINTS_WAREHOUSE_BALANCE;
        }

        public override System.Data.DataRow AddNew()
        {
            // Raises GARRERIAException with the MSG_EMPTY_WAREHOUSE_ID key while the warehouse is
            // empty, so every added row carries one.
            if (mWarehouseId != string.Empty)
            {
                DataRow row = base.AddNew();
                // Both dates are set to DayStartOfFirstYear, the value LoadData filters TRAN_DATE
                // on, and the organization comes from the current user.
                row["TRAN_DATE"] = GARRERIAMain.DayStartOfFirstYear;
                row["RECEIPT_DATE"] = GARRERIAMain.DayStartOfFirstYear;
                row["WAREHOUSE_ID"] = string.Empty;
                row["WAREHOUSE_ID"] = WarehouseID;
                row["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                
                row.EndEdit();
                return row;
            }
            else throw new GARRERIAException("MSG_EMPTY_WAREHOUSE_ID");
            
        }

        /// <summary>
        /// Called with the name of the column just edited; only QUANTITY and UNIT_PRICE recompute
        /// AMOUNT, and both must hold values since Convert.ToDecimal rejects DBNull. Example with
        /// DECIMAL_AMOUNT 2: QUANTITY 3 and UNIT_PRICE 1500.456 give 4501.368, stored as 4501.37.
        /// </summary>
        public void DataChanged(DataRow row, string fieldname)
        {
            // The cast unboxes, so DECIMAL_AMOUNT must be stored as an int; another numeric type
            // throws InvalidCastException.
            int intDecimal = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (fieldname == "QUANTITY" || fieldname == "UNIT_PRICE")
                row["AMOUNT"] = Functions.Round(System.Convert.ToDecimal(row["QUANTITY"]) * System.Convert.ToDecimal(row["UNIT_PRICE"]),intDecimal);

            row.EndEdit();
        }

        /// <summary>
        /// Copies BATCH_QUANTITY from the DM_PRINTS_BATCH row of the chosen print with the latest
        /// VALID_DATE, since the view is sorted descending and its first row taken. With no batch
        /// row for the print, BATCH_QUANTITY keeps its old value; only active batch rows are
        /// present, as RefreshDm and LoadOtherDm load them with ACTIVE=1.
        /// </summary>
        public void Prints_Changed(DataRow row)
        {
            DataView dv = new DataView(DataSet.Tables["DM_PRINTS_BATCH"], "PRINTS_ID = '" + row["PRINTS_ID"]?.ToString() + "'","VALID_DATE desc", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
                row["BATCH_QUANTITY"] = dv[0]["BATCH_QUANTITY"];
        }

        /// <summary>
        /// QUANTITY counts batches here: SERI_END = SERI_START + BATCH_QUANTITY × QUANTITY − 1, so
        /// start 101, batch size 50 and quantity 2 give 200 and SERI_QUANTITY 100. A zero or
        /// negative product puts the end below the start, and SERI_QUANTITY is then 0.
        /// BATCH_QUANTITY is read as it stands, so it reflects the last Prints_Changed.
        /// </summary>
        public void Serie_Changed(DataRow row)
        {
            int serie_from = Convert.ToInt32(row["SERI_START"]);
            int serie_to = 0;
            serie_to = serie_from + Convert.ToInt32(row["BATCH_QUANTITY"])*Convert.ToInt32(row["QUANTITY"]) - 1;
            row["SERI_END"] = serie_to;
            if (serie_to >= serie_from)
                row["SERI_QUANTITY"] = serie_to - serie_from + 1;
            else
                row["SERI_QUANTITY"] = 0;

        }

        
        /// <summary>
        /// The per-serial balance is written before the entries are saved because it reads their
        /// pending row states and the original PR_KEY of edited or deleted rows. When it is rebuilt
        /// from the database, the entries are saved first.
        /// </summary>
        public override void UpdateData()
        {
            // This test must match the one in Create_Prints_Warehouse, which picks its rebuild
            // path on the same user ID and working mode; if the two ever differ, the save order
            // chosen here no longer fits the path taken there.
            if (GARRERIAMain.UserInfo.UserID == "SUPPORT_ADMIN" && GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.MultiOrganization)
            {
                base.UpdateData();
                Create_Prints_Warehouse();
                return;
            }
            Create_Prints_Warehouse();
            
            base.UpdateData();
        }

        #region Prints_Warehouse_Balance

        /// <summary>
        /// Copies the table, empties this object's rows, then walks the copy sorted by
        /// organization, warehouse, employee, print, serie, price and serial range. The first row
        /// is cloned into a new row; a later row with the same price, print, serie, warehouse and
        /// organization whose SERI_START directly follows the held row's SERI_END is folded into
        /// it. Example: held range 1–100 and next 101–150 become 1–150, with SERI_QUANTITY and
        /// QUANTITY summed.
        /// </summary>
        private void UpdatePrintsBalance()
        {
            DataTable dt = DataTable.Copy();
            this.DeleteAll();
            DataView dv = new DataView(dt,"1=1","ORGANIZATION_ID,WAREHOUSE_ID,EMPLOYEE_ID,PRINTS_ID,PRINTS_SERIE,UNIT_PRICE,SERI_START,SERI_END",DataViewRowState.CurrentRows);
            DataRow row = null;
            foreach (DataRowView dr in dv)
            {
                if (row == null)
                {
                    row = DataTable.NewRow();
                    row.ItemArray = (object[])dr.Row.ItemArray.Clone();
                    DataTable.Rows.Add(row);
                }
                else
                {
                    // The casts unbox, so UNIT_PRICE must be stored as decimal and SERI_START,
                    // SERI_END, SERI_QUANTITY and QUANTITY as int.
                    if ((decimal)row["UNIT_PRICE"] == (decimal)dr["UNIT_PRICE"] && row["PRINTS_ID"].ToString() == dr["PRINTS_ID"].ToString() && row["prints_serie"].ToString() == dr["prints_serie"].ToString() && row["warehouse_id"].ToString() == dr["warehouse_id"].ToString() && row["organization_id"].ToString() == dr["organization_id"].ToString() && (int)row["SERI_END"] == ((int)dr["SERI_START"] - 1))
                    {
                        row["SERI_END"] = dr["SERI_END"];
                        row["SERI_QUANTITY"] = (int)row["SERI_QUANTITY"] + (int)dr["SERI_QUANTITY"];
                        row["QUANTITY"] = (int)row["QUANTITY"] + (int)dr["QUANTITY"];
                    }

                }
            }
        }

        /// <summary>
        /// Function dùng để tạo tổng hợp number từng số
        /// </summary>
        /// <param name="orgid"></param>
        private void CreatePrintsBalance(string orgid)
        {
            // For each DM_ORGANIZATION row matching orgid, where an empty orgid matches every row,
            // it deletes that organization's PRINTS_BALANCE rows, splits every stored
            // PRINTS_WAREHOUSE_BALANCE entry of the organization into batch slices and saves them.
            // DM_ORGANIZATION must already be in DataSet, loaded by RefreshDm or LoadOtherDm.
            string currentOrgId = GARRERIAMain.UserInfo.OrganizationID;
            foreach (DataRow row in DataSet.Tables["DM_ORGANIZATION"].Rows)
            {
                if (orgid == string.Empty || orgid == row["ORGANIZATION_ID"].ToString())
                {
                    // The current user's organization is overwritten on each pass, and is set back
                    // to its earlier value when the loop ends.
                    GARRERIAMain.UserInfo.OrganizationID = row["ORGANIZATION_ID"].ToString();
                    DbCommand cmd_delete = GARRERIAMain.DbMain.GetSqlStringCommand("DELETE FROM PRINTS_BALANCE WHERE ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID"));
                    GARRERIAMain.DbMain.AddInParameter(cmd_delete, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd_delete);
                    DbCommand cmd_balance = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PRINTS_BALANCE WHERE ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID"));
                    GARRERIAMain.DbMain.AddInParameter(cmd_balance, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                    // Run after the delete, this select returns an empty table with
                    // PRINTS_BALANCE's columns, so each slice added below is sent as an insert.
                    DataTable dt_balance = GARRERIAMain.DbMain.LoadDataTable(cmd_balance, "PRINTS_BALANCE");
                    DbCommand cmd_detail = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PRINTS_WAREHOUSE_BALANCE WHERE ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID"));
                    GARRERIAMain.DbMain.AddInParameter(cmd_detail, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                    // No warehouse or TRAN_DATE condition here: all stored entries of the
                    // organization are rebuilt, not only the screen's warehouse.
                    DataTable dtDetail = GARRERIAMain.DbMain.LoadDataTable(cmd_detail, "PRINTS_WAREHOUSE_BALANCE");
                    int IntSoluong;
                    IntSoluong = 0;
                    foreach (DataRow rowDetail in dtDetail.Rows)
                    {
                        // A zero batch size becomes 1, making each number its own batch and
                        // keeping the modulo and division below away from zero.
                        int BatchQty = System.Convert.ToInt32(rowDetail["BATCH_QUANTITY"]) != 0 ? System.Convert.ToInt32(rowDetail["BATCH_QUANTITY"]) : 1;
                        int SerieFrom = System.Convert.ToInt32(rowDetail["SERI_START"]);
                        // SerieTo holds the count of numbers in the range, not its last number: 30
                        // to 120 gives 91.
                        int SerieTo = System.Convert.ToInt32(rowDetail["SERI_END"]) - SerieFrom + 1;
                        decimal QtyCount;
                        QtyCount = 0;
                        // Start on a batch boundary: the range 1–100 with batch size 50 has (1 −
                        // 1) % 50 = 0 and needs ceil(100 / 50) = 2 slices.
                        if ((SerieFrom - 1) % BatchQty == 0)//Từ đầu số hoặc đầu bích
                        {
                            QtyCount = Math.Ceiling(System.Convert.ToDecimal(SerieTo) / BatchQty);
                        }
                        else
                        {
                            // Otherwise the first slice runs to the end of its batch, BatchQty −
                            // (SerieFrom − 1) % BatchQty numbers, and the rest are counted by
                            // ceiling. For 30–120 with batch 50: 29 % 50 = 29, the first slice
                            // holds 21 numbers, ceil((91 − 21) / 50) = 2, plus 1 gives 3.
                            QtyCount = Math.Ceiling((System.Convert.ToDecimal(SerieTo) - (BatchQty - ((SerieFrom - 1) % BatchQty))) / BatchQty) + 1;
                        }

                        IntSoluong = System.Convert.ToInt32(QtyCount);

                        int From = (int)rowDetail["seri_start"];
                        int intFrom = (int)rowDetail["seri_start"];
                        int intEnd = (int)rowDetail["seri_end"];
                        int Seri_End = 0;
                        // Each pass emits one slice from intFrom to the end of its batch or of the
                        // range, whichever comes first, then continues one number later; the loop
                        // count from above must agree with these boundaries.
                        for (int i = 0; i < IntSoluong; i++)
                        {
                            DataRow rowM = dt_balance.NewRow();
                            rowM["Pr_Key"] = Guid.NewGuid();
                            rowM["Pr_Key_Detail"] = (Guid)rowDetail["pr_key"];
                            rowM["Tran_Date"] = GARRERIAMain.DayStartOfFirstYear;
                            rowM["Warehouse_Id"] = (string)rowDetail["WAREHOUSE_ID"];
                            rowM["Organization_Id"] = (string)rowDetail["ORGANIZATION_ID"];
                            rowM["Employee_Id"] = (string)rowDetail["EMPLOYEE_ID"];
                            rowM["Prints_Id"] = (string)rowDetail["PRINTS_ID"];
                            rowM["Batch_Quantity"] = BatchQty;
                            rowM["Seri_Start"] = intFrom;
                            rowM["DESCRIPTION"] = rowDetail["DESCRIPTION"];
                            int intFromSty;
                            if (From % BatchQty > 1)
                            {
                                From = From - From % BatchQty + 1;
                            }
                            // intFromSty is the last number of the batch holding Seri_Start, the
                            // next multiple of BatchQty: 30 gives 30 − 30 + 50 = 50 and 101 gives
                            // 150, while a start of exactly 50 is already the last of its batch
                            // and yields a one-number slice.
                            if (BatchQty == 1 || ((int)rowM["Seri_Start"]) % BatchQty == 0)
                            {
                                intFromSty = (int)rowM["Seri_Start"];
                            }
                            else
                            {
                                intFromSty = (int)rowM["Seri_Start"] - ((int)rowM["Seri_Start"]) % BatchQty + BatchQty;
                            }
                            // The batch end is clamped to the range end: for 30–120 the third
                            // slice starts at 101, its batch ends at 150, and 120 is used.
                            if (intEnd >= intFromSty)
                            {
                                Seri_End = intFromSty;
                            }
                            else
                            {
                                Seri_End = intEnd;
                            }

                            rowM["Seri_End"] = Seri_End;
                            // Batch_No is the ceiling of Seri_End / BatchQty, left-padded with
                            // zeros to seven digits: 50 gives 0000001 and 120 gives 0000003.
                            rowM["Batch_No"] = (int)rowM["Seri_End"] % BatchQty == 0 ? ((int)rowM["Seri_End"] / BatchQty).ToString().PadLeft(7, '0') : (((int)rowM["Seri_End"] / BatchQty) + 1).ToString().PadLeft(7, '0');
                            // The 30–120 example yields 30–50, 51–100 and 101–120, of 21, 50 and
                            // 20 numbers, adding up to the entry's 91.
                            rowM["Seri_Quantity"] = (int)rowM["Seri_End"] - (int)rowM["Seri_Start"] + 1;
                            rowM["Prints_Serie"] = (string)rowDetail["PRINTS_SERIE"];
                            // Each slice counts as one batch, so its Amount is the unit price
                            // alone.
                            rowM["Quantity"] = 1;
                            rowM["Unit_Id"] = (string)rowDetail["UNIT_ID"];
                            rowM["Unit_Price"] = (decimal)rowDetail["UNIT_PRICE"];
                            rowM["Amount"] = (decimal)rowDetail["UNIT_PRICE"];
                            rowM["RECEIPT_TRAN_NO"] = rowDetail["RECEIPT_TRAN_NO"];
                            rowM["RECEIPT_DATE"] = rowDetail["RECEIPT_DATE"];

                            intFrom = (int)rowM["Seri_End"] + 1;
                            From = (int)rowM["Seri_End"] + 1;

                            dt_balance.Rows.Add(rowM);
                        }
                    }
                    // Saves this organization's slices before the loop moves on, through insert,
                    // update and delete commands keyed on PR_KEY.
                    GARRERIAMain.DbMain.UpdateTable(dt_balance, GARRERIAMain.DbMain.CreateInsertCommand("PRINTS_BALANCE", dt_balance), GARRERIAMain.DbMain.CreateUpdateCommand("PRINTS_BALANCE", dt_balance, "PR_KEY"), GARRERIAMain.DbMain.CreateDeleteCommand("PRINTS_BALANCE", dt_balance, "PR_KEY"), Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);
                }
            }
            GARRERIAMain.UserInfo.OrganizationID = currentOrgId;
        }

        private void Create_Prints_Warehouse()
        {
            // In this branch the balance is rebuilt from rows already stored in the database, so
            // the entries are saved before it runs.
            if (GARRERIAMain.UserInfo.UserID == "SUPPORT_ADMIN" && GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.MultiOrganization)
            {
                // With this organization ID an empty filter is passed, and CreatePrintsBalance
                // then rebuilds every organization in DM_ORGANIZATION; any other ID rebuilds just
                // that one.
                if (GARRERIAMain.UserInfo.OrganizationID == "00000000000")
                {
                    this.CreatePrintsBalance(string.Empty);
                }
                else
                {
                    this.CreatePrintsBalance(GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
            {
                // Function dùng để tạo tổng hợp theo từng số
                DbCommand cmd_balance = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PRINTS_BALANCE WHERE ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID"));
                // Loads the existing slices of the user's whole organization, not just this
                // warehouse, so those of any changed entry can be found.
                GARRERIAMain.DbMain.AddInParameter(cmd_balance, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                DataTable dtBalance = GARRERIAMain.DbMain.LoadDataTable(cmd_balance, "PRINTS_BALANCE");
                //Delete
                List<DataRow> deleteRow = new List<DataRow>();
                // Slices of edited and deleted entries are located through the Original PR_KEY,
                // since a deleted row's current values cannot be read. They are gathered into a
                // list and deleted after the scan, so no view is changed while it is being walked.
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Modified)
                    {
                        DataView dv = new DataView(dtBalance, "PR_KEY_DETAIL='" + row["PR_KEY", DataRowVersion.Original].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                        foreach (DataRowView dr in dv)
                        {
                            if (dr.Row.RowState != DataRowState.Deleted)
                            {
                                deleteRow.Add(dr.Row);
                            }
                        }
                    }
                }
                foreach (DataRow row in deleteRow)
                {
                    row.Delete();
                }
                int BatchQty, Soluong;
                // Added and Modified entries get a fresh set of slices, so an edit replaces all of
                // an entry's slices instead of adjusting them; deleted entries are skipped here.
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                    {
                        // Same splitting as in CreatePrintsBalance, with the same worked numbers;
                        // a change to one should be made in the other too.
                        BatchQty = System.Convert.ToInt32(row["BATCH_QUANTITY"]) != 0 ? System.Convert.ToInt32(row["BATCH_QUANTITY"]) : 1;
                        int SerieFrom = System.Convert.ToInt32(row["SERI_START"]);
                        int SerieTo = System.Convert.ToInt32(row["SERI_END"]) - SerieFrom + 1;
                        decimal QtyCount;
                        QtyCount = 0;
                        if ((SerieFrom - 1) % BatchQty == 0)//Từ đầu số hoặc đầu bích
                        {
                            QtyCount = Math.Ceiling(System.Convert.ToDecimal(SerieTo) / BatchQty);
                        }
                        else
                        {
                            QtyCount = Math.Ceiling((System.Convert.ToDecimal(SerieTo) - (BatchQty - ((SerieFrom - 1) % BatchQty))) / BatchQty) + 1;
                        }
                        
                        Soluong = System.Convert.ToInt32(QtyCount);

                        int From = (int)row["seri_start"];
                        int intFrom = (int)row["seri_start"];
                        int intEnd = (int)row["seri_end"];
                        int Seri_End = 0;
                        for (int i = 0; i < Soluong; i++)
                        {
                            DataRow rowM = dtBalance.NewRow();
                            rowM["Pr_Key"] = Guid.NewGuid();
                            rowM["Pr_Key_Detail"] = (Guid)row["pr_key"];
                            rowM["Tran_Date"] = GARRERIAMain.DayStartOfFirstYear;
                            rowM["Warehouse_Id"] = (string)row["WAREHOUSE_ID"];
                            rowM["Organization_Id"] = (string)row["ORGANIZATION_ID"];
                            rowM["Employee_Id"] = (string)row["EMPLOYEE_ID"];
                            rowM["Prints_Id"] = (string)row["PRINTS_ID"];
                            rowM["Batch_Quantity"] = BatchQty;
                            rowM["Seri_Start"] = intFrom;
                            rowM["DESCRIPTION"] = row["DESCRIPTION"];
                            int intFromSty;
                            if (From % BatchQty > 1)
                            {
                                From = From - From % BatchQty + 1;
                            }
                            if (BatchQty == 1 || ((int)rowM["Seri_Start"]) % BatchQty == 0)
                            {
                                intFromSty = (int)rowM["Seri_Start"];
                            }
                            else
                            {
                                intFromSty = (int)rowM["Seri_Start"] - ((int)rowM["Seri_Start"]) % BatchQty + BatchQty;
                            }
                            if (intEnd >= intFromSty)
                            {
                                Seri_End = intFromSty;
                            }
                            else
                            {
                                Seri_End = intEnd;
                            }

                            rowM["Seri_End"] = Seri_End;
                            rowM["Batch_No"] = (int)rowM["Seri_End"] % BatchQty == 0 ? ((int)rowM["Seri_End"] / BatchQty).ToString().PadLeft(7, '0') : (((int)rowM["Seri_End"] / BatchQty) + 1).ToString().PadLeft(7, '0');
                            rowM["Seri_Quantity"] = (int)rowM["Seri_End"] - (int)rowM["Seri_Start"] + 1;
                            rowM["Prints_Serie"] = (string)row["PRINTS_SERIE"];
                            rowM["Quantity"] = 1;
                            rowM["Unit_Id"] = (string)row["UNIT_ID"];
                            rowM["Unit_Price"] = (decimal)row["UNIT_PRICE"];
                            rowM["Amount"] = (decimal)row["UNIT_PRICE"];
                            rowM["RECEIPT_TRAN_NO"] = row["RECEIPT_TRAN_NO"];
                            rowM["RECEIPT_DATE"] = row["RECEIPT_DATE"];

                            intFrom = (int)rowM["Seri_End"] + 1;
                            From = (int)rowM["Seri_End"] + 1;

                            dtBalance.Rows.Add(rowM);
                        }
                    }
                }
                // One UpdateTable call sends the slice deletions and insertions; loaded slices
                // left untouched stay Unchanged and are not written.
                GARRERIAMain.DbMain.UpdateTable(dtBalance, GARRERIAMain.DbMain.CreateInsertCommand("PRINTS_BALANCE", dtBalance), GARRERIAMain.DbMain.CreateUpdateCommand("PRINTS_BALANCE", dtBalance, "PR_KEY"), GARRERIAMain.DbMain.CreateDeleteCommand("PRINTS_BALANCE", dtBalance, "PR_KEY"), Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);
            }
        }
        #endregion

        /// <summary>
        /// Looks the warehouse up in the caller's table first, which needs a primary key for
        /// Rows.Find and a DEPARTMENT_ID column; a found row with a null department gives an empty
        /// string. Otherwise the department is read from DM_WAREHOUSE and trimmed, and string.Empty
        /// is returned when the warehouse or its department is missing.
        /// </summary>
        public string GetDepartmentFromWarehouse(DataTable dmwarehouse, string warehouse_id)
        {
            string department_id = string.Empty;
            DataRow row = dmwarehouse.Rows.Find(warehouse_id);
            if (row == null)
            {
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("Select DEPARTMENT_ID from DM_WAREHOUSE where WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID"));
                GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                object departmentId = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (departmentId != null && departmentId != DBNull.Value)
                    department_id = departmentId.ToString().Trim();
            }
            else
                department_id = row["DEPARTMENT_ID"].ToString();

            return department_id;
        }
        #endregion

    }
}
