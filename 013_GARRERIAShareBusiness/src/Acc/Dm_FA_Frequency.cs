/*
 * Maps the fixed-asset frequency list onto the shared data-object base. Each constructor builds a
 * four-column field list, loading rows first unless isempty is true or a ready DataSet is passed,
 * and SetRole ties the object to DM_FA_FREQUENCY.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_FA_Frequency : ObjectBase 
    {
        /// <summary>
        /// Rows are loaded first, then the field list is built.
        /// </summary>
        public Dm_FA_Frequency(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_FA_Frequency")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData and leaves an object with only its field
        /// description.
        /// </summary>
        public Dm_FA_Frequency(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_FA_Frequency")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Takes its rows from the given DataSet; no LoadData call is made.
        /// </summary>
        public Dm_FA_Frequency(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_FA_Frequency")
        {
            this.LoadFields();
        }

        #region Dm_FA_Frequency Members

        public override void LoadFields()
        {
            // The list is replaced on every call, so repeated LoadFields calls never stack
            // duplicate fields.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // FA_FREQUENCY_ID is the one field passed true as the last argument.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_FREQUENCY_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_FREQUENCY_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_FA_FREQUENCY;
        }
        #endregion

    }
}
