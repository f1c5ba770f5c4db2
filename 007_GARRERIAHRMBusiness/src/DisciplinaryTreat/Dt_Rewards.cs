using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    public partial class Dt_Rewards : ObjectBase
    {
        #region ====Param truyền vào===
        public DateTime Start;
        public DateTime End;
        public string Job_Tran_Status_Id;
        public bool IsManage;
        public bool isGetManager;
        public bool IsViewer;
        public string PrkeyList;
        public string Job_Tran_Id;
        public string Step_Employee_Id;
        public string listPrKey;
        public string listEmail;
        public string emailCC;
        public string Status;
        public string Pr_Org;
        private string _Employee_Id;
        public string Employee_Id { get => _Employee_Id; set => _Employee_Id = value; }
        public Boolean planEx_Im = false;
        #endregion

        public Dt_Rewards(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DTBConstants.DT_Rewards)
        {
            // With isempty true, no records are loaded. LoadFields always runs so the field list
            // exists either way.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        //Hàm load và kiểm tra tồn tại danhmuc
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            //Load từ table

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.String, false));              //Khóa chính
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Disciplinary_Rewards_Id", System.Data.DbType.String, false));             //Mã khen thưởng
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Doc_date", System.Data.DbType.DateTime, false));             //Ngày chứng từ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", System.Data.DbType.String, false));             //Mã job, mã tờ trình
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", System.Data.DbType.DateTime, false));             //Ngày giờ tạo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Modified_Date", System.Data.DbType.DateTime, false));            //Ngày giờ sửa đổi lần cuối
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_Enter", System.Data.DbType.DateTime, false));            //Ngày giờ nhập
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", System.Data.DbType.String, false));            //Nhân viên nhập
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", System.Data.DbType.String, false));              //Người tạo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", System.Data.DbType.String, false));              //Người sửa
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Doc_Time", System.Data.DbType.DateTime, false));              //Giờ chứng từ
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Code", System.Data.DbType.String, false));              //Mã trạng thái
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason_Remarks", System.Data.DbType.String, false));             //Lý do
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Type_Code", System.Data.DbType.String, false));             //Loại tờ trình

            //Loại trừ các trường không cần thiết trong sinh câu update SQL
            ExcludedFieldList = "POS Dt_Rewards_City Dt_Rewards_Kyluat Dt_Rewards_KyluatHinhthuc Dt_Rewards_KhenThuong KhenThuongHinhthuc KyLuatLevel KyLuatPhuongPhap";
        }

        //Load ban đầu
        // Không tham số -> load thông tin khi mới mở form lần đầu
        // Load với tham số trả về câu SQL chưa bao gồm điều kiện
        private string LoadSQLExtend()
        {
            return "";
        }

        //Sinh ra câu lệnh SQL đầy đủ với kết hợp nhiều tham số khác nhau
        private string LoadFullSQL(string loadsqlextend = "", string loadcondition = "")
        {
            //Nếu không khởi tạo câu SQL thì khởi tạo link kết nối mặc định
            if (string.IsNullOrEmpty(loadsqlextend))
                loadsqlextend = LoadSQLExtend();
            //Nối điều kiện vào câu SQL
            return String.Format("SELECT {0} from {1}" +
                                 " WHERE 1=1 {2}", loadsqlextend, this.TableName, loadcondition);
        }

        //Hàm tạo mới dữ liệu
        public override void LoadEmptyData()
        {
            string loadsqlextend = LoadSQLExtend();
            //Tạo câu SQL đầy đủ
            string loadcondition = LoadFullSQL(loadsqlextend, "");
            //Ghép điều kiện với where
            string loadsql = String.Format(@"select * from ({0}) as TB WHERE {1}", loadcondition, "2=1");
            System.Data.Common.DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(loadsql);

            //Xóa Datatable cũ
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            //Thực hiện chuyển dữ liệu vào datatable
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            //Load dữ liệu cho danh mục khác nếu có
            LoadOtherDm();
        }


        //Hàm load dữ liệu theo mã
        public override void LoadDataByID(object idvalue)
        {
            //Câu lệnh sql
            string loadsqlextend = LoadSQLExtend();
            //create sql string condition, truyen vao key
            string loadcondition = String.Format(@"and ({0} = @{0}) and {1}", IdField, "1=1");
            string loadsql = LoadFullSQL(loadsqlextend, loadcondition);

            //Xóa Datatable cu
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Create command and DataSet
            System.Data.Common.DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(loadsql);

            //Truyen dap an cho tham so
            GARRERIAMain.DbMain.AddInParameter(dbcommand, IdField, IdFieldType, idvalue);

            // Load data to database
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            //Load dữ liệu cho danh mục khác nếu có
            LoadOtherDm();

        }

        public void LoadDataByPrKey(object idvalue)
        {
            //Câu lệnh sql
            string loadsqlextend = LoadSQLExtend();
            //create sql string condition, truyen vao key
            string loadcondition = String.Format(@"and (Job_Tran.PR_KEY = {0}) and {1}", "@PR_KEY", "1=1");
            string loadsql = LoadFullSQL(loadsqlextend, loadcondition);

            //Xóa Datatable cu
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Create command and DataSet
            System.Data.Common.DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(loadsql);

            //Truyen dap an cho tham so
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "PR_KEY", System.Data.DbType.String, idvalue);

            // Load data to database
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }
        public override void LoadData()
        {
            string dk_pv = "";
            // Non-viewers see records they created plus records created by employees for whom they
            // are the temporary deputy. Viewers instead see records where they are the manager in
            // r.Manager_Of_controller.
            if (IsViewer == false)
            {
                dk_pv = @" AND (Job_Tran.Created_By = @Employee_Id OR Job_Tran.Created_By IN (SELECT Employee_Id FROM dbo.V_Hr_Employee_All_Job WHERE Deputy_temp = @Employee_Id)) ";
            }
            else
            {
                dk_pv= @" AND r.Manager_Of_controller = @Employee_Id";
            }
            //Câu lệnh sql
            string loadsql = LoadFullSQL("", dk_pv);
            // The date and approval-status filter applies only when both Start and End are on or
            // after 1999-01-01. A default DateTime (year 1) on either one loads all records in
            // scope, whatever their status.
            if (Start >= new DateTime(1999, 1, 1) && End >= new DateTime(1999, 1, 1))
            {
                // When the date filter is active, only records in the listed approval states are
                // returned. Draft or other states are hidden. Both bounds are inclusive.
                string dk = @" AND Job_Tran_Status.Job_Tran_Status_Code in  ('lbApprove','lbApproved','lbNotApprove')
                                        AND (Disciplinary_Rewards.Doc_Date >= @StartDate
                                        AND Disciplinary_Rewards.Doc_Date <= @EndDate)";
                loadsql = string.Concat(loadsql, dk);
            }

            loadsql = string.Concat(loadsql, String.Format(" ORDER BY {0}", this.LoadOrder));
            System.Data.Common.DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(loadsql);
            //add para nếu dùng store
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "StartDate", System.Data.DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "EndDate", System.Data.DbType.DateTime, End);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Employee_Id", System.Data.DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Job_Tran_Type_Code", System.Data.DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            //Xóa Datatable cu
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row Unchanged, so CheckBusinessRules and UpdateData
            // skip them until they are edited.
            DataTable.AcceptChanges();
        }
        //Hàm load dữ liệu cho các danh mục khác

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are loaded and the form gets only the main
            // table.
            if (NoDanhmuc == false)
            {

                // Each lookup table is added only if the DataSet does not already hold one with
                // that name. DataSet.Tables.Add throws on a duplicate name, so repeated loads
                // would fail without these checks.
                if (DataSet.Tables.IndexOf("Dt_Rewards_Kyluat") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dt_Rewards_Kyluat", "dm_id", "dm_name");

                if (DataSet.Tables.IndexOf("Dt_Rewards_KyluatHinhthuc") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dt_Rewards_KyluatHinhthuc", "dm_id", "dm_name");

                if (DataSet.Tables.IndexOf("KhenThuongHinhthuc") < 0)
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

                if (DataSet.Tables.IndexOf("KyLuatLevel") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "KyLuatLevel", "Level_Id", "Pr_Org_Name");

                if (DataSet.Tables.IndexOf("Dt_Rewards_KhenThuong") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dt_Rewards_KhenThuong", "dm_id", "sm_name");

                if (DataSet.Tables.IndexOf("KyLuatPhuongPhap") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "KyLuatPhuongPhap", "dm_id", "Dm_Pp_Name");

                if (DataSet.Tables.IndexOf("Dt_Rewards_Status") < 0)
                    DataSet.Tables.Add(Dt_Statistic.Dm_Discipline_Status(GARRERIAMain));
            }
        }


        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow nrow = DataTable.NewRow();
            nrow["Disciplinary_Rewards_Id"] = "";
            nrow["Doc_date"] = DateTime.Today;
            nrow["Doc_Time"] = DateTime.Now;
            nrow["Created_Date"] = DateTime.Now;
            nrow["Last_Modified_Date"] = DateTime.Now;
            // Job_Tran_Id comes from the public field, which must be set before AddNew or the row
            // gets a null there.
            nrow["Job_Tran_Id"] = Job_Tran_Id;
            // Employee_Id defaults to the current user, so a new row passes the non-empty check in
            // CheckBusinessRules unless it is cleared.
            nrow["Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            DataTable.Rows.Add(nrow);
            return nrow;
        }


        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            DateTime dtServer = Functions.GetDateTimeServer(GARRERIAMain);

            // Bien cho cau thong bao
            int i = 2;

            foreach (System.Data.DataRow row in DataTable.Rows)
            {
                // Only new or edited rows are validated. Rows loaded by LoadData are Unchanged and
                // are skipped.
                if ((row.RowState == System.Data.DataRowState.Added)
                    || (row.RowState == System.Data.DataRowState.Modified))
                {

                    //Nhân viên không được trống.
                    if (String.IsNullOrEmpty(row["Employee_Id"].ToString()))
                    {
                        throw new GARRERIAException(null, "ERR.CURRENT_SMS_CODE_MUST_NOT_EMPTY",
                                               TableNameOrig, "Employee_Id", i);
                    }

                    //Mã khen thưởng không được chứa các ký tự đặc biệt.
                    Match RegexMatch = Regex.Match(row["PR_KEY"].ToString(), @"^[a-zA-Z0-9]+$");
                    if (!RegexMatch.Success)
                    {
                        throw new Exception("Mã khen thưởng không hợp lệ, vui lòng thay đổi lại mã khen thưởng.");
                    }
                }

                i = i + 1;
            }
        }

        public void GetPr_key(System.Data.DataRow row)
        {
            string pr_key = string.Empty;
            DateTime nowDate = DateTime.Today;
            try
            {
                pr_key = "KT";
            }
            catch (System.Exception)
            {
            }
            try
            {
                // If Created_Date is null or not convertible, the exception is swallowed and
                // today's date stays in use, so a key is still produced.
                nowDate = Convert.ToDateTime(row["Created_Date"]);
            }
            catch (System.Exception)
            {
            }


            // The key is "KT" followed by the two-digit year and two-digit month from
            // Created_Date, so it is always six alphanumeric characters. Every row created in the
            // same month gets the same value.
            string prkey = pr_key + nowDate.ToString("yyMM");

            //Truyền giá trị vào PR_KEY ở phần nguồn
            row["PR_KEY"] = prkey;
        }

        public override void UpdateData()
        {

            DateTime nowdate = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (System.Data.DataRow row in DataTable.Rows)
            {
                if (row.RowState == System.Data.DataRowState.Added)
                {
                    //Làm thay đổi cột dữ liệu Datarow.
                    if (string.Equals(row["PR_KEY"].ToString(), "N/A") || string.IsNullOrEmpty(row["PR_KEY"].ToString()))
                        GetPr_key(row);

                    //Mã khen thưởng không được chứa các ký tự đặc biệt.
                    Match RegexMatch = Regex.Match(row["PR_KEY"].ToString(), @"^[a-zA-Z0-9]+$");
                    if (!RegexMatch.Success)
                    {
                        throw new Exception("Mã khen thưởng không hợp lệ, vui lòng thay đổi lại mã khen thưởng.");
                    }

                    // Created_By is set only on insert and is never touched again on modify, so
                    // the creator stays fixed.
                    row["Created_By"] = GARRERIAMain.UserInfo.UserID;
                    //Nếu ở trạng tahis mới chỉ thêm chứ không sửa.
                }
                else if (row.RowState == System.Data.DataRowState.Modified)
                {
                    //Làm thay đổi cột dữ liệu Datarow.
                    row["Last_Modified_Date"] = nowdate;
                    if (row.RowState == System.Data.DataRowState.Modified)
                        row["Modified_By"] = GARRERIAMain.UserInfo.UserID;

                    // EndEdit commits any pending edit on the row before the base save reads its
                    // values.
                    row.EndEdit();//Nếu ở trạng tahis sửa
                }
            }

            base.UpdateData();
        }


        public override void UpdateData(System.Data.Common.DbTransaction tran)
        {
            DateTime nowdate = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (System.Data.DataRow row in DataTable.Rows)
            {
                if (row.RowState == System.Data.DataRowState.Added)
                {
                    //Làm thay đổi cột dữ liệu Datarow.
                    if (string.Equals(row["PR_KEY"].ToString(), "N/A") || string.IsNullOrEmpty(row["PR_KEY"].ToString()))
                        GetPr_key(row);

                    //Mã khen thưởng không được chứa các ký tự đặc biệt.
                    Match RegexMatch = Regex.Match(row["PR_KEY"].ToString(), @"^[a-zA-Z0-9]+$");
                    if (!RegexMatch.Success)
                    {
                        throw new Exception("Mã khen thưởng không hợp lệ, vui lòng thay đổi lại mã khen thưởng.");
                    }

                    row["Created_By"] = GARRERIAMain.UserInfo.UserID;
                    //Nếu ở trạng tahis mới chỉ thêm chứ không sửa.
                }
                else if (row.RowState == System.Data.DataRowState.Modified)
                {
                    //Làm thay đổi cột dữ liệu Datarow.
                    row["Last_Modified_Date"] = nowdate;
                    if (row.RowState == System.Data.DataRowState.Modified)
                        row["Modified_By"] = GARRERIAMain.UserInfo.UserID;

                    row.EndEdit();//Nếu ở trạng tahis sửa
                }
            }
            base.UpdateData(tran);
        }
    }
}
