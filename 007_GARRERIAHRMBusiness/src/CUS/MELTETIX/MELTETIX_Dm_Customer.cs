/*
 * Reads and holds customer records from the MELTETIX_Dm_Customer table inside the shared DataSet
 * of the ObjectBase. The constructor either loads every row or leaves the table unloaded, and then
 * always builds the field list. LoadData decrypts the DescriptionBlacklist column of each row once
 * it has loaded the rows. LoadEmptyData gets a blank result for creating a new customer and then
 * adds the sex and ethnic lookup tables through LoadOtherDm. LoadData does not call LoadOtherDm,
 * so those lookup tables are only added on the empty-data path or when LoadOtherDm is called on
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Khách Hàng
    /// </summary>
    public class MELTETIX_Dm_Customer : ObjectBase
    {
        #region Constructor && LoadFields
        /// <summary>
        /// Nạp thông tin danh mục MELTETIX_Dm_Customer
        /// </summary>
        /// <param name="garreriaMain"> Lớp đối tượng liên kết </param>
        /// <param name="isEmpty"> Nạp truy vấn rỗng </param>
        /// <param name="nodanhmuc"> Có load thêm danh mục khác không? true - Không, false - Có </param>
        public MELTETIX_Dm_Customer(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_Dm_Customer", nodanhmuc)
        {
            // When isEmpty is true, nothing is loaded here, so the caller has to call
            // LoadEmptyData or LoadData before the DataSet holds any customer rows.
            if (!isEmpty)
                LoadData();

            // The field list is built whether or not data was loaded, because it depends only on
            // TableName and not on any rows.
            LoadFields();
        }
        /// <summary>
        /// Nạp thông tin trường
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not add the
            // same fields twice.
            this.FieldCollection = new List<FieldInfo>();
            
            // Each field is registered with its column name, its DbType and the value 10000, all
            // passed to FieldManager as written; the list order follows the order of these calls.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerID", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RefID", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FullName", DbType.String, 10000));

            // The string columns from here on are registered the same way; only the DbType changes
            // for the date and flag columns below.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RelaCustomerID", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Relationship", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RelativeAssetID", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateOfBirth", DbType.DateTime, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sex", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerStatus", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerType", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthCountry", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CountryOfBirth", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nationality", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "National", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LegalCapacity", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ResidentCountry", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ResidentStatus", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ethnic", DbType.String, 10000));
            // The Deceased, KYC, Isbankrupt and NoneICNo flags are registered as Boolean, as are
            // cccd_gan_chip and IsVIPCustomer further down.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Deceased", DbType.Boolean, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KYC", DbType.Boolean, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Isbankrupt", DbType.Boolean, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NoneICNo", DbType.Boolean, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IdentityPlace", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IdentityDate", DbType.DateTime, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IdentityExpriedDate", DbType.DateTime, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Latitude", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Longitude", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedOnBPM", DbType.DateTime, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedBy", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedOn", DbType.DateTime, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedOn", DbType.DateTime, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedBy", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RowGuid", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeOfKYC", DbType.DateTime, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cccd_gan_chip", DbType.Boolean, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerCode", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerCreateType", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OtherCustomerCode", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsVIPCustomer", DbType.Boolean, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ServiceLevel", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CountryCode", DbType.String, 10000));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CheckedProcessId", DbType.String, 10000));
            // DescriptionBlacklist is registered as a field but is also named in ExcludedFieldList
            // just below; LoadData decrypts its value after loading.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DescriptionBlacklist", DbType.String, 10000));

            //Những trường mà không bổ sung vào truy vấn
            this.ExcludedFieldList = "DescriptionBlacklist";
        }

        /// <summary>
        /// Nạp thông tin danh mục mặc định cần thiết hiển thị lên lưới hoặc xử lý
        /// </summary>
        public override void LoadOtherDm()
        {
            {
                // When NoDanhmuc is true, no lookup tables are added, and the DataSet holds only
                // the customer table.
                if (!this.NoDanhmuc)
                    
                {
                    // The name check keeps a second DM_SEX table from being added, since
                    // DataSet.Tables.Add throws on a duplicate table name when LoadOtherDm runs
                    // more than once on the same DataSet.
                    if (this.DataSet.Tables.IndexOf("DM_SEX") < 0)
                        this.DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(this.GARRERIAMain));

                    // The same guard keeps DM_ETHNIC from being loaded twice into the same
                    // DataSet.
                    if (this.DataSet.Tables.IndexOf("DM_ETHNIC") < 0)
                    {
                        // The expression ties Dm_Dantoc.EtnicID to the Ethnic column of
                        // MELTETIX_Dm_Customer, and it is passed to LoadTableByCommand together
                        // with the source table and key column.
                        string _expr = "EXISTS(SELECT ' ' AS EtnicID " +
                                     "UNION ALL " +
                                     "SELECT EtnicID " +
                                     "FROM Dm_Dantoc " +
                                     "WHERE Dm_Dantoc.EtnicID = MELTETIX_Dm_Customer.Ethnic)";


                        // The rows from Dm_Dantoc are loaded into the DataSet under the name
                        // DM_ETHNIC, keyed on EtnicID.
                        DataTable dt = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "DM_ETHNIC"
                                                                                       , "Dm_Dantoc", "EtnicID", _expr);
                    }
                }
            }
        }

        #endregion
        #region LoadData
        /// <summary>
        /// Nạp dữ liệu khách hàng rỗng - dùng để tạo mới khách hàng
        /// </summary>
        public override void LoadEmptyData()
        {
            // The filter on CustomerID '0' is meant to return no rows, which gives the table its
            // columns for a new record; it only comes back empty while no customer row has the ID
            // '0'.
            string sql = "SELECT * FROM MELTETIX_Dm_Customer WHERE CustomerID = '0'"; //CustomerID = 0 return row empty
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // The result goes into the DataSet table named by TableName, the same table that
            // LoadData fills.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // The lookup tables are added after the customer table so that a form for a new
            // customer has its sex and ethnic lists ready.
            this.LoadOtherDm();
        }
        /// <summary>
        /// Nạp dữ liệu khách hàng
        /// </summary>
        public override void LoadData()
        {
            // There is no filter here, so every customer row is loaded into memory.
            string sql = "SELECT * FROM MELTETIX_Dm_Customer";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // Each loaded row is visited once, so the column is decrypted exactly once per load.
            foreach (DataRow dr in this.DataSet.Tables[this.TableName].Rows)
            {
                // The stored value is replaced in the row by the result of Functions.Decrypt, so
                // after this step the in-memory table holds the decrypted text and not what the
                // database stores.
                dr["DescriptionBlacklist"] = Functions.Decrypt(dr["DescriptionBlacklist"].ToString());
            }

            // DataTable is set only after decryption, so any code that reads it afterwards sees
            // the decrypted DescriptionBlacklist values.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        #endregion
    }
}
