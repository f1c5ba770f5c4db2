/*
 * Loads Hr_Kaizen_Feedback rows into the base object's DataSet, filtered by initiative and, when
 * an initiative is given, also by approving employee. It also creates new feedback rows with a
 * generated key and audit defaults. Callers set INITIATIVE_ID and EMPLOYEE_ID_APPROVED before
 * LoadData, or use LoadEmptyData to get an empty table plus the User_Info lookup table. AddNew
 * builds rows from the current DataTable, so one of these loads must have run first. Each load
 * clears the current table and then points DataTable at the refilled one.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Đại diện cho 1 bảng Hr_Kaizen_Feedback Trong CSDL
    /// </summary>
    public class Hr_Kaizen_Feedback : ObjectBase
    {
        #region <<Các biến thực thể cua bảng Hr_Kaizen_Feedback trong CSDL!>>
        public String INITIATIVE_ID;
        public String user_id;
        /// <summary>
        /// Acts as a filter only when INITIATIVE_ID is set as well; on its own it has no effect on
        /// LoadData.
        /// </summary>
        public String EMPLOYEE_ID_APPROVED;
        #endregion

        #region <<Các hàm khời tạo của bảng Hr_Kaizen_Feedback>>
        /// <summary>
        /// Both filter fields are still null here, so the LoadData call in this constructor reads
        /// every feedback row.
        /// </summary>
        public Hr_Kaizen_Feedback(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Kaizen_Feedback")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true nothing is queried, so LoadData or LoadEmptyData must run before
        /// DataTable is used or AddNew is called.
        /// </summary>
        public Hr_Kaizen_Feedback(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Hr_Kaizen_Feedback")
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// NoDanhmuc goes to the base constructor, and LoadOtherDm reads a member of that name to
        /// skip loading User_Info.
        /// </summary>
        public Hr_Kaizen_Feedback(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Hr_Kaizen_Feedback", NoDanhmuc)
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            this.LoadFields();
        }
        #endregion


        #region <<Các hàm tải dữ liệu cho dối tượng>>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // ID is a Guid, and AddNew fills it on the client side with Guid.NewGuid.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INITIATIVE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID_APPROVED", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedUser", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedDate", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRUST_LEVEL", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedBy", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedSourceID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedBy", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedSourceID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedLastTime", System.Data.DbType.DateTime, false));
            // Lists ID and CreatedDate, the two columns that AddNew fills itself with a new Guid
            // and the current time.
            this.ExcludedFieldList = "ID,CreatedDate";
        }

        /// <summary>
        /// Hàm tải dữ liệu các bảng danh mục mà có quan hệ tới bảng Hr_Kaizen_Feedback
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                #region <<Load các bảng danh mục liên quan>>

                // Loads User_Info only when this DataSet does not already hold it, so repeated
                // calls do not fetch it again.
                if (DataSet.Tables.IndexOf("User_Info") < 0)
                {
                    DataTable dtUserInfo = GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "User_Info");
                }
                #endregion
            }
        }

        /// <summary>
        /// Trả về tên bảng dùng để tạo câu truy vấn
        /// </summary>
        private string GetTableName()
        {
            return "Hr_Kaizen_Feedback";
        }

        /// <summary>
        /// Tải dữ liệu rỗng bảng Hr_Kaizen_Feedback
        /// </summary>
        public override void LoadEmptyData()
        {
            // 1<0 returns no rows, only the schema, so the result is an empty table ready for
            // AddNew.
            string Query = ParamManager.AddWhereClause(GetTableName(), "1<0");
            DbCommand cmdToExecute = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmdToExecute, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // Only this load path brings in the lookup table; LoadData does not.
            LoadOtherDm();
        }

        /// <summary>
        /// Tải dữ liệu bảng Hr_Kaizen_Feedback kèm theo tham số
        /// </summary>
        public override void LoadData()
        {
            // Example: INITIATIVE_ID "I1" with EMPLOYEE_ID_APPROVED "E7" yields both conditions
            // joined by AND. INITIATIVE_ID "I1" with an empty approver filters on the initiative
            // alone. An empty INITIATIVE_ID loads every row whatever the approver value.
            string Query = ParamManager.AddWhereClause(GetTableName(), "1=1");
            if (!String.IsNullOrEmpty(INITIATIVE_ID))
                Query = ParamManager.AddAndWhereClause(Query, "INITIATIVE_ID=@InitiativeId");
            // The approver filter is added only when INITIATIVE_ID and EMPLOYEE_ID_APPROVED are
            // both set.
            if (!String.IsNullOrEmpty(INITIATIVE_ID) && !String.IsNullOrEmpty(EMPLOYEE_ID_APPROVED))
                Query = ParamManager.AddAndWhereClause(Query, "EMPLOYEE_ID_APPROVED=@EMPLOYEE_ID_APPROVED");
            DbCommand cmdToExecute = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            // Clearing first stops the fill from leaving rows of the previous load beside the new
            // ones.
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            // Both filter parameters are always attached, even when their conditions were not
            // added. The name InitiativeId must match the @InitiativeId placeholder, not the
            // column name.
            GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "InitiativeId", System.Data.DbType.String, INITIATIVE_ID);
            GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "EMPLOYEE_ID_APPROVED", System.Data.DbType.String, EMPLOYEE_ID_APPROVED);
            GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "CreatedBy", System.Data.DbType.String, GARRERIAMain.UserInfo.UserID);
            GARRERIAMain.DbMain.LoadDataSet(cmdToExecute, DataSet, this.TableName);
            // DataTable is re-read so it refers to the table just filled.
            DataTable = DataSet.Tables[this.TableName];
        }

        public void GetDatabyCustomerID()
        {
            string query = ParamManager.AddWhereClause(GetTableName(), "CustomerId=@CustomerId");
            DbCommand cmdToExecute = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmdToExecute, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }
        #endregion

        #region <<Thêm mới dòng trong bảng Hr_Kaizen_Feedback>>
        /// <summary>
        /// DataTable must already be loaded with this table's schema, because NewRow takes its
        /// columns from it and each assignment below needs that column to exist. The rest of the
        /// row, such as INITIATIVE_ID and user_id, is left for the caller to fill.
        /// </summary>
        public override DataRow AddNew()
        {

            DataRow row = DataTable.NewRow();
            // The key is created here, so each new row has a unique ID before it is ever saved.
            row["ID"] = Guid.NewGuid();
            // A new piece of feedback starts with a trust level of 1.
            row["TRUST_LEVEL"] = 1;
            // Creator and updater both start as the current user, so the audit columns agree on a
            // fresh row.
            row["CreatedBy"] = GARRERIAMain.UserInfo.UserID;
            row["CreatedSourceID"] = "";
            row["UpdatedBy"] = GARRERIAMain.UserInfo.UserID;
            row["UpdatedSourceID"] = DateTime.Now;
            row["UpdatedLastTime"] = DateTime.Now;
            #region <<Giá trị mặc định được hiển thị trên lưới cho người dùng chọn>>
            // The current local time is shown on the grid as the default creation date.
            row["CreatedDate"] = DateTime.Now;
            #endregion

            // Adding the row puts it into DataTable as a pending addition, and it is returned so
            // the caller can set the remaining columns.
            DataTable.Rows.Add(row);
            return row;
        }
        #endregion
    }
}
