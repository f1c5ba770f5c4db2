/*
 * Supplier data object over the MELTETIX_Dm_Supplier table, built on ObjectBase. The constructor
 * can load rows at once and always builds the field metadata. LoadData reads every supplier, or
 * only one SupplierType when Type_Supplier is set. LoadEmptyData reads a near-empty result, binds
 * DataTable and attaches lookup tables through LoadOtherDm. Those lookups (supplier types, cities,
 * districts, wards, localities) go into the shared DataSet once each and are skipped when
 * NoDanhmuc is set. Type_Supplier must be set before LoadData runs, so the load done inside the
 * constructor is never filtered.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Supplier : ObjectBase
    {
        /// <summary>
        /// Filter for LoadData; empty means no filter, and any other text is bound as an Int32
        /// parameter value.
        /// </summary>
        public string Type_Supplier = string.Empty;

        /// <summary>
        /// The table name and noDanhmuc go to the base. isEmpty true skips loading entirely;
        /// LoadEmptyData is not called here, so callers wanting the lookup tables must call it
        /// themselves.
        /// </summary>
        public MELTETIX_Dm_Supplier(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, bool isEmpty, bool noDanhmuc)
            : base(garreriaMain, "MELTETIX_Dm_Supplier", noDanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }

            // Runs whether or not data was loaded, so FieldCollection is ready even for an empty
            // instance.
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list on each call, so calling LoadFields again replaces the fields rather than
            // appending duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            // Each lookup gives the column's DbType; the last boolean is true only for Code and
            // Name, false for every other column here.
            var field_SupplierType = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SupplierType", DbType.Int32, false);
            var field_Code = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true);
            var field_Name = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true);
            var field_NguoiLienHe = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NguoiLienHe", DbType.String, false);
            var field_Fax = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fax", DbType.String, false);
            var field_Phone = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Phone", DbType.String, false);
            var field_Address = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address", DbType.String, false);
            var field_ResidentAddress = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ResidentAddress", DbType.String, false);
            var field_Email = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email", DbType.String, false);
            var field_BankAccount = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankAccount", DbType.String, false);
            var field_BankName = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankName", DbType.String, false);
            var field_ApartmentBuildingName = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApartmentBuildingName", DbType.String, false);
            var field_CityName = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CityName", DbType.String, false);
            var field_SubLocalityName = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SubLocalityName", DbType.String, false);
            var field_DistrictName = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DistrictName", DbType.String, false);
            var field_WardName = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WardName", DbType.String, false);
            var field_CityCode = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CityCode", DbType.String, false);
            var field_DistrictCode = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DistrictCode", DbType.String, false);
            var field_WardCode = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WardCode", DbType.String, false);
            var field_SubLocalityCode = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SubLocalityCode", DbType.String, false);
            var field_CountryCode = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CountryCode", DbType.String, false);
            var field_WebsiteUrl = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WebsiteUrl", DbType.String, false);
            var field_TaxCode = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TaxCode", DbType.String, false);
            var field_Description = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false);
            var field_OrganizationPath = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationPath", DbType.String, false);
            var field_InsTime = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InsTime", DbType.DateTime, false);
            var field_InsUID = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InsUID", DbType.String, false);
            var field_UpdTime = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdTime", DbType.DateTime, false);
            var field_UpdUID = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdUID", DbType.String, false);
            var field_ERPMonAnomay = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ERPMonAnomay", DbType.Double, false);
            var field_ERPNguyenLieuBangBlank = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ERPNguyenLieuBangBlank", DbType.Double, false);
            var field_ERPNguyenLieuBangBlue = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ERPNguyenLieuBangBlue", DbType.Double, false);
            var field_More = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "More", DbType.String, false);
            var field_Flag = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Flag", DbType.Int32, false);
            var field_IsDeleted = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsDeleted", DbType.Int32, false);
            var field_IsLocked = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsLocked", DbType.Int32, false);
            var field_TTQuyetToanBang = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TTQuyetToanBang", DbType.DateTime, false);
            var field_GuidID = this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GuidID", DbType.String, false);

            // The collection keeps the order of these Add calls, not the order of the lookups
            // above: Code and Name come first and SupplierType third.
            this.FieldCollection.Add(field_Code);
            this.FieldCollection.Add(field_Name);
            this.FieldCollection.Add(field_SupplierType);
            this.FieldCollection.Add(field_NguoiLienHe);
            this.FieldCollection.Add(field_Fax);
            this.FieldCollection.Add(field_Phone);
            this.FieldCollection.Add(field_Address);
            this.FieldCollection.Add(field_ResidentAddress);
            this.FieldCollection.Add(field_Email);
            this.FieldCollection.Add(field_BankAccount);
            this.FieldCollection.Add(field_BankName);
            this.FieldCollection.Add(field_ApartmentBuildingName);
            this.FieldCollection.Add(field_CityName);
            this.FieldCollection.Add(field_SubLocalityName);
            this.FieldCollection.Add(field_DistrictName);
            this.FieldCollection.Add(field_WardName);
            this.FieldCollection.Add(field_CityCode);
            this.FieldCollection.Add(field_DistrictCode);
            this.FieldCollection.Add(field_WardCode);
            this.FieldCollection.Add(field_SubLocalityCode);
            this.FieldCollection.Add(field_CountryCode);
            this.FieldCollection.Add(field_WebsiteUrl);
            this.FieldCollection.Add(field_TaxCode);
            this.FieldCollection.Add(field_Description);
            this.FieldCollection.Add(field_OrganizationPath);
            this.FieldCollection.Add(field_InsTime);
            this.FieldCollection.Add(field_InsUID);
            this.FieldCollection.Add(field_UpdTime);
            this.FieldCollection.Add(field_UpdUID);
            this.FieldCollection.Add(field_ERPMonAnomay);
            this.FieldCollection.Add(field_ERPNguyenLieuBangBlank);
            this.FieldCollection.Add(field_ERPNguyenLieuBangBlue);
            this.FieldCollection.Add(field_More);
            this.FieldCollection.Add(field_Flag);
            this.FieldCollection.Add(field_IsDeleted);
            this.FieldCollection.Add(field_IsLocked);
            this.FieldCollection.Add(field_TTQuyetToanBang);
            this.FieldCollection.Add(field_GuidID);

            // Comma-separated names, matching members of this object itself rather than table
            // columns.
            this.ExcludedFieldList = "CalculatedFieldCollection,FieldCollection,ExcludedFieldList";
        }

        public override void LoadEmptyData()
        {
            // Without a wildcard, LIKE acts as an equality test on the text '-1000000', so only a
            // row with that ID comes back; the load still gives the table its columns.
            // with(nolock) lets SQL Server read uncommitted rows.
            string query = "select * from MELTETIX_Dm_Supplier with(nolock) where ID like '-1000000'";
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Only this path binds DataTable and loads the lookups; LoadData does neither.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string query = "select * from MELTETIX_Dm_Supplier with(nolock)";
            // The placeholder name comes from BuildParameterName, and the same name "SupplierType"
            // is bound below.
            if (Type_Supplier != string.Empty)
            {
                query += " where SupplierType=" + this.GARRERIAMain.BuildParameterName("SupplierType");
            }
            
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // This check must stay in step with the one above: a placeholder without a bound
            // value, or a value with no placeholder, leaves the command and its parameters out of
            // line.
            if (Type_Supplier != string.Empty)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SupplierType", DbType.Int32, Type_Supplier);
            }
            // Fills the TableName table in the shared DataSet; DataTable is not reassigned here.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
        }

        public override void LoadOtherDm()
        {
            // NoDanhmuc is the flag passed to the base constructor; when set, no lookup tables are
            // added.
            if (!this.NoDanhmuc)
            {
                // Each table is added only when missing, because adding a second table of the same
                // name to the DataSet would throw a DuplicateNameException; repeat calls are
                // therefore cheap.
                if (this.DataSet.Tables.IndexOf("Dm_TypeSupplier") < 0)
                {
                    // Copies the type list into an ID/Name table. Columns added by name alone are
                    // string columns, so item.Id is stored as text.
                    List<ItemCombobox> lst = Dm_TypeSupplier.GetAllType_Supplier(GARRERIAMain);
                    DataTable Dm_Type = new DataTable("Dm_TypeSupplier");
                    Dm_Type.Clear();
                    DataColumn colId = Dm_Type.Columns.Add("ID");
                    DataColumn colName = Dm_Type.Columns.Add("Name");
                    foreach (ItemCombobox item in lst)
                    {
                        DataRow row = Dm_Type.NewRow();
                        row["ID"] = item.Id;
                        row["Name"] = item.Name;
                        Dm_Type.Rows.Add(row);
                    }
                    DataSet.Tables.Add(Dm_Type);
                }

                if (this.DataSet.Tables.IndexOf("HRM_Dm_CityGHTK") < 0)
                {
                    // Rows are ranked by code length, longest first: codes "101" and "01" come out
                    // as "101" then "01". Unlike the other lookups, this one also loads Status and
                    // goes through LoadTableByCommand.
                    string orderby = "row_number() over (order by LEN(Code) desc)";
                    var otherTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "HRM_Dm_CityGHTK", "ID,Name,Code,Status", "1=1", orderby);
                }

                if (this.DataSet.Tables.IndexOf("HRM_Dm_DistrictGHTK") < 0)
                {
                    // The "1=1" condition selects every row; only ID, Name and Code are loaded.
                    var otherTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_Dm_DistrictGHTK", "ID,Name,Code", "1=1");
                }

                if (this.DataSet.Tables.IndexOf("MELTETIX_Dm_WardGHTK") < 0)
                {
                    // Wards load the same way as districts: every row, with ID, Name and Code
                    // only.
                    var otherTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "MELTETIX_Dm_WardGHTK", "ID,Name,Code", "1=1");
                }

                if (this.DataSet.Tables.IndexOf("MELTETIX_CommonLocality") < 0)
                {
                    // Localities load the same three columns, every row, into their own table
                    // under this name.
                    var otherTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "MELTETIX_CommonLocality", "ID,Name,Code", "1=1");
                }
            }
        }
    }
}
