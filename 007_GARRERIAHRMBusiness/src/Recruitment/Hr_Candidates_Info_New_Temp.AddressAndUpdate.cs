/*
 * Extends the candidate record object with address parsing, automatic candidate-code assignment on
 * save, cascading delete and name lookups for provinces, districts and communes. AddNew stamps a
 * new row's code either with the caller's CandidatesId or with the Constant.CREATE_SQL_SCRIPT
 * marker, and UpdateData later swaps that marker for a generated code before handing the table to
 * the base save. SplitAddress turns a comma-separated address into province, district and commune
 * IDs in a row, resolving each level only once the level above has an ID. The three Get_*_Name
 * methods read from a lookup table already held in the DataSet when there is one and otherwise
 * query the database by key.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New_Temp : ObjectBase
    {
        #region Methods
        /// <summary>
        /// Writes IDs into the columns named FieldName plus each ID suffix, so one row can hold
        /// several addresses under different prefixes. Only three- or four-part addresses are
        /// handled; any other part count writes nothing. An empty address or null row returns at
        /// once.
        /// </summary>
        void SplitAddress(DataRow oDataRow, string FieldName, string pADDRESS)
        {
            try
            {
                if (oDataRow == null)
                    return;
                if (pADDRESS == string.Empty)
                    return;
                string Provinces_ID = string.Empty;
                string District_ID = string.Empty;
                string Communes_ID = string.Empty;

                String Address = pADDRESS;
                string[] v_vAddress = Address.Split(',');

                // Four parts are read as detail, province, district, commune; for "a,bbb,ccc,ddd"
                // the province is looked up from "bbb", the district from "ccc" within that
                // province, and the commune from "ddd" within that district.
                if (v_vAddress.Length == 4)
                {
                    // The length test is made before Trim, so surrounding spaces count towards the
                    // three-character minimum.
                    if (v_vAddress[1].Length >= 3)
                    {
                        Provinces_ID = Functions.GetProvincesId(GARRERIAMain, Table.Inv_Provinces + v_vAddress[1].Trim());
                        oDataRow[FieldName + Hr_Candidates_Info_Object_Temp.PROVINCES_ID] = Provinces_ID;
                    }
                    if (v_vAddress[2].Length >= 3)
                    {
                        // A district is only looked up inside a known province; if the province
                        // part is too short, no district or commune is written.
                        if (Provinces_ID != string.Empty)
                        {
                            District_ID = Functions.GetDistrictId(GARRERIAMain, Table.Inv_Districts + v_vAddress[2].Trim(), Provinces_ID);
                            oDataRow[FieldName + Hr_Candidates_Info_Object_Temp.DISTRICT_ID] = District_ID;
                        }
                    }
                    if (v_vAddress[3].Length >= 3)
                    {
                        if (District_ID != string.Empty)
                        {
                            Communes_ID = Functions.GetCommunesId(GARRERIAMain, Table.Inv_Area_Codes + v_vAddress[3].Trim(), District_ID);
                            oDataRow[FieldName + Hr_Candidates_Info_Object_Temp.COMMUNES_ID] = Communes_ID;
                        }
                    }
                    // The detail text needs only two characters, unlike the name parts, and is
                    // stored trimmed.
                    if (v_vAddress[0].Length >= 2)
                    {
                        oDataRow[FieldName + Hr_Candidates_Info_Object_Temp.ADDRESS_DETAIL] = v_vAddress[0].Trim();
                    }
                }
                else if (v_vAddress.Length == 3)
                {
                    if (v_vAddress[1].Length >= 3)
                    {
                        Provinces_ID = Functions.GetProvincesId(GARRERIAMain, Table.Inv_Provinces + v_vAddress[1].Trim());
                        oDataRow[FieldName + Hr_Candidates_Info_Object_Temp.PROVINCES_ID] = Provinces_ID;
                    }
                    if (v_vAddress[2].Length >= 3)
                    {
                        if (Provinces_ID != string.Empty)
                        {
                            District_ID = Functions.GetDistrictId(GARRERIAMain, Table.Inv_Districts + v_vAddress[2].Trim(), Provinces_ID);
                            oDataRow[FieldName + Hr_Candidates_Info_Object_Temp.DISTRICT_ID] = District_ID;
                        }
                    }
                    if (v_vAddress[0].Length >= 3)
                    {
                        if (District_ID != string.Empty)
                        {
                            Communes_ID = Functions.GetCommunesId(GARRERIAMain, Table.Inv_Area_Codes + v_vAddress[0].Trim(), District_ID);
                            oDataRow[FieldName + Hr_Candidates_Info_Object_Temp.COMMUNES_ID] = Communes_ID;
                        }
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The code given to the new row decides what UpdateData does with it: a real code is kept
        /// as given (untrimmed), while a blank CandidatesId or Common.AUTO stores the marker that
        /// UpdateData replaces with a generated code.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow iRow = base.AddNew();
            if (CandidatesId.Trim().Length > 0)
            {
                if (CandidatesId.Trim() != Common.AUTO)
                {
                    iRow[Hr_Candidates_Info_Object_Temp.CANDIDATES_ID] = CandidatesId;
                }
                else
                {
                    iRow[Hr_Candidates_Info_Object_Temp.CANDIDATES_ID] = Constant.CREATE_SQL_SCRIPT;
                }
            }
            else
            {
                iRow[Hr_Candidates_Info_Object_Temp.CANDIDATES_ID] = Constant.CREATE_SQL_SCRIPT;
            }

            return iRow;
        }

        /// <summary>
        /// The row pass runs only while c318d65e171e6f377f8f47c83e23b4a7d is false; base.UpdateData
        /// runs in every case.
        /// </summary>
        public override void UpdateData()
        {
            if (!c318d65e171e6f377f8f47c83e23b4a7d)
            {
                RefreshDm();

                foreach (DataRow iRow in DataTable.Rows)
                {
                    if (iRow.RowState == DataRowState.Modified || iRow.RowState == DataRowState.Added)
                    {
                        // YearIn is derived from DateIn whenever the text parses as a date, so a
                        // DateIn of 15 March 2020 sets YearIn to 2020; unparseable values leave
                        // YearIn as it was.
                        if(iRow[Hr_Candidates_Info_Object_Temp.DateIn] != null)
                        {
                            if(iRow[Hr_Candidates_Info_Object_Temp.DateIn] != DBNull.Value)
                            {
                                DateTime dt;
                                if (DateTime.TryParse(iRow[Hr_Candidates_Info_Object_Temp.DateIn].ToString(), out dt))
                                {
                                    iRow[Hr_Candidates_Info_Object_Temp.YearIn] = dt.Year;
                                }
                            }
                        }
                        // Only brand-new rows get the New_Join_Recruitment status; edited rows
                        // keep theirs.
                        if (iRow.RowState == DataRowState.Added)
                        {
                            iRow[Hr_Candidates_Info_Object.CANDIDATE_REC_STATUS] = Hr_Candidates_Rec_Status.New_Join_Recruitment;
                        }
                        DbTransaction trans = null;
                        c96c44b3bf9682fbf17f9cfcf5b2b879e = string.Empty;
                        decimal iPr_Key = 1;

                        // The generated code is the system prefix followed by the key formatted
                        // with cc15dcdd69fe85a691d1532b3646362dd.
                        string sPrefix = GARRERIAMain.SystemVars[SystemKey.Candidates_ID_Prefix].ToString();
                        string sPrKey = Source.Hr_Candidates_Info_New_Temp;

                        using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                        {
                            // The comparison trims and upper-cases the stored value, so the marker
                            // is matched regardless of case or padding.
                            if (iRow[Hr_Candidates_Info_Object_Temp.CANDIDATES_ID].ToString().Trim().ToUpper() == Constant.CREATE_SQL_SCRIPT)
                            {
                                if (GARRERIAMain.DbMain.WorkingMode == ModeWork.OFFLINE)
                                {
                                    conn.Open();
                                    trans = conn.BeginTransaction();
                                    // The starting key comes from Functions.GetPr_key for the
                                    // sPrKey source, inside a transaction opened on this
                                    // connection and committed once a free code is found.
                                    iPr_Key = Functions.GetPr_key(sPrKey, GARRERIAMain, trans);
                                    c96c44b3bf9682fbf17f9cfcf5b2b879e = sPrefix + iPr_Key.ToString(cc15dcdd69fe85a691d1532b3646362dd);

                                    // With prefix P and key 7, the code P plus the formatted 7 is
                                    // tried first; while Check_Candidates_ID reports it as taken,
                                    // 8, 9 and so on are tried until a free one is found.
                                    while (Check_Candidates_ID(GARRERIAMain, c96c44b3bf9682fbf17f9cfcf5b2b879e))
                                    {
                                        iPr_Key = iPr_Key + 1;
                                        c96c44b3bf9682fbf17f9cfcf5b2b879e = sPrefix + iPr_Key.ToString(cc15dcdd69fe85a691d1532b3646362dd);
                                    }
                                    trans.Commit();
                                }
                                else
                                {
                                    // In the online mode the transaction is begun through DbMain
                                    // rather than on the local connection.
                                    GARRERIAMain.DbMain.BeginTransactionOnline();
                                    iPr_Key = Functions.GetPr_key(sPrKey, GARRERIAMain, trans);
                                    c96c44b3bf9682fbf17f9cfcf5b2b879e = sPrefix + iPr_Key.ToString(cc15dcdd69fe85a691d1532b3646362dd);

                                    while (Check_Candidates_ID(GARRERIAMain, c96c44b3bf9682fbf17f9cfcf5b2b879e))
                                    {
                                        iPr_Key = iPr_Key + 1;
                                        c96c44b3bf9682fbf17f9cfcf5b2b879e = sPrefix + iPr_Key.ToString(cc15dcdd69fe85a691d1532b3646362dd);
                                    }
                                }
                                // CandidatesId is also updated so the object reflects the code
                                // just given to the row.
                                iRow[Hr_Candidates_Info_Object_Temp.CANDIDATES_ID] = c96c44b3bf9682fbf17f9cfcf5b2b879e;
                                CandidatesId = c96c44b3bf9682fbf17f9cfcf5b2b879e;

                                // Moves on to the next row as soon as one row has been given an
                                // automatic code, so later rows in the table are also visited in
                                // this pass.
                                continue;
                            }
                        }
                        iRow.EndEdit();
                    }
                }
            }
            base.UpdateData();
        }
        /// <summary>
        /// Related Hr_Candidates_Other_New records for the same id are deleted and saved first,
        /// then the candidate itself is deleted through the base class.
        /// </summary>
        public override void DeleteInData(Object id)
        {
            try
            {
                Hr_Candidates_Other_New oCandidates_Other = new Hr_Candidates_Other_New(GARRERIAMain, id.ToString());
                oCandidates_Other.DeleteAll();
                oCandidates_Other.UpdateData();
                base.DeleteInData(id);
            }
            catch (GARRERIAException ex) { throw ex; }
        }
        /// <summary>
        /// Import is passed straight to the base class; GARRERIAException errors are rethrown.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                base.ImportData(excelData, dm_template_detail);
            }
            catch (GARRERIAException ex) { throw ex; }
        }
        /// <summary>
        /// Returns the commune's NAME_VN_NEW, or an empty string when it cannot be found.
        /// </summary>
        public string Get_Communes_Name(string pCommunes_Id)
        {
            // When the area-code table is already loaded, only that table is searched; a miss
            // there returns empty without a database query.
            if (base.DataSet.Tables.IndexOf(Table.Inv_Area_Codes) > -1)
            {
                foreach (DataRow iRow in base.DataSet.Tables[Table.Inv_Area_Codes].Rows)
                {
                    if (iRow.RowState != DataRowState.Deleted)
                    {
                        // The ID is compared exactly as given, whereas the database query below
                        // trims it first.
                        if (iRow[Inv_Area_Codes_Object.ID].ToString() == pCommunes_Id)
                        {
                            return iRow[Inv_Area_Codes_Object.NAME_VN_NEW].ToString();
                        }
                    }
                }
            }
            else
            {
                string sSQL;
                sSQL = SQLString.Inv_Area_Codes_SelectByPK + GARRERIAMain.BuildParameterName(Inv_Area_Codes_Object.ID);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Inv_Area_Codes_Object.ID, DbType.String, pCommunes_Id.Trim());
                // ExecuteScalar returns the first column of the first row, so the name is whatever
                // that select-by-key statement puts first; null and DBNull both fall through to
                // the empty result.
                object Item = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                if (Item != null && Item != DBNull.Value)
                {
                    return Item.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Same two-way lookup as Get_Communes_Name, returning NAME_VN_NEW from the districts
        /// table.
        /// </summary>
        public string Get_District_Name(string pDistrict_Id)
        {
            if (base.DataSet.Tables.IndexOf(Table.Inv_Districts) > -1)
            {
                foreach (DataRow iRow in base.DataSet.Tables[Table.Inv_Districts].Rows)
                {
                    if (iRow.RowState != DataRowState.Deleted)
                    {
                        if (iRow[Inv_Districts_Object.ID].ToString() == pDistrict_Id)
                        {
                            return iRow[Inv_Districts_Object.NAME_VN_NEW].ToString();
                        }
                    }
                }
            }
            else
            {
                string sSQL;
                sSQL = SQLString.Inv_Districts_SelectByPK + GARRERIAMain.BuildParameterName(Inv_Districts_Object.ID);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Inv_Districts_Object.ID, DbType.String, pDistrict_Id.Trim());
                object Item = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                if (Item != null && Item != DBNull.Value)
                {
                    return Item.ToString();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Same two-way lookup, keyed on PROVINCES_ID and returning NAME_VN rather than
        /// NAME_VN_NEW.
        /// </summary>
        public string Get_Provinces_Name(string pPROVINCES_ID)
        {
            if (base.DataSet.Tables.IndexOf(Table.Inv_Provinces) > -1)
            {
                foreach (DataRow iRow in base.DataSet.Tables[Table.Inv_Provinces].Rows)
                {
                    if (iRow.RowState != DataRowState.Deleted)
                    {
                        if (iRow[Inv_Provinces_Object.PROVINCES_ID].ToString() == pPROVINCES_ID)
                        {
                            return iRow[Inv_Provinces_Object.NAME_VN].ToString();
                        }
                    }
                }
            }
            else
            {
                string sSQL;
                sSQL = SQLString.Inv_Provinces_SelectByPK + GARRERIAMain.BuildParameterName(Inv_Provinces_Object.PROVINCES_ID);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Inv_Provinces_Object.PROVINCES_ID, DbType.String, pPROVINCES_ID.Trim());
                object Item = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                if (Item != null && Item != DBNull.Value)
                {
                    return Item.ToString();
                }
            }
            return string.Empty;
        }
        #endregion
    }
}
