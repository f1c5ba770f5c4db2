/*
 * Wraps the POS shift table in the ObjectBase data-object pattern. A constructor loads all rows,
 * skips loading when an empty object is asked for, or takes a supplied DataSet, and every
 * constructor then builds the column list in FieldCollection. New rows get the logged-in user's
 * ID, and SetRole binds the object to its DM_SHIFT function entry. A static helper finds the shift
 * that follows a given list position and wraps back to the first shift when no later one exists.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.POS
{
    [Serializable]
    public class Dm_Shift : ObjectBase
    {
        #region Innitial
        public Dm_Shift(GARRERIAMain ftsmain)
            :
            base(ftsmain, "Dm_Shift")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Shift(GARRERIAMain ftsmain, bool isempty)
            :
            base(ftsmain, "Dm_Shift")
        {
            // With isempty true no rows are read, so the object has its field descriptions but an
            // empty table.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        public Dm_Shift(GARRERIAMain ftsmain, DataSet ds)
            :
            base(ftsmain, ds, "Dm_Shift")
        {
            this.LoadFields();
        }
        #endregion
        #region Field Collection
        public override void LoadFields()
        {
            FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Int32,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_HOUR", DbType.Int32,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_MINUTE", DbType.Int32,false));
            // SHIFT_ID is the only column registered with true as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_ID", DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_NAME", DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_HOUR", DbType.Int32,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_MINUTE", DbType.Int32,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_COLOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String,false));
        }
        #endregion
        #region Function Secure Manager

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_SHIFT;
        }
        #endregion
        #region Overrides
        public override DataRow AddNew()
        {
            DataRow myrow = base.AddNew();
            // USER_ID is filled from the session user, so callers need not set it; the base row is
            // otherwise returned as created.
            myrow["USER_ID"] = this.GARRERIAMain.UserInfo.UserID;
            return myrow;
        }
        #endregion
        #region Other Function
        public override void  LoadOtherDm()       
        {

        }
        public override void RefreshDm()
        {

        }
        #endregion
        #region public function

        /// <summary>
        /// Returns the SHIFT_ID with the smallest LIST_ORDER strictly greater than listorder. If no
        /// such shift exists, it returns the shift with the smallest LIST_ORDER overall. For
        /// example, with orders 1, 2 and 3, an argument of 2 gives the shift at 3 and an argument
        /// of 3 wraps to the shift at 1. An empty table yields an empty string.
        /// </summary>
        public static string GetNextShift(GARRERIAMain ftsmain, int listorder)
        {
            string sql = String.Format("select top 1 SHIFT_ID from {0} where LIST_ORDER > {1} order by LIST_ORDER asc", "DM_SHIFT", ftsmain.BuildParameterName("LIST_ORDER"));
            DbCommand myCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(myCommand, "LIST_ORDER", DbType.String, listorder);
            object val = ftsmain.DbMain.ExecuteScalar(myCommand);
            // ExecuteScalar gives null when the query returns no row, and that is what sends
            // control on to the unfiltered wrap-around query below.
            if (val != null)
            {
                return val.ToString();
            }
            sql = String.Format("select top 1 SHIFT_ID from {0} order by LIST_ORDER asc", "DM_SHIFT");
            myCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            val = ftsmain.DbMain.ExecuteScalar(myCommand);
            if (val != null)
            {
                return val.ToString();
            }
            return string.Empty;
        }

        #endregion
    }
}
