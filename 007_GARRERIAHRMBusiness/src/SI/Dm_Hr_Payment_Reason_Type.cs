/*
 * Maintains the payment reason type catalogue on ObjectBase. Each constructor either queries the
 * rows itself through LoadData or takes a DataSet from the caller, and all four then run
 * LoadFields to register the column metadata for TableName. LoadData fills the table and joins in
 * a guest name. AddNew gives new rows default codes, and LoadOtherDm adds the lookup tables those
 * codes refer to. The static GetList_Working_Day reads two columns for one reason type directly
 * from the database.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.SI
{
    //Bhxh
    public class Dm_Hr_Payment_Reason_Type : ObjectBase
    {
        /// <summary>
        /// Loads the rows before registering the fields, in the same order as the isempty overload
        /// when isempty is false.
        /// </summary>
        public Dm_Hr_Payment_Reason_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Payment_Reason_Type")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true no query runs, so the object starts with field metadata only.
        /// </summary>
        public Dm_Hr_Payment_Reason_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hr_Payment_Reason_Type")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Hr_Payment_Reason_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Payment_Reason_Type")
        {
            LoadFields();
        }

        /// <summary>
        /// Passes tablename to the base together with the catalogue name, and runs no query.
        /// </summary>
        public Dm_Hr_Payment_Reason_Type(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Payment_Reason_Type")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier registration, so a second call to LoadFields does
            // not add duplicate entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_REASON_TYPE_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_REASON_TYPE_NAME", DbType.String, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAY_WAGE_TYPE_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_RATIO", DbType.Double, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_TYPE_ID", DbType.String, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEDUCTION_TYPE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONG_TAC_PHI", DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AGRICULTURAL", DbType.Boolean, true));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOI_TRUONG", DbType.Boolean, true));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_FORM_TYPE_ID", DbType.String, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_ID", DbType.String, true));
            // GUEST_NAME is not a column of Dm_Hr_Payment_Reason_Type itself. LoadData takes it
            // from Dm_Guest, so it is registered here to match the joined result.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_NAME", DbType.String, true));
           

        }

        public override void LoadData()
        {
            // The LEFT JOIN keeps reason types that have no GUEST_ID or no matching guest, and
            // gives them a null GUEST_NAME instead of dropping the row.
            string sql = @"SELECT T1.*, T2.GUEST_NAME FROM Dm_Hr_Payment_Reason_Type AS T1
                         LEFT JOIN Dm_Guest AS T2 ON T2.GUEST_ID = T1.GUEST_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // DataTable can still be null on the first call, which is why it is checked. On later
            // calls it is cleared so the reload starts from an empty table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            // Reads the reference again from DataSet so that DataTable points at the table the
            // load filled, including on the first call.
            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_PAYMENT_REASON_TYPE;
        }

        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();
            // Gives each of the four code columns the value 1 so a new row starts with a value in
            // all of them. EndEdit then ends any pending edit before the row is returned.
            r["PAY_WAGE_TYPE_ID"] = 1;
            r["TRAN_TYPE_ID"] = 1;
            r["DEDUCTION_TYPE_ID"] = 1;
            r["PAYMENT_FORM_TYPE_ID"] = 1;
            r.EndEdit();
            return r;
        }

        /// <summary>
        /// Each lookup table is added only when the DataSet has no table of that name, because
        /// DataSet.Tables.Add throws on a duplicate name.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Danh mục Kiểu khấu trừ thu nhập
            if (DataSet.Tables.IndexOf("Dm_Hr_Deduction_Type") < 0)
            {
                // This deduction type table is loaded whether or not NoDanhmuc is set, unlike the
                // transaction type table below.
                DataTable DtableErrFk0KhauTru = this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Hr_Deduction_Type", "DEDUCTION_TYPE_ID", "DEDUCTION_TYPE_ID", "Mã kiểu khấu trừ thu nhập ");
            }

            if (!NoDanhmuc)
            {
                //Loại quyết toán
                if (DataSet.Tables.IndexOf("Si_Pay_Tran_Type") < 0)
                {
                    DataSet.Tables.Add(Si_Pay_Tran_Type.LoadPaymentTranType(GARRERIAMain));
                }
            }
        }

        /// <summary>
        /// Runs a parameterised query for one reason type and returns WORKING_DAY_ID from the first
        /// row as a string. The second result, IS_WORK_HOLIDAY, comes back through the ref
        /// argument.
        /// </summary>
        public static string GetList_Working_Day(GARRERIAMain ftsmain, string PAYMENT_REASON_TYPE_ID, ref bool is_work_holiday)
        {
            string lstValues = string.Empty;

            string sql = "select WORKING_DAY_ID, IS_WORK_HOLIDAY from Dm_Hr_Payment_Reason_Type where PAYMENT_REASON_TYPE_ID = " + ftsmain.BuildParameterName("PAYMENT_REASON_TYPE_ID");

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PAYMENT_REASON_TYPE_ID", DbType.String, PAYMENT_REASON_TYPE_ID);

            using (IDataReader dr = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (dr.Read())
                {
                    // IS_WORK_HOLIDAY is read as a 16-bit integer, and any non-zero value becomes
                    // true: 1 gives true and 0 gives false. The method returns on the first row,
                    // so any further matching rows are ignored.
                    is_work_holiday = Convert.ToBoolean(dr.GetInt16(1));
                    return dr.GetString(0);
                }
            }

            // Reached only when no row matches. In that case is_work_holiday keeps the value the
            // caller passed in.
            return string.Empty;
        }
    }
}
