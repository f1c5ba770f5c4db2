/*
 * Loads, filters and mails employee signature records kept in HR_EMPLOYEE_SIGN, building on
 * ObjectBase. The constructors decide whether rows are queried at once, and each of them ends by
 * defining the field list. The load methods share one DataSet: they clear the current DataTable
 * and refill the table named TableName, and loading by an id list also pulls the HR_DM_PART lookup
 * through LoadOtherDm. A static helper reads one employee's signature column as Base64 text
 * without an instance, and SendEmail renders a template from a row's table and mails that
 * employee.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;


namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Sign : ObjectBase
    {
        #region Contructor methods

        public Hr_Employee_Sign(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "HR_EMPLOYEE_SIGN")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are queried, but the field list is still built.
        /// </summary>
        public Hr_Employee_Sign(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_EMPLOYEE_SIGN")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// nodanhmuc goes to the base constructor; LoadOtherDm loads the HR_DM_PART lookup only
        /// while NoDanhmuc is false.
        /// </summary>
        public Hr_Employee_Sign(Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "HR_EMPLOYEE_SIGN", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller already holds, so no query runs here.
        /// </summary>
        public Hr_Employee_Sign(Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HR_EMPLOYEE_SIGN")
        {
            LoadFields();
        }

        #endregion Contructor methods

        #region ========================== Load Methods ==========================
        public override void LoadFields()
        {
            FieldCollection = new List<Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            // The same five columns are listed here, each name wrapped in # characters.
            ExcludedFieldList = "#EMPLOYEE_ID#SIGN_BY#SIGN_DATE#CREATED_BY#CREATED_DATE#";

        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_SIGN;
        }
        public override void LoadOtherDm()
        {
            string shareDMId = string.Empty;
            if (NoDanhmuc == false)
            {

                // The lookup is loaded at most once per DataSet: if a table named HR_DM_PART
                // already exists, nothing is queried. Only parts whose effective-to-ineligible
                // date range contains today are taken.
                if (this.DataSet.Tables.IndexOf(MasterTableName.HR_DM_PART) < 0)
                {
                    shareDMId = "#" + MasterTableName.HR_DM_PART + "#";
                    GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, MasterTableName.HR_DM_PART, "PART_ID,PART_CD,PART_NAME", "GET_DATE(GETDATE()) BETWEEN EIS.dbo.GET_DATE(DATE_EFFTIVE)  AND EIS.dbo.GET_DATE(INELIGIBLE_DATE)", shareDMId);
                }

            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, reloads the part lookup without checking NoDanhmuc or whether
            // the table already exists.
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, MasterTableName.HR_DM_PART, "PART_ID,PART_CD,PART_NAME");
        }

        #endregion ========================== Load Methods ==========================

        #region ========================== Update Methods ==========================

        #endregion ========================== Update Methods ==========================

        #region Store Procedure Method

        public override void LoadData()
        {
            // Filter pieces are joined with Keyword.AND_KEY; the first keeps only employees that
            // exist in HR_EMPLOYEE.
            string condittion = Keyword.AND_KEY + "EMPLOYEE_ID IN(SELECT EMPLOYEE_ID FROM HR_EMPLOYEE)";

            // Any base condition comes first, then either the organization filter or the
            // restriction IdManager builds from this table and the user's OrganizationID.
            if (base.Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    condittion = condittion + Keyword.AND_KEY + base.Condittion + Keyword.AND_KEY + this.GetOrganizationFilter();
                }
                else
                {
                    condittion = condittion + Keyword.AND_KEY + base.Condittion + Keyword.AND_KEY + GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }

            }
            else
            {
                if (IsOrganizationFilter)
                {
                    condittion = condittion + Keyword.AND_KEY + this.GetOrganizationFilter();
                }
                else
                {
                    condittion = condittion + Keyword.AND_KEY + GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }

            if (base.IdField.Length > 0)
            {
                condittion = condittion + Keyword.AND_KEY + base.IdField;

            }

            // Clearing first keeps rows from an earlier load out of the refilled table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(
                condittion);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

        }

        public override void LoadDataByID(object idvalue)
        {
            string condittion = Keyword.SQL_SELECT_SIMPLE + GARRERIAMain.BuildParameterName(IdField);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(
                condittion);

            // The id value is bound as a parameter named after IdField and typed by IdFieldType.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, idvalue);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // Re-read so DataTable points at the table LoadDataSet filled, even if it did not
            // exist before.
            DataTable = DataSet.Tables[TableName];

        }

        /// <summary>
        /// Needs no instance; returns an empty string when no value can be read.
        /// </summary>
        public static string LoadSignByte(Base.Systems.GARRERIAMain GarreriaMain, string employee_id)
        {
            string image_string = string.Empty;
            string condittion = string.Empty;
            condittion = Keyword.SQL_SELECT_SIMPLE + GarreriaMain.BuildParameterName("EMPLOYEE_ID");

            DbCommand dbCommand = GarreriaMain.DbMain.GetSqlStringCommand(
                condittion);

            GarreriaMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employee_id);

            // ExecuteScalar gives the first column of the first row, or null when there are no
            // rows.
            var binary = GarreriaMain.DbMain.ExecuteScalar(dbCommand);
            if (binary != null)
            {
                // A value that is not binary, such as DBNull for an empty column, fails the cast
                // and is swallowed, leaving the empty string; bytes 1,2,3 would become "AQID".
                try
                {
                    image_string = System.Convert.ToBase64String((byte[])binary);
                }
                catch (Exception)
                { }
            }

            return image_string;

        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            string keychr = ",";
            string tempKeyId = lisIdKey;
            // Duplicate ids are dropped in first-seen order, so "A,B,A" becomes "A,B"; repeated
            // empty entries also collapse to one.
            lisIdKey = string.Join(keychr, tempKeyId.Split(keychr.ToCharArray()).Distinct());


            // Rows are matched against the ID_STRING column of #TABLE_TEMP, while the list itself
            // is sent as the ID_STRING_LIST parameter.
            string condittion = "SELECT * FROM " + TableNameOrig + " WHERE " + IdField + " IN(SELECT ID_STRING FROM #TABLE_TEMP)";

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(condittion);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ID_STRING_LIST", DbType.String, lisIdKey);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            // Makes sure the HR_DM_PART lookup is present after the load.
            LoadOtherDm();
        }


        #endregion Store Procedure Method

        #region ========================== EMAIL ==========================

        public void SendEmail(System.Data.DataRow row, string TemplateId)
        {

            // The template is given the row's whole table, not just the row.
            GARRERIA.HRMBusiness.TempHtml.TemplateHtm oTemplateHtm = new GARRERIA.HRMBusiness.TempHtml.Rpt_Hr_Employee_Sign(GARRERIAMain, row.Table);
            string _emailTo = string.Empty;
            string tt_name = string.Empty;
            string title = string.Empty;
            string contents = string.Empty;

            try
            {
                // An empty HRM_SENDMAIL_APPROVE system variable turns sending off, and the method
                // returns without logging.
                if (string.IsNullOrEmpty(Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("HRM_SENDMAIL_APPROVE"))))
                {
                    return;
                }

                _emailTo = row[SecEmployeeCol.EMPLOYEE_EMAIL].ToString();

                if (!string.IsNullOrEmpty(_emailTo))
                {
                    oTemplateHtm.GetHtml(string.Empty, TemplateId);

                    title = oTemplateHtm.bindTitle(oTemplateHtm.mDataSet, oTemplateHtm.mtitle);
                    contents = oTemplateHtm.bindSource(oTemplateHtm.mDataSet, oTemplateHtm.mContent);

                    GARRERIA.ShareBusiness.HR.Sys_SendMail email = new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain, _emailTo, title, contents);


                    email.list_to = _emailTo;
                    bool ok = email.Send_Mail(false);
                    if (!ok)
                    {
                        // A false result from Send_Mail is logged with the address and subject.
                        Error_Log.Logging(GARRERIAMain, "", "", "EmailTo: " + _emailTo + "; Name: " + tt_name + "; Subject: " + title + "; Message: Send mail failed");
                    }
                }
                else
                {
                    // A missing address is logged rather than thrown.
                    Error_Log.Logging(GARRERIAMain, "", "", "EmailTo: " + _emailTo + "; Name: " + tt_name + "; Subject: " + title + "; Message: Nhân sự cần gửi email ko có email");
                }
            }
            catch (Exception ex)
            {
                // Any exception while rendering or sending is logged with its message, so it never
                // reaches the caller.
                Error_Log.Logging(GARRERIAMain, "", "", "EmailTo: " + _emailTo + "; Name: " + tt_name + "; Subject: " + title + "; Message: " + ex.Message);

            }


        }
        #endregion

    }

}
