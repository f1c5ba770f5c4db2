/*
 * Creates new register rows with default values and builds notification mails from them. Both mail
 * methods read lookup tables from the shared DataSet, fill a template taken from htmlbody, and
 * hand the result to Send_Mail through the list_to, subject_mail and htmlBody fields of the shared
 * cb95559af9d7067a0492dbe701b073801 object. Those fields are overwritten before every send, so
 * they must be set each time before Send_Mail is called. SendMail sends once per matched entry of
 * a semicolon-separated list. SendMailFeedBack sends a single mail to every matched typist
 * address.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        /// <summary>
        /// The base row is filled with a fresh Guid, a counter of "1", status WAIT and the current
        /// user. sttRec takes the server clock, while the four date columns take the local clock,
        /// so the two can differ.
        /// </summary>
        public override DataRow AddNew()
        {
            //Mặc định
            DataRow drCurrent = base.AddNew();
            drCurrent[TextConstant.Hr_Vm_Register_recID] = Guid.NewGuid();
            drCurrent[TextConstant.Hr_Vm_Register_sttRec] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            drCurrent[TextConstant.Hr_Vm_Register_modCounter] = "1";
            drCurrent[TextConstant.Hr_Vm_Register_dateUpdate] = DateTime.Now;
            drCurrent[TextConstant.Hr_Vm_Register_dateCreate] = DateTime.Now;
            drCurrent[TextConstant.Hr_Vm_Register_dateApprove] = DateTime.Now;
            drCurrent[TextConstant.Hr_Vm_Register_dateEntered] = DateTime.Now;
            drCurrent[TextConstant.Hr_Vm_Register_status] = Hr_Vm_Register_Status.WAIT;
            drCurrent[TextConstant.Hr_Vm_Register_userID] = GARRERIAMain.UserInfo.UserID;
            // Edits are committed with EndEdit before the row is returned, so callers receive a
            // row with no pending edit.
            drCurrent.EndEdit();
            return drCurrent;
        }
        /// <summary>
        /// Sends one mail per non-empty entry of the skill row's print_username list. A mail goes
        /// out only when that entry also matches a WTypist recID.
        /// </summary>
        public void SendMail(DataRow row)
        { 
            var ad_HostMail = GARRERIAMain.SystemVars[TextConstant.SystemVars_ad_HostMail].ToString();
            var tieu_de = string.Empty;
            var noi_dung = string.Empty;
            var cc = string.Empty;
            var gui_tu = string.Empty;
            var body = string.Empty;
            var email_not_null= string.Empty;
            // The filter is the recID prefix constant, then the row's typist id, then the AND
            // constant. If nothing matches, tieu_de stays empty and the subject starts with the
            // prefix.
            var wtypistIDs = DataSet.Tables[TextConstant.Hr_Vm_Register_WTypist].Select(string.Concat(TextConstant.Hr_Vm_Register_WTypist_recID,row[TextConstant.Hr_Vm_Register_typistID].ToString(),TextConstant.AND));
            if (wtypistIDs.Length > 0)
            {
                tieu_de = wtypistIDs[0][TextConstant.Hr_Vm_Register_WTypist_typistName].ToString();
            }
            // If no skill row matches, email_not_null stays empty. Split then yields one empty
            // entry, so the loop sends nothing.
            var hr_Vm_Skills = DataSet.Tables[TextConstant.Hr_Vm_Register_Skill].Select(string.Concat(TextConstant.Hr_Vm_Register_Skill_skillID, row[TextConstant.Hr_Vm_Register_skillID].ToString(), TextConstant.AND));
            if (hr_Vm_Skills.Length > 0)
            {
                email_not_null = hr_Vm_Skills[0]["print_username"].ToString();
            }
            var tempEmailNotNull = email_not_null;
            // For example, "a;;b" splits into "a", "" and "b". The empty entry is skipped, so only
            // two iterations build a mail.
            var mails = tempEmailNotNull.Split(';');
            for (var i=0; i< mails.Length; i++)
            {
                if(mails[i] != "")
                {
                    // The body is reloaded from htmlbody on each pass, so one recipient's
                    // replacement never leaks into the next.
                    body = this.htmlbody;
                    // This array and the one below differ only in the status constant, APPROVAL
                    // here and CANCEL there. Convert.ToInt16 throws when quantity is DBNull or
                    // outside -32768 to 32767.
                    var emailNotNull0 = new string[]
                    {
                        ad_HostMail,
                        TextConstant.MK_Register_Vm_Link_Query,
                        row["person_display"].ToString(),
                        TextConstant.MK_Register_Vm_Link_Status,
                        GARRERIA.ShareBusiness.HR.Hr_Vm_Register_Status.APPROVAL,
                        "#filedinh_kem#",
                        mails[i],
                        "#giohen#",
                        Convert.ToInt16(row[TextConstant.Hr_Vm_Register_quantity]).ToString()
                    };
                    cc = string.Concat(emailNotNull0);
                    var emailNotNull = new string[]
                    {
                        ad_HostMail,
                        TextConstant.MK_Register_Vm_Link_Query,
                        row["person_display"].ToString(),
                        TextConstant.MK_Register_Vm_Link_Status,
                        GARRERIA.ShareBusiness.HR.Hr_Vm_Register_Status.CANCEL,
                        "#filedinh_kem#",
                        mails[i],
                        "#giohen#",
                        Convert.ToInt16(row[TextConstant.Hr_Vm_Register_quantity]).ToString()
                    };
                    var toMail = string.Concat(emailNotNull);
                    // The current list entry is matched against WTypist recID. When there is no
                    // match, the entry is skipped without sending.
                    var mailHosts = DataSet.Tables[TextConstant.Hr_Vm_Register_WTypist].Select(string.Concat(TextConstant.Hr_Vm_Register_WTypist_recID,mails[i], TextConstant.AND));
                    if (mailHosts.Length > 0)
                    {
                        // The sender string is the typist's Email, then the from-name constant,
                        // then the typistName.
                        gui_tu = string.Concat(mailHosts[0][TextConstant.Hr_Vm_Register_WTypist_Email].ToString(),TextConstant.MK_Register_Vm_Mail_From_Name,mailHosts[0][TextConstant.Hr_Vm_Register_WTypist_typistName].ToString());
                        noi_dung = string.Concat(tieu_de, TextConstant.MK_Register_Vm_Subject_Prefix, row[TextConstant.Hr_Vm_Register_typistID].ToString(), TextConstant.MK_Register_Vm_Subject_Suffix);
                        var htmlBody = body;
                        var oldValue = "{null}";
                        var array = new string[]
                        {
                            "#ma_bo_phan#",
                            cc,
                            "#guitu#",
                            toMail,
                            "#email#"
                        };
                        // Replace changes every "{null}" in the template. If the template has
                        // none, the body is sent unchanged.
                        body = htmlBody.Replace(oldValue, string.Concat(array));
                        // These three fields are set again on each iteration before Send_Mail, so
                        // each send uses the current recipient's values.
                        this.cb95559af9d7067a0492dbe701b073801.list_to = gui_tu;
                        this.cb95559af9d7067a0492dbe701b073801.subject_mail = noi_dung;
                        this.cb95559af9d7067a0492dbe701b073801.htmlBody = body;
                        var isContinue = cb95559af9d7067a0492dbe701b073801.Send_Mail(true);
                    }
                }
            }
        }
        /// <summary>
        /// Sends one mail to all WTypist rows that match the register's typist id and the looked-up
        /// email.
        /// </summary>
        public void SendMailFeedBack(DataRow row)
        {
            var bodyMailCC = string.Empty;
            var bodyMail = string.Empty;
            var htmlBody = string.Empty;
            var email = string.Empty;
            DataRow[] rows;
     
            // The skill email is fetched only for APPROVAL rows. Otherwise email stays empty and
            // is concatenated into the filter as is.
            if (row[TextConstant.Hr_Vm_Register_status].ToString() == GARRERIA.ShareBusiness.HR.Hr_Vm_Register_Status.APPROVAL)
            {
                var hr_Vm_Skills = DataSet.Tables[TextConstant.Hr_Vm_Register_Skill].Select(string.Concat(TextConstant.Hr_Vm_Register_Skill_skillID, row[TextConstant.Hr_Vm_Register_skillID].ToString(), TextConstant.AND));
                if (hr_Vm_Skills.Length > 0)
                {
                    email = hr_Vm_Skills[0][TextConstant.Hr_Vm_Register_Email].ToString();
                }
            }
            // The filter is the typistID prefix and the row's typist id, followed by the depID
            // prefix, the email and the AND constant.
            var filter = new string[]
            {
                TextConstant.Hr_Vm_Register_WTypist_typistID,
                row[TextConstant.Hr_Vm_Register_typistID].ToString(),
                TextConstant.Hr_Vm_Register_WTypist_depID,
                email,
                TextConstant.AND
            };
            rows = DataSet.Tables[TextConstant.Hr_Vm_Register_WTypist].Select(string.Concat(filter));
            if(rows.Length > 0)
            {
                var pers = rows.Length;
                for (var i = 0; i < pers; i++)
                {
                    // The first non-empty address starts the list, and later ones are appended
                    // after SEMICOLON. Rows with emails A, empty and B give
                    // "A<from-name>nameA;B<from-name>nameB", with the empty row skipped.
                    if (bodyMailCC == string.Empty)
                    {
                        if (rows[i][TextConstant.Hr_Vm_Register_WTypist_Email].ToString() != string.Empty)
                        {
                            bodyMailCC = string.Concat(rows[i][TextConstant.Hr_Vm_Register_WTypist_Email].ToString(), TextConstant.MK_Register_Vm_Mail_From_Name, rows[i][TextConstant.Hr_Vm_Register_WTypist_typistName].ToString());
                        }
                    }
                    else if (rows[i][TextConstant.Hr_Vm_Register_WTypist_Email].ToString() != string.Empty)
                    {
                        var emailTemp = new string[]
                        {
                            bodyMailCC,
                            TextConstant.SEMICOLON,
                            rows[i][TextConstant.Hr_Vm_Register_WTypist_Email].ToString(),
                            TextConstant.MK_Register_Vm_Mail_From_Name,
                            rows[i][TextConstant.Hr_Vm_Register_WTypist_typistName].ToString()
                        };
                        bodyMailCC = string.Concat(emailTemp);
                    }
                    // The subject comes from the row whose typistID equals the register's. If
                    // several rows match, the last one wins; if none matches, the subject stays
                    // empty.
                    if (rows[i][TextConstant.Hr_Vm_Register_typistID].ToString() == row[TextConstant.Hr_Vm_Register_typistID].ToString())
                    {
                        var emailNotNull = new string[]
                        {
                            TextConstant.MK_Register_Vm_Regards_To,
                            rows[i][TextConstant.Hr_Vm_Register_WTypist_typistName].ToString(),
                            TextConstant.MK_Register_Vm_Subject_Separator,
                            row[TextConstant.Hr_Vm_Register_typistID].ToString(),
                            TextConstant.MK_Register_Vm_email
                        };
                        bodyMail = string.Concat(emailNotNull);
                    }
                }
                // The template is sent as is here, with no placeholder substitution.
                htmlBody = this.htmlbody;
                this.cb95559af9d7067a0492dbe701b073801.list_to = bodyMailCC;
                this.cb95559af9d7067a0492dbe701b073801.subject_mail = bodyMail;
                this.cb95559af9d7067a0492dbe701b073801.htmlBody = htmlBody;
                // Only one send happens per call, and only when the filter matched at least one
                // row.
                var isContinue = this.cb95559af9d7067a0492dbe701b073801.Send_Mail(true);
            }

        }
    }
}
