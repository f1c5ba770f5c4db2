/*
 * Business object for the POS_SEND_SMS_CD table that works on a DataSet handed in by the caller,
 * together with a Pos_Send_Sms_CdManage reference and a transaction id. The constructor stores
 * both, then builds the field list. AddNew fills each new row with the transaction id, the user's
 * organization, a waiting SMS status and, when found, a branch label looked up from DM_BRANCH by
 * the current user. CheckBusinessRules runs the base checks, then rejects any row that is not
 * deleted and has a blank organization.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// Class gửi tin nhắn SMS - Pos_Send_Sms_Cd
    /// </summary>
    public class Pos_Send_Sms_Cd : ObjectBase
    {
        #region
        //Private variable for public properties
        private Pos_Send_Sms_CdManage mPos_Send_Sms_CdManage;
        /// <summary>
        /// Starts empty and is replaced by the constructor's tran_id; AddNew writes it into
        /// TRAN_ID.
        /// </summary>
        private string mTranId = string.Empty;
        #endregion
        #region Contructor
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="ftsmain">GARRERIA main object</param>
        /// <param name="dataset">Dataset</param>
        /// <param name="tran_id">Tran_Id</param>
        /// <param name="_Pos_Send_Sms_CdManage">Pos_Send_Sms_CdManage object</param>
        public Pos_Send_Sms_Cd(GARRERIAMain ftsmain, DataSet dataset, string tran_id, Pos_Send_Sms_CdManage _Pos_Send_Sms_CdManage)
            : base(ftsmain, dataset, "POS_SEND_SMS_CD", true)
        {
            // TranId is set before LoadFields, so the transaction id is in place before any row
            // can be added.
            this.mPos_Send_Sms_CdManage = _Pos_Send_Sms_CdManage;
            this.TranId = tran_id;
            this.LoadFields();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Tran_Id
        /// </summary>
        public string TranId
        {
            set { this.mTranId = value; }
            get { return this.mTranId; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Load vào cấu trúc trường
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on every call. SYSTEM_FILE is declared as DbType.Object, ACTIVE
            // and DATACODING as Int16, and AMOUNT as Decimal.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTENT_SMS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_FILE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYSTEM_FILE", DbType.Object));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_SMS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LABEL_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATACODING", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEND_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Decimal));


        }

        /// <summary>
        /// Thêm 1 dòng mới cho bảng POS_SEND_SMS_CD
        /// </summary>
        /// <returns>Trả về hàng mới</returns>
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            newrow["TRAN_ID"] = this.TranId;
            newrow["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
            // Every new row starts in the WAIT status of Pos_Send_Sms_Status.
            newrow["STATUS_SMS"] = Pos_Send_Sms_Status.WAIT;
            // The branch label is looked up by the user id: the LIKE only narrows the rows, and
            // the first branch whose SEC_USER_ID list holds the user id as a whole item gives
            // the label.
            string sql = "SELECT LABEL_ID, SEC_USER_ID FROM DM_BRANCH WHERE SEC_USER_ID LIKE " + this.GARRERIAMain.BuildParameterName("SEC_USER_ID");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The pattern "%" + user id + "%" is a substring match, so user "U1" also matches a
            // list holding only "U10". The InList test below drops such rows.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "SEC_USER_ID", DbType.String, "%" + this.GARRERIAMain.UserInfo.UserID + "%");
            foreach (DataRow branch in this.GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_BRANCH").Rows)
            {
                // Branches with a null LABEL_ID are skipped. If no branch passes, LABEL_ID is left
                // as base.AddNew set it.
                if (branch["LABEL_ID"] != DBNull.Value && Functions.InList(this.GARRERIAMain.UserInfo.UserID, branch["SEC_USER_ID"].ToString()))
                {
                    newrow["LABEL_ID"] = branch["LABEL_ID"].ToString();
                    // The first passing branch wins; the query has no ORDER BY, so with several
                    // matches the chosen label depends on row order.
                    break;
                }
            }
            // EndEdit commits the values written above to the row before it is handed back.
            newrow.EndEdit();
            return newrow;
        }

        /// <summary>
        /// Lập function cho đối tượng nghiệp vụ.
        /// </summary>
        public override void SetRole()
        {
            // Unlike the sale view, the function is a fixed entry of GARRERIAFunctionCollection
            // and does not depend on TranId.
            this.GARRERIAFunction = GARRERIAFunctionCollection.POS_SEND_SMS_CD;
        }



        /// <summary>
        /// Kiểm tra các quy tắc nghiệp vụ.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, so their exceptions come before this organization check.
            base.CheckBusinessRules();
            foreach (DataRow row in this.DataTable.Rows)
            {
                // Deleted rows are skipped, because reading a field of a deleted DataRow throws
                // DeletedRowInaccessibleException.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                else
                {
                    // ToString on DBNull gives an empty string, so a null, empty or all-space
                    // ORGANIZATION_ID all fail this test.
                    if (row["ORGANIZATION_ID"].ToString().Trim() == string.Empty)
                    {
                        // The first bad row stops the check with an exception naming the table and
                        // the ORGANIZATION_ID field; later rows are not checked.
                        throw new GARRERIAException(null, "Đơn vị không được để trắng", this.TableName, "ORGANIZATION_ID", 0);
                    }
                }
            }
        }

        #endregion
    }
}
