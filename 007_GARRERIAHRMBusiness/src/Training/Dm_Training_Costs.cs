/*
 * Defines the DM_TRAINING_COSTS table object, whose LoadFields lists its year, name, amount, ID
 * and audit columns. Loading rows is left to the LoadData it inherits from ObjectBase, which the
 * constructors run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Training
{
    public class Dm_Training_Costs : ObjectBase
    {
        /// <summary>
        /// Fields are described first, then the rows load.
        /// </summary>
        public Dm_Training_Costs(GARRERIAMain ftsmain) : base(ftsmain, "DM_TRAINING_COSTS")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true nothing loads; otherwise rows load before LoadFields runs, the reverse
        /// of the one-argument constructor.
        /// </summary>
        public Dm_Training_Costs(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "DM_TRAINING_COSTS")
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_YEAR and ID pass false as the extra flag; the other columns use the overload
            // without it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_YEAR", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDITED_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDITED_BY", DbType.AnsiString));
        }

    }
}
