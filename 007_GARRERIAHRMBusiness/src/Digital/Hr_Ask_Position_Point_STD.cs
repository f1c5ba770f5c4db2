/*
 * Reads and adds rows of the Hr_Ask_Position_Point table, which link a position and an ask id to
 * competency point records, on top of the shared ObjectBase data set. The PositionId and HrAskId
 * fields act as filters for LoadData and as default values for AddNew, so set them before calling
 * either. LoadByPrKey instead fetches rows by their point code. LoadOtherDm adds the lookup tables
 * that the CompetencyCode, HrAskId and HrPointCode columns refer to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Hr_Ask_Position_Point_STD : ObjectBase
    {
        /// <summary>
        /// An empty string means no filter. Both fields start empty, so the constructors that call
        /// LoadData load every row of the table.
        /// </summary>
        public string PositionId = "";
        public string HrAskId = "";
        public Hr_Ask_Position_Point_STD(GARRERIAMain ftsmain): base(ftsmain, TableNameList.Hr_Ask_Position_Point)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true no rows are queried, which suits a caller that sets filters first and
        /// then calls LoadData. The field list is built after the load here, but before it in the
        /// first constructor.
        /// </summary>
        public Hr_Ask_Position_Point_STD(GARRERIAMain ftsmain, bool isEmpty): base(ftsmain, TableNameList.Hr_Ask_Position_Point)
        {
            if(!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Ask_Position_Point_STD(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc): base(ftsmain, TableNameList.Hr_Ask_Position_Point, nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.HrPointCode, DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.CompetencyCode, DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.CreatedBy, DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.UpdatedBy, DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.CreatedDate, DbType.DateTime,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.UpdatedDate, DbType.DateTime,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.CreatedActs, DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.InsertedBy, DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.HrAskId, DbType.String,true));
        }

        public override void LoadData()
        {
            string query =
                @" Select  A.*
                    FROM " + TableName + @" A
            ";
            // The conditions are joined with where or and. For example, PositionId "" and HrAskId
            // "A1" give "where HrAskId=@HrAskId", while both set give "where
            // PositionId=@PositionId and HrAskId=@HrAskId".
            if(!string.IsNullOrEmpty(PositionId))
            {
                query += " where " + F.PositionId + "=@" + F.PositionId;
            }
            if (!string.IsNullOrEmpty(HrAskId))
            {
                query += (string.IsNullOrEmpty(PositionId) ? " where " : " and ") + F.HrAskId + "=@" + F.HrAskId;
            }
            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(selectCommand, F.PositionId, DbType.String, PositionId);
            if (!string.IsNullOrEmpty(HrAskId))
            {
                GARRERIAMain.DbMain.AddInParameter(selectCommand, F.HrAskId, DbType.String, HrAskId);
            }
            GARRERIAMain.DbMain.LoadDataSet(selectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the loaded rows as unchanged, so only later edits count as
            // pending changes.
            DataTable.AcceptChanges();
        }

        public void LoadByPrKey(object prkeyreferenc)
        {
            if (DataTable!=null)
            {
                // Clearing first keeps rows from an earlier load from mixing with the result of
                // this lookup.
                DataTable.Clear();
            }
            string query = "Select * FROM " + TableName +
                             " where " + F.HrPointCode + "=" + "@" + F.HrPointCode;
            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The key must be text that parses as a Guid. Other text makes Guid.Parse throw a
            // FormatException, and a null key fails at ToString.
            GARRERIAMain.DbMain.AddInParameter(selectCommand, F.HrPointCode, DbType.Guid, Guid.Parse(prkeyreferenc.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(selectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 for a table the data set lacks, so each lookup table is
                // loaded once per data set. None is loaded when NoDanhmuc is true.
                if (DataSet.Tables.IndexOf(TableNameList.Hr_Competency) < 0)
                {
                    DataTable dmHr_Competency = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNameList.Hr_Competency, F.CompetencyCode, PropertyTable.Code);
                }
                if (DataSet.Tables.IndexOf(TableNameList.Hr_Ask) < 0)
                {
                    DataTable dmHr_Ask = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNameList.Hr_Ask, F.HrAskId, PropertyTable.Code);
                }
                if (DataSet.Tables.IndexOf(TableNameList.Hr_Position_Point) < 0)
                {
                    DataTable dmHr_Position_Point = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNameList.Hr_Position_Point, F.HrPointCode, PropertyTable.Code);
                }
            }
        }

        public override DataRow AddNew()
        {
            DataRow row = DataTable.NewRow();
            // Each new row gets a fresh Guid as its point code and takes the current filter
            // values, so a row added with empty filters has empty PositionId and HrAskId.
            row[F.HrPointCode] = Guid.NewGuid();
            row[F.PositionId] = PositionId;
            row[F.CompetencyCode] = "";
            row[F.HrAskId] = HrAskId;
            row[F.CreatedBy] = GARRERIAMain.UserInfo.UserID;
            row[F.CreatedDate] = DateTime.Now;
            row[F.UpdatedDate] = DateTime.Now;
            row[F.CreatedActs] = 1;
            row[F.UpdatedBy] = GARRERIAMain.UserInfo.UserID;
            row[F.InsertedBy] = 0;
            // Adding the row to the table leaves it in the Added state until changes are accepted.
            DataTable.Rows.Add(row);
            return row;
        }
    }
}
