/*
 * Prepares candidate rows for saving, then hands off to the base class's UpdateData. When
 * rechecking is on, each added or modified row gets a birth year taken from its date of birth. It
 * also gets English and Vietnamese full residence addresses, built from the address text plus
 * commune and province lookups, and its birthplace and native-place fields reconciled between free
 * text, district ids and prefixes. The first row whose candidate id still holds the placeholder
 * value gets a generated id made of the company id and a numbered key. The used key is then
 * written back, DeleteReferencedRecordsDc is called with it, and the transaction is committed
 * before the connection is disposed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
namespace GARRERIA.HRMBusiness.Recruitment
{
  public partial class Hr_Candidates_Info_New : ObjectBase
  {
    /// <summary>
    /// The order matters: rows are adjusted in memory first, the key counter is stored and
    /// committed next, and base.UpdateData runs last, so it sees the adjusted rows and any
    /// generated id.
    /// </summary>
    public override void UpdateData()
    {
      GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.UpdateAction,
        DataAction.EditAction);

      // Set only when a placeholder id is replaced; together with mPrKey it decides whether the
      // key counter is written back.
      bool bNewRow = false;

      // Stays null in online working mode, where BeginTransactionOnline is used instead, so
      // GetPr_key and SetPr_key receive a null transaction there and the commit is skipped.
      DbTransaction trans = null;
      DbConnection conn = null;
      // Cleared on every call so an id from an earlier save is not reused; it is filled again only
      // when a placeholder row is found.
      mCandidatesId = string.Empty;
      decimal prekey = 1;
      // The company id forms the leading part of each generated candidate id.
      string preFix = GARRERIAMain.SystemVars[GARRERIAMain.SystemVarFactory().CompanyId].ToString();
      string keyName = GARRERIAMain.SystemVarFactory().Hr_CandidatesId;

      // With mNotReCheck set, all row derivation and id generation are skipped, but the key
      // write-back below still runs if mPrKey is already non-zero.
      if (!mNotReCheck)
      {
        RefreshDm();
        foreach (DataRow rowSub in DataTable.Rows)
        {
          // Unchanged and deleted rows are left as they are.
          if (rowSub.RowState == DataRowState.Added || rowSub.RowState == DataRowState.Modified)
          {
            // Only a value that parses as a date sets DOB_YEAR; an unparseable one leaves the
            // stored year untouched.
            if (rowSub[FNames.DATE_OF_BIRTH] != null)
              if (rowSub[FNames.DATE_OF_BIRTH] != DBNull.Value)
                if (DateTime.TryParse(rowSub[FNames.DATE_OF_BIRTH].ToString(), out DateTime dt))
                  rowSub[FNames.DOB_YEAR] = dt.Year;

            #region[// TACH DIA CHI]

            if (rowSub.RowState == DataRowState.Modified || rowSub.RowState == DataRowState.Added)
            {
              // Any exception while building addresses is swallowed, so a failed lookup leaves the
              // full-address columns not yet written unchanged, and the row still goes on to be
              // saved.
              try
              {
                string[] v = new string[0];
                string b = string.Empty, r = string.Empty;

                // The full address is built only when both the district and city ids are present;
                // otherwise the stored full-address columns keep their values.
                if (rowSub[FNames.Permanent_Residence_District_Id].ToString().Trim() !=
                    string.Empty)
                {
                  if (rowSub[FNames.Permanent_Residence_City_Id].ToString().Trim() != string.Empty)
                  {
                    // r collects the Vietnamese text and b the English one. Example: address "12
                    // X", commune lookup "A|B" and province lookup "C|D" give r = "12 X - A - C"
                    // and b = the converted address + " - B - D".
                    r = rowSub[FNames.Permanent_Residence_Address].ToString();
                    b = rowSub[FNames.Permanent_Residence_Address].ToString()
                      .ConvertStringVNtoEN();
                    // The separator follows only a non-empty address, so an empty address yields
                    // "A - C" with no leading dash.
                    if (rowSub[FNames.Permanent_Residence_Address].ToString() != string.Empty)
                    {
                      r = rowSub[FNames.Permanent_Residence_Address].ToString() + " - ";
                      b = rowSub[FNames.Permanent_Residence_Address].ToString().ConvertStringVNtoEN() + " - ";
                    }

                    if (rowSub[FNames.Permanent_Residence_District_Id].ToString().Trim() !=
                        string.Empty)
                    {
                      // The lookup result is split on "|". Part 0 goes to the Vietnamese text and
                      // part 1 to the English text; a result with fewer than two parts adds
                      // nothing.
                      v = Hr_Employee_Address_New.Get_COMMUNES_NAME_NEW (GARRERIAMain,
                        rowSub[FNames.Permanent_Residence_District_Id].ToString().Trim())
                        .ParseStringbySymbol("|");
                      if (v.GetLength(0) > 1)
                      {
                        r += v[0] + " - ";
                        b += v[1] + " - ";
                      }
                    }

                    if (rowSub[FNames.Permanent_Residence_City_Id].ToString().Trim() != String.Empty)
                    {
                      v = Hr_Employee_Address_New.Get_PROVINCE_NAME_NEW(GARRERIAMain, rowSub[FNames.Permanent_Residence_City_Id].ToString()
                          .Trim())
                        .ParseStringbySymbol("|");
                      if (v.GetLength(0) > 1)
                      {
                        r += v[0];
                        b += v[1];
                      }
                    }

                    // With an empty address and both lookups failing, both strings stay empty and
                    // the columns keep their old values.
                    if (b.Length > 0)
                      rowSub[FNames.Permanent_Residence_Full_EN] = b;

                    if (r.Length > 0)
                      rowSub[FNames.Permanent_Residence_Full_VN] = r;
                  }
                }


                // Same construction for the temporary residence. r and b are reset from the
                // address before anything is appended, so nothing carries over from the permanent
                // address.
                if (rowSub[FNames.Temporary_Residence_District_Id].ToString().Trim() != string.Empty)
                {
                  if (rowSub[FNames.Temporary_Residence_City_Id].ToString().Trim() != string.Empty)
                  {
                    r = rowSub[FNames.Temporary_Residence_Address].ToString();
                    b = rowSub[FNames.Temporary_Residence_Address].ToString()
                      .ConvertStringVNtoEN();
                    if (rowSub[FNames.Temporary_Residence_Address].ToString() != string.Empty)
                    {
                      r = rowSub[FNames.Temporary_Residence_Address].ToString() + " - ";
                      b = rowSub[FNames.Temporary_Residence_Address].ToString().ConvertStringVNtoEN() + " - ";
                    }

                    if (rowSub[FNames.Temporary_Residence_District_Id].ToString().Trim() != string.Empty)
                    {
                      v = Hr_Employee_Address_New.Get_COMMUNES_NAME_NEW (GARRERIAMain, rowSub[FNames.Temporary_Residence_District_Id].ToString()
                          .Trim())
                        .ParseStringbySymbol("|");
                      if (v.GetLength(0) > 1)
                      {
                        r += v[0] + " - ";
                        b += v[1] + " - ";
                      }
                    }

                    if (rowSub[FNames.Temporary_Residence_City_Id].ToString().Trim() != String.Empty)
                    {
                      v = Hr_Employee_Address_New.Get_PROVINCE_NAME_NEW(GARRERIAMain, rowSub[FNames.Temporary_Residence_City_Id].ToString()
                          .Trim())
                        .ParseStringbySymbol("|");
                      if (v.GetLength(0) > 1)
                      {
                        r += v[0];
                        b += v[1];
                      }
                    }

                    if (b.Length > 0)
                      rowSub[FNames.Temporary_Residence_Full_EN] = b;

                    if (r.Length > 0)
                      rowSub[FNames.Temporary_Residence_Full_VN] = r;
                  }
                }
              }
              catch
              {
              }
            }

            #endregion

            // Columns are handled in the table's column order, and several branches write columns
            // that later branches read. For example, a district id handled before the prefix
            // column means the prefix is applied to the name just taken from the district table,
            // so reordering columns changes the result.
            foreach (DataColumn column in DataTable.Columns)
            {
              string colName = column.ColumnName;
              if (colName == FNames.Place_of_Birth_VN)
              {
                // FindAddressId is tried only when free text exists and no district id is set yet,
                // so a chosen district is never replaced from text.
                if (rowSub[colName] != null && rowSub[colName] != DBNull.Value &&
                    rowSub[colName].ToString().Trim().Length > 0 &&
                    rowSub[FNames.Place_of_Birth_Aso_Quan_Huyen_Id].ToString().Trim() == string.Empty)
                  FindAddressId(rowSub, FNames.Place_of_Birth, rowSub[FNames.Place_of_Birth_VN].ToString().Trim());
                continue;
              }

              if (colName == FNames.Native_Place_VN)
              {
                if (rowSub[colName] != null && rowSub[colName] != DBNull.Value &&
                    rowSub[colName].ToString().Trim().Length > 0 &&
                    rowSub[FNames.Native_Place_Aso_Quan_Huyen_Id].ToString().Trim() == string.Empty)
                  FindAddressId(rowSub, FNames.Native_Place, rowSub[FNames.Native_Place_VN].ToString().Trim());
                continue;
              }

              // A district id equal to CandidatesName after trimming and upper-casing is skipped.
              // Rows.Find searches the district table's primary key, and an id with no match
              // leaves the row unchanged.
              if (colName == FNames.Place_of_Birth_Aso_Quan_Huyen_Id)
              {
                if (rowSub[colName] != null && rowSub[colName] != DBNull.Value &&
                    rowSub[colName].ToString().Trim() != "" &&
                    rowSub[colName].ToString().Trim().ToUpper() != CandidatesName)
                {
                  DataRow row = DataSet.Tables[TName.Aso_Quan_Huyen].Rows.Find(rowSub[colName].ToString());
                  if (row != null)
                  {
                    rowSub[FNames.Place_of_Birth_District_Id] = row[FNames.Aso_Quan_Huyen_Id];
                    rowSub[FNames.Place_of_Birth_Province_ID] = row[FNames.Aso_Tinh_Tphcm_Id];
                    // The district's names replace the text when it is empty or lacks the
                    // district's Vietnamese name; text that already contains that name, for
                    // example with a prefix in front, is kept.
                    if (rowSub[FNames.Place_of_Birth_VN].ToString().Trim().Length == 0)
                    {
                      rowSub[FNames.Place_of_Birth_VN] = row[FNames.Name_VN];
                      rowSub[FNames.Place_of_Birth_EN] = row[FNames.Name_EN];
                    }
                    else if (!rowSub[FNames.Place_of_Birth_VN].ToString().Trim().Contains(row[FNames.Name_VN].ToString()))
                    {
                      rowSub[FNames.Place_of_Birth_VN] = row[FNames.Name_VN];
                      rowSub[FNames.Place_of_Birth_EN] = row[FNames.Name_EN];
                    }
                  }
                }
                continue;
              }

              if (colName == FNames.Native_Place_Aso_Quan_Huyen_Id)
              {
                if (rowSub[colName] != null && rowSub[colName] != DBNull.Value &&
                    rowSub[colName].ToString().Trim() != "" &&
                    rowSub[colName].ToString().Trim().ToUpper() != CandidatesName)
                {
                  DataRow row = DataSet.Tables[TName.Aso_Quan_Huyen].Rows.Find(rowSub[colName].ToString());
                  if (row != null)
                  {
                    rowSub[FNames.Native_Place_District_Id] = row[FNames.Aso_Quan_Huyen_Id];
                    rowSub[FNames.Native_Place_Province_Id] = row[FNames.Aso_Tinh_Tphcm_Id];
                    if (rowSub[FNames.Native_Place_VN].ToString().Trim().Length == 0)
                    {
                      rowSub[FNames.Native_Place_VN] = row[FNames.Name_VN];
                      rowSub[FNames.Native_Place_EN] = row[FNames.Name_EN];
                    }
                    else if (!rowSub[FNames.Native_Place_VN].ToString().Trim().Contains(row[FNames.Name_VN].ToString()))
                    {
                      rowSub[FNames.Native_Place_VN] = row[FNames.Name_VN];
                      rowSub[FNames.Native_Place_EN] = row[FNames.Name_EN];
                    }
                  }
                }
                continue;
              }

              // Keeps the native-place text starting with the current prefix: empty text takes the
              // prefix alone, and text already starting with it is left as is.
              if (colName == FNames.Native_Place_Prefix)
              {
                if (rowSub[colName] != null && rowSub[colName] != DBNull.Value &&
                    rowSub[colName].ToString().Trim() != "" &&
                    rowSub[colName].ToString().Trim().ToUpper() != CandidatesName)
                {
                  if (rowSub[FNames.Native_Place_VN].ToString().Length == 0)
                  {
                    rowSub[FNames.Native_Place_VN] = rowSub[colName];
                  }
                  else if (!rowSub[FNames.Native_Place_VN].ToString().StartsWith(rowSub[colName].ToString().Trim()))
                  {
                    if (rowSub.RowState == DataRowState.Modified)
                    {
                      // If the prefix was empty before this edit, the new prefix is simply put in
                      // front of the existing text.
                      if (rowSub[colName, DataRowVersion.Original].ToString().Trim() == string.Empty)
                      {
                        if (rowSub[colName].ToString().Trim() != string.Empty)
                        {
                          rowSub[FNames.Native_Place_VN] = rowSub[colName]?.ToString() + " - " +
                                                           rowSub[FNames.Native_Place_VN].ToString();
                          continue;
                        }
                      }

                      // Otherwise the old prefix is swapped for the new one. Example: old prefix
                      // "A", new "B", text "A - Foo": Replace and Trim give "- Foo",
                      // TrimStart('-') gives " Foo", and the result is "B - Foo". Replace removes
                      // every occurrence of the old prefix, not only the leading one. Text not
                      // starting with the old prefix is left unchanged.
                      if (rowSub[FNames.Native_Place_VN].ToString()
                        .StartsWith(rowSub[colName, DataRowVersion.Original].ToString().Trim()))
                      {
                        var lastName = rowSub[FNames.Native_Place_VN].ToString().Replace(
                          rowSub[colName, DataRowVersion.Original].ToString().Trim(), "").Trim();
                        var removeChar = new char[] { '-' };
                        var st = lastName.TrimStart(removeChar);
                        rowSub[FNames.Native_Place_VN] = rowSub[colName]?.ToString() + " - " + st.TrimStart();
                      }

                      continue;
                    }

                    // Added rows have no original version, so the prefix is only put in front.
                    if (rowSub.RowState == DataRowState.Added)
                      rowSub[FNames.Native_Place_VN] = rowSub[colName]?.ToString() + " - " +
                                                       rowSub[FNames.Native_Place_VN].ToString();
                  }
                }

                continue;
              }

              // Same rules for the birthplace prefix; as the last branch it needs no continue.
              if (colName == FNames.Place_of_Birth_Prefix)
              {
                if (rowSub[colName] != null && rowSub[colName] != DBNull.Value &&
                    rowSub[colName].ToString().Trim() != "" &&
                    rowSub[colName].ToString().Trim().ToUpper() != CandidatesName)
                {
                  if (rowSub[FNames.Place_of_Birth_VN].ToString().Length == 0)
                  {
                    rowSub[FNames.Place_of_Birth_VN] = rowSub[colName];
                  }
                  else if (!rowSub[FNames.Place_of_Birth_VN].ToString().StartsWith(rowSub[colName].ToString().Trim()))
                  {
                    if (rowSub.RowState == DataRowState.Modified)
                    {
                      if (rowSub[colName, DataRowVersion.Original].ToString().Trim() == string.Empty)
                      {
                        if (rowSub[colName].ToString().Trim() != string.Empty)
                        {
                          rowSub[FNames.Place_of_Birth_VN] = rowSub[colName]?.ToString() + " - " +
                                                             rowSub[FNames.Place_of_Birth_VN].ToString();
                          continue;
                        }
                      }

                      if (rowSub[FNames.Place_of_Birth_VN].ToString()
                        .StartsWith(rowSub[colName, DataRowVersion.Original].ToString().Trim()))
                      {
                        var lastName = rowSub[FNames.Place_of_Birth_VN].ToString().Replace(
                          rowSub[colName, DataRowVersion.Original].ToString().Trim(), "").Trim();
                        var removeChar = new char[] { '-' };
                        var st = lastName.TrimStart(removeChar);
                        rowSub[FNames.Place_of_Birth_VN] = rowSub[colName]?.ToString() + " - " + st.TrimStart();
                      }
                    }
                    else if (rowSub.RowState == DataRowState.Added)
                    {
                      rowSub[FNames.Place_of_Birth_VN] = rowSub[colName]?.ToString() + " - " +
                                                         rowSub[FNames.Place_of_Birth_VN].ToString();
                    }
                  }
                }
              }
            }
            
            #region [Tao ma danh sach ho so]

            // Created once and reused for any later row, then disposed once after the loop.
            conn = conn ?? GARRERIAMain.DbMain.CreateConnection();
            {
              // Only a row whose id equals LibFTSRECRUITPREFIX after upper-casing gets a generated
              // id; other rows keep their own.
              if (rowSub[FNames.Hr_CandidatesId].ToString().Trim().ToUpper() == LibFTSRECRUITPREFIX)
              {
                // Working mode 0 opens the connection and a DbTransaction, so the key read and the
                // later SetPr_key share it; other modes start an online transaction and leave
                // trans null.
                if (GARRERIAMain.DbMain.WorkingMode == 0)
                {
                  conn.Open();
                  trans = conn.BeginTransaction();
                  // The id is preFix followed by prekey formatted with mKeyFormat, and the loop
                  // advances the key while Check_Candidates_ID reports the id as taken. Example:
                  // if GetPr_key returned 41 and mKeyFormat were "00000", the prefix + "00041" is
                  // tried first, then "00042" if that exists.
                  prekey = Functions.GetPr_key(keyName, GARRERIAMain, trans);
                  mCandidatesId = preFix +
                                  prekey.ToString(mKeyFormat);
                  while (Check_Candidates_ID(GARRERIAMain, mCandidatesId))
                  {
                    prekey = prekey + 1;
                    mCandidatesId = preFix +
                                    prekey.ToString(mKeyFormat);
                  }
                }
                else
                {
                  GARRERIAMain.DbMain.BeginTransactionOnline();
                  prekey = Functions.GetPr_key(keyName, GARRERIAMain, trans);
                  mCandidatesId = preFix +
                                  prekey.ToString(mKeyFormat);
                  while (Check_Candidates_ID(GARRERIAMain, mCandidatesId))
                  {
                    prekey = prekey + 1;
                    mCandidatesId = preFix +
                                    prekey.ToString(mKeyFormat);
                  }
                }

                rowSub[FNames.Hr_CandidatesId] = mCandidatesId;
                CandidatesId = mCandidatesId;
                // Keeps the key actually used, so it can be stored as the counter value.
                mPrKey = prekey;
                bNewRow = true;
                rowSub.EndEdit();
                // Ends the row scan. At most one placeholder row gets an id per call, and rows
                // after it are not derived in this pass.
                break;
              }
            }
            #endregion
          }
        }
      }

      // mPrKey is a field not reset in this method, so a value left from an earlier call also
      // triggers the write-back even when no id was generated now.
      if (bNewRow || mPrKey != decimal.Zero)
      {
        // Stores the used key under keyName through the same transaction, which is null in online
        // mode, before the commit.
        Functions.SetPr_key(keyName, GARRERIAMain, trans, mPrKey);
        DeleteReferencedRecordsDc(ref mPrKey);
        if (trans != null)
        {
          try
          {
            // Commit errors are swallowed, so a failed commit does not stop base.UpdateData from
            // running.
            trans.Commit();
          }
          catch (Exception)
          {
          }
        }
      }

      // Null when rechecking is off or no added or modified row was found.
      conn?.Dispose();

      // Runs after the rows are adjusted and the key is stored.
      base.UpdateData();
    }
  }
}
