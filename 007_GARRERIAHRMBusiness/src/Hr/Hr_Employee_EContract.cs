/*
 * Loads, creates and mails electronic contract rows of the hr_employee_econtract table for the HR
 * module. Every instance query is built from one select list that adds four CASE-translated text
 * columns, wraps it as a derived table, and then appends conditions such as type = @type, bound
 * from TypeData. TypeData and the other public filter fields must be set before a load for that
 * load to see them. Each load clears DataTable, fills the shared DataSet under TableName and,
 * except LoadData, calls LoadOtherDm to add lookup tables that are missing. The row builders reset
 * signing state to Wait and resolve a manager through GetManagerID, which reads the hr_employee
 * table cached in the same DataSet. The mail methods pick recipients from that cache or from the
 * database, and Send_Email_EContract_Notify_Sign marks mailed rows in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Members used here but not declared here, such as DataSet, DataTable, TableName, IdField,
    /// IdFieldType, Condittion, NoDanhmuc and ExcludedFieldList, are inherited from ObjectBase, and
    /// the overrides below plug into its load and add hooks.
    /// </summary>
    public class Hr_Employee_EContract : ObjectBase
    {
        #region khai báo các biến trên filter
        /// <summary>
        /// Lower bound on review_employee_time in LoadData's non-IsShowAll branch, compared with
        /// &gt;= so the bound itself is included; it is also bound as a parameter when that branch
        /// is not taken.
        /// </summary>
        public DateTime Start_Date;

        /// <summary>
        /// Upper bound on review_employee_time in the same branch, compared with &lt;=; a value at
        /// midnight includes rows stamped exactly at that moment, such as those written with
        /// DateTime.Today by EditEcontract.
        /// </summary>
        public DateTime End_Date;

        public string Contract_Type_Id;
        #endregion

        #region Khai bao chuc nang cho tung doi tuong ve quyen tren cac chuc nang tran thao tac
        /// <summary>
        /// khai báo quyền sử dụng trên các chức năng
        /// </summary>
        public override void SetRole()
        {
            // Assigns the function identifier under which permissions for this object's create,
            // read, update and delete actions are checked.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ECONTRACT;
        }
        #endregion

        #region Khai bao thuuoc tinh cac truong du lieu la public
        /// <summary>
        /// Là contructor được tạo ra khi một class được khởi tạo
        /// </summary>
        /// <param name="ftsmain">biến hệ thống</param>
        public Hr_Employee_EContract(GARRERIAMain ftsmain) : base(ftsmain, Hr_Employee_EContractCollection.HR_EMPLOYEE_ECONTRACT)
        {
            // LoadData runs before any caller can set TypeData, the dates or the flags, so this
            // first query uses their default values; a caller that needs filtered rows sets those
            // fields and calls LoadData again.
            LoadData();
            // LoadFields runs after the first load, so the field list and ExcludedFieldList
            // reflect isLoadContractSample as it stands at construction.
            LoadFields();
        }

        /// <summary>
        /// Load các field của table
        /// </summary>
        public override void LoadFields()
        {
            // The field list is rebuilt from scratch on every call, so calling LoadFields twice
            // does not duplicate entries; each entry pairs a column name with its DbType through
            // FieldManager.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"pr_key",DbType.Guid,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"pr_key_emp",DbType.Guid,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"type",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"pr_key_template",DbType.Guid,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"tran_no_contract_tem",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date_contract", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"pr_organization_id",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"contract_no",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"employee_id",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"type_sign_employee",DbType.Int32,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"status_sign_manager",DbType.Int32,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"manager_name",DbType.String,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"is_view_manager",DbType.Int32,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"email_manager_to",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"pr_key_manager",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"type_sign_manager",DbType.Int32,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"status_sign_employee",DbType.Int32,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"note_emp",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"is_view_employee",DbType.Int32,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"email_employee_to",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"email_manager_cc",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"tran_date",DbType.DateTime,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"email_employee_cc",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"otp",DbType.AnsiString,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"approved_date_emp",DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_name", DbType.AnsiString, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "review_employee_time", DbType.AnsiString, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"sys_deleted",DbType.Int32,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"contract_signed",DbType.Binary,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_send", DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"contract_sign_manager",DbType.Binary,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "general_state", DbType.AnsiString, false));
            // The four *_text fields registered from here on share their names with the computed
            // columns produced by the CASE expressions in Get_SelectEContract.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_sign_type_text", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_sign_manager_text", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_coefficient", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_sign_type_text", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_sign_employee_text", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "emp_org_level", DbType.AnsiString, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"contract_type",DbType.Int32,false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cur_address_detail", DbType.AnsiString, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cur_address_prov_code", DbType.AnsiString, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KeyLabourContract", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cur_address_dist_code", DbType.AnsiString, false));
            // contract_sample is registered only together with the WHERE contract_sample IS NOT
            // NULL filter in Get_SelectEContract, since both test the same flag.
            if (isLoadContractSample)
            {
                FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contract_sample", DbType.Binary, false));
            }

            // The list starts with a comma, and later names are appended as ",name", so the string
            // always has the form ",A,B".
            ExcludedFieldList = ",TransferFolderName";
            if (!isLoadContractSample)
            {
                // With the sample not loaded the result is ",TransferFolderName,status"; with it
                // loaded, status stays out of this list.
                ExcludedFieldList += ",status";
            }
        }
        #endregion

        #region Khai báo các thuộc tính sử dụng trên filter
        /// <summary>
        /// Xuất ra điều kiện xem E_contract
        /// </summary>
        public bool IsUseEContract;
        /// <summary>
        /// xem tất cả ecn
        /// </summary>
        public bool IsShowAll;
        /// <summary>
        /// xem tất cả ecn
        /// </summary>
        public bool IsShowCheckContract;
        /// <summary>
        /// Xem Ecn theo chữ ký tìm kiếm
        /// </summary>
        public string SignViewSearch;
        /// <summary>
        /// Xem ecn theo chữ ký mặc định
        /// </summary>
        public string SignViewOption;

        public string TypeData;

        /// <summary>
        /// Controls three things together: registering contract_sample, leaving status out of
        /// ExcludedFieldList, and restricting the select to rows whose contract_sample is not null.
        /// </summary>
        private bool isLoadContractSample;
        #endregion

        #region Truyền điều kiện loại Hợp đồng lao động or Quy định nội bộ
        /// <summary>
        /// Câu lệnh select E-Contract kèm tên loại ký và trạng thái ký
        /// </summary>
        /// <returns></returns>
        private string Get_SelectEContract()
        {
            // The string deliberately has no SELECT keyword and starts with a space, so
            // Get_ConditionFrkeyEcontract can prefix "SELECT". Codes are embedded as quoted
            // literals and names as N'' literals, so a code matching no WHEN yields NULL text. The
            // text for type_sign_manager is aliased manager_sign_type_text, while the text for
            // status_sign_manager is aliased type_sign_manager_text; AddNew and EditEcontract
            // write status names into the type_sign_*_text columns to match.
            string select = " hr_employee_econtract.*, CASE hr_employee_econtract.type_sign_manager"
                + " WHEN '" + Sign_Type.SIGN_OTP + "' THEN N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_OTP)
                + "' WHEN '" + Sign_Type.SIGN_EMPLOYEE + "' THEN N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                + "' WHEN '" + Sign_Type.SIGN_HSM + "' THEN N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_HSM)
                + "' WHEN '" + Sign_Type.SIGN_TOKEN + "' THEN N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_TOKEN)
                + "' END AS manager_sign_type_text, CASE hr_employee_econtract.status_sign_manager"
                + " WHEN '" + Sign_Status.Wait + "' THEN N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait)
                + "' WHEN '" + Sign_Status.OK + "' THEN N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.OK)
                + "' WHEN '" + Sign_Status.NotOK + "' THEN N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.NotOK)
                + "' END AS type_sign_manager_text, CASE hr_employee_econtract.type_sign_employee"
                + " WHEN '" + Sign_Type.SIGN_OTP + "' THEN N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_OTP)
                + "' WHEN '" + Sign_Type.SIGN_EMPLOYEE + "' THEN N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                + "' WHEN '" + Sign_Type.SIGN_HSM + "' THEN N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_HSM)
                + "' WHEN '" + Sign_Type.SIGN_TOKEN + "' THEN N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_TOKEN)
                + "' END AS employee_sign_type_text, CASE hr_employee_econtract.status_sign_employee"
                + " WHEN '" + Sign_Status.Wait + "' THEN N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait)
                + "' WHEN '" + Sign_Status.OK + "' THEN N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.OK)
                + "' WHEN '" + Sign_Status.NotOK + "' THEN N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.NotOK)
                + "' END AS type_sign_employee_text FROM hr_employee_econtract";
            if (isLoadContractSample)
            {
                // This WHERE sits inside the inner select, so the outer conditions that callers
                // append after the wrapping still begin with their own WHERE.
                select += " WHERE hr_employee_econtract.contract_sample IS NOT NULL";
            }
            return select;
        }

        /// <summary>
        /// Bọc câu lệnh select E-Contract
        /// </summary>
        /// <returns></returns>
        string Get_ConditionFrkeyEcontract(string where = "")
        {
            // A null or empty argument selects the default list; a custom argument must also start
            // with a space and contain its own FROM, because "SELECT" is concatenated with no
            // trailing space.
            if(string.IsNullOrEmpty(where))
                where = Get_SelectEContract();
            // Wrapping the select as a derived table with the alias hr_employee_econtract lets
            // outer conditions such as hr_employee_econtract.type or ORDER BY review_employee_time
            // refer both to stored and to computed text columns; the result reads SELECT * FROM
            // (SELECT hr_employee_econtract.*, CASE ... FROM hr_employee_econtract)
            // hr_employee_econtract.
            return "SELECT * FROM (SELECT" + where + ") hr_employee_econtract";
        }
        #endregion
        /// <summary>
        /// Load dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // Unlike the other loads, no type parameter is bound and the only condition is (1=1),
            // so the rows returned depend only on the inner select.
            string condition = " " + Get_ConditionFrkeyEcontract() + " WHERE (1=1) ";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(condition);

            // LoadDataSet fills into the existing table, so clearing first stops rows from an
            // earlier load from staying mixed with the new result.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // The table reference is read back after the fill because on the first load the table
            // is created by the fill itself.
            DataTable = DataSet.Tables[TableName];

            // Adds the lookup tables, such as sign status, sign type and employees, that
            // LoadOtherDm finds missing from the DataSet.
            LoadOtherDm();
             
        }

        /// <summary>
        /// Xử lý load dữ liệu trên key
        /// </summary>
        /// <param name="idvalue">giá trị load dữ liệu</param>
        public override void LoadDataByID(object idvalue)
        {
            #region Mệnh đề loại hợp đồng hoặc quy định nội bộ 
            //để khi chọn Hợp đồng thì load bên quy định nội bộ thì không có dữ liệu và ngược lại
            string cond = " " + Get_ConditionFrkeyEcontract()
                        + " WHERE hr_employee_econtract.type = " + GARRERIAMain.BuildParameterName("type")
                        + " AND hr_employee_econtract." + IdField + " = " + GARRERIAMain.BuildParameterName(IdField) + " ";
            #endregion

            if (DataTable != null)
                DataTable.Clear();
            var db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(cond);
            // The id is converted through its string form, so any value whose ToString is a GUID
            // works, for example a Guid or "3f2a...-..." text; a non-GUID string throws
            // FormatException and null throws before the query runs.
            GARRERIAMain.DbMain.AddInParameter(db_Command, IdField, IdFieldType, new Guid(idvalue.ToString()));
            // A row with this id but a different type returns an empty table, which keeps one
            // type's screens from opening another type's rows.
            GARRERIAMain.DbMain.AddInParameter(db_Command, "type", DbType.String, TypeData);

            GARRERIAMain.DbMain.LoadDataSet(db_Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Load dữ liệu cho View trang chủ
        /// </summary>
        /// <param name="day_start">ngày yêu cầu</param>
        /// <param name="day_end">ngày phê duyệt</param>
        public void LoadDataByStartDateContract(DateTime day_start, DateTime day_end)
        {
            #region Mệnh đề loại hợp đồng hoặc quy định nội bộ 
            //để khi chọn Hợp đồng thì load bên quy định nội bộ thì không có dữ liệu và ngược lại
            string cond = " " + Get_ConditionFrkeyEcontract()
                        + " WHERE hr_employee_econtract.type = " + GARRERIAMain.BuildParameterName("type")
                        + " AND hr_employee_econtract.start_date_contract >= " + GARRERIAMain.BuildParameterName("start_date_contract")
                        + " AND hr_employee_econtract.start_date_contract <= " + GARRERIAMain.BuildParameterName("end_date") + " ";
            #endregion

            if (DataTable != null)
                DataTable.Clear();
            var db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(cond);
            // Both bounds are inclusive; a row with start_date_contract equal to day_end is
            // returned, while a later time on the same day is returned only if day_end carries
            // that time.
            GARRERIAMain.DbMain.AddInParameter(db_Command, "start_date_contract", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(db_Command, "end_date", DbType.DateTime, day_end);
            GARRERIAMain.DbMain.AddInParameter(db_Command, "type", DbType.String, TypeData);

            GARRERIAMain.DbMain.LoadDataSet(db_Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Setting this composite key throws if the loaded rows contain two with the same
            // pr_key_emp and employee_id pair. The key stays on the table after this call, since
            // Clear removes rows but not constraints, and it lets callers use Rows.Find with both
            // values.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["pr_key_emp"], DataTable.Columns["employee_id"] };
            LoadOtherDm();

        }

        /// <summary>
        /// Xử lý load dữ liệu trên danh sách key
        /// </summary>
        /// <param name="lisIdKey">danh sách key theo cú pháp 'key1','key2',....</param>
        public override void LoadDataByIDList(string lisIdKey)
        {
            // The key list is passed as one parameter: REPLACE with '''' removes every single
            // quote, and STRING_SPLIT breaks the rest on commas, so "'a','b'" becomes the values a
            // and b. Values are not trimmed, so "'a', 'b'" yields " b", which matches no key. A
            // key listed twice returns its row twice because this is an inner join. Keys must
            // match the text CONVERT gives for a uniqueidentifier.
            string cond = " " + Get_ConditionFrkeyEcontract()
                        + " INNER JOIN STRING_SPLIT(REPLACE(@conditionkeys, '''', ''), ',') list_key ON list_key.value = CONVERT(NVARCHAR(50), hr_employee_econtract.pr_key)";
            #region Mệnh đề loại hợp đồng hoặc quy định nội bộ 
            //để khi chọn Hợp đồng thì load bên quy định nội bộ thì không có dữ liệu và ngược lại
            cond = cond + " WHERE hr_employee_econtract.type = " + GARRERIAMain.BuildParameterName("type");
            #endregion

            if (DataTable != null)
                DataTable.Clear();
            var db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(cond);
            GARRERIAMain.DbMain.AddInParameter(db_Command, "type", DbType.String, TypeData);
            GARRERIAMain.DbMain.AddInParameter(db_Command, "conditionkeys", DbType.String, lisIdKey);

            GARRERIAMain.DbMain.LoadDataSet(db_Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Xử lý load dữ liệu trên foreign key
        /// </summary>
        /// <param name="idvalue">giá trị load dữ liệu</param>
        public override void LoadDataByFrkey(object idvalue)
        {
            #region Mệnh đề loại hợp đồng hoặc quy định nội bộ 
            //để khi chọn Hợp đồng thì load bên quy định nội bộ thì không có dữ liệu và ngược lại
            string cond = Get_ConditionFrkeyEcontract()
                        + " WHERE hr_employee_econtract.type = " + GARRERIAMain.BuildParameterName("type")
                        + " AND hr_employee_econtract.pr_key_emp = " + GARRERIAMain.BuildParameterName("pr_key_emp");
            #endregion
            
            if (DataTable != null)
                DataTable.Clear();
            var db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(cond);
            // Filters on the employee link pr_key_emp rather than the row's own key, returning
            // every e-contract of the current TypeData for that employee record; a non-GUID
            // idvalue throws FormatException.
            GARRERIAMain.DbMain.AddInParameter(db_Command, "pr_key_emp", DbType.Guid, new Guid(idvalue.ToString()));
            GARRERIAMain.DbMain.AddInParameter(db_Command, "type", DbType.String, TypeData);

            GARRERIAMain.DbMain.LoadDataSet(db_Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();

        }

        /// <summary>
        /// Load dữ liệu theo prkey
        /// </summary>
        /// <param name="idvalue">prKey cần load</param>
        public void LoadDataByPrkey(object idvalue)
        {
            #region Mệnh đề loại hợp đồng hoặc quy định nội bộ 
            //để khi chọn Hợp đồng thì load bên quy định nội bộ thì không có dữ liệu và ngược lại
            string cond = Get_ConditionFrkeyEcontract()
                        + " WHERE hr_employee_econtract.type = " + GARRERIAMain.BuildParameterName("type")
                        + " AND hr_employee_econtract.pr_key = " + GARRERIAMain.BuildParameterName("pr_key");
            #endregion

            if (DataTable != null)
                DataTable.Clear();
            var db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(cond);
            // Same filter as LoadDataByID, but fixed to the pr_key column and DbType.Guid instead
            // of IdField and IdFieldType.
            GARRERIAMain.DbMain.AddInParameter(db_Command, "pr_key", DbType.Guid, new Guid(idvalue.ToString()));
            GARRERIAMain.DbMain.AddInParameter(db_Command, "type", DbType.String, TypeData);

            GARRERIAMain.DbMain.LoadDataSet(db_Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        #region Load dữ liệu ánh xạ
        /// <summary>
        /// Xử lý load dữ liệu gốc
        /// </summary>
        /// <returns></returns>
        public override void LoadData()
        {
            // Builds one query from the filter fields: a type condition, then either the IsShowAll
            // sign filters or the organization, contract type, web sign and date filters, and
            // finally a newest-first ordering.
            string condition = string.Empty;
            DbCommand dbCommand = null;
            #region Mệnh đề loại hợp đồng hoặc quy định nội bộ 
            //để khi chọn Hợp đồng thì load bên quy định nội bộ thì không có dữ liệu và ngược lại
            condition = " " + Get_ConditionFrkeyEcontract() + " WHERE hr_employee_econtract.type = " + this.GARRERIAMain.BuildParameterName("type");
            #endregion
            // In this branch only sign and status conditions are added; the date parameters are
            // still bound below but do not appear in the SQL.
            if (IsShowAll)
            {
                // xử lý các dạng xem EConract cần ký
                if (!string.IsNullOrEmpty(SignViewOption))
                {
                    // The three options map to status pairs: MAN_WAIT_EMP_OK gives manager OK and
                    // employee Wait, MAN_EMP_WAIT gives both Wait, and MAN_OK_EMP_OK gives both
                    // OK; any other non-empty value adds nothing.
                    if (SignViewOption.Equals(SignViewOptions.MAN_WAIT_EMP_OK))
                    {
                        condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.OK
                                              + "' AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.Wait + "'";
                    }
                    else if(SignViewOption.Equals(SignViewOptions.MAN_EMP_WAIT))
                    {
                        condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.Wait
                                              + "' AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.Wait + "'";
                    }
                    else if(SignViewOption.Equals(SignViewOptions.MAN_OK_EMP_OK))
                    {
                        condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.OK
                                              + "'  AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.OK + "'";
                    }
                }
                else
                {
                    // With no option chosen, only rows still waiting for the employee's signature
                    // are shown, whatever the manager's status.
                    condition = condition + " AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.Wait + "'";
                }
                
                if (IsShowCheckContract)
                {
                    condition += " AND hr_employee_econtract.[status] = 2 ";
                }

            }
            else
            {
                // Condittion is inherited text appended as a raw condition; a value equal to
                // Decision_Type.CODE_TRANSFER alone is skipped, and otherwise every occurrence of
                // that code is replaced by the Transfer_RegisterCollection.HR_TRANSFER_REGISTER
                // name before it is appended.
                if (!string.IsNullOrEmpty(Condittion))
                {
                    if (Condittion != Decision_Type.CODE_TRANSFER)
                    {
                        condition = condition + " AND " + Condittion.Replace(Decision_Type.CODE_TRANSFER, Transfer_RegisterCollection.HR_TRANSFER_REGISTER);
                    }
                }
                // Applies only when the user has an organization list; Replace qualifies every
                // occurrence of pr_organization_id in the generated filter with the
                // hr_employee_econtract alias so it is unambiguous in the wrapped query.
                if (GARRERIAMain.UserInfo.ListPrOrganizationID != "")
                {
                    condition = condition + " AND " + GetPrOrganizationFilter().Replace("pr_organization_id", "hr_employee_econtract.pr_organization_id");
                }
                if (!string.IsNullOrEmpty(Contract_Type_Id))
                {
                    condition = condition + " AND hr_employee_econtract.contract_type = " + GARRERIAMain.BuildParameterName("contract_type");
                }
                // Sign-status filtering in this branch applies only to web sessions; other clients
                // get no sign condition here.
                if (GARRERIAMain.IsWeb)
                {
                    // An empty SignViewSearch falls back to SignViewOption with the same mapping
                    // as the IsShowAll branch, including the employee-Wait default when both are
                    // empty.
                    if (string.IsNullOrEmpty(SignViewSearch))
                    {
                        if (!string.IsNullOrEmpty(SignViewOption))
                        {
                            if (SignViewOption.Equals(SignViewOptions.MAN_WAIT_EMP_OK))
                            {
                                condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.OK
                                                      + "' AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.Wait + "'";
                            }
                            else if (SignViewOption.Equals(SignViewOptions.MAN_EMP_WAIT))
                            {
                                condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.Wait
                                                      + "' AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.Wait + "'";
                            }
                            else if (SignViewOption.Equals(SignViewOptions.MAN_OK_EMP_OK))
                            {
                                condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.OK
                                                      + "' AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.OK + "'";
                            }
                        }
                        else
                        {
                            condition = condition + " AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.Wait + "'";
                        }
                    }
                    else if (SignViewSearch.Equals(SignViewOptions.MAN_WAIT_EMP_OK))
                    {
                        condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.OK
                                              + "' AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.Wait + "'";
                    }
                    else if (SignViewSearch.Equals(SignViewOptions.MAN_EMP_WAIT))
                    {
                        condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.Wait
                                              + "' AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.Wait + "'";
                    }
                    else if (SignViewSearch.Equals(SignViewOptions.MAN_OK_EMP_OK))
                    {
                        condition = condition + " AND hr_employee_econtract.status_sign_manager = '" + Sign_Status.OK
                                              + "' AND hr_employee_econtract.status_sign_employee = '" + Sign_Status.OK + "'";
                    }
                    if (IsShowCheckContract)
                    {
                        condition += " AND hr_employee_econtract.[status] = 2 ";
                    }
                }
                // The range on review_employee_time is added in every non-IsShowAll load, so unset
                // Start_Date and End_Date keep their default values and still take part in the
                // filter.
                condition = condition + " AND hr_employee_econtract.review_employee_time >= " + GARRERIAMain.BuildParameterName("start_date_contract")
                                      + " AND hr_employee_econtract.review_employee_time <= " + GARRERIAMain.BuildParameterName("end_date");

            }

            // ORDER BY must come after every condition, so it is appended last; rows with the
            // latest review_employee_time come first.
            condition += " ORDER BY hr_employee_econtract.review_employee_time DESC";

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(condition);
            // All four parameters are bound on every call whether or not the SQL refers to them;
            // for example an IsShowAll load with no Contract_Type_Id still binds @contract_type.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "start_date_contract", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "end_date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "type", DbType.String, TypeData);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "contract_type", DbType.String, Contract_Type_Id);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Unlike the other load methods, LoadData does not call LoadOtherDm, so lookup tables
            // are only present if another call has already added them.
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Xử lý load dữ liệu phụ
        /// </summary>
        public override void LoadOtherDm()
        {
            // kiểm tra hệ thống có được sử dụng E-Contract hay không
            IsUseEContract = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(SystemVarsList.V1105_USE_ECONTRACT));            
            // IsUseEContract is refreshed before this test, so it is set even when NoDanhmuc skips
            // the lookup tables. Each table below is added only if no table of that name exists
            // yet, so repeated loads add each one once.
            if (!NoDanhmuc)
            {
                // Kiểm tra trang thái ký của A và B
                if (DataSet.Tables.IndexOf("sign_status") < 0)
                {
                    // The name check relies on the returned table being named sign_status;
                    // Tables.Add throws DuplicateNameException if a table of the same name is
                    // already present.
                    DataSet.Tables.Add(Sign_Status.GetDataTable(GARRERIAMain));
                }

                //Kiểm tra trạng thái của A và B
                if (DataSet.Tables.IndexOf("tr_sign_type") < 0)
                {
                    DataSet.Tables.Add(Sign_Type.GetDataTable(GARRERIAMain));
                }
                // kiểm tra xem load dữ liệu hợp đồng hay quy định nội bộ
                if (DataSet.Tables.IndexOf("type") < 0)
                {
                    DataSet.Tables.Add(TypeDataEContract.GetDataTable(GARRERIAMain));
                }
                // load danh mucj hợp đồng
                if (DataSet.Tables.IndexOf("hr_emp_contract_type") < 0)
                {
                    // The guard on later calls depends on this call leaving a table named
                    // hr_emp_contract_type in DataSet.
                    DataTable tabe_contracttype = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_emp_contract_type", "", "");
                }

                // load dữ liệu phòng ban
                if (DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // shared organization table on GARRERIAMain must stay where it is.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                // load dữ liệu nhân viên
                if (DataSet.Tables.IndexOf("hr_employee") < 0)
                {
                    // Uses the same select text as GetManagerID, so whichever runs first creates
                    // the hr_employee table that the other, and the mail methods, then reuse.
                    string _select = "Employee_Name as manager_name, employee_code as manager_code";

                    DataTable tableemp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hr_employee", "", "", _select);
                }
                // load dữ liệu khi checkbox chọn loại xem
                if (DataSet.Tables.IndexOf("tr_emp_type") < 0)
                {
                    DataSet.Tables.Add(SignViewOptions.GetDataTable(GARRERIAMain));
                }
            }
            // Outside the NoDanhmuc block, so Transfer_Register is loaded even when the other
            // lookups are skipped.
            if (DataSet.Tables.IndexOf("Transfer_Register") < 0)
            {
                DataTable table_transfer = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Transfer_Register", "", "");
            }
        }
        #endregion

        #region Load trên filter
        /// <summary>
        /// load E_Contract
        /// </summary>
        /// <param name="ftsmain">biến hệ thống</param>
        /// <param name="PrKeys">PrKeys</param>
        /// <returns></returns>
        public static DataTable LoadEContract(GARRERIAMain ftsmain, string PrKeys, string Code = "")
        {
            // Static counterpart of the instance loads that needs no object: it repeats the CASE
            // select without the derived-table wrap and returns a standalone table instead of
            // filling DataSet. It matches a labour-contract row by key and otp code, dated no
            // later than the end of the current server day.
            string condition = string.Empty;
            DbCommand dbCommand = null;
            // phục vụ cho các field có hiển thị trạng thái khi client load lên thì ko bị lỗi
            condition = "SELECT hr_employee_econtract.*, CASE hr_employee_econtract.type_sign_manager"
                + " WHEN '" + Sign_Type.SIGN_OTP + "' THEN N'" + Sign_Type.GetName(ftsmain, Sign_Type.SIGN_OTP)
                + "' WHEN '" + Sign_Type.SIGN_EMPLOYEE + "' THEN N'" + Sign_Type.GetName(ftsmain, Sign_Type.SIGN_EMPLOYEE)
                + "' WHEN '" + Sign_Type.SIGN_HSM + "' THEN N'" + Sign_Type.GetName(ftsmain, Sign_Type.SIGN_HSM)
                + "' WHEN '" + Sign_Type.SIGN_TOKEN + "' THEN N'" + Sign_Type.GetName(ftsmain, Sign_Type.SIGN_TOKEN)
                + "' END AS manager_sign_type_text, CASE hr_employee_econtract.status_sign_manager"
                + " WHEN '" + Sign_Status.Wait + "' THEN N'" + Sign_Status.GetName(ftsmain, Sign_Status.Wait)
                + "' WHEN '" + Sign_Status.OK + "' THEN N'" + Sign_Status.GetName(ftsmain, Sign_Status.OK)
                + "' WHEN '" + Sign_Status.NotOK + "' THEN N'" + Sign_Status.GetName(ftsmain, Sign_Status.NotOK)
                + "' END AS type_sign_manager_text, CASE hr_employee_econtract.type_sign_employee"
                + " WHEN '" + Sign_Type.SIGN_OTP + "' THEN N'" + Sign_Type.GetName(ftsmain, Sign_Type.SIGN_OTP)
                + "' WHEN '" + Sign_Type.SIGN_EMPLOYEE + "' THEN N'" + Sign_Type.GetName(ftsmain, Sign_Type.SIGN_EMPLOYEE)
                + "' WHEN '" + Sign_Type.SIGN_HSM + "' THEN N'" + Sign_Type.GetName(ftsmain, Sign_Type.SIGN_HSM)
                + "' WHEN '" + Sign_Type.SIGN_TOKEN + "' THEN N'" + Sign_Type.GetName(ftsmain, Sign_Type.SIGN_TOKEN)
                + "' END AS employee_sign_type_text, CASE hr_employee_econtract.status_sign_employee"
                + " WHEN '" + Sign_Status.Wait + "' THEN N'" + Sign_Status.GetName(ftsmain, Sign_Status.Wait)
                + "' WHEN '" + Sign_Status.OK + "' THEN N'" + Sign_Status.GetName(ftsmain, Sign_Status.OK)
                + "' WHEN '" + Sign_Status.NotOK + "' THEN N'" + Sign_Status.GetName(ftsmain, Sign_Status.NotOK)
                + "' END AS type_sign_employee_text FROM hr_employee_econtract WHERE (1=1)";
            condition = condition + " AND hr_employee_econtract.type = " + ftsmain.BuildParameterName("type");
            condition = condition + " AND hr_employee_econtract.pr_key = " + ftsmain.BuildParameterName("pr_key");
            condition = condition + " AND hr_employee_econtract.otp = " + ftsmain.BuildParameterName("otp");
            // lấy ngày giờ hệ thống cuối ngày tránh sót
            condition = condition + " AND hr_employee_econtract.start_date_contract <= '" + Functions.ParseDateFullTimeEndDay(Functions.GetDateTimeServer(ftsmain)) + "' ";
            // The cutoff is embedded as a literal in the text from ParseDateFullTimeEndDay rather
            // than bound as a parameter; contracts starting later on the same day still qualify
            // because the end of the day is used.
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(condition);
            // The type is fixed to TypeDataEContract.LabourContract, so TypeData has no effect
            // here.
            ftsmain.DbMain.AddInParameter(dbCommand, "type", DbType.String, TypeDataEContract.LabourContract);
            // PrKeys must hold exactly one GUID string despite its name; a list or other text
            // throws FormatException.
            ftsmain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.Guid, new Guid(PrKeys));
            // With the default empty Code only rows whose otp is an empty string match, which is
            // the value AddNew and EditEcontract write.
            ftsmain.DbMain.AddInParameter(dbCommand, "otp", DbType.String, Code);

            // The returned table is detached from this object's DataSet, so DataTable is left
            // unchanged.
            return ftsmain.DbMain.LoadDataTable(dbCommand, Hr_Employee_EContractCollection.HR_EMPLOYEE_ECONTRACT);
        }
        #endregion

        #region thêm sửa trong E-contract
        public override DataRow AddNew()
        {
            // Defaults are applied to the row that base.AddNew returns, and every builder below
            // starts from this method.
            DataRow drNew = base.AddNew();
            // Stamping TypeData here keeps the new row visible to the type-filtered loads that use
            // the same TypeData.
            drNew["type"] = TypeData;
            drNew["manager_name"] = DBNull.Value;
            drNew["note_emp"] = DBNull.Value;
            // Both parties start in Wait, and the matching names go into the type_sign_*_text
            // columns, which carry status text as set up in Get_SelectEContract.
            drNew["status_sign_manager"] = Sign_Status.Wait;
            drNew["type_sign_manager_text"] = Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait);
            drNew["status_sign_employee"] = Sign_Status.Wait;
            drNew["type_sign_employee_text"] = Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait);
            // Stores the current user's EmployeeId; SendEmailWeb_Signature later looks this value
            // up as a pr_key in hr_employee to build the CC list.
            drNew["employee_name"] = GARRERIAMain.UserInfo.EmployeeId;
            // An empty otp makes a new row match LoadEContract when that method is called with its
            // default code.
            drNew["otp"] = string.Empty;
            drNew["approved_date_emp"] = DBNull.Value;

            return drNew;
        }
        /// <summary>
        /// Thêm record EContract
        /// </summary>
        /// <param name="item">dòng dữ liệu</param>
        /// <returns></returns>
        public DataRow AddNewEcontract(DataRow item)
        {
            string idmanager = string.Empty;
            string manager_text = string.Empty;

            // Resolves the manager before the row is created; an empty result leaves
            // pr_key_manager as an empty string.
            idmanager = GetManagerID(item["employee_id"].ToString(), item["pr_organization_id"].ToString(), ref manager_text);

            DataRow drNew = AddNew();
            // The source row's own pr_key becomes pr_key_emp, so item is expected to be an
            // employee-side row that also carries employee_id, pr_organization_id and
            // pr_key_template.
            drNew["pr_key_emp"] = item["pr_key"];
            drNew["pr_key_template"] = item["pr_key_template"].ToString();
            drNew["employee_id"] = item["employee_id"];
            drNew["pr_key_manager"] = idmanager;
            drNew["pr_organization_id"] = item["pr_organization_id"].ToString();
            return drNew;
        }
        /// <summary>
        /// Thêm record EContract
        /// </summary>
        /// <param name="item">dòng dữ liệu</param>
        /// <param name="pr_org">thêm phòng ban</param>
        /// <returns></returns>
        public DataRow AddNewEcontract_V2(DataRow item, string pr_org)
        {
            string idmanager = string.Empty;
            string manager_text = string.Empty;

            // Uses the organization passed in, not the one in item, both for the manager lookup
            // and for the row's pr_organization_id.
            idmanager = GetManagerID(item["employee_id"].ToString(), pr_org, ref manager_text);

            DataRow drNew = AddNew();
            drNew["pr_key_emp"] = item["pr_key"];
            try
            {
                // Falls back to end_date when review_employee_time cannot be converted, for
                // example when it holds DBNull; if end_date also fails, the exception leaves the
                // method after AddNew has already created the row.
                drNew["start_date_contract"] = Convert.ToDateTime(item["review_employee_time"]);
            }
            catch
            {
                drNew["start_date_contract"] = Convert.ToDateTime(item["end_date"]);
            }
            // KeyLabourContract from the source row fills tran_no_contract_tem, and
            // pr_key_template is not set by this variant.
            drNew["tran_no_contract_tem"] = item["KeyLabourContract"].ToString();
            drNew["employee_id"] = item["employee_id"];
            drNew["pr_key_manager"] = idmanager;
            drNew["pr_organization_id"] = pr_org;
            return drNew;
        }
        /// <summary>
        /// Resets an existing row to an unsigned state and relinks it to the employee, template and
        /// manager from item: sign types, view flags and addresses are blanked, both statuses go
        /// back to Wait, and review_employee_time becomes today.
        /// </summary>
        public DataRow EditEcontract(DataRow item, DataRow row)
        {
            string idmanager = string.Empty;
            string manager_text = string.Empty;
          
            idmanager = GetManagerID(item["employee_id"].ToString(), item["pr_organization_id"].ToString(), ref manager_text);

            row["manager_name"] = DBNull.Value;
            row["type_sign_employee"] = string.Empty;
            row["status_sign_manager"] = Sign_Status.Wait;
            row["type_sign_manager_text"] = Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait);
            row["is_view_manager"] = string.Empty;
            row["email_manager_to"] = string.Empty;
            row["note_emp"] = DBNull.Value;
            row["type_sign_manager"] = string.Empty;
            row["status_sign_employee"] = Sign_Status.Wait;
            row["type_sign_employee_text"] = Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait);
            row["is_view_employee"] = string.Empty;
            row["email_employee_to"] = string.Empty;         
            // The stored sample becomes an empty byte array rather than DBNull, so the
            // contract_sample IS NOT NULL filter still returns this row.
            row["contract_sample"] = new byte[0];
            row["employee_name"] = GARRERIAMain.UserInfo.EmployeeId;
            // DateTime.Today carries no time part, so the row falls inside a LoadData range whose
            // End_Date is today at midnight.
            row["review_employee_time"] = DateTime.Today;
            row["otp"] = string.Empty;
            row["approved_date_emp"] = DBNull.Value;

            row["pr_key_emp"] = item["pr_key"];
            row["pr_key_template"] = item["pr_key_template"].ToString();
            row["employee_id"] = item["employee_id"];
            row["pr_key_manager"] = idmanager;
            row["pr_organization_id"] = item["pr_organization_id"].ToString();
            return row;
        }
        /// <summary>
        /// Same reset as the overload above, but stores fileContract as the sample and also clears
        /// the cc, date, status and send fields.
        /// </summary>
        public DataRow EditEcontract(DataRow item, DataRow row, byte[] fileContract)
        {
            string idmanager = string.Empty;
            string manager_text = string.Empty;
            idmanager = GetManagerID(item["employee_id"].ToString(), item["pr_organization_id"].ToString(), ref manager_text);

            row["manager_name"] = DBNull.Value;
            row["type_sign_employee"] = string.Empty;
            row["status_sign_manager"] = Sign_Status.Wait;
            row["type_sign_manager_text"] = Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait);
            row["is_view_manager"] = string.Empty;
            row["email_manager_to"] = string.Empty;
            row["note_emp"] = DBNull.Value;
            row["type_sign_manager"] = string.Empty;
            row["status_sign_employee"] = Sign_Status.Wait;
            row["type_sign_employee_text"] = Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait);
            row["is_view_employee"] = string.Empty;
            row["email_employee_to"] = string.Empty;
            row["contract_sample"] = fileContract;
            row["employee_name"] = GARRERIAMain.UserInfo.EmployeeId;
            row["review_employee_time"] = DateTime.Today;
            row["otp"] = string.Empty;
            row["approved_date_emp"] = DBNull.Value;

            row["pr_key_emp"] = item["pr_key"];
            row["pr_key_template"] = item["pr_key_template"].ToString();
            row["employee_id"] = item["employee_id"];
            row["pr_key_manager"] = idmanager;
            row["pr_organization_id"] = item["pr_organization_id"].ToString();
            // Any failure among these five assignments, such as a missing column, is swallowed;
            // assignments after the failing one are skipped while earlier ones stay applied.
            try
            {
                row["email_manager_cc"] = string.Empty;
                row["tran_date"] = DBNull.Value;
                row["Status"] = Sign_Status.Wait;
                row["email_employee_cc"] = string.Empty;
                row["is_send"] = false;
            }
            catch
            {
            }
            return row;
        }
        public DataRow AddNewEcontractByObject(DataRow dtrow, string pr_organization_id, string pr_key_tran_no_contract_tem, byte[] EContract)
        {
            string idmanager = string.Empty;
            string manager_text = string.Empty;

            // The organization parameter is used both for the manager lookup and for the row,
            // rather than any organization column in dtrow.
            idmanager = GetManagerID(dtrow["employee_id"].ToString(), pr_organization_id, ref manager_text);

            DataRow drNew = AddNew();
            drNew["pr_key_emp"] = dtrow["pr_key"].ToString();
            drNew["pr_key_template"] = pr_key_tran_no_contract_tem.ToString();
            drNew["employee_id"] = dtrow["employee_id"].ToString();
            try
            {
                drNew["start_date_contract"] = Convert.ToDateTime(dtrow["review_employee_time"]);
            }
            catch
            {
                // nếu không sync dc thì sẽ lấy ngay
                drNew["start_date_contract"] = Convert.ToDateTime(dtrow["end_date"]);
            }
            drNew["pr_organization_id"] = pr_organization_id;
            drNew["tran_no_contract_tem"] = dtrow["KeyLabourContract"].ToString();
            drNew["pr_key_manager"] = idmanager;
            // Both sign types come from the first row of the cached hr_employee table, not from
            // the row matching this employee, and become empty strings when that table is missing
            // or empty.
            drNew["type_sign_manager"] = GetManager_Sign_Type();
            drNew["type_sign_employee"] = GetEmployee_Sign_Type();
            drNew["pr_key_manager"] = idmanager;
            drNew["contract_sample"] = EContract;

            return drNew;
        }
        public DataRow AddNewEcontractByObject_V2(DataRow dtrow, string pr_key_template, byte[] EContract)
        {
            string idmanager = string.Empty;
            string manager_text = string.Empty;

            string org = string.Empty;
            org = dtrow["pr_organization_id"].ToString();

            // Unlike AddNewEcontractByObject, the organization and the template key are both read
            // from dtrow.
            idmanager = GetManagerID(dtrow["employee_id"].ToString(), org, ref manager_text);

            DataRow drNew = AddNew();
            drNew["pr_key_emp"] = dtrow["pr_key"].ToString();
            drNew["pr_key_template"] = dtrow["pr_key_template"].ToString();
            drNew["employee_id"] = dtrow["employee_id"].ToString();
            try
            {
                drNew["start_date_contract"] = Convert.ToDateTime(dtrow["review_employee_time"]);
            }
            catch
            {
                // nếu không sync dc thì sẽ lấy ngay
                drNew["start_date_contract"] = Convert.ToDateTime(dtrow["end_date"]);
            }
            drNew["pr_organization_id"] = org;
            drNew["tran_no_contract_tem"] = dtrow["KeyLabourContract"].ToString();
            drNew["pr_key_manager"] = idmanager;
            drNew["type_sign_manager"] = GetManager_Sign_Type();
            drNew["type_sign_employee"] = GetEmployee_Sign_Type();
            drNew["contract_sample"] = EContract;

            return drNew;
        }
        /// <summary>
        /// Lấy mã quản lý
        /// </summary>
        /// <param name="employee_id">mã nhân viên</param>
        /// <param name="pr_org_id">prkey org</param>
        /// <param name="manager_name">tên quản lý</param>
        /// <returns></returns>
        public string GetManagerID (string employee_id,string pr_org_id, ref string manager_name)
        {
            // Loads the hr_employee table into DataSet once if it is missing, then searches it by
            // employee code and, when nothing matches, by organization. The first row found
            // supplies the returned employee_id and writes its company_email into manager_name;
            // with no match the result is an empty string and manager_name is left unchanged.
            string Employee_id = string.Empty;
            if (!DataSet.Tables.Contains(Hr_EmployeeCollection.HR_EMPLOYEE))
            {
                string _select = "Employee_Name as manager_name, employee_code as manager_code";
                DataTable tableemp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_EmployeeCollection.HR_EMPLOYEE, string.Empty, string.Empty, _select);
            }

            DataRow[] dtrow = DataSet.Tables[Hr_EmployeeCollection.HR_EMPLOYEE].Select("employee_code = '" + employee_id + "'");

            // nếu để trống thì sẽ check lại phòng ban
            if (dtrow.Length == 0)
            {
                // Example: code "E01" has no row and pr_org_id "ORG1" has three, so the first of
                // those three rows in table order is used.
                dtrow = DataSet.Tables[Hr_EmployeeCollection.HR_EMPLOYEE].Select("pr_organization_id = '" + pr_org_id + "'");
            }

            if (dtrow.Length != 0)
            {
                Employee_id = dtrow[0]["employee_id"].ToString();
                manager_name = dtrow[0]["company_email"].ToString();
            }

            return Employee_id;
        }
        /// <summary>
        /// Null gives false; other values go through Convert.ToBoolean, so true, "True" or 1 give
        /// true and 0 or "false" give false, while text such as "yes" throws FormatException and
        /// DBNull throws InvalidCastException.
        /// </summary>
        public static bool Is_Signature(object isUssing = null)
        {
            bool Ischeck = false;
            if (isUssing != null)
            {
                Ischeck = Convert.ToBoolean(isUssing);           
            }
            return Ischeck ;
        }
        public void SendEmailWeb_Signature(DataRow row,string templateId = "All", object isUssing = null, string employeelist = "",string OTP = "",string receiver = "")
        {
            // With the default null isUssing nothing is sent, so callers must pass a
            // true-convertible value to send mail.
            if (Is_Signature(isUssing))
            {
                String ListReceiverTO = String.Empty;
                String ListReceiverCC = String.Empty;
                string ListReceiverBCC = string.Empty;
                DataRow[] dtrow = null;
                DataRow[] dhnd = null;
                DataRow[] reciever = null;
               
                try
                {
                    TemplateHtm templateHtm;
                    // When employeelist is given, the WHERE clause travels inside the select text,
                    // and the restricted table then stays cached in DataSet, so GetManagerID and
                    // later calls see only those employees.
                    if (!DataSet.Tables.Contains(Hr_EmployeeCollection.HR_EMPLOYEE))
                    {
                        string _select = "Employee_Name as manager_name, employee_code as manager_code";
                        if (!string.IsNullOrEmpty(employeelist))
                        {
                            _select = _select + " WHERE employee_code IN " + Functions.PopulateString(employeelist) + " ";
                        }
                        DataTable tableemp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_EmployeeCollection.HR_EMPLOYEE, string.Empty, string.Empty, _select);
                    }
                    // The template is built from the e-contract row's key and the OTP before any
                    // recipient is chosen, and the same template object is reused for both mails
                    // in the "All" case.
                    templateHtm = new Rpt_Email_Employee_EContract(GARRERIAMain, row["pr_key"].ToString(),OTP);
                    // Three lookups by pr_key: employee_name gives the CC person, employee_id
                    // gives the employee (dhnd) and pr_key_manager gives the manager (reciever);
                    // each stays null when its column is absent.
                    if (row.Table.Columns.Contains("employee_name"))
                    {
                        dtrow = DataSet.Tables[Hr_EmployeeCollection.HR_EMPLOYEE].Select(string.Format("pr_key = '{0}'", row["employee_name"]));
                    }
                    if (row.Table.Columns.Contains("employee_id"))
                    {
                        dhnd = DataSet.Tables[Hr_EmployeeCollection.HR_EMPLOYEE].Select(string.Format("pr_key = '{0}'", row["employee_id"]));
                    }
                    if (row.Table.Columns.Contains("pr_key_manager"))
                    {
                        reciever = DataSet.Tables[Hr_EmployeeCollection.HR_EMPLOYEE].Select(string.Format("pr_key = '{0}'", row["pr_key_manager"]));
                    }
                    // "All" sends two mails in order, employee then manager, with no CC. When
                    // workflow is active and the employee has no row, the empty TO makes
                    // SendMailTemplate throw, the catch below logs it, and the manager mail is
                    // never sent.
                    if (templateId.Equals("All"))
                    {
                        ListReceiverTO = string.Empty;
                        ListReceiverCC = string.Empty;
                        if (dhnd != null)
                        {
                            if (dhnd.Length > 0)
                            {
                                // Recipients are written as "personal,company"; an empty personal
                                // email leaves a leading comma, as in ",name@company".
                                ListReceiverTO = dhnd[0]["personal_email"].ToString() + "," + dhnd[0]["company_email"];
                            }
                        }
                        SendMailTemplate(templateHtm, EmailCollection.Director_Register_EConTract_To_Employee, ListReceiverTO, ListReceiverCC);
                        ListReceiverTO = string.Empty;
                        ListReceiverCC = string.Empty;
                        if (reciever != null)
                        {
                            if (reciever.Length > 0)
                            {
                                ListReceiverTO = reciever[0]["personal_email"].ToString() + "," + reciever[0]["company_email"];
                            }
                        }
                        SendMailTemplate(templateHtm, EmailCollection.Director_Register_EConTract_To_Manager, ListReceiverTO, ListReceiverCC);
                    }
                    else if (templateId.Equals(EmailCollection.Director_Register_EConTract_To_Employee))
                    {
                        ListReceiverTO = string.Empty;
                        ListReceiverCC = string.Empty;
                        if (dhnd != null)
                        {
                            if (dhnd.Length > 0)
                            {
                                ListReceiverTO = dhnd[0]["personal_email"].ToString() + "," + dhnd[0]["company_email"];
                            }
                        }
                        if (dtrow != null)
                        {
                            if (dtrow.Length > 0)
                            {
                                ListReceiverCC = dtrow[0]["personal_email"].ToString() + "," + dtrow[0]["company_email"];
                            }
                        }
                        SendMailTemplate(templateHtm, templateId, ListReceiverTO, ListReceiverCC);
                    }
                    else if (templateId.Equals(EmailCollection.Director_Register_EConTract_To_Manager))
                    {
                        ListReceiverTO = string.Empty;
                        ListReceiverCC = string.Empty;
                        if (reciever != null)
                        {
                            if (reciever.Length > 0)
                            {
                                ListReceiverTO = reciever[0]["personal_email"].ToString() + "," + reciever[0]["company_email"];
                            }
                        }
                        if (dtrow != null)
                        {
                            if (dtrow.Length > 0)
                            {
                                ListReceiverCC = dtrow[0]["personal_email"].ToString() + "," + dtrow[0]["company_email"];
                            }
                        }
                        SendMailTemplate(templateHtm, templateId, ListReceiverTO, ListReceiverCC);
                    }
                    else if (templateId.Equals(EmailCollection.NotifyForEmployeeOTP))
                    {
                        ListReceiverTO = string.Empty;
                        ListReceiverCC = string.Empty;
                        if (reciever != null)
                        {
                            if (reciever.Length > 0)
                            {
                                ListReceiverTO = reciever[0]["personal_email"].ToString() + "," + reciever[0]["company_email"];
                                if (dhnd != null && dhnd.Length > 0)
                                {
                                    ListReceiverTO = ListReceiverTO + "," + dhnd[0]["personal_email"].ToString() + "," + dhnd[0]["company_email"];
                                }
                            }
                        }
                        if (dtrow != null)
                        {
                            if (dtrow.Length > 0)
                            {
                                ListReceiverCC = dtrow[0]["personal_email"].ToString() + "," + dtrow[0]["company_email"];
                            }
                        }
                        SendMailTemplate(templateHtm, templateId, ListReceiverTO, ListReceiverCC);
                    }
                    else if (templateId.Equals(EmailCollection.NotifyForEmployeeHSM))
                    {
                        if (string.IsNullOrEmpty(receiver))
                        {
                            if (reciever != null && reciever.Length > 0)
                            {
                                if (reciever[0]["personal_email"].ToString().Trim().Length > 0)
                                {
                                    ListReceiverTO = reciever[0]["personal_email"].ToString() + "," + reciever[0]["company_email"];
                                }
                            }
                        }
                        else
                        {
                            if (dhnd != null && dhnd.Length > 0)
                            {
                                if (receiver == dhnd[0]["employee_id"].ToString())
                                {
                                    ListReceiverTO = dhnd[0]["personal_email"].ToString() + "," + dhnd[0]["company_email"];
                                }
                            }
                        }
                        
                        SendMailTemplate(templateHtm, templateId, ListReceiverTO, ListReceiverCC);
                    }
                    else if (templateId.Equals(EmailCollection.NotifyForEmployeeSignToken))
                    {
                        if (string.IsNullOrEmpty(receiver))
                        {
                            if (reciever != null && reciever.Length > 0)
                            {
                                if (reciever[0]["personal_email"].ToString().Trim().Length > 0)
                                {
                                    ListReceiverTO = reciever[0]["personal_email"].ToString() + "," + reciever[0]["company_email"];
                                }
                            }
                        }
                        else
                        {
                            if (dhnd != null && dhnd.Length > 0)
                            {
                                if (receiver == dhnd[0]["employee_id"].ToString())
                                {
                                    ListReceiverTO = dhnd[0]["personal_email"].ToString() + "," + dhnd[0]["company_email"];
                                }
                            }
                        }
                        SendMailTemplate(templateHtm, templateId, ListReceiverTO, ListReceiverCC);
                    }
                    else
                    {
                        // A non-empty unknown templateId throws here, while an empty one is passed
                        // on and rejected by SendMailTemplate; both end up in the log below.
                        if (!string.IsNullOrEmpty(templateId))
                        {
                            throw new Exception(@"TemplateId is not null");
                        }
                        else
                        {
                            SendMailTemplate(templateHtm, templateId, ListReceiverTO, ListReceiverCC);
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // Every exception in the block, including validation failures from
                    // SendMailTemplate, is logged with the template and the recipient lists and is
                    // not rethrown, so callers cannot tell whether a mail was sent.
                    Error_Log.Logging(
                            GARRERIAMain,
                            "Doi tuong Class Hr_Employee_EContract - ham SendEmailWeb_Signature()",
                            templateId,
                            "TO = " + ListReceiverTO
                            + ", CC = " + ListReceiverCC
                            + ", " + ListReceiverBCC
                            + ", " + ex.Message);
                }
            }

        }
        public void SendMailTemplate(TemplateHtm tempHTML, string templateId, String to, String cc)
        {
            string subject = string.Empty;
            string content = string.Empty;
           
            try
            {
                // The workflow switch is checked before the arguments, so when workflow is
                // inactive the method returns silently even for an empty template or recipient.
                if (!Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(SystemVarsList.V1203_WORKFLOW_ACTIVE)))
                {
                    return;
                }
                if (string.IsNullOrEmpty(templateId))
                {
                    throw new Exception(@"TemplateId is not null");
                }
                if (string.IsNullOrEmpty(to))
                {
                    throw new Exception(@"ListUser is not null");
                }
                //Lấy dataset đưa lên
                tempHTML.GetHtml(string.Empty, templateId);
                //Load title hiển thị
                subject = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                //Load nội dung hiển thị
                content = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);
                // gửi mail cho người yêu cầu xác nhận
                var send_mail = new Sys_SendMail(GARRERIAMain, to, subject, content)
                {
                    list_to = to,
                    list_cc = cc
                }.Send_Mail(IsFile: true);
            }
            catch(Exception ex)
            {
                // Errors propagate to the caller; SendEmailWeb_Signature catches and logs them.
                throw ex;
            }
        }
        public string GetEmployee_Sign_Type()
        {
            // Returns type_sign_employee from the first row of the cached hr_employee table, or an
            // empty string when the table is missing or has no rows; DBNull also gives an empty
            // string.
            string employeeSignType = string.Empty;
            if (DataSet.Tables["hr_employee"] != null)
            {
                if (DataSet.Tables["hr_employee"].Rows.Count > 0)
                {
                    return DataSet.Tables["hr_employee"].Rows[0]["type_sign_employee"].ToString();
                }
            }
            return employeeSignType;
        }
        public string GetManager_Sign_Type()
        {
            // Same as GetEmployee_Sign_Type but for type_sign_manager; a missing column throws
            // ArgumentException instead of returning empty.
            string managerSignType = string.Empty;
            if (DataSet.Tables["hr_employee"] != null)
            {
                if (DataSet.Tables["hr_employee"].Rows.Count > 0)
                {
                    return DataSet.Tables["hr_employee"].Rows[0]["type_sign_manager"].ToString();
                }
            }
            return managerSignType;
        }
        /// <summary>
        /// Gửi email khi đồng bộ
        /// </summary>
        /// <param name="RowTransfer"></param>
        /// <param name="Row"></param>
        /// <param name="TemplateId"></param>
        public override void SendMailSync(DataRow RowTransfer,DataRow Row, string TemplateId)
        {
            // Builds the extension template with the transfer row, so the mail content can draw on
            // both the e-contract row and RowTransfer.
            TemplateHtm templateHtm = new Rpt_Email_EContract_Extension(GARRERIAMain, Row["pr_key"].ToString(), string.Empty, RowTransfer);
            string Subject = string.Empty;
            string Content = string.Empty;
            // The recipient is looked up by employee code among rows whose sys_deleted is 0; if no
            // row matches, ExecuteScalar yields no value and the ToString call throws.
            string Condition = "SELECT company_email FROM hr_employee WHERE employee_code = " + GARRERIAMain.BuildParameterName("employee_code") + " AND sys_deleted = 0";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Condition);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_code", DbType.String, Row["employee_id"].ToString());
            string EmployeeEmail = GARRERIAMain.DbMain.ExecuteScalar(dbCommand).ToString();
            templateHtm.GetHtml(string.Empty, TemplateId);
            Subject = templateHtm.bindTitle(templateHtm.mDataSet, templateHtm.mtitle);
            Content = templateHtm.bindSource(templateHtm.mDataSet, templateHtm.mContent);
            // Unlike SendMailTemplate, this path does not check the workflow switch before
            // sending.
            var send_mail = new Sys_SendMail(GARRERIAMain, EmployeeEmail, Subject, Content)
            {
                list_to = EmployeeEmail
            }.Send_Mail(IsFile: true);

        }
        // gửi email tự động cho tất cả những nhân sự chưa sign
        public void Send_Email_EContract_Notify_Sign()
        {
            try
            {
                // The rows to remind come from the script in HrmScript; an empty result ends the
                // method with nothing sent or updated.
                string sql = HrmScript.SP_LOAD_LIST_EMPLOYEE_NOTIFY_ECONTRACT;
                var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                DataTable tab = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, Hr_Employee_EContractCollection.HR_EMPLOYEE_ECONTRACT);
                if (tab.Rows.Count == 0)
                {
                    return;
                }
                // Gửi email
                var groupedRecordsByTab = tab.AsEnumerable()
                    .GroupBy(row => new { Email = row["company_email"].ToString(), Name = row["employee_code"].ToString() })
                    .Where(group => true);

                var groupedRecordsByTabList = groupedRecordsByTab.ToList();

                Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                
                foreach (var group in groupedRecordsByTabList)
                {
                    string Email = group.Key.Email;
                    try
                    {
                        // The mail content is built from the first row's pr_key only, while the
                        // update further down covers every key in the group.
                        string key_Template = group.First()["pr_key"].ToString();
                        string Subject = string.Empty;
                        string Content = string.Empty;
                        TemplateHtm templateHtm = new Rpt_Email_EContract_Extension(GARRERIAMain, key_Template, Employee_EContractCollection.Send_Remember);
                        templateHtm.GetHtml(null, EmailCollection.EContract_Notify_Sign);
                        Subject = templateHtm.bindTitle(templateHtm.mDataSet, templateHtm.mtitle);
                        Content = templateHtm.bindSource(templateHtm.mDataSet, templateHtm.mContent);
                        var send_mail = new Sys_SendMail(GARRERIAMain, Email, Subject, Content)
                        {
                            list_to = Email
                        }.Send_Mail(IsFile: true);
                        // Only groups whose send reports true are recorded, mapping the email to
                        // all of that group's pr_keys for the update step.
                        if (send_mail)
                        {
                            // tạo danh sách tab để update lại
                            List<string> tablist = group.Select(r => r["pr_key"].ToString()).ToList();
                            // kết quả dict trả ra email <danh sách prkey>
                            dic[Email] = tablist;
                        }
                        
                    }
                    catch  
                    {
 
                    }
                }
                // All recorded keys are updated in one transaction: either every row is marked, or
                // a failure rolls them all back. Mails already sent stay sent even when the update
                // is rolled back.
                if (dic.Count > 0) {
                    using (var connection = this.GARRERIAMain.DbMain.CreateConnection())
                    {
                        connection.Open();
                        DbTransaction transaction = null;
                        try
                        {
                            transaction = connection.BeginTransaction();

                            foreach (var item in dic)
                            {
                                foreach (var key_econtract in item.Value)
                                {
                                    string update_sql = HrmScript.SP_UPDATE_EMPLOYEE_ECONTRACT_NOTIFY;
                                    var update_dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(update_sql);
                                    // Each key string was produced from a pr_key value, so it
                                    // parses back into a GUID for the update parameter.
                                    this.GARRERIAMain.DbMain.AddInParameter(update_dbCommand, "pr_key", DbType.Guid, new Guid(key_econtract));
                                    this.GARRERIAMain.DbMain.ExecuteNonQuery(update_dbCommand, transaction);
                                }
                                
                            }
                            // Commit runs only after every key has been updated, so a failure on
                            // any key leaves none of them marked.
                            transaction.Commit();
                        }
                        catch (Exception ex2)
                        {
                            if (transaction != null)
                            {
                                transaction.Rollback();
                            }
                            // The rollback error is rethrown wrapped and then wrapped again by the
                            // outer catch, so the final message carries both prefixes.
                            throw new Exception("Error : " + ex2.Message);
                        }
                        finally
                        {
                            if (transaction != null)
                            {
                                transaction.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure outside the per-group loop, including the script load and the
                // transaction, reaches the caller as one exception with this prefix and the inner
                // message.
                throw new Exception("Có lỗi khi gửi email cho nhân viên: " + ex.Message);
            }
        }
        #endregion
    }
}
