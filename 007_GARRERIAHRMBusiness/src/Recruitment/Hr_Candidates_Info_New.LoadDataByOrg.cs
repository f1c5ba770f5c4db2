/*
 * Loads candidate rows into the object's DataSet by building one SQL text from constant fragments,
 * the status codes and their localized labels, then filling the table named TableName and keying
 * it on the candidate id. The caller has to set Condittion, CandidatesId, Candidates_Status,
 * Rec_Job_Id, DataSet and TableName first, because the method reads all of them. When Condittion
 * equals Not_Get_Job_Search it runs the list query, puts the organization filter at the end, and
 * adds optional status and job filters. Otherwise, when CandidatesId is not empty, it runs the
 * single-candidate query and puts the organization filter into a placeholder. If neither holds, it
 * calls LoadEmptyData.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    /// <summary>
    /// Class : Hr_Candidates_Info_New
    /// </summary>
    public partial class Hr_Candidates_Info_New : ObjectBase
    {
        /// <summary>
        /// Hàm lấy ra toàn bộ data.
        /// </summary>
        public void LoadDataByOrg()
        {
            // The branch is chosen by comparing Condittion with Not_Get_Job_Search, and the same
            // Condittion value is later placed into the SQL text as is. The CandidatesId branch is
            // therefore reached only when Condittion holds something else.
            if (Condittion == Not_Get_Job_Search)
            {
                // DataTable is null until a load has run, so the check guards the first call. On
                // later calls the old rows are removed, otherwise they would sit in the table next
                // to the rows from the new fill.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                // Fragments are joined in array order. The list opens with three CASE blocks
                // (Status, Position, IsNew), each mapping New, Accepted and Not_Accepted to a
                // localized label, where the second argument of GetLocalizedText is the text used
                // when no translation exists. Next comes the IsNew alias, then a CASE over the
                // seven recruitment status codes labelled through MsgManager.Localize, then the
                // Sortby alias. The list ends with the second select fragment, the raw Condittion
                // text, the organization fragment and the organization filter with its table name
                // swapped for the alias.
                var strCommand = new[] {
                GARRERIAConstant.R_Sel_Hr_Candidates_Info,
                Hr_Candidates_Position_Status.New,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.New, GARRERIAConstant.RU2_Status_New),

                GARRERIAConstant.R_Case_When_Status,
                Hr_Candidates_Position_Status.Accepted,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Accepted, GARRERIAConstant.RU2_Status_Accepted),

                GARRERIAConstant.R_Case_When_Status,
                Hr_Candidates_Position_Status.Not_Accepted,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Not_Accepted, GARRERIAConstant.RU2_Status_Not_Accepted),

                GARRERIAConstant.R_Case_Position,
                Hr_Candidates_Position_Status.New,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.New, GARRERIAConstant.RU2_Status_New),

                GARRERIAConstant.R_Case_When_Position,
                Hr_Candidates_Position_Status.Accepted,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Accepted, GARRERIAConstant.RU2_Status_Accepted),

                GARRERIAConstant.R_Case_When_Position,
                Hr_Candidates_Position_Status.Not_Accepted,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Not_Accepted, GARRERIAConstant.RU2_Status_Not_Accepted),

                GARRERIAConstant.R_Case_IsNew,
                Hr_Candidates_Position_Status.New,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.New, GARRERIAConstant.RU2_Status_New),

                GARRERIAConstant.R_Case_When_IsNew,
                Hr_Candidates_Position_Status.Accepted,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Accepted, GARRERIAConstant.RU2_Status_Accepted),

                GARRERIAConstant.R_Case_When_IsNew,
                Hr_Candidates_Position_Status.Not_Accepted,
                GARRERIAConstant.R_Case_Then,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Not_Accepted, GARRERIAConstant.RU2_Status_Not_Accepted),

                GARRERIAConstant.R_Case_End_IsNew,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_IsNew, GARRERIAConstant.RW_IsNew),

                GARRERIAConstant.R_Case_Rec_Status,
                Hr_Candidates_Rec_Status.PASS_REVIEW,
                GARRERIAConstant.R_Case_Then_Rec_Status,
                GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW),

                GARRERIAConstant.R_Case_When_Rec_Status,
                Hr_Candidates_Rec_Status.PASS_INTERVIEW,
                GARRERIAConstant.R_Case_Then_Rec_Status,
                GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW),

                GARRERIAConstant.R_Case_When_Rec_Status,
                Hr_Candidates_Rec_Status.PASS_TEST,
                GARRERIAConstant.R_Case_Then_Rec_Status,
                GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST),

                GARRERIAConstant.R_Case_When_Rec_Status,
                Hr_Candidates_Rec_Status.WAIT_CONTRACT,
                GARRERIAConstant.R_Case_Then_Rec_Status,
                GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT),

                GARRERIAConstant.R_Case_When_Rec_Status,
                Hr_Candidates_Rec_Status.IS_EMPLOYEE,
                GARRERIAConstant.R_Case_Then_Rec_Status,
                GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE),

                GARRERIAConstant.R_Case_When_Rec_Status,
                Hr_Candidates_Rec_Status.IS_OFFICIAL,
                GARRERIAConstant.R_Case_Then_Rec_Status,
                GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL),

                GARRERIAConstant.R_Case_When_Rec_Status,
                Hr_Candidates_Rec_Status.NOT_GET_JOB,
                GARRERIAConstant.R_Case_Then_Rec_Status,
                GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.NOT_GET_JOB),

                GARRERIAConstant.R_Case_End_Rec_Status,
                GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Sortby, GARRERIAConstant.RW_Sortby),
                GARRERIAConstant.R_Sel_Hr_Candidates_Info_2,
                Condittion,
                GARRERIAConstant.R_Sel_Hr_Candidates_Info_Org,
                GetOrganizationFilter().Replace(GARRERIAConstant.Organization_Table, GARRERIAConstant.Organization_Table_Alias)};
                // string.Concat adds no separators, so every fragment must bring its own spaces,
                // commas and keywords. Reordering or dropping one entry changes the SQL directly.
                string Sql_Sel_Hr_Candidates_Info = string.Concat(strCommand);

                // A null Candidates_Status also passes this test, because null is not equal to
                // string.Empty, so the clause is appended in that case too.
                if (Candidates_Status != string.Empty)
                {
                    // The clause is appended after the organization filter, so it has to begin
                    // with AND. The value is not written into the text but is bound to the
                    // @Candidates_Status parameter.
                    Sql_Sel_Hr_Candidates_Info = Sql_Sel_Hr_Candidates_Info + " AND Rec_Candidates.Candidates_Status = @Candidates_Status ";
                }

                // As with the status filter, only the exact empty string skips this clause, and
                // null adds it.
                if (Rec_Job_Id != string.Empty)
                {
                    // The job id is matched against the position table's Job_Id through the
                    // @Rec_Job_Id parameter.
                    Sql_Sel_Hr_Candidates_Info = Sql_Sel_Hr_Candidates_Info + " AND Rec_Candidates_Position.Job_Id = @Rec_Job_Id ";
                }

                // The command is built only after every optional clause is in place, because the
                // SQL text cannot be changed after this point.
                DbCommand Cmd_Sel = GARRERIAMain.DbMain.GetSqlStringCommand(Sql_Sel_Hr_Candidates_Info);

                // Both parameters are added whether or not their clauses were appended. The name
                // passed here is the Rec_Candidates.Candidates_Status constant, which has to
                // resolve to the same name as the @Candidates_Status placeholder for the value to
                // bind.
                GARRERIAMain.DbMain.AddInParameter(Cmd_Sel, Rec_Candidates.Candidates_Status, DbType.String, Candidates_Status);
                // This name is written as a literal and must match the @Rec_Job_Id placeholder in
                // the job clause.
                GARRERIAMain.DbMain.AddInParameter(Cmd_Sel, "Rec_Job_Id", DbType.String, Rec_Job_Id);


                // The query results are filled into the DataSet table named TableName, so that
                // table name also selects which table gets the rows.
                GARRERIAMain.DbMain.LoadDataSet(Cmd_Sel, DataSet, TableName);
                // The field is reassigned from the DataSet so it refers to the table the fill
                // actually used, which matters on the first call, when DataTable was still null.
                DataTable = DataSet.Tables[TableName];
                // Keying on Candidates_Id lets callers find a row by id. Setting the key fails if
                // the query returns the same candidate id twice, for example when a candidate
                // matches more than one position row.
                DataTable.PrimaryKey = new[] { DataTable.Columns[Rec_Candidates.Candidates_Id] };
            }
            else if (CandidatesId != string.Empty)
            {
                // This branch runs only when Condittion is not the search value and CandidatesId
                // is not the exact empty string, so a null id also enters it.
                if (DataTable != null)
                {
                    // Earlier rows are cleared for the same reason as in the list branch.
                    DataTable.Clear();
                }
                // The fragments match the list branch, except for three differences. The query
                // opens with the By_Id select and the By_Id recruitment-status CASE start. It has
                // no IsNew end and alias pair. It closes with the third select fragment instead of
                // the Condittion and organization parts.
                var strCommand = new[]{
                    GARRERIAConstant.R_Sel_Hr_Candidates_Info_By_Id,
                    Hr_Candidates_Position_Status.New,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.New, GARRERIAConstant.RU2_Status_New),

                    GARRERIAConstant.R_Case_When_Status,
                    Hr_Candidates_Position_Status.Accepted,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Accepted, GARRERIAConstant.RU2_Status_Accepted),

                    GARRERIAConstant.R_Case_When_Status,
                    Hr_Candidates_Position_Status.Not_Accepted,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Not_Accepted, GARRERIAConstant.RU2_Status_Not_Accepted),

                    GARRERIAConstant.R_Case_Position,
                    Hr_Candidates_Position_Status.New,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.New, GARRERIAConstant.RU2_Status_New),

                    GARRERIAConstant.R_Case_When_Position,
                    Hr_Candidates_Position_Status.Accepted,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Accepted, GARRERIAConstant.RU2_Status_Accepted),

                    GARRERIAConstant.R_Case_When_Position,
                    Hr_Candidates_Position_Status.Not_Accepted,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Not_Accepted, GARRERIAConstant.RU2_Status_Not_Accepted),

                    GARRERIAConstant.R_Case_IsNew,
                    Hr_Candidates_Position_Status.New,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.New, GARRERIAConstant.RU2_Status_New),

                    GARRERIAConstant.R_Case_When_IsNew,
                    Hr_Candidates_Position_Status.Accepted,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Accepted, GARRERIAConstant.RU2_Status_Accepted),

                    GARRERIAConstant.R_Case_When_IsNew,
                    Hr_Candidates_Position_Status.Not_Accepted,
                    GARRERIAConstant.R_Case_Then,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Candidates_Status_Prefix + Hr_Candidates_Position_Status.Not_Accepted, GARRERIAConstant.RU2_Status_Not_Accepted),

                    GARRERIAConstant.R_Case_Rec_Status_By_Id,
                    Hr_Candidates_Rec_Status.PASS_REVIEW,
                    GARRERIAConstant.R_Case_Then_Rec_Status,
                    GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW),

                    GARRERIAConstant.R_Case_When_Rec_Status,
                    Hr_Candidates_Rec_Status.PASS_INTERVIEW,
                    GARRERIAConstant.R_Case_Then_Rec_Status,
                    GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW),

                    GARRERIAConstant.R_Case_When_Rec_Status,
                    Hr_Candidates_Rec_Status.PASS_TEST,
                    GARRERIAConstant.R_Case_Then_Rec_Status,
                    GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST),

                    GARRERIAConstant.R_Case_When_Rec_Status,
                    Hr_Candidates_Rec_Status.WAIT_CONTRACT,
                    GARRERIAConstant.R_Case_Then_Rec_Status,
                    GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT),

                    GARRERIAConstant.R_Case_When_Rec_Status,
                    Hr_Candidates_Rec_Status.IS_EMPLOYEE,
                    GARRERIAConstant.R_Case_Then_Rec_Status,
                    GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE),

                    GARRERIAConstant.R_Case_When_Rec_Status,
                    Hr_Candidates_Rec_Status.IS_OFFICIAL,
                    GARRERIAConstant.R_Case_Then_Rec_Status,
                    GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL),

                    GARRERIAConstant.R_Case_When_Rec_Status,
                    Hr_Candidates_Rec_Status.NOT_GET_JOB,
                    GARRERIAConstant.R_Case_Then_Rec_Status,
                    GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.NOT_GET_JOB),

                    GARRERIAConstant.R_Case_End_Rec_Status,
                    GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.R_Sortby, GARRERIAConstant.RW_Sortby),
                    GARRERIAConstant.R_Sel_Hr_Candidates_Info_3};

                // The fragments are joined without separators here too, so their order and spacing
                // are fixed by the array.
                string Sql_Sel_Hr_Candidates_Info = string.Concat(strCommand);
                // Here the organization filter is not appended at the end. Every occurrence of the
                // Organization_Filter placeholder inside the joined text is replaced with the
                // filter, after its table name has been rewritten to the alias the query uses.
                Sql_Sel_Hr_Candidates_Info = Sql_Sel_Hr_Candidates_Info.Replace(GARRERIAConstant.Organization_Filter, GetOrganizationFilter().Replace(GARRERIAConstant.Organization_Table, GARRERIAConstant.Organization_Table_Alias));

                // The command text is final at this point, placeholder replacement included.
                DbCommand Cmd_Sel = GARRERIAMain.DbMain.GetSqlStringCommand(Sql_Sel_Hr_Candidates_Info);

                // The candidate id is the only parameter here. Its name comes from the
                // Rec_Candidates.Candidates_Id constant and has to match the placeholder in the
                // By_Id fragments.
                GARRERIAMain.DbMain.AddInParameter(Cmd_Sel, Rec_Candidates.Candidates_Id, DbType.String, CandidatesId);

                // The single-candidate rows go into the same TableName table as the list results,
                // so whichever branch ran last decides what the table holds.
                GARRERIAMain.DbMain.LoadDataSet(Cmd_Sel, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // The same key rule applies as in the list branch, so repeated candidate ids in
                // the result make this assignment fail.
                DataTable.PrimaryKey = new[] { DataTable.Columns[Rec_Candidates.Candidates_Id] };
            }
            else
            {
                // When neither a search condition nor a candidate id is given, no query is run and
                // the work is handed to LoadEmptyData.
                LoadEmptyData();
            }
        }
    }
}
