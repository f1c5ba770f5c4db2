/*
 * Defines the hrm_reword_discipline data object: it names its columns through the field manager,
 * can fill its data set on construction, and can attach the Dm_RD_TYPE lookup table. LoadFields
 * and LoadData run in the constructors, and LoadOtherDm runs when the base class calls it.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    public class Dm_Reword_Discipline : ObjectBase
    {
        public Dm_Reword_Discipline(GARRERIAMain ftsmain)
            : base(ftsmain, "hrm_reword_discipline")
        {
            // Here the field list is built before the data is loaded, while the other two
            // constructors load data first.
            LoadFields();
            LoadData();
        }
        public Dm_Reword_Discipline(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "hrm_reword_discipline")
        {
            // In this overload, data is loaded only when isEmpty is true.
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Reword_Discipline(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "hrm_reword_discipline", nodanhmuc)
        {
            // Unlike the overload above, data is loaded here only when isempty is false.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region ObjectBase Members

        public override void LoadFields()
        {
            // Replaces any earlier list, so calling this again does not duplicate fields; of the
            // five fields, only note passes true as the last argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "money", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", System.Data.DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The table is added only if the data set lacks one by that name, because adding a
                // second table with the same name to a DataTableCollection throws.
                if (DataSet.Tables.IndexOf("Dm_RD_TYPE") < 0)
                {
                    DataSet.Tables.Add(Dt_Statistic.Dm_RD_TYPE(GARRERIAMain));
                }
            }
        }

        #endregion
    }
}
