/*
 * Describes the columns of the table named by ShiftTableNames.POS_SHIFT to the ObjectBase
 * machinery, and fills each new row's TRAN_ID from the id passed to the constructor. The
 * constructor stores that id before it calls LoadFields, and AddNew reads TranId each time it
 * creates a row, so changing TranId later affects only rows added after the change.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.POSBusiness.Shift
{
    public class Pos_Shift : ObjectBase
    {
        string mTranId = string.Empty;

        public Pos_Shift(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, ShiftTableNames.POS_SHIFT, true)
        {
            TranId = tran_id;
            LoadFields();
        }

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field registered with the last argument true; the other seven
            // pass false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.PR_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.TRAN_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.TRAN_NO, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.SHIFT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.SHIFT_DATE, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.COMMENTS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.NEXT_PR_KEY, DbType.Guid, false));
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[FieldNames.TRAN_ID] = TranId;
            // NEXT_PR_KEY starts as Guid.Empty rather than DBNull, so a row made by AddNew always
            // holds a Guid there.
            row[FieldNames.NEXT_PR_KEY] = Guid.Empty;
            // EndEdit commits both assignments, so the row is returned out of edit mode.
            row.EndEdit();
            return row;
        }
    }
}
