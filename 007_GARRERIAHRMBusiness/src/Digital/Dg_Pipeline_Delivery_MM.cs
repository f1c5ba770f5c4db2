/*
 * Loads, filters and creates rows of the Dg_Bunker_Pipeline table through the ObjectBase
 * data-object pattern. Each constructor registers the table's fields and, unless asked for an
 * empty object, fills DataTable by running the shared joined SELECT. Start and End form an
 * optional ship-date window that LoadData applies as query parameters. LoadEmptyData fetches only
 * the result schema and then attaches lookup tables into the same DataSet. AddNew relies on
 * DataTable already being filled by one of the load methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.SqlTypes;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Pipeline_Delivery_MM : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Both bounds start as the current moment, so a constructor that loads immediately filters
        /// to ShipDate within today's date; setting either bound to 1900-01-01 removes the filter.
        /// </summary>
        public DateTime Start = DateTime.Now;
        public DateTime End = DateTime.Now;
        public Dg_Pipeline_Delivery_MM(GARRERIAMain ftsmain)
            : base(ftsmain, "Dg_Bunker_Pipeline")
        {
            // LoadFields runs before LoadData here, while the next two constructors load data
            // first when not empty.
            IsCheckId = true;
            LoadFields();
            LoadData();
        }
        public Dg_Pipeline_Delivery_MM(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dg_Bunker_Pipeline")
        {
            IsCheckId = true;
            if (!isEmpty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// The extra flag goes to the base constructor; LoadOtherDm skips lookup tables when
        /// NoDanhmuc is true.
        /// </summary>
        public Dg_Pipeline_Delivery_MM(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dg_Bunker_Pipeline", nodanhmuc)
        {
            IsCheckId = true;
            if (!isempty) LoadData();
            LoadFields();
        }


        #endregion

        #region Abstract methods

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling it twice does not
            // duplicate fields.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShipId", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CodeShip", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShipDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PortId", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDateString", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UOM", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TicketNo", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ChuyenMua", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FalgStatus", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DocType", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsSale", DbType.Guid, true));
            // These names match the display aliases that GetCommand adds from the joined tables.
            ExcludedFieldList = "ShipCode,CustomerName,PortName,FromPortName,TypeOilName,DepoOutputName,DepositLocationName,SizeMM,SizeMMName,IssueNotifyCode,WarehouseId,WarehouseName";
        }

        private string GetCommand()
        {
            // The query ends in WHERE 1=1 so callers can append clauses that start with AND. Every
            // join is LEFT, so a pipeline row with a missing or null reference is still returned
            // with null display columns. Warehouse is joined twice, once on its Id and once on its
            // WarehouseId.
            return @"SELECT a.*,CONVERT(varchar(10),a.CreatedDate,103) AS CreatedDateString, b.ShipCode AS CodeShip, c.CustomerCode+ ' - '+c.CustomerName as CustomerName, d.LocationCode + ' - ' + d.LocationName as PortName,e.LocationCode +' - '+e.LocationName as FromPortName ,f.CommodityOilCode as TypeOilName,g.LocationCode + ' - ' + g.LocationName as DepoOutputName,h.LocationCode + ' - ' + h.LocationName as DepositLocationName
                            ,i.Code + ' - ' + i.Name as SizeMM,i.Code as SizeMMName,j.IssueNotifyCode as IssueNotifyCode,k.WarehouseId as WarehouseId,l.WarehouseName as WarehouseName
                            FROM Dg_Bunker_Pipeline a LEFT JOIN Dg_Ship_Name b ON a.ShipId=b.Id
	                            LEFT JOIN Dg_Customer c ON a.CustomerId=c.Id
	                            LEFT JOIN Dg_Location d ON a.PortId=d.Id
	                            LEFT JOIN Dg_Location e ON a.FromPortId=e.Id
	                             LEFT JOIN Dg_CommodityOil f ON a.UOM=f.Id
	                             LEFT JOIN Dg_Location g ON a.DepoOutput=g.Id
	                             LEFT JOIN Dg_Location h ON a.DepositLocation=h.Id
	                             LEFT JOIN dbo.Dg_UnitOfMeasure i ON a.SizePMM=i.Id
	                             LEFT JOIN Dg_IssueNotify j ON a.IssueNotifyId=j.Id
	                             LEFT JOIN dbo.Warehouse k ON a.WarehouseId=k.Id
	                             LEFT JOIN dbo.Warehouse l ON a.WarehouseId=l.WarehouseId WHERE 1=1";
        }
        public override void LoadEmptyData()
        {
            // Adding 1=0 returns no rows, so only the column schema of the joined query is loaded
            // into DataTable.
            string sql = string.Concat("", GetCommand(), " AND 1=0");

            DbCommand mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Existing rows are cleared before LoadDataSet fills the same named table again.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(mCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet does not already contain it, so
                // repeated calls do not load it again.
                if (DataSet.Tables.IndexOf("Dg_Location") < 0)
                {
                    DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Location", "LocationCode", "LocationName");
                }

                if (DataSet.Tables.IndexOf("Dg_Ship_Name") < 0)
                {
                    DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Ship_Name", "ShipCode", "LocationName");
                }

                if (DataSet.Tables.IndexOf("Dg_Customer") < 0)
                {
                    DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Customer", "CustomerCode", "CustomerName");
                }
            }
        }
        public override void LoadData()
        {
            string sql = string.Concat("", GetCommand());
            // The BETWEEN filter is appended only when neither bound is 1900-01-01; for example
            // Start 2020-01-01 with End 1900-01-01 returns all rows unfiltered.
            if (Start != new DateTime(1900,01,01))
            {
                if (End != new DateTime(1900, 01, 01))
                {
                    // The six parts are joined in order into sql AND-clause BETWEEN @Start and
                    // @End, using the provider's parameter naming.
                    string[] input = new string[6];
                    input[0] = sql;
                    input[1] = " and CONVERT(VARCHAR(10),a.ShipDate,111) BETWEEN ";
                    input[2] = GARRERIAMain.BuildParameterName("Start");
                    input[3] = " and ";
                    input[4] = GARRERIAMain.BuildParameterName("End");
                    input[5] = "";
                    sql = string.Concat(input);
                }
            }
           
            DbCommand mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are added even when the filter was not appended; the unfiltered SQL
            // then does not reference them.
            GARRERIAMain.DbMain.AddInParameter(mCommand, "Start", DbType.Date, Start);
            GARRERIAMain.DbMain.AddInParameter(mCommand, "End", DbType.Date, End);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(mCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Loaded rows are marked Unchanged, so only edits made after this point show up as
            // changes.
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Needs DataTable to be loaded first by LoadData or LoadEmptyData, because the new row
        /// takes its columns from that table.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = DataTable.NewRow();
            // A fresh Guid is the key of each new row, so it can be added without a round trip to
            // the database.
            row["Id"] = Guid.NewGuid();
            row["Note"] = "";
            row["ShipId"] = DBNull.Value;
            row["CodeShip"] = 0;
            row["ShipDate"] = DBNull.Value;
            row["PortId"] = DBNull.Value;
            // The current user's employee id is recorded as creator, and the three date columns
            // receive DateTime.Now.
            row["CreatedBy"] = GARRERIAMain.UserInfo.EmployeeId;
            row["CreatedDate"] = DateTime.Now;
            row["CreatedDateString"] = DateTime.Now;
            row["UpdatedDate"] = DateTime.Now;
            row["UOM"] = "";
            row["TicketNo"] = "";
            row["ChuyenMua"] = "";
            row["FalgStatus"] = GARRERIAMain.UserInfo.EmployeeId;
            // Adding the row to DataTable leaves it in the Added state, and it is returned to the
            // caller so the caller can fill in the remaining fields.
            DataTable.Rows.Add(row);
            return row;
        }
        #endregion
    }
}
