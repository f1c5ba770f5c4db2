/*
 * Loads the products and services catalog, either every row or a date-filtered subset with
 * computed columns, and describes its columns. The constructor runs LoadData when isEmpty is false
 * and then LoadFields. LoadOtherDm adds lookup tables to the same DataSet. LoadData builds its SQL
 * from Condittion, Day_Start and Day_End, stores the rows under TableName and points DataTable at
 * them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Products_Services : ObjectBase
    {
        /// <summary>
        /// Only the filtered query in LoadData reads these. Day_Start is subtracted from the
        /// computed date and Day_End bounds ps.ndso2, so both must be set before that call; during
        /// the constructor's own LoadData they still hold default(DateTime).
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;

        public MELTETIX_Dm_Products_Services(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "MELTETIX_Dm_Products_Services", NoDanhMuc)
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            //Detail list
            FieldCollection = new List<FieldInfo>();

            // All seventeen fields are registered as non-nullable, in this order.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nom", DbType.Int32, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Barcode", DbType.String, false /*allowNull*/));//Mã hàng hoá
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProductsCode", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProductsName", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Polity", DbType.Boolean, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lock", DbType.Boolean, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ParentCode", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ipa", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Level", DbType.Int16, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Link", DbType.String, false /*allowNull*/));//Giao dịch gần nhất
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateLink", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nso2", DbType.Double, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mso2", DbType.Double, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ndso2", DbType.DateTime, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mdso2", DbType.DateTime, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nsd", DbType.DateTime, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mld", DbType.DateTime, false /*allowNull*/));

        }
        //Load thêm danh mục 
        public override void LoadOtherDm()
        {
            // Lookup tables load only when the base NoDanhmuc flag is false. Each is skipped if a
            // table of that name is already in DataSet, so repeated calls or a shared DataSet
            // never load it twice.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("vWarehouseItemBalance") < 0)
                {
                    DataTable dtItem = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet,
                        "vWarehouseItemBalance",
                        "WarehouseItemCode",
                        "vLookupData");
                }

                if (DataSet.Tables.IndexOf("vWarehouseItem") < 0)
                {
                    DataTable dtItem = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet,
                        "vWarehouseItem",
                        "WarehouseItemCode",
                        "vLookupData");
                }
                
                if (DataSet.Tables.IndexOf("MELTETIX_Dm_Products_Supplier") < 0)
                {
                    DataTable dtEmp = GARRERIAMain.TableManager.LoadLocalizedTable(
                   DataSet,
                   "MELTETIX_Dm_Products_Supplier",
                   "CustomerCode",
                   "vLookupData");

                }
            }
        }
        
        public override void LoadData()
        {
            // With an empty Condittion every row of Dm_Products_Services is returned with no extra
            // columns.
            string sql = "SELECT ps.* FROM [Dm_Products_Services] ps";
            // Condittion must not be null, since Equals is called on it.
            if (!Condittion.Equals(string.Empty))
            {
                // The ten pieces are joined with no separator, so each carries its own spaces;
                // Condittion is inserted as-is and ANDed with the date filter.
                string[] arr = new string[10];
                arr[0] = "SELECT ps.*";
                // The CASE picks nsd when nso2 is 0 and ndso2 otherwise. Because the WHERE keeps
                // only rows with nonzero nso2, every returned row takes ps.ndso2; for example nso2
                // = 3 gives ndso2v = ps.ndso2.
                arr[1] = " , CASE WHEN ps.nso2 = 0 THEN ps.nsd ELSE ps.ndso2 END ndso2v 	";
                arr[2] = " , CASE WHEN ps.nso2 = 0 THEN ps.nsd ELSE ps.ndso2 END ndso2 	";
                // ndso2s is the chosen date minus the date literal that Functions.ParseDate builds
                // from Day_Start.
                arr[3] = " , (CASE WHEN ps.nso2 = 0 THEN ps.nsd ELSE ps.ndso2 END ) - " + Functions.ParseDate(Day_Start);
                arr[4] = " AS ndso2s ";
                arr[5] = " FROM [Dm_Products_Services] ps";
                arr[6] = " WHERE ";
                arr[7] = Condittion;
                arr[8] = " AND ";
                arr[9] = " ps.ndso2  <= " + Functions.ParseDate(Day_End) + " AND ps.nso2 <> 0 ";
                sql = string.Concat(arr);
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Rows are loaded into DataSet under TableName, and DataTable is then taken from that
            // table, so later readers of DataTable see this query's result.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }
    }
}
