/*
 * Wraps the HR_SIGN_TYPE_ECONTRACT table on top of the shared base class. The constructor loads
 * rows unless isEmpty is set, then registers seven fields. LoadOtherDm attaches the HR_SIGN_TYPE
 * lookup table to the same DataSet, and LoadData empties the table and refills it from a generated
 * load command.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using System;
namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Sign_Type_EContract : ObjectBase
    {
        public Hr_Sign_Type_EContract(GARRERIAMain garreriaMain, bool isEmpty) : base(garreriaMain, "HR_SIGN_TYPE_ECONTRACT")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_TYPE_ECONTRACT_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME_2", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_NOT_ALERT", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOGIN_2", DbType.DateTime, false));
        }

        public override void LoadOtherDm()
        {
            // The lookup table is added only when NoDanhmuc is false. The IndexOf check keeps a
            // second HR_SIGN_TYPE table out of the DataSet, since DataTableCollection.Add rejects
            // a duplicate table name.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_SIGN_TYPE") < 0)
                {
                    DataSet.Tables.Add(HRMBusiness.HR.Sign_Type.GetDataTable(GARRERIAMain));
                }
            }
        }

        public override void LoadData()
        {
            // The old rows are cleared first so that the fill below does not mix them with the
            // freshly loaded rows.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }

            // The load command is generated from the schema's table info for TableName, with the
            // column name passed as the third argument.
            string cmd = SQLCommand.GetLoadCommand(MainSchema.TableInfo, TableName, "LEARNING_LEVEL_ID");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override DataRow AddNew()
        {
            return base.AddNew();
        }
    }
}
