/*
 * Builds and sends approval-request and feedback e-mails for register rows by looking up employee
 * and internal-transfer rows in the class's DataSet, and copies a stored transfer contract to a
 * temporary PDF file. SendMail2 and SendMailFeedBack2 both start from the class's htmlbody
 * template and set list_to, subject_mail and htmlBody on the shared member
 * cb95559af9d7067a0492dbe701b073801 before calling its Send_Mail, so all three must be set before
 * each send. GetFile runs one parameterized scalar query and returns the written file's path, or
 * an empty string when there is no data.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Sends one mail for each non-empty entry in a list split from the Emp_Id of the transfer
        /// row that matches row["Ref_Id"]. An entry with no matching employee row is skipped
        /// without sending.
        /// </summary>
        public void SendMail2(DataRow row)
        {
            string LevelCode = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).SystemVars["General - User - Level type"].ToString();
            string Codeto = string.Empty;
            string MailTo = string.Empty;
            string Subject = string.Empty;
            string StrBody = string.Empty;
            string FullName = string.Empty;
            string ManageID = string.Empty;
            // Codeto is the applicant's employee code; if no employee matches, it stays empty and
            // the subject starts without it.
            DataRow[] RowHR = this.DataSet.Tables["Hr_Es_Employee_View"].Select(string.Concat("Emp_Id = '", row["Applicant_Id"].ToString(), "'"));
            if (RowHR.Length != 0)
            {
                Codeto = RowHR[0]["Emp_Code"].ToString();
            }
            DataRow[] RowMN = this.DataSet.Tables["Hr_Es_Transfer_Internal_View"].Select(string.Concat("Tran_Id = '", row["Ref_Id"].ToString(), "'"));
            if (RowMN.Length != 0)
            {
                ManageID = RowMN[0]["Emp_Id"].ToString();
                // If no transfer row matches, FullName stays empty, Split returns one empty entry,
                // and the loop sends nothing.
                FullName = RowMN[0]["Emp_Id"].ToString();
            }
            string FullNameMail = FullName;

            char[] delimiter = new char[1];
            delimiter[0] = (char)166;
            // A value holding two ids separated by the delimiter character yields two entries and
            // so up to two mails.
            string[] LstCodetoMail = FullNameMail.Split(delimiter);
            for (int i = 0; i < LstCodetoMail.Length; i++)
            {
                if (LstCodetoMail[i] != string.Empty)
                {
                    // The body is reset from the template on every pass, so the link written for
                    // one recipient does not carry over to the next.
                    StrBody = htmlbody;
                    // The approve and cancel strings have the same five semicolon-separated fields
                    // and differ only in the status constant. For example, level code L, employee
                    // E01, recipient id 7 and level 2 give "L;E01;<status>;7;2". Convert.ToInt16
                    // throws on a non-numeric TABLE_LEVEL or on one outside the Int16 range.
                    string[] StrArray1 = { LevelCode, ";", row["Emp_Code"].ToString(), ";", ShareBusiness.HR.Hr_Vm_Register_Status.APPROVAL, ";", LstCodetoMail[i], ";", System.Convert.ToInt16(row["TABLE_LEVEL"]).ToString() };
                    string ApproveMail = string.Concat(StrArray1);
                    string[] StrArray2 = { LevelCode, ";", row["Emp_Code"].ToString(), ";", ShareBusiness.HR.Hr_Vm_Register_Status.CANCEL, ";", LstCodetoMail[i], ";", System.Convert.ToInt16(row["TABLE_LEVEL"]).ToString() };
                    string CancelMail = string.Concat(StrArray2);
                    DataRow[] RowTransfer = this.DataSet.Tables["Hr_Es_Employee_View"].Select(string.Concat("Emp_Id = '", LstCodetoMail[i], "'"));
                    if (RowTransfer.Length != 0)
                    {
                        MailTo = string.Concat(RowTransfer[0]["Emp_Email"].ToString(), "HRManager@hr.example", RowTransfer[0]["Emp_Code"].ToString());
                        Subject = string.Concat(Codeto, "This mail was sent to you because", row["Applicant_Id"].ToString(), ShareBusiness.HR.Hr_Vm_Register_Status.MAILSUBJECT);
                        string BodyText = StrBody;
                        string Placeholder = "#Parameter#";
                        string[] StrArray3 = { "<a href=", ApproveMail, " id=btn_sendView>", CancelMail, "</a>" };
                        // Replace substitutes every "#Parameter#" occurrence; if the template has
                        // none, the template is sent unchanged.
                        StrBody = BodyText.Replace(Placeholder, string.Concat(StrArray3));

                        cb95559af9d7067a0492dbe701b073801.list_to = MailTo;
                        cb95559af9d7067a0492dbe701b073801.subject_mail = Subject;
                        cb95559af9d7067a0492dbe701b073801.htmlBody = StrBody;
                        var Retult = cb95559af9d7067a0492dbe701b073801.Send_Mail(true == true);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a single mail to the applicant's employee rows and, for approved rows, also to the
        /// employee whose Emp_Email equals the transfer row's Emp_Email.
        /// </summary>
        public void SendMailFeedBack2(DataRow row)
        {
            string Codeto = string.Empty;
            string HTMLBody = string.Empty;
            string StrBody = string.Empty;
            string FullName = string.Empty;
            // When the status is not approval, FullName stays empty, so the OR clause below
            // matches employees whose Emp_Email is empty.
            if (row["Register_Status"].ToString() == ShareBusiness.HR.Hr_Vm_Register_Status.APPROVAL)
            {
                DataRow[] RowMN = this.DataSet.Tables["Hr_Es_Transfer_Internal_View"].Select(string.Concat("Tran_Id = '", row["Ref_Id"].ToString(), "'"));
                if (RowMN.Length != 0)
                {
                    FullName = RowMN[0]["Emp_Email"].ToString();
                }
            }
            DataTable dt = this.DataSet.Tables["Hr_Es_Employee_View"];

            String[] argss = { "Applicant_Id = '", row["Applicant_Id"].ToString(), "' OR Emp_Email = '", FullName, "'" };
            DataRow[] drs = dt.Select(string.Concat(argss));

            // When the filter matches no rows, nothing is sent.
            if (drs.Length != 0)
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    // The first non-empty address starts Codeto and later ones are appended after
                    // ";". Rows with an empty Emp_Email add nothing.
                    if (Codeto == string.Empty)
                    {
                        if (drs[i]["Emp_Email"].ToString() != string.Empty)
                        {
                            Codeto = string.Concat(drs[i]["Emp_Email"].ToString(), "HRManager@hr.example", drs[i]["Emp_Code"].ToString());
                        }
                    }
                    else if (drs[i]["Emp_Email"].ToString() != string.Empty)
                    {
                        string[] StrArray = { Codeto, ";", drs[i]["Emp_Email"].ToString(), "HRManager@hr.example", drs[i]["Emp_Code"].ToString() };
                        Codeto = string.Concat(StrArray);
                    }

                    // The subject comes from the last row whose Applicant_Id matches. If no row
                    // matches, the subject is left empty.
                    if (drs[i]["Applicant_Id"].ToString() == row["Applicant_Id"].ToString())
                    {
                        string[] StrArray1 = { "Employee feedback details ", drs[i]["Emp_Code"].ToString(), " as follows: \n Result = ", row["Register_Status"].ToString(), "." };
                        HTMLBody = string.Concat(StrArray1);
                    }
                }
                StrBody = htmlbody;
                cb95559af9d7067a0492dbe701b073801.list_to = Codeto;
                cb95559af9d7067a0492dbe701b073801.subject_mail = HTMLBody;
                cb95559af9d7067a0492dbe701b073801.htmlBody = StrBody;
                var Retult = cb95559af9d7067a0492dbe701b073801.Send_Mail(true == true);
            }
        }

        /// <summary>
        /// Tran_Id is bound to the parameter named Emp_Code and compared with Ref_Id.
        /// </summary>
        public string GetFile(string Tran_Id)
        {
            string Query = "SELECT Files FROM Hr_Re_Files_view WHERE File_Type = 'TRANSFER_CONTRACT' AND Ref_Id = " + ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).BuildParameterName("Emp_Code");
            DbCommand DbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(Query);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(DbCommand, "Emp_Code", DbType.String, Tran_Id);
            object file = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.ExecuteScalar(DbCommand);
            // A missing row (null) and a null Files column (DBNull) both fall through to the
            // empty-string return.
            if (file != null)
            {
                if (file != DBNull.Value)
                {
                    // The cast requires the Files column to hold binary data; any other type
                    // throws InvalidCastException.
                    byte[] addFile = (byte[])file;
                    // Each call writes a new temporary file. This method never deletes it, so
                    // whatever holds the returned path is left to do so.
                    string tempPath = Functions.GetTempFilePathWithExtension("pdf");
                    FileStream sw = new FileStream(tempPath, FileMode.Create, FileAccess.Write);
                    sw.Write(addFile, 0, addFile.Length);
                    sw.Close();

                    return tempPath;
                }
            }
            return "";
        }
    }
}
