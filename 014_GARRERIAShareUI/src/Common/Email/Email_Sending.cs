/*
 * Maps the EMAIL_SENDING table through ObjectBase and gives EmailManager.SendToTable a row object
 * for outgoing mail. New rows start with STATUS "PENDING". CheckBusinessRules walks every
 * non-deleted row and rejects an empty sender or To field, and any To, CC or BCC address that
 * fails the same pattern EmailManager uses. Addresses are split with EmailManager.GetEmailList, so
 * ';', ',', '/' and spaces are handled the same way as when sending.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;

using GARRERIA.Base.Systems;
using System.Text.RegularExpressions;

namespace GARRERIA.ShareUI.Common.Email
{
    public class Email_Sending : ObjectBase
    {
        public Email_Sending(GARRERIAMain ftsmain)
            : base(ftsmain, "EMAIL_SENDING")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped, so the table starts without stored rows; the
        /// DataSet constructor uses rows already supplied.
        /// </summary>
        public Email_Sending(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "EMAIL_SENDING")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        public Email_Sending(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "EMAIL_SENDING")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Only PR_KEY is registered with the flag set to true. SendToTable fills some of these
            // columns, and the rest keep whatever AddNew or the database gives them.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_FROM", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_TO", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_CC", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_BCC", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBJECT", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BODY", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_PROCESS", System.Data.DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SENDING_DATE", System.Data.DbType.Date, false));
        }

        public override System.Data.DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            // Every new row, including each one made by SendToTable, starts as "PENDING".
            dr["STATUS"] = "PENDING";

            return dr;
        }

        public bool CheckValidEmail(string Email)
        {
            // This uses the same pattern as EmailManager.CheckValidEmail, so both places accept
            // and reject the same addresses.
            const string strRegex = @"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";

            if ((System.Text.RegularExpressions.Regex.IsMatch(Email, strRegex)))
                return true;
            else
                return false;
        }

        public override void CheckBusinessRules()
        {
            int index = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their fields would throw
                // DeletedRowInaccessibleException.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // EMAIL_FROM is only checked for being non-blank; its address format is not
                    // tested.
                    if ((dr["EMAIL_FROM"].ToString().Trim().Length == 0))
                    {
                        throw new GARRERIAException(null, "MSG_EMAIL_FROM_INVALID", TableName, "", index);
                    }

                    if ((dr["EMAIL_TO"].ToString().Trim().Length == 0))
                    {
                        throw new GARRERIAException(null, "MSG_EMAIL_TO_INVALID", TableName, "", index);
                    }

                    // The first failing address throws, so later rows are not checked.
                    foreach (string email in EmailManager.GetEmailList(dr["EMAIL_TO"].ToString()))
                    {
                        if (! CheckValidEmail(email.Trim()))
                            throw new GARRERIAException("MSG_EMAIL_TO_INVALID");
                    }


                    // An empty or DBNull column gives "" from ToString and so an empty list, which
                    // passes; this covers EMAIL_BCC, which SendToTable never sets.
                    foreach (string email in EmailManager.GetEmailList(dr["EMAIL_CC"].ToString()))
                    {
                        if (!CheckValidEmail(email))
                            throw new GARRERIAException("MSG_EMAIL_CC_INVALID");
                    }

                    foreach (string email in EmailManager.GetEmailList(dr["EMAIL_BCC"].ToString()))
                    {
                        if (!CheckValidEmail(email))
                            throw new GARRERIAException("MSG_EMAIL_BCC_INVALID");
                    }

                }
            }
        }
    }
}
