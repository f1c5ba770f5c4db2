/*
 * Loads employee contract rows into the shared DataSet and describes their columns to the base
 * object. The constructors fill the table through LoadData unless an empty instance is requested,
 * and always build the field list afterwards. LoadEmptyData runs the new-record command instead
 * and then adds the wfApp1 lookup through LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Tr_Contract : ObjectBase
    {
        public Dm_Tr_Contract(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Tr_Contract")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no rows are fetched, but the field list is still built, so the object
        /// knows its columns before any data exists.
        /// </summary>
        public Dm_Tr_Contract(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Tr_Contract")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {

            // A fresh list on each call, so calling LoadFields again replaces the columns instead
            // of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "EmpID", DbType.String, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "ComID", DbType.String, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "ContractDateF", DbType.DateTime, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "ContractDateT", DbType.DateTime, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "EffectiveDate", DbType.DateTime, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "ContractNo", DbType.String, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "TypeSymbol", DbType.String, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "NotShow", DbType.Boolean, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "NotHandle", DbType.Boolean, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Double, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "WF_Instan", DbType.String, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String, true ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, true ));
            // Only Status is named as excluded here, even though it stays in FieldCollection
            // above.
            ExcludedFieldList ="Status";
        }
        public override void LoadEmptyData()
        {
            string MsgName = "Dm_Tr_Contract_New";
            ftsmain.DbMain.LoadDataSet(ftsmain.DbMain.GetSqlStringCommand(MsgName), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string MsgName = "Dm_Tr_Contract_All";
            // Clearing first stops a repeat call from keeping an earlier load's rows in the
            // refilled table; on the first call no table exists yet, so this step is skipped.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            } 
            ftsmain.DbMain.LoadDataSet(ftsmain.DbMain.GetSqlStringCommand(MsgName), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadOtherDm()
        {
            // The lookup is loaded only when the DataSet lacks it, so repeated LoadEmptyData calls
            // fetch wfApp1 once per DataSet.
            if (DataSet.Tables.IndexOf("wfApp1") < 0) { ftsmain.TableManager.LoadLocalizedTable(DataSet, "wfApp1", "WFApp_Sys_Get_App_One", "Value"); }
        }
    }
}
