/*
 * Loads a database table into the shared DataSet through ObjectBase, declares its field list, and
 * adds a localized lookup table alongside it. The constructor runs LoadData (unless isempty is
 * true) before LoadFields, so rows are in place before the fields are described. LoadData and
 * LoadEmptyData both end in LoadOtherDm, which adds the lookup table to base.DataSet only when it
 * is not already there.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Floop_Locker : ObjectBase
    {
        #region Constructor

        /// <summary>
        /// With isempty true no rows are loaded here, but LoadFields still runs, so the field list
        /// exists either way.
        /// </summary>
        public Dm_Floop_Locker(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, t.RPStr(3447859))
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so repeated calls never duplicate entries.
            // Every flag argument is true, because 5 != 0, 100 != 0 and 255 != 0 all evaluate to
            // true.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(3441023))), DbType.AnsiString, ((5 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(3447341))), DbType.AnsiString, ((100 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(3447419))), DbType.AnsiString, ((255 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(204262))), DbType.AnsiString, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(7411))), DbType.AnsiString, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(7436))), DbType.AnsiString, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(12435))), DbType.AnsiString, ((255 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(3447378))), DbType.AnsiString, ((10 != 0))));
            // The field from t.RPStr(3447378) is added to the collection above and is also named
            // here as excluded.
            base.ExcludedFieldList = ((t.RPStr(3447378)));
        }

        public override void LoadData()
        {
            string sql = string.Concat((t.RPStr(37217)), base.TableNameOrig, (t.RPStr(6729037)));
            // Empties whatever table base.DataTable already holds before the query fills data
            // again.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(theCommand, base.DataSet, base.TableName);
            DataTable theTable = GARRERIAMain.DbMain.LoadDataTable(theCommand, (t.RPStr(3447822)));
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)
            {
                // IndexOf returns -1 when the DataSet has no table of that name, so the localized
                // load runs the first time and is skipped once the table is present. The same name
                // is the table argument passed by Dm_WorkShop_Locker's constructor.
                if(base.DataSet.Tables.IndexOf((t.RPStr(3447822)))<1)
                {
                    DataTable theTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, (t.RPStr(3447822)), (t.RPStr(6729201)), (t.RPStr(37454)));
                }
            }
        }

        public override void LoadEmptyData()
        {
            // Joins five pieces, with TableNameOrig in two places, into one SQL string.
            string[] theParams = new string[]
            {
                t.RPStr(37246),
                base.TableNameOrig,
                t.RPStr(6729282),
                base.TableNameOrig,
                t.RPStr(273413)
            };
            string sql = string.Concat(theParams);
            DbCommand theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(theCommand, base.DataSet, base.TableName);
            // Points base.DataTable at the table LoadDataSet just filled; LoadData does not set
            // it.
            base.DataTable = base.DataSet.Tables[base.TableName];
            LoadOtherDm();
        }
        #endregion
    }
}
