/*
 * Manages the history of membership points and amounts. Instances load MEMBERSHIP_LOG rows
 * filtered by a caller-supplied condition. They also keep a lookup table of active membership
 * classes in the same DataSet and describe the log columns for the base object machinery. The
 * static InsertLog overloads each write one history entry. The entry goes either straight into the
 * local table or, on a child site of a multi-site setup, as a record handed to the data log. An
 * amount is converted into points with the class's point-to-amount rate. Two static readers total
 * the stored POINT or AMOUNT for one membership.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.POS
{
    [Serializable]
    public class Membership_Log : ObjectBase
    {
        #region Innitial
        /// <summary>
        /// The condition is stored before LoadData runs because LoadData appends it as the WHERE
        /// clause. An empty string loads every row, and a null one fails when its Length is read.
        /// </summary>
        public Membership_Log(GARRERIAMain ftsmain, string condition)
            :
            base(ftsmain, "MEMBERSHIP_LOG")
        {
            this.Condittion = condition ;
            this.LoadData();
            this.LoadFields();
        }
        public Membership_Log(GARRERIAMain ftsmain, string condition,bool isempty)
            :
            base(ftsmain, "MEMBERSHIP_LOG")
        {
            this.Condittion = condition;
            // With isempty true the condition is kept for later loads, but no rows are read now.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        public Membership_Log(GARRERIAMain ftsmain, DataSet ds, string condition)
            :
            base(ftsmain, ds, "MEMBERSHIP_LOG")
        {
            // No query runs here; the condition is only kept for a later reload of the supplied
            // DataSet.
            this.Condittion = condition ;
            this.LoadFields();
        }

        #endregion
        #region Overrides
        /// <summary>
        /// Builds the query as text. A non-empty FieldList replaces the asterisk, Condittion is
        /// appended verbatim after WHERE, and a non-empty IdField sets the order. For example, an
        /// empty FieldList, condition X and an empty IdField give select * from TableNameOrig where
        /// X.
        /// </summary>
        public override void LoadData()
        {
            string sql = "select * from " + this.TableNameOrig;
            if (this.FieldList.Length > 0)
                sql = "select " + this.FieldList + " from " + this.TableNameOrig;
            if (this.Condittion.Length > 0)
                sql += " where " + this.Condittion;
            if (this.IdField.Length > 0)
                sql += " order by " + this.IdField;
            // Clearing the held table first stops rows from a previous load from staying alongside
            // the new result.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, this.TableName);
            // Lookup tables are loaded after the main rows; LoadOtherDm fetches them only the
            // first time.
            LoadOtherDm();
        }
        /// <summary>
        /// Reloads only the row whose IdField equals idvalue. The value is bound as a parameter of
        /// type IdFieldType rather than written into the SQL text.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = String.Format("select * from {0} where {1} = {2}", this.TableNameOrig, this.IdField, GARRERIAMain.BuildParameterName(this.IdField));
            if (DataTable != null)
                DataTable.Clear();
            DbCommand myCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(myCommand, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(myCommand, this.DataSet, this.TableName);
            // DataTable is read back from the DataSet after the fill, so the property refers to
            // the filled table even if it was null before the call.
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// The IndexOf guard loads DM_MEMBERSHIP_CLASS once per DataSet: id, name and parent id,
        /// active rows only. Later LoadData calls reuse that table; RefreshDm is the path that
        /// reloads it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("DM_MEMBERSHIP_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_MEMBERSHIP_CLASS", "MEMBERSHIP_CLASS_ID,MEMBERSHIP_CLASS_NAME,MEMBERSHIP_CLASS_PARENT_ID", "ACTIVE=1");
                // The row keyed "00000" has its name replaced by the localized
                // MEMBERSHIP_CLASS_ALL message; if no such row exists, the table stays as loaded.
                DataRow row = this.DataSet.Tables["DM_MEMBERSHIP_CLASS"].Rows.Find("00000");
                if (row != null)
                {
                    row["MEMBERSHIP_CLASS_NAME"] = GARRERIAMain.MsgManager.Localize("MEMBERSHIP_CLASS_ALL");
                    // AcceptChanges marks the renamed row as unchanged, so the new caption does
                    // not appear as a pending modification in the DataSet.
                    row.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Does the same load and renaming as LoadOtherDm but without the existence check, so it
        /// fetches DM_MEMBERSHIP_CLASS again on every call.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_MEMBERSHIP_CLASS", "MEMBERSHIP_CLASS_ID,MEMBERSHIP_CLASS_NAME,MEMBERSHIP_CLASS_PARENT_ID", "ACTIVE=1");
            DataRow row = this.DataSet.Tables["DM_MEMBERSHIP_CLASS"].Rows.Find("00000");
            if (row != null)
            {
                row["MEMBERSHIP_CLASS_NAME"] = GARRERIAMain.MsgManager.Localize("MEMBERSHIP_CLASS_ALL");
                row.AcceptChanges();
            }
        }
        #endregion
        #region Field Collection
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY, a Guid, is the only column registered with true as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MEMBERSHIP_ID", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MEMBERSHIP_LOG_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MEMBERSHIP_LOG_DATE", DbType.Date,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Decimal,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT", DbType.Decimal,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SMS_SENT", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL_SENT", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
        }
        #endregion
        #region Public Function

        /// <summary>
        /// Writes one log entry dated today under a new Guid key. With isamount true, value is a
        /// money amount: AMOUNT is value rounded by Functions.Round to DECIMAL_AMOUNT places, and
        /// POINT is value divided by the class's point-to-amount rate, rounded to DECIMAL_POINT
        /// places. For example, value 250000 with rate 10000 gives 25 points. With isamount false,
        /// value is already in points and AMOUNT is 0.
        /// </summary>
        public static void InsertLog(GARRERIAMain ftsmain, string membership_log_type, string membership_type_id, string membership_id, decimal value, bool isamount)
        {
            int decimal_amount = (int)ftsmain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_point = (int)ftsmain.SystemVars.GetSystemVar("DECIMAL_POINT");
            // The rate is used as a divisor only when isamount is true; a rate of zero on that
            // path throws DivideByZeroException.
            decimal pointtoamount = Dm_Membership_Class.GetPointToAmount(ftsmain, membership_type_id);
            Guid pr_key = Guid.NewGuid();
            // Single-site installs write the row directly with a parameterized INSERT and return
            // at once.
            if (!ftsmain.IsMultiSite)
            {
                string sql = "insert MEMBERSHIP_LOG(PR_KEY,MEMBERSHIP_LOG_TYPE,MEMBERSHIP_ID,MEMBERSHIP_LOG_DATE,AMOUNT,POINT,USER_ID,ORGANIZATION_ID,SMS_SENT,EMAIL_SENT) values ("
                            + ftsmain.BuildParameterName("PR_KEY") + ","
                            + ftsmain.BuildParameterName("MEMBERSHIP_LOG_TYPE") + ","
                            + ftsmain.BuildParameterName("MEMBERSHIP_ID") + ","
                            + ftsmain.BuildParameterName("MEMBERSHIP_LOG_DATE") + ","
                            + ftsmain.BuildParameterName("AMOUNT") + ","
                            + ftsmain.BuildParameterName("POINT") + ","
                            + ftsmain.BuildParameterName("USER_ID") + ","
                            + ftsmain.BuildParameterName("ORGANIZATION_ID") + ","
                            + ftsmain.BuildParameterName("SMS_SENT") + ","
                            + ftsmain.BuildParameterName("EMAIL_SENT") + ")";
                DbCommand myCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(myCommand, "PR_KEY", DbType.Guid, pr_key);
                ftsmain.DbMain.AddInParameter(myCommand, "MEMBERSHIP_LOG_TYPE", DbType.String, membership_log_type);
                ftsmain.DbMain.AddInParameter(myCommand, "MEMBERSHIP_ID", DbType.String, membership_id);
                // DbType.Date with DateTime.Today stores only the day, so all entries made on one
                // day share the same log date.
                ftsmain.DbMain.AddInParameter(myCommand, "MEMBERSHIP_LOG_DATE", DbType.Date, DateTime.Today);
                if (isamount)
                {
                    ftsmain.DbMain.AddInParameter(myCommand, "AMOUNT", DbType.Decimal, Functions.Round(value, decimal_amount));
                    ftsmain.DbMain.AddInParameter(myCommand, "POINT", DbType.Decimal, Functions.Round(value / pointtoamount, decimal_point));
                }
                else
                {
                    ftsmain.DbMain.AddInParameter(myCommand, "AMOUNT", DbType.Decimal, 0);
                    ftsmain.DbMain.AddInParameter(myCommand, "POINT", DbType.Decimal, Functions.Round(value, decimal_point));
                }
                ftsmain.DbMain.AddInParameter(myCommand, "USER_ID", DbType.String, ftsmain.UserInfo.UserID);
                ftsmain.DbMain.AddInParameter(myCommand, "ORGANIZATION_ID", DbType.Int32, ftsmain.UserInfo.OrganizationID);
                // New entries always start with both sent flags cleared.
                ftsmain.DbMain.AddInParameter(myCommand, "SMS_SENT", DbType.Int16, 0);
                ftsmain.DbMain.AddInParameter(myCommand, "EMAIL_SENT", DbType.Int16, 0);
                ftsmain.DbMain.ExecuteNonQuery(myCommand);
                return;
            }
            // Reached only in multi-site mode. An entry is produced only on a child site where the
            // communicate manager reports MEMBERSHIP_LOG as both bound and visible; otherwise
            // nothing is written at all.
            if (ftsmain.IsMultiSite && ftsmain.IsChildSite && ftsmain.CommunicateManager.IsBoundField("MEMBERSHIP_LOG") && ftsmain.CommunicateManager.IsVisibleField("MEMBERSHIP_LOG"))
            {
                Global.Business.ShareBusiness.POS.Membership_Log membershiplog = new Global.Business.ShareBusiness.POS.Membership_Log();
                // The entry is built as a Global business object marked New, with IdValue and
                // Pr_Key set to the same Guid. It follows the same amount and point rules as the
                // direct insert.
                membershiplog.DataState = Global.Classes.DataState.New;
                membershiplog.IdValue = pr_key;
                membershiplog.Pr_Key = pr_key;
                membershiplog.Membership_Log_Type = membership_log_type;
                membershiplog.Membership_Id = membership_id;
                membershiplog.Membership_Log_Date = DateTime.Today;
                if (isamount)
                {
                    membershiplog.Amount = Functions.Round(value, decimal_amount);
                    membershiplog.Point = Functions.Round(value / pointtoamount, decimal_point);
                }
                else
                {
                    membershiplog.Amount = decimal.Zero;
                    membershiplog.Point = Functions.Round(value, decimal_point);
                }
                membershiplog.User_Id = ftsmain.UserInfo.UserID;
                membershiplog.Organization_Id = ftsmain.UserInfo.OrganizationID;
                membershiplog.Sms_Sent = 0;
                membershiplog.Email_Sent = 0;
                    // The record is handed to the data log under the MEMBERSHIP_LOG name instead
                    // of being inserted here.
                    Base.Business.Data_Log.InsertDataLog(ftsmain, "MEMBERSHIP_LOG", membershiplog);
            }
        }
        /// <summary>
        /// Works like the overload above, but both the direct insert and the data-log call run
        /// inside the caller's transaction. The entry is therefore committed or rolled back
        /// together with the caller's other work, and the caller owns tran and must finish it.
        /// </summary>
        public static void InsertLog(GARRERIAMain ftsmain, string membership_log_type, string membership_type_id, string membership_id, decimal value, bool isamount, DbTransaction tran)
        {
            int decimal_amount = (int)ftsmain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_point = (int)ftsmain.SystemVars.GetSystemVar("DECIMAL_POINT");
            decimal pointtoamount = Dm_Membership_Class.GetPointToAmount(ftsmain, membership_type_id);
            Guid pr_key = Guid.NewGuid();
            if (!ftsmain.IsMultiSite)
            {
                string sql = "insert MEMBERSHIP_LOG(PR_KEY,MEMBERSHIP_LOG_TYPE,MEMBERSHIP_ID,MEMBERSHIP_LOG_DATE,AMOUNT,POINT,USER_ID,ORGANIZATION_ID,SMS_SENT,EMAIL_SENT) values ("
                            + ftsmain.BuildParameterName("PR_KEY") + ","
                            + ftsmain.BuildParameterName("MEMBERSHIP_LOG_TYPE") + ","
                            + ftsmain.BuildParameterName("MEMBERSHIP_ID") + ","
                            + ftsmain.BuildParameterName("MEMBERSHIP_LOG_DATE") + ","
                            + ftsmain.BuildParameterName("AMOUNT") + ","
                            + ftsmain.BuildParameterName("POINT") + ","
                            + ftsmain.BuildParameterName("USER_ID") + ","
                            + ftsmain.BuildParameterName("ORGANIZATION_ID") + ","
                            + ftsmain.BuildParameterName("SMS_SENT") + ","
                            + ftsmain.BuildParameterName("EMAIL_SENT") + ")";
                DbCommand myCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(myCommand, "PR_KEY", DbType.Guid, pr_key);
                ftsmain.DbMain.AddInParameter(myCommand, "MEMBERSHIP_LOG_TYPE", DbType.String, membership_log_type);
                ftsmain.DbMain.AddInParameter(myCommand, "MEMBERSHIP_ID", DbType.String, membership_id);
                ftsmain.DbMain.AddInParameter(myCommand, "MEMBERSHIP_LOG_DATE", DbType.Date, DateTime.Today);
                if (isamount)
                {
                    ftsmain.DbMain.AddInParameter(myCommand, "AMOUNT", DbType.Decimal, Functions.Round(value, decimal_amount));
                    ftsmain.DbMain.AddInParameter(myCommand, "POINT", DbType.Decimal, Functions.Round(value / pointtoamount, decimal_point));
                }
                else
                {
                    ftsmain.DbMain.AddInParameter(myCommand, "AMOUNT", DbType.Decimal, 0);
                    ftsmain.DbMain.AddInParameter(myCommand, "POINT", DbType.Decimal, Functions.Round(value, decimal_point));
                }
                ftsmain.DbMain.AddInParameter(myCommand, "USER_ID", DbType.String, ftsmain.UserInfo.UserID);
                ftsmain.DbMain.AddInParameter(myCommand, "ORGANIZATION_ID", DbType.Int32, ftsmain.UserInfo.OrganizationID);
                ftsmain.DbMain.AddInParameter(myCommand, "SMS_SENT", DbType.Int16, 0);
                ftsmain.DbMain.AddInParameter(myCommand, "EMAIL_SENT", DbType.Int16, 0);
                ftsmain.DbMain.ExecuteNonQuery(myCommand,tran);
                return;
            }
            if (ftsmain.IsMultiSite && ftsmain.IsChildSite && ftsmain.CommunicateManager.IsBoundField("MEMBERSHIP_LOG") && ftsmain.CommunicateManager.IsVisibleField("MEMBERSHIP_LOG"))
            {
                Global.Business.ShareBusiness.POS.Membership_Log membershiplog = new Global.Business.ShareBusiness.POS.Membership_Log();
                membershiplog.DataState = Global.Classes.DataState.New;
                membershiplog.IdValue = pr_key;
                membershiplog.Pr_Key = pr_key;
                membershiplog.Membership_Log_Type = membership_log_type;
                membershiplog.Membership_Id = membership_id;
                membershiplog.Membership_Log_Date = DateTime.Today;
                if (isamount)
                {
                    membershiplog.Amount = Functions.Round(value, decimal_amount);
                    membershiplog.Point = Functions.Round(value / pointtoamount, decimal_point);
                }
                else
                {
                    membershiplog.Amount = decimal.Zero;
                    membershiplog.Point = Functions.Round(value, decimal_point);
                }
                membershiplog.User_Id = ftsmain.UserInfo.UserID;
                membershiplog.Organization_Id = ftsmain.UserInfo.OrganizationID;
                membershiplog.Sms_Sent = 0;
                membershiplog.Email_Sent = 0;
                Base.Business.Data_Log.InsertDataLog(ftsmain, "MEMBERSHIP_LOG", membershiplog,tran);

            }
        }
        #endregion
        public override void LogData(DataSet ds)
        {

        }

        public static decimal GetPointOfMembership(GARRERIAMain ftsmain, string membership_id)
        {
            // The total is the SQL SUM of POINT over all log rows of the given membership, with
            // the id bound as a parameter.
            string sql = String.Format("select sum(POINT) as POINT from MEMBERSHIP_LOG where MEMBERSHIP_ID = {0}", ftsmain.DbMain.BuildParameterName("MEMBERSHIP_ID"));
            DbCommand myCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(myCommand, "MEMBERSHIP_ID", DbType.String, membership_id);
            object totalPoint = ftsmain.DbMain.ExecuteScalar(myCommand);
            // SUM over no matching rows returns NULL, which comes back as DBNull, and a null
            // result is also treated as zero. A non-null result is unboxed as decimal, so the
            // provider must return the sum as decimal.
            if (totalPoint != null && totalPoint != DBNull.Value)
                return (decimal)totalPoint;
            else
                return decimal.Zero;
        }
        /// <summary>
        /// Same pattern as GetPointOfMembership, applied to AMOUNT: no rows or a NULL sum yield 0.
        /// </summary>
        public static decimal GetAmountOfMembership(GARRERIAMain ftsmain, string membership_id)
        {
            string sql = String.Format("select sum(AMOUNT) as AMOUNT from MEMBERSHIP_LOG where MEMBERSHIP_ID = {0}", ftsmain.DbMain.BuildParameterName("MEMBERSHIP_ID"));
            DbCommand myCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(myCommand, "MEMBERSHIP_ID", DbType.String, membership_id);
            object totalAmount = ftsmain.DbMain.ExecuteScalar(myCommand); 
            if (totalAmount != null && totalAmount != DBNull.Value)
                return (decimal)totalAmount;
            else
                return decimal.Zero;
        }

        public override void SetRole()
        {
            // Binds this object to the MEMBERSHIP_LOG entry of GARRERIAFunctionCollection.
            GARRERIAFunction = GARRERIAFunctionCollection.MEMBERSHIP_LOG;
        }
    }

   
}
