/*
 * Data object for the table Pr_Employee_Salary_Base_Temp_New. It lists the table's columns, loads
 * rows into the inherited DataSet under TableName, and creates new rows filled in from its public
 * fields. The constructor can load data, and it always registers the fields afterwards. LoadData
 * filters by Fr_Key when that field is set, and LoadEmptyData loads only the column structure.
 * AddNew copies Employee_Id, TypeData and Fr_Key into each row it creates. Those three fields are
 * shared state, so set them before calling LoadData or AddNew if their values should apply.
 */
using System;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Bảng Pr_Employee_Salary_Base_Temp_New - Thông tin Chi tiết Lương Gốc của nhân viên. - Xử lý trả về cho bảng Pr_Employee_Salary_Base_Temp_New
    /// </summary>
    public class Pr_Employee_Salary_Base_Temp_New : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Khóa lương
        /// </summary>
        public object Fr_Key;

        /// <summary>
        /// Mã nhân viên
        /// </summary>
        public string Employee_Id = string.Empty;

        /// <summary>
        /// Kiểu dữ liệu lương
        /// </summary>
        public string TypeData = string.Empty;

        /// <summary>
        /// Hàm khởi tạo Pr_Employee_Salary_Base_Temp_New class
        /// </summary>
        /// <param name="ftsmain">Hệ thống quản lý Class output giao diện Mặc định là: GARRERIAMain</param>
        /// <param name="isempty">Không load dữ liệu khi khởi tạo</param>
        public Pr_Employee_Salary_Base_Temp_New(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Employee_Salary_Base_Temp_New")
        {
            // When isempty is false, the load runs here, before any caller can set Fr_Key. Fr_Key
            // is therefore still null, and the query reads every row of the table.
            if (!isempty)
            {
                this.LoadData();
            }

            // LoadFields runs whether or not data was loaded, and it runs after any load. Each
            // call replaces FieldCollection with a new list.
            this.LoadFields();
        }

        /// <summary>
        /// load field
        /// </summary>
        public override void LoadFields()
        {
            // Add cotum
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // Each entry asks FieldManager for the info of one column of TableName with the given
            // DbType. This method registers 33 columns in this order.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Seq_Order", System.Data.DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Basic_Salary", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Insurance_Salary", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Social_Salary", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FRStatus", System.Data.DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Id", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Factory_Id", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sharing_Salary", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Salary", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Real_Salary", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Responsibility_Salary", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Salary_Type", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Insurance_Real_Salary", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Insurance_Responsibility_Salary", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Allowance_Production", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Special_Technician_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Farming_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Special_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Transportation_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Food_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "House_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Attendance_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Seniority_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Effective_Date", System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Seniority_Bonus_Rate", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_Type", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Other_Allowance", System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Secondary_Salary", System.Data.DbType.Decimal)); // Lương phụ
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TypeData", System.Data.DbType.String));
            // Auto_Id is not registered above and is named here as the excluded field.
            this.ExcludedFieldList = "Auto_Id";
        }

        /// <summary>
        /// Hàm load dữ liệu tổng hợp
        /// </summary>
        public override void LoadData()
        {
            // The query starts as a select of all columns with no filter. A condition is added
            // only when Fr_Key is not null.
            string sql = @"SELECT * FROM [Pr_Employee_Salary_Base_Temp_New]";
            if (this.Fr_Key != null)
            {
                // The condition compares the Fr_Key column with a parameter whose name comes from
                // BuildParameterName.
                sql = sql.Where("[Fr_Key] = @Fr_Key", GARRERIAMain.BuildParameterName("Fr_Key"));
            }

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The Fr_Key parameter is always added. When no condition was added above, its value
            // is null and the SQL text does not use it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key", System.Data.DbType.String, this.Fr_Key);

            // Any rows already in the table of this name are cleared so the load replaces them
            // instead of adding to them. On the first load that table does not exist yet, so the
            // clear is skipped.
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }

            // This fills the table named TableName in DataSet. Unlike LoadEmptyData, this method
            // does not assign DataTable or call LoadOtherDm.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
        }

        /// <summary>
        /// Hàm load dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1 = 2 is never true, so the query returns no rows but still gives the
            // table's columns.
            string sql = @"SELECT *
                            FROM [Pr_Employee_Salary_Base_Temp_New]
                            WHERE 1 = 2";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // The clear is needed even for a schema-only load, so that rows from an earlier
            // LoadData do not stay in the table.
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            // DataTable is pointed at the now empty table before LoadOtherDm runs.
            this.DataTable = DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Hàm tạo 1 dữ kiện mới trả về dữ liệu cho class
        /// </summary>
        /// <returns>Hàm tạo 1 dữ kiện mới</returns>
        public override System.Data.DataRow AddNew()
        {
            // The base class supplies the new row. The lines below overwrite three of its columns
            // with this object's current field values. For example, if Employee_Id was set to
            // "E01" and TypeData was never set, the row gets "E01" and an empty string.
            System.Data.DataRow drItem = base.AddNew();
            drItem["Employee_Id"] = this.Employee_Id;
            drItem["TypeData"] = this.TypeData;
            // Fr_Key is written exactly as it is held in the field.
            drItem["Fr_Key"] = Fr_Key;
            return drItem;
        }
    }
}
