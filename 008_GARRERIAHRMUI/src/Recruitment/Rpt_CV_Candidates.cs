/*
 * Assembles the DataSet behind a candidate CV report and binds it for printing. The isNew flag set
 * by the constructor picks one of two load paths, and the bNhacv field keeps that choice for every
 * later call. In filter mode, LoadData parses mFilterString into quoted ID lists and falls back to
 * a candidate list query when no candidate IDs are given. It then loads the main table and its
 * child tables, all restricted by Candidate_ID, and links each child to the main table with a
 * DataRelation. In the single-candidate mode it loads one candidate through a query parameter.
 * RunReport calls LoadData, SetDataSource and SetParameter in that order, and the ds field carries
 * the loaded set from the first call to the second.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;

#endregion

namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_CV_Candidates : TransactionOutput
    {
        #region Private fields

        /// <summary>
        /// Set from the constructor's isNew argument; true selects the single-candidate branch of
        /// LoadData, and false selects the filter-driven branch.
        /// </summary>
        private bool bNhacv;
        private IContainer components;
        /// <summary>
        /// Replaced with a new DataSet at the start of every LoadData call, and bound by
        /// SetDataSource, so the binding has to follow each load.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// In filter mode this holds a comma-separated list of values quoted by QuoteValue, ready
        /// for an IN list; in single-candidate mode it holds the raw ID, which is sent as a query
        /// parameter and quoted only where an IN list is built.
        /// </summary>
        private string strCandidate_ID = string.Empty;
        /// <summary>
        /// Filled from the filter string with quoted, comma-separated values in the same way as
        /// strLanguage_ID.
        /// </summary>
        private string strExpertise_ID = string.Empty;
        /// <summary>
        /// Quoted, comma-separated language IDs; when no candidate IDs are found, these narrow the
        /// fallback candidate query.
        /// </summary>
        private string strLanguage_ID = string.Empty;
        /// <summary>
        /// Built from the organization filter by joining the results of GetChildOrganization_HR
        /// with " , " between them.
        /// </summary>
        private string strWorking_Organization_ID = string.Empty;

        #endregion

        public Rpt_CV_Candidates()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Passes the table straight to the base class and loads nothing here, so the data only
        /// exists after RunReport calls LoadData.
        /// </summary>
        public Rpt_CV_Candidates(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename,
            int numberblank) : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }

        /// <summary>
        /// Loads and binds the report at construction time. The key is quoted for an IN list in
        /// filter mode and kept raw in single-candidate mode, where it goes in as a query
        /// parameter.
        /// </summary>
        public Rpt_CV_Candidates(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key,
            bool isNew = false) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            bNhacv = isNew;
            strCandidate_ID = isNew ? pr_key.ToString().Trim() : QuoteValue(pr_key.ToString().Trim());
            // Gives the base an empty table before loading; in single-candidate mode LoadData
            // swaps it for the loaded "Candidate" table.
            DataTable = new DataTable();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        #region Public methods

        /// <summary>
        /// Fills ds with the main candidate table and its child tables, then links them by
        /// Candidate_ID. The filter branch throws a GARRERIAException when no candidate ID can be
        /// found. Any missing child table or failed relation also stops the load with an exception.
        /// </summary>
        public void LoadData()
        {
            ds = new DataSet();
            if (!bNhacv)
            {
                var strSql = string.Empty;
                string[] strArr;
                strLanguage_ID = string.Empty;
                strExpertise_ID = string.Empty;
                strWorking_Organization_ID = string.Empty;

                // When mFilterString is empty, strCandidate_ID keeps the value set by the
                // constructor or by an earlier call, because only this block resets it.
                if (mFilterString != string.Empty)
                {
                    strCandidate_ID = "";
                    // Each "#"-separated part is sorted by the table name it contains.
                    // IndexOf(...) > 0 needs the name to appear after the first character, so a
                    // part that starts with the name goes to the candidate branch.
                    var filterArr = Functions.ParseStringbySymbol(mFilterString, "#");
                    for (var i = 0; i < filterArr.Length; i++)
                        if (filterArr[i].IndexOf("Hr_Candidates_Future_Working_Organization") > 0)
                        {
                            var strFuture_Working_Organization_ID = string.Empty;
                            // Each "="-separated piece must contain at least one single quote,
                            // because darr[1] is read; that element is the text between the first
                            // and second quote.
                            var parr = Functions.ParseStringbySymbol(filterArr[i], "=");
                            strWorking_Organization_ID = string.Empty;
                            for (var j = 0; j < parr.Length; j++)
                            {
                                var strFiel = parr[j].Trim();
                                var darr = strFiel.Split('\'');
                                // Each organization value is expanded through
                                // GetChildOrganization_HR. A null result counts as empty only for
                                // the first piece; later pieces are appended after " , " as they
                                // are.
                                strFuture_Working_Organization_ID =
                                    Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, darr[1].Trim());
                                if (strWorking_Organization_ID == string.Empty)
                                    strWorking_Organization_ID = strFuture_Working_Organization_ID ?? "";
                                else
                                    strWorking_Organization_ID = strWorking_Organization_ID.Trim() + " , " +
                                                                 strFuture_Working_Organization_ID;
                            }
                        }
                        else if (filterArr[i].IndexOf("Hr_Candidates_Expertise") > 0)
                        {
                            // Same parsing as the organization branch, but each value is quoted
                            // with QuoteValue and joined with a plain comma. For example, pieces
                            // holding 'E1' and 'E2' give the two quoted values separated by ",".
                            var expertiseArr = Functions.ParseStringbySymbol(filterArr[i], "=");
                            strExpertise_ID = string.Empty;
                            for (var j = 0; j < expertiseArr.Length; j++)
                            {
                                var strFiel = expertiseArr[j].Trim();
                                var darr = strFiel.Split('\'');
                                if (strExpertise_ID == string.Empty)
                                    strExpertise_ID = QuoteValue(darr[1].Trim());
                                else
                                    strExpertise_ID = strExpertise_ID.Trim() + "," + QuoteValue(darr[1].Trim());
                            }
                        }
                        else if (filterArr[i].IndexOf("Hr_Candidates_Language") > 0)
                        {
                            // Builds the language list the same way; the fallback query below uses
                            // it.
                            var languageArr = Functions.ParseStringbySymbol(filterArr[i], "=");
                            strLanguage_ID = string.Empty;
                            for (var j = 0; j < languageArr.Length; j++)
                            {
                                var strFiel = languageArr[j].Trim();
                                var darr = strFiel.Split('\'');
                                if (strLanguage_ID == string.Empty)
                                    strLanguage_ID = QuoteValue(darr[1].Trim());
                                else
                                    strLanguage_ID = strLanguage_ID.Trim() + "," + QuoteValue(darr[1].Trim());
                            }
                        }
                        else
                        {
                            // Any part that matches none of the names above is read as candidate
                            // IDs. The list is reset for each such part, so when several parts
                            // land here only the last one is kept.
                            strArr = Functions.ParseStringbySymbol(filterArr[i], "=");
                            strCandidate_ID = string.Empty;
                            for (var j = 0; j < strArr.Length; j++)
                            {
                                var strFiel = strArr[j].Trim();
                                var darr = strFiel.Split('\'');
                                if (strCandidate_ID == string.Empty)
                                    strCandidate_ID = QuoteValue(darr[1].Trim());
                                else
                                    strCandidate_ID = strCandidate_ID.Trim() + "," + QuoteValue(darr[1].Trim());
                            }
                        }

                    //bắt buộc phải có pr_key
                    if (strCandidate_ID.Length == 0)
                    {
                        // Fallback when the filter gave no candidate IDs: load the candidate list
                        // query and collect its Candidate_ID values.
                        var aSql = string.Empty;
                        aSql = SqlQuery.HR_Candidates_CVSend_Dienthoai_Select;
                        // The language list goes inside CandidateLanguageInClause and
                        // MyGlobal.CloseBracket, so the query returns only candidates that match
                        // those languages.
                        if (strLanguage_ID != string.Empty)
                            aSql = aSql + SqlQuery.CandidateLanguageInClause + strLanguage_ID +
                                   MyGlobal.CloseBracket;

                        var aCmd = GARRERIAMain.DbMain.GetSqlStringCommand(aSql);
                        if (ds.Tables[TableNames.DataSetCandidate_CVSend_Dienthoai] != null)
                            ds.Tables[TableNames.DataSetCandidate_CVSend_Dienthoai].Clear();
                        GARRERIAMain.DbMain.LoadDataSet(aCmd, ds, TableNames.DataSetCandidate_CVSend_Dienthoai);
                        // For example, rows with IDs C1 and C2 give the two quoted IDs joined by a
                        // comma, which then drive the main report query.
                        if (ds.Tables[TableNames.DataSetCandidate_CVSend_Dienthoai].Rows.Count > 0)
                        {
                            var rowEnum = ds.Tables[TableNames.DataSetCandidate_CVSend_Dienthoai].Rows.GetEnumerator();
                            while (rowEnum.MoveNext())
                            {
                                var row = (DataRow)rowEnum.Current;
                                if (strCandidate_ID == string.Empty)
                                    strCandidate_ID = QuoteValue(row[ColumnNames.ColCandidate_ID].ToString().Trim());
                                else
                                    strCandidate_ID = strCandidate_ID.Trim() + @"," +
                                                      QuoteValue(row[ColumnNames.ColCandidate_ID].ToString().Trim());
                            }
                        }
                    }
                }

                // An empty list at this point means neither the filter nor the fallback query
                // produced a candidate, so the report stops with the "no candidate" message and
                // loads nothing.
                if (strCandidate_ID.Length > 0)
                {
                    strSql = SqlQuery.ReportQryRoot + SqlQuery.SelectReportTopCandidate;
                    // The quoted list goes inside brackets after InClause, so only the selected
                    // candidates are returned.
                    strSql = strSql + SqlQuery.InClause + MyGlobal.OpenBracket + strCandidate_ID +
                             MyGlobal.CloseBracket;
                }
                else
                {
                    throw new GARRERIAException(null, MsgID.Msg_NTD_VT_VU_Khong_Co_Ung_Vien_Nao_Trong_Csdl,
                        string.Empty, string.Empty);
                }

                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                if (ds == null)
                    ds = new DataSet();
                else
                {
                    // Only rows and relations are cleared. Tables already in ds, such as the
                    // fallback candidate list, stay in the set with no rows.
                    ds.Clear();
                    ds.Relations.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, tablename);
                // The list is rebuilt from the rows actually loaded. Child tables are then
                // filtered to IDs that exist in the main table, which lets the relations below be
                // added without orphan child rows. For example, a request for C1 and C9 with no
                // row for C9 leaves only C1.
                strCandidate_ID = "";
                var rowEnum2 = ds.Tables[tablename].Rows.GetEnumerator();
                while (rowEnum2.MoveNext())
                {
                    var row = (DataRow)rowEnum2.Current;
                    if (strCandidate_ID.Equals(""))
                        strCandidate_ID = QuoteValue(row[ColumnNames.ColCandidate_ID].ToString());
                    else
                        strCandidate_ID = strCandidate_ID + "," +
                                          QuoteValue(row[ColumnNames.ColCandidate_ID].ToString());
                }

                var aTable = ds.Tables[tablename];
                // Setting the primary key needs unique Candidate_ID values in the main result; a
                // duplicate ID makes this assignment throw.
                aTable.PrimaryKey = new[] { ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID] };
                // The image table is loaded only if ds does not have it yet, filtered by the same
                // Candidate_ID IN list.
                if (ds.Tables.IndexOf(TableNames.DataSetCandidateImage) < 0)
                {
                    var table = GARRERIAMain.TableManager.LoadLocalizedTable(ds, TableNames.DataSetCandidateImage, "rpt",
                        "Candidate_ID in " + MyGlobal.OpenBracket + strCandidate_ID + MyGlobal.CloseBracket);
                }

                strSql = SqlQuery.Hr_Candidates_Foll_LookUp_SelectReport + " WHERE Candidate_ID" + SqlQuery.InClause +
                         MyGlobal.OpenBracket + strCandidate_ID + MyGlobal.CloseBracket;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.DataSetCandidate_Follow);

                // The same lookup text runs twice with a different collated-type parameter. This
                // first run loads candidates not in the company into DataSetCandidateMembercoll.
                strSql = SqlQuery.HrCandidatesMembercollInCompanyLookup + strCandidate_ID +
                         SqlQuery.CollatedTypeEqualClause +
                         GARRERIAMain.BuildParameterName(ColumnNames.ColCandidate_Collated_Type);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // A new command is built for each run, so each one carries only its own
                // Candidate_Collated_Type parameter.
                GARRERIAMain.DbMain.AddInParameter(cmd, ColumnNames.ColCandidate_Collated_Type, DbType.Int16, Hr_Candidates_Collated_Type.Collated_Not_In_Company);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.DataSetCandidateMembercoll);

                // The second run uses Collated_In_Company and writes to a different table,
                // DataSetHr_Candidates_Membercoll.
                strSql = SqlQuery.HrCandidatesMembercollInCompanyLookup + strCandidate_ID +
                         SqlQuery.CollatedTypeEqualClause +
                         GARRERIAMain.BuildParameterName(ColumnNames.ColCandidate_Collated_Type);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, ColumnNames.ColCandidate_Collated_Type, DbType.Int16, Hr_Candidates_Collated_Type.Collated_In_Company);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.DataSetHr_Candidates_Membercoll);

                // Only the ID list and MyGlobal.CloseBracket are appended here, so the text of the
                // constant has to leave the list open. The identity-card query below uses the same
                // pattern.
                strSql = SqlQuery.Hr_Candidates_Social_Network_Select + strCandidate_ID + MyGlobal.CloseBracket;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.Hr_Candidates_Social_Network_Table);

                strSql = SqlQuery.Hr_Candidates_CMND_Select + strCandidate_ID + MyGlobal.CloseBracket;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.Hr_Candidates_CardIndentity_Table);

                if (ds.Tables.IndexOf(TableNames.DataSetHr_Candidates_Hobby) < 0)
                {
                    var hobbytable = GARRERIAMain.TableManager.LoadLocalizedTable(ds, TableNames.DataSetHr_Candidates_Hobby,
                        "rpt", "Candidate_ID in " + MyGlobal.OpenBracket + strCandidate_ID + MyGlobal.CloseBracket);
                }

                if (ds.Tables.IndexOf(TableNames.DataSetHr_Candidates_Working_Process) < 0)
                {
                    var workingtable = GARRERIAMain.TableManager.LoadLocalizedTable(ds,
                        TableNames.DataSetHr_Candidates_Working_Process, "rpt",
                        "Candidate_ID in " + MyGlobal.OpenBracket + strCandidate_ID + MyGlobal.CloseBracket);
                }

                // Replaces each type name with the localized text for "CRM " plus its current
                // value; for example, "A" is looked up as "CRM A".
                var rowEnum3 = ds.Tables[tablename].Rows.GetEnumerator();
                while (rowEnum3.MoveNext())
                {
                    var row = (DataRow)rowEnum3.Current;

                    row[ColumnNames.ColCandidate_Type_Names] =
                        GARRERIAMain.MsgManager.Localize(string.Format("CRM {0}", row[ColumnNames.ColCandidate_Type_Names]));
                }

                // Each relation links the main table's Candidate_ID to the same column in a child
                // table. A child table missing from ds makes the Columns lookup fail. With default
                // constraints, a child row whose ID is not in the main table makes Add throw.
                var relKhachhangImages = new DataRelation(ColumnNames.ColCandidate_ID_N_Images,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetCandidateImage].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relKhachhangImages);

                var relCandidateMembercoll = new DataRelation(ColumnNames.ColCandidate_ID_N_Membercoll,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetCandidateMembercoll].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateMembercoll);

                var relCandidateMemberCollated = new DataRelation(ColumnNames.ColCandidate_ID_N_MemberCollated,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetHr_Candidates_Membercoll]
                        .Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateMemberCollated);

                var relCandidateFollow = new DataRelation(ColumnNames.ColCandidate_ID_N_Follow,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetCandidate_Follow].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateFollow);

                var relCandidatesSocialNetwork = new DataRelation(ColumnNames.ColCandidate_ID_N_SocialNetwork,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.Hr_Candidates_Social_Network_Table].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidatesSocialNetwork);

                var relCandidateHobby = new DataRelation(ColumnNames.ColCandidate_ID_N_Hobby,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetHr_Candidates_Hobby].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateHobby);

                var relCandidateWorkingProcess = new DataRelation(ColumnNames.ColCandidate_ID_N_WorkingProcess,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetHr_Candidates_Working_Process]
                        .Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateWorkingProcess);

                var relCandidateIdentity = new DataRelation(ColumnNames.ColCandidate_ID_N_Identity,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.Hr_Candidates_CardIndentity_Table].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateIdentity);
            }
            else
            {
                // Single-candidate path: the ID is sent as a parameter, and only rows with DataRun
                // = 1 are loaded into the table named "Candidate".
                var strSql = SqlQuery.ReportQryRoot + SqlQuery.SelectReportCandidateWhereCandidateId + SqlQuery.AndClause + "DataRun = 1";
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, ColumnNames.ColCandidate_ID, DbType.String, strCandidate_ID);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "Candidate");
                // The relations in this branch look up ds.Tables[tablename], so tablename must be
                // "Candidate" here or the parent table is not found.
                DataTable = ds.Tables["Candidate"];
                var rowEnum = ds.Tables["Candidate"].Rows.GetEnumerator();
                while (rowEnum.MoveNext())
                {
                    var row = (DataRow)rowEnum.Current;
                    // Holds the candidate type code and builds a resource key from it. For
                    // example, "B" looks up "Candidate_Type_B" and falls back to "Candidate B";
                    // any code other than A or B falls back to an empty string.
                    var strimage = row[ColumnNames.ColCandidate_Type_Names].ToString();
                    row[ColumnNames.ColCandidate_Type_Names] = GARRERIAMain.ResourceManager.GetLocalizedText(
                        "Candidate_Type_" + strimage,
                        strimage == "A" ? "Candidate A" : strimage == "B" ? "Candidate B" : string.Empty);
                    row.EndEdit();
                }

                // The raw ID is quoted once here for the IN-list queries below, while the
                // parameterized queries keep using strCandidate_ID as it is.
                var candidateList = QuoteValue(strCandidate_ID);

                if (ds.Tables.IndexOf(TableNames.DataSetCandidateImage) < 0)
                {
                    var temppTable = GARRERIAMain.TableManager.LoadLocalizedTable(ds,
                        TableNames.DataSetCandidateImage,
                        "rpt",
                        "Candidate_ID in " + MyGlobal.OpenBracket + candidateList + MyGlobal.CloseBracket);
                }

                // No Candidate_ID filter is appended to this query, and no relation is added for
                // its table.
                strSql = SqlQuery.ReportQryRoot + SqlQuery.Hr_Candidates_Travel_Lookup;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.DataSetHr_Candidates_Travel);

                strSql = SqlQuery.Hr_Candidates_Foll_LookUp_SelectReport + " WHERE Candidate_ID" + SqlQuery.InClause +
                         MyGlobal.OpenBracket + candidateList + MyGlobal.CloseBracket;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.DataSetCandidate_Follow);

                // Same pair of collated-type loads as in the filter branch, restricted to the
                // single quoted ID.
                strSql = SqlQuery.HrCandidatesMembercollInCompanyLookup + candidateList +
                         SqlQuery.CollatedTypeEqualClause +
                         GARRERIAMain.BuildParameterName(ColumnNames.ColCandidate_Collated_Type);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, ColumnNames.ColCandidate_Collated_Type, DbType.Int16, Hr_Candidates_Collated_Type.Collated_Not_In_Company);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.DataSetCandidateMembercoll);

                strSql = SqlQuery.HrCandidatesMembercollInCompanyLookup + candidateList +
                         SqlQuery.CollatedTypeEqualClause +
                         GARRERIAMain.BuildParameterName(ColumnNames.ColCandidate_Collated_Type);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, ColumnNames.ColCandidate_Collated_Type, DbType.Int16, Hr_Candidates_Collated_Type.Collated_In_Company);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.DataSetHr_Candidates_Membercoll);

                strSql = SqlQuery.Hr_Candidates_Social_Network_Lookup + candidateList + MyGlobal.CloseBracket;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.Hr_Candidates_Social_Network_Table);

                if (ds.Tables.IndexOf(TableNames.DataSetHr_Candidates_Hobby) < 0)
                {
                    var hobbytable = GARRERIAMain.TableManager.LoadLocalizedTable(ds,
                        TableNames.DataSetHr_Candidates_Hobby, "rpt",
                        "Candidate_ID in " + MyGlobal.OpenBracket + candidateList + MyGlobal.CloseBracket);
                }

                if (ds.Tables.IndexOf(TableNames.DataSetHr_Candidates_Working_Process) < 0)
                {
                    var workingtable = GARRERIAMain.TableManager.LoadLocalizedTable(ds,
                        TableNames.DataSetHr_Candidates_Working_Process, "rpt",
                        "Candidate_ID in " + MyGlobal.OpenBracket + candidateList + MyGlobal.CloseBracket);
                }

                // This branch also loads the members collated outside the company, which gets its
                // own relation below.
                if (ds.Tables.IndexOf(TableNames.DataSetHr_Candidates_Membercoll_Outside) < 0)
                {
                    var membercolloutside = GARRERIAMain.TableManager.LoadLocalizedTable(ds,
                        TableNames.DataSetHr_Candidates_Membercoll_Outside, "rpt",
                        "Candidate_ID in " + MyGlobal.OpenBracket + candidateList + MyGlobal.CloseBracket);
                }

                if (ds.Tables.IndexOf(TableNames.DataSetHr_Candidates_Future_Working_Organization_Table) < 0)
                {
                    // The command text is a bare name with a Candidate_ID parameter holding the
                    // raw ID, not the quoted list.
                    strSql = "Hr_Candidates_Future_Working_Organization_LookUp_selectreport_Specical";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Candidate_ID", DbType.String, strCandidate_ID);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, ds, TableNames.DataSetHr_Candidates_Future_Working_Organization_Table);
                }

                var relKhachhangImages = new DataRelation(ColumnNames.ColCandidate_ID_N_Images,
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetCandidateImage].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relKhachhangImages);

                // In this branch most relation names are string literals, while the filter branch
                // uses ColumnNames constants. Nested report bands have to use the names created by
                // the path that ran.
                var relCandidateMembercoll = new DataRelation("Candidate_ID_N_Membercoll",
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetCandidateMembercoll].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateMembercoll);

                var relCandidateMemberColllated = new DataRelation("Candidate_ID_N_MemberCollated",
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetHr_Candidates_Membercoll].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateMemberColllated);

                var relCandidatesSocialNetwork = new DataRelation("Candidate_ID_N_SocialNetwork",
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.Hr_Candidates_Social_Network_Table].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidatesSocialNetwork);

                var relCandidateHobby = new DataRelation("Candidate_ID_N_Hobby",
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetHr_Candidates_Hobby].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateHobby);

                var relCandidateWorkingProcess = new DataRelation("Candidate_ID_N_WorkingProcess",
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetHr_Candidates_Working_Process].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateWorkingProcess);

                var relCandidateMemberColllatedOutside = new DataRelation("Candidate_ID_N_MemberCollated_Outside",
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetHr_Candidates_Membercoll_Outside].Columns[ColumnNames.ColCandidate_ID]);
                ds.Relations.Add(relCandidateMemberColllatedOutside);

                // The child column here is ColFuture_Working_Organization_Candidate_ID rather than
                // ColCandidate_ID, so the organization table is linked through its own candidate
                // column.
                var relCandidateWorking_Organization = new DataRelation("Candidate_ID_N_Working_Organization",
                    ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                    ds.Tables[TableNames.DataSetHr_Candidates_Future_Working_Organization_Table]
                        .Columns[ColumnNames.ColFuture_Working_Organization_Candidate_ID]);
                ds.Relations.Add(relCandidateWorking_Organization);

                // The follow-up relation is added when the follow-up table has been loaded.
                if (ds.Tables.IndexOf(TableNames.DataSetCandidate_Follow) >= 0)
                {
                    var relCandidateFollow = new DataRelation(ColumnNames.ColCandidate_ID_N_Follow,
                        ds.Tables[tablename].Columns[ColumnNames.ColCandidate_ID],
                        ds.Tables[TableNames.DataSetCandidate_Follow].Columns[ColumnNames.ColCandidate_ID]);
                    ds.Relations.Add(relCandidateFollow);
                }
            }
        }

        /// <summary>
        /// The order matters: SetDataSource binds the ds that LoadData has just replaced, and
        /// SetParameter runs against that fresh binding. Calling SetDataSource first would leave
        /// the report on the previous DataSet.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public override void SetDataSource()
        {
            // DataMember selects the main table, and the relations added in LoadData let nested
            // bands reach the child rows.
            DataSource = ds;
            DataMember = tablename;
        }

        /// <summary>
        /// Returns the value for one report parameter, mostly trimmed entries from SystemVars. Any
        /// name without a case returns the empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "sysLanguage":
                    return GARRERIAMain.SystemVars["sysLanguage"].ToString().Trim();
                // LanguageId is an alias that reads the same sysLanguage system variable.
                case "LanguageId":
                    return GARRERIAMain.SystemVars["sysLanguage"].ToString().Trim();
                case "UserName":
                    return GARRERIAMain.SystemVars["UserName"].ToString().Trim();
                case "gstrUserId":
                    return GARRERIAMain.SystemVars["gstrUserId"].ToString().Trim();
                case "ApplicationPath":
                    return GARRERIAMain.SystemVars["ApplicationPath"].ToString().Trim();
                case "OrganizationName":
                    return GARRERIAMain.SystemVars["gstrOrganizationName"].ToString().Trim();
                case "BackgroundMaleImage":
                    return GARRERIAMain.SystemVars["gstrBackgroundMaleImage"].ToString().Trim();
                case "BackgroundColor":
                    {
                        // Builds a localized date text from today's day, month and year, with a
                        // localized label before each number and MyGlobal.ProgressClause between
                        // the parts.
                        var strSql = GARRERIAMain.MsgManager.Localize(MsgID.MsgGARRERIA_DAYUS) + MyGlobal.ProgressClause +
                                     DateTime.Today.Day.ToString() + MyGlobal.ProgressClause +
                                     GARRERIAMain.MsgManager.Localize(MsgID.Msg_Thang_Year) + MyGlobal.ProgressClause +
                                     DateTime.Today.Month.ToString() + MyGlobal.ProgressClause +
                                     GARRERIAMain.MsgManager.Localize(MsgID.Msg_Year) + MyGlobal.ProgressClause +
                                     DateTime.Today.Year.ToString();
                        return strSql;
                    }

                case "sysEmployee_NameE":
                    // Looks up the name of the employee whose ID is the current user's gstrUserId.
                    return Hr_Employee_Info_View
                        .GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["gstrUserId"].ToString().Trim());
                case "TemplateFileName":
                    // Returns the current user's position as of today, read through
                    // Hr_Employee_Position.
                    return Hr_Employee_Position
                        .GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["gstrUserId"].ToString().Trim(), DateTime.Today);
            }

            return "";
        }

        /// <summary>
        /// Lists the parameter names the report asks for. BackgroundFemaleImage and
        /// sysEmployee_Name have no case in GetParameter, so they resolve to the empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            var aList = new ArrayList();
            aList.Add("sysLanguage");
            aList.Add("LanguageId");
            aList.Add("UserName");
            aList.Add("gstrUserId");
            aList.Add("ApplicationPath");
            aList.Add("OrganizationName");
            aList.Add("BackgroundMaleImage");
            aList.Add("BackgroundFemaleImage");
            aList.Add("BackgroundColor");
            aList.Add("sysEmployee_Name");
            aList.Add("sysEmployee_NameE");
            aList.Add("TemplateFileName");
            return aList;
        }

        #endregion

        /// <summary>
        /// Disposes the designer container created in InitializeComponent before handing off to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the component container. The datatable constructor never calls this, so
        /// components stays null there, and Dispose checks for that.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// Doubles every single quote and wraps the result in MyGlobal.FirstQuotation on both
        /// sides, so that IDs can be spliced into SQL IN lists. For example, O'Neil becomes O''Neil
        /// inside the two quotation marks.
        /// </summary>
        private static string QuoteValue(string value)
        {
            return MyGlobal.FirstQuotation + value.Replace("'", "''") + MyGlobal.FirstQuotation;
        }
    }
}
