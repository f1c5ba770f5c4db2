/*
 * Keeps room records in a DataTable named Room inside the DataSet held by ObjectBase, using the
 * same load pattern as the class records. The constructors set the id check flag, describe four
 * columns and, unless asked for an empty object, read all rows. LoadEmptyData loads the columns
 * with no rows. It then adds the class, location and time period lookup tables unless NoDanhmuc is
 * set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.School
{
    public class Sc_Room : ObjectBase
    {
        public Sc_Room(GARRERIAMain ftsmain)
            : base(ftsmain, "Room")
        {
            // IsCheckId becomes true for any AutoUserId setting other than "0".
            IsCheckId = GARRERIAConfiguration.GetConfig("AutoUserId", "0") != "0";
            this.LoadFields();
            this.LoadData();
        }

        public Sc_Room(GARRERIAMain ftsmain, Boolean isEmpty)
            : base(ftsmain, "Room")
        {
            IsCheckId = GARRERIAConfiguration.GetConfig("AutoUserId", "0") != "0";

            // With isEmpty true no rows are read; otherwise rows are loaded before the field list
            // is built.
            if (!isEmpty)
                this.LoadData();

            this.LoadFields();
        }

        public Sc_Room(GARRERIAMain ftsmain, Boolean isEmpty, Boolean NoDanhmuc)
            : base(ftsmain, "Room", NoDanhmuc)
        {
            IsCheckId = GARRERIAConfiguration.GetConfig("AutoUserId", "0") != "0";

            if (!isEmpty)
                this.LoadData();

            this.LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The fourth argument is true only for RoomId and RoomName, and the list is rebuilt
            // from scratch on every call.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomId", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LocationId", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Sc_Class, OTC_Location and Sc_TimePeriod are each requested only when the DataSet
            // lacks a table of that name.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Sc_Class") < 0)
                {
                    DataTable dtClass = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Sc_Class", "*", "");
                }

                if (DataSet.Tables.IndexOf("OTC_Location") < 0)
                {
                    DataTable dtLocaltion = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "OTC_Location", "*", "");
                }

                if (DataSet.Tables.IndexOf("Sc_TimePeriod") < 0)
                {
                    DataTable dtPart = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Sc_TimePeriod", "*", "");
                }
            }
        }

        private string SQLLoadData()
        {
            // The trailing space keeps the table name apart from the clause passed with this text
            // to SQLHelper.FilterCommand.
            return "Select Room.RoomId,Room.RoomName,Room.Description,Room.LocationId from Room ";
        }

        public override void LoadEmptyData()
        {
            // 1=2 is false for every row, so only the four selected columns come back.
            string StringCommand = SQLHelper.FilterCommand(this.SQLLoadData(), " where 1=2");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringCommand);

            if (this.DataTable != null)
                this.DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookup tables are loaded only on this empty path, not by LoadData.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // 1=1 selects every room, sorted by RoomId and then RoomName.
            string StringCommand = SQLHelper.FilterCommand(this.SQLLoadData(), " Where 1=1 Order By RoomId , RoomName");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringCommand);

            if (this.DataSet.Tables[this.TableName] != null)
                this.DataSet.Tables[this.TableName].Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // DataTable is read again by name so that it refers to the table just filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
