/*
 * Records a confirmation step for a meeting-room registration as a job transaction, then
 * optionally sends a Zalo template message. Template_Id picks the path. "THU_MOI" builds a new
 * transaction row and a name from a scalar SQL call. "THU_MOI_TK_1" and "THU_MOI_TK_2" accept or
 * reject through Job_Transaction, mark its rows CHECKED and save them. Any other non-empty
 * Template_Id skips both, so row_Tran stays null and strName stays empty before the message step.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Meeting_Room_Register : ObjectBase
    {
        public void SyncStatus(DataRow row,string Template_Id, string Status_Confirm, string Note, bool isSendZalo = true) {
           
            try
            {
                DataRow row_Tran = null;
                string strName = string.Empty;
                // Each flag is true only when its column exists and holds 1; int.Parse throws on a
                // non-numeric value.
                Job_Transaction objTran = new Job_Transaction(this.GARRERIAMain, row.Table.Columns.Contains("Check") && (int.Parse(row["Check"].ToString()) == 1) ? true : false, row.Table.Columns.Contains("IsReload") && (int.Parse(row["IsReload"].ToString()) == 1) ? true : false);
                if (string.IsNullOrEmpty(Template_Id))
                    throw new Exception("Dữ liệu không hợp lệ");
                if (Template_Id == "THU_MOI")
                {
                    // The new row comes from objTran's table but is not added to it or saved here.
                    row_Tran = objTran.DataTable.NewRow();
                    row_Tran["Job_Tran_Status"] = "CREATE_NEW";
                    row_Tran["Tran_Application_Id"] = "";
                    row_Tran["IsUpdateWhenTransaction"] = true;
                    // Only indices 3 to 6 and 9 are set; the others stay null when the SQL text is
                    // built from the array.
                    string[] Vals = new string[10];
                    Vals[3] = "";
                    Vals[4] = Functions.PopulateString(row["R_Created_By"].ToString());
                    Vals[5] = "";
                    Vals[6] = Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
                    Vals[9] = "NOW";
                    string strSql = Libs.String.Methods.BuildSqlExec_StrParam(Vals);
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    object objExecute = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    // A null scalar gives an empty name, so the joined result then starts with
                    // "::".
                    strName = (objExecute == null) ? string.Empty : objExecute.ToString();
                    string ComSep = "::";
                    string[] ValSep = new string[2];
                    ValSep[0] = strName;
                    ValSep[1] = row["User_Id"].ToString();
                    // With a scalar result "A" and User_Id 7, strName becomes "A::7".
                    strName = String.Join(ComSep, ValSep);
                }
                else if (Template_Id == "THU_MOI_TK_1" || Template_Id == "THU_MOI_TK_2")
                {
                    strName = string.Format("R_Meeting_Id_{0}:R_Meeting_Id_{1}", row["R_Meeting_Id"], row["User_Id"]);
                    //Fix Lỗi một nhân viên có 2 khách có tham gia.
                    char[] arrSep = new char[1];
                    arrSep[0] = ' ';
                    // For R_Meeting_Id 5 and User_Id 7 the string has no spaces, so the split
                    // yields one part and strName stays "R_Meeting_Id_5:R_Meeting_Id_7".
                    string[] arrStrVal = strName.Split(arrSep).Distinct().ToArray();
                    strName = String.Join("::", arrStrVal);
                    if (Status_Confirm == Job_Tran_Status.ACCEPT)
                    {
                        // The returned row is written to below, so a null return would throw at
                        // the R_Document_Id assignment.
                        row_Tran = objTran.SycnAccept(row, Note, strName, row["R_Employee_Id"].ToString());
                    }//Xac nhan
                    else if (Status_Confirm == Job_Tran_Status.REJECT)
                    {
                        row_Tran = objTran.SycnReject(row, Note, strName, row["R_Employee_Id"].ToString());
                    }//Xac nhan
                    else
                        throw new Exception("Dữ liệu không hợp lệ");
                    //Update and Submit Current Job Transaction.
                    row_Tran["R_Document_Id"] = row["R_Meeting_Id"];
                    //Append Data.
                    foreach (DataRow tempRow in objTran.DataTable.Rows)
                        tempRow["Job_Tran_Status"] = Job_Tran_Status.CHECKED;
                    //update data
                    objTran.UpdateData();
                }
                // The last argument is false when IsReload is 1 and true otherwise.
                if (isSendZalo)
                    Job_Tran_Message.SendZaloTemplate(this.GARRERIAMain, row_Tran, row, Template_Id, strName, Note, row.Table.Columns.Contains("IsReload") && (int.Parse(row["IsReload"].ToString()) == 1) ? false : true);
            }
            catch (Exception ex)
            {
                // Callers get a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
        }
    }
}
