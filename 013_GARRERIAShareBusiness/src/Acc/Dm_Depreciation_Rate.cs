/*
 * Describes the dm_depreciation_rate table, whose rows hold a rate with start and end dates tied
 * to a line_id. The constructors follow the same pattern as the other dm classes. The overrides of
 * CheckBusinessRules and LoadData defer entirely to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Depreciation_Rate : ObjectBase
    {
        public Dm_Depreciation_Rate(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_depreciation_rate")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Depreciation_Rate(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_depreciation_rate")
        {
            if (isempty == true)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Depreciation_Rate(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_depreciation_rate")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Only these four columns are listed, with no id or dflag. The order is end_date,
            // rate, start_date, line_id, and every column passes false as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rate", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "line_id", DbType.String, false));
        }

        /// <summary>
        /// Assigns no permission constant, unlike SetRole in Dm_Country and Dm_Currency.
        /// </summary>
        public override void SetRole()
        {

        }

        /// <summary>
        /// Adds no rules of its own, so the base class checks run unchanged.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// The constructors call LoadData through this override, and it simply runs the base load.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();
        }
    }
}
