/*
 * Handles the school subject list, held in the DataSet table named "Sc_subject" and read from the
 * v_sc_subject view ordered by SUBJECT_ID. getSql supplies the shared query base that LoadData and
 * LoadEmptyData extend. LoadData refills the table with every row. LoadEmptyData fetches only the
 * column layout and then calls LoadOtherDm, which adds the branch, department and subject lookup
 * tables unless NoDanhmuc is set. Each constructor copies the check-ID flag from the menu's
 * selected object before anything is loaded.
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
    public class Sc_Subject : ObjectBase
    {
        public Sc_Subject(GARRERIAMain ftsmain) : base(ftsmain,"Sc_subject")
        {
            // LoadFields runs before LoadData here and after it in the other constructors. Either
            // order works, since LoadFields only reads TableName.
            IsCheckId = GARRERIAMain.ApplicationMenu.SelectedObject.CheckID;

            LoadFields();
            LoadData();
        }
        public Sc_Subject(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain,"Sc_subject")
        {
            IsCheckId = GARRERIAMain.ApplicationMenu.SelectedObject.CheckID;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// NoDanhmuc goes to the base class, and LoadOtherDm reads it to skip all lookup loading.
        /// </summary>
        public Sc_Subject(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Sc_subject", NoDanhmuc)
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
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "subject_id", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBJECT_NAME", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARKS", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_BY", DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {

                // Each lookup is loaded only if the DataSet lacks it, so repeated calls don't load
                // it twice.
                if (DataSet.Tables.IndexOf("Dm_BRANCH") < 0)
                {
                    DataTable dmcn = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_BRANCH", GARRERIAMain.ApplicationMenu.ObjId, GARRERIAMain.ApplicationMenu.TableName);
                }
                if (DataSet.Tables.IndexOf("Dm_Department") < 0)
                {
                    DataTable dmUser = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Department", GARRERIAMain.ApplicationMenu.ObjId, GARRERIAMain.ApplicationMenu.TableName);
                }
                // After LoadEmptyData has filled the object's own "Sc_subject" table,
                // DataTableCollection.IndexOf's case-insensitive fallback matches it here, so this
                // load is skipped on that path.
                if (DataSet.Tables.IndexOf("Sc_Subject") < 0)
                {
                    DataTable AdmUser = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sc_Subject", GARRERIAMain.ApplicationMenu.ObjId, GARRERIAMain.ApplicationMenu.TableName);
                }

            }
        }
        private string getSql()
        {
            // LoadData reads every row; LoadEmptyData adds a 1=0 condition so it returns only
            // the view's column layout.
            string sqlString = @"select * from v_sc_subject a"
                                + " where 1=1";
          return sqlString;
        }

        public override void LoadEmptyData()
        {
            string sql = string.Format("{0} and 1=0 ORDER BY {1}",getSql(),"SUBJECT_ID");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (dataTable != null)
            {
                // Clearing first is what leaves the table empty afterward, since the 1=0 query
                // adds no rows but removes none either.
                dataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet, this.TableName);

            dataTable = dataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql =string.Format("{0} ORDER BY {1}",getSql(),"SUBJECT_ID");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (dataSet.Tables[TableName] != null)
            {
                // Without this Clear, filling the existing table would add the query's rows to
                // those already held. Unlike LoadEmptyData, this path does not call LoadOtherDm.
                dataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet, this.TableName);

            dataTable = dataSet.Tables[TableName];
        }
    }
}
