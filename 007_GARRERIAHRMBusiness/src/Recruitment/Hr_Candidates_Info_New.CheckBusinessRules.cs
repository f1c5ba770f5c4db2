/*
 * Validates the candidate rows of this object's DataTable before they are saved and fills in
 * derived fields on rows that are new. A single loop walks every row, skips rows that are neither
 * added nor modified, and runs the checks in a fixed order: minimum age, sex, full name, required
 * ID_NO, duplicate ID_NO against candidates and employees, the blacklist, ID format, and duplicate
 * and malformed emails. The first failed rule throws a GARRERIAException that carries the row's
 * position, so no later row is checked. Added rows that pass get cleaned names, split first and
 * last names, a space-free ID_NO, a fresh GuidID and a starting RecruitmentStatus. Modified rows
 * whose stored status was Is_Employee are then checked so that status can only move to
 * Is_Official.
 */
using System;
using System.Data;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New : ObjectBase
    {
        /// <summary>
        /// Validates each new or edited candidate row and throws a GARRERIAException on the first
        /// broken rule, so a batch stops at the first bad row. Added rows also get their names,
        /// ID_NO, GuidID and RecruitmentStatus filled in here.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Position of the current row in DataTable.Rows, passed to every exception so the
            // error can be tied to its row; it is advanced for skipped rows too, so it always
            // matches the row's index.
            int iRow = 0;

            // Receives the matching record from the duplicate lookups; its columns supply the
            // details shown in the error text.
            DataRow oRowError;

            // Read once before the loop; when true, added rows have FullName and FullNameOrder
            // passed through Functions.CorrectFullName before the name is split.
            bool bCapitalizeName = Convert.ToBoolean(GARRERIAMain.SystemVars["CT_CAPITALIZE_NAME"]);

            // Minimum age in whole years that a birthday must satisfy; used to build the cutoff
            // date below.
            int _y = Convert.ToInt32(GARRERIAMain.SystemVars["CT_OBJECT_IS_MALE_YEARS"]);

            #region -- Hàm xử lý chính --

            // The age cutoff is based on the server's date rather than the local clock, and it is
            // fetched once for the whole batch.
            DateTime dateServer = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow r in DataTable.Rows)
            {
                // Unchanged and deleted rows fall through to the continue; skipping deleted rows
                // also avoids reading their current values, which a DataRow does not allow.
                if (r.RowState != DataRowState.Added)
                {
                    if (r.RowState != DataRowState.Modified)
                    {
                        iRow++;
                        continue;
                    }
                }

                #region -- Check thời gian sinh nhật --

                // The age check runs only when a birthday is present and only outside the web
                // client.
                if (Convert.ToString(r["BirthDay"]) != String.Empty)
                {
                    if (GARRERIAMain.IsWeb == false)
                    {
                        DateTime dateBirthDay = DateTime.Today;
                        try
                        {
                            // Cutoff is today's server date moved back _y years; with _y = 18, any
                            // birthday later than the date exactly 18 years ago fails the check.
                            dateBirthDay = new DateTime(dateServer.Year - _y, dateServer.Month, dateServer.Day);
                        }
                        catch
                        {
                            // When the server date is a leap day and the target year has none, the
                            // constructor above throws, so the cutoff falls back to the previous
                            // day of that month.
                            dateBirthDay = new DateTime(dateServer.Year - _y, dateServer.Month, (dateServer.Day - 1));
                        }

                        DateTime dtBirthday = Convert.ToDateTime(r["BirthDay"]);
                        // CompareTo is negative when the cutoff is earlier than the birthday,
                        // meaning the candidate is younger than _y years.
                        if (dateBirthDay.CompareTo(dtBirthday) < 0)
                        {
                            throw new GARRERIAException(null, "Object_BirthDay_Invalid_Male_Years"
                                                        , TableName, "BirthDay", iRow);
                        }
                    }
                }

                #endregion

                #region -- Check giới tính --
                if ((r["Sex"].ToString().ToUpper().Trim()) == "M")
                {
                    throw new GARRERIAException(null, "Object_Sex_Invalid", TableName, "Object_Sex_Invalid", iRow);
                }

                #endregion

                // An empty FullName is always rejected; DBNull also converts to an empty string
                // here.
                if (r["FullName"].ToString() == string.Empty)
                {
                    throw new GARRERIAException(null, "Object_FullName_Not_Empty", TableName, "Object_FullName_Not_Empty", iRow);
                }

                //Check set required cho trường ID_NO 
                if (GetFieldInfo("ID_NO").IsRequired)
                {
                    // ID_NO is required only when the field metadata marks it so; otherwise an
                    // empty value passes this step.
                    if (r["ID_NO"].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, "Object_IDNO_Not_Empty", TableName, "ID_NO", iRow);
                    }
                }

                // Duplicate and blacklist checks for an added row run unconditionally, because the
                // row does not exist yet and cannot match itself.
                if (r.RowState == DataRowState.Added)
                {

                    #region -- Kiểm tra số CMND tồn tại hay không (Bảng Ứng viên) --

                    if (r["ID_NO"].ToString() != string.Empty)
                    {
                        // Looks up another candidate by name and ID_NO; a match fails the row, and
                        // the found row's name, ID and recruitment code go into the message.
                        if (Check_IDENTITY_NO_Of_Candidates(r["FullName"].ToString(), r["ID_NO"].ToString(), out oRowError))
                        {
                            string errInfo = GARRERIAMain.MsgManager["Name"]
                                                + " : " + oRowError["FullName"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["Code"]
                                                + " : " + oRowError["ID_NO"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["RecruitmentName"]
                                                + " : " + oRowError["MA_DTTD"].ToString();
                            throw new GARRERIAException(null, "CandidatesInfo_ExistID_NO", TableName, errInfo, iRow);
                        }
                    }

                    #endregion

                    #region -- Kiểm tra số CMND tồn tại hay không (Bảng Nhân viên) --

                    // Rejects an ID_NO that already belongs to an employee, reporting that
                    // employee's IDR, code and name.
                    if (Check_IDENTITY_NO_Of_Employee(r["ID_NO"].ToString(), out oRowError))
                    {
                        string errInfo = GARRERIAMain.MsgManager["IDNO_HasInEmployee"]
                                            + " : " + oRowError["IDR"].ToString() + " || "
                                            + GARRERIAMain.MsgManager["EmployeeCode"]
                                            + " : " + oRowError["MA_NV"].ToString() + " || "
                                            + GARRERIAMain.MsgManager["EmployeeName"]
                                            + " : " + oRowError["FULLNAME"].ToString();
                        throw new GARRERIAException(null, "CandidatesInfo_ExistID_NO_Employee", "", errInfo, iRow);
                    }

                    #endregion;

                    // CheckEmployeeBlackList returns a non-empty string when the ID_NO is
                    // blacklisted, and an empty string otherwise.
                    if (Hr_Employee_BlackList.CheckEmployeeBlackList(GARRERIAMain, r["ID_NO"].ToString()) != string.Empty)
                    {
                        string errInfo = GARRERIAMain.MsgManager["Name"]
                                            + " : " + oRowError["FullName"].ToString() + " || "
                                            + GARRERIAMain.MsgManager["Code"]
                                            + " : " + oRowError["ID_NO"].ToString() + "\n\n"
                                            + GARRERIAMain.ResourceManager.GetLocalizedText("CandidatesInfo_Exist_Employee_BlackList", "CandidatesInfo_ExistEmployeeBlackList")
                                            + r["ID_NO"].ToString();
                        throw new GARRERIAException(null, "CandidatesInfo_Exist_Employee_BlackList", TableName, errInfo, iRow);
                    }

                }
                else if (r.RowState == DataRowState.Modified)
                {

                    // For an edited row, the ID checks run only when ID_NO differs from its
                    // original value, so saving an unchanged row does not report a clash with
                    // itself.
                    if (r["ID_NO", DataRowVersion.Original].ToString() != r["ID_NO"].ToString())
                    {
                        #region -- Kiểm tra số CMND tồn tại hay không (Bảng Ứng viên) --

                        if (r["ID_NO"].ToString() != string.Empty)
                        {
                            if (Check_IDENTITY_NO_Of_Candidates(r["FullName"].ToString(), r["ID_NO"].ToString(), out oRowError))
                            {
                                string errInfo = GARRERIAMain.MsgManager["Name"]
                                                    + " : " + oRowError["FullName"].ToString() + " || "
                                                    + GARRERIAMain.MsgManager["Code"]
                                                    + " : " + oRowError["ID_NO"].ToString() + " || "
                                                    + GARRERIAMain.MsgManager["RecruitmentName"]
                                                    + " : " + oRowError["MA_DTTD"].ToString();
                                throw new GARRERIAException(null, "CandidatesInfo_ExistID_NO", TableName, errInfo, iRow);
                            }
                        }

                        #endregion

                        #region -- Kiểm tra số CMND tồn tại hay không (Bảng Nhân viên) --

                        if (Check_IDENTITY_NO_Of_Employee(r["ID_NO"].ToString(), out oRowError))
                        {
                            string errInfo = GARRERIAMain.MsgManager["IDNO_HasInEmployee"]
                                                + " : " + oRowError["IDR"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["EmployeeCode"]
                                                + " : " + oRowError["MA_NV"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["EmployeeName"]
                                                + " : " + oRowError["FULLNAME"].ToString();
                            throw new GARRERIAException(null, "CandidatesInfo_ExistID_NO_Employee", "", errInfo, iRow);
                        }

                        #endregion;

                        if (Hr_Employee_BlackList.CheckEmployeeBlackList(GARRERIAMain, r["ID_NO"].ToString()) != string.Empty)
                        {
                            string errInfo = GARRERIAMain.MsgManager["Name"]
                                                + " : " + oRowError["FullName"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["Code"]
                                                + " : " + oRowError["ID_NO"].ToString() + "\n\n"
                                                + GARRERIAMain.ResourceManager.GetLocalizedText("CandidatesInfo_Exist_Employee_BlackList", "CandidatesInfo_ExistEmployeeBlackList")
                                                + r["ID_NO"].ToString();
                            throw new GARRERIAException(null, "CandidatesInfo_Exist_Employee_BlackList", TableName, errInfo, iRow);
                        }
                    }

                }

                #region -- Không cho phép nhập số chứng minh thư dạng controlcode --

                // Format validation runs after the duplicate checks, so a malformed ID_NO that
                // matches an existing record is reported as a duplicate first.
                if (r["ID_NO"].ToString().ToString() != string.Empty)
                {
                    // Any non-empty ID_NO that Functions.Is_Identity rejects fails the row.
                    if (!Functions.Is_Identity(GARRERIAMain, r["ID_NO"].ToString().ToString()))
                    {
                        throw new GARRERIAException(null, "Hr_Candidates_ID_Wrong_Format", TableName, "ID_NO", iRow);
                    }
                }

                #endregion

                #region -- Check Emails --

                if (r.RowState == DataRowState.Added)
                {
                    if (r["CurEmail"].ToString() != string.Empty)
                    {
                        // CheckEmail receives both the ID_NO and the current email; a match fails
                        // the row, and the matched candidate's details are shown.
                        if (CheckEmail(GARRERIAMain, r["ID_NO"].ToString(), r["CurEmail"].ToString(), out oRowError))
                        {
                            string errInfo = GARRERIAMain.MsgManager["Name"]
                                                + " : " + oRowError["FullName"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["Code"]
                                                + " : " + oRowError["ID_NO"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["RecruitmentName"]
                                                + " : " + oRowError["MA_DTTD"].ToString();
                            throw new GARRERIAException(null, "CandidatesInfo_ExistCurEmail", TableName, errInfo, iRow);
                        }
                    }
                    // Compares the current email with employee records and reports the matching
                    // employee's details.
                    if (CheckEmail_Of_Employee(GARRERIAMain, r["CurEmail"].ToString(), out oRowError))
                    {
                        string errInfo = GARRERIAMain.MsgManager["IDNO_HasInEmployee"]
                                            + " : " + oRowError["IDR"].ToString() + " || "
                                            + GARRERIAMain.MsgManager["EmployeeCode"]
                                            + " : " + oRowError["MA_NV"].ToString() + " || "
                                            + GARRERIAMain.MsgManager["EmployeeName"]
                                            + " : " + oRowError["FULLNAME"].ToString();
                        throw new GARRERIAException(null, "CandidatesInfo_ExistPerEmail", "", errInfo, iRow);
                    }
                }
                else if (r.RowState == DataRowState.Modified)
                {
                    // As with ID_NO, email duplicates on an edited row are checked only when
                    // CurEmail has changed.
                    if (r["CurEmail", DataRowVersion.Original].ToString() != r["CurEmail"].ToString())
                    {
                        if (r["CurEmail"].ToString() != string.Empty)
                        {
                            if (CheckEmail(GARRERIAMain, r["ID_NO"].ToString(), r["CurEmail"].ToString(), out oRowError))
                            {
                                string errInfo = GARRERIAMain.MsgManager["Name"]
                                                    + " : " + oRowError["FullName"].ToString() + " || "
                                                    + GARRERIAMain.MsgManager["Code"]
                                                    + " : " + oRowError["ID_NO"].ToString() + " || "
                                                    + GARRERIAMain.MsgManager["RecruitmentName"]
                                                    + " : " + oRowError["MA_DTTD"].ToString();
                                throw new GARRERIAException(null, "CandidatesInfo_ExistCurEmail", TableName, errInfo, iRow);
                            }
                        }
                        if (CheckEmail_Of_Employee(GARRERIAMain, r["CurEmail"].ToString(), out oRowError))
                        {
                            string errInfo = GARRERIAMain.MsgManager["IDNO_HasInEmployee"]
                                                + " : " + oRowError["IDR"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["EmployeeCode"]
                                                + " : " + oRowError["MA_NV"].ToString() + " || "
                                                + GARRERIAMain.MsgManager["EmployeeName"]
                                                + " : " + oRowError["FULLNAME"].ToString();
                            throw new GARRERIAException(null, "CandidatesInfo_ExistPerEmail", "", errInfo, iRow);
                        }
                    }
                }

                #endregion

                // The email syntax checks run only outside the web client.
                if (GARRERIAMain.IsWeb == false)
                {
                    #region -- Check EMAIL --

                    // DBNull and whitespace-only values become empty after ToString and Trim, so
                    // blank emails are never syntax-checked.
                    if (!String.IsNullOrEmpty(r["CurEmail"]?.ToString().Trim()))
                    {
                        try
                        {
                            // The MailAddress instance is discarded; constructing it is used only
                            // because it throws on text that is not a valid address, and that
                            // exception becomes the row's error.
                            new System.Net.Mail.MailAddress(r["CurEmail"]?.ToString().Trim() ?? string.Empty);
                        }
                        catch (Exception)
                        {
                            throw new GARRERIAException(null, "Object_EmailCur__Invalid", TableName, "CurEmail", iRow);
                        }
                    }

                    // PerEmail gets the same syntax check as CurEmail but no duplicate check.
                    if (!String.IsNullOrEmpty(r["PerEmail"]?.ToString().Trim()))
                    {
                        try
                        {
                            new System.Net.Mail.MailAddress(r["PerEmail"]?.ToString().Trim() ?? string.Empty);
                        }
                        catch (Exception)
                        {
                            throw new GARRERIAException(null, "Object_EmailPer_Invalid", TableName, "PerEmail", iRow);
                        }
                    }

                    #endregion
                }


                #region -- Thiết lập Full name, guid khi add --

                // Only added rows that have passed every check above get their derived fields set.
                if (r.RowState == DataRowState.Added)
                {
                    // Capitalization runs before the split, so FirstName and LastName are taken
                    // from the corrected name.
                    if (bCapitalizeName)
                    {
                        r["FullName"] = Functions.CorrectFullName(r["FullName"].ToString().Trim());
                        r["FullNameOrder"] = Functions.CorrectFullName(r["FullNameOrder"].ToString().Trim());
                    }

                    string tmp = r["FullName"].ToString();
                    string firstname = string.Empty;
                    string lastname = string.Empty;

                    // Functions.Split_First_Last_Name derives the two parts from the trimmed full
                    // name, and they overwrite any values already in the row.
                    Functions.Split_First_Last_Name(tmp, out firstname, out lastname);
                    r["FirstName"] = firstname;
                    r["LastName"] = lastname;

                    // Removes all spaces from the stored ID_NO; the checks above ran on the value
                    // as it was entered.
                    r["ID_NO"] = r["ID_NO"].ToString().Replace(" ", "");
                    // Each added row receives its own new GuidID here, so callers do not supply
                    // one.
                    r["GuidID"] = Guid.NewGuid();
                    r.EndEdit();
                    // Desktop entries start as New_Join_Recruitment, while web entries start with
                    // an empty status.
                    if (GARRERIAMain.IsWeb == false)
                    {
                        r["RecruitmentStatus"] = Hr_Candidates_Rec_Status.New_Join_Recruitment;
                    }
                    else
                    {
                        r["RecruitmentStatus"] = string.Empty;
                    }

                }

                #endregion

                #region -- Ko cho phép update lại nhưng dòng dữ liệu khi TTCV là Is_Employee or Is_Official --
                // Edits to a row whose stored status was Is_Employee are allowed only when the new
                // status is Is_Official; leaving it as Is_Employee, or changing it to anything
                // else, throws. For example, editing just the phone number of such a row fails
                // here because its status is still Is_Employee.
                if (r.RowState == DataRowState.Modified)
                {
                    if (r["RecruitmentStatus", DataRowVersion.Original].ToString() == Hr_Candidates_Rec_Status.Is_Employee)
                    {
                        if (r["RecruitmentStatus"].ToString() != Hr_Candidates_Rec_Status.Is_Official)
                        {
                            throw new GARRERIAException(null, "Hr_Candidates_NoSave", TableName, "RecruitmentStatus", iRow);
                        }
                    }
                }

                #endregion


                // Advanced only after all checks pass, keeping iRow equal to the next row's index.
                iRow++;
            }

            #endregion
        }
    }
}
