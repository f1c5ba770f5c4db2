/*
 * Handles the school timeslot list in the DataSet table "Sc_Timeslot", read from the v_sc_timeslot
 * view and ordered by TIMESLOT_ID. LoadData refills the table with every row of that view.
 * LoadEmptyData loads only the view's columns and then has LoadOtherDm pull in the branch,
 * department and subject lookup tables when NoDanhmuc is false. Constructors first copy the
 * check-ID flag of the menu's selected object, then load rows unless told to stay empty, and build
 * the seven-column field list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.School
{
    public class Sc_Timeslot : ObjectBase
    {
        /// <summary>
        /// The base table name passed here is "Sc_Timeslot", which TableName, the field lookups and the
        /// DataSet table use.
        /// </summary>
        public Sc_Timeslot(GARRERIAMain ftsmain) : base(ftsmain,"Sc_Timeslot")
        {
            IsCheckId = GARRERIAMain.ApplicationMenu.SelectedObject.CheckID;

            LoadFields();
            LoadData();
        }
        public Sc_Timeslot(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain,"Sc_Timeslot")
        {
            // With isEmpty true, neither LoadData nor LoadEmptyData runs, so the constructor fills
            // no table for this object.
            IsCheckId = GARRERIAMain.ApplicationMenu.SelectedObject.CheckID;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Sc_Timeslot(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Sc_Timeslot", NoDanhmuc)
        {
            IsCheckId = GARRERIAMain.ApplicationMenu.SelectedObject.CheckID;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            fieldCollection = new List<FieldInfo>();
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMESLOT_ID", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMESLOT_NAME", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARKS", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_BY", DbType.String, true));
            // The start and end times are registered with DbType.String, not with a date or time
            // type.
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_TIME", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_TIME", DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {

                // Lookup tables are added only when missing, keyed by the ObjId and TableName of
                // the current application menu entry.
                if (DataSet.Tables.IndexOf("Dm_BRANCH") < 0)
                {
                    DataTable dmcn = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_BRANCH", GARRERIAMain.ApplicationMenu.ObjId, GARRERIAMain.ApplicationMenu.TableName);
                }
                if (DataSet.Tables.IndexOf("Dm_Department") < 0)
                {
                    DataTable dmUser = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Department", GARRERIAMain.ApplicationMenu.ObjId, GARRERIAMain.ApplicationMenu.TableName);
                }
                // The table name is checked here as "Sc_subject";
                // DataTableCollection.IndexOf does a case-insensitive match when no exact one
                // exists.
                if (DataSet.Tables.IndexOf("Sc_subject") < 0)
                {
                    // This puts the subject list into the timeslot's DataSet, next to the branch
                    // and department lookups.
                    DataTable AdmUser = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sc_subject", GARRERIAMain.ApplicationMenu.ObjId, GARRERIAMain.ApplicationMenu.TableName);
                }

            }
        }

        private string getSql()
        {
            // Reads all rows of the view.
            string sqlString = @"select * from v_sc_timeslot a";
          // Unlike the subject query, this one has no WHERE clause, so any caller that narrows it
          // must add its own, as LoadEmptyData does.
          return sqlString;
        }

        public override void LoadEmptyData()
        {
            // Example: the text sent is "select * from v_sc_timeslot a where 1=0 ORDER BY
            // TIMESLOT_ID". If getSql gained a WHERE, this would add a second WHERE and break the
            // query.
            string sql = string.Format("{0} where 1=0 ORDER BY {1}",getSql(),"TIMESLOT_ID");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (dataTable != null)
            {
                // The Clear is what leaves the table empty, since the 1=0 query adds no rows and
                // removes none.
                dataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet, this.TableName);

            dataTable = dataSet.Tables[TableName];

            // Only this path loads the lookups; LoadData does not call LoadOtherDm.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql =string.Format("{0} ORDER BY {1}",getSql(),"TIMESLOT_ID");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (dataSet.Tables[TableName] != null)
            {
                // Clearing first makes the fill replace the earlier rows instead of adding to
                // them.
                dataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet, this.TableName);

            dataTable = dataSet.Tables[TableName];
        }
    }
}
