/*
 * Loads the table whose name Dm_Floop_Locker checks for and adds in its LoadOtherDm, and declares
 * six ANSI string fields. The constructor loads rows unless isempty is true, and then builds the
 * field list. LoadData and LoadEmptyData follow the same pattern as in Dm_Incident_Locker.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_WorkShop_Locker : ObjectBase
    {
        #region Constructor

        public Dm_WorkShop_Locker(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, t.RPStr(3447822))
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // The fields from t.RPStr(3447341), 3447378, 204262, 12435, 7411 and 7436 also appear
            // in Dm_Floop_Locker's list. Every flag argument evaluates to true.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(3447341))), DbType.AnsiString, ((100 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(3447378))), DbType.AnsiString, ((10 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(204262))), DbType.AnsiString, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(12435))), DbType.AnsiString, ((255 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(7411))), DbType.AnsiString, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(7436))), DbType.AnsiString, true));
        }

        public override void LoadData()
        {
            string sql = string.Concat((t.RPStr(37217)), base.TableNameOrig, (t.RPStr(5021)));
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, base.TableName);
            // LoadOtherDm is not overridden here, so ObjectBase's version runs.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            string sql = (t.RPStr(6729479));
            DbCommand theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(theCommand, base.DataSet, base.TableName);
            // Points base.DataTable at the freshly filled table, which LoadData does not do.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        #endregion
    }
}
