/*
 * Validates and normalises the employee rows of the table before they are saved, after first
 * running the inherited checks from base.CheckBusinessRules. It reads a few system settings and
 * the server date once, then walks every row in base.DataTable, acting only on added or modified
 * rows. New rows get name clean-up, a first/last name split, separator stripping and default email
 * codes. Every changed row then passes identity-format, duplicate-identity and blacklist checks,
 * has derived fields refreshed (hire year, UserUpper, RefDate, combined address texts) and, when
 * check_businessRule is set, an age-cutoff check on DateStart and digit checks on phone numbers.
 * The first failed rule throws a GARRERIAException carrying the table, column and a running row
 * number, so later rows are not examined.
 */
using System;
using System.Linq;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View_Now : ObjectBase
    {
        
        /// <summary>
        /// Overrides the base rule check; any rule failure surfaces as a thrown GARRERIAException
        /// rather than a return value, and rows edited before the failing row keep their edits.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // For the cZALDATIA customer the IsCheckId flag is turned off before the base call, so
            // any use of IsCheckId inside base.CheckBusinessRules sees false for that customer.
            if (this.GARRERIAMain.Customer == Base.Enums.GARRERIA_Customer.cZALDATIA)
            {
                this.IsCheckId = false;
            }
            base.CheckBusinessRules();


            // System settings are read once, before the loop, so every row is judged with the same
            // auto-code flag and age limit.
            var bool_Auto_GenCode_EmeCode = System.Convert.ToBoolean(
                this.GARRERIAMain.SystemVars.GetSystemVar(
                    GARRERIA.Base.Enums.GARRERIA_SystemVars_DB_Enum.Auto_GenCode_EmeCode));

            // restrict_Age is the number of years subtracted from the server date to build the
            // cutoff that DateStart is compared with further down.
            var restrict_Age = System.Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar(
                    GARRERIA.Base.Enums.GARRERIA_SystemVars_DB_Enum.restrict_Age));

            // The cutoff uses the server date from GetDateTimeServer rather than the local clock,
            // so the age rule does not depend on the client machine's date.
            var dt_system = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);


            DataRow drOld;
            // intRow is the row number reported in every exception; it starts at const_BeginRow
            // and advances by const_Row_Plus for each row in the table, including skipped ones, so
            // it tracks the row's position in DataTable.Rows.
            int intRow = GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_BeginRow;
            foreach (DataRow dr in base.DataTable.Rows)
            {              
                // Unchanged and deleted rows are skipped entirely; only added or modified rows are
                // normalised and validated.
                if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added)
                {
                    // CreatedDate is stamped from the local clock only when the row is new, so
                    // edits to an existing row keep their original creation date.
                    if (dr.RowState == DataRowState.Added)
                    {
                        dr[ColumnName.CreatedDate] = DateTime.Now;
                    }


                    // Everything in this block runs for new rows only; modified rows keep their
                    // names, separators and email codes as they are.
                    if (dr.RowState == DataRowState.Added)
                    {
                        // Name clean-up happens only when the auto-generate employee code setting
                        // is on; otherwise the names are stored as typed.
                        if (bool_Auto_GenCode_EmeCode)
                        {
                            // The BELSARIA_HCM customer gets a plain trim, while every other
                            // customer also has both names passed through CorrectFullName after
                            // trimming.
                            if (this.GARRERIAMain.Customer == Base.Enums.GARRERIA_Customer.BELSARIA_HCM)
                            {
                                dr[ColumnName.EmployeeName] = dr[ColumnName.EmployeeName].ToString().Trim();
                                dr[ColumnName.FullName] = dr[ColumnName.FullName].ToString().Trim();
                            }
                            else
                            {
                                dr[ColumnName.EmployeeName]
                                    = GARRERIA.Base.Utilities.Functions.CorrectFullName(dr[ColumnName.EmployeeName].ToString().Trim());
                                dr[ColumnName.FullName]
                                    = GARRERIA.Base.Utilities.Functions.CorrectFullName(dr[ColumnName.FullName].ToString().Trim());
                            }
                        }
                        #region[Lưu lại FirstName và LastName]


                        // FirstName and LastName are derived from EmployeeName, after the clean-up
                        // above, not from FullName, so the split reflects the corrected value.
                        string full_name = dr[ColumnName.EmployeeName].ToString();
                        string first_name = string.Empty;
                        string last_name = string.Empty;
                        GARRERIA.Base.Utilities.Functions.Split_First_Last_Name(full_name, out first_name, out last_name);
                        dr[ColumnName.FirstName] = first_name;
                        dr[ColumnName.LastName] = last_name;

                        // The constMasseur separator is removed from identification, telephone and
                        // mobile, so the later identity and digit checks see the stripped text for
                        // new rows.
                        dr[ColumnName.Identification] = dr[ColumnName.Identification].ToString().Replace(GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMasseur, "");
                        dr[ColumnName.Telephone] = dr[ColumnName.Telephone].ToString().Replace(GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMasseur, "");
                        dr[ColumnName.Mobile] = dr[ColumnName.Mobile].ToString().Replace(GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMasseur, "");
                        // An empty value, including DBNull whose ToString is empty, is replaced by
                        // the EmployeeID, so each of the three email code columns ends up
                        // non-empty on a new row.
                        if (string.IsNullOrEmpty(dr[ColumnName.CodeEmail].ToString()))
                        {
                            dr[ColumnName.CodeEmail] = dr[ColumnName.EmployeeID];
                        }
                        if (string.IsNullOrEmpty(dr[ColumnName.CodeEmail_Work].ToString()))
                        {
                            dr[ColumnName.CodeEmail_Work] = dr[ColumnName.EmployeeID];
                        }
                        if (string.IsNullOrEmpty(dr[ColumnName.CodeEmail_Private].ToString()))
                        {
                            dr[ColumnName.CodeEmail_Private] = dr[ColumnName.EmployeeID];
                        }

                        // EndEdit commits the changes made to the new row before the validations
                        // below read it.
                        dr.EndEdit();

                        #endregion

                    }

                    string CardNo = string.Empty;
                    // Both identity checks are skipped when Identification is empty, so a row
                    // without an identification number passes the format and duplicate rules.
                    if (dr[ColumnName.Identification] != null
                    && !string.IsNullOrEmpty(dr[ColumnName.Identification].ToString()))
                    {
                        // Is_Identity decides the format; a false result rejects the row with
                        // MSG000000003 against the Identification column.
                        if (Base.Utilities.Functions.Is_Identity(this.GARRERIAMain, dr[ColumnName.Identification].ToString()) == false)
                        {

                            throw new Base.Systems.GARRERIAException(null, BusinessMessages.MSG000000003, TableName, ColumnName.Identification, intRow, GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_WrongFormat_Identity);
                        }

                    }
                    if (dr[ColumnName.Identification] != null
                    && !string.IsNullOrEmpty(dr[ColumnName.Identification].ToString()))
                    {
                        // CheckIdentityNoDuplycate looks for the identification both in storage
                        // and in this DataSet/table and hands back the matching row in drOld when
                        // it returns true.
                        if (Hr_Employee_Infor.CheckIdentityNoDuplycate(this.GARRERIAMain, dr[ColumnName.EmployeeID].ToString(),
                                                                                    dr[ColumnName.Identification].ToString(),
                                                                                    this.DataSet, base.DataTable, out drOld))
                        {
                            // A match that carries the same EmployeeID is the row itself, so only
                            // a match owned by a different employee counts as a duplicate.
                            if (!drOld[ColumnName.EmployeeID].Equals(dr[ColumnName.EmployeeID]))
                            {

                                // The message is assembled by filling the slots of the
                                // constFormat_Identity array: the localized menu name, the message
                                // code, the current employee ID, constMid, the other employee's
                                // ID, constMasseur, the localized table label and the
                                // identification, then joined in slot order by string.Concat.
                                string[] arrFmtMSG000000008 = GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constFormat_Identity;
                                arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Meaning] = this.GARRERIAMain.ResourceManager.GetLocalizedText("Mnu_HR_Hr_Employee_Infor",
                                                                                  "Mnu_HR_Hr_Employee_Infor");
                                arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format1] = BusinessMessages.MSG000000002;
                                arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format2] = dr[ColumnName.EmployeeID].ToString();
                                arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format3] = GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                                arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format4] = drOld[ColumnName.EmployeeID].ToString();
                                arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format5] = GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMasseur;
                                arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format6] = this.GARRERIAMain.ResourceManager.GetLocalizedText("Tbl_HR_Employee_Infor",
                                                                                    BusinessMessages.MSG000000272);
                                arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format7] = dr[ColumnName.Identification].ToString();
                                string strMSG000000008 = string.Concat(arrFmtMSG000000008);
                                // The duplicate is reported against the EmployeeID column with
                                // MSG000000002 and the assembled text, and stops processing of all
                                // remaining rows.
                                throw new Base.Systems.GARRERIAException(null, BusinessMessages.MSG000000002, TableName, ColumnName.EmployeeID, intRow, strMSG000000008);

                            }

                        }
                    }

                    // CheckEmployeeBlackList returns a non-empty string when the identification is
                    // on the blacklist; any non-empty result rejects the row.
                    if (Hr_Employee_BlackList.CheckEmployeeBlackList(this.GARRERIAMain, dr[ColumnName.Identification].ToString())
                        != string.Empty)
                    {
                        // This message uses the same slot layout as the duplicate message, but
                        // slot four holds the employee's name instead of another ID and slot six
                        // holds the blacklist table label.
                        string[] arrFmtMSG000000008 = GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constFormat_Identity;
                        arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Meaning] = this.GARRERIAMain.ResourceManager.GetLocalizedText("Mnu_HR_Hr_Employee_Infor",
                                                                          "Mnu_HR_Hr_Employee_Infor");
                        arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format1] = BusinessMessages.MSG000000002;
                        arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format2] = dr[ColumnName.EmployeeID].ToString();
                        arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format3] = GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                        arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format4] = dr[ColumnName.EmployeeName].ToString();
                        arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format5] = GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMasseur;
                        arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format6] = this.GARRERIAMain.ResourceManager.GetLocalizedText("Tbl_HR_Employee_BlackList",
                                                                           BusinessMessages.MSG000000182);
                        arrFmtMSG000000008[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Format_Format7] = dr[ColumnName.Identification].ToString();
                        string strMSG000000008 = string.Concat(arrFmtMSG000000008);
                        throw new Base.Systems.GARRERIAException(null, BusinessMessages.MSG000000002, TableName, ColumnName.EmployeeID, intRow, strMSG000000008);
                    }

                    DateTime dt;
                    // HireDateYear is refreshed from DateStart whenever DateStart holds a value
                    // that DateTime.TryParse accepts, for example a DateStart in year Y sets
                    // HireDateYear to Y; a DBNull or unparseable value leaves HireDateYear
                    // untouched.
                    if (dr[ColumnName.DateStart] != null)
                    {
                        if (dr[ColumnName.DateStart] != DBNull.Value)
                        {
                            if (DateTime.TryParse(dr[ColumnName.DateStart].ToString(), out dt))
                            {
                                dr[ColumnName.HireDateYear] = dt.Year;
                                dr.EndEdit();
                            }
                        }
                    }


                    // UserUpper is synced only when the DataSet carries a T_SYS_UserInfo table
                    // whose primary key has const_Length_1 columns, because Rows.Find is called
                    // with the single UserName value as the key.
                    if (base.DataSet.Tables[HR.TableName.T_SYS_UserInfo] != null)
                    {
                        if (base.DataSet.Tables[HR.TableName.T_SYS_UserInfo].PrimaryKey.Length == GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_1)
                        {
                            DataRow drRecord = base.DataSet.Tables[HR.TableName.T_SYS_UserInfo].Rows.Find(dr[ColumnName.UserName].ToString());

                            if (drRecord != null)
                            {
                                string UserUpper = drRecord[ColumnName.UserUpper].ToString();

                                // The employee row is overwritten only when the user record has a
                                // non-empty UserUpper that differs from the current one, so an
                                // empty user value never clears the employee's field.
                                if (!string.IsNullOrEmpty(UserUpper))
                                {
                                    if (!UserUpper.Equals(dr[ColumnName.UserUpper].ToString()))
                                    {
                                        dr[ColumnName.UserUpper] = UserUpper;
                                        dr.EndEdit();
                                    }
                                }

                            }

                        }
                    }



                    // check_businessRule switches on the age cutoff and the phone-digit checks;
                    // with it off, rows still get the identity, blacklist and derived-field
                    // handling.
                    if (this.check_businessRule == true)
                    {
                        // The age rule applies only when DateStart is filled; an empty DateStart
                        // skips it.
                        if (!string.IsNullOrEmpty(dr[ColumnName.DateStart].ToString()))
                        {
                            DateTime temp = DateTime.Now;
                            try
                            {
                                // The cutoff is the server date moved back restrict_Age years with
                                // the same month and day.
                                temp = new DateTime(dt_system.Year - restrict_Age, dt_system.Month, dt_system.Day);
                            }
                            catch
                            {
                                // The DateTime constructor throws when that day does not exist in
                                // the target year, such as a server date of 29 February landing in
                                // a non-leap year; the fallback subtracts const_leaps_year from
                                // the day so the cutoff stays in the same month.
                                temp = new DateTime(dt_system.Year - restrict_Age, dt_system.Month, dt_system.Day - GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_leaps_year);
                            }


                            // Convert.ToDateTime reads DateStart directly, so a non-empty value
                            // here has to be convertible to a date or the conversion throws.
                            DateTime DateStartTmp = System.Convert.ToDateTime(dr[ColumnName.DateStart]);
                            // CompareTo gives a negative, zero or positive result for the cutoff
                            // against DateStart; when that result is below const_Compare_Year the
                            // row is rejected with MSG000000215 on the DateStart column.
                            if (temp.CompareTo(DateStartTmp) < GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Compare_Year)
                            {
                                throw new Base.Systems.GARRERIAException(null, BusinessMessages.MSG000000215, TableName, ColumnName.DateStart, intRow);

                            }

                        }

                        // Telephone and Mobile are checked only when filled, each with IsNumber,
                        // and each raises its own HRMMessages code so the user sees which field
                        // failed.
                        if (!string.IsNullOrEmpty(dr[ColumnName.Telephone].ToString()))
                        {
                            if (!Hr_Employee_Infor.IsNumber(dr[ColumnName.Telephone].ToString()))
                            {
                                throw new Base.Systems.GARRERIAException(null, HRMMessages.MSG000000021, TableName,
                                        ColumnName.Telephone, intRow);

                            }

                        }

                        if (!string.IsNullOrEmpty(dr[ColumnName.Mobile].ToString()))
                        {
                            if (!Hr_Employee_Infor.IsNumber(dr[ColumnName.Mobile].ToString()))
                            {
                                throw new Base.Systems.GARRERIAException(null, HRMMessages.MSG000000020, TableName,
                                        ColumnName.Mobile, intRow);

                            }

                        }

                    }

                    // RefDate is truncated to midnight; it must hold a convertible value, since
                    // Convert.ToDateTime is applied to it without an empty check.
                    DateTime dtRefDate = System.Convert.ToDateTime(dr[ColumnName.RefDate]);
                    dtRefDate = dtRefDate.Date;
                    // The column is rewritten only when it carried a time part, so a value already
                    // at midnight leaves the row as it is.
                    if (dtRefDate.CompareTo(System.Convert.ToDateTime(dr[ColumnName.RefDate])) != 0)
                    {
                        dr[ColumnName.RefDate] = System.Convert.ToDateTime(dr[ColumnName.RefDate]).Date;
                        dr.EndEdit();
                    }

                    // listArray is reassigned whenever one of the address levels below is filled,
                    // and its first element is read only after that reassignment.
                    string[] listArray = GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constTax;

                    string fieldPerDependent = string.Empty;
                    // Two parallel texts are built from MarriedStatus: fieldPerDependent keeps the
                    // original text and newPerDependentValue holds the ConvertStringVNtoEN form;
                    // both follow the same steps.
                    fieldPerDependent = dr[ColumnName.MarriedStatus].ToString();

                    string newPerDependentValue = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(dr[ColumnName.MarriedStatus].ToString());
                    // The constMid separator is appended after MarriedStatus only when it is
                    // non-empty, so an empty status does not start the text with a separator.
                    if (!(string.IsNullOrEmpty(dr[ColumnName.MarriedStatus].ToString())))
                    {
                        fieldPerDependent = fieldPerDependent + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                        newPerDependentValue = newPerDependentValue + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                    }
                    // Only the most specific filled address level is added: ward first, else
                    // district, else province, each name looked up through its Get_*_Name method
                    // and split on constNext, with only the first piece used.
                    if (!(string.IsNullOrEmpty(dr[ColumnName.PermanentAddress_WardName].ToString().Trim())))
                    {
                        listArray = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.Get_Communes_Name(dr[ColumnName.PermanentAddress_WardName].ToString().Trim()), GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constNext);
                        if (listArray.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0)
                        {
                            // Ward and district pieces get a trailing constMid while the province
                            // piece does not; any trailing separator is removed later by the
                            // TrimEnd on constDischarge characters.
                            fieldPerDependent += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0] + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                            newPerDependentValue += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0] + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                        }

                    }
                    else if (!(string.IsNullOrEmpty(dr[ColumnName.PermanentAddress_DistrictName].ToString().Trim())))
                    {
                        listArray = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.Get_District_Name(dr[ColumnName.PermanentAddress_DistrictName].ToString().Trim()), GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constNext);

                        if (listArray.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0)
                        {
                            fieldPerDependent += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0] + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                            newPerDependentValue += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0] + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                        }
                    }
                    else if (!(string.IsNullOrEmpty(dr[ColumnName.PermanentAddress_ProvincialName].ToString().Trim())))
                    {
                        listArray = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.Get_Provinces_Name(dr[ColumnName.PermanentAddress_ProvincialName].ToString().Trim()), GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constNext);

                        if (listArray.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0)
                        {
                            fieldPerDependent += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0];
                            newPerDependentValue += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0];
                        }

                    }
                    // The combined text is written to the MarriedStatus plus constDefault column
                    // only when longer than const_Length_50; shorter results leave that column
                    // unchanged.
                    if (fieldPerDependent.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_50)
                    {
                        // Trim, then TrimEnd with the constDischarge characters, then Trim again
                        // removes surrounding spaces and any trailing separator characters left
                        // from the last appended part.
                        dr[ColumnName.MarriedStatus + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constDefault] = fieldPerDependent.Trim()
                                                                                                                .TrimEnd(GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constDischarge.ToCharArray())
                                                                                                                .Trim();

                    }
                    // The converted text is tested separately, so it can be written to the
                    // MarriedStatus plus constAPI column even when the original-text column is not
                    // written, and the reverse.
                    if (newPerDependentValue.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_50)
                    {
                        dr[ColumnName.MarriedStatus + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constAPI] = newPerDependentValue.Trim()
                                                                                                                            .TrimEnd(GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constDischarge.ToCharArray())
                                                                                                                            .Trim();
                    }

                    // The same build is repeated for PermanentAddress, reusing both variables, so
                    // the MarriedStatus results must be written above before they are overwritten
                    // here.
                    fieldPerDependent = dr[ColumnName.PermanentAddress].ToString();

                    newPerDependentValue = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(dr[ColumnName.PermanentAddress].ToString());
                    // As with MarriedStatus, constMid follows the address only when the address is
                    // non-empty, and the same ward, district, province order picks which
                    // administrative name is appended.
                    if (!(string.IsNullOrEmpty(dr[ColumnName.PermanentAddress].ToString())))
                    {
                        fieldPerDependent = fieldPerDependent + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                        newPerDependentValue = newPerDependentValue + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                    }
                    if (!(string.IsNullOrEmpty(dr[ColumnName.PermanentAddress_WardName].ToString().Trim())))
                    {
                        listArray = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.Get_Communes_Name(dr[ColumnName.PermanentAddress_WardName].ToString().Trim()), GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constNext);
                        if (listArray.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0)
                        {
                            fieldPerDependent += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0] + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                            newPerDependentValue += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0] + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                        }


                    }
                    else if (!(string.IsNullOrEmpty(dr[ColumnName.PermanentAddress_DistrictName].ToString().Trim())))
                    {
                        listArray = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.Get_District_Name(dr[ColumnName.PermanentAddress_DistrictName].ToString().Trim()), GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constNext);

                        if (listArray.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0)
                        {
                            fieldPerDependent += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0] + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                            newPerDependentValue += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0] + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constMid;
                        }
                    }
                    else if (!(string.IsNullOrEmpty(dr[ColumnName.PermanentAddress_ProvincialName].ToString())))
                    {
                        listArray = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(this.Get_Provinces_Name(dr[ColumnName.PermanentAddress_ProvincialName].ToString()), GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constNext);

                        if (listArray.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0)
                        {
                            fieldPerDependent += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0];
                            newPerDependentValue += listArray[GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_0];

                        }

                    }
                    // The original-text address goes to the PermanentAddress plus constDefault
                    // column only when longer than const_Length_50, after the same
                    // trailing-separator trim.
                    if (fieldPerDependent.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_50)
                    {
                        dr[ColumnName.PermanentAddress + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constDefault] = fieldPerDependent.Trim()
                                                                                                                .TrimEnd(GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constDischarge.ToCharArray())
                                                                                                                .Trim();
                    }
                    // The converted address goes to the PermanentAddress plus constAPI column
                    // under the same length rule, checked independently of the original-text
                    // column.
                    if (newPerDependentValue.Length > GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Length_50)
                    {
                        dr[ColumnName.PermanentAddress + GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constAPI] = newPerDependentValue.Trim()
                                                                                                                            .TrimEnd(GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.constDischarge.ToCharArray())
                                                                                                                            .Trim();
                    }

                }


                // The row counter advances for every row, changed or not, so reported row numbers
                // stay aligned with the table order.
                intRow += GARRERIA_Format_Bussiness_Constant.Check_Business_Constant.const_Row_Plus;
            }
        }

        
    }
}
