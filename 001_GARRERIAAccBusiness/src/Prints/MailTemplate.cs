/*
 * Looks up one DM_EMAIL_TEMPLATE row by TEMPLATE_ID. Returns a two-element array of title and
 * body, taken from the email columns or the SMS columns.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.AccBusiness.Prints
{
    public class MailTemplate
    {
        public static object[] GetMailTemplate(GARRERIAMain mGARRERIAMain, string mTemplate_Id)
        {
            // A null id is treated as empty, and single quotes are doubled. For example, O'Brien
            // becomes O''Brien and stays inside the SQL literal.
            DataTable mTable =  mGARRERIAMain.TableManager.LoadTableWithFilter("DM_EMAIL_TEMPLATE", "TEMPLATE_ID='" + (mTemplate_Id ?? string.Empty).Replace("'", "''") + "'");
            // If no row matches, both elements stay null. If several rows match, only the first is
            // used.
            object[] mDataMail = new object[2];
            if (mTable.Rows.Count > 0)
            {
                mDataMail[0] = mTable.Rows[0]["TITLE"].ToString();
                mDataMail[1] = mTable.Rows[0]["BODY"].ToString();

            }
            return mDataMail;
        }

        /// <summary>
        /// Same lookup as GetMailTemplate, but it reads SMS_TITLE and SMS_BODY instead.
        /// </summary>
        public static object[] GetSMSTemplate(GARRERIAMain mGARRERIAMain, string mTemplate_Id)
        {
            DataTable mTable = mGARRERIAMain.TableManager.LoadTableWithFilter("DM_EMAIL_TEMPLATE", "TEMPLATE_ID='" + (mTemplate_Id ?? string.Empty).Replace("'", "''") + "'");
            object[] mDataMail = new object[2];
            if (mTable.Rows.Count > 0)
            {
                mDataMail[0] = mTable.Rows[0]["SMS_TITLE"].ToString();
                mDataMail[1] = mTable.Rows[0]["SMS_BODY"].ToString();

            }
            return mDataMail;
        }
    }
}
