/*
 * Loads, describes and validates rows of the Dm_Health_Criteria_Position table, which links a
 * health criterion to a position, on top of ObjectBase. Constructors either query all rows through
 * LoadData or skip it, and then set the field list with LoadFields. LoadData fills the table in
 * the shared DataSet, sets a three-column key, adds lookup tables through LoadOtherDm, and then
 * derives each row's TokenKeyInfo from the Dm_Organization lookup. Query helpers read an
 * employee's position, and CheckBusinessRules throws on the first row that lacks a criterion,
 * position or result type.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Uniform
{
    public class Dm_Health_Criteria_Position: ObjectBase
    {

        /// <summary>
        /// Loads every table row first, then defines the fields.
        /// </summary>
        public Dm_Health_Criteria_Position(GARRERIAMain garreriaMain):base(garreriaMain, "Dm_Health_Criteria_Position")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no row query runs here and only the field list is built.
        /// </summary>
        public Dm_Health_Criteria_Position(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Health_Criteria_Position")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Health_Criteria_Position(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Dm_Health_Criteria_Position")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Health_Criteria_Id", DbType.Int32, true));  // ID tiêu chí sức khỏe
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_Id", DbType.Int32, true));  // Id vị trí
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Id", DbType.Int32, true)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MinMax", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Result_Type_Normal", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_Judgement_Id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TokenKey", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TokenKeyInfo", DbType.String, true));
            
            ExcludedFieldList = "";
        }
        
        public override void LoadData()
        {
            try
            {
                string sqlCommand = string.Empty;

                sqlCommand = @"SELECT * FROM Dm_Health_Criteria_Position";
                     
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            
                // LoadDataSet fills the table named TableName inside the shared DataSet, so the
                // lookup tables loaded later sit beside it in the same set.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                
                DataTable = DataSet.Tables[TableName];

                // The key is the combination of ID, Health_Criteria_Id and Position_Id, so a key
                // lookup such as Rows.Find needs all three values. Setting the key throws if
                // loaded rows repeat a combination or hold a null in one of these columns.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["ID"], DataTable.Columns["Health_Criteria_Id"], DataTable.Columns["Position_Id"] };

                // The lookups must be present before the loop below, because it reads
                // DataSet.Tables["Dm_Organization"].
                LoadOtherDm();
                
                foreach (DataRow item in DataTable.Rows)
                {
                    // TokenKeyInfo is computed by GetIdNodeParents from the Dm_Organization table
                    // and the row's Position_Id as text. Position_Id is therefore resolved against
                    // organization nodes here, not against Dm_Health_Position.
                    item["TokenKeyInfo"] = GARRERIA.Base.Business.Dm_Organization.GetIdNodeParents(DataSet.Tables["Dm_Organization"], item["Position_Id"].ToString());
                    item.EndEdit();
                }
            }
            catch (GARRERIAException exception)
            {
                // Only GARRERIAException is handed to the exception manager; any other exception
                // type reaches the caller.
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        public override void LoadEmptyData()
        {
            try
            {
                string sqlCommand = string.Empty;

                // The condition 0=1 matches no row, so the table gets its column schema with no
                // data.
                sqlCommand = @"SELECT * FROM Dm_Health_Criteria_Position WHERE 0=1";

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                
                DataTable = DataSet.Tables[TableName];

                // Unlike LoadData, no primary key is set here and no TokenKeyInfo is derived.
                LoadOtherDm();
            }
            catch (GARRERIAException exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        public override void SetRole()
        {
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet lacks a table of that name, so repeated
            // calls keep the tables already present.
            if (DataSet.Tables.IndexOf("Dm_Health_Criteria") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Health_Criteria", "ID, Code, Name", "");
            }
            if (DataSet.Tables.IndexOf("Dm_Health_Position") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Health_Position", "ID, Code, Name", "");
            }
            if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization", "ID, Code, Name", "");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, all three lookups are requested again whether or not they are
            // already in the DataSet.
            DataTable Dm_Health_Criteria1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Health_Criteria", "[ID], [Code], [Name]", "");
            DataTable Dm_Health_Position1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Health_Position", "[ID], [Code], [Name]", "");
            DataTable Dm_Organization1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization", "[ID], [Code], [Name]", "");
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row.EndEdit();

            return row;
        }

        public override DataRow AddNew(DataRow row)
        {
            var row1 = base.AddNew(row);
            row1.EndEdit();

            return row1;
        }

        public int GetQuantity_rq(string Employee_Id)
        {
            // The subquery takes the first POSITIONID for the employee from Hre_Header_Employee.
            // If the employee has no row there, the comparison is against NULL, nothing matches,
            // and COUNT returns 0.
            string sqlCommand = @"SELECT COUNT(Position_Id) FROM [Dm_Health_Criteria_Position] WHERE [Position_Id] = (SELECT TOP 1 POSITIONID FROM [Hre_Header_Employee] WHERE [EMPLOYEEID] = @Employee_Id) and [Position_Id] is not null and [Position_Id]<>''";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // A null Employee_Id is sent as an empty string, so the query still runs and simply
            // finds no employee.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Employee_Id", DbType.String, Employee_Id ?? string.Empty);
            var result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            // The fallback of 0 covers a null or DBNull scalar. COUNT itself returns a number even
            // when no rows match.
            if (result != null && result != DBNull.Value) return Convert.ToInt32(result);

            return 0;
        }

        public string GetPosition_Current(string Employee_Id)
        {
            // This is the same lookup as the subquery in GetQuantity_rq, but the value comes back
            // as text. An empty string means either that no employee row exists or that its
            // POSITIONID is null.
            string sqlCommand = @"SELECT TOP 1 POSITIONID FROM [Hre_Header_Employee] WHERE [EMPLOYEEID] = @Employee_Id";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Employee_Id", DbType.String, Employee_Id ?? string.Empty);
            var result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (result != null && result != DBNull.Value) return result.ToString();

            return "";
        }
        
        public string GetPosition_Current_Name(string Employee_Id)
        {
            // The name comes from Hre_Recruitment_Request_Find_People, not from
            // Hre_Header_Employee. It can therefore be empty even when GetPosition_Current finds a
            // position.
            string sqlCommand = @"SELECT TOP 1 POSITIONID_NAME FROM Hre_Recruitment_Request_Find_People WHERE EMPLOYEEID = @Employee_Id";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Employee_Id", DbType.String, Employee_Id ?? string.Empty);
            var result = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (result != null && result != DBNull.Value) return result.ToString();

            return "";
        }

        //Check RULES====================================================================================
        public override void CheckBusinessRules()
        {
            // The base rules run before the per-row checks.
            base.CheckBusinessRules();

            // The counter is 1-based and grows for deleted rows as well, so it reports the row's
            // place in DataTable.Rows. For example, if the second row is deleted and the third
            // lacks Position_Id, the error reports row 3.
            int row = 1;
            foreach (DataRow nRow in DataTable.Rows)
            {
                if (nRow.RowState != DataRowState.Deleted)
                {
                    // DBNull.ToString() gives an empty string, so a null value fails this check
                    // the same way as a blank or whitespace-only one.
                    if (nRow["Health_Criteria_Id"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, BusinessMessage.Message("HI", "M", "M0055"), TableName, "Health_Criteria_Id", row);
                    }
                    if (nRow["Position_Id"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, BusinessMessage.Message("HI", "M", "M0054"), TableName, "Position_Id", row);
                    }
                    // DBNull is tested before Convert.ToInt32, so both a null and a zero result type
                    // are rejected; a non-numeric value throws a FormatException.
                    if (nRow["Dm_Result_Type_Normal"] == DBNull.Value || Convert.ToInt32(nRow["Dm_Result_Type_Normal"]) == 0)
                    {
                        throw new GARRERIAException(null, BusinessMessage.Message("HI", "M", "M0040"), TableName, "Dm_Result_Type_Normal", row);
                    }
                }
                row += 1;
            }
        }
    }
}
