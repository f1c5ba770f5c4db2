/*
 * Holds product-supplier records: it loads their rows when asked and registers twenty-one column
 * descriptors. The constructor calls LoadData only when isEmpty is false and always calls
 * LoadFields afterwards, so field metadata exists even for an empty object. LoadOtherDm adds two
 * warehouse item lookup tables to the shared DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Products_Supplier : ObjectBase
    {
        public MELTETIX_Dm_Products_Supplier(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "MELTETIX_Dm_Products_Supplier", NoDanhMuc)
        {
            // When this LoadData call runs, only the base constructor has executed on this object.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            //Detail list
            FieldCollection = new List<FieldInfo>();

            // Twenty-one fields are registered, each as non-nullable. FieldCollection is replaced
            // rather than appended to, so calling LoadFields again does not duplicate entries.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProductsCode", DbType.String, false /*allowNull*/));//Mã hàng Hoá
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nom", DbType.Int32, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Barcode", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bon", DbType.Int32, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false /*allowNull*/));//Voucher
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateBon", DbType.DateTime, false /*allowNull*/));//Thờigian đối chiếu
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BonYear", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InvoiceBon", DbType.String, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Invoice", DbType.Int32, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SuppAmt", DbType.Double, false /*allowNull*/));//Thành tiền
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Debit", DbType.Double, false /*allowNull*/));//Nợ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateInvoice", DbType.DateTime, false /*allowNull*/));//Thời gian thực hiện nợ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sa1", DbType.Boolean, false /*allowNull*/));//Đồng bộ
            // ProdType is declared as a single unsigned byte, so its values must fit in 0 to 255.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProdType", DbType.Byte, false /*allowNull*/));//Lambda/lô
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nsd", DbType.DateTime, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mld", DbType.DateTime, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nso2", DbType.Double, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mso2", DbType.Double, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ndso2", DbType.DateTime, false /*allowNull*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mdso2", DbType.DateTime, false /*allowNull*/));
        }

        //Load thêm danh mục 
        public override void LoadOtherDm()
        {
            // Nothing loads when NoDanhmuc is true. A lookup already present in DataSet by name is
            // not reloaded, so objects that share the DataSet reuse the same table.
            if (!NoDanhmuc)
            {
                // Both vWarehouseItemBalance and vWarehouseItem are loaded keyed on
                // WarehouseItemCode from vLookupData. The returned DataTable is not read here; the
                // table is reached through DataSet by name.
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
            }
        }
    }
}
