/*
 * Loads the organization rate catalogue into the shared DataSet and supplies its field metadata.
 * Each constructor registers the fields through LoadFields first; unless an empty instance is
 * requested, LoadData then builds one SELECT from the optional field list, condition, organization
 * filter and ordering, and fills the table stored under TableName. LoadData then calls
 * LoadOtherDm, which adds the evaluation type and localized description lookup tables when the
 * DataSet lacks them. AddNew gives new rows a temporary id taken from the row count.
 */
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Dm_Evaluation_Org_Rate : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Evaluation_Org_Rate(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Evaluation_Org_Rate.TableName)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing isempty as true still registers the fields but runs no query, so the table
        /// starts without rows.
        /// </summary>
        public Dm_Evaluation_Org_Rate(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Dm_Evaluation_Org_Rate.TableName)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // Org_Rate_ID is the only field registered with false as the last argument; the others
            // pass true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dm_Evaluation_Org_Rate.Org_Rate_ID, System.Data.DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dm_Evaluation_Org_Rate.Org_Rate_Name, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dm_Evaluation_Org_Rate.Ghi_Chu, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dm_Evaluation_Org_Rate.Evaluation_Type_Id, System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dm_Evaluation_Org_Rate.Thu_Tu, System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dm_Evaluation_Org_Rate.Tu_Ngay, System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dm_Evaluation_Org_Rate.Den_Ngay, System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Dm_Evaluation_Org_Rate.Status_Id, System.Data.DbType.Int64, true));
            ExcludedFieldList = ",";
        }
        public override void LoadData()
        {
            // All columns are selected by default; a non-empty FieldList replaces the star with
            // that list.
            string commandSql = "select * from " + TableNameOrig;

            if (FieldList.Length > 0)
            {
                commandSql = String.Concat("select ", FieldList, " from ", TableNameOrig);
            }

            // A condition is combined with either GetOrganizationFilter or the IdManager and
            // OrgManager clauses, joined by AND. For example, the condition "A=1" with
            // IsOrganizationFilter set gives "select * from T WHERE A=1 AND " followed by the
            // filter text.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    string[] arrStr = { "", "", "", "", "", "" };
                    arrStr[0] = commandSql;
                    arrStr[1] = " WHERE ";
                    arrStr[2] = Condittion;
                    arrStr[3] = " AND ";
                    arrStr[4] = GetOrganizationFilter();
                    commandSql = String.Concat(arrStr);
                }
                else
                {
                    // Only the first seven slots are filled; String.Concat adds nothing for the
                    // empty ones.
                    string[] arrStr = { "", "", "", "", "", "", "", "", "", "" };
                    arrStr[0] = commandSql;
                    arrStr[1] = " WHERE ";
                    arrStr[2] = Condittion;
                    arrStr[3] = " AND ";
                    arrStr[4] = GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    arrStr[5] = " AND ";
                    arrStr[6] = GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
                    commandSql = String.Concat(arrStr);
                }
            }
            else if (IsOrganizationFilter)
            {
                commandSql = String.Concat(commandSql, " WHERE ", GetOrganizationFilter());
            }
            else
            {
                // With neither a condition nor an organization filter, the WHERE clause consists
                // only of the IdManager string and the OrgManager code value for the current
                // user's organization.
                string[] arrStr = { "", "", "", "", "", "", "", "", "", "" };
                arrStr[0] = commandSql;
                arrStr[1] = " WHERE ";
                arrStr[2] = GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                arrStr[3] = " AND ";
                arrStr[4] = GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
                commandSql = String.Concat(arrStr);
            }

            // Rows are sorted by IdField only when it is set; otherwise the query adds no ORDER
            // BY.
            if (IdField.Length > 0)
            {
                commandSql = String.Concat(commandSql, " ORDER BY ", IdField);
            }

            // Rows already held are cleared so that the reload starts from an empty table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The query reads from TableNameOrig, but the rows are stored in the DataSet under
            // TableName.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandSql), DataSet, TableName);
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // Checking IndexOf first lets LoadData run repeatedly, because DataTableCollection.Add
            // throws if a table with the same name already exists.
            if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.EVALUATION.Evaluation_Type_Id.TableName) < 0)
            {
                DataSet.Tables.Add(GARRERIA.HRMBusiness.EVALUATION.Evaluation_Type_Id.getListItemDataTable(GARRERIAMain));
            }
            if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.HUMANRESOURCE.Description.TableName) < 0)
            {
                // The description table is loaded through TableManager with this DataSet, keyed by
                // the code column with the name column.
                DataTable ex_des = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.HRMBusiness.HUMANRESOURCE.Description.TableName, GARRERIA.HRMBusiness.HUMANRESOURCE.Description.Description_Code, GARRERIA.HRMBusiness.HUMANRESOURCE.Description.Description_Name);
            }
        }
        public override DataRow AddNew()
        {
            DataRow NewRow = base.AddNew();
            // The temporary id is the table's row count, and the post-increment assigns the count
            // itself, so a table holding 5 rows gives id 5.
            int FakeRowID = DataSet.Tables[Dm_Evaluation_Org_Rate.TableName].Rows.Count;
            NewRow[Dm_Evaluation_Org_Rate.Org_Rate_ID] = FakeRowID++;
            return NewRow;
        }

        public override void SetRole()
        {
            // Binds this catalogue to its permission function constant.
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_EVALUATION_ORG_RATE;
        }
    }
}
