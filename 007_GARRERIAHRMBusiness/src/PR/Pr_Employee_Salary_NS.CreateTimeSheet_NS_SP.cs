/*
 * Runs a database stored procedure that computes the day-night payroll sheet for the Day_Start to
 * Day_End period, then reloads this object's data. Parameters come from the current user's session
 * info and from this object's own fields. A pipe-joined text built from labels and session values
 * is sent in the ClientMachineName parameter. Errors are not thrown to the caller: they are logged
 * and their message is returned through the out parameter, which stays empty on success.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        #region Method

        /// <summary>
        /// Tạo bảng lương ngày - đêm
        /// </summary>
        public void CreateTimeSheet_NS_SP(out string list_em_error)
        {
            // An empty string means success; only the catch block sets it to anything else.
            list_em_error = String.Empty;
            try
            {
                // Slots 0–6 and 12 keep these literal labels, while slots 7–11 are overwritten
                // below, so the array ends as a mix of names and session values.
                string[] temArray = new string[13] {
                    "ListOrganizationID",
                    "ListPrOrganizationID",
                    "Day_Start",
                    "Day_End",
                    "UserCreate",
                    "DateCreate",
                    "ClientIP",
                    "DateWrite",
                    "ClientMachineName",
                    "Condittion",
                    "UserID",
                    "Con_ListEmployee",
                    "Con_ListOrganization"
                };

                temArray[7] = GARRERIAMain.UserInfo.UserID;
                temArray[8] = DateTime.Now.ToString();
                temArray[9] = GARRERIAMain.UserInfo.ClientIP;
                temArray[10] = DateTime.Now.ToString();
                temArray[11] = GARRERIAMain.UserInfo.ClientMachineName;

                // Thirteen entries give twelve "|" separators.
                string mystring = String.Join("|", temArray);

                // Caps the text at 4000 characters; for example, a 4100-character join keeps only
                // its first 4000.
                string mystring2 = mystring.Length > 4000 ? mystring.Substring(0, 4000) : mystring;

                string mystring_store = "PR_Tinh_Bang_Luong_Ngay_Dem_SP_NS";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mystring_store);
                // The command text is the procedure name, so this setting makes the provider call
                // it as a procedure rather than run it as SQL.
                dbCommand.CommandType = CommandType.StoredProcedure;

                //cấu hình
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ListOrganizationID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ListPrOrganizationID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ListEmployee", DbType.String, ccaa1c04763a3458d879ca64e30419e2c);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Condittion", DbType.String, Condittion);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "UserID", DbType.String, GARRERIAMain.UserInfo.UserID);

                // This parameter carries the whole joined text, not just the machine name in slot
                // 11.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ClientMachineName", DbType.String, mystring2);

                int intEffect = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                // Reached only if the procedure call succeeds; an exception skips the reload, so
                // the previous data stays loaded.
                LoadData();

            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.PR Tinh_Bang_Luong_Ngay_Dem_SP_NS", ex);
                list_em_error = ex.Message;
            }
        }

        #endregion

    }
}
