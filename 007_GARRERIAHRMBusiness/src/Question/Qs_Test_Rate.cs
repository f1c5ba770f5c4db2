/*
 * Describes the QS_TEST_RATE table, which holds a rate code, name, notes and a decimal
 * GRADE_POINT, for the ObjectBase machinery. The class overrides only LoadFields. The LoadData run
 * by the first constructor, or by the second when isempty is false, is therefore the one inherited
 * from ObjectBase.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.Question
{
    public class Qs_Test_Rate : ObjectBase
    {

        #region Construct
        public Qs_Test_Rate(GARRERIAMain ftsmain)
            : base(ftsmain, "QS_TEST_RATE")
        {

            LoadData();
            LoadFields();
        }
        public Qs_Test_Rate(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "QS_TEST_RATE")
        {

            if (!isempty)
                LoadData();

            LoadFields();
        }
        public override void LoadFields()
        {
            // GRADE_POINT is registered with the shorter GetFieldInfo overload, which omits the
            // trailing false passed for the other four columns.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QS_TEST_RATE_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POINT_RATE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POINT_RATE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GRADE_POINT", DbType.Decimal));
        }
        #endregion
    }
}
