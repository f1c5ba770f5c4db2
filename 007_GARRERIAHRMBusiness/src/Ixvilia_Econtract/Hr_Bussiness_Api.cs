/*
 * Reads and loads rows of the HR_Bussiness_Api table into the shared DataSet, and builds small
 * code-and-caption lists for electronic contract screens. Each load replaces the rows of the
 * DataSet table named after TableName and then re-points DataTable at it, so callers should read
 * DataTable only after a load. LoadEmptyData also adds a "Type_Reason" lookup table, built once
 * from Type_Signature items. The static LoadDataTable runs the same kind of filtered query without
 * touching any instance state. SignStatus, Status_Econtract and Status_Info hold string codes and
 * pair them with localized captions for combo boxes or a checked list box.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    public class Hr_Bussiness_Api: GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Loads all rows before LoadFields builds the field list, so a new instance already has a
        /// filled DataTable.
        /// </summary>
        public Hr_Bussiness_Api(GARRERIAMain ftsmain): base(ftsmain, "HR_Bussiness_Api")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the database read; the field list is still built.
        /// </summary>
        public Hr_Bussiness_Api(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "HR_Bussiness_Api")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on every call, so calling it twice does not
        /// duplicate entries; the order of the Add calls fixes the collection order.
        /// </summary>
        public override void LoadFields()
        {
            mFieldCollection = new List<FieldInfo>();

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_Bussiness_Api_Id", DbType.String, true));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_Bussiness_Api_Name", DbType.String, false));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Reason", DbType.String, false));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "API_Key", DbType.String, false));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserName", DbType.String, false));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HangNguLogo", DbType.Binary, true));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EnglishLogo", DbType.Binary, true));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedUserId", DbType.String, false));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDateTime", DbType.Date, false));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedUserId", DbType.String, false));

            this.mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedDateTime", DbType.Date, false));

        }

        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// The always-false condition 1 = 0 returns no rows, but the load still creates the table
        /// with its columns, giving an empty table with the right shape for new records.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = "SELECT * FROM " + this.TableName + " WHERE 1 = 0";
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Only this load path adds the Type_Reason lookup table; LoadData and the filtered
            // loads do not call it.
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string strSql = "SELECT * FROM " + this.TableName;
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // The table does not exist before the first load, hence the null check; on later loads
            // it is emptied first, so a reload starts from no rows.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Re-read after loading because the first load is what creates the table in the
            // DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadDataWeway()
        {
            // Placeholders come from BuildParameterName, and the names passed to AddInParameter
            // below must match them exactly for the values to bind.
            string strSql = "SELECT * FROM " + this.TableName + " WHERE HR_Bussiness_Api_Id = " + GARRERIAMain.BuildParameterName("HR_Bussiness_Api_Id") + " AND Type_Reason = " + GARRERIAMain.BuildParameterName("Type_Reason");
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "HR_Bussiness_Api_Id", System.Data.DbType.String, GARRERIAHrmBussinessApi.Weway_Advance);

            // Both filters are fixed constants, so this loads only the rows whose id is
            // Weway_Advance and whose Type_Reason is Hrm_Advance.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Type_Reason", System.Data.DbType.String, Type_Signature.Hrm_Advance);

            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadDataMomo()
        {
            // Filters on the id alone, so every Type_Reason row stored for Momo_Service is loaded.
            string strSql = "SELECT * FROM " + this.TableName + " WHERE HR_Bussiness_Api_Id = " + GARRERIAMain.BuildParameterName("HR_Bussiness_Api_Id");
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "HR_Bussiness_Api_Id", System.Data.DbType.String, GARRERIAHrmBussinessApi.Momo_Service);

            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm()
        {
            // A DataSet rejects a second table with the same name, so the lookup is built only
            // when no "Type_Reason" table exists yet.
            if (DataSet.Tables.IndexOf("Type_Reason") < 0)
            {
                List<GARRERIA.Base.Classes.ItemCombobox> object_Status = Type_Signature.GetItems(GARRERIAMain);
                DataTable table_Status = new DataTable();
                table_Status.TableName = "Type_Reason";
                table_Status.Clear();
                // Columns added with only a name are string columns; each Type_Signature item
                // becomes one row, for example three items give three rows.
                DataColumn keyName = table_Status.Columns.Add("Id");
                DataColumn namekey = table_Status.Columns.Add("Name");
                foreach (var status in object_Status)
                {
                    DataRow dr = table_Status.NewRow();
                    dr["Id"] = status.Id;
                    dr["Name"] = status.Name;
                    table_Status.Rows.Add(dr);
                }
               DataSet.Tables.Add(table_Status);
            }
        }
        #region Load_Api
        /// <summary>
        /// Builds and returns a separate table, leaving the instance DataSet and DataTable
        /// unchanged; the table name is fixed here, not taken from TableName.
        /// </summary>
        public static DataTable LoadDataTable(GARRERIAMain garreriaMain, string bussinessApiId, string typeBussiness)
        {
            try
            {
                string strSql = "SELECT * FROM HR_Bussiness_Api WHERE HR_Bussiness_Api_Id = " + garreriaMain.BuildParameterName("HR_Bussiness_Api_Id")
                    + " and Type_Reason = " + garreriaMain.BuildParameterName("Type_Reason");

                System.Data.Common.DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
                garreriaMain.DbMain.AddInParameter(cmd, "HR_Bussiness_Api_Id", System.Data.DbType.String, bussinessApiId);
                garreriaMain.DbMain.AddInParameter(cmd, "Type_Reason", System.Data.DbType.String, typeBussiness);
                // Any exception from building or running the query reaches the caller.
                return garreriaMain.DbMain.LoadDataTable(cmd, "HR_Bussiness_Api");
            }
            catch(Exception e)
            {
                throw e;
            }
        }


        #endregion

    }
    /// <summary>
    /// Signing-state codes; GetItems pairs each code with a caption looked up by resource key, in
    /// the order Signed, Not_Sign, Cancel_Sign.
    /// </summary>
    public class SignStatus
    {
        public SignStatus() { }
        public static string Signed = "Signed";
        public static string Not_Sign = "Not_Sign";
        public static string Cancel_Sign = "Cancel_Sign";
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetItems(GARRERIAMain garreRiaMain)
        {
            return new List<GARRERIA.Base.Classes.ItemCombobox> {
                new GARRERIA.Base.Classes.ItemCombobox(Signed,garreRiaMain.ResourceManager.GetLocalizedText("Ixvilia_Econtract.Econtract_Sign_E","Ê")),
                new GARRERIA.Base.Classes.ItemCombobox(Not_Sign, garreRiaMain.ResourceManager.GetLocalizedText("Ixvilia_Econtract.Econtract_Not_Sign_E","Ê")),
                new GARRERIA.Base.Classes.ItemCombobox(Cancel_Sign, garreRiaMain.ResourceManager.GetLocalizedText("Ixvilia_Econtract.Econtract_Sign_Cancel_E","Ê")),
            };
        }

    }
    /// <summary>
    /// Contract-state codes, built the same way as SignStatus, in the order Effective,
    /// Not_Effective, Cancel.
    /// </summary>
    public class Status_Econtract
    {
        public Status_Econtract() { }
        public static string Effective_Contract = "Effective_Contract";
        public static string Not_Effective_Contract = "Not_Effective_Contract";
        public static string Cancel_Contract = "Cancel_Contract";
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetItems(GARRERIAMain garreRiaMain)
        {
            return new List<GARRERIA.Base.Classes.ItemCombobox> {
                new GARRERIA.Base.Classes.ItemCombobox(Effective_Contract,garreRiaMain.ResourceManager.GetLocalizedText("Ixvilia_Econtract.Econtract_Effective_E","Ê")),
                new GARRERIA.Base.Classes.ItemCombobox(Not_Effective_Contract, garreRiaMain.ResourceManager.GetLocalizedText("Ixvilia_Econtract.Econtract_Not_Effective_E","Ê")),
                new GARRERIA.Base.Classes.ItemCombobox(Cancel_Contract, garreRiaMain.ResourceManager.GetLocalizedText("Ixvilia_Econtract.Econtract_Not_Sign_Cancel_E","Ê")),
            };
        }

    }
    public class Status_Info
    {
        public Status_Info() { }
        public static string Unchecked = "Unchecked";
        public static string Checked = "Checked";

        /// <summary>
        /// Returns a new two-row table on each call, with the code in ucType and the caption in
        /// sName.
        /// </summary>
        public static DataTable Status_Infor(GARRERIAMain garreRiaMain)
        {
            //tạo table hàm cập nhật cho nút checkedlistbox                                                               
            DataTable dt = new DataTable("Status_Infor");
            DataColumn[] pKeyColumns = new DataColumn[1];
            DataColumn keyName = dt.Columns.Add("ucType", System.Type.GetType("System.String"));
            DataColumn namekey = dt.Columns.Add("sName", System.Type.GetType("System.String"));
            pKeyColumns[0] = dt.Columns["ucType"];
            // With ucType as the primary key, adding a second row with the same code throws, so
            // each code can appear only once.
            dt.PrimaryKey = pKeyColumns;
            // Values in the object array fill columns by position, so the code goes to ucType and
            // the caption to sName.
            dt.Rows.Add(new object[] { Unchecked, garreRiaMain.ResourceManager.GetString("Econtract_Info.Text.UnCheck") });
            dt.Rows.Add(new object[] { Checked, garreRiaMain.ResourceManager.GetString("Econtract_Info.Text.CheckAll") });

            return dt;
        }
    }
}
