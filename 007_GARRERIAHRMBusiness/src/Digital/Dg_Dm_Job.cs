/*
 * Maps the Dg_Dm_Job table through ObjectBase with five columns: a Guid ID, a creation DateTime,
 * Name, Description and an Int32 Type. The first constructor loads fields and then data. The
 * second loads data only when isEmpty is true, and only after that loads fields.
 */
namespace GARRERIA.HRMBusiness.Digital
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dg_Dm_Job : ObjectBase
    {
        public Dg_Dm_Job(GARRERIAMain ftsmain) : base(ftsmain, "Dg_Dm_Job")
        {
            this.LoadFields();
            this.LoadData();
        }

        public Dg_Dm_Job(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dg_Dm_Job")
        {
            if (isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Builds a new field list each call, so calling it again replaces the fields instead of
        /// adding to them.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Job", "ID", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Job", "CreationDate", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Job", "Name", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Job", "Description", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Job", "Type", DbType.Int32, true));
        }
    }
}
