/*
 * Holds the rows of the EVALUATION_PROTOCOL_DETAIL table in the shared DataSet, along with a field
 * list and lookup tables for that data. The constructor may load data and then always builds the
 * field metadata. LoadData filters rows by Fr_Key, and LoadEmptyData loads the empty-statement
 * version and then adds lookup tables through LoadOtherDm. Fr_Key must be set before either load
 * for a keyed result.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Data;
using GARRERIA.Global;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Evaluation_Protocol_Detail : ObjectBase
    {
        /// <summary>
        /// Protocol key that both load methods pass as the EVALUATION_PROTOCOL_KEY Guid parameter.
        /// It starts empty, so callers assign it before loading.
        /// </summary>
        public string Fr_Key = string.Empty;
        public Evaluation_Protocol_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "EVALUATION_PROTOCOL_DETAIL", NoDanhMuc)
        {
            // Field initializers run before this body, so Fr_Key is still the empty string when
            // this load runs. A keyed load needs Fr_Key set and a later call to LoadData.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is replaced each time rather than added to, so calling this again does not
            // duplicate entries.
            this.FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_PROTOCOL_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_PROTOCOL_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUEST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_CONTRACT_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_TYPE_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BEGIN_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToHop", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCEPTANCE_RESULTS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SENT_CANDIDATE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SAVE_DRAFT", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_CANDIDATE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_INSERTED", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_INSERTED", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            // Every name in the list has a comma before and after it. Besides the fields
            // registered above, it also names the time and update audit columns.
            ExcludedFieldList = ",EVALUATION_PROTOCOL_KEY,EVALUATION_PROTOCOL_ID,REQUEST_NAME,EVALUATION_CONTRACT_KEY,EVALUATION_TYPE_KEY,BEGIN_DATE,END_DATE,QUANTITY,STATUS,ToHop,ACCEPTANCE_RESULTS,SENT_CANDIDATE,SAVE_DRAFT,NOTE_CANDIDATE,USER_INSERTED,DATE_INSERTED,TIME_INSERTED,USER_UPDATED,DATE_UPDATED,TIME_UPDATED,UPDATE_ID,ACTIVE,";
        }

        public override void LoadEmptyData()
        {
            string Sql = GARRERIAEmptyStatementResource.DM_EVALUATION_PROTOCOL_DETAIL;

            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);

            // Fr_Key is passed as a Guid parameter here, just as in LoadData.
            GARRERIAMain.DbMain.AddInParameter(DbCommand, "EVALUATION_PROTOCOL_KEY", DbType.Guid, Fr_Key);
            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Only this load path fills the lookup tables. LoadData does not call LoadOtherDm.
            LoadOtherDm();

        }


        public override void LoadData()
        {
            string Sql = GARRERIAStatementResource.DM_EVALUATION_PROTOCOL_DETAIL;
            if (StringHelper.IsNotEmpty(Fr_Key, string.Empty))
            {
                // Single quotes in the key are doubled before the key is put into the SQL text.
                Sql = StringHelper.AddString(Sql, "where EVALUATION_PROTOCOL_KEY = '@EVALUATION_PROTOCOL_KEY'", Fr_Key.Replace("'", "''"));
            }
            else
            {
                // A WHERE 1=0 condition returns no rows but still yields the table's columns, so
                // DataTable gets its schema even when no key is set.
                Sql = StringHelper.AddString(Sql, "WHERE 1=0");
            }
            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);

            GARRERIAMain.DbMain.AddInParameter(DbCommand, "EVALUATION_PROTOCOL_KEY", DbType.Guid, Fr_Key);
            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            
        }

        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when the object was not built with the NoDanhMuc flag.
            if (NoDanhmuc == false)
            {
                // DataTableCollection.IndexOf returns -1 for a missing name. This check stops the
                // same table from being added twice, which would fail on a duplicate name.
                if (DataSet.Tables.IndexOf("TYPE_STATUS_EVALUATION") < 0)
                {
                    DataSet.Tables.Add(Evaluation_Type_Id.Dm_Exec_Status(GARRERIAMain));
                }


                if (DataSet.Tables.IndexOf("EVALUATION_KPI_RESULTS") < 0)
                {
                    DataSet.Tables.Add(Evaluation_Type_Id.Evaluation_KPI_Results(GARRERIAMain));
                }



                //danh sách phòng ban
                if (DataSet.Tables.IndexOf("DM_DEPARTMENT") < 0)
                {
                    DataTable Dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DEPARTMENT", "DEPARTMENT_KEY", "DEPARTMENT_NAME");
                }
            }
        }
        /// <summary>
        /// Returns the row from the base class without setting any default values of its own.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dtrow = base.AddNew();

            return dtrow;
        }



    }
}
