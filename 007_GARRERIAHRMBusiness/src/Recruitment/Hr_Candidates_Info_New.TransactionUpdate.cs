/*
 * Fills derived fields in each added or modified candidate row, then saves through the base class.
 * The derived fields are the year of birth, district names and ids looked up in Dm_District,
 * slash-separated location text split into province, district and commune ids by updateDmColumn,
 * and values merged into other columns with commas. A row whose CandidatesId reads "MALE" gets a
 * generated code. ImportData sets the flag c318d65e171e6f377f8f47c83e23b4a7d, and once it is set
 * UpdateData skips this pass and only calls the base save. DeleteInData removes the candidate's
 * Hr_Candidates_Other_New rows before the candidate.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New : ObjectBase
    {
        public override void UpdateData(DbTransaction tran)
        {
            // The security check comes before any row is read or changed.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);
            // After ImportData has run, this flag is true and rows go to base.UpdateData without
            // any derivation.
            if (!c318d65e171e6f377f8f47c83e23b4a7d)
            {
                RefreshDm();
                foreach (DataRow r in DataTable.Rows)
                {
                    // Unchanged and deleted rows are left as they are.
                    if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                    {
                        if (r["DateOfBirth"] != null)
                        {
                            if (r["DateOfBirth"] != DBNull.Value)
                            {
                                DateTime _d;
                                // A value that does not parse leaves YOB as it was; for example, a
                                // birth date of 3 May 1990 sets YOB to 1990.
                                if (DateTime.TryParse(r["DateOfBirth"].ToString(), out _d))
                                    r["YOB"] = _d.Year;
                            }
                        }
                        // Each case reads or writes columns that other cases also use, so the
                        // result depends on the order of the table's columns. For example, the
                        // CurrentDistricId case may fill CurrentProvincesId after the
                        // CurrentProvincesId case has already run.
                        foreach (DataColumn c in DataTable.Columns)
                        {
                            string _cn = c.ColumnName;
                            if (_cn.Equals("CurrentProvincesId"))
                            {
                                // ToString of DBNull is an empty string, so a DBNull
                                // CurrentDistricId counts as blank here. A filled province value
                                // with no district is then parsed into the CMonitorID-prefixed
                                // columns.
                                if ((r[_cn] != null && r[_cn] != DBNull.Value && r[_cn].ToString().Trim().Length > 0) && (r["CurrentDistricId"].ToString().Trim() == string.Empty))
                                {
                                    updateDmColumn(r, "CMonitorID", r["CurrentProvincesId"].ToString().Trim());
                                }
                                continue;
                            }
                            if (_cn.Equals("CurrentCommuneId"))
                            {
                                if ((r[_cn] != null && r[_cn] != DBNull.Value && r[_cn].ToString().Trim().Length > 0) && (r["PermanentDistricId"].ToString().Trim() == string.Empty))
                                {
                                    updateDmColumn(r, "CCommuneID", r["CurrentCommuneId"].ToString().Trim());
                                }
                                continue;
                            }
                            if (_cn.Equals("CurrentDistricId"))
                            {
                                // The literal text "NULL", in any case, is treated like an empty
                                // value.
                                if (r[_cn] != null && r[_cn] != DBNull.Value && !r[_cn].ToString().Trim().Equals("") && r[_cn].ToString().Trim().ToUpper() != "NULL")
                                {
                                    // Rows.Find searches by the primary key of Dm_District, and a
                                    // row is written only when a match exists.
                                    if (base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString()) != null)
                                    {
                                        r["CurrentDistricName"] = base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString())["DistrictName"];
                                        r["StandCurrentDistricName"] = base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString())["StandDistrictName"];
                                        // The province fields are filled from the district row
                                        // only when CurrentProvincesId is still blank, so a value
                                        // the user entered is kept.
                                        if (r["CurrentProvincesId"].ToString().Trim().Length ==0 )
                                        {
                                            r["CurrentProvincesId"] = base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString())["DistrictId"];
                                            r["CurrentProvinceName"] = base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString())["ProvinceId"];
                                        }
                                    }
                                }
                                continue;
                            }
                            if (_cn.Equals("PermanentDistricId"))
                            {
                                if (r[_cn] != null && r[_cn] != DBNull.Value && !r[_cn].ToString().Trim().Equals("") && r[_cn].ToString().Trim().ToUpper() != "NULL")
                                {
                                    if (base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString()) != null)
                                    {
                                        r["PermanentDistricName"] = base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString())["DistrictName"];
                                        r["PermanentStandDistricName"] = base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString())["StandDistrictName"];
                                        // As in the current-district case, CurrentCommuneId and
                                        // CurrentCommuneName are set from the district row only
                                        // when CurrentCommuneId is blank.
                                        if (r["CurrentCommuneId"].ToString().Trim().Length == 0)
                                        {
                                            r["CurrentCommuneId"] = base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString())["DistrictId"];
                                            r["CurrentCommuneName"] = base.DataSet.Tables["Dm_District"].Rows.Find(r[c.ColumnName].ToString())["ProvinceId"];
                                        }
                                    }
                                }
                                continue;
                            }
                            if (_cn.Equals("PositionName"))
                            {
                                if ((r[_cn] == null || r[_cn] == DBNull.Value || r[_cn].ToString().Trim().Equals("") || (r[_cn].ToString().Trim().ToUpper() == "NULL"))) continue;
                                // The StartsWith test stops a value from being added twice on
                                // repeated saves. PositionName "A" with CurrentCommuneId "B" gives
                                // "A,B", and a second save leaves "A,B" as it is.
                                if (r["CurrentCommuneId"].ToString().Length == 0) r["CurrentCommuneId"] = r[_cn];
                                else if (!r["CurrentCommuneId"].ToString().StartsWith(r[_cn].ToString().Trim()))
                                    r["CurrentCommuneId"] = r[_cn]?.ToString() + "," + r["CurrentCommuneId"].ToString();
                                continue;
                            }
                            if (_cn.Equals("GraduateKnowledgeRanksId"))
                            {
                                if ((r[_cn] == null || r[_cn] == DBNull.Value || r[_cn].ToString().Trim().Equals("") || (r[_cn].ToString().Trim().ToUpper() == "NULL"))) continue;
                                // This case merges into CurrentProvincesId the same way the
                                // PositionName case merges into CurrentCommuneId.
                                if (r["CurrentProvincesId"].ToString().Length == 0) r["CurrentProvincesId"] = r[_cn];
                                else if (!r["CurrentProvincesId"].ToString().StartsWith(r[_cn].ToString().Trim()))
                                    r["CurrentProvincesId"] = r[_cn]?.ToString() + "," + r["CurrentProvincesId"].ToString();
                                continue;
                            }
                        }
                        // The field is cleared for each row, so a code from an earlier row cannot
                        // carry over.
                        c96c44b3bf9682fbf17f9cfcf5b2b879e = string.Empty;
                        string _ctemp = ((object)GARRERIAMain.SystemVars["CandidatesPrefix"]).ToString();
                        Decimal _ccode = Decimal.One;
                        String _module = "Candidates";
                        // The comparison is trimmed and case-insensitive, so " male " also
                        // triggers code generation.
                        if ((r["CandidatesId"].ToString().Trim().ToUpper() == "MALE"))
                        {
                            if ((GARRERIAMain.DbMain.WorkingMode == WorkingModeDTO.SQL))
                            {
                                // Both working modes build the code the same way: the prefix plus
                                // the key from GetPr_key, formatted with the format string in
                                // cc15dcdd69fe85a691d1532b3646362dd.
                                _ccode = Functions.GetPr_key(_module, GARRERIAMain, tran);
                                c96c44b3bf9682fbf17f9cfcf5b2b879e = _ctemp + _ccode.ToString(cc15dcdd69fe85a691d1532b3646362dd);
                                // The number goes up by one until Check_Candidates_ID reports the
                                // code free. If the codes for keys 41 and 42 exist, the row gets
                                // the code for 43.
                                while (Check_Candidates_ID(GARRERIAMain, c96c44b3bf9682fbf17f9cfcf5b2b879e))
                                {
                                    _ccode = _ccode + 1M;
                                    c96c44b3bf9682fbf17f9cfcf5b2b879e = _ctemp + _ccode.ToString(cc15dcdd69fe85a691d1532b3646362dd);
                                }
                            }
                            else
                            {
                                _ccode = Functions.GetPr_key(_module, GARRERIAMain, tran);
                                c96c44b3bf9682fbf17f9cfcf5b2b879e = _ctemp + _ccode.ToString(cc15dcdd69fe85a691d1532b3646362dd);
                                while (Check_Candidates_ID(GARRERIAMain, c96c44b3bf9682fbf17f9cfcf5b2b879e))
                                {
                                    _ccode = _ccode + 1;
                                    c96c44b3bf9682fbf17f9cfcf5b2b879e = _ctemp + _ccode.ToString(cc15dcdd69fe85a691d1532b3646362dd);
                                }
                            }
                            // The code goes both into the row and into the CandidatesId property.
                            r["CandidatesId"] = c96c44b3bf9682fbf17f9cfcf5b2b879e;
                            this.CandidatesId = c96c44b3bf9682fbf17f9cfcf5b2b879e;
                            // Later rows are handled in the same pass, each with its own code.
                        }
                        // EndEdit commits any pending edit on the row before the base save.
                        r.EndEdit();
                    }
                }               
            }
            // The base save runs on every call, whether or not the derivation pass was skipped.
            base.UpdateData(tran);
        }
        /// <summary>
        /// Splits location text such as "AAAA/BBBB/CCCC/DDDD" into province, district, commune and
        /// detail, and writes each to a column named by appending a suffix to pColumn. For example,
        /// pColumn "CMonitorID" gives the column "CMonitorIDProvincesId". Text with a part count
        /// other than three or four changes nothing.
        /// </summary>
        void updateDmColumn( DataRow row,string pColumn,string pValue )
        {
            try
            {
                if (row is null) return;
                if (String.IsNullOrEmpty(pValue)) return;
                string _cpID = string.Empty;
                string _dID = string.Empty;
                string _comID = string.Empty;
                var _tmp= pValue;
                var _arr=_tmp.Split(Convert.ToChar("/"));
                if (_arr.Length == 4)
                {
                    // A part of three characters or fewer, measured before trimming, is ignored.
                    if (_arr[0].Length > 3)
                    {
                        // Single quotes are doubled so the name can sit inside the quoted filter
                        // expression.
                        _cpID = GARRERIA.Base.Utilities.Functions.GetProvincesId(GARRERIAMain,"[TenTinh] = '"+_arr[0].Trim().Replace("'", "''")+"'");
                        row[pColumn + "ProvincesId"] = _cpID;
                    }
                    if (_arr[1].Length > 3)
                    {
                        // The district is looked up only under a found province, and the commune
                        // only under a found district. So a skipped province part also leaves the
                        // district and commune unset.
                        if (_cpID != string.Empty)
                        {
                            _dID = GARRERIA.Base.Utilities.Functions.GetDistrictId(GARRERIAMain, "[TenTinh] = '"+_arr[1].Trim().Replace("'", "''")+"'",_cpID);
                            row[pColumn + "DistricId"] = _dID;
                        }
                    }
                    if (_arr[2].Length > 3)
                    {
                        if (_dID != string.Empty)
                        {
                            _comID = GARRERIA.Base.Utilities.Functions.GetCommunesId(GARRERIAMain, "[TenTinh] = '"+_arr[2].Trim().Replace("'", "''")+"'", _dID);
                            row[pColumn + "CommuneId"] = _comID;
                        }
                    }
                    if (_arr[3].Length > 3)
                    {
                        // Only a four-part value carries a detail part, which is stored trimmed.
                        row[pColumn + "Detail"] = _arr[3].Trim();
                    }
                }
                else if (_arr.Length == 3)
                {
                    // The three-part form follows the same province, district and commune steps,
                    // with no detail.
                    if (_arr[0].Length > 3)
                    {
                        _cpID = GARRERIA.Base.Utilities.Functions.GetProvincesId(GARRERIAMain, "[TenTinh] = '"+_arr[0].Trim().Replace("'", "''")+"'");
                        row[pColumn + "ProvincesId"] = _cpID;
                    }
                    if (_arr[1].Length > 3)
                    {
                        if (_cpID != string.Empty)
                        {
                            _dID = GARRERIA.Base.Utilities.Functions.GetDistrictId(GARRERIAMain, "[TenTinh] = '"+_arr[1].Trim().Replace("'", "''")+"'", _cpID);
                            row[pColumn + "DistricId"] = _dID;
                        }
                    }
                    if (_arr[2].Length > 3)
                    {
                        if (_dID != string.Empty)
                        {
                            _comID = GARRERIA.Base.Utilities.Functions.GetCommunesId(GARRERIAMain, "[TenTinh] = '"+_arr[2].Trim().Replace("'", "''")+"'", _dID);
                            row[pColumn + "CommuneId"] = _comID;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Any failure in the lookups reaches the caller, and columns already written stay
                // written.
                throw e;
            }
        }
        public override void DeleteInData(object id)
        {
            try
            {
                // The dependent Hr_Candidates_Other_New records for this candidate are loaded by
                // its id. They are deleted and saved before the base delete removes the candidate.
                Hr_Candidates_Other_New hrCandidatesOtherNew = new Hr_Candidates_Other_New(GARRERIAMain, id.ToString());
                hrCandidatesOtherNew.DeleteAll();
                hrCandidatesOtherNew.UpdateData();
                base.DeleteInData(id);
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The flag is set in the finally block, so it becomes true even when the import throws.
        /// Later UpdateData calls on this object then skip the per-row derivation.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                base.ImportData(excelData, dm_template_detail);
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
            finally
            {
                c318d65e171e6f377f8f47c83e23b4a7d = true;
            }
        }

    }
}
