/*
 * Loads the records behind an employee information view, and the lookup tables that go with them,
 * into the object's shared DataSet. LoadData fills the main table from a stored procedure that
 * takes a host parameter. LoadEmptyData fills the same table from another command and then pulls
 * in the lookup tables through LoadOtherDm. After each load, both methods read the DataTable
 * reference back from the DataSet and set its primary key on IdField. LoadOtherDm adds each lookup
 * table only when it is missing, while RefreshDm reloads a fixed set of them every time.
 */
#region using directives

using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
#endregion
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View_Now : ObjectBase
    {
        public override void LoadData()
        {
            // Rows are cleared before refilling so LoadDataSet does not merge new results into old
            // rows; on the first call DataTable may still be null, which is why the check is
            // needed.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand;
            string storeProcedureName = "GARRERIA_IMEX_CommonSelect";
            // The command is built from a bare procedure name, so the CommandType line below is
            // what makes the provider call it as a stored procedure rather than run the name as
            // SQL text.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(storeProcedureName);
            dbCommand.CommandType = CommandType.StoredProcedure;
            DbParameter dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@Host";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            // The value of cc4d229ac86116326557bc0e481148ca8 is passed as a string input
            // parameter.
            dbParameter.Value = cc4d229ac86116326557bc0e481148ca8;
            dbCommand.Parameters.Add(dbParameter);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // LoadDataSet writes into DataSet under TableName, so the field is read back from the
            // DataSet to point at the table that was just filled.
            DataTable = DataSet.Tables[TableName];
            // A single-column key on IdField lets rows be found by id, and ADO.NET throws here if
            // that column holds duplicate or null values.
            DataTable.PrimaryKey = new DataColumn[1] { DataTable.Columns[IdField] };
        }

        public override void LoadEmptyData()
        {
            string storeProcedureName = "Hr_Employee_Info_GetEmpty";
            // Unlike LoadData, this command gets no CommandType or parameters, and the lookup
            // tables are loaded afterwards through LoadOtherDm.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(storeProcedureName);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[1] { DataTable.Columns[IdField] };
            LoadOtherDm();
        }
        public override void SetRole()
        {
            // Only one of the two role fields is assigned, chosen by
            // GARRERIAMain.IsCheckSecurityNew.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_INFO;
            }
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are loaded. Each block below checks
            // IndexOf, which returns -1 for a missing name, so repeated calls leave tables already
            // in the DataSet untouched.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Im_Address") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Im_Address", "v311", "Hr_Position_Info");
                }
                if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
                {
                    // Copy() is needed because a DataTable can belong to only one DataSet, and
                    // Tables.Add throws when given a table that already has one.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("Hr_Employee_Level") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Level", "Hr_Employee_Level_LaborDisputeView", "Hr_Employee_Info");
                }
                if (DataSet.Tables.IndexOf("Hr_Employee_Position") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Position", "Hr_Employee_Position_LetterView", "Hr_Employee_Info");
                }
                if (DataSet.Tables.IndexOf("Com_Faction") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Com_Faction", "Hr_HopDong_HeSoView", "Hr_Employee_Info");
                }
                if (DataSet.Tables.IndexOf("Hr_Employee_AccountView") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_AccountView", "Hr_Employee_AccountView_All", "Hr_Employee_Info");
                }
                if (DataSet.Tables.IndexOf("Com_Ethnic") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Com_Ethnic", "Com_Ethnic", "Hr_Employee_Info");
                }
                if (DataSet.Tables.IndexOf("Com_Nationality") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Com_Nationality", "Com_Nationality", "Hr_Employee_Info");
                }
                if (DataSet.Tables.IndexOf("Hr_Employee_Type") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Employee_Type", "Hr_Position_Info");
                }
                if (DataSet.Tables.IndexOf("Im_Industry") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Im_Industry", "Hr_Position_Info");
                }
                if (DataSet.Tables.IndexOf("Hr_Supplier") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Supplier", "Hr_Supplier", "Hr_Position_Info");
                }
                if (DataSet.Tables.IndexOf("Hr_Supplier_Skill") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Supplier_Skill", "Hr_Supplier", "Hr_Employee_Info");
                }
                if (DataSet.Tables.IndexOf("Hr_Skill") < 0)
                {
                    // This load passes an extra filter string. The next block uses the same table
                    // name, so it runs only if no Hr_Skill table exists after this one.
                    string specialFilter = "Type = 'Basic'";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Skill", "Hr_Supplier", "Hr_Employee_Info", specialFilter);
                }
                if (DataSet.Tables.IndexOf("Hr_Skill") < 0)
                {
                    string specialFilter = "Type = 'Office'";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Skill", "Hr_Supplier", "Hr_Employee_Info", specialFilter);
                }
                if (DataSet.Tables.IndexOf("Com_Country") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Com_Country", "Hr_Supplier", "Hr_Employee_Info");
                }
            }
        }

        public override void RefreshDm()
        {
            // Reloads nine lookup tables with neither the presence check nor the NoDanhmuc test
            // that LoadOtherDm uses. The Hr_Organization, Hr_Employee_Level, Hr_Supplier_Skill,
            // Hr_Skill and Com_Country tables are not reloaded here.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Im_Address", "Hr_Organization", "Hr_Position_Info");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Position", "Hr_Employee_Position_LetterView", "Hr_Employee_Info");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Com_Faction", "Hr_HopDong_HeSoView", "Hr_Employee_Info");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_AccountView", "Hr_Employee_AccountView_All", "Hr_Employee_Info");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Com_Ethnic", "Com_Ethnic", "Hr_Employee_Info");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Com_Nationality", "Com_Nationality", "Hr_Employee_Info");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Employee_Type", "Hr_Position_Info");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Im_Industry", "Hr_Position_Info");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Supplier", "Hr_Supplier", "Hr_Position_Info");
        }
    }
}
