/*
 * Binds the Temp_Testing_Detail_Machines table to the shared ObjectBase machinery. Each
 * constructor passes that table name to the base, may load rows, and then builds the list that
 * describes the table's thirteen columns. LoadOtherDm adds the HRM_Employee lookup table to the
 * same DataSet once. The role and refresh hooks are left empty.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
    public class Temp_Testing_Detail_Machines : ObjectBase
    {
        /// <summary>
        /// Loads rows first and then builds the field list. LoadData here is the inherited one,
        /// since this class does not override it.
        /// </summary>
        public Temp_Testing_Detail_Machines(GARRERIAMain ftsmain)
            : base(ftsmain, "Temp_Testing_Detail_Machines")
        {

            LoadData();
            LoadFields();
        }
        public Temp_Testing_Detail_Machines(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Temp_Testing_Detail_Machines")
        {
            // Passing true skips the query, so the object starts with no rows, but the field list
            // is still built.
            if (!isempty)
            {

                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller already holds; no query runs, and only the field list is
        /// built.
        /// </summary>
        public Temp_Testing_Detail_Machines(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Temp_Testing_Detail_Machines")
        {

            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the
            // descriptions instead of appending to them.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "detailOTID", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tempTestingID", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "empID", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "testNo", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "empCode", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "empName", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "joining_date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NIDNo", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "birthday", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sex", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "infinger2", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "machineId", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tempFrom", DbType.Int32, false));
        }
        public override void SetRole()
        {

        }
        public override void LoadOtherDm()
        {
            // The guard keeps a shared DataSet from loading HRM_Employee twice when several
            // objects use it. This lookup is keyed by empID.
            if (DataSet.Tables.IndexOf("HRM_Employee") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Employee", "empID", "Employee");
        }


        public override void RefreshDm()
        {

        }
    }

}
