/*
 * Loads, edits and imports employee contract evaluation rows held in a DataSet table named
 * hr_employee_contract_evaluate. The rows come from a stored procedure. It is called either with a
 * period (Day_Start, Day_End) or with a calculation key (pr_key), optionally narrowed by the
 * current user's organization list. Callers set those public fields and then call LoadData again.
 * LoadFields describes the columns the base object works with, and ImportData accepts only edits
 * to rows already in the table: it drops new rows and shows their positions to the user.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    #region Hr_Employee_Contract_Evaluate
    /// <summary>
    /// Class Hr_Employee_Contract_Evaluate
    /// </summary>
    public class Hr_Employee_Contract_Evaluate : ObjectBase
    {
        // Input parameter --> PAR_PERIOD_DAY
        public DateTime Day_Start = DateTime.Today;
        /// <summary>
        /// Day_Start above and this end date form the period passed to the load procedure when
        /// pr_key is empty; field initializers run before the constructor bodies, so the load done
        /// inside a constructor covers only today.
        /// </summary>
        public DateTime Day_End = DateTime.Today;
        /// <summary>
        /// A non-empty value switches LoadData from loading by period to loading the rows of one
        /// calculation by this key; set it before calling LoadData again.
        /// </summary>
        public string pr_key = string.Empty;

        /// <summary>
        /// constructor
        /// </summary>
        public Hr_Employee_Contract_Evaluate(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_employee_contract_evaluate")
        {
            // Fields are described before the data is loaded here, while the second constructor
            // loads first and describes fields afterwards.
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// constructor
        /// </summary>
        public Hr_Employee_Contract_Evaluate(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, "hr_employee_contract_evaluate")
        {
            // Passing true skips the database call, leaving an object that has column descriptions
            // but no loaded rows.
            if (!isemty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }


        /// <summary>
        /// load các trường theo định dạng tự quy ước
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on each call, so a repeat call replaces the descriptions rather
            // than appending to them; the last argument is true for every string column and false
            // for each numeric and boolean one.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ord", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_evaluate_quarter_1", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_evaluate_quarter_2", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_evaluate_quarter_3", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_evaluate_quarter_4", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_1", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_1_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_2", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_2_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_3", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_3_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_4", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_4_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_5", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_5_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_6", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_6_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_7", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_7_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_8", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_8_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_9", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_9_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_10", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_10_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_suggestion_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point_a", DbType.Double, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point_b", DbType.Double, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "point_final", DbType.Double, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "major_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "specialize_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "school_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "evaluate_quarter_type", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "gender_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "year", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_organization_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_employee_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key", DbType.String, true));
        }


        /// <summary>
        /// load dữ liệu với bảng là DataSet
        /// </summary>
        public override void LoadData()
        {
            string sSql = string.Empty;
            string sFilter = string.Empty;
            // The command text is the procedure name followed by its arguments, and each argument
            // name comes from BuildParameterName so it matches a parameter bound with
            // AddInParameter below.
            sSql = @"PR_HR_EMPLOYEE_CONTRACT_EVALUATE_LOAD";

            // When the user carries no organization list, no ID_FILTER argument is appended to the
            // text or bound.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != null)
            {
                sFilter = ", @ID_FILTER = " + GARRERIAMain.BuildParameterName("ID_FILTER");
            }

            // With a key, the text becomes the procedure name, then @CALULATE_PR_KEY = the key
            // parameter, then the optional filter; without a key, the two dates are passed by
            // position before the filter.
            if (pr_key != string.Empty)
            {
                // Nếu có tính PR thì lấy KHÓA để load vào
                sSql = sSql + " @CALULATE_PR_KEY = " + GARRERIAMain.BuildParameterName("CALULATE_PR_KEY");
            }
            else
            {
                // Bình thường thực hiện PR của Contract
                sSql = sSql + " " + GARRERIAMain.BuildParameterName("Day_Start") + ", " + GARRERIAMain.BuildParameterName("Day_End");
            }

            sSql = sSql + sFilter;
            DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // Both dates are bound whichever branch built the text.
            GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Day_Start", DbType.Date, this.Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Day_End", DbType.Date, this.Day_End);
            if (sFilter != string.Empty) GARRERIAMain.DbMain.AddInParameter(dbCommand1, "ID_FILTER", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            if (pr_key != string.Empty) GARRERIAMain.DbMain.AddInParameter(dbCommand1, "CALULATE_PR_KEY", DbType.String, pr_key);
            // Rows of an earlier load are cleared first so that after the fill the table holds
            // only this result.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, this.DataSet, this.TableName);
        }

        /// <summary>
        /// load dữ liệu
        /// </summary>
        public void LoadDataOther()
        {
            // Fills this object's own table name with every row of HR_HR_ADD_GROUP, replacing the
            // evaluation rows it held.
            string sSql = @"SELECT * FROM HR_HR_ADD_GROUP";
            DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, this.DataSet, this.TableName);
        }


        /// <summary>
        /// thực hiện import dữ liệu
        /// </summary>
        /// <param name="excelData">tập tin import sẽ nhập vào</param>
        /// <param name="dm_template_detail">tương ứng với chi tiết của tập tin import (quan hệ 1-1)</param>
        /// <param name="is_modify">cho biết có sửa hay không</param>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            // New rows are refused outright; the evaluation values come from the calculation
            // rather than from an imported file.
            if (is_modify == false) throw new GARRERIAException("Hr_Employee_Contract_Evaluate", "không thể thêm mới do đây là hàm tính toán PR !");

            string result = "";
            List<String> list_index = new List<String>();
            // The base import fills DataTable first, and the loop then walks a copied array so
            // that deleting rows does not disturb the enumeration.
            base.ImportData(excelData, dm_template_detail, is_modify);
            DataRow[] rows = new DataRow[this.DataTable.Rows.Count];
            this.DataTable.Rows.CopyTo(rows, 0);
            foreach (DataRow row in rows)
            {
                // Keys are uppercased on every row, loaded or new, before the new ones are
                // removed.
                row["pr_key"] = row["pr_key"].ToString().ToUpper();
                // Rows in the Added state were created by the import rather than matched to loaded
                // rows, so they are dropped and their zero-based positions kept for the message.
                if (row.RowState == DataRowState.Added)
                {
                    // The index is taken from the copied array, whose positions do not shift when
                    // Delete removes an Added row outright from the table.
                    list_index.Add(Array.IndexOf(rows, row).ToString());
                    row.Delete(); //delete row không được import
                }
            }

            #region "Hiển thị message"
            // No message is shown when no imported row was dropped.
            if (list_index.Count > 0)
            {
                string[] array_index = list_index.ToArray();
                for (int x = 0; x < array_index.Length; x = x + 1)
                {
                    string index = array_index[x];
                    result = result + index + " | ";
                }
                // Example: dropped positions 3 and 5 build "3 | 5 | "; removing the last two
                // characters leaves "3 | 5 " for the message.
                result = result.Remove((result.Length - 2));
                GARRERIAMessageBox.ShowInfoMessage(" Các dòng sau KHÔNG được Import do sẽ phải chạy PR THÔNG QUA NÚT TÍNH TOÁN NGÀY CÔNG!" + result);
            }
            #endregion
        }

        #region "Static information"
        /// <summary>
        /// Returns four choices with the codes 0 to 3, each text looked up by its resource key; a
        /// new list is built on every call.
        /// </summary>
        public static List<ItemCombobox> ListStatus_Evaluate(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> listEvaluate_health = new List<ItemCombobox>()
            {
                new ItemCombobox("0", ftsmain.ResourceManager.GetLocalizedText("TINH_TRANG_DA_LAU_BENH", "0")),
                new ItemCombobox("1", ftsmain.ResourceManager.GetLocalizedText("TINH_TRANG_BINH_THUONG_CO_BENH_NHE", "1")),
                new ItemCombobox("2", ftsmain.ResourceManager.GetLocalizedText("TINH_TRANG_KHOE_MANH_BAT_THUONG", "2")),
                new ItemCombobox("3", ftsmain.ResourceManager.GetLocalizedText("TINH_TRANG_KHOE_MANH_TUYET_DOI", "3"))
            };
            return listEvaluate_health;
        }
        #endregion

        #region "SetRole--> phải định nghĩa ở VNF"
        /// <summary>
        /// Đặt role này là role nào để kiểm tra quyền
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_EVALUATION;
        }
        #endregion

        #region "Load Empty Data"
        /// <summary>
        /// load dữ liệu rỗng --> khi cần sử dụng hàm này --> tạo table mới và load các cột trống vào
        /// </summary>
        public override void LoadEmptyData()
        {
            string sSql = string.Empty;
            // The view's result supplies the table's columns, and DataTable is then pointed at the
            // filled table so that later edits act on it.
            sSql = @"SELECT * FROM VISUALFADE_HR_EMPLOYEE_CONTRACT_EVALUATE";
            DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // DM danh mục dùng chung
            this.LoadOtherDm();
        }
        #endregion
        #region "LoadDm"
        /// <summary>
        /// Load các dữ liệu category ở bên ngoài vào nếu chưa có
        /// </summary>
        public override void LoadOtherDm()
        {
            // Called from LoadEmptyData after the main table is filled; the organization table
            // copy is added only while this DataSet has no table named DM_INFORMATION_RESIGN.
            if (this.DataSet.Tables.IndexOf("DM_INFORMATION_RESIGN") < 0)
            {
                // A copy is added so that changes made here do not reach the shared table held on
                // GARRERIAMain.
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
        #endregion

    }
    #endregion
}
