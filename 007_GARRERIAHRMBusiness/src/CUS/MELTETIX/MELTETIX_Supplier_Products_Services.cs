/*
 * Loads supplier product and service rows into the base class DataSet and describes their columns.
 * The constructor loads data unless isEmpty is set, then always registers the column list.
 * LoadData keeps rows whose LASTSDATE lies between Day_Start and Day_End, both ends included. It
 * can narrow them further by the Condittion text and by Supplier_Id. When the constructor loads
 * data, the date fields still hold default(DateTime), so a real range only applies when the fields
 * are set before a later LoadData call. LoadOtherDm adds lookup tables to the same DataSet unless
 * NoDanhmuc is set.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Supplier_Products_Services : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Inclusive bounds compared against LASTSDATE; with time parts, a Day_End at midnight
        /// leaves out rows stamped later that day.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;

        /// <summary>
        /// Empty means no ID filter; any other value restricts LoadData to the row whose ID equals
        /// it.
        /// </summary>
        public string Supplier_Id = string.Empty;

        /// <summary>
        /// isEmpty true skips the query entirely. NoDanhMuc is passed to the base constructor.
        /// </summary>
        public MELTETIX_Supplier_Products_Services(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
          : base(garreriaMain, AppTable.MELTETIX_SUPPLIER_PRODUCTS_SERVICES, NoDanhMuc)
        {
            // Data is loaded before LoadFields runs, so the query does not depend on
            // FieldCollection.
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again replaces the
            // columns instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.ID, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.CODE, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.NAME1, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.NAME2, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.NAME3, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.DESCRIPTION, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.REMARK, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.PHONENUMBER, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.FAXNUMBER, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.GIRO, DbType.AnsiString, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.OFFICIALCONTACT, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.POSITION, DbType.AnsiString, false));
            // This column is named by a string literal rather than an AppField constant and is
            // typed DateTime, while BIRTHDAY just below is registered as AnsiString.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGAYNHANCHUCVU", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.BIRTHDAY, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.REPRESENTATIVE, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.LEGALPERSON, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.GENDER, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.MOBILEPHONE1, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.FACEBOOK, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.EMAIL, DbType.AnsiString, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.BUSSNISSCODE, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.DKKD, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.TAXCODE, DbType.AnsiString, false));
            // Discount type and value are the only Int32 columns; every other column here is
            // AnsiString or DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.DISCOUNTTYPE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.DISCOUNTVALUE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.PAYMENTTERM, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.BANK1, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.BANKNUMBER, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.SALEAREA, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.INVOICENUMBER, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.INVOICENAME, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.INVOICEADDRESS, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.INVOICEEMAIL, DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.INVOICEAREA, DbType.AnsiString, false));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AppField.LASTSDATE, DbType.DateTime, false));

            // The value is the table name directly followed by LASTSDATE, with no separator
            // between them.
            ExcludedFieldList = AppTable.MELTETIX_SUPPLIER_PRODUCTS_SERVICES + "LASTSDATE";
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when no table with that name exists. Each lookup is loaded
                // only when it is missing, so repeated calls do not load it twice.
                if (DataSet.Tables.IndexOf(AppTable._WPHCLIENTKIND) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AppTable._WPHCLIENTKIND, AppKeys.KEY_WPHCLIENTKIND_INITIAL, Modules.BSC);
                if (DataSet.Tables.IndexOf(AppTable._WPHCLIENTTYPE) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AppTable._WPHCLIENTTYPE, AppKeys.KEY_WPHCLIENTTYPE_INITIAL, Modules.BSC);
                if (DataSet.Tables.IndexOf(AppTable._WMAKIND) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AppTable._WMAKIND, AppKeys.KEY_WMAKIND, Modules.BSC);
                // Unlike the three lookups above, this table is loaded with the general
                // KEY_INITIAL key.
                if (DataSet.Tables.IndexOf(AppTable.MELTETIX_PRODUCTS_SERVICES_TYPE) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AppTable.MELTETIX_PRODUCTS_SERVICES_TYPE, AppKeys.KEY_INITIAL, Modules.BSC);
            }
        }

        public override void LoadData()
        {
            // SELECT * returns every column of the table, not only those registered in LoadFields.
            string sSQL = "SELECT * " +
                          "FROM MELTETIX_Supplier_Products_Services " +
                          "WHERE LASTSDATE>= @Day_Start AND LASTSDATE<= @Day_End";
            // Condittion is added to the query as raw SQL text. The ID filter is added whenever
            // Supplier_Id is non-empty.
            if (Condittion != string.Empty)
            {
                // Condittion is appended verbatim after AND, so it must be a complete SQL
                // predicate without a leading AND.
                sSQL = sSQL + " AND " + Condittion;
            }
            if (Supplier_Id != string.Empty)
                sSQL = sSQL + " AND ID = @ID ";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, Day_End);
            // The ID parameter is bound on every call, including when the ID clause was not
            // appended.
            GARRERIAMain.DbMain.AddInParameter(cmd, AppField.ID, DbType.String, Supplier_Id);
            // Results go into the DataSet table named TableName.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }
    }
}
