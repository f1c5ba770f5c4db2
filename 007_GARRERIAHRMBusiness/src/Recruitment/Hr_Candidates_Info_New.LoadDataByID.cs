/*
 * Loads the candidate rows for one ID into the object's shared DataSet, then fills the same
 * DataSet with the lookup tables that the candidate data refers to. LoadDataByID clears the old
 * rows, runs a filtered SELECT, re-points DataTable at the loaded table, and ends by calling
 * LoadOtherDm. LoadOtherDm adds each lookup table only when no table of that name is already in
 * the DataSet, so repeated loads reuse lookups already fetched. It does nothing when NoDanhmuc is
 * set. Three lookups also get a single-column primary key after loading.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness.Common;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New : ObjectBase
    {
        /// <summary>
        /// Replaces the current candidate rows with those matching idvalue. The base lookup tables
        /// are then ensured in the same DataSet.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // DataTable is null before the first load, so it is only cleared when it exists.
            // Clearing keeps rows from a previously loaded ID from staying alongside the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string select_com = GARRERIAMain.SystemManager.QueryManager.SELECT();
            // The filter column is named ProposalID, and its parameter is bound by that same name
            // just below.
            select_com = GARRERIAMain.SystemManager.QueryManager.AddWhere(select_com, "ProposalID", GARRERIAMain.TableManager.PhanvungID("Hr_Candidates_Info"));
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(select_com);
            // idvalue is sent as a fixed-length ANSI string parameter, so a numeric ID is passed
            // to the query in that form.
            GARRERIAMain.DbMain.AddInParameter(com, "ProposalID", DbType.AnsiStringFixedLength, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            // Re-read from the DataSet by name, because on the first call the table only exists
            // once LoadDataSet has created it.
            DataTable = DataSet.Tables[TableName];
            // Runs after the main rows are loaded. Each later call to LoadDataByID reaches it too,
            // but lookups already present are skipped.
            LoadOtherDm();
        }
        /// <summary>
        /// Each block checks the DataSet by table name before loading. A lookup is fetched at most
        /// once per DataSet, and a name that appears more than once is only loaded by the first
        /// block that finds it absent.
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are loaded and only the main candidate
            // table is available.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Hr_Recruitmentrequest") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Recruitmentrequest", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Source") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Source", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Published") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Published", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Joblevel") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Joblevel", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Position") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Position", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Jobtitle") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Jobtitle", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Division") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Division", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Factory") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Factory", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Branch") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Branch", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Dm_Hr_Candidates_Dprocess") < 0)
                {
                    // Unlike the localized lookups, this one is built from an explicit query with
                    // a filter and an ascending sort on IntValue. LoadTableByCommand therefore
                    // returns its rows in IntValue order.
                    string query = GARRERIAMain.SystemManager.QueryManager.SELECT();
                    query = GARRERIAMain.SystemManager.QueryManager.AddWhere(query, "Amount", 999.000);
                    query = GARRERIAMain.SystemManager.QueryManager.AddOrderBy(query, string.Format("{0}.IntValue ASC", "Dm_Hr_Candidates_Dprocess"));
                    DataTable Dm = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Hr_Candidates_Dprocess", "AdminID", "Nam", query);
                    // Read back from the DataSet by name, relying on LoadTableByCommand having
                    // added it under that name.
                    DataTable table = DataSet.Tables["Dm_Hr_Candidates_Dprocess"];
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = DataSet.Tables["Dm_Hr_Candidates_Dprocess"].Columns["IntValue"];
                    // Keying on IntValue lets rows be found with Rows.Find by that value. Setting
                    // the key throws if the loaded rows contain duplicate IntValue values.
                    table.PrimaryKey = PrimaryKey;
                }
                if (DataSet.Tables.IndexOf("Hr_Division_Group") < 0)
                {
                    string query = GARRERIAMain.SystemManager.QueryManager.SELECT();
                    // Loaded here by command before the localized Hr_Division_Group block further
                    // down. Whichever runs first decides this table's contents, and the later
                    // check then finds it present.
                    DataTable Dm = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Division_Group", "AdminID", "Nam", query);
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Labourtype") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Labourtype", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Division_Group") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Division_Group", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Posort") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Posort", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Joblevel") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Joblevel", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Info_Posort") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Info_Posort", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Bank") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Bank", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Posort") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Posort", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Rec_Status") < 0)
                {
                    // This table is built by Hr_Candidates_Rec_Status rather than loaded through
                    // TableManager. The IndexOf guard only prevents a second Add if the returned
                    // table carries the name Hr_Candidates_Rec_Status.
                    DataSet.Tables.Add(Hr_Candidates_Rec_Status.GetStatusWebNew(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Dm_Hr_Candidates_Prodcess") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Candidates_Prodcess", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Department") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Department", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Dm_Sex") < 0)
                {
                    // Likewise added directly. Its guard depends on the table returned by Dm_Sex
                    // being named Dm_Sex.
                    DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Dm_Person_Position") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Person_Position", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Recruitmentrequest") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Recruitmentrequest", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Published") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Published", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Personalrequirements") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Personalrequirements", "AdminID", "Nam");
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Send_Projectmessage") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Send_Projectmessage", "AdminID", "Nam");
                    DataTable table = DataSet.Tables["Hr_Candidates_Send_Projectmessage"];
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = DataSet.Tables["Hr_Candidates_Send_Projectmessage"].Columns["ProposalID"];
                    // Keyed on ProposalID, so each candidate ID can be looked up with Rows.Find.
                    // Duplicate ProposalID values in the loaded rows make this assignment throw.
                    table.PrimaryKey = PrimaryKey;
                }
                if (DataSet.Tables.IndexOf("Hr_Candidates_Dprocess") < 0)
                {
                    // The last argument is the string IntValue, where the
                    // Dm_Hr_Candidates_Dprocess block above passes a built query.
                    DataTable Dm = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Candidates_Dprocess", "AdminID", "Nam", "IntValue");
                    DataTable table = DataSet.Tables["Hr_Candidates_Dprocess"];
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = DataSet.Tables["Hr_Candidates_Dprocess"].Columns["IntValue"];
                    // IntValue becomes the key, matching the key set on Dm_Hr_Candidates_Dprocess.
                    // This lets rows in either table be found by the same IntValue.
                    table.PrimaryKey = PrimaryKey;
                }
            }
        }
    }
}
