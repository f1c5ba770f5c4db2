/*
 * Loads rows of MELTETIX_Sec_Users_Account into the object's DataSet, declares their columns
 * through FieldManager, and adds the lookup tables those columns refer to. The constructor may run
 * LoadData and then always runs LoadFields. LoadData builds its query from Condittion, optionally
 * narrowed by User_Type and Customer_Id. LoadOtherDm adds each lookup table only when the DataSet
 * lacks it, so repeated calls do not duplicate tables. Dm_User_Type supplies the fixed user type
 * codes with localized labels, which become the Dm_User_Type table.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Sec_Users_Account : ObjectBase
    {
        /// <summary>
        /// Phân loại user (Doanh nghiệp/ Cá nhân)
        /// </summary>
        public string User_Type = string.Empty;

        /// <summary>
        /// Mã định danh người 
        /// </summary>
        public string Customer_Id = string.Empty;        

        public MELTETIX_Sec_Users_Account(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_Sec_Users_Account", nodanhmuc)
        {
            // Passing isEmpty as true skips the database query, but the field list is still built
            // below.
            if (!isEmpty)
            {
                // This runs right after the field initializers, so User_Type and Customer_Id are
                // still empty here and no user_type or customer_id filter is applied to this first
                // load.
                LoadData();
            }
            this.LoadFields();
        }
        
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not accumulate
            // duplicate fields.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "iD", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "usercode", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "password", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "defrole", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "unitcode", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "inactive", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ipaddress", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "customer_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_type", DbType.String, true));
        }

        public override void LoadData()
        {
            string sql = @"SELECT * FROM MELTETIX_Sec_Users_Account";
            // Filters are added only when Condittion is non-empty, so User_Type and Customer_Id
            // are ignored without it. For example, Condittion "inactive = 0" with User_Type
            // "NSD02" gives "SELECT * FROM MELTETIX_Sec_Users_Account WHERE inactive = 0 AND
            // user_type = " plus the user_type parameter name.
            if (Condittion != string.Empty)
            {
                sql += @" WHERE " + Condittion;

                if (User_Type != string.Empty)
                {
                    sql += @" AND user_type = " + this.GARRERIAMain.BuildParameterName("user_type") + "";
                }

                if (Customer_Id != string.Empty)
                {
                    sql += @" AND customer_id = " + this.GARRERIAMain.BuildParameterName("customer_id") + "";
                }
            }            

            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are always bound, with empty strings when unset, whether or not the
            // SQL text references them.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "user_type", DbType.String, User_Type);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "customer_id", DbType.String, Customer_Id);
            // Results go into the DataSet table named by TableName.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
        }

        public override void LoadOtherDm()
        {
            // Each lookup below is guarded by a Tables.IndexOf check, so a table already in the
            // DataSet is reused rather than reloaded.
            if (!this.NoDanhmuc)
            {
                //Load danh mục Dm_Users
                if (this.DataSet.Tables.IndexOf("Dm_Users") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Users", "userCode", "name");
                }

                //Load danh mục Dm_Role
                if (this.DataSet.Tables.IndexOf("Dm_Role") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Role", "userCode", "RoleName");
                }

                //Load danh mục Dm_User_Type
                if (this.DataSet.Tables.IndexOf("Dm_User_Type") < 0)
                {
                    // The user types come from the in-code list rather than the database, so the
                    // table is built row by row here.
                    var listType = Dm_User_Type.GetAllUser_Type(this.GARRERIAMain);
                    DataTable tbl = new DataTable();
                    tbl.TableName = "Dm_User_Type";
                    tbl.Clear();
                    // Columns added by name only default to string type, which holds the text
                    // codes and labels.
                    var iD = tbl.Columns.Add("ID");
                    var name = tbl.Columns.Add("Name");
                    foreach (ItemCombobox item in listType)
                    {
                        DataRow row = tbl.NewRow();
                        row["ID"] = item.Id;
                        row["Name"] = item.Name;
                        tbl.Rows.Add(row);
                    }
                    this.DataSet.Tables.Add(tbl);
                }

                //Load danh mục MELTETIX_DM_Organization
                if (this.DataSet.Tables.IndexOf("MELTETIX_DM_Organization") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "MELTETIX_DM_Organization", "Id", "name");
                }

                //Load danh mục MELTETIX_HR_Member
                if (this.DataSet.Tables.IndexOf("MELTETIX_HR_Member") < 0)
                {
                    // Id comes from Mamua, and StaffName is Hoten alone when Nam_sinh is null or
                    // empty. Otherwise the year is appended in brackets, so Hoten "A" with
                    // Nam_sinh "1990" gives "A [1990]".
                    string sql = "SELECT Mamua AS Id , CASE WHEN Nam_sinh IS NULL OR Nam_sinh = '' THEN Hoten ELSE (Hoten + ' [' + Nam_sinh + ']') END AS StaffName FROM MELTETIX_HR_Member";
                    var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "MELTETIX_HR_Member");
                }
            }
        }
    }

    /// <summary>
    /// Lớp danh mục loại người dùng
    /// </summary>
    public static class Dm_User_Type
    {
        /// <summary>
        /// These codes become the ID values of the Dm_User_Type lookup rows.
        /// </summary>
        public static string Type_Manufacture = "NSD01";
        public static string Type_Personal = "NSD02";

        /// <summary>
        /// Each call builds a new two-item list, manufacture type first and personal type second.
        /// Labels come from MsgManager.Localize, so they follow the current localization.
        /// </summary>
        public static List<ItemCombobox> GetAllUser_Type(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
                {
                    new ItemCombobox(Type_Manufacture, ftsmain.MsgManager.Localize("HRM_Users_UserCode")),
                    new ItemCombobox(Type_Personal, ftsmain.MsgManager.Localize("system_Users_Field_Stafff"))
                };
        }
    }
}
