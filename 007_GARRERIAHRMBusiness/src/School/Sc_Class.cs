/*
 * Keeps the school module's class records in a DataTable inside the DataSet held by ObjectBase.
 * The constructors set the id check flag, describe the columns through LoadFields and, unless
 * asked for an empty object, fill rows through LoadData. LoadEmptyData loads the columns with no
 * rows. It then pulls the location, room and time period lookup tables into the same DataSet
 * unless NoDanhmuc is set.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.School
{
    public class Sc_Class : ObjectBase
    {
        public Sc_Class(GARRERIAMain ftsmain)
            : base(ftsmain, "Sc_Class")
        {
            // IsCheckId is true whenever the AutoUserId setting is anything other than "0".
            IsCheckId = GARRERIAConfiguration.GetConfig("AutoUserId", "0") != "0";
            this.LoadFields();
            this.LoadData();
        }

        public Sc_Class(GARRERIAMain ftsmain, Boolean isEmpty)
            : base(ftsmain, "Sc_Class")
        {
            IsCheckId = GARRERIAConfiguration.GetConfig("AutoUserId", "0") != "0";

            // Here LoadData runs before LoadFields, the reverse of the one-argument constructor,
            // and with isEmpty true no rows are read at all.
            if (!isEmpty)
                this.LoadData();

            this.LoadFields();
        }

        /// <summary>
        /// The extra flag goes to the base constructor, and LoadOtherDm reads NoDanhmuc to decide
        /// whether any lookup table is loaded.
        /// </summary>
        public Sc_Class(GARRERIAMain ftsmain, Boolean isEmpty, Boolean NoDanhmuc)
            : base(ftsmain, "Sc_Class", NoDanhmuc)
        {
            IsCheckId = GARRERIAConfiguration.GetConfig("AutoUserId", "0") != "0";

            if (!isEmpty)
                this.LoadData();

            this.LoadFields();
        }

        public override void LoadFields()
        {
            // Replaces the whole list on each call, and the fourth argument is true only for
            // ClassId and ClassName.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ClassId", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ClassName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoomId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BranchId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PartId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TeacherId", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is requested only when the DataSet has no table of that name, so
            // calling this again does not request it twice.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("OTC_Location") < 0)
                {
                    DataTable dtLocation = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "OTC_Location", "*", "");
                }

                if (DataSet.Tables.IndexOf("Room") < 0)
                {
                    DataTable dtRoom = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Room", "*", "");
                }

                if (DataSet.Tables.IndexOf("Sc_TimePeriod") < 0)
                {
                    DataTable dtPart = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Sc_TimePeriod", "*", "");
                }
            }
        }

        private string SQLLoadData()
        {
            return "Select Sc_Class.ClassId,Sc_Class.ClassName, Sc_Class.Description,Sc_Class.RoomId,Sc_Class.BranchId,Sc_Class.PartId, Sc_Class.TeacherId from Sc_Class ";
        }

        public override void LoadEmptyData()
        {
            // 1=2 matches no row, so the query yields the seven columns of SQLLoadData and an
            // empty result.
            string StringCommand = SQLHelper.FilterCommand(this.SQLLoadData(), " where 1=2");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringCommand);

            if (this.DataTable != null)
                this.DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The reference is taken again from the DataSet by name after loading, so DataTable
            // points at the table the load filled.
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            // 1=1 keeps every row, and rows come sorted by ClassId, then ClassName.
            string StringCommand = SQLHelper.FilterCommand(this.SQLLoadData(), " Where 1=1 Order By ClassId , ClassName");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringCommand);

            // Clears existing rows under this table name before the load; unlike LoadEmptyData, no
            // lookup tables are loaded afterwards.
            if (this.DataSet.Tables[this.TableName] != null)
                this.DataSet.Tables[this.TableName].Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
