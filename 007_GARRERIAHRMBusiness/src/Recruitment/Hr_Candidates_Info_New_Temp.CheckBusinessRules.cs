/*
 * Validates and normalises the candidate rows in DataTable before they are saved. For each row
 * that is not deleted it runs value checks: a birthday age cutoff, nationality, duplicate identity
 * and HIS numbers against candidates and employees, and e-mail syntax. Each check overwrites one
 * message string, so the last failing check is the one kept. Added and modified rows then have
 * their district, commune and address columns filled from one another and from the districts
 * table, plus address strings composed from the newer commune and province codes. Added rows
 * finally receive name parts, a new key, a starting status, and the kept message in ErrTemp;
 * nothing is thrown.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using Microsoft.VisualBasic;
using System.Net.Mail;
using DevExpress.Utils;
using HtmlAgilityPack;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New_Temp : ObjectBase
    {
        /// <summary>
        /// Runs the base rules first, then walks each row once. A failed check is only visible
        /// through ErrTemp on added rows and through the columns this method rewrites.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Looked up once by name; if the table has no Identity_No column, reading Ordinal
            // fails before any row is touched. The ordinal is only passed on to
            // Check_IDENTITY_NO_TYPE_OF_CANDIDATES.
            int intCol = DataTable.Columns["Identity_No"].Ordinal;
            DataRow drTemp;
            // System settings read once per call: whether full names are recased on insert, and
            // the age in years used as the birthday cutoff.
            bool CaseSentsity = Convert.ToBoolean(GARRERIAMain.SystemVars["CONFIG_IDENTITY_CASE_SENTSITIVE"]);
            int YearOld = Convert.ToInt32(GARRERIAMain.SystemVars["CONFIG_YEAR_OLD"]);
            string strMsg = string.Empty;
            // Server time is taken once, so every row is measured against the same moment.
            DateTime dtmPresent = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);

            // strMsg is shared across the loop and cleared at the bottom of each pass, so a
            // message never carries from one row to the next.
            foreach (DataRow dr in DataTable.Rows)
            {
                #region " Xử lý trên dữ liệu gốc "
                // Deleted rows are skipped because reading their current values through the
                // indexer throws DeletedRowInaccessibleException. They still reach the reset at
                // the end of the loop.
                if (dr.RowState != DataRowState.Deleted)
                {
                    #region "Kiểm tra giá trị"
                    // An empty or DBNull BirthDay converts to an empty string, so rows without a
                    // birthday are never age-checked.
                    if (dr["BirthDay"].ToString() != string.Empty)
                    {
                        if (!GARRERIAMain.IsWeb)
                        {
                            DateTime dtmBirth = DateTime.Today;
                            try
                            {
                                // The cutoff is the present date moved back YearOld years. If that
                                // day does not exist in the earlier year, as when the present day
                                // is a leap day and that year is not a leap year, the constructor
                                // throws and the catch uses the previous day instead.
                                dtmBirth = new DateTime(dtmPresent.Year - YearOld, dtmPresent.Month, dtmPresent.Day);
                            }
                            catch
                            {
                                dtmBirth = new DateTime(dtmPresent.Year - YearOld, dtmPresent.Month, dtmPresent.Day - 1);
                            }
                            var objBirthday = Convert.ToDateTime(dr["BirthDay"]);
                            // A birthday later than the cutoff means the candidate is younger than
                            // YearOld. With YearOld 18, someone born one day after the cutoff
                            // fails and someone born on it passes.
                            if (dtmBirth.CompareTo(objBirthday) < 0)
                                strMsg = GARRERIAMain.MsgManager.Localize("MSG_BIRTH_DAY_INVALD");
                        }
                    }
                    // Compared after upper-casing and trimming, so " cn " matches as well.
                    if (dr["Nationality"].ToString().ToUpper().Trim() == "CN")
                    {
                        strMsg = GARRERIAMain.MsgManager.Localize("MSG_NOT_VIETNAMESE");
                    }
                    // Receives the Identity_No ordinal and the normalised nationality. When it
                    // reports a hit, drTemp holds the matching row whose name, nationality and
                    // identity number go into the message.
                    if (Check_IDENTITY_NO_TYPE_OF_CANDIDATES(GARRERIAMain, intCol, dr["Nationality"].ToString().ToUpper().Trim(), out drTemp))
                    {
                        // Message layout, one field per line: label and full name, nationality
                        // label and nationality, existed label and identity number. The localized
                        // existing-record heading goes in front.
                        string[] arrCaption = new string[11];
                        arrCaption[0] = GARRERIAMain.MsgManager.Localize("INVALID_CACDIDATES_NO");
                        arrCaption[1] = ": ";
                        arrCaption[2] = drTemp["Full_Name"].ToString();
                        arrCaption[3] = "\r\n";
                        arrCaption[4] = GARRERIAMain.MsgManager.Localize("NATIONALITY");
                        arrCaption[5] = ": ";
                        arrCaption[6] = drTemp["Nationality"].ToString();
                        arrCaption[7] = "\r\n";
                        arrCaption[8] = GARRERIAMain.MsgManager.Localize("EXISTED_IN_SYSTEM");
                        arrCaption[9] = ": ";
                        arrCaption[10] = drTemp["Identity_No"].ToString();
                        string strCaption = string.Concat(arrCaption);
                        strMsg = string.Concat(GARRERIAMain.MsgManager.Localize("ERROR_EXISTING_RECORD"), StringConstants.CarriageReturn, strCaption);
                    }
                    // Every check assigns strMsg rather than appending, so when several fail only
                    // the last survives. An empty name followed by a bad e-mail leaves just the
                    // e-mail message.
                    if (dr["Full_Name"].ToString() == string.Empty)
                    {
                        strMsg = GARRERIAMain.MsgManager.Localize("CNULL_FULL_NAME");
                    }
                    // Whether the identity number is required comes from the field metadata, so
                    // the empty-value check follows that setting rather than being fixed here.
                    if (GetFieldInfo("Identity_No").IsRequired)
                    {
                        if (dr["Identity_No"].ToString() == string.Empty)
                            strMsg = GARRERIAMain.MsgManager.Localize("CNULL_IDENTITY_NO");
                    }
                    // The candidate duplicate lookup only runs for a non-empty identity number,
                    // because && short-circuits.
                    if (dr["Identity_No"].ToString() != string.Empty && Check_IDENTITY_NO_Of_Candidates(dr["Nationality"].ToString(), dr["Identity_No"].ToString(), out drTemp))
                    {
                        string[] arrCaption = new string[11];
                        arrCaption[0] = GARRERIAMain.MsgManager.Localize("INVALID_CACDIDATES_NO");
                        arrCaption[1] = ": ";
                        arrCaption[2] = drTemp["Full_Name"].ToString();
                        arrCaption[3] = "\r\n";
                        arrCaption[4] = GARRERIAMain.MsgManager.Localize("NATIONALITY");
                        arrCaption[5] = ": ";
                        arrCaption[6] = drTemp["Nationality"].ToString();
                        arrCaption[7] = "\r\n";
                        arrCaption[8] = GARRERIAMain.MsgManager.Localize("EXISTED_IN_SYSTEM");
                        arrCaption[9] = ": ";
                        arrCaption[10] = drTemp["Identity_No"].ToString();
                        string strCaption = string.Concat(arrCaption);
                        strMsg = string.Concat(GARRERIAMain.MsgManager.Localize("ERROR_EXISTING_RECORD"), StringConstants.CarriageReturn, strCaption);
                    }
                    else if (Check_IDENTITY_NO_Of_Employee(dr["Identity_No"].ToString(), out drTemp))
                    {
                        // Same layout as the candidate message, but it shows the matching
                        // employee's number and the employee-specific labels.
                        string[] arrCaption = new string[11];
                        arrCaption[0] = GARRERIAMain.MsgManager.Localize("INVALID_EMPLOYEE_NO");
                        arrCaption[1] = ": ";
                        arrCaption[2] = drTemp["Employee_No"].ToString();
                        arrCaption[3] = "\r\n";
                        arrCaption[4] = GARRERIAMain.MsgManager.Localize("NATIONALITY_OF_EMPLOYEE");
                        arrCaption[5] = ": ";
                        arrCaption[6] = drTemp["Nationality"].ToString();
                        arrCaption[7] = "\r\n";
                        arrCaption[8] = GARRERIAMain.MsgManager.Localize("EXISTED_IN_EMPLOYEE");
                        arrCaption[9] = ": ";
                        arrCaption[10] = drTemp["Identity_No"].ToString();
                        string strCaption = string.Concat(arrCaption);
                        strMsg = string.Concat(GARRERIAMain.MsgManager.Localize("ERROR_EXISTING_RECORD"), StringConstants.CarriageReturn, strCaption);
                    }
                    #endregion

                    // Same pattern for HIS_NO: candidate duplicates first, then employees only in
                    // the else branch. The heading is INVALID_HIS_NO, while the caption still
                    // shows the matched row's Identity_No.
                    if (dr["HIS_NO"].ToString() != string.Empty && Check_HIS_NO_Of_Candidates(GARRERIAMain, dr["Nationality"].ToString(), dr["HIS_NO"].ToString(), out drTemp))
                    {
                        string[] arrCaption = new string[11];
                        arrCaption[0] = GARRERIAMain.MsgManager.Localize("INVALID_CACDIDATES_NO");
                        arrCaption[1] = ": ";
                        arrCaption[2] = drTemp["Full_Name"].ToString();
                        arrCaption[3] = "\r\n";
                        arrCaption[4] = GARRERIAMain.MsgManager.Localize("NATIONALITY");
                        arrCaption[5] = ": ";
                        arrCaption[6] = drTemp["Nationality"].ToString();
                        arrCaption[7] = "\r\n";
                        arrCaption[8] = GARRERIAMain.MsgManager.Localize("EXISTED_IN_SYSTEM");
                        arrCaption[9] = ": ";
                        arrCaption[10] = drTemp["Identity_No"].ToString();
                        string strCaption = string.Concat(arrCaption);
                        strMsg = string.Concat(GARRERIAMain.MsgManager.Localize("INVALID_HIS_NO"), StringConstants.CarriageReturn, strCaption);
                    }
                    else if (Check_HIS_NO_Of_Employee(GARRERIAMain, dr["HIS_NO"].ToString(), out drTemp))
                    {
                        string[] arrCaption = new string[11];
                        arrCaption[0] = GARRERIAMain.MsgManager.Localize("INVALID_EMPLOYEE_NO");
                        arrCaption[1] = ": ";
                        arrCaption[2] = drTemp["Employee_No"].ToString();
                        arrCaption[3] = "\r\n";
                        arrCaption[4] = GARRERIAMain.MsgManager.Localize("NATIONALITY_OF_EMPLOYEE");
                        arrCaption[5] = ": ";
                        arrCaption[6] = drTemp["Nationality"].ToString();
                        arrCaption[7] = "\r\n";
                        arrCaption[8] = GARRERIAMain.MsgManager.Localize("EXISTED_IN_EMPLOYEE");
                        arrCaption[9] = ": ";
                        arrCaption[10] = drTemp["Identity_No"].ToString();
                        string strCaption = string.Concat(arrCaption);
                        strMsg = string.Concat(GARRERIAMain.MsgManager.Localize("INVALID_HIS_NO"), StringConstants.CarriageReturn, strCaption);
                    }

                    // E-mail syntax is checked only outside the web client, like the birthday
                    // check.
                    if (!GARRERIAMain.IsWeb)
                    {
                        // Empty, whitespace-only and DBNull values trim to an empty string and are
                        // not validated.
                        if (dr["Email_Personal"]?.ToString().Trim() != String.Empty)
                        {
                            try
                            {
                                // The MailAddress constructor throws FormatException for text it
                                // cannot parse. The object is discarded; only the exception
                                // matters.
                                new MailAddress(dr["Email_Personal"]?.ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                                strMsg = this.GARRERIAMain.MsgManager.Localize("MSG_INVALID_EMAIL");
                            }
                        }
                        // Checked after the personal address with the same message, so the stored
                        // text does not say which of the two fields failed.
                        if (dr["Email_Company"]?.ToString().Trim() != String.Empty)
                        {
                            try
                            {
                                new MailAddress(dr["Email_Company"]?.ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                                strMsg = this.GARRERIAMain.MsgManager.Localize("MSG_INVALID_EMAIL");
                            }
                        }
                    }
                    // Unchanged rows skip address normalisation; only rows that were added or
                    // edited get their address columns rewritten.
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {
                        // Branches run in the table's column order, and several read columns that
                        // other branches write. For example, District_ID fills Permanent_Address
                        // and Commune_ID prefixes it, so the column order in the schema decides
                        // which runs first.
                        foreach (DataColumn dc in DataTable.Columns)
                        {
                            var strColName = dc.ColumnName;
                            if (strColName == "Permanent_Address")
                            {
                                // Free text is parsed into IDs only when there is address text and
                                // no district yet, so a district already set is not overwritten
                                // from the text.
                                if (dr[strColName] == null || dr[strColName] == DBNull.Value || dr[strColName].ToString().Trim().Length <= 0 || dr["District_ID"].ToString().Trim() != string.Empty)
                                    continue;
                                // "P" selects the permanent address columns and "C" the current
                                // ones.
                                Fill_Address_ID_From_Text(dr, "P", dr["Permanent_Address"].ToString().Trim());
                            }
                            else if (strColName == "Current_Address")
                            {
                                if (dr[strColName] == null || dr[strColName] == DBNull.Value || dr[strColName].ToString().Trim().Length <= 0 || dr["Current_District_ID"].ToString().Trim() != string.Empty)
                                    continue;
                                Fill_Address_ID_From_Text(dr, "C", dr["Current_Address"].ToString().Trim());
                            }
                            else if (strColName == "District_ID")
                            {
                                // A literal "NULL" string, in any case, is treated the same as an
                                // empty or DBNull value.
                                if (dr[strColName] == null || dr[strColName] == DBNull.Value || dr[strColName].ToString().Trim() == "" || dr[strColName].ToString().Trim().ToUpper() == "NULL")
                                    continue;
                                // Rows.Find searches by the districts table's primary key and
                                // throws if that table has none. A code not found in the table is
                                // skipped without any message.
                                DataRow drRow = this.DataSet.Tables[GlobalVars.TN_DM_SYS_DISTRICTS].Rows.Find(dr[strColName].ToString());
                                if (drRow == null)
                                    continue;
                                dr["Country_Code"] = drRow["Country_Code"];
                                dr["Province_ID"] = drRow["Province_ID"];
                                // Country and province always follow the district, but the address
                                // text is only filled when it is empty, keeping what was already
                                // typed.
                                if (dr["Permanent_Address"].ToString().Trim().Length != 0)
                                    continue;
                                dr["Permanent_Address"] = drRow["Address"];
                                dr["Permanent_Address_EN"] = drRow["Address_EN"];
                            }
                            else if (strColName == "Current_District_ID")
                            {
                                if (dr[strColName] == null || dr[strColName] == DBNull.Value || dr[strColName].ToString().Trim() == "" || dr[strColName].ToString().Trim().ToUpper() == "NULL")
                                    continue;
                                DataRow drRow = this.DataSet.Tables[GlobalVars.TN_DM_SYS_DISTRICTS].Rows.Find(dr[strColName].ToString());
                                if (drRow == null)
                                    continue;
                                dr["Current_Country_Code"] = drRow["Country_Code"];
                                dr["Current_Province_ID"] = drRow["Province_ID"];
                                if (dr["Current_Address"].ToString().Trim().Length != 0)
                                    continue;
                                dr["Current_Address"] = drRow["Address"];
                                dr["Current_Address_EN"] = drRow["Address_EN"];
                            }
                            else if (strColName == "Current_Commune_ID")
                            {
                                if (dr[strColName] == null || dr[strColName] == DBNull.Value || dr[strColName].ToString().Trim() == "" || dr[strColName].ToString().Trim().ToUpper() == "NULL")
                                    continue;
                                // An empty current address becomes just the commune value.
                                if (dr["Current_Address"].ToString().Length == 0)
                                {
                                    dr["Current_Address"] = dr[strColName];
                                    continue;
                                }
                                // The StartsWith test keeps repeated validation from prefixing
                                // twice. With commune X and address Y the first pass gives "X,Y";
                                // the next pass finds X at the start and leaves it alone.
                                if (dr["Current_Address"].ToString().StartsWith(dr[strColName].ToString().Trim()))
                                {
                                    continue;
                                }
                                dr["Current_Address"] = string.Concat(dr[strColName]?.ToString(), ",", dr["Current_Address"].ToString());
                            }
                            else if (strColName == "Commune_ID")
                            {
                                // Same commune prefixing as for the current address, written as
                                // one nested condition instead of early continues.
                                if (dr[strColName] != null && dr[strColName] != DBNull.Value && dr[strColName].ToString().Trim() != "" && dr[strColName].ToString().Trim().ToUpper() != "NULL")
                                {
                                    if (dr["Permanent_Address"].ToString().Length == 0)
                                    {
                                        dr["Permanent_Address"] = dr[strColName];
                                    }
                                    else if (!dr["Permanent_Address"].ToString().StartsWith(dr[strColName].ToString().Trim()))
                                    {
                                        dr["Permanent_Address"] = string.Concat(dr[strColName]?.ToString(), ",", dr["Permanent_Address"].ToString());
                                    }
                                }
                            }
                        }

                        string[] arrAddress;
                        string strAddressEN = string.Empty;
                        string strAddress = string.Empty;
                        // The composed address is built only when both the new commune and the new
                        // province codes are set.
                        if (dr["Commune_ID_NEW"].ToString().Trim() != string.Empty)
                        {
                            if (dr["Province_ID_NEW"].ToString().Trim() != string.Empty)
                            {
                                // Starts from the street text. When that text is non-empty a
                                // trailing comma is added so the commune name can follow.
                                strAddress = dr["Address_NEW"].ToString();
                                strAddressEN = Functions.ConvertStringVNtoEN(dr["Address_NEW"].ToString());
                                if (dr["Address_NEW"].ToString() != string.Empty)
                                {
                                    strAddress = string.Concat(dr["Address_NEW"].ToString(), ",");
                                    strAddressEN = string.Concat(Functions.ConvertStringVNtoEN(dr["Address_NEW"].ToString()), ",");
                                }
                                if (dr["Commune_ID_NEW"].ToString().Trim() != string.Empty)
                                {
                                    // The lookup result is split on "|". If it yields fewer than
                                    // two parts, this segment is left out of both strings.
                                    arrAddress = Functions.ParseStringbySymbol(Hr_Employee_Address_New.Get_COMMUNES_NAME_NEW(GARRERIAMain, dr["Commune_ID_NEW"].ToString().Trim()), "|");
                                    if (arrAddress.Length > 1)
                                    {
                                        // Part 0 feeds the local string and part 1 the English
                                        // one, so both are built in step as street, commune,
                                        // province.
                                        strAddress = string.Concat(strAddress, arrAddress[0], ",");
                                        strAddressEN = string.Concat(strAddressEN, arrAddress[1], ",");
                                    }
                                }
                                if (dr["Province_ID_NEW"].ToString().Trim() != string.Empty)
                                {
                                    arrAddress = Functions.ParseStringbySymbol(Hr_Employee_Address_New.Get_PROVINCE_NAME_NEW(GARRERIAMain, dr["Province_ID_NEW"].ToString().Trim()), "|");
                                    if (arrAddress.Length > 1)
                                    {
                                        strAddress = string.Concat(strAddress, arrAddress[0]);
                                        strAddressEN = string.Concat(strAddressEN, arrAddress[1]);
                                    }
                                }
                                // Written only when something was built, so an empty result leaves
                                // the existing Address_Info columns untouched.
                                if (strAddressEN.Length > 0)
                                    dr["Address_Info_EN"] = strAddressEN;
                                if (strAddress.Length > 0)
                                    dr["Address_Info"] = strAddress;
                            }
                        }
                        // Same composition for the current address columns. strAddress and
                        // strAddressEN are reassigned at the start, so nothing carries over from
                        // the permanent block.
                        if (dr["Current_Commune_ID_NEW"].ToString().Trim() != string.Empty)
                        {
                            if (dr["Current_Province_ID_NEW"].ToString().Trim() != string.Empty)
                            {
                                strAddress = dr["Current_Address_NEW"].ToString();
                                strAddressEN = Functions.ConvertStringVNtoEN(dr["Current_Address_NEW"].ToString());
                                if (dr["Current_Address_NEW"].ToString() != string.Empty)
                                {
                                    strAddress = string.Concat(dr["Current_Address_NEW"].ToString(), ",");
                                    strAddressEN = string.Concat(Functions.ConvertStringVNtoEN(dr["Current_Address_NEW"].ToString()), ",");
                                }
                                if (dr["Current_Commune_ID_NEW"].ToString().Trim() != string.Empty)
                                {
                                    arrAddress = Functions.ParseStringbySymbol(Hr_Employee_Address_New.Get_COMMUNES_NAME_NEW(GARRERIAMain, dr["Current_Commune_ID_NEW"].ToString().Trim()), "|");
                                    if (arrAddress.Length > 1)
                                    {
                                        strAddress = string.Concat(strAddress, arrAddress[0], ",");
                                        strAddressEN = string.Concat(strAddressEN, arrAddress[1], ",");
                                    }
                                }
                                if (dr["Current_Province_ID_NEW"].ToString().Trim() != string.Empty)
                                {
                                    arrAddress = Functions.ParseStringbySymbol(Hr_Employee_Address_New.Get_PROVINCE_NAME_NEW(GARRERIAMain, dr["Current_Province_ID_NEW"].ToString().Trim()), "|");
                                    if (arrAddress.Length > 1)
                                    {
                                        strAddress = string.Concat(strAddress, arrAddress[0]);
                                        strAddressEN = string.Concat(strAddressEN, arrAddress[1]);
                                    }
                                }
                                if (strAddressEN.Length > 0)
                                    dr["Current_Address_Info_EN"] = strAddressEN;
                                if (strAddress.Length > 0)
                                    dr["Current_Address_Info"] = strAddress;
                            }
                        }
                    }
                }
                #endregion

                #region "Check EditFlag"
                // The remaining normalisation and the error message apply only to inserted rows;
                // modified rows keep their key and status and never get ErrTemp.
                if (dr.RowState == DataRowState.Added)
                {
                    //Check Full Name
                    if (CaseSentsity)
                    {
                        // Both name columns are passed through CorrectFullName only when the
                        // case-sensitivity setting is on.
                        dr["Full_Name"] = Functions.CorrectFullName(dr["Full_Name"].ToString().Trim());
                        dr["Full_Name_PlainText"] = Functions.CorrectFullName(dr["Full_Name_PlainText"].ToString().Trim());
                    }

                    string _fullname = dr["Full_Name"].ToString();
                    string _firstname = string.Empty, _lastname = string.Empty;
                    // First and last names are derived from the full name after any correction
                    // above, so they follow its casing.
                    Functions.Split_First_Last_Name(_fullname, out _firstname, out _lastname);
                    dr["First_Name"] = _firstname;
                    dr["Last_Name"] = _lastname;
                    // Removes every occurrence of GlobalVars.TN_KS_FS from the identity number.
                    dr["Identity_No"] = dr["Identity_No"].ToString().Replace(GlobalVars.TN_KS_FS, "");
                    // A new Guid is assigned each time an added row is checked, replacing any key
                    // it already had.
                    dr["Hr_Candidates_Info_ID"] = Guid.NewGuid();
                    dr["Hr_Candidates_Statuses_ID"] = Hr_Candidates_Rec_Status.New_Join_Recruitment;
                    // Stores the last message from the checks above; an empty string means the row
                    // passed all of them.
                    dr["ErrTemp"] = strMsg;
                    dr.EndEdit();
                }
                // Cleared for every row, deleted or not, before the next pass.
                strMsg = String.Empty;
                // Called for every row so edits made by the rewrites above are ended; added rows
                // already had EndEdit called just above.
                dr.EndEdit();
                #endregion
            }
        }

    }
}
