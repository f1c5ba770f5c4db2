/* ASSET TÀI SẢN Database function for Asset (Class Definition) *//* Hàm liên quan đên DB Asset */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Global;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    /// <summary>
    /// Wraps the warranty history table for one asset screen on top of ObjectBase: LoadFields
    /// declares the columns, the Load methods fill DataSet[TableName] from SQL and rebind DataTable
    /// to it, and AddNew1 appends rows to whatever DataTable currently holds.
    /// </summary>
    public class Asm_Assets_History_Warranty : ObjectBase
    {

        public Asm_Assets_History_Warranty(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Assets_History_Warranty")
        {
            // The three constructors differ in order. This one always loads data after the fields
            // are built; the others load the empty layout only when isEmpty is true, before
            // LoadFields.
            IsCheckId = false;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isEmpty is false, neither LoadEmptyData nor LoadData runs here, so the caller must
        /// call one of the Load methods before DataTable holds anything from the database.
        /// </summary>
        public Asm_Assets_History_Warranty(Base.Systems.GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_Assets_History_Warranty")
        {
            IsCheckId = false;
            if (isEmpty)
            {
                LoadEmptyData();
            }

            LoadFields();
        }

        /// <summary>
        /// NoDanhmuc goes to the base class, and LoadOtherDm checks it, so passing true skips
        /// loading the lookup tables.
        /// </summary>
        public Asm_Assets_History_Warranty(Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Assets_History_Warranty", NoDanhmuc)
        {
            IsCheckId = false;

            if (isEmpty)
            {
                LoadEmptyData();
            }

            LoadFields();
        }

        /*   Xây dựng hàm tạo trường - Asset Management */
        public override void LoadFields()
        {
            // The list is rebuilt on every call rather than appended to, so calling LoadFields
            // twice does not duplicate entries; only the first entry, Asset_Warranty_Id, passes
            // true as the last argument.
            FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Warranty_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comment", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Warranty_Company", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StartDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EndDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cost", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sort", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Type_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Warranty", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Maintenance", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WarrantyMonth", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MaintenanceMonth", DbType.Decimal, false));

            // The names listed here match the public filter members declared on this class;
            // StartDate and EndDate are also columns in the field list.
            ExcludedFieldList = "Assets_Type_Id,Assets_Group_Id,StartDate,EndDate,isManage";
        }

        public override void LoadEmptyData()
        {
            //Load table with no rows
            string sqlComm = "SELECT TOP 0 * FROM [ASM_ASSETS_HISTORY_WARRANTY]";
            // TOP 0 returns no rows but still brings back the full column layout, so DataTable
            // gets its schema for AddNew1 without reading any data.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are loaded only on this empty path; LoadData and the other loaders do
            // not call LoadOtherDm.
            LoadOtherDm();
        }


        /// <summary>
        /// These filters are read by LoadData, so set them before calling it; null or empty strings
        /// and DateTime.MinValue mean that no filter applies.
        /// </summary>
        public string Assets_Id;
        public string Assets_Type_Id;
        public string Assets_Group_Id;
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// When true, the asset clause is added even with no Assets_Id, and the parameter is bound
        /// to an empty string, so only rows whose Assets_Id equals an empty string can match.
        /// </summary>
        public bool isManage = false;

        public override void LoadData()
        {
            // The inner join drops history rows with no matching asset. LEN is NULL for a NULL
            // Comment and 0 for an empty or all-space one in SQL Server, so those rows are left
            // out too.
            string sqlComm = "SELECT [ASM_ASSETS_HISTORY_WARRANTY].* from [ASM_ASSETS_HISTORY_WARRANTY], [ASM_ASSETS] where [ASM_ASSETS_HISTORY_WARRANTY].Asset_Id=[ASM_ASSETS].Assets_Id and LEN([ASM_ASSETS_HISTORY_WARRANTY].Comment) > 0 and [ASM_ASSETS_HISTORY_WARRANTY].Status = 0 ";
            // Each appended clause starts with "and" and ends with a space, which relies on the
            // base query ending in a space.
            if ((!string.IsNullOrEmpty(Assets_Id)) || (isManage))
            {
                sqlComm = sqlComm + "and [ASM_ASSETS].Assets_Id = @Assets_Id ";
            }

            if (!string.IsNullOrEmpty(Assets_Group_Id))//tai san thuoc nhom nao
            {
                sqlComm = sqlComm + "and [ASM_ASSETS].Assets_Group_Id = @Assets_Group_Id ";
            }

            if (!string.IsNullOrEmpty(Assets_Type_Id))
            {
                sqlComm = sqlComm + "and [ASM_ASSETS].Assets_Type_Id = @Assets_Type_Id ";
            }

            // EndDate2 also acts as a flag: it stays MinValue unless both dates are set, and the
            // parameter block below tests it to stay in step with the SQL text.
            DateTime EndDate2 = DateTime.MinValue;
            if (StartDate != DateTime.MinValue)
            {
                if (EndDate != DateTime.MinValue)
                {
                    // This moves the bound to the last second of the EndDate day, so an EndDate at
                    // 14:00 becomes 23:59:59 on that same day and the whole day is included.
                    EndDate2 = EndDate.Date.AddDays(1).AddSeconds(-1);
                    // This is a containment test, not an overlap test: a warranty is kept only if
                    // it starts on or after StartDate and ends by the end of the EndDate day. If
                    // only one date is set, no date filter is added.
                    sqlComm = sqlComm + "and ( [ASM_ASSETS_HISTORY_WARRANTY].StartDate >= @StartDate and [ASM_ASSETS_HISTORY_WARRANTY].EndDate <= @EndDate)";
                }
            }

            DbCommand anyCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);

            // Each parameter is added under exactly the same condition as its clause above, so a
            // change to one condition must be made in both places or the command will mismatch its
            // parameters.
            if ((!string.IsNullOrEmpty(Assets_Id)) || (isManage))
            {
                GARRERIAMain.DbMain.AddInParameter(anyCommand, "@Assets_Id", DbType.String, Assets_Id ?? string.Empty);
            }

            if (!string.IsNullOrEmpty(Assets_Group_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(anyCommand, "@Assets_Group_Id", DbType.String, Assets_Group_Id);
            }

            if (!string.IsNullOrEmpty(Assets_Type_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(anyCommand, "@Assets_Type_Id", DbType.String, Assets_Type_Id);
            }

            if (EndDate2 != DateTime.MinValue)
            {
                GARRERIAMain.DbMain.AddInParameter(anyCommand, "@StartDate", DbType.DateTime, StartDate);
                GARRERIAMain.DbMain.AddInParameter(anyCommand, "@EndDate", DbType.DateTime, EndDate2);
            }

            // The table is cleared before the fill so rows from an earlier load do not stay next
            // to the new ones.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(anyCommand, DataSet, TableName);
            // DataTable is rebound after every load so that AddNew1 and callers see the freshly
            // filled table.
            DataTable = DataSet.Tables[TableName];
        }


        public override void LoadOtherDm()
        {
            // Each lookup table is loaded at most once per DataSet, because IndexOf returns -1
            // only when the table is not there yet.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("ASM_ASSETS") < 0)
                {
                    DataTable TableASM_ASSETS = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_ASSETS", "Assets_Id", "Assets_Name");
                }
                if (DataSet.Tables.IndexOf("HRM_COUNTRY") < 0)
                {
                    DataTable TableHRM_COUNTRY = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_COUNTRY", "Country_Id", "Country_Name");
                }
                if (DataSet.Tables.IndexOf("EDU_YEAR") < 0)
                {
                    DataTable TableEDU_YEAR = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EDU_YEAR", "Year_Id", "Year_Name");
                }
                if (DataSet.Tables.IndexOf("HRM_DEGREE") < 0)
                {
                    DataTable TableHRM_DEGREE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_DEGREE", "Degree_Id", "Degree_Name");
                }
                if (DataSet.Tables.IndexOf("HRM_RANK") < 0)
                {
                    DataTable TableHRM_RANK = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_RANK", "Rank_Id", "Rank_Name");
                }
            }
        }


        //Tìm bản ghi mới nhat
        public void LoadNewestRow(string asset_id)
        {
            // All matching rows are loaded, not just one; after the descending sort on Update_Date
            // the newest is the first row, and rows with a NULL Update_Date come last in SQL
            // Server.
            string sqlComm = "Select * From [ASM_ASSETS_HISTORY_WARRANTY] Where [ASM_ASSETS_HISTORY_WARRANTY].Asset_Id = @Asset_Id AND [ASM_ASSETS_HISTORY_WARRANTY].Status = 0";
            sqlComm = sqlComm + " ORDER BY [ASM_ASSETS_HISTORY_WARRANTY].Update_Date Desc";

            DbCommand anyCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
            // A null asset_id is bound as an empty string, so the query runs and matches only rows
            // with an empty Asset_Id.
            GARRERIAMain.DbMain.AddInParameter(anyCommand, "@Asset_Id", DbType.String, asset_id ?? string.Empty);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(anyCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        //Thêm bản ghi mới
        public DataRow AddNew1(DataRow rowM)
        {
            // NewRow needs DataTable to be loaded first, for example by LoadEmptyData. rowM must
            // carry Asset_Id, Asset_Name and Assets_Provider_Id columns, and the provider id is
            // copied into Warranty_Company.
            DataRow newRow = DataTable.NewRow();
            // The primary identifier is a new GUID string made on the client, so new rows need no
            // value from the database.
            newRow["Asset_Warranty_Id"] = Guid.NewGuid().ToString();
            newRow["Asset_Id"] = rowM["Asset_Id"];
            newRow["Asset_Name"] = rowM["Asset_Name"];
            newRow["Comment"] = "";
            newRow["Warranty_Company"] = rowM["Assets_Provider_Id"];
            newRow["StartDate"] = "";
            newRow["EndDate"] = "";
            newRow["Cost"] = "";
            newRow["Status"] = "";
            newRow["Sort"] = "";
            newRow["Asset_Type_Id"] = 0;
            newRow["Create_Date"] = 0;
            newRow["Update_Date"] = 0;
            newRow["Is_Warranty"] = 0;
            newRow["Is_Maintenance"] = 0;
            newRow["WarrantyMonth"] = 0;
            newRow["MaintenanceMonth"] = 0;
            DataTable.Rows.Add(newRow);
            return newRow;
        }

        public void LoadDataByAssetID(string assetsid)
        {
            // Same query and ordering as LoadNewestRow, so the first row after the load is the
            // most recently updated active record for the asset.
            string sqlComm = "Select * From [ASM_ASSETS_HISTORY_WARRANTY] Where [ASM_ASSETS_HISTORY_WARRANTY].Asset_Id = @Asset_Id AND [ASM_ASSETS_HISTORY_WARRANTY].Status = 0";
            sqlComm = sqlComm + " ORDER BY Update_Date Desc";
            DbCommand anyCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
            GARRERIAMain.DbMain.AddInParameter(anyCommand, "@Asset_Id", DbType.String, assetsid ?? string.Empty);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(anyCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void GetAllData(string Condittion)
        {
            // Every row of ASM_RECOGNITION_ASSETS is loaded under this object's TableName,
            // replacing the current contents of DataTable.
            string sqlComm = "SELECT * From ASM_RECOGNITION_ASSETS";

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand anyCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);

            GARRERIAMain.DbMain.LoadDataSet(anyCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

    }
}
