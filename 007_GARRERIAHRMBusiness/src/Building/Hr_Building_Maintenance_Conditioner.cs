/*
 * Holds rows of a building-maintenance conditioner table as a data object on top of ObjectBase,
 * which supplies the shared DataSet, DataTable and TableName used by every method. Constructors
 * either run LoadData to fetch rows or wrap a DataSet they are given, and each one then calls
 * LoadFields to describe the columns. LoadData reads every row whose ftsdelete is 0, while
 * LoadDataByFrkey reads only the rows for one fr_key value. Callers set the three public fields
 * before AddNew, which stamps those values onto each new row.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Building
{
    public partial class Hr_Building_Maintenance_Conditioner : ObjectBase
    {
        /// <summary>
        /// Values copied into every row made by AddNew; fr_key stays Guid.Empty until a caller
        /// assigns it.
        /// </summary>
        public Guid fr_key;
        public string building_id = string.Empty;
        public string building_name = string.Empty;

        /// <summary>
        /// Queries the database for all rows before building the field list.
        /// </summary>
        public Hr_Building_Maintenance_Conditioner(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Building_Maintenance_Conditioner")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Building_Maintenance_Conditioner(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Building_Maintenance_Conditioner")
        {
            // Passing isempty as true skips the query, so the object starts with only its field
            // list.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps an existing DataSet and runs no query.
        /// </summary>
        public Hr_Building_Maintenance_Conditioner(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Hr_Building_Maintenance_Conditioner")
        {
            this.LoadFields();
        }

        public Hr_Building_Maintenance_Conditioner(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Building_Maintenance_Conditioner")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not add duplicate
            // entries.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fr_key", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "real_no", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "building_id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "building_name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "act_time", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "act_time_vc", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "adddate", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "adduser", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "upddate", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "upduser", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rec_hide", DbType.Boolean));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tstmp", DbType.Binary));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String));

            // tstmp is still registered above but is also named in ExcludedFieldList, which the
            // base class reads.
            this.ExcludedFieldList = "tstmp";
        }

        /***
         *********************************************************************************************************
         * HỆ THỐNG HÀM LOAD DATASET DỮ LIỆU
         *********************************************************************************************************
         ***/

        public override void LoadData()
        {
            string sqlstring = string.Empty;

            // For a table named T this builds "SELECT * FROM T (NOLOCK) WHERE T.ftsdelete=0 ORDER
            // BY T.real_no". The SQL Server NOLOCK hint reads without shared locks, so it can
            // return uncommitted rows.
            string[] strs = {"SELECT * FROM ", this.TableName, " (NOLOCK) WHERE ", this.TableName, ".ftsdelete=0 ORDER BY ", this.TableName, ".real_no"};

            sqlstring = String.Concat(strs);

            // Rows already in the table are cleared so that the load replaces them instead of
            // adding to them.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring), this.DataSet, this.TableName);
        }


        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // The key is passed later as the @fr_key parameter, not written into the SQL text.
            string[] strs = {"SELECT * FROM ", this.TableName, " (NOLOCK) WHERE ", this.TableName, ".ftsdelete=0 AND ", this.TableName, ".[fr_key]=", "@fr_key"};

            string sqlstring = String.Concat(strs);

            if (this.DataTable != null)
            {
                // FilterString is appended with no separator, and only when a table from an
                // earlier load exists and has a client_id column. On a first load the table is
                // null, so no filter is added.
                if (this.DataTable.Columns.IndexOf("client_id") >= 0)
                {
                    sqlstring = String.Concat(sqlstring, this.FilterString);
                }
            }
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", IdFieldType, fr_key);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Takes the table again from the DataSet so the reference is set even when it was null
            // before this load.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// This table defines no extra lookup data, refresh step or role rules, so these overrides
        /// do nothing.
        /// </summary>
        public override void LoadOtherDm()
        {
        }
        public override void RefreshDm()
        {

        }
        public override void SetRole()
        {

        }
        public override void UpdateData()
        {
            base.UpdateData();
        }

        /***
         *********************************************************************************************************
         * HỆ THỐNG HÀM XỬ LÝ DỮ LIỆU
         *********************************************************************************************************
         ***/

        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow newrow = base.AddNew();
            // Copies the current public field values, so they must be set before the call; EndEdit
            // then commits the edit started on the row.
            newrow["fr_key"] = fr_key;
            newrow["building_id"] =  building_id;
            newrow["building_name"] = building_name;
            newrow.EndEdit();
            return newrow;
        }
    }
}
