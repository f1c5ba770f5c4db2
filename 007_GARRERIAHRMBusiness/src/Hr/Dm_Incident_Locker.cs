/*
 * Loads one table by name into the shared DataSet through ObjectBase and declares four fields: the
 * first as a decimal and the rest as ANSI strings. The constructor loads rows unless isempty is
 * true, and then always builds the field list.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Incident_Locker : ObjectBase
    {
        #region Constructor

        public Dm_Incident_Locker(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, t.RPStr(3447919))
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // Every flag argument is true, because 5 != 0 and 255 != 0 evaluate to true.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(6729355))), DbType.Decimal, ((5 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(3448545))), DbType.AnsiString, ((255 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(12435))), DbType.AnsiString, ((255 != 0))));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, ((t.RPStr(7411))), DbType.AnsiString, true));
        }

        public override void LoadData()
        {
            string sql = string.Concat((t.RPStr(37217)), base.TableNameOrig, (t.RPStr(5021)));
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, base.TableName);
            // LoadOtherDm is not overridden in this class, so the call goes to ObjectBase's
            // implementation.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The whole SQL text comes from t.RPStr(6729392), without TableNameOrig. Unlike
            // LoadData, this path ends without calling LoadOtherDm.
            string sql = (t.RPStr(6729392));
            DbCommand theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(theCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        #endregion
    }
}
